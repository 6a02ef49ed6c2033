/*
 * A player race buff that takes its data from the master buff list and labels itself with the
 * player's race benefit title.
 */
namespace Runers.Objects.Buffs
{
    class Race_Spirit_PhaseBuff : Buff
    {
        public Race_Spirit_PhaseBuff(Updatable source)
            : base()
        {
            buff_data = MasterSpellObject.master_buff_list[(int)Utilities.Enums.MasterBuffList.RaceSpiritPhaseBuff];
            source_type = Utilities.UpdatableType.Player;
            this.source = source;
            // The as-cast requires source to be a Player; otherwise it yields null and this line
            // throws.
            source_string = "Player's " + (this.source as Player).player_race.benefit_title;
        }
    }
}
