using Runers.Utilities;

namespace Runers.Objects.Buffs
{
    /// <summary>
    /// The bonus a Genie gets each time it loses health. Race_Genie_Buff raises one random stat
    /// on it after it is applied; its other values are those of its master buff entry.
    /// </summary>
    class Race_Genie_BuffBuff : Buff
    {
        public Race_Genie_BuffBuff(Updatable source)
        {
            buff_data = MasterSpellObject.master_buff_list[(int)Enums.MasterBuffList.RaceGenieBuffBuff];
            source_type = UpdatableType.Player;
            this.source = source;
            this.source_string = "Player's " + (source as Player).player_race.benefit_title;
        }
    }
}
