/*
 * Supplies per-spell helpers for a run of spells, each taking the spell's level rl. Three kinds
 * recur. A factory builds a new Spell subclass from an owner, a setup flag and an id override.
 * Linear level formulas have the form base plus step times rl, often repeated under a 2 suffix.
 * String getters read a fixed entry of MasterSpellObject's master_spell_list, master_bullet_list
 * or master_buff_list and format it with uber_Misc.ToString. The string getters read those lists
 * when called, so the lists must already hold entries at the indices used here. Nothing clamps the
 * formulas, so falling ones go negative at high levels.
 */
using Krypton;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Runers.Objects;
using Runers.Objects.Spells;
using UberLibrary;

namespace Runers.Utilities
{
    public partial class SpellBulletLibrary
    {
        /// <summary>
        /// Being private static, these helpers can be reached only from code inside
        /// SpellBulletLibrary's partial parts.
        /// </summary>
        private static float getSpawnRate_CardinalTransection(int rl)
        {
            // Spawn rate for Cardinal Transection is 14 at level 0 and grows by one per level, so level 10
            // gives 24.
            return 14f + 1f * (float)rl;
        }

        /// <summary>
        /// Same formula as getSpawnRate_CardinalTransection, so the pair gives equal values at
        /// every level; editing one alone makes them diverge.
        /// </summary>
        private static float getSpawnRate_CardinalTransection2(int rl)
        {
            return 14f + 1f * (float)rl;
        }

        /// <summary>
        /// Returns the name field of spell entry 119, not composed text; rl is unused, so every
        /// level shows the same string.
        /// </summary>
        private static string getCardinalTransection_0_description(int rl)
        {
            return MasterSpellObject.master_spell_list[119].name;
        }

        /// <summary>
        /// Component getters are the only string getters here that use rl: it is passed to that
        /// component's calculation_function and the result is formatted. This one reads component
        /// 1, so spell entry 119 must hold at least two components.
        /// </summary>
        private static string getCardinalTransection_component1(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[119].component_data[1].calculation_function(rl));
        }

        /// <summary>
        /// The bullet getters for this spell read entry 72 of master_bullet_list, while its spell
        /// getters read spell entry 119. The stored base value is shown as is and rl is ignored, so
        /// level does not change the text.
        /// </summary>
        private static string getCardinalTransection_bulletSpeed(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_bullet_list[72].base_bullet_speed);
        }

        private static string getCardinalTransection_bulletDuration(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_bullet_list[72].duration);
        }

        private static string getCardinalTransection_bulletDensity(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_bullet_list[72].base_density);
        }

        private static string getCardinalTransection_bulletSize(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_bullet_list[72].base_bullet_size);
        }

        private static string getCardinalTransection_component0(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[119].component_data[0].calculation_function(rl));
        }

        /// <summary>
        /// Shows base_global_cooldown as stored, with no level scaling, unlike the component
        /// getters.
        /// </summary>
        private static string getCardinalTransection_globalCD(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[119].base_global_cooldown);
        }

        /// <summary>
        /// Reads component 2, so spell entry 119 needs at least three components for this getter to
        /// succeed.
        /// </summary>
        private static string getCardinalTransection_component2(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[119].component_data[2].calculation_function(rl));
        }

        /// <summary>
        /// Builds a fresh Spell_Current on each call and passes owner, setup and unique_id_override
        /// through unchanged; callers receive it typed as the Spell base class.
        /// </summary>
        private static Spell getCurrent_spell(Updatable owner, bool setup, int unique_id_override)
        {
            return new Spell_Current(owner, setup, unique_id_override);
        }

        /// <summary>
        /// Bullet duration falls by 0.4 per level: 6 at level 0, 2 at level 10 and 0 at level 15.
        /// It is negative beyond that, since nothing clamps it.
        /// </summary>
        private static float getBulletDuration_Current(int rl)
        {
            return 6f - 0.4f * (float)rl;
        }

        /// <summary>
        /// Same formula as getBulletDuration_Current, so the pair always agrees.
        /// </summary>
        private static float getBulletDuration_Current2(int rl)
        {
            return 6f - 0.4f * (float)rl;
        }

        /// <summary>
        /// Both spawn rate variants give 5 at level 0 and only part once rl is above zero.
        /// </summary>
        private static float getSpawnRate_Current(int rl)
        {
            return 5f + 0.5f * (float)rl;
        }

        private static float getSpawnRate_Current2(int rl)
        {
            // Unlike getSpawnRate_Current, this variant grows by 0.4 per level instead of 0.5.
            // At level 10 the two give 9 and 10, so the paired helpers are not interchangeable.
            return 5f + 0.4f * (float)rl;
        }

        /// <summary>
        /// Both density variants start at 2 at level 0; getDensity_Current2 shows how they part.
        /// </summary>
        private static float getDensity_Current(int rl)
        {
            return 2f + 0.4f * (float)rl;
        }

        private static float getDensity_Current2(int rl)
        {
            // Unlike getDensity_Current, this variant grows by 0.2 per level instead of 0.4.
            // At level 10 the two give 4 and 6.
            return 2f + 0.2f * (float)rl;
        }

        /// <summary>
        /// Spell entry 117 backs every Current spell getter, and bullet entry 70 backs its bullet
        /// getters.
        /// </summary>
        private static string getCurrent_0_description(int rl)
        {
            return MasterSpellObject.master_spell_list[117].name;
        }

        private static string getCurrent_component1(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[117].component_data[1].calculation_function(rl));
        }

        private static string getCurrent_bulletSpeed(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_bullet_list[70].base_bullet_speed);
        }

        private static string getCurrent_bulletDuration(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_bullet_list[70].duration);
        }

        private static string getCurrent_bulletDensity(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_bullet_list[70].base_density);
        }

        private static string getCurrent_bulletSize(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_bullet_list[70].base_bullet_size);
        }

        private static string getCurrent_component0(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[117].component_data[0].calculation_function(rl));
        }

        private static string getCurrent_globalCD(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[117].base_global_cooldown);
        }

        private static string getCurrent_component2(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[117].component_data[2].calculation_function(rl));
        }

        /// <summary>
        /// Constructs a new Spell_Disembolden per call, passing the arguments through.
        /// </summary>
        private static Spell getDisembolden_spell(Updatable owner, bool setup, int unique_id_override)
        {
            return new Spell_Disembolden(owner, setup, unique_id_override);
        }

        /// <summary>
        /// Radius grows by one per level, giving 10 at level 0 and 20 at level 10. The 2 variant
        /// uses the same formula.
        /// </summary>
        private static float getRadius_Disembolden(int rl)
        {
            return 10f + 1f * (float)rl;
        }

        private static float getRadius_Disembolden2(int rl)
        {
            return 10f + 1f * (float)rl;
        }

        /// <summary>
        /// Duration drops by one per level: 30 at level 0, 20 at level 10, 0 at level 30, and
        /// negative after that.
        /// </summary>
        private static float getDuration_Disembolden(int rl)
        {
            return 30f - 1f * (float)rl;
        }

        private static float getDuration_Disembolden2(int rl)
        {
            return 30f - 1f * (float)rl;
        }

        /// <summary>
        /// Disembolden's spell getters read spell entry 122. Its buff values come from
        /// master_buff_list rather than from any bullet entry.
        /// </summary>
        private static string getDisembolden_0_description(int rl)
        {
            return MasterSpellObject.master_spell_list[122].name;
        }

        private static string getDisembolden_component1(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[122].component_data[1].calculation_function(rl));
        }

        private static string getDisembolden_globalCD(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[122].base_global_cooldown);
        }

        private static string getDisembolden_component0(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[122].component_data[0].calculation_function(rl));
        }

        /// <summary>
        /// Reads the cooldown of buff entry 57, while getDisembolden_buffBulletSpeed reads entry
        /// 56, so the two buff getters show fields of different buff entries.
        /// </summary>
        private static string getDisembolden_buffCooldown(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_buff_list[57].cooldown);
        }

        private static string getDisembolden_buffBulletSpeed(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_buff_list[56].bullet_speed);
        }

        /// <summary>
        /// Constructs a new Spell_Implosion per call, passing the arguments through.
        /// </summary>
        private static Spell getImplosion_spell(Updatable owner, bool setup, int unique_id_override)
        {
            return new Spell_Implosion(owner, setup, unique_id_override);
        }

        /// <summary>
        /// Range grows by 2 per level: 40 at level 0 and 60 at level 10. The 2 variant matches.
        /// </summary>
        private static float getRange_Implosion(int rl)
        {
            return 40f + 2f * (float)rl;
        }

        private static float getRange_Implosion2(int rl)
        {
            return 40f + 2f * (float)rl;
        }

        /// <summary>
        /// Distance falls by one per level from 40 and reaches 0 at level 40. Range and distance
        /// both start at 40 but move in opposite directions, so at level 10 range is 60 and
        /// distance is 30.
        /// </summary>
        private static float getDistance_Implosion(int rl)
        {
            return 40f - 1f * (float)rl;
        }

        private static float getDistance_Implosion2(int rl)
        {
            return 40f - 1f * (float)rl;
        }

        /// <summary>
        /// Falls by 0.1 per level: 5 at level 0, 4 at level 10, 0 at level 50. Because 0.1f is not
        /// exact in binary floating point, results may differ slightly from these decimal figures.
        /// </summary>
        private static float getDuration_Implosion(int rl)
        {
            return 5f - 0.1f * (float)rl;
        }

        private static float getDuration_Implosion2(int rl)
        {
            return 5f - 0.1f * (float)rl;
        }

        /// <summary>
        /// Implosion's getters all read spell entry 123. Only its name and components 0 to 2 are
        /// formatted, so the entry needs at least three components.
        /// </summary>
        private static string getImplosion_0_description(int rl)
        {
            return MasterSpellObject.master_spell_list[123].name;
        }

        private static string getImplosion_component0(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[123].component_data[0].calculation_function(rl));
        }

        private static string getImplosion_component1(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[123].component_data[1].calculation_function(rl));
        }

        private static string getImplosion_component2(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[123].component_data[2].calculation_function(rl));
        }

        /// <summary>
        /// Constructs a new Spell_Reality_Shift per call, passing the arguments through.
        /// </summary>
        private static Spell getRealityShift_spell(Updatable owner, bool setup, int unique_id_override)
        {
            return new Spell_Reality_Shift(owner, setup, unique_id_override);
        }

        /// <summary>
        /// Grows by 0.25 per level: 6 at level 0 and 8.5 at level 10. The 2 variant matches.
        /// </summary>
        private static float getMaxSteal_RealityShift(int rl)
        {
            return 6f + 0.25f * (float)rl;
        }

        private static float getMaxSteal_RealityShift2(int rl)
        {
            return 6f + 0.25f * (float)rl;
        }

        /// <summary>
        /// Interval shrinks by 0.04 per level: 0.5 at level 0 and 0.1 at level 10. Since 0.5
        /// divided by 0.04 is 12.5, level 12 gives about 0.02 and level 13 is already below zero.
        /// </summary>
        private static float getInterval_RealityShift(int rl)
        {
            return 0.5f - 0.04f * (float)rl;
        }

        private static float getInterval_RealityShift2(int rl)
        {
            return 0.5f - 0.04f * (float)rl;
        }

        /// <summary>
        /// Range falls by 0.5 per level: 15 at level 0, 10 at level 10 and 0 at level 30.
        /// </summary>
        private static float getRange_RealityShift(int rl)
        {
            return 15f - 0.5f * (float)rl;
        }

        private static float getRange_RealityShift2(int rl)
        {
            return 15f - 0.5f * (float)rl;
        }

        /// <summary>
        /// Reality Shift getters read spell entry 124, formatting its name, global cooldown and
        /// components 0 to 2.
        /// </summary>
        private static string getRealityShift_0_description(int rl)
        {
            return MasterSpellObject.master_spell_list[124].name;
        }

        private static string getRealityShift_component2(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[124].component_data[2].calculation_function(rl));
        }

        private static string getRealityShift_globalCD(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[124].base_global_cooldown);
        }

        private static string getRealityShift_component1(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[124].component_data[1].calculation_function(rl));
        }

        private static string getRealityShift_component0(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[124].component_data[0].calculation_function(rl));
        }

        /// <summary>
        /// Constructs a new Spell_Soul_Steal per call, passing the arguments through.
        /// </summary>
        private static Spell getSoulSteal_spell(Updatable owner, bool setup, int unique_id_override)
        {
            return new Spell_Soul_Steal(owner, setup, unique_id_override);
        }

        /// <summary>
        /// Gives 5 at level 0 and 10 at level 10, the same formula as getSpawnRate_Current.
        /// </summary>
        private static float getMaxSpawnRate_SoulSteal(int rl)
        {
            return 5f + 0.5f * (float)rl;
        }

        private static float getMaxSpawnRate_SoulSteal2(int rl)
        {
            return 5f + 0.5f * (float)rl;
        }

        /// <summary>
        /// Density falls by 0.1 per level: 1.5 at level 0, 0.5 at level 10 and 0 at level 15.
        /// </summary>
        private static float getDensity_SoulSteal(int rl)
        {
            return 1.5f - 0.1f * (float)rl;
        }

        private static float getDensity_SoulSteal2(int rl)
        {
            return 1.5f - 0.1f * (float)rl;
        }

        private static string getSoulSteal_0_description(int rl)
        {
            return MasterSpellObject.master_spell_list[125].name;
        }

        /// <summary>
        /// Soul Steal's bullet getters read entry 74 of master_bullet_list, and its spell getters
        /// read spell entry 125.
        /// </summary>
        private static string getSoulSteal_baseDamage(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_bullet_list[74].base_damage);
        }

        private static string getSoulSteal_bulletSpeed(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_bullet_list[74].base_bullet_speed);
        }

        private static string getSoulSteal_bulletDuration(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_bullet_list[74].duration);
        }

        /// <summary>
        /// Shows base_cooldown, a separate field from the base_global_cooldown that
        /// getSoulSteal_globalCD shows.
        /// </summary>
        private static string getSoulSteal_cooldown(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[125].base_cooldown);
        }

        private static string getSoulSteal_globalCD(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[125].base_global_cooldown);
        }

        /// <summary>
        /// Returns a fixed literal, so it ignores both rl and the master lists, and editing master
        /// data does not change this text. The damage2 and damage3 variants return the same
        /// literal.
        /// </summary>
        private static string getSoulSteal_damage(int rl)
        {
            return "2.5%";
        }

        private static string getSoulSteal_damage2(int rl)
        {
            return "2.5%";
        }

        private static string getSoulSteal_damage3(int rl)
        {
            return "2.5%";
        }

        private static string getSoulSteal_component0(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[125].component_data[0].calculation_function(rl));
        }

        /// <summary>
        /// Constructs a new Spell_Featherweight per call, passing the arguments through.
        /// </summary>
        private static Spell getFeatherweight_spell(Updatable owner, bool setup, int unique_id_override)
        {
            return new Spell_Featherweight(owner, setup, unique_id_override);
        }

        /// <summary>
        /// Starts at 10 and grows by 0.5 per level, giving 15 at level 10. The 2 variant matches.
        /// </summary>
        private static float getMaxSpawnRate_Featherweight(int rl)
        {
            return 10f + 0.5f * (float)rl;
        }

        private static float getMaxSpawnRate_Featherweight2(int rl)
        {
            return 10f + 0.5f * (float)rl;
        }

        /// <summary>
        /// Density falls by 0.02 per level: 0.7 at level 0, 0.5 at level 10 and 0 at level 35.
        /// </summary>
        private static float getDensity_Featherweight(int rl)
        {
            return 0.7f - 0.02f * (float)rl;
        }

        private static float getDensity_Featherweight2(int rl)
        {
            return 0.7f - 0.02f * (float)rl;
        }

        /// <summary>
        /// Featherweight's spell getters read spell entry 126, and its buff getters read buff entry
        /// 62.
        /// </summary>
        private static string getFeatherweight_0_description(int rl)
        {
            return MasterSpellObject.master_spell_list[126].name;
        }

        private static string getFeatherweight_cooldown(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[126].base_cooldown);
        }

        private static string getFeatherweight_globalCD(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[126].base_global_cooldown);
        }

        private static string getFeatherweight_component1(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[126].component_data[1].calculation_function(rl));
        }

        private static string getFeatherweight_component0(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[126].component_data[0].calculation_function(rl));
        }

        /// <summary>
        /// Reads the density of buff entry 62. getFeatherweight_buffDuration reads buff_duration
        /// from the same entry, so both texts describe one buff.
        /// </summary>
        private static string getFeatherweight_buffDensity(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_buff_list[62].density);
        }

        private static string getFeatherweight_buffDuration(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_buff_list[62].buff_duration);
        }

        /// <summary>
        /// Constructs a new Spell_Boon_Transfusion per call, passing the arguments through.
        /// </summary>
        private static Spell getBoonTransfusion_spell(Updatable owner, bool setup, int unique_id_override)
        {
            return new Spell_Boon_Transfusion(owner, setup, unique_id_override);
        }

        /// <summary>
        /// Grows by 0.75 per level: 8 at level 0 and 15.5 at level 10.
        /// </summary>
        private static float getMaxSpawnRate_BoonTransfusion(int rl)
        {
            return 8f + 0.75f * (float)rl;
        }

        private static float getMaxSpawnRate_BoonTransfusion2(int rl)
        {
            return 8f + 0.75f * (float)rl;
        }

        /// <summary>
        /// The int literal 10 is promoted to float before the subtraction. Speed is 10 at level 0,
        /// 6 at level 10 and 0 at level 25.
        /// </summary>
        private static float getBulletSpeed_BoonTransfusion(int rl)
        {
            return 10 - 0.4f * (float)rl;
        }

        private static float getBulletSpeed_BoonTransfusion2(int rl)
        {
            return 10 - 0.4f * (float)rl;
        }

        /// <summary>
        /// Mitigation grows by 3 per level: 10 at level 0 and 40 at level 10.
        /// </summary>
        private static float getDualMitigation_BoonTransfusion(int rl)
        {
            return 10f + 3f * (float)rl;
        }

        /// <summary>
        /// Grows by one per level: 10 at level 0 and 20 at level 10. It starts equal to the dual
        /// mitigation but rises a third as fast.
        /// </summary>
        private static float getDualDensity_BoonTransfusion(int rl)
        {
            return 10f + 1f * (float)rl;
        }

        /// <summary>
        /// Boon Transfusion getters read spell entry 138.
        /// </summary>
        private static string getBoonTransfusion_0_description(int rl)
        {
            return MasterSpellObject.master_spell_list[138].name;
        }

        /// <summary>
        /// Formats component 2 at level rl, so the mitigation text comes from the entry's third
        /// component, not from a field of its own.
        /// </summary>
        private static string getBoonTransfusion_mitigation(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[138].component_data[2].calculation_function(rl));
        }

        private static string getBoonTransfusion_component0(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[138].component_data[0].calculation_function(rl));
        }

        private static string getBoonTransfusion_component1(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[138].component_data[1].calculation_function(rl));
        }

        private static string getBoonTransfusion_globalCD(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[138].base_global_cooldown);
        }

        /// <summary>
        /// Constructs a new Spell_Curse_Transfusion per call, passing the arguments through.
        /// </summary>
        private static Spell getCurseTransfusion_spell(Updatable owner, bool setup, int unique_id_override)
        {
            return new Spell_Curse_Transfusion(owner, setup, unique_id_override);
        }

        /// <summary>
        /// Same formula as the Boon Transfusion spawn rate, so the two spells match at every level:
        /// 15.5 at level 10.
        /// </summary>
        private static float getMaxSpawnRate_CurseTransfusion(int rl)
        {
            return 8f + 0.75f * (float)rl;
        }

        private static float getMaxSpawnRate_CurseTransfusion2(int rl)
        {
            return 8f + 0.75f * (float)rl;
        }

        private static float getBulletSpeed_CurseTransfusion(int rl)
        {
            // Same shape as the Boon Transfusion bullet speed: 10 at level 0, 6 at level 10, zero
            // at level 25.
            return 10 - 0.4f * (float)rl;
        }

        private static float getBulletSpeed_CurseTransfusion2(int rl)
        {
            return 10 - 0.4f * (float)rl;
        }

        /// <summary>
        /// Same as the Boon Transfusion dual mitigation, giving 40 at level 10.
        /// </summary>
        private static float getDualMitigation_CurseTransfusion(int rl)
        {
            return 10f + 3f * (float)rl;
        }

        private static float getDualDensity_CurseTransfusion(int rl)
        {
            return 10f + 1f * (float)rl;
        }

        /// <summary>
        /// Curse Transfusion getters read spell entry 142. They mirror the Boon Transfusion
        /// getters, with mitigation on component 2 and the others on components 0 and 1.
        /// </summary>
        private static string getCurseTransfusion_0_description(int rl)
        {
            return MasterSpellObject.master_spell_list[142].name;
        }

        private static string getCurseTransfusion_mitigation(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[142].component_data[2].calculation_function(rl));
        }

        private static string getCurseTransfusion_component0(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[142].component_data[0].calculation_function(rl));
        }

        private static string getCurseTransfusion_component1(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[142].component_data[1].calculation_function(rl));
        }

        private static string getCurseTransfusion_globalCD(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[142].base_global_cooldown);
        }

        /// <summary>
        /// Constructs a new Spell_Wild_Forecast per call, passing the arguments through.
        /// </summary>
        private static Spell getWildForecast_spell(Updatable owner, bool setup, int unique_id_override)
        {
            return new Spell_Wild_Forecast(owner, setup, unique_id_override);
        }

        /// <summary>
        /// Adds rl as an int and converts the sum to float on return, so the result is a whole
        /// number: 5 at level 0 and 15 at level 10.
        /// </summary>
        private static float getSpawnRate_WildForecast(int rl)
        {
            return 5 + rl;
        }

        private static float getMaxSpawnRate_WildForecast(int rl)
        {
            // This max rate grows at half the pace of getSpawnRate_WildForecast. At level 10 the max
            // is 10 while the spawn rate is 15.
            return 5f + 0.5f * (float)rl;
        }

        /// <summary>
        /// Density grows by 0.1 per level: 2 at level 0 and 3 at level 10.
        /// </summary>
        private static float getDensity_WildForecast(int rl)
        {
            return 2f + 0.1f * (float)rl;
        }

        private static float getDensity_WildForecast2(int rl)
        {
            return 2f + 0.1f * (float)rl;
        }

        /// <summary>
        /// Falls by 0.02 per level: 0.7 at level 0, 0.5 at level 10 and 0 at level 35. This is the
        /// same shape as getDensity_Featherweight.
        /// </summary>
        private static float getBulletDuration_WildForecast(int rl)
        {
            return 0.7f - 0.02f * (float)rl;
        }

        private static float getBulletDuration_WildForecast2(int rl)
        {
            return 0.7f - 0.02f * (float)rl;
        }

        /// <summary>
        /// Wild Forecast's spell getters read spell entry 144, and its base damage getters read
        /// bullet entries 93, 95 and 94.
        /// </summary>
        private static string getWildForecast_0_description(int rl)
        {
            return MasterSpellObject.master_spell_list[144].name;
        }

        private static string getWildForecast_0_baseDamage(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_bullet_list[93].base_damage);
        }

        /// <summary>
        /// Suffix 1 reads bullet entry 95 and suffix 2 reads entry 94, so the suffix order does not
        /// follow list order.
        /// </summary>
        private static string getWildForecast_0_baseDamage1(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_bullet_list[95].base_damage);
        }

        private static string getWildForecast_0_baseDamage2(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_bullet_list[94].base_damage);
        }

        private static string getWildForecast_0_damage(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[144].component_data[0].calculation_function(rl));
        }

        private static string getWildForecast_0_cooldown(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[144].base_cooldown);
        }

        private static string getWildForecast_0_globalCD(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[144].base_global_cooldown);
        }

        /// <summary>
        /// The density and dualMitigation getters format components 1 and 2 of entry 144 at level
        /// rl. The damage getter uses component 0.
        /// </summary>
        private static string getWildForecast_1_density(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[144].component_data[1].calculation_function(rl));
        }

        private static string getWildForecast_1_dualMitigation(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[144].component_data[2].calculation_function(rl));
        }

        /// <summary>
        /// Builds a Spell_Weaken_Soul, so looking for a spell class named after SpellStrip will not
        /// find what this factory creates.
        /// </summary>
        private static Spell getSpellStrip_0_spell(Updatable owner, bool setup, int unique_id_override)
        {
            return new Spell_Weaken_Soul(owner, setup, unique_id_override);
        }

        /// <summary>
        /// Grows by 0.02 per level: 1 at level 0 and 1.2 at level 10.
        /// </summary>
        private static float getBuffSpeed_SpellStrip(int rl)
        {
            return 1f + 0.02f * (float)rl;
        }

        private static float getBuffSpeed_SpellStrip2(int rl)
        {
            return 1f + 0.02f * (float)rl;
        }

        /// <summary>
        /// Falls by one per level: 45 at level 0, 35 at level 10 and 0 at level 45.
        /// </summary>
        private static float getRange_SpellStrip(int rl)
        {
            return 45f - 1f * (float)rl;
        }

        private static float getRange_SpellStrip2(int rl)
        {
            return 45f - 1f * (float)rl;
        }

        /// <summary>
        /// Grows by 0.75 per level: 7 at level 0 and 14.5 at level 10.
        /// </summary>
        private static float getDonorMax_SpellStrip(int rl)
        {
            return 7f + 0.75f * (float)rl;
        }

        private static float getDonorMax_SpellStrip2(int rl)
        {
            return 7f + 0.75f * (float)rl;
        }

        /// <summary>
        /// SpellStrip getters read spell entry 146. donorMax reads component 0, buffSpeed component
        /// 1 and range component 2.
        /// </summary>
        private static string getSpellStrip_0_description(int rl)
        {
            return MasterSpellObject.master_spell_list[146].name;
        }

        private static string getSpellStrip_buffSpeed(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[146].component_data[1].calculation_function(rl));
        }

        private static string getSpellStrip_globalCD(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[146].base_global_cooldown);
        }

        private static string getSpellStrip_range(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[146].component_data[2].calculation_function(rl));
        }

        private static string getSpellStrip_donorMax(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[146].component_data[0].calculation_function(rl));
        }

        /// <summary>
        /// Returns a fixed literal that ignores rl and the master lists.
        /// </summary>
        private static string getSpellStrip_debuffSpeed(int rl)
        {
            return "-6";
        }

        /// <summary>
        /// Constructs a new Spell_Temporal_Shift per call, passing the arguments through.
        /// </summary>
        private static Spell getTemporalShift_spell(Updatable owner, bool setup, int unique_id_override)
        {
            return new Spell_Temporal_Shift(owner, setup, unique_id_override);
        }

        /// <summary>
        /// Burst range falls by one per level: 40 at level 0, 30 at level 10 and 0 at level 40.
        /// </summary>
        private static float getBurstRange_TemporalShift(int rl)
        {
            return 40f - 1f * (float)rl;
        }

        private static float getBurstRange_TemporalShift2(int rl)
        {
            return 40f - 1f * (float)rl;
        }

        /// <summary>
        /// Equals rl as a float, so level 0 gives 0 and level 10 gives 10.
        /// </summary>
        private static float getBurstAmount_TemporalShift(int rl)
        {
            return 0f + 1f * (float)rl;
        }

        /// <summary>
        /// Both terms are zero, so this returns 0 at every level.
        /// </summary>
        private static float getBurstDecay_TemporalShift(int rl)
        {
            return 0f + 0f * (float)rl;
        }

        /// <summary>
        /// Temporal Shift getters read spell entry 149, formatting its name, global cooldown and
        /// components 0 and 1.
        /// </summary>
        private static string getTemporalShift_0_description(int rl)
        {
            return MasterSpellObject.master_spell_list[149].name;
        }

        private static string getTemporalShift_component0(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[149].component_data[0].calculation_function(rl));
        }

        private static string getTemporalShift_globalCD(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[149].base_global_cooldown);
        }

        private static string getTemporalShift_component1(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[149].component_data[1].calculation_function(rl));
        }

        /// <summary>
        /// Constructs a new Spell_Expansion per call, passing the arguments through.
        /// </summary>
        private static Spell getExpansion_spell(Updatable owner, bool setup, int unique_id_override)
        {
            return new Spell_Expansion(owner, setup, unique_id_override);
        }

        /// <summary>
        /// Grows by 0.5 per level: 15 at level 0 and 20 at level 10.
        /// </summary>
        private static float getGenesisPerKill_Expansion(int rl)
        {
            return 15f + 0.5f * (float)rl;
        }

        /// <summary>
        /// Grows by 0.5 per level: 10 at level 0 and 15 at level 10.
        /// </summary>
        private static float getMaximumSteal_Expansion(int rl)
        {
            return 10f + 0.5f * (float)rl;
        }

        /// <summary>
        /// Max density is 1.4 at level 0 and 1.6 at level 10. Min density grows by the same 0.02
        /// step from 0.5, so max stays 0.9 above min at every level.
        /// </summary>
        private static float getMaxDensity_Expansion(int rl)
        {
            return 1.4f + 0.02f * (float)rl;
        }

        private static float getMaxDensity_Expansion2(int rl)
        {
            return 1.4f + 0.02f * (float)rl;
        }

        private static float getMinDensity_Expansion(int rl)
        {
            return 0.5f + 0.02f * (float)rl;
        }

        private static float getMinDensity_Expansion2(int rl)
        {
            return 0.5f + 0.02f * (float)rl;
        }

        /// <summary>
        /// Expansion getters read spell entry 154. maxGenesis and maxDensity format components 1
        /// and 2 at level rl, while cooldown and globalCD show stored fields.
        /// </summary>
        private static string getExpansion_0_description(int rl)
        {
            return MasterSpellObject.master_spell_list[154].name;
        }

        private static string getExpansion_cooldown(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[154].base_cooldown);
        }

        private static string getExpansion_globalCD(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[154].base_global_cooldown);
        }

        private static string getExpansion_maxGenesis(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[154].component_data[1].calculation_function(rl));
        }

        private static string getExpansion_maxDensity(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[154].component_data[2].calculation_function(rl));
        }
    }
}
