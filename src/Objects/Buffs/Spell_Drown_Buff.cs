/*
 * Defines a buff built from the drown entry of the master buff list and credited to a bullet
 * source. Its recalculation reads three components into damage over time, that damage's duration
 * and movement speed.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Runers.Objects.Spells;
using Runers.Utilities;
using UberLibrary;

namespace Runers.Objects.Buffs
{
    class Spell_Drown_Buff : Buff
    {
        public Spell_Drown_Buff(Updatable source)
        {
            this.buff_data = MasterSpellObject.master_buff_list[(int)Utilities.Enums.MasterBuffList.DrownBuff];
            this.source_type = UpdatableType.Bullet;
            this.source = source;
        }

        public override void TotalRecalculateCustom()
        {
            this.dot_damage = GetComponent(2);
            this.dot_duration = GetComponent(1);
            this.move_speed = GetComponent(0);
            // The whole buff lasts exactly as long as its damage over time, so changing component
            // 1 changes both.
            this.buff_duration = dot_duration;
        }
    }
}
