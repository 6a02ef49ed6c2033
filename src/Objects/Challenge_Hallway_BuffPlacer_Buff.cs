/*
 * The buff that the circling hallway placer applies, with its settings loaded from the master buff
 * list.
 */
namespace Runers.Objects
{
    class Challenge_Hallway_BuffPlacer_Buff : Buff
    {

        public Challenge_Hallway_BuffPlacer_Buff(Updatable source)
		{
			buff_data = MasterSpellObject.master_buff_list [344];
            source_type = Utilities.UpdatableType.Buffplacer;
			this.source = source;
		}

    }
}
