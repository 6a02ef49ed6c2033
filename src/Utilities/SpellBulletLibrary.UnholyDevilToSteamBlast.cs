/*
 * Defines, for each spell, small private static functions of an integer rank argument rl, grouped
 * in regions, plus a factory that builds the spell object. The float functions compute a stat as a
 * linear formula in rl: a base plus a per-rank step. The string functions turn values already held
 * in MasterSpellObject's spell, bullet, buff placer and buff lists into text through
 * uber_Misc.ToString. Each one either reads a fixed base field or calls a component's stored
 * calculation function with rl. Every lookup uses a fixed index, so those lists must be filled,
 * with entries at those indices, before any string function runs.
 */
using UberLibrary;
using Runers;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Runers.Objects.Spells;
using Runers.Objects;
using FarseerPhysics.Dynamics;
using Krypton.Lights;
using FarseerPhysics.Collision.Shapes;

namespace Runers.Utilities
{
    public partial class SpellBulletLibrary
    {
        #region Spell_UnholyDevil
        /// <summary>
        /// Each float function here is a base plus a step times rl; for example rl = 2 gives 5 +
        /// 0.5 * 2 = 6.
        /// </summary>
        static float ucd_Runes_Maximum_Count(int rl)
        {
            return 5 + 0.5f * (float)rl;
        }

        /// <summary>
        /// Same formula as the maximum count above, so both give 5 at rl = 0 and 5.5 at rl = 1.
        /// </summary>
        static float ucd_Runes_Power(int rl)
        {
            return 5 + 0.5f * (float)rl;
        }

        /// <summary>
        /// Falls by 0.3 per rank from 0.8, so rl = 1 gives 0.5; the result is returned without
        /// clamping.
        /// </summary>
        static float ucd_Attack_Time(int rl)
        {
            return 0.8f - 0.3f * (float)rl;
        }

        /// <summary>
        /// Same decreasing formula as the attack time above; rl = 2 gives 0.8 - 0.6 = 0.2.
        /// </summary>
        static float ucd_Cooldown(int rl)
        {
            return 0.8f - 0.3f * (float)rl;
        }

        /// <summary>
        /// Starts at 5 and drops 0.3 per rank; rl = 4 gives 5 - 1.2 = 3.8.
        /// </summary>
        static float ucd_Buff_Duration(int rl)
        {
            return 5 - 0.3f * (float)rl;
        }

        /// <summary>
        /// Identical formula to the buff duration, so the two return equal values for any rl.
        /// </summary>
        static float ucd_Critical_Strike_Chance(int rl)
        {
            return 5 - 0.3f * (float)rl;
        }
        /// <summary>
        /// Ignores rl and returns the name of spell entry 308, the entry that this region's text
        /// functions read.
        /// </summary>
        static string ucd_Rune_Keyword(int rl)
        {
            return MasterSpellObject.master_spell_list[308].name;
        }

        /// <summary>
        /// Calls the calculation function held in component 0 of spell entry 308 with rl, so the
        /// text changes with rank, then formats the float with uber_Misc.ToString.
        /// </summary>
        static string ucd_Rune_Count(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[308].component_data[0].calculation_function(rl));
        }

        /// <summary>
        /// Reads the base speed of bullet entry 213 and leaves rl unused, so the text is the same
        /// at every rank.
        /// </summary>
        static string ucd_Missile_Speed(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_bullet_list[213].base_bullet_speed);
        }

        /// <summary>
        /// Like the speed text, reads a fixed field of bullet entry 213, here its base density.
        /// </summary>
        static string ucd_Missile_Density(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_bullet_list[213].base_density);
        }

        static string ucd_Missile_Size(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_bullet_list[213].base_bullet_size);
        }

        /// <summary>
        /// Reports the stored base cooldown of spell entry 308; it does not call ucd_Cooldown, so
        /// it does not vary with rl.
        /// </summary>
        static string ucd_Cooldown_Text(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[308].base_cooldown);
        }

        /// <summary>
        /// The global cooldown text comes from a base field of entry 308 and does not vary with rl.
        /// </summary>
        static string ucd_GCD(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[308].base_global_cooldown);
        }

        /// <summary>
        /// Uses component 1 of entry 308, evaluated at rl; together with the neighbouring texts
        /// this needs components 0 through 2 to exist.
        /// </summary>
        static string ucd_Attack_Time_Text(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[308].component_data[1].calculation_function(rl));
        }

        /// <summary>
        /// Returns fixed text whatever rl is, and reads no master list.
        /// </summary>
        static string ucd_Integration_Time(int rl)
        {
            return "1 second";
        }

        /// <summary>
        /// Evaluates component 2 at rl and appends " seconds" after formatting, so a formatted
        /// value of "3.8" becomes "3.8 seconds".
        /// </summary>
        static string ucd_Buff_Duration_Text(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[308].component_data[2].calculation_function(rl)) + " seconds";
        }
        /// <summary>
        /// Builds a new Spell_UnholyDevil on each call and passes owner, setup and
        /// unique_id_override through unchanged.
        /// </summary>
        static Spell ucd_Spell(Updatable owner, bool setup, int unique_id_override)
        {
            return new Spell_UnholyDevil(owner, setup, unique_id_override);
        }
        #endregion

        #region Spell_ShockDevil
        /// <summary>
        /// 6 plus 0.5 per rank; rl = 4 gives 8.
        /// </summary>
        static float uca_Alchemic_Fusion_Amount(int rl)
        {
            return 6 + 0.5f * (float)rl;
        }

        /// <summary>
        /// Same base as the fusion amount but a smaller step of 0.1, so rl = 4 gives 6.4 instead of
        /// 8.
        /// </summary>
        static float uca_Damage(int rl)
        {
            return 6 + 0.1f * (float)rl;
        }

        /// <summary>
        /// Adds 8 per rank to 70; rl = 3 gives 94.
        /// </summary>
        static float uca_Maximum_Crit(int rl)
        {
            return 70 + 8 * (float)rl;
        }

        /// <summary>
        /// Half the step of the maximum crit above; rl = 3 gives 70 + 12 = 82.
        /// </summary>
        static float uca_Buff_Crit(int rl)
        {
            return 70 + 4 * (float)rl;
        }

        /// <summary>
        /// Falls by 0.3 per rank from 10; rl = 5 gives 8.5, and the speed buff duration below uses
        /// the same formula.
        /// </summary>
        static float uca_Crit_Buff_Duration(int rl)
        {
            return 10 - 0.3f * (float)rl;
        }

        static float uca_Speed_Buff_Duration(int rl)
        {
            return 10 - 0.3f * (float)rl;
        }

        /// <summary>
        /// Step of 0.02 per rank; rl = 5 gives 0.4 - 0.1 = 0.3.
        /// </summary>
        static float uca_Crit_Talisman_Cooldown(int rl)
        {
            return 0.4f - 0.02f * (float)rl;
        }

        /// <summary>
        /// A smaller step than the crit talisman cooldown; rl = 5 gives about 0.4 - 0.075 = 0.325.
        /// </summary>
        static float uca_Speed_Talisman_Cooldown(int rl)
        {
            return 0.4f - 0.015f * (float)rl;
        }

        /// <summary>
        /// Name of spell entry 214, which every text function in this region reads; rl is not used.
        /// </summary>
        static string uca_Rune_Keyword(int rl)
        {
            return MasterSpellObject.master_spell_list[214].name;
        }

        /// <summary>
        /// Component 0 of entry 214, evaluated at rl and formatted.
        /// </summary>
        static string uca_AFA(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[214].component_data[0].calculation_function(rl));
        }

        static string uca_Damage_Text(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[214].component_data[1].calculation_function(rl));
        }

        /// <summary>
        /// Reads the duration field of bullet entry 143, so the text is fixed for every rank.
        /// </summary>
        static string uca_Missile_Duration(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_bullet_list[143].duration);
        }

        static string uca_Missile_Density(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_bullet_list[143].base_density);
        }

        static string uca_Missile_Size(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_bullet_list[143].base_bullet_size);
        }

        /// <summary>
        /// Evaluates component 2 at rl; because the neighbouring texts read components 0, 1 and 3,
        /// entry 214 needs at least four components.
        /// </summary>
        static string uca_Maximum_Crit_Text(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[214].component_data[2].calculation_function(rl));
        }

        static string uca_GCD(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[214].base_global_cooldown);
        }

        static string uca_Buff_Crit_Text(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[214].component_data[3].calculation_function(rl));
        }
        /// <summary>
        /// Each call returns a new Spell_ShockDevil built from the arguments passed through.
        /// </summary>
        static Spell uca_Spell(Updatable owner, bool setup, int unique_id_override)
        {
            return new Spell_ShockDevil(owner, setup, unique_id_override);
        }
        #endregion

        #region Spell_MysticDevil
        /// <summary>
        /// 6 plus 0.5 per rank; rl = 2 gives 7.
        /// </summary>
        static float uce_Missile_Power(int rl)
        {
            return 6 + 0.5f * (float)rl;
        }

        static float uce_Hit_Damage(int rl)
        {
            return 6 + 0.1f * (float)rl;
        }

        /// <summary>
        /// Starts at 0.2 and adds 0.2 per rank, so rl = 0 gives 0.2, while the minor penetration
        /// below gives 0 at that rank.
        /// </summary>
        static float uce_Lance_Penetration(int rl)
        {
            return 0.2f + 0.2f * (float)rl;
        }

        /// <summary>
        /// Has no base term, so the value is 0 at rl = 0 and 0.6 at rl = 3.
        /// </summary>
        static float uce_Minor_Penetration(int rl)
        {
            return 0.2f * (float)rl;
        }

        /// <summary>
        /// Loses 0.07 per rank from 1; rl = 5 gives 0.65, the same as the barrier cooldown below.
        /// </summary>
        static float uce_Lance_Cooldown(int rl)
        {
            return 1f - 0.07f * (float)rl;
        }

        static float uce_Barrier_Cooldown(int rl)
        {
            return 1f - 0.07f * (float)rl;
        }

        /// <summary>
        /// Spell entry 222 supplies the name and the component texts of this region.
        /// </summary>
        static string uce_Rune_Keyword(int rl)
        {
            return MasterSpellObject.master_spell_list[222].name;
        }

        static string uce_Missile_Power_Text(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[222].component_data[0].calculation_function(rl));
        }

        /// <summary>
        /// Both missile texts read bullet entry 149 (its base speed here, its duration next) and do
        /// not depend on rl.
        /// </summary>
        static string uce_Missile_Speed(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_bullet_list[149].base_bullet_speed);
        }

        static string uce_Missile_Duration(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_bullet_list[149].duration);
        }

        static string uce_Hit_Damage_Text(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[222].component_data[1].calculation_function(rl));
        }

        /// <summary>
        /// Component 2 of entry 222, evaluated at rl.
        /// </summary>
        static string uce_Lance_Penetration_Text(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[222].component_data[2].calculation_function(rl));
        }

        static string uce_GCD(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[222].base_global_cooldown);
        }
        /// <summary>
        /// Builds a Spell_MysticDevil and passes all three arguments through.
        /// </summary>
        static Spell uce_Spell(Updatable owner, bool setup, int unique_id_override)
        {
            return new Spell_MysticDevil(owner, setup, unique_id_override);
        }
        #endregion

        #region Spell_AquaDevils
        /// <summary>
        /// Drops 0.035 per rank from 0.7; rl = 10 gives 0.35.
        /// </summary>
        static float ucf_Hydro_Pressure(int rl)
        {
            return 0.7f - 0.035f * (float)rl;
        }

        static float ucf_Aqua_Cooldown(int rl)
        {
            return 0.7f - 0.035f * (float)rl;
        }

        /// <summary>
        /// 180 plus 10 per rank; rl = 2 gives 200.
        /// </summary>
        static float ucf_Unleashed_Pressure(int rl)
        {
            return 180 + 10 * (float)rl;
        }

        static float ucf_Unleash_Cooldown(int rl)
        {
            return 180 + 10 * (float)rl;
        }

        /// <summary>
        /// 3 plus 0.3 per rank; rl = 5 gives 4.5.
        /// </summary>
        static float ucf_Aqua_Focus(int rl)
        {
            return 3 + 0.3f * (float)rl;
        }

        /// <summary>
        /// A smaller step than the focus above; rl = 5 gives 3.5.
        /// </summary>
        static float ucf_Focus_Damage(int rl)
        {
            return 3 + 0.1f * (float)rl;
        }

        /// <summary>
        /// Name of spell entry 198; the texts in this region mix that entry's components with base
        /// fields of bullet entry 130.
        /// </summary>
        static string ucf_Rune_Keyword(int rl)
        {
            return MasterSpellObject.master_spell_list[198].name;
        }

        /// <summary>
        /// Base damage of bullet entry 130, the same at every rl.
        /// </summary>
        static string ucf_Aqua_Missile_Damage(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_bullet_list[130].base_damage);
        }

        /// <summary>
        /// Component 1 of entry 198 at rl; component 0 is read further down by the hydro pressure
        /// text, so these methods are not in component order.
        /// </summary>
        static string ucf_Focus_Minion_Damage(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[198].component_data[1].calculation_function(rl));
        }

        static string ucf_Focus_Damage_Text(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[198].component_data[2].calculation_function(rl));
        }


        static string ucf_Aqua_Missile_Size(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_bullet_list[130].base_bullet_size);
        }

        /// <summary>
        /// Component 0 of entry 198, evaluated at rl.
        /// </summary>
        static string ucf_Hydro_Pressure_Text(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[198].component_data[0].calculation_function(rl));
        }

        static string ucf_GCD(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[198].base_global_cooldown);
        }

        /// <summary>
        /// Fixed text that depends on neither rl nor the master lists.
        /// </summary>
        static string ucf_Devils(int rl)
        {
            return "4";
        }
        /// <summary>
        /// Returns a new Spell_AquaDevils built from the arguments passed through.
        /// </summary>
        static Spell ucf_Spell(Updatable owner, bool setup, int unique_id_override)
        {
            return new Spell_AquaDevils(owner, setup, unique_id_override);
        }
        #endregion

        #region Spell_PrismaticDevil
        /// <summary>
        /// 9 plus 0.5 per rank; rl = 3 gives 10.5.
        /// </summary>
        static float uci_Lens_Focus(int rl)
        {
            return 9 + 0.5f * (float)rl;
        }

        static float uci_Expanded_Lens_Size(int rl)
        {
            return 9 + 0.5f * (float)rl;
        }

        /// <summary>
        /// Passes 8 + 0.4 * rl through uber_Misc.Round, so unlike most formulas here the result is
        /// rounded; rl = 3 gives 9.2 before rounding.
        /// </summary>
        static float uci_Hardened_Layering(int rl)
        {
            return UberLibrary.uber_Misc.Round(8 + 0.4f * (float)rl);
        }

        static float uci_Hardened_Layering_Cap(int rl)
        {
            return UberLibrary.uber_Misc.Round(8 + 0.4f * (float)rl);
        }

        /// <summary>
        /// 4 plus 0.3 per rank; rl = 5 gives 5.5.
        /// </summary>
        static float uci_Laser_Extension(int rl)
        {
            return 4 + 0.3f * (float)rl;
        }

        /// <summary>
        /// Same base as the extension with a step of 0.2; rl = 5 gives 5.
        /// </summary>
        static float uci_Laser_Width(int rl)
        {
            return 4 + 0.2f * (float)rl;
        }


        /// <summary>
        /// Spell entry 177 supplies the name, the cooldowns and the component texts here; bullet
        /// entry 111 supplies the lens density and size.
        /// </summary>
        static string uci_Rune_Keyword(int rl)
        {
            return MasterSpellObject.master_spell_list[177].name;
        }

        /// <summary>
        /// Component 0 of entry 177, evaluated at rl.
        /// </summary>
        static string uci_Strengthened_Hold(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[177].component_data[0].calculation_function(rl));
        }

        /// <summary>
        /// Reads component 2, while the hold duration text at the end of the region reads component
        /// 1, so entry 177 needs three components.
        /// </summary>
        static string uci_Expanded_Lens_Size_Text(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[177].component_data[2].calculation_function(rl));
        }

        static string uci_Lens_Density(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_bullet_list[111].base_density);
        }

        static string uci_Lens_Size(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_bullet_list[111].base_bullet_size);
        }

        /// <summary>
        /// Base cooldown field of entry 177, the same at every rank.
        /// </summary>
        static string uci_Lens_Cooldown(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[177].base_cooldown);
        }

        static string uci_GCD(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[177].base_global_cooldown);
        }

        static string uci_Hold_Duration(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[177].component_data[1].calculation_function(rl));
        }

        /// <summary>
        /// Builds a new Spell_PrismaticDevil for the given owner.
        /// </summary>
        static Spell uci_Spell(Updatable owner, bool setup, int unique_id_override)
        {
            return new Spell_PrismaticDevil(owner, setup, unique_id_override);
        }

        #endregion

        #region Spell_Rain
        static void unn_Effect_Step1(Buff b)
        {
        }

        static void unn_Effect_Step2(Buff b)
        {
        }

        /// <summary>
        /// 2 plus 0.3 per rank; rl = 10 gives 5.
        /// </summary>
        static float ucg_Rain_Efficiency(int rl)
        {
            return 2 + 0.3f * (float)rl;
        }

        /// <summary>
        /// 2 plus 0.2 per rank; rl = 10 gives 4.
        /// </summary>
        static float ucg_Hitbox_Fraction(int rl)
        {
            return 2 + 0.2f * (float)rl;
        }

        /// <summary>
        /// Name of spell entry 174, which also supplies this region's cooldown, global cooldown and
        /// stack texts.
        /// </summary>
        static string ucg_Rune_Keyword(int rl)
        {
            return MasterSpellObject.master_spell_list[174].name;
        }

        /// <summary>
        /// This and the blade texts that follow read fixed fields of bullet entry 108 and ignore
        /// rl.
        /// </summary>
        static string uci_Blade_Damage(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_bullet_list[108].base_damage);
        }

        static string uci_Blade_Speed(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_bullet_list[108].base_bullet_speed);
        }

        static string uci_Blade_Duration(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_bullet_list[108].duration);
        }

        static string uci_Blade_Density(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_bullet_list[108].base_density);
        }

        static string uci_Blade_Size(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_bullet_list[108].base_bullet_size);
        }

        /// <summary>
        /// Base cooldown of spell entry 174, not a field of the bullet entry.
        /// </summary>
        static string uci_Blade_Cooldown(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[174].base_cooldown);
        }

        static string ucg_GCD(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[174].base_global_cooldown);
        }

        /// <summary>
        /// The only text in this region that depends on rl: component 0 of entry 174, evaluated at
        /// it.
        /// </summary>
        static string ucg_Stacks(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[174].component_data[0].calculation_function(rl));
        }
        /// <summary>
        /// Returns a new Spell_Rain.
        /// </summary>
        static Spell ucg_Spell(Updatable owner, bool setup, int unique_id_override)
        {
            return new Spell_Rain(owner, setup, unique_id_override);
        }
        #endregion

        #region Spell_SpiritSorcerer
        /// <summary>
        /// 800 plus 40 per rank; rl = 5 gives 1000.
        /// </summary>
        static float uck_Channel_Density(int rl)
        {
            return 800 + 40 * (float)rl;
        }

        static float uck_Channel_Size(int rl)
        {
            return 800 + 40 * (float)rl;
        }

        /// <summary>
        /// Drops 0.3 per rank from 6; rl = 5 gives 4.5.
        /// </summary>
        static float uck_Missile_Cooldown(int rl)
        {
            return 6 - 0.3f * (float)rl;
        }

        static float uck_Channel_Cooldown(int rl)
        {
            return 6 - 0.3f * (float)rl;
        }

        /// <summary>
        /// Spell entry 156 supplies every text in this region.
        /// </summary>
        static string uck_Rune_Keyword(int rl)
        {
            return MasterSpellObject.master_spell_list[156].name;
        }

        /// <summary>
        /// Component 0 of entry 156, evaluated at rl.
        /// </summary>
        static string uck_Spirit_Channels(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[156].component_data[0].calculation_function(rl));
        }

        static string uck_Missile_Cooldown_Text(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[156].base_cooldown);
        }

        static string uck_GCD(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[156].base_global_cooldown);
        }

        static string uck_Spiritual_Blessing(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[156].component_data[0].calculation_function(rl));
        }

        /// <summary>
        /// Component 1 of entry 156 at rl; the missile cooldown text above reads the base cooldown
        /// field instead.
        /// </summary>
        static string uck_Channel_Cooldown_Text(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[156].component_data[1].calculation_function(rl));
        }
        /// <summary>
        /// Returns a new Spell_SpiritSorcerer.
        /// </summary>
        static Spell uck_Spell(Updatable owner, bool setup, int unique_id_override)
        {
            return new Spell_SpiritSorcerer(owner, setup, unique_id_override);
        }
        #endregion

        #region Spell_Sandstorm
        /// <summary>
        /// 15 minus 0.3 per rank; rl = 10 gives 12.
        /// </summary>
        static float ucm_Sandstorm_Cooldown(int rl)
        {
            return 15 - 0.3f * (float)rl;
        }

        static float ucm_Sandstorm_Duration(int rl)
        {
            return 15 - 0.3f * (float)rl;
        }

        /// <summary>
        /// Entry 236 supplies the name and both cooldown texts; no text in this region evaluates a
        /// component.
        /// </summary>
        static string ucm_Rune_Keyword(int rl)
        {
            return MasterSpellObject.master_spell_list[236].name;
        }

        /// <summary>
        /// Fixed text that depends on neither rl nor the master lists.
        /// </summary>
        static string ucm_Sandstorm_Maze_Rotation_Speed(int rl)
        {
            return "7.5";
        }

        static string ucm_Sandstorm_Cooldown_Text(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[236].base_cooldown);
        }

        static string ucm_GCD(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[236].base_global_cooldown);
        }
        /// <summary>
        /// Returns a new Spell_Sandstorm.
        /// </summary>
        static Spell ucm_Spell(Updatable owner, bool setup, int unique_id_override)
        {
            return new Spell_Sandstorm(owner, setup, unique_id_override);
        }
        #endregion

        #region Spell_FleetingFortune
        /// <summary>
        /// 2.2 plus 0.1 per rank; rl = 3 gives 2.5.
        /// </summary>
        static float ucn_Attack_Speed_Multiplier(int rl)
        {
            return 2.2f + 0.1f * (float)rl;
        }

        static float ucn_Cast_Speed_Multiplier(int rl)
        {
            return 2.2f + 0.1f * (float)rl;
        }

        /// <summary>
        /// 0.75 plus 0.05 per rank; rl = 5 gives 1.
        /// </summary>
        static float ucn_Damage_Output_Modifier(int rl)
        {
            return 0.75f + 0.05f * (float)rl;
        }

        static float ucn_Resource_Consumption_Rate(int rl)
        {
            return 0.75f + 0.05f * (float)rl;
        }

        /// <summary>
        /// Spell entry 66 backs the name and speed buff texts; buff placer entry 4 backs the
        /// duration and move speed.
        /// </summary>
        static string ucn_Rune_Keyword(int rl)
        {
            return MasterSpellObject.master_spell_list[66].name;
        }

        /// <summary>
        /// Duration field of buff placer entry 4, not of a spell entry, so it is the same for every
        /// rl.
        /// </summary>
        static string ucn_Buff_Duration(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_buff_placer_list[4].duration);
        }

        static string ucn_Speed_Buff(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[66].component_data[0].calculation_function(rl));
        }

        /// <summary>
        /// Base cooldown field of spell entry 66, the entry that the other texts in this region
        /// read.
        /// </summary>
        static string uck_Fortune_Cooldown(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[66].base_cooldown);
        }

        static string ucn_GCD(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[66].base_global_cooldown);
        }

        /// <summary>
        /// Reads base_move_speed of buff placer entry 4.
        /// </summary>
        static string ucn_Buff_Size(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_buff_placer_list[4].base_move_speed);
        }

        /// <summary>
        /// Component 1 of entry 66 at rl; the speed buff text above uses component 0.
        /// </summary>
        static string ucn_Other_Speed_Buff(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[66].component_data[1].calculation_function(rl));
        }
        /// <summary>
        /// Returns a new Spell_FleetingFortune.
        /// </summary>
        static Spell ucn_Spell(Updatable owner, bool setup, int unique_id_override)
        {
            return new Spell_FleetingFortune(owner, setup, unique_id_override);
        }
        #endregion

        #region Spell_DarkFront
        /// <summary>
        /// Falls by 1.2 per rank from 40; rl = 5 gives 34.
        /// </summary>
        static float uco_Fire_Speed(int rl)
        {
            return 40 - 1.2f * (float)rl;
        }

        static float uco_Haste_Buff_Duration(int rl)
        {
            return 40 - 1.2f * (float)rl;
        }

        /// <summary>
        /// The nonstacking variant steps 0.05 per rank and the stacking one 0.01, so at rl = 4 they
        /// give 1.3 and 1.14.
        /// </summary>
        static float uco_Damage_Buff_Nonstacking(int rl)
        {
            return 1.1f + 0.05f * (float)rl;
        }

        static float uco_Damage_Buff_Stacking(int rl)
        {
            return 1.1f + 0.01f * (float)rl;
        }

        /// <summary>
        /// The same pair of formulas as the damage buffs above.
        /// </summary>
        static float uco_Speed_Buff_Nonstacking(int rl)
        {
            return 1.1f + 0.05f * (float)rl;
        }

        static float uco_Speed_Buff_Stacking(int rl)
        {
            return 1.1f + 0.01f * (float)rl;
        }

        /// <summary>
        /// Texts here read three lists: spell entry 320, buff placer entry 51 and buff entry 208.
        /// </summary>
        static string uco_Rune_Keyword(int rl)
        {
            return MasterSpellObject.master_spell_list[320].name;
        }

        static string uco_Haste_Buff_Duration_Text(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_buff_placer_list[51].duration);
        }

        /// <summary>
        /// Size field of buff placer entry 51.
        /// </summary>
        static string uco_HRS(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_buff_placer_list[51].size);
        }

        static string uco_Haste_Cooldown(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[320].base_cooldown);
        }

        static string uco_GCD(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[320].base_global_cooldown);
        }

        /// <summary>
        /// This and the next two functions evaluate components 0, 1 and 2 of entry 320 at rl.
        /// </summary>
        static string uco_Fire_Rate(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[320].component_data[0].calculation_function(rl));
        }

        static string uco_Damage_Time(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[320].component_data[1].calculation_function(rl));
        }

        static string uco_Haste_Time(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[320].component_data[2].calculation_function(rl));
        }

        /// <summary>
        /// Reads damage_output of entry 208 in master_buff_list, a list separate from the bullet
        /// list used elsewhere.
        /// </summary>
        static string uco_Missile_Damage(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_buff_list[208].damage_output);
        }

        static string uco_Missile_Density(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_buff_list[208].bullet_density);
        }
        /// <summary>
        /// Returns a new Spell_DarkFront.
        /// </summary>
        static Spell uco_Spell(Updatable owner, bool setup, int unique_id_override)
        {
            return new Spell_DarkFront(owner, setup, unique_id_override);
        }
        #endregion

        #region Spell_SteamBlast
        /// <summary>
        /// 20 plus 1 per rank; rl = 5 gives 25.
        /// </summary>
        static float ucp_Dispel_Count(int rl)
        {
            return 20 + 1 * (float)rl;
        }

        static float ucp_Haste_Stacks(int rl)
        {
            return 20 + 1 * (float)rl;
        }

        /// <summary>
        /// 0.75 plus 0.05 per rank; rl = 5 gives 1.
        /// </summary>
        static float ucp_Haste_Speed(int rl)
        {
            return 0.75f + 0.05f * (float)rl;
        }

        static float ucp_Haste_Speed_Stacking(int rl)
        {
            return 0.75f + 0.05f * (float)rl;
        }

        /// <summary>
        /// This cooldown drops 1 per rank and the SB cooldown below drops 2, so at rl = 5 they give
        /// 45 and 40.
        /// </summary>
        static float ucp_Boom_Cooldown(int rl)
        {
            return 50 - 1 * (float)rl;
        }

        static float ucp_SB_Cooldown(int rl)
        {
            return 50 - 2 * (float)rl;
        }

        /// <summary>
        /// Spell entry 270 and buff placer entry 43 back this region's texts.
        /// </summary>
        static string ucp_Rune_Keyword(int rl)
        {
            return MasterSpellObject.master_spell_list[270].name;
        }

        /// <summary>
        /// Duration of buff placer entry 43, the same for every rl.
        /// </summary>
        static string ucp_SB_Debuff_Duration(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_buff_placer_list[43].duration);
        }

        static string ucp_SB_Debuff_Size(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_buff_placer_list[43].size);
        }

        static string ucp_SB_Cooldown_Text(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[270].base_cooldown);
        }

        static string ucp_GCD(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[270].base_global_cooldown);
        }

        /// <summary>
        /// Component 2 of entry 270 at rl; the next two functions read components 1 and 0.
        /// </summary>
        static string ucp_Extra_Spell_Power(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[270].component_data[2].calculation_function(rl));
        }

        static string ucp_Additional_Haste_Speed(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[270].component_data[1].calculation_function(rl));
        }

        static string ucp_Dispel_Count_Text(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[270].component_data[0].calculation_function(rl));
        }
        /// <summary>
        /// Returns a new Spell_SteamBlast.
        /// </summary>
        static Spell ucp_Spell(Updatable owner, bool setup, int unique_id_override)
        {
            return new Spell_SteamBlast(owner, setup, unique_id_override);
        }
        #endregion

        #region Quest_Valak
        /// <summary>
        /// 4 plus 0.3 per rank; the per-stack variant below steps 0.2, so rl = 5 gives 5.5 and 5.
        /// </summary>
        static float ucq_Channel_Time(int rl)
        {
            return 4 + 0.3f * (float)rl;
        }

        static float ucq_Channel_Time_Per_Stack(int rl)
        {
            return 4 + 0.2f * (float)rl;
        }

        /// <summary>
        /// 1 plus 0.08 per rank, the same formula in both size functions; rl = 5 gives 1.4.
        /// </summary>
        static float ucq_Channel_Size(int rl)
        {
            return 1 + 0.08f * (float)rl;
        }

        static float ucq_Channel_Size_Per_Stack(int rl)
        {
            return 1 + 0.08f * (float)rl;
        }

        /// <summary>
        /// 6 plus 0.4 per rank, and 0.2 per rank for the per-stack variant; rl = 5 gives 8 and 7.
        /// </summary>
        static float ucq_Shuriken_Delay(int rl)
        {
            return 6 + 0.4f * (float)rl;
        }

        static float ucq_Shuriken_Delay_Per_Stack(int rl)
        {
            return 6 + 0.2f * (float)rl;
        }

        /// <summary>
        /// Name of spell entry 160; this region has no other text function and no factory.
        /// </summary>
        static string ucq_Rune_Keyword(int rl)
        {
            return MasterSpellObject.master_spell_list[160].name;
        }
        #endregion
    }
}
