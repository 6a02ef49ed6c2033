/*
 * Generates random rune modifiers and turns them into spell changes and display text. ModListInit
 * fills the static mods table with templates and must run before SelectMod or SelectMods.
 * SelectMods asks SelectMod for a prefix, a suffix or either kind. SelectMod filters templates by
 * level and kind, picks one weighted by rarity, and rolls its values into a RuneMod's Buff,
 * doubling the deviation for a Wisp player. GetRuneModStatsString and ApplyModsToSpell both read
 * each stat as a deviation from a fresh Buff and sum those deviations across mods.
 */
using System;
using System.Collections.Generic;
using Runers.Objects;
using Runers.Utilities;

namespace Runers.Utilities
{
    public static class RuneModLibrary
    {
        /// <summary>
        /// Template table; null until ModListInit runs, and each call to ModListInit replaces it.
        /// </summary>
        public static List<RuneModItem> mods;
        /// <summary>
        /// Stat slots of a template. stat.none is the first member, so it is also the default value
        /// and marks an empty slot. SelectMod handles only accuracy, bullet_size, bullet_speed,
        /// cooldown, damage_input, damage_output, move_speed, global_cooldown and duration.
        /// </summary>
        public enum stat
        {
            none, 
            applied,
            last_tick_time,
            time_applied,
            damage_applied,
            icon_buff,
            icon_damage,
            rune_levels,
            dot_damage,
            dot_duration,
            damage_type,
            type,
            duration,
            move_speed,
            cooldown,
            damage_output,
            damage_input,
            unique,
            from_placer,
            unique_id,
            bullet_size,
            bullet_speed,
            accuracy,
            global_cooldown
        };
        /// <summary>
        /// With number 1, the single mod may be of either kind. With 2 or more, the first is a
        /// prefix and the second a suffix, then number - 2 of either kind follow; 4 gives prefix,
        /// suffix, any, any. Zero or negative returns an empty list. Picks are independent, so a
        /// template can repeat.
        /// </summary>
        public static List<RuneMod> SelectMods(int level, int number)
        {
            List<RuneMod> return_list = new List<RuneMod>();
            if (number == 1)
            {
                return_list.Add(SelectMod(level, 0));
            }
            else if (number >= 2)
            {
                return_list.Add(SelectMod(level, 1));
                return_list.Add(SelectMod(level, 2));
            }
            
            for (int i = 2; i < number; i++)
            {
                return_list.Add(SelectMod(level, 0));
            }
            return return_list;
        }
        /// <summary>
        /// prefix_code 0 accepts any template, 1 only prefixes, and 2 only non-prefixes.
        /// </summary>
        public static RuneMod SelectMod(int level, int prefix_code)
        {
            List<RuneModItem> suitables = new List<RuneModItem>();
            RuneModItem t = null;
            int max_rarity = 0;
            int total_rarity = 0;
            for (int i = 0; i < RuneModLibrary.mods.Count; i++)
            {
                if (RuneModLibrary.mods[i].min_level <= level && RuneModLibrary.mods[i].max_level >= level)
                {
                    if (RuneModLibrary.mods[i].prefix == true && prefix_code == 2)
                    {
                        continue;
                    }
                    if (RuneModLibrary.mods[i].prefix == false && prefix_code == 1)
                    {
                        continue;
                    }

                    suitables.Add(RuneModLibrary.mods[i]);
                    if (RuneModLibrary.mods[i].rarity > max_rarity)
                    {
                        max_rarity = RuneModLibrary.mods[i].rarity;
                    }
                    total_rarity += RuneModLibrary.mods[i].rarity;
                }
            }
            // Rarity acts as a weight. With three templates of rarity 100 (total 300), a value of
            // 150 passes the running sums 100 and 200 and lands on the second.
            int random_value = Globals.RandomInt(total_rarity); 
            total_rarity = 0;
            for (int i = 0; i < suitables.Count; i++)
            {
                total_rarity += suitables[i].rarity;
                if (random_value < total_rarity)
                {
                    t = suitables[i];
                    break;
                }
            }
            // Reached when nothing was picked, for instance when no template covers the level with
            // the requested kind; the error is logged and then thrown.
            if (t == null)
            {
                Globals.ERROR("Unable to match mod conditions.");
                throw new Exception();
            }
            // Copies the template's identity fields into a fresh RuneMod; stats not named in a
            // template slot keep the values RuneMod gives them.
            RuneMod r = new RuneMod();
            r.name = t.name;
            r.prefix = t.prefix;
            r.rarity = t.rarity;
            r.min_level = t.min_level;
            r.max_level = t.max_level;
            // Reads ten slots, so RuneModItem's arrays need at least that many. NewMod fills only
            // the first three; the rest keep stat.none, which matches no branch. A stat named in
            // two slots keeps the later roll.
            for(int i = 0; i < 10; i ++)
            {
                if (t.stat[i] == stat.accuracy)
                {
                    r.stats.accuracy = Globals.RandomPercentBetween(t.valuemin[i], t.valuemax[i]);
                }
                if (t.stat[i] == stat.bullet_size)
                {
                    r.stats.bullet_size = Globals.RandomPercentBetween(t.valuemin[i], t.valuemax[i]);
                }
                if (t.stat[i] == stat.bullet_speed) 
                {
                    r.stats.bullet_speed = Globals.RandomPercentBetween(t.valuemin[i], t.valuemax[i]);
                }
                if (t.stat[i] == stat.cooldown)
                {
                    r.stats.cooldown = Globals.RandomPercentBetween(t.valuemin[i], t.valuemax[i]);
                }
                if (t.stat[i] == stat.damage_input)
                {
                    r.stats.damage_input = Globals.RandomPercentBetween(t.valuemin[i], t.valuemax[i]);
                }
                if (t.stat[i] == stat.damage_output)
                {
                    r.stats.damage_output = Globals.RandomPercentBetween(t.valuemin[i], t.valuemax[i]);
                }
                if (t.stat[i] == stat.move_speed)
                {
                    r.stats.move_speed = Globals.RandomPercentBetween(t.valuemin[i], t.valuemax[i]);
                }
                if (t.stat[i] == stat.global_cooldown)
                {
                    r.stats.global_cooldown = Globals.RandomPercentBetween(t.valuemin[i], t.valuemax[i]);
                }
                // The duration slot feeds bullet_duration.
                if (t.stat[i] == stat.duration)
                {
                    r.stats.bullet_duration = Globals.RandomPercentBetween(t.valuemin[i], t.valuemax[i]);
                }
            }


            // For a Wisp player, AmplifyMod doubles each listed stat's distance from 1; accuracy,
            // damage_input and move_speed are left as rolled.
            if(RoomController.MyPlayer() != null && RoomController.MyPlayer().player_race.type == PlayerRace.Wisp)
            {
                r.stats.bullet_density = AmplifyMod(r.stats.bullet_density, 2f);
                r.stats.cooldown = AmplifyMod(r.stats.cooldown, 2f);
                r.stats.global_cooldown = AmplifyMod(r.stats.global_cooldown, 2f);
                r.stats.bullet_speed = AmplifyMod(r.stats.bullet_speed, 2f);
                r.stats.bullet_duration = AmplifyMod(r.stats.bullet_duration, 2f);
                r.stats.bullet_size = AmplifyMod(r.stats.bullet_size, 2f);
                r.stats.damage_output = AmplifyMod(r.stats.damage_output, 2f);
            }


            return r;
        }

        /// <summary>
        /// Scales how far a multiplier sits from 1: with ratio 2, 0.95 becomes 0.9, 1.05 becomes
        /// 1.1, and 1 stays 1.
        /// </summary>
        public static float AmplifyMod(float original, float ratio)
        {
            float difference = 1 - original;
            return 1 - (difference * ratio);
        }
        /// <summary>
        /// Every template covers levels 0 to 20 with rarity 100 and a fixed value (min equals max).
        /// The first three are prefixes and the last three suffixes.
        /// </summary>
        public static void ModListInit()
        {
            mods = new List<RuneModItem>();

            mods.Add(NewMod("Energized", true, 0, 20, 100, stat.cooldown, .95f, .95f));
            mods.Add(NewMod("Raging", true, 0, 20, 100, stat.damage_output, 1.05f, 1.05f));
            mods.Add(NewMod("Eternal", true, 0, 20, 100, stat.duration, 1.05f, 1.05f));

            mods.Add(NewMod("of Wonder", false, 0, 20, 100, stat.bullet_speed, 1.05f, 1.05f));
            mods.Add(NewMod("of the Elephant", false, 0, 20, 100, stat.bullet_size, 1.05f, 1.05f));
            mods.Add(NewMod("of Haste", false, 0, 20, 100, stat.global_cooldown, .95f, .95f));

        }
        /// <summary>
        /// The shorter overloads fill unused slots with stat.none and zero bounds.
        /// </summary>
        private static RuneModItem NewMod(string name, bool prefix, int min_level, int max_level, int rarity, 
            stat stat1, float value1min, float value1max)
        {
            return NewMod(name, prefix, min_level, max_level, rarity, stat1, value1min, value1max, stat.none, 0, 0, stat.none, 0, 0);
        }
        private static RuneModItem NewMod(string name, bool prefix, int min_level, int max_level, int rarity,
            stat stat1, float value1min, float value1max, stat stat2, float value2min, float value2max)
        {
            return NewMod(name, prefix, min_level, max_level, rarity, stat1, value1min, value1max, stat2, value2min, value2max, stat.none, 0, 0);
        }
        private static RuneModItem NewMod(string name, bool prefix, int min_level, int max_level, int rarity,
            stat stat1, float value1min, float value1max, stat stat2, float value2min, float value2max,
            stat stat3, float value3min, float value3max)
        {
            RuneModItem r = new RuneModItem();
            r.name = name;
            r.prefix = prefix;
            r.min_level = min_level; r.max_level = max_level;
            r.rarity = rarity;
            r.stat[0] = stat1;
            r.valuemin[0] = value1min; r.valuemax[0] = value1max;
            r.stat[1] = stat2;
            r.valuemin[1] = value2min; r.valuemax[1] = value2max;
            r.stat[2] = stat3;
            r.valuemin[2] = value3min; r.valuemax[2] = value3max;
            return r;
        }
        public static string [] GetRuneModStatsString(List<RuneMod> r)
        {
            // Perhaps the most horribly written code in existence. This is by necessity so, though.
            // Basically we load all of the stats on an all-1.0's buff to find how many stats were effected
            // Once we have the count, we can allocate a string array large enough to hold those stats.
            // Then we calculate the stats themselves and replace the blank values in the string array with these calculations.
            
            Buff default_stats = new Buff();
            // Accumulator: each mod's deviation from the default is added onto the matching field
            // here.
            RuneMod mod_stats = new RuneMod();
            mod_stats.stats = new Buff();
            int count = 0;
            for(int i = 0; i < r.Count; i ++)
            {
                if(default_stats.accuracy != r[i].stats.accuracy){
                    mod_stats.stats.accuracy += r[i].stats.accuracy -1;
                }
                if(default_stats.bullet_size != r[i].stats.bullet_size){
                    mod_stats.stats.bullet_size += r[i].stats.bullet_size - 1;
                }
                if(default_stats.bullet_speed !=  r[i].stats.bullet_speed){
                    mod_stats.stats.bullet_speed += r[i].stats.bullet_speed - 1;
                }
                if(default_stats.cooldown !=  r[i].stats.cooldown){
                    mod_stats.stats.cooldown += r[i].stats.cooldown - 1;
                }
                if(default_stats.damage_input !=  r[i].stats.damage_input){
                    mod_stats.stats.damage_input += r[i].stats.damage_input - 1;
                }
                if(default_stats.damage_output !=  r[i].stats.damage_output){
                    mod_stats.stats.damage_output += r[i].stats.damage_output - 1;
                }
                if(default_stats.move_speed !=  r[i].stats.move_speed){
                    mod_stats.stats.move_speed += r[i].stats.move_speed - 1;
                }
                if(default_stats.global_cooldown !=  r[i].stats.global_cooldown){
                    mod_stats.stats.global_cooldown += r[i].stats.global_cooldown - 1;
                }
                if(default_stats.bullet_duration !=  r[i].stats.bullet_duration){
                    mod_stats.stats.bullet_duration += r[i].stats.bullet_duration - 1;
                }
            }
            // The first pass counts the fields that differ from the default so the array is sized
            // exactly. The fill pass below must test the same fields in the same order, or it
            // writes past the end. Deviations that cancel, such as cooldown 0.95 and 1.05, leave
            // the field at the default and produce no line.
            if (default_stats.accuracy != mod_stats.stats.accuracy)
            {
                count++;
            }
            if (default_stats.bullet_size != mod_stats.stats.bullet_size)
            {
                count++;
            }
            if (default_stats.bullet_speed != mod_stats.stats.bullet_speed)
            {
                count++;
            }
            if (default_stats.cooldown != mod_stats.stats.cooldown)
            {
                count++;
            }
            if (default_stats.damage_input != mod_stats.stats.damage_input)
            {
                count++;
            }
            if (default_stats.damage_output != mod_stats.stats.damage_output)
            {
                count++;
            }
            if (default_stats.move_speed != mod_stats.stats.move_speed)
            {
                count++;
            }
            if (default_stats.global_cooldown != mod_stats.stats.global_cooldown)
            {
                count++;
            }
            if (default_stats.bullet_duration != mod_stats.stats.bullet_duration)
            {
                count++;
            }
            string[] modstrings = new string[count];
            count = 0;
            if (default_stats.accuracy != mod_stats.stats.accuracy)
            {
                modstrings[count] = ConvertDifferenceToStringPercent(default_stats.accuracy, mod_stats.stats.accuracy) + " accuracy";
                count++;
            }
            if (default_stats.bullet_size != mod_stats.stats.bullet_size)
            {
                modstrings[count] = ConvertDifferenceToStringPercent(default_stats.bullet_size, mod_stats.stats.bullet_size) + " bullet size";
                count++;
            }
            if (default_stats.bullet_speed != mod_stats.stats.bullet_speed)
            {
                modstrings[count] = ConvertDifferenceToStringPercent(default_stats.bullet_speed, mod_stats.stats.bullet_speed) + " bullet speed";
                count++;
            }
            if (default_stats.cooldown != mod_stats.stats.cooldown)
            {
                modstrings[count] = ConvertDifferenceToStringPercent(default_stats.cooldown, mod_stats.stats.cooldown) + " cooldown";
                count++;
            }
            if (default_stats.damage_input != mod_stats.stats.damage_input)
            {
                modstrings[count] = ConvertDifferenceToStringPercent(default_stats.damage_input, mod_stats.stats.damage_input) + " damage input";
                count++;
            }
            if (default_stats.damage_output != mod_stats.stats.damage_output)
            {
                // For example, two mods at 1.05 damage_output each add 0.05, so this line reads
                // "+10% damage output".
                modstrings[count] = ConvertDifferenceToStringPercent(default_stats.damage_output, mod_stats.stats.damage_output) + " damage output";
                count++;
            }
            if (default_stats.move_speed != mod_stats.stats.move_speed)
            {
                modstrings[count] = ConvertDifferenceToStringPercent(default_stats.move_speed, mod_stats.stats.move_speed) + " move speed";
                count++;
            }
            if (default_stats.global_cooldown != mod_stats.stats.global_cooldown)
            {
                modstrings[count] = ConvertDifferenceToStringPercent(default_stats.global_cooldown, mod_stats.stats.global_cooldown) + " global cooldown";
                count++;
            }
            if (default_stats.bullet_duration != mod_stats.stats.bullet_duration)
            {
                modstrings[count] = ConvertDifferenceToStringPercent(default_stats.bullet_duration, mod_stats.stats.bullet_duration) + " bullet duration";
                count++;
            }
            return modstrings;
        }

        /// <summary>
        /// Rounds the difference as a percent and adds a plus sign only above zero: 1 to 0.95 gives
        /// "-5%", 1 to 1.1 gives "+10%", and no change gives "0%". Math.Round rounds half to even
        /// by default, so 2.5 becomes 2.
        /// </summary>
        public static string ConvertDifferenceToStringPercent(float orig, float final)
        {
            float difference = final - orig;
            difference *= 100;
            int return_percent = (int)Math.Round(difference);
            string return_string = "";
            if (return_percent > 0)
            {
                return_string = "+";
            }
            return_string += return_percent + "%";
            return return_string;
        }
        /// <summary>
        /// Plain scaling with no sign added for positives: 0.25 gives "25%".
        /// </summary>
        public static string ConvertFloatToStringPercent(float orig)
        {
            orig *= 100;
            int return_percent = (int)Math.Round(orig);
            string return_string = "";
            return_string += return_percent + "%";
            return return_string;
        }
        /// <summary>
        /// Extension method that shows the unsigned distance from 1 as a percent, so 0.95 and 1.05
        /// both give "5%".
        /// </summary>
        public static string ConvertFloatToStringPercentDistance(this float orig)
        {
            orig = Microsoft.Xna.Framework.MathHelper.Distance(1, orig);
            orig *= 100;
            int return_percent = (int)Math.Round(orig);
            string return_string = "";
            return_string += return_percent + "%";
            return return_string;
        }
        /// <summary>
        /// Extension method that takes the absolute value without scaling, e.g. -3 gives "3%"; the
        /// number keeps the default float formatting.
        /// </summary>
        public static string ConvertFloatToStringFlatDistance(this float orig)
        {
            orig = Microsoft.Xna.Framework.MathHelper.Distance(0, orig);
            string return_string = "";
            return_string += orig + "%";
            return return_string;
        }
        /// <summary>
        /// Adds each mod's deviation from the default Buff onto the spell, so effects stack
        /// additively: two 1.05 damage mods add 0.1 to base_damage_modifier rather than
        /// multiplying. Accuracy, damage_input and move_speed are not applied here.
        /// </summary>
        public static void ApplyModsToSpell(Spell s, List<RuneMod> r)
        {
            Buff default_stats = new Buff();
            for (int i = 0; i < r.Count; i ++)
            {
                if(default_stats.bullet_size !=  r[i].stats.bullet_size){
                    s.bullet_size += r[i].stats.bullet_size - 1;
                }
                if (default_stats.bullet_speed != r[i].stats.bullet_speed)
                {
                    s.bullet_speed += r[i].stats.bullet_speed - 1;
                }
                if (default_stats.cooldown != r[i].stats.cooldown)
                {
                    // Cooldown, damage output and global cooldown go to the spell's base modifier
                    // fields, and bullet_duration goes to duration.
                    s.base_cooldown_modifier += r[i].stats.cooldown - 1;
                }
                if (default_stats.damage_output != r[i].stats.damage_output)
                {
                    s.base_damage_modifier += r[i].stats.damage_output - 1;
                }
                if (default_stats.global_cooldown != r[i].stats.global_cooldown)
                {
                    s.base_global_cooldown_modifier += r[i].stats.global_cooldown - 1;
                }
                if (default_stats.bullet_duration != r[i].stats.bullet_duration)
                {
                    s.duration += r[i].stats.bullet_duration - 1;
                }
            }
        }
    }
}
