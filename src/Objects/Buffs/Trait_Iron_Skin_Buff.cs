/*
 * A player-sourced trait buff with its settings loaded from an entry in the master buff list.
 */
namespace Runers.Objects.Buffs
{
    class Trait_Iron_Skin_Buff : Buff
    {
        public Trait_Iron_Skin_Buff(Updatable source)
		{
			buff_data = MasterSpellObject.master_buff_list [302];
            source_type = Utilities.UpdatableType.Player;
			this.source = source;
		}


    }
}
