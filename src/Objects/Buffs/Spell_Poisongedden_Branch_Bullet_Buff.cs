/*
 * Defines the damage-over-time buff that a bullet applies: it takes its data from entry 342 of the
 * master buff list, records the bullet as its source, and sets dot_damage from GetComponent(0) on
 * each full recalculation.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using ProjectMercury;
using ProjectMercury.Emitters;
using ProjectMercury.Modifiers;
using ProjectMercury.Renderers;
using Microsoft.Xna.Framework.Input.Touch;
using Runers.ScreenSystem;
using Runers.Utilities;
using FarseerPhysics;
using FarseerPhysics.Collision;
using FarseerPhysics.Common;
using FarseerPhysics.Common.Decomposition;
using FarseerPhysics.Collision.Shapes;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Dynamics.Joints;
using FarseerPhysics.Factories;
using UberLibrary;

namespace Runers.Objects.Buffs
{
    class Spell_Poisongedden_Branch_Bullet_Buff : Buff
    {
        public Spell_Poisongedden_Branch_Bullet_Buff(Updatable source) : base() {
            buff_data = MasterSpellObject.master_buff_list[342];
            source_type = UpdatableType.Bullet;
            this.source = source;
        }

        public override void TotalRecalculateCustom()
        {
            // dot_damage is refreshed on every full recalculation rather than fixed at
            // construction, so it follows whatever GetComponent(0) returns at that time.
            dot_damage = GetComponent(0);
        }
    }
}
