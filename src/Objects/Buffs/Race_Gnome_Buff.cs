using System.Collections.Generic;
using Runers.Utilities;

namespace Runers.Objects.Buffs
{
    /// <summary>
    /// The Gnome's Alchemizing: one random stat up by as much as 30% (or every rune level up by
    /// 3) and a different one down by as much as 10% (or every rune level down by 1), rolled
    /// again for each room first entered on a floor.
    /// </summary>
    class Race_Gnome_Buff : Buff
    {
        public List<int> explored_ids;

        public Race_Gnome_Buff(Updatable source)
        {
            this.buff_data = MasterSpellObject.master_buff_list[(int)Enums.MasterBuffList.RaceGnomeBuff];
            this.source_type = UpdatableType.Player;
            this.source = source;
            this.source_string = "Player's " + (source as Player).player_race.benefit_title;

            explored_ids = new List<int>();
        }

        public override void TotalRecalculateCustom()
        {
            int good = Globals.RandomInt(13);
            // The bad pick skips the good one, so the two always differ.
            int bad = Globals.RandomInt(12);
            if (bad >= good)
                bad++;

            // A fresh array: TotalRecalculate shares the buff data's one.
            rune_levels = new int[10];
            SetStat(good, Globals.RandomFloatBetween(0f, 0.3f), 3);
            SetStat(bad, -Globals.RandomFloatBetween(0f, 0.1f), -1);
        }

        /// <summary>
        /// Rolls again on entering a room not yet explored on this floor.
        /// </summary>
        public void NewRoom(int id)
        {
            if (!explored_ids.Contains(id))
            {
                explored_ids.Add(id);
                TotalRecalculate();
                (afflicted_updatable as Entity).RecalculateStats();
            }
        }

        /// <summary>
        /// Moves stat 0 to 11 toward better by amount (worse when amount is negative); stat 12
        /// sets every rune level to runes instead.
        /// </summary>
        private void SetStat(int stat, float amount, int runes)
        {
            switch (stat)
            {
                case 0: cooldown = 1 - amount; break;
                case 1: global_cooldown = 1 - amount; break;
                case 2: bullet_density = 1 + amount; break;
                case 3: bullet_duration = 1 + amount; break;
                case 4: bullet_size = 1 + amount; break;
                case 5: bullet_speed = 1 + amount; break;
                case 6: move_speed = 1 + amount; break;
                case 7: crit_damage_output = 1 + amount; break;
                case 8: damage_input = 1 - amount; break;
                case 9: damage_output = 1 + amount; break;
                case 10: density = 1 + amount; break;
                case 11: crit_damage_input = 1 - amount; break;
                default:
                    for (int i = 0; i < 10; i++)
                        rune_levels[i] = runes;
                    break;
            }
        }
    }
}
