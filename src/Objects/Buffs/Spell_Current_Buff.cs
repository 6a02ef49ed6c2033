/*
 * Defines a buff sourced from a bullet; each time its full recalculation runs, its duration is
 * read again from component 2 of its data.
 */
namespace Runers.Objects.Buffs
{
    using Runers.Objects;
    using Runers.Utilities;

    internal class Spell_Current_Buff : Buff
    {
        public Spell_Current_Buff(Updatable source)
        {
            base.buff_data = MasterSpellObject.master_buff_list[0x36];
            base.source_type = UpdatableType.Bullet;
            base.source = source;
        }

        public override void TotalRecalculateCustom()
        {
            base.buff_duration = base.GetComponent(2);
        }
    }
}
