/*
 * Buff bound to master buff list entry 203 and tagged as placed by a Buffplacer; it adds no custom
 * recalculation.
 */
using FarseerPhysics.Dynamics.Contacts;
using Runers.Utilities;

namespace Runers.Objects.Buffs
{
    class Spell_Howl_Buff : Buff
    {
        public Spell_Howl_Buff(Updatable source)
        {
            buff_data = MasterSpellObject.master_buff_list[203];
            source_type = UpdatableType.Buffplacer;
            this.source = source;
        }
    }
}
