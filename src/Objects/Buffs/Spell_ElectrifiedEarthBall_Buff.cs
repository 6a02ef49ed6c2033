/*
 * Holds the Electrified Earth Ball buff, whose source is a bullet. Its data comes from entry 126
 * of the master buff list, and its duration is reread from component 0 on each recalculation.
 */
using Microsoft.Xna.Framework;
using Runers.Utilities;

namespace Runers.Objects.Buffs
{
    class Spell_ElectrifiedEarthBall_Buff : Buff
    {
        public Spell_ElectrifiedEarthBall_Buff(Updatable source)
        {
            this.buff_data = MasterSpellObject.master_buff_list[126];
            this.source_type = UpdatableType.Bullet;
            this.source = source;
        }

        public override void TotalRecalculateCustom()
        {
            this.buff_duration = GetComponent(0);
        }
    }
}
