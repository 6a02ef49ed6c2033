/*
 * Defines a buff built from entry 38 of the master buff list that is placed by a buff placer. Each
 * full recalculation sets damage_input from component 0.
 */
using Microsoft.Xna.Framework;
using Runers.Utilities;
using Runers.Objects.Spells;

namespace Runers.Objects.Buffs
{
    class Spell_DangerZone_Buff : Buff
    {

        public Spell_DangerZone_Buff(Updatable source)
        {
            buff_data = MasterSpellObject.master_buff_list[38];
            source_type = UpdatableType.Buffplacer;
            this.source = source;
        }

        public override void TotalRecalculateCustom()
        {
            damage_input = GetComponent(0);
        }

    }
}
