/*
 * Moves a racial stat set up and down in steps as the player reaches room ids not seen before.
 * Each new id shifts damage_input, bullet_speed, move_speed and crit_damage_input by one step. The
 * direction of the step flips when damage_input passes fixed thresholds. A text icon then reports
 * the current state. NewFloor runs on every total recalculation and feeds in one to six negative
 * ids, so each floor change can count as a few extra rooms.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Microsoft.Xna.Framework;

using UberLibrary;
using Runers.ScreenSystem;
using Runers.Utilities;

namespace Runers.Objects.Buffs
{
    class Race_Vampire_Buff : Buff
    {
        /// <summary>
        /// Holds every id already counted, so a room id only changes stats the first time it is
        /// seen.
        /// </summary>
        public List<int> explored_ids;
        private bool getting_stronger = true;

        public Race_Vampire_Buff(Updatable source)
        {
            // buff_data is deep-copied here, so the icons and descriptions appended in NewRoom do
            // not touch the shared master entry.
            this.buff_data = MasterSpellObject.master_buff_list[(int)Utilities.Enums.MasterBuffList.RaceVampireBuff].DeepCopy();
            this.source_type = UpdatableType.Player;
            this.source = source;
            this.source_string = "Player's " + (source as Player).player_race.benefit_title;

            explored_ids = new List<int>();
        }

        public override void TotalRecalculateCustom()
        {
            NewFloor();
        }

        public void NewFloor()
        {
            // The ids fed in run from -add_back to -1. On a first call with add_back 3, the ids
            // -3, -2 and -1 are stored. A later call with add_back 5 adds only -5 and -4, because
            // the rest are already stored, and one with add_back 2 adds nothing.
            int add_back = Globals.RandomInt(6) + 1;
            for (int i = -add_back; i < 0; i++)
            {
                NewRoom(i);
            }
        }

        public void NewRoom(int id)
        {
            if (!explored_ids.Contains(id))
            {
                explored_ids.Add(id);
                // The step is 0.06 while getting stronger and -0.06 otherwise. A strengthening
                // step lowers damage_input by 0.06, raises both speeds by 0.12 and lowers
                // crit_damage_input by 0.12.
                float waxwane = 0.06f * (getting_stronger ? 1 : -1);
                this.damage_input     -= waxwane;
                this.bullet_speed     += waxwane * 2;
                this.move_speed       += waxwane * 2;
                this.crit_damage_input -= waxwane * 2;

                // Example: starting from 1.0, two strengthening steps reach about 0.88, which is
                // at or below 0.89, so the direction turns to weakening. Steps then rise until
                // damage_input reaches 1.05, and the direction turns back.
                if (damage_input <= 0.89f)
                {
                    getting_stronger = false;
                }
                if (damage_input >= 1.05)
                {
                    getting_stronger = true;
                }

                this.CreateIconsFromCurrentStats();

                // Labels come from damage_input: below 0.93 is "very powerful", below 1 is
                // "powerful", above 1 is "weakened", and exactly 1 stays "neutral". The growing or
                // weakening text reflects any flip made just above.
                string wkar = "neutral";
                if (damage_input < 1)
                {
                    wkar = "powerful";
                    if (damage_input < 0.93)
                    {
                        wkar = "very " + wkar;
                    }
                }
                if (damage_input > 1)
                {
                    wkar = "weakened";
                }
                this.buff_data.icons.Add(DataLoader.race_vampire);
                this.buff_data.icon_descriptions.Add("In a " + wkar + " state. Your power is " + (getting_stronger ? "growing" : "weakening"));
            }
        }
    }
}
