/*
 * Buff applied from a bullet. On each full recalculation it takes its duration from component 0
 * and its movement speed from component 1 of its data.
 */
using Runers.Utilities;
using Runers.Objects.Spells;

namespace Runers.Objects.Buffs
{
    class Spell_Entanglement_Bullet_Buff : Buff
    {
        public Spell_Entanglement_Bullet_Buff(Updatable source)
        {
            buff_data = MasterSpellObject.master_buff_list[(int)Utilities.Enums.MasterBuffList.EntanglementBuff];

            source_type = UpdatableType.Bullet;
            this.source = source;
        }

        public override void TotalRecalculateCustom()
        {
            buff_duration = GetComponent(0);
            move_speed = GetComponent(1);
        }
    }
}
