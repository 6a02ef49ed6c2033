/*
 * Bullet-sourced buff using master buff entry 40; each full recalculation sets its duration
 * directly from GetComponent(0), with no scaling or clamping.
 */
using Runers.Utilities;
using UberLibrary;

namespace Runers.Objects.Buffs
{
    class Spell_Light_Snare_Bullet_Buff : Buff
    {
        public Spell_Light_Snare_Bullet_Buff(Updatable source)
            : base()
        {
            buff_data = MasterSpellObject.master_buff_list[40];
            source_type = Utilities.UpdatableType.Bullet;
            this.source = source;
        }

        public override void TotalRecalculateCustom()
        {
            buff_duration = GetComponent(0);
        }
    }
}
