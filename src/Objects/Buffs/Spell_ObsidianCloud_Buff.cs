/*
 * Buff bound to master buff list entry 155 with a Buffplacer source and no custom recalculation of
 * its stats.
 */
using FarseerPhysics.Dynamics.Contacts;
using Runers.Utilities;

namespace Runers.Objects.Buffs
{
    class Spell_ObsidianCloud_Buff : Buff
    {
        public Spell_ObsidianCloud_Buff(Updatable source)
        {
            buff_data = MasterSpellObject.master_buff_list[155];
            source_type = UpdatableType.Buffplacer;
            this.source = source;
        }
    }
}
