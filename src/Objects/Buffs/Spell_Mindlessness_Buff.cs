/*
 * Defines a buff that takes its data from entry 48 of the master buff list and records a spell as
 * its source. On recalculation it sets only its duration, from component 0.
 */
using Runers.ScreenSystem;
using Runers.Utilities;
using Microsoft.Xna.Framework;

using UberLibrary;
using FarseerPhysics.SamplesFramework;
using FarseerPhysics;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Collision.Shapes;
using FarseerPhysics.Dynamics.Contacts;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;
using ProjectMercury.Emitters;
using Microsoft.Xna.Framework.Input;

namespace Runers.Objects.Buffs
{
    class Spell_Mindlessness_Buff : Buff
    {
        public Spell_Mindlessness_Buff(Updatable source)
        {
            this.buff_data = MasterSpellObject.master_buff_list[48];
            // The source type here is Spell, not Bullet as in the bullet-placed buffs.
            this.source_type = UpdatableType.Spell;
            this.source = source;
        }

        public override void TotalRecalculateCustom()
        {
            buff_duration = GetComponent(0);

        }
    }

}
