/*
 * Builds a static table of trait descriptors with one slot per MasterTraitList name, which other
 * code reads by casting a trait type to int. TraitLibraryInit first fills the list with nulls so
 * every slot exists. It then creates each descriptor, sets its display text, icon and demo flag,
 * and stores it at the index of its own type. Each descriptor carries a factory that makes a new
 * trait object bound to a given Updatable host, so the table is shared while the live trait
 * objects are not. The list is null until TraitLibraryInit runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Runers.Objects;

namespace Runers.Utilities
{
    /// <summary>
    /// Its only state is the traits list, so all readers see the same table.
    /// </summary>
    static class TraitLibrary
    {
        /// <summary>
        /// Indexed by the (int) value of a MasterTraitList member; a slot stays null when no
        /// descriptor was registered for that type, so a lookup can return null.
        /// </summary>
        public static List<RunersTrait> traits;

        /// <summary>
        /// Each call discards the old list and builds a fresh one, so descriptors fetched before
        /// the call are no longer the ones held in traits.
        /// </summary>
        public static void TraitLibraryInit()
        {
            traits = new List<RunersTrait>();

            // Enum.GetNames counts every declared name. With 11 names the loop adds 11 nulls,
            // giving indexes 0 to 10 that the assignments below can write to without an
            // out-of-range error, as long as each type's integer value lies in that range.
            for (int i = 0; i < Enum.GetNames(typeof(Enums.MasterTraitList)).Length; i++)
            {
                traits.Add(null);
            }

            RunersTrait trait;

            // A new object is created for each trait before its fields are set. RunersTrait is a
            // reference type, since the list holds nulls, so reusing the previous object would
            // overwrite the entry already stored in the list.
            trait = new RunersTrait();
            trait.title = "Elemental Mastery";
            trait.type = Enums.MasterTraitList.ElementalMastery;
            trait.description = "Increases maximum Fire and Water rune levels by 1";
            trait.lore = "Deep in the woods. A firey and watery place exist. One is hot, the other is cool. When they coexist you get stronger. The strength of the water and the heat of the cool is the water that fires the strength you get from taking this power.";
            // The icon is read from DataLoader at this moment, so its texture needs to be loaded
            // before TraitLibraryInit runs; otherwise the entry keeps whatever value the field
            // held then.
            trait.icon = DataLoader.trait_elemental_mastery;
            // The factory takes the host the trait acts on and returns a new
            // Trait_Elemental_Mastery on each call, so two hosts never share one trait instance.
            trait.func_create_instance = (Updatable host) =>
            {
                return new Trait_Elemental_Mastery(host);
            };
            // demo_enabled is set to true for every trait registered here.
            trait.demo_enabled = true;
            // Entries are stored by the trait's own type, not by order of creation, so the blocks
            // can appear in any order; a second entry with the same type would replace the first.
            traits[(int)trait.type] = trait;

            trait = new RunersTrait();
            trait.title = "Primal Mastery";
            trait.type = Enums.MasterTraitList.PrimalMastery;
            trait.description = "Increases maximum Earth and Air rune levels by 1";
            trait.lore = "Deep in the sky. A earthy and airy place exist. One is air, the other is cool. When they coexist you get stronger. The strength of the air and the heat of the earth is the water that fires the strength you get from taking this power.";
            trait.icon = DataLoader.trait_primal_mastery;
            trait.func_create_instance = (Updatable host) =>
            {
                return new Trait_Primal_Mastery(host);
            };
            trait.demo_enabled = true;
            traits[(int)trait.type] = trait;

            trait = new RunersTrait();
            trait.title = "Astral Mastery";
            trait.type = Enums.MasterTraitList.AstralMastery;
            trait.description = "Increases maximum Light and Dark rune levels by 1";
            trait.lore = "Mixing the two opposites is dangerous. Sometimes it can come out good though. Like if you take this benefit. It will benefit both your light and dark spell's capacities.";
            trait.icon = DataLoader.trait_astral_mastery;
            trait.func_create_instance = (Updatable host) =>
            {
                return new Trait_Astral_Mastery(host);
            };
            trait.demo_enabled = true;
            traits[(int)trait.type] = trait;

            trait = new RunersTrait();
            trait.title = "Alacrity Mastery";
            trait.type = Enums.MasterTraitList.AlacrityMastery;
            trait.description = "Increases maximum Shock and Speed rune levels by 1";
            trait.lore = "The blazing fast. The uncatchable. The fleeting. Many properties come from these runes, and more to those who master them. If you select this option, you will be one of them. One of the few that select this upgrade.";
            trait.icon = DataLoader.trait_alacrity_mastery;
            trait.func_create_instance = (Updatable host) =>
            {
                return new Trait_Alacrity_Mastery(host);
            };
            trait.demo_enabled = true;
            traits[(int)trait.type] = trait;

            trait = new RunersTrait();
            trait.title = "Mental Mastery";
            trait.type = Enums.MasterTraitList.MentalMastery;
            trait.description = "Increases maximum Mind and Entropy rune levels by 1";
            trait.lore = "The brain is a powerful device. It can think, ponder, and more. But one cannot comprehend chance. It happens because it chooses to. No bother. Upgrade your brain today!";
            trait.icon = DataLoader.trait_mental_mastery;
            trait.func_create_instance = (Updatable host) =>
            {
                return new Trait_Mental_Mastery(host);
            };
            trait.demo_enabled = true;
            traits[(int)trait.type] = trait;
            
            // The percentages and durations in these descriptions are display text only; this
            // table applies none of them.
            trait = new RunersTrait();
            trait.title = "Armor Piercing";
            trait.type = Enums.MasterTraitList.ArmorPiercing;
            trait.description = "Critical Strikes reduce your targets defense by 10%";
            trait.lore = "Some can see the weak points when they get a critical hit.  Become one of those people!";
            trait.icon = DataLoader.trait_armor_piercing;
            trait.func_create_instance = (Updatable host) =>
            {
                return new Trait_Armor_Piercing(host);
            };
            trait.demo_enabled = true;
            traits[(int)trait.type] = trait;

            trait = new RunersTrait();
            trait.title = "Precise Movements";
            trait.type = Enums.MasterTraitList.PreciseMovements;
            trait.description = "Critical Strikes increase your move speed by 10% for 5 seconds.";
            trait.lore = "What can I say, when you are in the groove, you are in the groove.";
            trait.icon = DataLoader.trait_precise_movements;
            trait.func_create_instance = (Updatable host) =>
            {
                return new Trait_Precise_Movements(host);
            };
            trait.demo_enabled = true;
            traits[(int)trait.type] = trait;

            trait = new RunersTrait();
            trait.title = "Toughen";
            trait.type = Enums.MasterTraitList.Toughen;
            trait.description = "Chance on taking damage to increase your defense by 10%";
            trait.lore = "Suck it up!";
            trait.icon = DataLoader.trait_toughen;
            trait.func_create_instance = (Updatable host) =>
            {
                return new Trait_Toughen(host);
            };
            trait.demo_enabled = true;
            traits[(int)trait.type] = trait;

            trait = new RunersTrait();
            trait.title = "Exterminator";
            trait.type = Enums.MasterTraitList.Exterminator;
            trait.description = "Increase your crit damage vs Bug type enemies by 35%";
            trait.lore = "Bugs are simply the worst.  Your fear of them is now turning into your greatest asset towards them.";
            trait.icon = DataLoader.trait_exterminator;
            trait.func_create_instance = (Updatable host) =>
            {
                return new Trait_Exterminator(host);
            };
            trait.demo_enabled = true;
            traits[(int)trait.type] = trait;

            trait = new RunersTrait();
            trait.title = "Rune Infusion";
            trait.type = Enums.MasterTraitList.RuneInfusion;
            trait.description = "Picking up runes gives you a temporary buff";
            trait.lore = "Discover a hidden use to runes.";
            trait.icon = DataLoader.trait_rune_infusion;
            trait.func_create_instance = (Updatable host) =>
            {
                return new Trait_Rune_Infusion(host);
            };
            trait.demo_enabled = true;
            traits[(int)trait.type] = trait;

            // This is the last registration, so any MasterTraitList name without a block above
            // keeps its null slot.
            trait = new RunersTrait();
            trait.title = "Excess Energy";
            trait.type = Enums.MasterTraitList.ExcessEnergy;
            trait.description = "Chance on shooting a spell to launch a mini bullet.";
            trait.lore = "Suck it up!";
            trait.icon = DataLoader.trait_excess_energy;
            trait.func_create_instance = (Updatable host) =>
            {
                return new Trait_Excess_Energy(host);
            };
            trait.demo_enabled = true;
            traits[(int)trait.type] = trait;
        }
    }
}
