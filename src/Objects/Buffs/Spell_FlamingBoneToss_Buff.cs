/*
 * A buff whose data is entry 351 of MasterSpellObject.master_buff_list, recording the placer that
 * made it as its Buffplacer-type source.
 */
using Krypton.Lights;
using Runers.Utilities;

namespace Runers.Objects.Buffs
{
    class Spell_FlamingBoneToss_Buff : Buff
    {
        public Spell_FlamingBoneToss_Buff(Updatable source)
        {
            buff_data = MasterSpellObject.master_buff_list[351];
            source_type = UpdatableType.Buffplacer;
            this.source = source;
        }
    }
}
