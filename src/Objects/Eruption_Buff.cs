using Runers.Utilities;

namespace Runers.Objects
{
    /// <summary>
    /// Marks the player while the eruption event runs; it lasts until the event ends and
    /// removes it (buff entry 349).
    /// </summary>
    class Eruption_Buff : Buff
    {
        public Eruption_Buff(Updatable source)
        {
            buff_data = MasterSpellObject.master_buff_list[349];
            source_type = UpdatableType.Player;
            this.source = source;
        }

        public override void TotalRecalculateCustom()
        {
            permanent = true;
        }
    }
}
