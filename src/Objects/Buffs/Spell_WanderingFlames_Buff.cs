/*
 * A buff from entry 124 of the master buff list, marked as coming from a buff placer, that holds
 * the given source.
 */
using Microsoft.Xna.Framework;
using Runers.Utilities; 

namespace Runers.Objects.Buffs
{
    class Spell_WanderingFlames_Buff:Buff
    {
        public Spell_WanderingFlames_Buff(Updatable source)
        {
            buff_data = MasterSpellObject.master_buff_list[124];
            source_type = UpdatableType.Buffplacer;
            this.source = source;
        }
    }
}
