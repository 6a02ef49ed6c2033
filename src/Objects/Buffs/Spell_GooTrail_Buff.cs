/*
 * Defines a buff from master buff entry 355, with the passed-in buff placer recorded as its
 * source.
 */
using Runers.Utilities;

namespace Runers.Objects.Buffs
{
    class Spell_GooTrail_Buff : Buff
    {
        public Spell_GooTrail_Buff(Updatable source)
        {
            this.buff_data = MasterSpellObject.master_buff_list[355];
            this.source_type = Runers.Utilities.UpdatableType.Buffplacer;
            this.source = source;
        }
    }
}
