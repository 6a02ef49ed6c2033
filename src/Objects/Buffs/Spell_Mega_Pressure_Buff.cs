/*
 * Buff built from master buff entry 132 whose damage over time is reread from component 1 whenever
 * its values are fully recalculated.
 */
namespace Runers.Objects.Buffs
{
    internal class Spell_Mega_Pressure_Buff : Buff
    {
        #region ctor
        public Spell_Mega_Pressure_Buff(Updatable source)
        {
            buff_data = MasterSpellObject.master_buff_list[132];
            source_type = Utilities.UpdatableType.Buffplacer;
            this.source = source;
        }
        #endregion
        #region Instance
        #region Public
        public override void TotalRecalculateCustom()
        {
            dot_damage = GetComponent(1);
        }
        #endregion
        #endregion
    }
}
