/*
 * Buff that loads its settings from entry 306 of the master buff list and records the buff placer
 * that applied it as its source.
 */
using Runers.Utilities;

namespace Runers.Objects.Buffs
{
    class Spell_Magma_Bomb_Buff : Buff
    {
        public Spell_Magma_Bomb_Buff(Updatable source)
            : base()
        {
            buff_data = MasterSpellObject.master_buff_list[306];
            source_type = UpdatableType.Buffplacer;
            this.source = source;
        }
    }
}
