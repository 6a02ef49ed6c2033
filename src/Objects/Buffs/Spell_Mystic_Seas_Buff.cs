/*
 * Buff that takes its data from entry 267 of the master buff list and has a spell as its source.
 * Each time TotalRecalculateCustom runs, it overwrites the ten unclamped rune levels with fresh
 * random values.
 */
using Runers.Utilities;

namespace Runers.Objects.Buffs
{
    class Spell_Mystic_Seas_Buff : Buff
    {
        public Spell_Mystic_Seas_Buff(Spell source)
        {
            buff_data = MasterSpellObject.master_buff_list[267];
            source_type = UpdatableType.Spell;
            this.source = source;
        }
        public override void TotalRecalculateCustom()
        {
            // Slots 0 through 9 each get their own Globals.RandomInt(10) draw, so the levels
            // differ from slot to slot and from one recalculation to the next.
            unclamped_rune_levels[0] = Globals.RandomInt(10);
            unclamped_rune_levels[1] = Globals.RandomInt(10);
            unclamped_rune_levels[2] = Globals.RandomInt(10);
            unclamped_rune_levels[3] = Globals.RandomInt(10);
            unclamped_rune_levels[4] = Globals.RandomInt(10);
            unclamped_rune_levels[5] = Globals.RandomInt(10);
            unclamped_rune_levels[6] = Globals.RandomInt(10);
            unclamped_rune_levels[7] = Globals.RandomInt(10);
            unclamped_rune_levels[8] = Globals.RandomInt(10);
            unclamped_rune_levels[9] = Globals.RandomInt(10);
        }
    }
}
