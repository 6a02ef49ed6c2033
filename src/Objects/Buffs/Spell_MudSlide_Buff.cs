/*
 * A buff whose data is entry 25 of the master buff list, recording the given updatable as its
 * buff-placer source.
 */
using Runers.Utilities;

namespace Runers.Objects.Buffs
{
    class Spell_MudSlide_Buff : Buff
    {
        public Spell_MudSlide_Buff(Updatable source)
            : base()
        {
            this.buff_data = MasterSpellObject.master_buff_list[25];
            this.source_type = UpdatableType.Buffplacer;

            this.source = source;
        }
    }
}
