/*
 * Builds a stun buff whose stats come from an entry of the shared master buff table, with its
 * source recorded as a player.
 */
using Runers.Utilities;
using UberLibrary;
using Runers.Objects;

namespace Runers.Objects.Buffs
{
    class Spell_Barbarian_StunBuff : Buff
    {
        public Spell_Barbarian_StunBuff(Updatable source)
        {
            buff_data = MasterSpellObject.master_buff_list[291];
            this.source = source;
            source_type = UpdatableType.Player;
        }
    }
}
