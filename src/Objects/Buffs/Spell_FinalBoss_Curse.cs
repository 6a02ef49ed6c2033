using Runers.Utilities;

namespace Runers.Objects.Buffs
{
    /// <summary>
    /// The final boss's Dark rune curse, applied to the player as a room buff every 0.3 s while
    /// that rune lasts. Its data, entry 341 of Enemy_FinalBoss_SpellData, lowers every stat and
    /// rune level for half a second, so it fades soon after the rune is gone.
    /// </summary>
    class Spell_FinalBoss_Curse : Buff
    {
        public Spell_FinalBoss_Curse()
        {
            buff_data = MasterSpellObject.master_buff_list[341];
            source_type = UpdatableType.Room;
        }
    }
}
