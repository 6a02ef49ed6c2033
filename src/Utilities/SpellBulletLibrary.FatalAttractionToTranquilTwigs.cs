/*
 * Supplies the per-spell data for a group of spells in the partial SpellBulletLibrary class
 * through three kinds of static member. Factories build a new Spell subclass instance from an
 * owner, a setup flag and an id override. Formulas map a rank level rl to a float, most of them as
 * a base plus a fixed step per level. Text accessors read the shared static MasterSpellObject
 * catalogues at fixed indices and format the values with uber_Misc.ToString. No member holds state
 * of its own, so the text accessors depend only on the catalogue entries and components they index
 * being present when they are called.
 */
namespace Runers.Utilities
{
    using Runers.Objects;
    using Runers.Objects.Spells;
    using UberLibrary;
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Audio;
    using Microsoft.Xna.Framework.Content;
    using Microsoft.Xna.Framework.Graphics;
    using Microsoft.Xna.Framework.Input;
    using Runers.Objects.Buffs;

    public partial class SpellBulletLibrary
    {
        #region FlashFreeze texts, FatalAttraction factory and formulas

        /// <summary>
        /// Evaluates the calculation function of component 1 of spell entry 133 at rl, so this text
        /// follows the catalogue's own function rather than any formula in this file. If the entry
        /// or the component is missing, the lookup fails with an exception.
        /// </summary>
        private static string v10_FlashFreeze(int rl)
        {
            //Variable (%s::{v10}::%s)
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[133].component_data[1].calculation_function(rl));
        }

        /// <summary>
        /// The rl argument is ignored: the text is the entry's base global cooldown, so it reads
        /// the same at every level.
        /// </summary>
        private static string v3_FlashFreeze(int rl)
        {
            //Variable (cooldown::{v3}::s)
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[133].base_global_cooldown);
        }

        /// <summary>
        /// Reads component 2, the third component, so entry 133 needs at least three components for
        /// this text to resolve.
        /// </summary>
        private static string v4_FlashFreeze(int rl)
        {
            //Variable (%s::{v4}::%s)
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[133].component_data[2].calculation_function(rl));
        }

        /// <summary>
        /// Passes owner, setup and unique_id_override through unchanged and returns a fresh
        /// Spell_FatalAttraction on each call; no instance is cached.
        /// </summary>
        private static Spell spell_FatalAttraction(Updatable owner, bool setup, int unique_id_override)
        {
            return new Spell_FatalAttraction(owner,setup,unique_id_override);
        }

        /// <summary>
        /// Computed in int arithmetic and widened to float on return: rl 3 gives 7 + 3 = 10, one
        /// unit per level.
        /// </summary>
        private static float homing_range_FatalAttraction(int rl)
        {
            return 7 + 1 * rl;
        }

        /// <summary>
        /// Half a unit per level: rl 4 gives 7 + 2 = 9.
        /// </summary>
        private static float bullet_density_FatalAttraction(int rl)
        {
            return 7f + 0.5f * rl;
        }

        /// <summary>
        /// The 1f factor makes this float arithmetic: rl 0 gives 15 and rl 5 gives 20.
        /// </summary>
        private static float insect_base_hp_FatalAttraction(int rl)
        {
            return 15 + 1f * rl;
        }

        /// <summary>
        /// Gives the same numbers as the insect base hp formula (rl 10 gives 25), but the two are
        /// separate methods, so editing one leaves the other unchanged.
        /// </summary>
        private static float insect_duration_FatalAttraction(int rl)
        {
            return 15f + 1f * rl;
        }

        /// <summary>
        /// rl 6 gives 5 + 3 = 8.
        /// </summary>
        private static float insect_regen_rate_FatalAttraction(int rl)
        {
            return 5f + 0.5f * rl;
        }

        /// <summary>
        /// Small slope of 0.03: rl 10 gives 5.3, so the value barely moves across levels.
        /// </summary>
        private static float insect_potion_boost_FatalAttraction(int rl)
        {
            return 5f + 0.03f * rl;
        }
        #endregion

        #region FatalAttraction texts, Repulsion factory and formulas

        /// <summary>
        /// Every FatalAttraction accessor indexes entry 153. Moving the spell in master_spell_list breaks
        /// all of them.
        /// </summary>
        private static string title_FatalAttraction(int rl)
        {
            //Title
            return MasterSpellObject.master_spell_list[153].name;
        }

        /// <summary>
        /// Evaluates component 2 of entry 153 at rl; this accessor, v0 and v7 together read
        /// components 0, 1 and 2, so the entry needs three components.
        /// </summary>
        private static string v4_FatalAttraction(int rl)
        {
            //Variable (%s::{v4}::%s)
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[153].component_data[2].calculation_function(rl));
        }

        /// <summary>
        /// Ignores rl and formats the entry's base cooldown, so the text is fixed across levels.
        /// </summary>
        private static string v1_FatalAttraction(int rl)
        {
            //Variable (cooldown::{v1}::s)
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[153].base_cooldown);
        }

        /// <summary>
        /// Ignores rl; the base global cooldown is formatted as stored.
        /// </summary>
        private static string v3_FatalAttraction(int rl)
        {
            //Variable (cooldown::{v3}::s)
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[153].base_global_cooldown);
        }

        /// <summary>
        /// Evaluates component 1 of entry 153 at the given rank level.
        /// </summary>
        private static string v0_FatalAttraction(int rl)
        {
            //Variable (force::{v0}::%)
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[153].component_data[1].calculation_function(rl));
        }

        /// <summary>
        /// Evaluates component 0 of entry 153 at the given rank level.
        /// </summary>
        private static string v7_FatalAttraction(int rl)
        {
            //Variable (damage::{v7}::SAP)
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[153].component_data[0].calculation_function(rl));
        }

        /// <summary>
        /// Returns a fresh Spell_Repulsion built from the three arguments unchanged.
        /// </summary>
        private static Spell spell_Repulsion(Updatable owner, bool setup, int unique_id_override)
        {
            return new Spell_Repulsion(owner,setup,unique_id_override);
        }

        private static float range_Repulsion(int rl)
        {
            // rl 5 gives 4 + 1 = 5.
            return 4 + 0.2f * rl;
        }

        private static float effect_range_Repulsion(int rl)
        {
            // Same values as the range formula at each level.
            return 4 + 0.2f * rl;
        }

        private static float repulsion_duration_Repulsion(int rl)
        {
            // rl 5 gives 20.
            return 15 + 1f * rl;
        }

        private static float enemy_repulsion_duration_Repulsion(int rl)
        {
            // Same values as repulsion_duration_Repulsion at each level.
            return 15f + 1f * rl;
        }

        private static float enemy_hp_base_Repulsion(int rl)
        {
            // rl 4 gives 5 + 2 = 7.
            return 5 + 0.5f * rl;
        }

        private static float enemy_hp_potion_boost_Repulsion(int rl)
        {
            // rl 10 gives 5.3.
            return 5 + 0.03f * rl;
        }
        #endregion

        #region Repulsion texts, Flow factory and formulas

        /// <summary>
        /// Every Repulsion accessor indexes entry 170.
        /// </summary>
        private static string title_Repulsion(int rl)
        {
            //Title
            return MasterSpellObject.master_spell_list[170].name;
        }

        /// <summary>
        /// Unlike most v3 accessors in this class, which read base_global_cooldown, this one
        /// evaluates component 2 of entry 170 at rl.
        /// </summary>
        private static string v3_Repulsion(int rl)
        {
            //Variable (cooldown::{v3}::s)
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[170].component_data[2].calculation_function(rl));
        }

        /// <summary>
        /// Ignores rl; formats entry 170's base cooldown.
        /// </summary>
        private static string v1_Repulsion(int rl)
        {
            //Variable (cooldown::{v1}::s)
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[170].base_cooldown);
        }

        /// <summary>
        /// Ignores rl; formats entry 170's base global cooldown.
        /// </summary>
        private static string v2_Repulsion(int rl)
        {
            //Variable (cooldown::{v2}::s)
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[170].base_global_cooldown);
        }

        /// <summary>
        /// Evaluates component 1 of entry 170 at rl.
        /// </summary>
        private static string v4_Repulsion(int rl)
        {
            //Variable (%s::{v4}::%s)
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[170].component_data[1].calculation_function(rl));
        }

        /// <summary>
        /// Evaluates component 0 of entry 170 at rl.
        /// </summary>
        private static string v0_Repulsion(int rl)
        {
            //Variable (damage::{v0}::%)
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[170].component_data[0].calculation_function(rl));
        }

        private static Spell spell_Flow(Updatable owner, bool setup, int unique_id_override)
        {
            // Returns a fresh Spell_Flow built from the three arguments unchanged.
            return new Spell_Flow(owner,setup,unique_id_override);
        }

        private static float flow_dot_timer_Flow(int rl)
        {
            // Falls by 0.7 per level: rl 10 gives 15 − 7 = 8, rl 21 gives 0.3 and rl 22 gives
            // −0.4, because nothing clamps the result.
            return 15 - 0.7f * rl;
        }

        private static float repulsion_duration_Flow(int rl)
        {
            // Same decreasing values as the flow dot timer, e.g. 8 at rl 10.
            return 15 - 0.7f * rl;
        }

        private static float spell_cooldown_Flow(int rl)
        {
            // Rises by 0.07 per level: rl 10 gives 2.0.
            return 1.3f + 0.07f * rl;
        }

        private static float range_Flow(int rl)
        {
            // rl 10 gives 1.3 + 0.3 = 1.6.
            return 1.3f + 0.03f * rl;
        }

        private static float caster_hp_base_Flow(int rl)
        {
            // rl 2 gives 6.
            return 5f + 0.5f * rl;
        }

        private static float caster_hp_potion_boost_Flow(int rl)
        {
            // rl 10 gives 5.3.
            return 5f + 0.03f * rl;
        }
        #endregion

        #region Flow texts, Primal Tempest factory and formulas

        /// <summary>
        /// Every Flow accessor indexes entry 286.
        /// </summary>
        private static string title_Flow(int rl)
        {
            //Title
            return MasterSpellObject.master_spell_list[286].name;
        }

        /// <summary>
        /// Evaluates component 2 of entry 286 at rl.
        /// </summary>
        private static string v3_Flow(int rl)
        {
            //Variable (cooldown::{v3}::s)
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[286].component_data[2].calculation_function(rl));
        }

        /// <summary>
        /// Evaluates component 0 of entry 286 at rl.
        /// </summary>
        private static string v7_Flow(int rl)
        {
            //Variable (damage::{v7}::SAP)
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[286].component_data[0].calculation_function(rl));
        }

        /// <summary>
        /// Ignores rl; formats entry 286's base global cooldown.
        /// </summary>
        private static string v2_Flow(int rl)
        {
            //Variable (cooldown::{v2}::s)
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[286].base_global_cooldown);
        }

        /// <summary>
        /// Evaluates component 1 of entry 286 at rl.
        /// </summary>
        private static string v4_Flow(int rl)
        {
            //Variable (%s::{v4}::%s)
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[286].component_data[1].calculation_function(rl));
        }

        /// <summary>
        /// This factory for Primal Tempest builds a Spell_Gust. Changing the class changes the
        /// spell's behaviour, not its catalogue entry 171.
        /// </summary>
        private static Spell spell_PrimalTempest(Updatable owner, bool setup, int unique_id_override)
        {
            return new Spell_Gust(owner,setup,unique_id_override);
        }

        private static float range_PrimalTempest(int rl)
        {
            // rl 5 gives 5.
            return 4 + 0.2f * rl;
        }

        private static float effect_range_PrimalTempest(int rl)
        {
            // Same values as range_PrimalTempest at each level.
            return 4 + 0.2f * rl;
        }

        private static float force_PrimalTempest(int rl)
        {
            // Ten units per level: rl 3 gives 180.
            return 150 + 10f * rl;
        }

        private static float distortion_depth_PrimalTempest(int rl)
        {
            // Same values as force_PrimalTempest at each level.
            return 150 + 10f * rl;
        }

        private static float distortion_width_PrimalTempest(int rl)
        {
            // rl 4 gives 80 + 20 = 100.
            return 80 + 5f * rl;
        }

        private static float distortion_height_PrimalTempest(int rl)
        {
            // Same values as the distortion width at each level.
            return 80 + 5f * rl;
        }
        #endregion

        #region Primal Tempest texts, Primal Quake factory and formulas

        /// <summary>
        /// Every Primal Tempest accessor indexes entry 171.
        /// </summary>
        private static string title_PrimalTempest(int rl)
        {
            //Title
            return MasterSpellObject.master_spell_list[171].name;
        }

        /// <summary>
        /// Ignores rl; formats entry 171's base cooldown.
        /// </summary>
        private static string v1_PrimalTempest(int rl)
        {
            //Variable (cooldown::{v1}::s)
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[171].base_cooldown);
        }

        /// <summary>
        /// Ignores rl; formats entry 171's base global cooldown.
        /// </summary>
        private static string v3_PrimalTempest(int rl)
        {
            //Variable (cooldown::{v3}::s)
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[171].base_global_cooldown);
        }

        /// <summary>
        /// Evaluates component 1 of entry 171 at rl.
        /// </summary>
        private static string v8_PrimalTempest(int rl)
        {
            //Variable (bonus::{v8}::%)
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[171].component_data[1].calculation_function(rl));
        }

        /// <summary>
        /// Evaluates component 0 of entry 171 at rl.
        /// </summary>
        private static string v7_PrimalTempest(int rl)
        {
            //Variable (damage::{v7}::SAP)
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[171].component_data[0].calculation_function(rl));
        }

        /// <summary>
        /// Evaluates component 2 of entry 171 at rl, so the entry needs three components.
        /// </summary>
        private static string v6_PrimalTempest(int rl)
        {
            //Variable (damage::{v6}::SAP)
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[171].component_data[2].calculation_function(rl));
        }

        /// <summary>
        /// This factory for Primal Quake builds a Spell_WindAura, tied to catalogue entry 165.
        /// </summary>
        private static Spell spell_PrimalQuake(Updatable owner, bool setup, int unique_id_override)
        {
            return new Spell_WindAura(owner,setup,unique_id_override);
        }

        private static float force_PrimalQuake(int rl)
        {
            // rl 10 gives 5 + 3 = 8.
            return 5f + 0.3f * rl;
        }

        private static float distortion_depth_PrimalQuake(int rl)
        {
            // Same values as force_PrimalQuake at each level.
            return 5f + 0.3f * rl;
        }

        private static float distortion_width_PrimalQuake(int rl)
        {
            // rl 10 gives 2.6 + 3 = 5.6.
            return 2.6f + 0.3f * rl;
        }

        private static float distortion_height_PrimalQuake(int rl)
        {
            // The step is 0.1 rather than the width's 0.3, so at rl 10 the height is 3.6 against a
            // width of 5.6.
            return 2.6f + 0.1f * rl;
        }

        private static float enemy_hp_base_PrimalQuake(int rl)
        {
            // rl 4 gives 7.
            return 5 + 0.5f * rl;
        }

        private static float enemy_hp_potion_boost_PrimalQuake(int rl)
        {
            // rl 10 gives 5.3.
            return 5 + 0.03f * rl;
        }
        #endregion

        #region Primal Quake texts, GlobalCurrent factory and formulas

        /// <summary>
        /// Every Primal Quake accessor indexes entry 165.
        /// </summary>
        private static string title_PrimalQuake(int rl)
        {
            //Title
            return MasterSpellObject.master_spell_list[165].name;
        }

        /// <summary>
        /// Evaluates component 2 of entry 165 at rl.
        /// </summary>
        private static string v6_PrimalQuake(int rl)
        {
            //Variable (damage::{v6}::SAP)
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[165].component_data[2].calculation_function(rl));
        }

        /// <summary>
        /// Ignores rl; formats entry 165's base cooldown.
        /// </summary>
        private static string v1_PrimalQuake(int rl)
        {
            //Variable (cooldown::{v1}::s)
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[165].base_cooldown);
        }

        /// <summary>
        /// Ignores rl; formats entry 165's base global cooldown.
        /// </summary>
        private static string v3_PrimalQuake(int rl)
        {
            //Variable (cooldown::{v3}::s)
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[165].base_global_cooldown);
        }

        /// <summary>
        /// Evaluates component 1 of entry 165 at rl.
        /// </summary>
        private static string v4_PrimalQuake(int rl)
        {
            //Variable (%s::{v4}::%s)
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[165].component_data[1].calculation_function(rl));
        }

        /// <summary>
        /// Evaluates component 0 of entry 165 at rl.
        /// </summary>
        private static string v7_PrimalQuake(int rl)
        {
            //Variable (damage::{v7}::SAP)
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[165].component_data[0].calculation_function(rl));
        }

        private static Spell spell_GlobalCurrent(Updatable owner, bool setup, int unique_id_override)
        {
            // Returns a fresh Spell_GlobalCurrent built from the three arguments unchanged.
            return new Spell_GlobalCurrent(owner,setup,unique_id_override);
        }

        private static float spell_cooldown_GlobalCurrent(int rl)
        {
            // Falls by 0.02 per level: rl 10 gives 3.8, and the result only reaches zero at rl
            // 200.
            return 4f - 0.02f * rl;
        }

        private static float effect_range_GlobalCurrent(int rl)
        {
            // Same values as the spell cooldown formula at each level.
            return 4f - 0.02f * rl;
        }

        private static float enemy_hp_base_GlobalCurrent(int rl)
        {
            // Pure int arithmetic, widened to float only on return: rl 2 gives 700 + 100 = 800.
            return 700 + 50 * rl;
        }

        private static float enemy_hp_potion_boost_GlobalCurrent(int rl)
        {
            // Same values as the enemy hp base at each level.
            return 700 + 50 * rl;
        }

        private static float enemy_sap_energy_multiplier_GlobalCurrent(int rl)
        {
            // rl 10 gives 0.45; the result reaches zero at rl 100 and goes below zero after that.
            return 0.5f - 0.005f * rl;
        }

        private static float caster_sap_energy_multiplier_GlobalCurrent(int rl)
        {
            // Same values as the enemy multiplier at each level.
            return 0.5f - 0.005f * rl;
        }
        #endregion

        #region GlobalCurrent texts, Singularity factory, buff functions and formulas

        /// <summary>
        /// GlobalCurrent text indexes entry 158, except v1, which reads bullet entry 101.
        /// </summary>
        private static string title_GlobalCurrent(int rl)
        {
            //Title
            return MasterSpellObject.master_spell_list[158].name;
        }

        /// <summary>
        /// Reads bullet entry 101's base damage and ignores rl, so the text is fixed across levels.
        /// </summary>
        private static string v1_GlobalCurrent(int rl)
        {
            //Variable (num_times_activate::{v1}::(times))
            return uber_Misc.ToString(MasterSpellObject.master_bullet_list[101].base_damage);
        }

        /// <summary>
        /// Evaluates component 0 of entry 158 at rl.
        /// </summary>
        private static string v0_GlobalCurrent(int rl)
        {
            //Variable (damage::{v0}::SAP)
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[158].component_data[0].calculation_function(rl));
        }

        /// <summary>
        /// Evaluates component 2 of entry 158 at rl.
        /// </summary>
        private static string v2_GlobalCurrent(int rl)
        {
            //Variable (%s::{v2}::%s)
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[158].component_data[2].calculation_function(rl));
        }

        /// <summary>
        /// Evaluates component 1 of entry 158 at rl.
        /// </summary>
        private static string v3_GlobalCurrent(int rl)
        {
            //Variable (%s::{v3}::%s)
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[158].component_data[1].calculation_function(rl));
        }

        private static Spell spell_Singularity(Updatable owner, bool setup, int unique_id_override)
        {
            // Returns a fresh Spell_Singularity built from the three arguments unchanged.
            return new Spell_Singularity(owner,setup,unique_id_override);
        }

        private static void singularity_caster_buffwork_function_Singularity(Buff b)
        {
        }

        private static void singularity_hurt_buffwork_function_Singularity(Buff b)
        {
        }

        private static float range_Singularity(int rl)
        {
            // rl 10 gives 6 + 7 = 13.
            return 6f + 0.7f * rl;
        }

        private static float effect_range_Singularity(int rl)
        {
            // Same values as range_Singularity at each level.
            return 6f + 0.7f * rl;
        }

        private static float singularity_duration_Singularity(int rl)
        {
            // rl 10 gives 4 + 3 = 7.
            return 4f + 0.3f * rl;
        }

        private static float duration_Singularity(int rl)
        {
            // Same formula as the singularity duration, so it also gives 7 at rl 10.
            return 4f + 0.3f * rl;
        }

        private static float sustained_damage_duration_Singularity(int rl)
        {
            // Same formula as the two duration methods above.
            return 4f + 0.3f * rl;
        }

        private static float attract_range_Singularity(int rl)
        {
            // Same base and step as the durations, so at rl 10 it also gives 7.
            return 4f + 0.3f * rl;
        }

        private static float distortion_size_Singularity(int rl)
        {
            // rl 5 gives 2 + 1 = 3.
            return 2f + 0.2f * rl;
        }

        private static float force_Singularity(int rl)
        {
            // Adds a literal 0 and never reads rl, so the result is 2 at every level.
            return 2f + 0;
        }
        #endregion

        #region Singularity texts, AirField factory and formulas

        /// <summary>
        /// Every Singularity accessor indexes entry 199. The tooltip reads components 0 to 3, so the
        /// entry needs at least four components.
        /// </summary>
        private static string title_Singularity(int rl)
        {
            //Title
            return MasterSpellObject.master_spell_list[199].name;
        }

        /// <summary>
        /// Evaluates component 0 of entry 199 at rl.
        /// </summary>
        private static string v0_Singularity(int rl)
        {
            //Variable (distance::{v0}::y)
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[199].component_data[0].calculation_function(rl));
        }

        /// <summary>
        /// Ignores rl; formats entry 199's base cooldown.
        /// </summary>
        private static string v1_Singularity(int rl)
        {
            //Variable (cooldown::{v1}::s)
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[199].base_cooldown);
        }

        /// <summary>
        /// Ignores rl; formats entry 199's base global cooldown.
        /// </summary>
        private static string v2_Singularity(int rl)
        {
            //Variable (cooldown::{v2}::s)
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[199].base_global_cooldown);
        }

        /// <summary>
        /// Evaluates component 2 of entry 199 at rl.
        /// </summary>
        private static string v6_Singularity(int rl)
        {
            //Variable (damage::{v6}::SAP)
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[199].component_data[2].calculation_function(rl));
        }

        /// <summary>
        /// Evaluates component 3 of entry 199 at rl, the highest component index read in this
        /// class.
        /// </summary>
        private static string v7_Singularity(int rl)
        {
            //Variable (duration::{v7}::s)
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[199].component_data[3].calculation_function(rl));
        }

        /// <summary>
        /// Evaluates component 1 of entry 199 at rl.
        /// </summary>
        private static string v3_Singularity(int rl)
        {
            //Variable (%s::{v3}::%s)
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[199].component_data[1].calculation_function(rl));
        }

        private static Spell spell_AirField(Updatable owner, bool setup, int unique_id_override)
        {
            // Returns a fresh Spell_AirField built from the three arguments unchanged.
            return new Spell_AirField(owner,setup,unique_id_override);
        }

        private static float range_AirField(int rl)
        {
            // rl 5 gives 5.
            return 4 + 0.2f * rl;
        }

        private static float effect_range_AirField(int rl)
        {
            // Same values as range_AirField at each level.
            return 4 + 0.2f * rl;
        }

        private static float caster_gravity_mod_AirField(int rl)
        {
            // Two units per level: rl 3 gives 20.
            return 14 + 2f * rl;
        }

        private static float enemy_gravity_mod_AirField(int rl)
        {
            // Same values as the caster gravity modifier at each level.
            return 14 + 2f * rl;
        }

        private static float spell_cooldown_AirField(int rl)
        {
            // rl 10 gives 0.8; the result reaches zero at rl 90.
            return 0.9f - 0.01f * rl;
        }

        private static float effect_range_bonus_AirField(int rl)
        {
            // Same decreasing values as spell_cooldown_AirField.
            return 0.9f - 0.01f * rl;
        }
        #endregion

        #region AirField texts, CrowdCrasher factory and formulas

        /// <summary>
        /// AirField text indexes entry 180, except v4, which reads buff entry 122.
        /// </summary>
        private static string title_AirField(int rl)
        {
            //Title
            return MasterSpellObject.master_spell_list[180].name;
        }

        /// <summary>
        /// Ignores rl; formats entry 180's base cooldown.
        /// </summary>
        private static string v1_AirField(int rl)
        {
            //Variable (cooldown::{v1}::s)
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[180].base_cooldown);
        }

        /// <summary>
        /// Ignores rl; formats entry 180's base global cooldown.
        /// </summary>
        private static string v6_AirField(int rl)
        {
            //Variable (cooldown::{v6}::s)
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[180].base_global_cooldown);
        }

        /// <summary>
        /// Evaluates component 0 of entry 180 at rl.
        /// </summary>
        private static string v0_AirField(int rl)
        {
            //Variable (force::{v0}::N)
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[180].component_data[0].calculation_function(rl));
        }

        /// <summary>
        /// Evaluates component 1 of entry 180 at rl.
        /// </summary>
        private static string v3_AirField(int rl)
        {
            //Variable (damage::{v3}::SAP)
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[180].component_data[1].calculation_function(rl));
        }

        /// <summary>
        /// Reads buff entry 122's duration rather than a spell entry and ignores rl.
        /// </summary>
        private static string v4_AirField(int rl)
        {
            //Variable (%s::{v4}::%s)
            return uber_Misc.ToString(MasterSpellObject.master_buff_list[122].buff_duration);
        }

        /// <summary>
        /// Evaluates component 2 of entry 180 at rl.
        /// </summary>
        private static string v2_AirField(int rl)
        {
            //Variable (time::{v2}::s)
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[180].component_data[2].calculation_function(rl));
        }

        private static Spell spell_CrowdCrasher(Updatable owner, bool setup, int unique_id_override)
        {
            // Returns a fresh Spell_CrowdCrasher built from the three arguments unchanged.
            return new Spell_CrowdCrasher(owner,setup,unique_id_override);
        }

        private static float range_CrowdCrasher(int rl)
        {
            // rl 5 gives 5.5 + 1.5 = 7.
            return 5.5f + 0.3f * rl;
        }

        private static float effect_range_CrowdCrasher(int rl)
        {
            // Same values as range_CrowdCrasher at each level.
            return 5.5f + 0.3f * rl;
        }

        private static float _pull_ratio_CrowdCrasher(int rl)
        {
            // rl 10 gives 0.5.
            return 0.4f + 0.01f * rl;
        }

        private static float pull_ratio_CrowdCrasher(int rl)
        {
            // Same values as _pull_ratio_CrowdCrasher; the two differ only by the leading
            // underscore in the name.
            return 0.4f + 0.01f * rl;
        }

        private static float minimum_pull_CrowdCrasher(int rl)
        {
            // Int arithmetic widened on return: rl 5 gives 15.
            return 10 + 1 * rl;
        }

        private static float sustained_damage_duration_CrowdCrasher(int rl)
        {
            // rl 4 gives 10 + 2 = 12.
            return 10 + 0.5f * rl;
        }
        #endregion

        #region CrowdCrasher texts, Fireball factory and formulas

        /// <summary>
        /// CrowdCrasher text indexes spell entry 131 and bullet entry 82.
        /// </summary>
        private static string title_CrowdCrasher(int rl)
        {
            //Title
            return MasterSpellObject.master_spell_list[131].name;
        }

        /// <summary>
        /// Ignores rl; the next five accessors format fields of bullet entry 82, so they are fixed
        /// across levels.
        /// </summary>
        private static string v9_CrowdCrasher(int rl)
        {
            //Variable (damage::{v9}::)
            return uber_Misc.ToString(MasterSpellObject.master_bullet_list[82].base_damage);
        }

        /// <summary>
        /// Formats bullet entry 82's base bullet speed.
        /// </summary>
        private static string v10_CrowdCrasher(int rl)
        {
            //Variable (bullet_speed::{v10}::)
            return uber_Misc.ToString(MasterSpellObject.master_bullet_list[82].base_bullet_speed);
        }

        /// <summary>
        /// Formats bullet entry 82's duration.
        /// </summary>
        private static string v11_CrowdCrasher(int rl)
        {
            //Variable (duration::{v11}::s)
            return uber_Misc.ToString(MasterSpellObject.master_bullet_list[82].duration);
        }

        /// <summary>
        /// Formats bullet entry 82's base density.
        /// </summary>
        private static string v12_CrowdCrasher(int rl)
        {
            //Variable (density::{v12}::)
            return uber_Misc.ToString(MasterSpellObject.master_bullet_list[82].base_density);
        }

        /// <summary>
        /// Formats bullet entry 82's base bullet size.
        /// </summary>
        private static string v13_CrowdCrasher(int rl)
        {
            //Variable (size::{v13}::)
            return uber_Misc.ToString(MasterSpellObject.master_bullet_list[82].base_bullet_size);
        }

        /// <summary>
        /// Ignores rl; formats spell entry 131's base cooldown.
        /// </summary>
        private static string v4_CrowdCrasher(int rl)
        {
            //Variable (cooldown::{v4}::s)
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[131].base_cooldown);
        }

        /// <summary>
        /// Ignores rl; formats spell entry 131's base global cooldown.
        /// </summary>
        private static string v5_CrowdCrasher(int rl)
        {
            //Variable (cooldown::{v5}::s)
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[131].base_global_cooldown);
        }

        /// <summary>
        /// Evaluates component 0 of entry 131 at rl.
        /// </summary>
        private static string v6_CrowdCrasher(int rl)
        {
            //Variable (damage::{v6}::SAP)
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[131].component_data[0].calculation_function(rl));
        }

        /// <summary>
        /// Evaluates component 1 of entry 131 at rl.
        /// </summary>
        private static string v3_CrowdCrasher(int rl)
        {
            //Variable (time::{v3}::s)
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[131].component_data[1].calculation_function(rl));
        }

        /// <summary>
        /// Evaluates component 2 of entry 131 at rl.
        /// </summary>
        private static string v7_CrowdCrasher(int rl)
        {
            //Variable (drain::{v7}::SAP)
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[131].component_data[2].calculation_function(rl));
        }

        /// <summary>
        /// Returns a string literal with no catalogue lookup, so changes to entry 131 do not affect
        /// this text.
        /// </summary>
        private static string v8_CrowdCrasher(int rl)
        {
            //Variable (reduction::{v8}::%)
            return "-1%";
        }

        /// <summary>
        /// This factory for Fireball builds a Spell_FlameDevil, tied to catalogue entry 57.
        /// </summary>
        private static Spell spell_Fireball(Updatable owner, bool setup, int unique_id_override)
        {
            return new Spell_FlameDevil(owner,setup,unique_id_override);
        }

        private static float charge_time_Fireball(int rl)
        {
            // rl 4 gives 6 + 2 = 8.
            return 6 + 0.5f * rl;
        }

        private static float range_Fireball(int rl)
        {
            // Same values as charge_time_Fireball at each level.
            return 6 + 0.5f * rl;
        }

        private static float fireball_max_sap_Fireball(int rl)
        {
            // rl 10 gives 170.
            return 100 + 7f * rl;
        }

        private static float base_fireball_max_sap_Fireball(int rl)
        {
            // Same values as fireball_max_sap_Fireball at each level.
            return 100 + 7f * rl;
        }

        private static float energy_reduction_Fireball(int rl)
        {
            // rl 5 gives 0.8 − 0.2 = 0.6; the result reaches zero at rl 20.
            return 0.8f - 0.04f * rl;
        }

        private static float base_energy_reduction_Fireball(int rl)
        {
            // Same values as energy_reduction_Fireball at each level.
            return 0.8f - 0.04f * rl;
        }
        #endregion

        #region Fireball texts, RemoteDevils factory and formulas

        /// <summary>
        /// Fireball text indexes spell entry 57 and bullet entry 16.
        /// </summary>
        private static string title_Fireball(int rl)
        {
            //Title
            return MasterSpellObject.master_spell_list[57].name;
        }

        /// <summary>
        /// Evaluates component 0 of entry 57 at rl.
        /// </summary>
        private static string v0_Fireball(int rl)
        {
            //Variable (charge_time::{v0}::s)
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[57].component_data[0].calculation_function(rl));
        }

        /// <summary>
        /// Evaluates component 1 of entry 57 at rl.
        /// </summary>
        private static string v1_Fireball(int rl)
        {
            //Variable (charge_time::{v1}::s)
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[57].component_data[1].calculation_function(rl));
        }

        /// <summary>
        /// Formats bullet entry 16's duration and ignores rl.
        /// </summary>
        private static string v6_Fireball(int rl)
        {
            //Variable (cooldown::{v6}::s)
            return uber_Misc.ToString(MasterSpellObject.master_bullet_list[16].duration);
        }

        /// <summary>
        /// Formats bullet entry 16's base density and ignores rl.
        /// </summary>
        private static string v7_Fireball(int rl)
        {
            //Variable (cooldown::{v7}::s)
            return uber_Misc.ToString(MasterSpellObject.master_bullet_list[16].base_density);
        }

        /// <summary>
        /// Formats bullet entry 16's base bullet size and ignores rl.
        /// </summary>
        private static string v8_Fireball(int rl)
        {
            //Variable (cooldown::{v8}::s)
            return uber_Misc.ToString(MasterSpellObject.master_bullet_list[16].base_bullet_size);
        }

        /// <summary>
        /// Evaluates component 2 of entry 57 at rl.
        /// </summary>
        private static string v3_Fireball(int rl)
        {
            //Variable (cooldown::{v3}::s)
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[57].component_data[2].calculation_function(rl));
        }

        /// <summary>
        /// Ignores rl; formats entry 57's base global cooldown.
        /// </summary>
        private static string v13_Fireball(int rl)
        {
            //Variable (cooldown::{v13}::s)
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[57].base_global_cooldown);
        }

        private static Spell spell_RemoteDevils(Updatable owner, bool setup, int unique_id_override)
        {
            // Returns a fresh Spell_RemoteDevils built from the three arguments unchanged.
            return new Spell_RemoteDevils(owner,setup,unique_id_override);
        }

        private static float range_RemoteDevils(int rl)
        {
            // rl 10 gives 6 + 2 = 8.
            return 6 + 0.2f * rl;
        }

        private static float effect_range_RemoteDevils(int rl)
        {
            // The step is 0.1 against the range's 0.2, so at rl 10 this gives 7 while the range
            // gives 8.
            return 6 + 0.1f * rl;
        }

        private static float cooldown_RemoteDevils(int rl)
        {
            // rl 10 gives 0.6.
            return 0.3f + 0.03f * rl;
        }

        private static float max_ep_RemoteDevils(int rl)
        {
            // rl 10 gives 0.4.
            return 0.3f + 0.01f * rl;
        }

        private static float hitpoint_base_RemoteDevils(int rl)
        {
            // Int arithmetic widened on return: rl 4 gives 20.
            return 16 + rl;
        }

        private static float control_time_RemoteDevils(int rl)
        {
            // The subtraction runs before rounding: rl 3 passes 16 − 1.2 = 14.8 to
            // uber_Misc.Round, so the 0.4 step per level is not rounded on its own.
            return UberLibrary.uber_Misc.Round(16 - 0.4f * rl);
        }
        #endregion

        #region RemoteDevils texts, TranquilTwigs factory

        /// <summary>
        /// RemoteDevils text indexes spell entry 310 and bullet entry 215.
        /// </summary>
        private static string title_RemoteDevils(int rl)
        {
            //Title
            return MasterSpellObject.master_spell_list[310].name;
        }

        /// <summary>
        /// Evaluates component 0 of entry 310 at rl.
        /// </summary>
        private static string v0_RemoteDevils(int rl)
        {
            //Variable (num_eskas::{v0}::(extra_eskas))
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[310].component_data[0].calculation_function(rl));
        }

        /// <summary>
        /// Formats bullet entry 215's base bullet speed and ignores rl.
        /// </summary>
        private static string v1_RemoteDevils(int rl)
        {
            //Variable (bullet_speed::{v1}::(mpm))
            return uber_Misc.ToString(MasterSpellObject.master_bullet_list[215].base_bullet_speed);
        }

        /// <summary>
        /// Formats bullet entry 215's duration and ignores rl.
        /// </summary>
        private static string v2_RemoteDevils(int rl)
        {
            //Variable (duration::{v2}::s)
            return uber_Misc.ToString(MasterSpellObject.master_bullet_list[215].duration);
        }

        /// <summary>
        /// Formats bullet entry 215's base density and ignores rl.
        /// </summary>
        private static string v3_RemoteDevils(int rl)
        {
            //Variable (density::{v3}::)
            return uber_Misc.ToString(MasterSpellObject.master_bullet_list[215].base_density);
        }

        /// <summary>
        /// Evaluates component 1 of entry 310 at rl.
        /// </summary>
        private static string v7_RemoteDevils(int rl)
        {
            //Variable (%s::{v7}::%s)
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[310].component_data[1].calculation_function(rl));
        }

        /// <summary>
        /// Ignores rl; formats entry 310's base cooldown.
        /// </summary>
        private static string v4_RemoteDevils(int rl)
        {
            //Variable (cooldown::{v4}::s)
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[310].base_cooldown);
        }

        /// <summary>
        /// Ignores rl; formats entry 310's base global cooldown.
        /// </summary>
        private static string v5_RemoteDevils(int rl)
        {
            //Variable (cooldown::{v5}::s)
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[310].base_global_cooldown);
        }

        /// <summary>
        /// Evaluates component 2 of entry 310 at rl.
        /// </summary>
        private static string v6_RemoteDevils(int rl)
        {
            //Variable (cost::{v6}::per_eska)
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[310].component_data[2].calculation_function(rl));
        }

        private static Spell spell_TranquilTwigs(Updatable owner, bool setup, int unique_id_override)
        {
            // Returns a fresh Spell_TranquilTwigs built from the three arguments unchanged; unlike
            // the other spells here, this one has no formulas in this block.
            return new Spell_TranquilTwigs(owner,setup,unique_id_override);
        }
        #endregion
    }

}
