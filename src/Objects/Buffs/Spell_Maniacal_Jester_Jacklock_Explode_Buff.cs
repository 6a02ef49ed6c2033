/*
 * Defines a buff that an enemy applies. The constructor takes entry 244 of
 * MasterSpellObject.master_buff_list as its data, tags the source as an Enemy and keeps a
 * reference to that enemy.
 */
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework;
using UberLibrary;
using FarseerPhysics.Dynamics;
using FarseerPhysics;
using FarseerPhysics.SamplesFramework;
using FarseerPhysics.Factories;
using FarseerPhysics.Collision;
using Microsoft.Xna.Framework.Graphics;
using FarseerPhysics.Dynamics.Contacts;
using Runers.ScreenSystem;
using Runers.Utilities;
using Microsoft.Xna.Framework.Audio;
using ProjectMercury;
using ProjectMercury.Emitters;
using ProjectMercury.Modifiers;
using ProjectMercury.Renderers;

namespace Runers.Objects.Buffs
{
    class Spell_Maniacal_Jester_Jacklock_Explode_Buff : Buff
    {
        public Spell_Maniacal_Jester_Jacklock_Explode_Buff(Enemy source)
            : base()
        {
            buff_data = MasterSpellObject.master_buff_list[244];
            // The Enemy tag always fits, because the constructor's parameter type accepts only an
            // Enemy.
            source_type = UpdatableType.Enemy;
            this.source = source;
        }
    }
}
