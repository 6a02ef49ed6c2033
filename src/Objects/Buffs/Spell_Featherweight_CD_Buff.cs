/*
 * Buff raised by a Spell and tied back to it, starting from entry 63 of the master buff list; a
 * full recalculation reads its duration from component 0 and its cooldown from component 1.
 */
using Runers.Utilities;

namespace Runers.Objects.Buffs
{
    class Spell_Featherweight_CD_Buff : Buff
    {
        public Spell_Featherweight_CD_Buff(Spell source)
            : base()
        {
            buff_data = MasterSpellObject.master_buff_list[63];
            source_type = UpdatableType.Spell;
            this.source = source;
        }

        public override void TotalRecalculateCustom()
        {
            buff_duration = GetComponent(0);
            cooldown = GetComponent(1);
        }
    }
}
