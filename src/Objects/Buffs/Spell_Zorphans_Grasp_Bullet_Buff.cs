/*
 * A buff that takes its data from the master buff list's bullet entry for this spell, records a
 * bullet as its source, and resets its duration from its first component whenever it is fully
 * recalculated.
 */
using Microsoft.Xna.Framework;
using Runers.Utilities;
using static Runers.Utilities.Enums;

namespace Runers.Objects.Buffs
{
    class Spell_Zorphans_Grasp_Bullet_Buff : Buff
    {
        public Spell_Zorphans_Grasp_Bullet_Buff(Updatable source)
        {
            this.buff_data = MasterSpellObject.master_buff_list[(int)Utilities.Enums.MasterBuffList.ZorphansGraspBulletBuff];
            source_type = UpdatableType.Bullet;
            this.source = source;
        }
        public override void TotalRecalculateCustom()
        {
            this.buff_duration = (float)GetComponent(0);
        }
    }
}
