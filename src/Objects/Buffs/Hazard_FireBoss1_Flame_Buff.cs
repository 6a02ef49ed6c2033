/*
 * Buff built from entry 357 of the master buff list, with its source recorded as a Buffplacer.
 */
namespace Runers.Objects.Buffs
{
    class Hazard_FireBoss1_Flame_Buff : Buff
    {
        public Hazard_FireBoss1_Flame_Buff(Updatable source)
        {
            buff_data = MasterSpellObject.master_buff_list[357];
            source_type = Utilities.UpdatableType.Buffplacer;
            this.source = source;
        }
    }
}
