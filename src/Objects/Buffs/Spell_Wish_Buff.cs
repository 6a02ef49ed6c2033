/*
 * Defines a buff placed by another updatable, whose recalculation copies two of its components
 * into damage output and cooldown.
 */
using Runers.Utilities;

namespace Runers.Objects.Buffs
{
    class Spell_Wish_Buff : Buff
    {
        public Spell_Wish_Buff(Updatable source)
        {
            buff_data = MasterSpellObject.master_buff_list[106];
            this.source_type = UpdatableType.Buffplacer;
            this.source = source;
        }

        public override void TotalRecalculateCustom()
        {
            // Component index 2 feeds damage output and index 1 feeds cooldown.
            damage_output = GetComponent(2);
            cooldown = GetComponent(1);
        }

    }
}
