/*
 * Slows whatever carries it: each full recalculation sets the movement multiplier from this buff's
 * third component, read as a percentage.
 */
using Microsoft.Xna.Framework;
using Runers.Utilities;

namespace Runers.Objects.Buffs
{
    class Spell_ConsumingGas_Buff : Buff
    {
        public Spell_ConsumingGas_Buff(Updatable source)
        {
            buff_data = MasterSpellObject.master_buff_list[91];
            source_type = UpdatableType.Buffplacer;
            this.source = source;
        }

        public override void TotalRecalculateCustom()
        {
            // A component of 30 is meant to leave 70 percent of normal speed; the multiplier is
            // one minus the component over 100.
            move_speed = 1 - (GetComponent(2) / 100);
        }
    }
}
