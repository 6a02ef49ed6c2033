/*
 * Defines a buff sourced from a spell; each time its full recalculation runs, its duration is read
 * again from component 0 of its data.
 */
namespace Runers.Objects.Buffs
{
    using Runers.Objects;
    using Runers.Utilities;

    internal class Spell_Sprint_Buff : Buff
    {
        public Spell_Sprint_Buff(Updatable source)
        {
            base.buff_data = MasterSpellObject.master_buff_list[0x27];
            base.source_type = UpdatableType.Spell;
            base.source = source;
        }

        public override void TotalRecalculateCustom()
        {
            base.buff_duration = base.GetComponent(0);
        }
    }
}
