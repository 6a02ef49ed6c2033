/*
 * Holds the static definition of one spell: its tuning numbers, its icon and text, and up to three
 * rune slots. It also keeps per-rune stat rows and component formulas that map a rune level to a
 * string or a float. The spell itself is built through the CreateInstance delegate. The helper
 * methods classify a spell by how many rune slots are set, in any position, and test whether a
 * requested set of runes fits those slots.
 */
using System;
using System.Collections.Generic;
using Runers.Objects;

namespace Runers.Utilities
{
    public class SpellData
    {
        /// <summary>
        /// Starts the three lists empty so loaders can Add to them straight away.
        /// </summary>
        public SpellData()
        {
            this.info = new List<SpellInfoData>();
            this.component_data = new List<ComponentData>();
            this.string_notes = new List<string>();
        }

        public string name { get; set; }
        public Enums.SpellTags tags;
        public Enums.TargettingType targettingType;
        /// <summary>
        /// The initializer reads DataLoader.default_error when each SpellData is constructed, so
        /// the icon is whatever that static holds at that moment until a loader replaces it.
        /// </summary>
        public Microsoft.Xna.Framework.Graphics.Texture2D icon = Utilities.DataLoader.default_error;
        public float base_cooldown;
        public float base_global_cooldown;
        public float cast_range;
        public float fizzle_chance;
        public float base_crit_chance = 5;
        public float base_crit_damage = 2;
        public float demo_cooldown = 2;
        public bool ignore_smart_cover;
        public bool discovered;
        public string string_description = "";
        public string string_lore = "";
        /// <summary>
        /// Enums.Runes.none marks an empty slot. The Is* methods count the set slots regardless of
        /// their position.
        /// </summary>
        public Enums.Runes rune1 = Enums.Runes.none, rune2 = Enums.Runes.none, rune3 = Enums.Runes.none;
        public CreateSpellInstanceFunction CreateInstance;
        public List<SpellInfoData> info;
        public List<string> string_notes;
        public List<ComponentData> component_data;

        #region structs

        /// <summary>
        /// One displayable stat row: function turns a rune level into the text shown under
        /// stat_name for component_rune.
        /// </summary>
        public struct SpellInfoData
        {
            public delegate string GetDataString(int rune_level);

            public string stat_name;
            public Enums.Runes component_rune;
            public bool runedex_only;
            public SpellData.SpellInfoData.GetDataString function;

            public SpellInfoData(string name, Enums.Runes rune, bool dex_only, GetDataString func)
            {
                stat_name = name;
                component_rune = rune;
                runedex_only = dex_only;
                function = func;
            }
        }

        public struct ComponentData
        {
            public Enums.Runes component_rune;
            public ComponentCalculationFunction positive_calculation_function;
            public ComponentCalculationFunction negative_calculation_function;

            /// <summary>
            /// With one formula, negative rune levels use the same function as positive ones.
            /// </summary>
            public ComponentData(Enums.Runes rune, ComponentCalculationFunction floatfunc)
            {
                this.component_rune = rune;
                this.positive_calculation_function = floatfunc;
                this.negative_calculation_function = floatfunc;
            }

            public ComponentData(Enums.Runes rune, ComponentCalculationFunction positiveFunc, ComponentCalculationFunction negativeFunc)
            {
                this.component_rune = rune;
                this.positive_calculation_function = positiveFunc;
                this.negative_calculation_function = negativeFunc;
            }

            /// <summary>
            /// Level 0 counts as non-negative, so it goes to the positive formula. For example, -1
            /// uses negative_calculation_function and 0 uses positive_calculation_function.
            /// </summary>
            public float calculation_function(int rune_level)
            {
                if (rune_level >= 0)
                    return this.positive_calculation_function(rune_level);
                else
                    return this.negative_calculation_function(rune_level);
            }
        }

        #endregion

        #region delegates

        public delegate Spell CreateSpellInstanceFunction(Updatable owner, bool setup, int unique_id_override);
        public delegate float ComponentCalculationFunction(int rune_level);

        #endregion

        #region public methods

        /// <summary>
        /// True when exactly one of the three slots is set, in whichever slot. For example,
        /// none/fire/none passes.
        /// </summary>
        public bool IsSingle()
        {
            if (this.rune1 != Enums.Runes.none && this.rune2 == Enums.Runes.none && this.rune3 == Enums.Runes.none) return true;
            else if (this.rune1 == Enums.Runes.none && this.rune2 != Enums.Runes.none && this.rune3 == Enums.Runes.none) return true;
            else if (this.rune1 == Enums.Runes.none && this.rune2 == Enums.Runes.none && this.rune3 != Enums.Runes.none) return true;
            return false;
        }

        /// <summary>
        /// True when exactly two slots are set; the three branches cover the three ways of leaving
        /// one slot empty.
        /// </summary>
        public bool IsDouble()
        {
            if (this.rune1 != Enums.Runes.none && this.rune2 != Enums.Runes.none && this.rune3 == Enums.Runes.none) return true;
            else if (this.rune1 == Enums.Runes.none && this.rune2 != Enums.Runes.none && this.rune3 != Enums.Runes.none) return true;
            else if (this.rune1 != Enums.Runes.none && this.rune2 == Enums.Runes.none && this.rune3 != Enums.Runes.none) return true;
            return false;
        }

        public bool IsTriple()
        {
            if (this.rune1 != Enums.Runes.none && this.rune2 != Enums.Runes.none && this.rune3 != Enums.Runes.none) return true;
            return false;
        }

        /// <summary>
        /// Treats the first three list entries as a multiset request. Matching stops at the first
        /// none entry, and an empty list or a leading none returns true, so an empty request
        /// matches any spell. Each matched slot is overwritten with Enums.Runes.wild in a local
        /// copy so the same slot cannot satisfy two requested runes.
        /// </summary>
        public bool ContainsRunes(List<Enums.Runes> runes)
        {
            // Entries after index 2 are never read.
            if (runes.Count > 0 && runes[0] != Enums.Runes.none)
            {
                if (runes.Count > 1 && runes[1] != Enums.Runes.none)
                {
                    if (runes.Count > 2 && runes[2] != Enums.Runes.none)
                    {
                        Enums.Runes first = this.rune1;
                        Enums.Runes second = this.rune2;
                        Enums.Runes third = this.rune3;

                        // For slots A/A/B, the request A,A,B matches slot 1, then slot 2, then
                        // slot 3 and returns true. The request A,A,A fails on its third entry
                        // because slots 1 and 2 are already consumed.
                        if (runes[0] == first) first = Enums.Runes.wild;
                        else if (runes[0] == second) second = Enums.Runes.wild;
                        else if (runes[0] == third) third = Enums.Runes.wild;
                        else return false;
                        if (runes[1] == first) first = Enums.Runes.wild;
                        else if (runes[1] == second) second = Enums.Runes.wild;
                        else if (runes[1] == third) third = Enums.Runes.wild;
                        else return false;
                        if (runes[2] == first) first = Enums.Runes.wild;
                        else if (runes[2] == second) second = Enums.Runes.wild;
                        else if (runes[2] == third) third = Enums.Runes.wild;
                        else return false;
                        return true;
                    }
                    else
                    {
                        // Reached when the second entry is set but the third is missing or none,
                        // so only two slots need to match.
                        Enums.Runes first = this.rune1;
                        Enums.Runes second = this.rune2;
                        Enums.Runes third = this.rune3;

                        if (runes[0] == first) first = Enums.Runes.wild;
                        else if (runes[0] == second) second = Enums.Runes.wild;
                        else if (runes[0] == third) third = Enums.Runes.wild;
                        else return false;
                        if (runes[1] == first) first = Enums.Runes.wild;
                        else if (runes[1] == second) second = Enums.Runes.wild;
                        else if (runes[1] == third) third = Enums.Runes.wild;
                        else return false;
                        return true;
                    }
                }
                else
                {
                    // Single-rune request: a plain membership test, because nothing can be
                    // consumed twice.
                    if (this.rune1 == runes[0] || this.rune2 == runes[0] || this.rune3 == runes[0])
                        return true;
                    else
                        return false;
                }
            }
            else return true;
        }

        /// <summary>
        /// Lists every SpellTags name whose bits are all present in tags, joined by ", ". Any name
        /// whose value is zero passes this test for every spell.
        /// </summary>
        public string TagsToString()
        {
            string final = "";
            string[] names = System.Enum.GetNames(typeof(Enums.SpellTags));
            Enums.SpellTags tag;
            foreach (string s in names)
            {
                if (System.Enum.TryParse(s, out tag) && (this.tags & tag) == tag) final += s + ", ";
            }
            // Strips the trailing ", " left by the loop; with no matching tags the result is an
            // empty string.
            final = final.TrimEnd(new char[] { ' ', ',' });
            return final;
        }

        /// <summary>
        /// True whenever at least one rune slot is set, since the three checks together cover one,
        /// two and three set slots. It is therefore the exact opposite of IsClassSpell.
        /// </summary>
        public bool Is285Spell()
        {
            if (this.IsDouble() || this.IsSingle() || this.IsTriple())
                return true;
            return false;
        }

        /// <summary>
        /// True only when no rune slot is set.
        /// </summary>
        public bool IsClassSpell()
        {
            if (rune1 == Enums.Runes.none && rune2 == Enums.Runes.none && rune3 == Enums.Runes.none)
                return true;
            else
                return false;
        }

        #endregion
    }
}
