/*
 * Buff whose data is entry 249 of the master buff list, recorded as placed by a buff placer, which
 * can be any Updatable.
 */
using Runers.Utilities;
using FarseerPhysics.Dynamics;

namespace Runers.Objects.Buffs
{
    class Spell_SpeedBoss1_TimeBubble_MoveBuff : Buff
    {
        public Spell_SpeedBoss1_TimeBubble_MoveBuff(Updatable source)
        {
            this.buff_data = MasterSpellObject.master_buff_list[249];
            this.source_type = UpdatableType.Buffplacer;
            this.source = source;
        }
    }
}
