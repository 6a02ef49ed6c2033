/*
 * A bullet-sourced buff from entry 167 of the master buff list that changes movement speed and
 * deals damage over time for a set duration.
 */
using Runers.Utilities;
using FarseerPhysics;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.SamplesFramework;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Runers.Objects;
using UberLibrary;
using Runers.ScreenSystem;

namespace Runers.Objects.Buffs
{
    class Spell_OilSpill_Buff : Buff
    {
        public Spell_OilSpill_Buff(Updatable source)
            : base()
        {
            this.buff_data = MasterSpellObject.master_buff_list[167];
            this.source_type = UpdatableType.Bullet;
            this.source = source;
        }

        /// <summary>
        /// Component order differs from field order: 0 is duration, 1 is move speed, 2 is damage
        /// over time.
        /// </summary>
        public override void TotalRecalculateCustom()
        {
            this.move_speed = this.GetComponent(1);
            this.buff_duration = this.GetComponent(0);
            this.dot_damage = this.GetComponent(2);
        }
    }
}
