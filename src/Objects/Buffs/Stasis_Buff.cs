/*
 * Holds a room-sourced stasis buff, labelled "Stasis Event", whose rune levels grow more negative
 * as the current level rises.
 */
using Microsoft.Xna.Framework;
using Runers.Utilities;

namespace Runers.Objects.Buffs
{
    class Stasis_Buff : Buff
    {
        public Stasis_Buff(Updatable source)
        {
            this.buff_data = MasterSpellObject.master_buff_list[231];
            this.source_type = UpdatableType.Room;
            this.source = source;
            this.source_string = "Stasis Event";
        }

        public override void TotalRecalculateCustom()
        {
            // At current_level 3, amount is -4 - 3 = -7. That value is written into each of the
            // ten rune_levels slots.
            int amount = -4 - Globals.current_level;

            for (int i = 0; i < 10; i++)
                this.buff_data.rune_levels[i] = amount;
        }
    }
}
