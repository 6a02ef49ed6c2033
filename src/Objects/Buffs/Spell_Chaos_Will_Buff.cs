/*
 * Each recalculation picks one rune index and writes a level into rune_levels for it. Component 0
 * is a signed power and component 1 is the level. A roll at or under the absolute power triggers
 * the effect. Positive power keeps drawing until the rune belongs to a spell the owner holds, then
 * shows "Lucky!". Negative power keeps drawing until no held spell uses the rune, then shows
 * "Unlucky!". Without a trigger the rune is drawn with no filter.
 */
using System;
using System.Collections.Generic;
using Runers.Utilities;
using Runers.Objects;
using Runers.Objects.Spells;
using Runers.ScreenSystem;
using Microsoft.Xna.Framework;
using FarseerPhysics.Factories;
using FarseerPhysics.SamplesFramework;
using ProjectMercury.Emitters;
using Microsoft.Xna.Framework.Audio;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using UberLibrary;

namespace Runers.Objects.Buffs
{
    class Spell_Chaos_Will_Buff : Buff
    {
        public Spell_Chaos_Will_Buff(Spell source)
        {
            buff_data = MasterSpellObject.master_buff_list[34];
            source_type = UpdatableType.Spell;
            this.source = source;
        }

        public override void TotalRecalculateCustom()
        {
            // Both components are truncated to int, so a power of 25.9 acts as 25.
            int buff_power = (int)this.GetComponent(0);
            int buff_level = (int)this.GetComponent(1);
            int buff_power_abs = Math.Abs(buff_power);

            int chance_to_trigger = Runers.Utilities.Globals.RandomIntBetween(0, 100);
            int selected_rune = -1;

            List<Spell> spells = (this.source as Spell).owner.GetSpellsList();

            // Example: power -30 with a roll of 12 gives 12 <= 30, so the negative branch runs. A
            // roll of 45 falls through to the unfiltered draw.
            if (this.source_type == UpdatableType.Spell && chance_to_trigger <= buff_power_abs)
            {
                if (buff_power > 0)
                {
                    bool rune_found = false;

                    // A drawn rune counts when it matches rune1, rune2 or rune3 of any non-null
                    // spell in the owner's list. The status text is shown once, on the matching
                    // draw.
                    while (!rune_found)
                    {
                        selected_rune = Runers.Utilities.Globals.RandomIntBetween(0, 9);

                        foreach (Spell s in spells)
                        {
                            if (s != null)
                            {
                                if ((int)s.spell_data.rune1 == selected_rune ||
                                    (int)s.spell_data.rune2 == selected_rune ||
                                    (int)s.spell_data.rune3 == selected_rune)
                                {
                                    (this.source as Spell).owner.CreateStatusText("Lucky!", Color.LawnGreen);
                                    rune_found = true;
                                    break;
                                }
                            }
                        }
                    }
                }
                else
                {
                    bool search_again = true;

                    // Inverse search: search_again is cleared at the start of each pass and set
                    // again when any held spell uses the drawn rune. The loop ends only on a rune
                    // that none of them use.
                    while (search_again)
                    {
                        search_again = false;
                        selected_rune = Runers.Utilities.Globals.RandomIntBetween(0, 9);

                        foreach (Spell s in spells)
                        {
                            if (s != null)
                            {
                                if ((int)s.spell_data.rune1 == selected_rune ||
                                    (int)s.spell_data.rune2 == selected_rune ||
                                    (int)s.spell_data.rune3 == selected_rune)
                                {
                                    search_again = true;
                                    break;
                                }
                            }
                        }
                    }

                    (this.source as Spell).owner.CreateStatusText("Unlucky!", Color.Crimson);
                }
            }
            else
            {
                selected_rune = Runers.Utilities.Globals.RandomIntBetween(0, 9);
            }

            // Only this one slot is written here. Slots set by earlier recalculations are not
            // cleared by this method.
            rune_levels[selected_rune] = buff_level;
        }
    }
}
