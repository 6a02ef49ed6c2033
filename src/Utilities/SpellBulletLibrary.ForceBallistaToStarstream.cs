/*
 * Builds spell objects and supplies per-level numbers and tooltip strings for a set of spells.
 * Creator methods forward an owner, a setup flag and an id override to a Spell subclass
 * constructor and return the result as the base Spell type. Stats come as pairs of formulas,
 * linear in the level rl, with one plain and one Display variant; some pairs match, while others
 * differ in slope or rounding. The string helpers read fixed slots of the static MasterSpellObject
 * tables and format them with uber_Misc.ToString. Names, cooldowns and bullet or buff fields are
 * read as stored, while component texts call the slot's calculation_function with rl. The tables
 * must already hold entries at every index used here, with enough component_data slots for each
 * helper, before any helper runs.
 */
using UberLibrary;
using Runers.Objects;
using Runers;
using Runers.Utilities;

namespace Runers.Utilities
{
    public partial class SpellBulletLibrary
    {
        /// <summary>
        /// Each stat comes as a pair of linear formulas in the level rl, and this first one grows
        /// faster than its partner. At rl = 10 this gives 3 + 3 = 6, while WhiskingWinds_Component1Display gives 3 + 1 = 4.
        /// Both return the base value, 3, at rl = 0.
        /// </summary>
        private static float WhiskingWinds_Component1(int rl)
        {
            // The float product 0.3f * rl is not exact for most levels, so a result such as 6 at
            // rl = 10 may carry a tiny rounding error before it is formatted.
            return 3f + 0.3f * rl;
        }

        /// <summary>
        /// This is the slower partner of WhiskingWinds_Component1 and gains a third as much per level. The gap between
        /// the two grows by 0.2 per level, so it is 2 at rl = 10.
        /// </summary>
        private static float WhiskingWinds_Component1Display(int rl)
        {
            return 3f + 0.1f * rl;
        }

        /// <summary>
        /// WhiskingWinds_Component2 and WhiskingWinds_Component2Display share the same base and the same slope. Changing one alone makes the pair
        /// differ at every level above 0, for example 6 + 0.3 * 10 = 9 at rl = 10.
        /// </summary>
        private static float WhiskingWinds_Component2(int rl)
        {
            return 6f + 0.3f * rl;
        }

        private static float WhiskingWinds_Component2Display(int rl)
        {
            return 6f + 0.3f * rl;
        }

        /// <summary>
        /// The tooltip helpers for this spell read fixed slots: spell 245 and bullet 165. These
        /// indices must keep matching the spell built by WhiskingWinds_Create, or the text will describe a different
        /// entry. Helpers that read a name or a base value ignore rl. Only those that go through
        /// calculation_function change with level.
        /// </summary>
        private static string WhiskingWinds_Name(int rl)
        {
            // The name is read from the spell table on each call, so renaming the table entry
            // changes this text with no edit here.
            return MasterSpellObject.master_spell_list[245].name;
        }

        private static string WhiskingWinds_Component2Text(int rl)
        {
            // This calls the calculation_function stored in component slot 2 of spell 245, so the
            // text follows whatever formula that slot holds, not WhiskingWinds_Component2 itself.
            // component_data must have at least three entries.
            return (uber_Misc.ToString(MasterSpellObject.master_spell_list[245].component_data[2].calculation_function(rl)));
        }

        private static string WhiskingWinds_BulletSpeedText(int rl)
        {
            // Every text helper takes rl, even when it ignores it, so all of them share one
            // int-to-string signature. This one formats bullet 165's base speed as stored.
            return (uber_Misc.ToString(MasterSpellObject.master_bullet_list[165].base_bullet_speed));
        }

        private static string WhiskingWinds_DurationText(int rl)
        {
            // The duration comes from the bullet entry, not the spell entry, and has no level
            // scaling.
            return (uber_Misc.ToString(MasterSpellObject.master_bullet_list[165].duration));
        }

        private static string WhiskingWinds_Component0Text(int rl)
        {
            // Slot 0 is evaluated at rl through the table, so this text changes with level.
            return (uber_Misc.ToString(MasterSpellObject.master_spell_list[245].component_data[0].calculation_function(rl)));
        }

        private static string WhiskingWinds_Component1Text(int rl)
        {
            return (uber_Misc.ToString(MasterSpellObject.master_spell_list[245].component_data[1].calculation_function(rl)));
        }

        private static string WhiskingWinds_CooldownText(int rl)
        {
            // Both cooldown helpers read the spell entry 245, unlike speed and duration, which
            // read bullet 165.
            return (uber_Misc.ToString(MasterSpellObject.master_spell_list[245].base_cooldown));
        }

        private static string WhiskingWinds_GlobalCooldownText(int rl)
        {
            return (uber_Misc.ToString(MasterSpellObject.master_spell_list[245].base_global_cooldown));
        }

        private static Spell CreateForceBallista(Updatable owner, bool setup, int unique_id_override)
        {
            // The three arguments pass through unchanged. Because every creator has this same
            // signature, any of them can be stored or called in place of another.
            return new Runers.Objects.Spells.Spell_ForceBallista(owner, setup, unique_id_override);
        }
        /// <summary>
        /// At rl = 4 this gives 1.2 + 0.2 = 1.4. ForceBallista_Component0Display is identical, so both members of this pair
        /// must be changed together to keep them equal.
        /// </summary>
        private static float ForceBallista_Component0(int rl)
        {
            // At 0.05 per level, twenty levels add a full 1, which gives 2.2 at rl = 20.
            return 1.2f + 0.05f * rl;
        }

        private static float ForceBallista_Component0Display(int rl)
        {
            return 1.2f + 0.05f * rl;
        }

        /// <summary>
        /// This gains 5 per level, which is 50 at rl = 10. Its partner ForceBallista_Component1Display gains 2 per level, which
        /// is 20 at rl = 10, so the pair is 100 against 70 at that level.
        /// </summary>
        private static float ForceBallista_Component1(int rl)
        {
            // Both partners start at 50 at rl = 0 and drift apart by 3 per level, so the gap is 30
            // at rl = 10.
            return 50f + 5f * rl;
        }

        private static float ForceBallista_Component1Display(int rl)
        {
            return 50f + 2f * rl;
        }

        private static float ForceBallista_Component2(int rl)
        {
            // This gains a tenth of its base per level, so it doubles to 14 at rl = 10.
            // ForceBallista_Component2Display gives the same value at every level.
            return 7f + 0.7f * rl;
        }

        private static float ForceBallista_Component2Display(int rl)
        {
            return 7f + 0.7f * rl;
        }

        /// <summary>
        /// Spell 240 and bullet 163 are the table slots for the spell that CreateForceBallista builds.
        /// </summary>
        private static string ForceBallista_Name(int rl)
        {
            return MasterSpellObject.master_spell_list[240].name;
        }

        private static string ForceBallista_Component2Text(int rl)
        {
            // The text goes through the table's calculation_function for slot 2, not through
            // ForceBallista_Component2. The two agree only while the table holds the same formula.
            return (uber_Misc.ToString(MasterSpellObject.master_spell_list[240].component_data[2].calculation_function(rl)));
        }

        private static string ForceBallista_BulletSpeedText(int rl)
        {
            // Speed, duration and size for this spell all come from the same bullet entry, 163.
            return (uber_Misc.ToString(MasterSpellObject.master_bullet_list[163].base_bullet_speed));
        }

        private static string ForceBallista_DurationText(int rl)
        {
            return (uber_Misc.ToString(MasterSpellObject.master_bullet_list[163].duration));
        }

        private static string ForceBallista_Component1Text(int rl)
        {
            // This reads component 1 and ForceBallista_Component0Text reads component 0. The order here is the reverse of
            // the slot order, so what each helper shows depends on the slot it reads, not on where
            // it sits in this file.
            return (uber_Misc.ToString(MasterSpellObject.master_spell_list[240].component_data[1].calculation_function(rl)));
        }

        private static string ForceBallista_Component0Text(int rl)
        {
            return (uber_Misc.ToString(MasterSpellObject.master_spell_list[240].component_data[0].calculation_function(rl)));
        }

        private static string ForceBallista_BulletSizeText(int rl)
        {
            // The bullet size is read as stored and does not scale with rl.
            return (uber_Misc.ToString(MasterSpellObject.master_bullet_list[163].base_bullet_size));
        }

        private static string ForceBallista_CooldownText(int rl)
        {
            // The cooldown is a fixed base value from spell 240, independent of rl.
            return (uber_Misc.ToString(MasterSpellObject.master_spell_list[240].base_cooldown));
        }

        private static string ForceBallista_GlobalCooldownText(int rl)
        {
            return (uber_Misc.ToString(MasterSpellObject.master_spell_list[240].base_global_cooldown));
        }

        private static Spell CreateDivergentCatalyst(Updatable owner, bool setup, int unique_id_override)
        {
            // setup and unique_id_override are handed to the Spell_DivergentCatalyst constructor
            // untouched, as in the other creators.
            return new Runers.Objects.Spells.Spell_DivergentCatalyst(owner, setup, unique_id_override);
        }
        /// <summary>
        /// The upper formula of this pair gains 0.25 per level and DivergentCatalyst_Component0Display gains 0.1. At rl = 8 that
        /// gives 4 against 2.8.
        /// </summary>
        private static float DivergentCatalyst_Component0(int rl)
        {
            return 2f + 0.25f * rl;
        }

        private static float DivergentCatalyst_Component0Display(int rl)
        {
            return 2f + 0.1f * rl;
        }

        /// <summary>
        /// The base is a fraction and grows by 0.01 per level, reaching 0.35 at rl = 10 and 0.5 at
        /// rl = 25. DivergentCatalyst_Component1 and DivergentCatalyst_Component1Display are the same formula.
        /// </summary>
        private static float DivergentCatalyst_Component1(int rl)
        {
            return 0.25f + 0.01f * rl;
        }

        private static float DivergentCatalyst_Component1Display(int rl)
        {
            return 0.25f + 0.01f * rl;
        }

        private static string DivergentCatalyst_Name(int rl)
        {
            // Spell slot 226 pairs with bullet slot 153 in the helpers below. Both indices must
            // point at this spell's entries, or the text describes another one.
            return MasterSpellObject.master_spell_list[226].name;
        }

        private static string DivergentCatalyst_DamageText(int rl)
        {
            // This is the only helper in this file that reads base_damage. It comes from bullet
            // 153 as a fixed value and ignores rl.
            return (uber_Misc.ToString(MasterSpellObject.master_bullet_list[153].base_damage));
        }

        private static string DivergentCatalyst_BulletSpeedText(int rl)
        {
            return (uber_Misc.ToString(MasterSpellObject.master_bullet_list[153].base_bullet_speed));
        }

        private static string DivergentCatalyst_DurationText(int rl)
        {
            return (uber_Misc.ToString(MasterSpellObject.master_bullet_list[153].duration));
        }

        private static string DivergentCatalyst_DensityText(int rl)
        {
            // The density is read from bullet 153's base_density with no level scaling.
            return (uber_Misc.ToString(MasterSpellObject.master_bullet_list[153].base_density));
        }

        private static string DivergentCatalyst_BulletSizeText(int rl)
        {
            return (uber_Misc.ToString(MasterSpellObject.master_bullet_list[153].base_bullet_size));
        }

        private static string DivergentCatalyst_CooldownText(int rl)
        {
            return (uber_Misc.ToString(MasterSpellObject.master_spell_list[226].base_cooldown));
        }

        private static string DivergentCatalyst_GlobalCooldownText(int rl)
        {
            return (uber_Misc.ToString(MasterSpellObject.master_spell_list[226].base_global_cooldown));
        }

        private static string DivergentCatalyst_Component0Text(int rl)
        {
            // Like DivergentCatalyst_Component1Text, this evaluates the slot's stored function at
            // rl. No text helper for this spell reads a slot past 1.
            return (uber_Misc.ToString(MasterSpellObject.master_spell_list[226].component_data[0].calculation_function(rl)));
        }

        private static string DivergentCatalyst_Component1Text(int rl)
        {
            return (uber_Misc.ToString(MasterSpellObject.master_spell_list[226].component_data[1].calculation_function(rl)));
        }

        private static Spell CreateWanderingSpirit(Updatable owner, bool setup, int unique_id_override)
        {
            return new Runers.Objects.Spells.Spell_WanderingSpirit(owner, setup, unique_id_override);
        }
        private static float WanderingSpirit_Component0(int rl)
        {
            // This gains 0.5 per level from 7, which is 12 at rl = 10.
            // WanderingSpirit_Component0Display is the same formula.
            return 7f + 0.5f * rl;
        }

        private static float WanderingSpirit_Component0Display(int rl)
        {
            return 7f + 0.5f * rl;
        }

        /// <summary>
        /// This gains 2 per level from 60, which is 80 at rl = 10. WanderingSpirit_Component1 and WanderingSpirit_Component1Display are the same
        /// formula.
        /// </summary>
        private static float WanderingSpirit_Component1(int rl)
        {
            return 60f + 2f * rl;
        }

        private static float WanderingSpirit_Component1Display(int rl)
        {
            return 60f + 2f * rl;
        }

        private static float WanderingSpirit_Component2(int rl)
        {
            // This has the same base and slope as WhiskingWinds_Component2, giving 9 at rl = 10.
            // They are still separate methods, so editing one leaves the other as it is.
            return 6f + 0.3f * rl;
        }

        private static float WanderingSpirit_Component2Display(int rl)
        {
            return 6f + 0.3f * rl;
        }

        private static string WanderingSpirit_Name(int rl)
        {
            // Spell slot 209 pairs with bullet slot 139 for this spell.
            return MasterSpellObject.master_spell_list[209].name;
        }

        private static string WanderingSpirit_Component0Text(int rl)
        {
            // WanderingSpirit_Component0Text and WanderingSpirit_Component0Text2 both read component 0 of spell 209, so they always produce the same
            // text.
            return (uber_Misc.ToString(MasterSpellObject.master_spell_list[209].component_data[0].calculation_function(rl)));
        }

        private static string WanderingSpirit_Component1Text(int rl)
        {
            // Component slot 1 is evaluated at rl, so spell 209 needs at least two component_data
            // entries for this call.
            return (uber_Misc.ToString(MasterSpellObject.master_spell_list[209].component_data[1].calculation_function(rl)));
        }

        private static string WanderingSpirit_Component0Text2(int rl)
        {
            return (uber_Misc.ToString(MasterSpellObject.master_spell_list[209].component_data[0].calculation_function(rl)));
        }

        private static string WanderingSpirit_BulletSizeText(int rl)
        {
            // This is the only bullet field read by this spell's helpers, and it ignores rl.
            return (uber_Misc.ToString(MasterSpellObject.master_bullet_list[139].base_bullet_size));
        }

        private static string WanderingSpirit_CooldownText(int rl)
        {
            return (uber_Misc.ToString(MasterSpellObject.master_spell_list[209].base_cooldown));
        }

        private static string WanderingSpirit_GlobalCooldownText(int rl)
        {
            return (uber_Misc.ToString(MasterSpellObject.master_spell_list[209].base_global_cooldown));
        }

        private static Spell CreateShadowGate(Updatable owner, bool setup, int unique_id_override)
        {
            return new Runers.Objects.Spells.Spell_ShadowGate(owner, setup, unique_id_override);
        }
        /// <summary>
        /// This scales by a tenth of its base per level, 133 + 13.3 * rl. That is 266 at rl = 10,
        /// exactly twice the base. ShadowGate_Component0Display gives 203 at the same level.
        /// </summary>
        private static float ShadowGate_Component0(int rl)
        {
            return 133f + 13.3f * rl;
        }

        private static float ShadowGate_Component0Display(int rl)
        {
            return 133f + 7f * rl;
        }

        /// <summary>
        /// This gains 1 per level against 0.4 for ShadowGate_Component1Display. At rl = 5 that gives 13 against 10.
        /// </summary>
        private static float ShadowGate_Component1(int rl)
        {
            return 8f + 1f * rl;
        }

        private static float ShadowGate_Component1Display(int rl)
        {
            return 8f + 0.4f * rl;
        }

        private static float ShadowGate_Component2(int rl)
        {
            // This falls 0.05 per level from 1, so it is 0.5 at rl = 10, 0 at rl = 20 and negative
            // beyond that. ShadowGate_Component2Display matches it at every level.
            return 1f - 0.05f * rl;
        }

        private static float ShadowGate_Component2Display(int rl)
        {
            return 1f - 0.05f * rl;
        }

        /// <summary>
        /// This is half of ShadowGate_Component2 at every level, 0.5 - 0.025 * rl. It is 0.25 at rl = 10 and 0 at rl
        /// = 20.
        /// </summary>
        private static float ShadowGate_Component3(int rl)
        {
            return 0.5f - 0.025f * rl;
        }

        private static float ShadowGate_Component3Display(int rl)
        {
            return 0.5f - 0.025f * rl;
        }

        private static string ShadowGate_Name(int rl)
        {
            // Spell 200, bullet 132 and buff 136 are the three table slots read for this spell.
            // The buff entry is used only for its duration.
            return MasterSpellObject.master_spell_list[200].name;
        }

        private static string ShadowGate_Component1Text(int rl)
        {
            // Slot 1 is evaluated through the stored function at rl, not through
            // ShadowGate_Component1.
            return (uber_Misc.ToString(MasterSpellObject.master_spell_list[200].component_data[1].calculation_function(rl)));
        }

        private static string ShadowGate_Component0Text(int rl)
        {
            return (uber_Misc.ToString(MasterSpellObject.master_spell_list[200].component_data[0].calculation_function(rl)));
        }

        private static string ShadowGate_DensityText(int rl)
        {
            // The density comes from bullet 132 and does not scale with rl.
            return (uber_Misc.ToString(MasterSpellObject.master_bullet_list[132].base_density));
        }

        private static string ShadowGate_Component3Text(int rl)
        {
            // Slot 3 is evaluated here, so spell 200's component_data must hold at least four
            // entries. This is the only text helper in this file that reads slot 3.
            return (uber_Misc.ToString(MasterSpellObject.master_spell_list[200].component_data[3].calculation_function(rl)));
        }

        private static string ShadowGate_BulletSizeText(int rl)
        {
            return (uber_Misc.ToString(MasterSpellObject.master_bullet_list[132].base_bullet_size));
        }

        private static string ShadowGate_Component2Text(int rl)
        {
            return (uber_Misc.ToString(MasterSpellObject.master_spell_list[200].component_data[2].calculation_function(rl)));
        }

        private static string ShadowGate_GlobalCooldownText(int rl)
        {
            // Only the global cooldown is read for this spell, from spell entry 200.
            return (uber_Misc.ToString(MasterSpellObject.master_spell_list[200].base_global_cooldown));
        }

        private static string ShadowGate_BuffDurationText(int rl)
        {
            // This is the only helper in this file that reads master_buff_list, and it takes buff
            // 136's buff_duration as stored.
            return (uber_Misc.ToString(MasterSpellObject.master_buff_list[136].buff_duration));
        }

        private static string ShadowGate_EffectText(int rl)
        {
            // This returns a fixed literal, not a table read or a formula, so it ignores rl and
            // does not follow changes to any table entry.
            return "3";
        }

        private static Spell CreateBrittleBoulder(Updatable owner, bool setup, int unique_id_override)
        {
            return new Runers.Objects.Spells.Spell_BrittleBoulder(owner, setup, unique_id_override);
        }
        private static float BrittleBoulder_Component0(int rl)
        {
            // This gains 0.5 per level while BrittleBoulder_Component0Display gains 0.4, so at rl
            // = 10 the two give 12 and 11.
            return 7f + 0.5f * rl;
        }

        private static float BrittleBoulder_Component0Display(int rl)
        {
            return 7f + 0.4f * rl;
        }

        private static float BrittleBoulder_Component1(int rl)
        {
            // The slope is 0.05 against 0.01 for the Display partner, so at rl = 10 this gives 0.7
            // while the Display gives 0.3.
            return 0.2f + 0.05f * rl;
        }

        private static float BrittleBoulder_Component1Display(int rl)
        {
            return 0.2f + 0.01f * rl;
        }

        private static float BrittleBoulder_Component2(int rl)
        {
            // The linear sum goes through uber_Misc.Round, and the result is cast to float. The
            // sum is 8 at rl = 4 and 7.5 at rl = 3, where the outcome depends on how
            // uber_Misc.Round treats a half.
            return (float)uber_Misc.Round((6f + 0.5f * rl));
        }

        private static float BrittleBoulder_Component2Display(int rl)
        {
            // This uses the same rounding with a slope of 0.3. The unrounded sum is 9 at rl = 10,
            // against 11 for BrittleBoulder_Component2.
            return (float)uber_Misc.Round((6f + 0.3f * rl));
        }

        private static string BrittleBoulder_Name(int rl)
        {
            // Spell slot 190 pairs with bullet slot 123 for this spell.
            return MasterSpellObject.master_spell_list[190].name;
        }

        private static string BrittleBoulder_Component0Text(int rl)
        {
            // BrittleBoulder_Component0Text and BrittleBoulder_Component0Text2 both read component 0 of spell 190, so they always produce the same
            // text.
            return (uber_Misc.ToString(MasterSpellObject.master_spell_list[190].component_data[0].calculation_function(rl)));
        }

        private static string BrittleBoulder_BulletSpeedText(int rl)
        {
            return (uber_Misc.ToString(MasterSpellObject.master_bullet_list[123].base_bullet_speed));
        }

        private static string BrittleBoulder_Component1Text(int rl)
        {
            // Slot 1 is read through the table's stored function at rl.
            return (uber_Misc.ToString(MasterSpellObject.master_spell_list[190].component_data[1].calculation_function(rl)));
        }

        private static string BrittleBoulder_Component0Text2(int rl)
        {
            return (uber_Misc.ToString(MasterSpellObject.master_spell_list[190].component_data[0].calculation_function(rl)));
        }

        private static string BrittleBoulder_BulletSizeText(int rl)
        {
            // The bullet size comes from bullet 123, the same entry as the speed, and ignores rl.
            return (uber_Misc.ToString(MasterSpellObject.master_bullet_list[123].base_bullet_size));
        }

        private static string BrittleBoulder_CooldownText(int rl)
        {
            return (uber_Misc.ToString(MasterSpellObject.master_spell_list[190].base_cooldown));
        }

        private static string BrittleBoulder_GlobalCooldownText(int rl)
        {
            return (uber_Misc.ToString(MasterSpellObject.master_spell_list[190].base_global_cooldown));
        }

        private static string BrittleBoulder_Component2Text(int rl)
        {
            // Whether this text shows a rounded value depends on the function stored in slot 2,
            // not on BrittleBoulder_Component2.
            return (uber_Misc.ToString(MasterSpellObject.master_spell_list[190].component_data[2].calculation_function(rl)));
        }

        private static Spell CreateCosmicStar(Updatable owner, bool setup, int unique_id_override)
        {
            return new Runers.Objects.Spells.Spell_CosmicStar(owner, setup, unique_id_override);
        }
        private static float CosmicStar_Component0(int rl)
        {
            // This gains 0.1 per level from 1.4, which is 2.4 at rl = 10. CosmicStar_Component0 and CosmicStar_Component0Display are the same
            // formula.
            return 1.4f + 0.1f * rl;
        }

        private static float CosmicStar_Component0Display(int rl)
        {
            return 1.4f + 0.1f * rl;
        }

        private static float CosmicStar_Component1(int rl)
        {
            // This gains 0.4 per level from 5, which is 9 at rl = 10. CosmicStar_Component1Display
            // is the same formula.
            return 5f + 0.4f * rl;
        }

        private static float CosmicStar_Component1Display(int rl)
        {
            return 5f + 0.4f * rl;
        }

        private static string CosmicStar_Name(int rl)
        {
            // Spell slot 234 pairs with bullet slot 159, which the speed, duration, density and
            // size helpers read.
            return MasterSpellObject.master_spell_list[234].name;
        }

        private static string CosmicStar_Component1Text(int rl)
        {
            return (uber_Misc.ToString(MasterSpellObject.master_spell_list[234].component_data[1].calculation_function(rl)));
        }

        private static string CosmicStar_BulletSpeedText(int rl)
        {
            return (uber_Misc.ToString(MasterSpellObject.master_bullet_list[159].base_bullet_speed));
        }

        private static string CosmicStar_DurationText(int rl)
        {
            // The duration is a fixed bullet value that does not scale with level.
            return (uber_Misc.ToString(MasterSpellObject.master_bullet_list[159].duration));
        }

        private static string CosmicStar_Component0Text(int rl)
        {
            return (uber_Misc.ToString(MasterSpellObject.master_spell_list[234].component_data[0].calculation_function(rl)));
        }

        private static string CosmicStar_DensityText(int rl)
        {
            return (uber_Misc.ToString(MasterSpellObject.master_bullet_list[159].base_density));
        }

        private static string CosmicStar_BulletSizeText(int rl)
        {
            return (uber_Misc.ToString(MasterSpellObject.master_bullet_list[159].base_bullet_size));
        }

        private static string CosmicStar_CooldownText(int rl)
        {
            return (uber_Misc.ToString(MasterSpellObject.master_spell_list[234].base_cooldown));
        }

        private static string CosmicStar_GlobalCooldownText(int rl)
        {
            return (uber_Misc.ToString(MasterSpellObject.master_spell_list[234].base_global_cooldown));
        }

        private static Spell CreateScarletSalvo(Updatable owner, bool setup, int unique_id_override)
        {
            return new Runers.Objects.Spells.Spell_ScarletSalvo(owner, setup, unique_id_override);
        }
        private static float ScarletSalvo_Component0(int rl)
        {
            // This gains 5 per level from 100, reaching 150 at rl = 10.
            // ScarletSalvo_Component0Display is identical.
            return 100f + 5f * rl;
        }

        private static float ScarletSalvo_Component0Display(int rl)
        {
            return 100f + 5f * rl;
        }

        private static float ScarletSalvo_Component1(int rl)
        {
            // This gains 0.2 per level from 2, which is 4 at rl = 10. The Display partner is the
            // same formula.
            return 2f + 0.2f * rl;
        }

        private static float ScarletSalvo_Component1Display(int rl)
        {
            return 2f + 0.2f * rl;
        }

        /// <summary>
        /// This formula is not rounded and gains 1 per level. Its partner ScarletSalvo_Component2Display is rounded and has
        /// half the slope, so at rl = 10 the two give 20 and 15.
        /// </summary>
        private static float ScarletSalvo_Component2(int rl)
        {
            return 10f + 1f * rl;
        }

        private static float ScarletSalvo_Component2Display(int rl)
        {
            // At rl = 3 the sum is 11.5, so the shown value depends on how uber_Misc.Round treats
            // halves, while ScarletSalvo_Component2 returns 13 unrounded.
            return (float)uber_Misc.Round((10f + 0.5f * rl));
        }

        private static string ScarletSalvo_Name(int rl)
        {
            // Spell slot 183 pairs with bullet slot 117 for this spell.
            return MasterSpellObject.master_spell_list[183].name;
        }

        private static string ScarletSalvo_Component1Text(int rl)
        {
            return (uber_Misc.ToString(MasterSpellObject.master_spell_list[183].component_data[1].calculation_function(rl)));
        }

        private static string ScarletSalvo_Component0Text(int rl)
        {
            return (uber_Misc.ToString(MasterSpellObject.master_spell_list[183].component_data[0].calculation_function(rl)));
        }

        private static string ScarletSalvo_DurationText(int rl)
        {
            // The duration comes from bullet 117 with no level scaling.
            return (uber_Misc.ToString(MasterSpellObject.master_bullet_list[117].duration));
        }

        private static string ScarletSalvo_BulletSizeText(int rl)
        {
            return (uber_Misc.ToString(MasterSpellObject.master_bullet_list[117].base_bullet_size));
        }

        private static string ScarletSalvo_CooldownText(int rl)
        {
            return (uber_Misc.ToString(MasterSpellObject.master_spell_list[183].base_cooldown));
        }

        private static string ScarletSalvo_GlobalCooldownText(int rl)
        {
            return (uber_Misc.ToString(MasterSpellObject.master_spell_list[183].base_global_cooldown));
        }

        private static string ScarletSalvo_Component2Text(int rl)
        {
            // Slot 2 is evaluated through the stored calculation_function. Whether its text
            // appears rounded depends on that function, not on either ScarletSalvo_Component2
            // method.
            return (uber_Misc.ToString(MasterSpellObject.master_spell_list[183].component_data[2].calculation_function(rl)));
        }

        private static Spell CreateFractals(Updatable owner, bool setup, int unique_id_override)
        {
            return new Runers.Objects.Spells.Spell_Fractals(owner, setup, unique_id_override);
        }
        /// <summary>
        /// This gains 10 per level against 5 for Fractals_Component0Display. At rl = 10 that gives 200 against 150.
        /// </summary>
        private static float Fractals_Component0(int rl)
        {
            return 100f + 10f * rl;
        }

        private static float Fractals_Component0Display(int rl)
        {
            return 100f + 5f * rl;
        }

        private static float Fractals_Component1(int rl)
        {
            // This gains 0.5 per level from 6, reaching 11 at rl = 10. Fractals_Component1Display
            // is the same formula.
            return 6f + 0.5f * rl;
        }

        private static float Fractals_Component1Display(int rl)
        {
            return 6f + 0.5f * rl;
        }

        /// <summary>
        /// Spell 273 is paired with bullet 188 for the spell that CreateFractals builds.
        /// </summary>
        private static string Fractals_Name(int rl)
        {
            return MasterSpellObject.master_spell_list[273].name;
        }

        private static string Fractals_Component1Text(int rl)
        {
            // Slot 1 of spell 273 is evaluated at rl, so this text moves with level.
            return (uber_Misc.ToString(MasterSpellObject.master_spell_list[273].component_data[1].calculation_function(rl)));
        }

        private static string Fractals_Component0Text(int rl)
        {
            return (uber_Misc.ToString(MasterSpellObject.master_spell_list[273].component_data[0].calculation_function(rl)));
        }

        private static string Fractals_DurationText(int rl)
        {
            // The duration and the size both read bullet 188 and ignore rl.
            return (uber_Misc.ToString(MasterSpellObject.master_bullet_list[188].duration));
        }

        private static string Fractals_BulletSizeText(int rl)
        {
            return (uber_Misc.ToString(MasterSpellObject.master_bullet_list[188].base_bullet_size));
        }

        private static string Fractals_CooldownText(int rl)
        {
            return (uber_Misc.ToString(MasterSpellObject.master_spell_list[273].base_cooldown));
        }

        private static string Fractals_GlobalCooldownText(int rl)
        {
            return (uber_Misc.ToString(MasterSpellObject.master_spell_list[273].base_global_cooldown));
        }

        private static Spell CreateBurstDash(Updatable owner, bool setup, int unique_id_override)
        {
            return new Runers.Objects.Spells.Spell_BurstDash(owner, setup, unique_id_override);
        }
        private static float BurstDash_Component0(int rl)
        {
            // This has the same base and slope as WanderingSpirit_Component0 and
            // BrittleBoulder_Component0, 12 at rl = 10. BurstDash_Component0Display matches it.
            return 7f + 0.5f * rl;
        }

        private static float BurstDash_Component0Display(int rl)
        {
            return 7f + 0.5f * rl;
        }

        private static float BurstDash_Component1(int rl)
        {
            // The slopes are 0.3 here against 0.1 for BurstDash_Component1Display, so at rl = 10
            // this gives 6 and the Display gives 4.
            return 3f + 0.3f * rl;
        }

        private static float BurstDash_Component1Display(int rl)
        {
            return 3f + 0.1f * rl;
        }

        /// <summary>
        /// The values here are on a much larger scale than the other stats. At rl = 5 this gives
        /// 3000 + 1000 = 4000. BurstDash_Component2 and BurstDash_Component2Display are the same formula.
        /// </summary>
        private static float BurstDash_Component2(int rl)
        {
            return 3000f + 200f * rl;
        }

        private static float BurstDash_Component2Display(int rl)
        {
            return 3000f + 200f * rl;
        }

        private static string BurstDash_Name(int rl)
        {
            // Spell slot 179 pairs with bullet slot 113 for this spell.
            return MasterSpellObject.master_spell_list[179].name;
        }

        private static string BurstDash_Component0Text(int rl)
        {
            return (uber_Misc.ToString(MasterSpellObject.master_spell_list[179].component_data[0].calculation_function(rl)));
        }

        private static string BurstDash_BulletSpeedText(int rl)
        {
            return (uber_Misc.ToString(MasterSpellObject.master_bullet_list[113].base_bullet_speed));
        }

        private static string BurstDash_DurationText(int rl)
        {
            return (uber_Misc.ToString(MasterSpellObject.master_bullet_list[113].duration));
        }

        private static string BurstDash_Component2Text(int rl)
        {
            // The text for slot 2 comes from the stored calculation_function, not from
            // BurstDash_Component2, so the two agree only while the table holds the same formula.
            return (uber_Misc.ToString(MasterSpellObject.master_spell_list[179].component_data[2].calculation_function(rl)));
        }

        private static string BurstDash_Component1Text(int rl)
        {
            // Slot 1 is evaluated at rl, so spell 179 needs at least three component_data entries
            // for the slot 2 helper above.
            return (uber_Misc.ToString(MasterSpellObject.master_spell_list[179].component_data[1].calculation_function(rl)));
        }

        private static string BurstDash_CooldownText(int rl)
        {
            return (uber_Misc.ToString(MasterSpellObject.master_spell_list[179].base_cooldown));
        }

        private static string BurstDash_GlobalCooldownText(int rl)
        {
            return (uber_Misc.ToString(MasterSpellObject.master_spell_list[179].base_global_cooldown));
        }

        private static Spell CreateStarstream(Updatable owner, bool setup, int unique_id_override)
        {
            return new Runers.Objects.Spells.Spell_Starstream(owner, setup, unique_id_override);
        }
        /// <summary>
        /// This gains 0.5 per level against 0.3 for Starstream_Component0Display. At rl = 10 that gives 10 against 8.
        /// </summary>
        private static float Starstream_Component0(int rl)
        {
            return 5f + 0.5f * rl;
        }

        private static float Starstream_Component0Display(int rl)
        {
            return 5f + 0.3f * rl;
        }

        private static float Starstream_Component1(int rl)
        {
            // This has the same slopes as BurstDash_Component1, 0.3 here against 0.1 for
            // Starstream_Component1Display, so at rl = 10 they give 6 and 4.
            return 3f + 0.3f * rl;
        }

        private static float Starstream_Component1Display(int rl)
        {
            return 3f + 0.1f * rl;
        }

        /// <summary>
        /// This formula falls slowly, 0.2 - 0.004 * rl. It is 0.16 at rl = 10, reaches 0 at rl = 50
        /// and is negative above that. Starstream_Component2Display is the same formula.
        /// </summary>
        private static float Starstream_Component2(int rl)
        {
            return 0.2f - 0.004f * rl;
        }

        private static float Starstream_Component2Display(int rl)
        {
            return 0.2f - 0.004f * rl;
        }

        private static string Starstream_Name(int rl)
        {
            // Spell slot 176 pairs with bullet slot 110. This spell's text helpers read only the
            // name, component 0 and the bullet speed.
            return MasterSpellObject.master_spell_list[176].name;
        }

        private static string Starstream_Component0Text(int rl)
        {
            // Slot 0 is evaluated at rl through the table, not through Starstream_Component0.
            return (uber_Misc.ToString(MasterSpellObject.master_spell_list[176].component_data[0].calculation_function(rl)));
        }

        private static string Starstream_BulletSpeedText(int rl)
        {
            // The bullet speed is read from bullet 110 as stored and does not change with rl.
            return (uber_Misc.ToString(MasterSpellObject.master_bullet_list[110].base_bullet_speed));
        }
    }
}
