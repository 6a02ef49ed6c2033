/*
 * A buff-placer buff that keeps the passed object as its source and uses a fixed master buff list
 * entry.
 */
using Microsoft.Xna.Framework;
using Runers.Utilities;
using Runers.Objects.Spells;

namespace Runers.Objects.Buffs
{
    class Spell_Duelist_Buff : Buff
    {
        public Spell_Duelist_Buff(Updatable source)
            : base()
        {
            this.buff_data = MasterSpellObject.master_buff_list[14];
            this.source_type = UpdatableType.Buffplacer;
            this.source = source;

        }
    }
}
