/*
 * Buff from master buff list entry 100 with a Buffplacer source; each recalculation overwrites
 * duration, damage_input and move_speed from components 0, 1 and 2 in that order.
 */
using FarseerPhysics.Dynamics.Contacts;
using Runers.Utilities;

namespace Runers.Objects.Buffs
{
    class Spell_InfernalCore_Buff : Buff
    {
        public Spell_InfernalCore_Buff(Updatable source)
        {
            buff_data = MasterSpellObject.master_buff_list[100];
            source_type = UpdatableType.Buffplacer;
            this.source = source;
        }

        public override void TotalRecalculateCustom()
        {
            buff_duration = GetComponent(0);
            damage_input = GetComponent(1);
            move_speed = GetComponent(2);
        }
    }
}
