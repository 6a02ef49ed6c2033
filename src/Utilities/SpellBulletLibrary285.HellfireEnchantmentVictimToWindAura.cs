/*
 * Supplies per-spell helpers for the partial class: factory methods that build spell objects,
 * linear scaling formulas in a main and an Alt form, and text methods that turn master table data
 * into strings. Each text method indexes Objects.MasterSpellObject.master_spell_list or
 * master_bullet_list with a fixed index, so those lists must be filled and long enough before any
 * text method runs, or the indexing throws. Component text methods call whatever
 * calculation_function is stored in the spell's component_data, passing rl through, so the shown
 * number depends on that stored delegate rather than on the formulas here. Base stats such as
 * cooldowns, speed and knockback ignore rl. No helper here stores state; each reads the shared
 * master lists at call time.
 */
using System;
using UberLibrary;
using Microsoft.Xna.Framework;

namespace Runers.Utilities
{
    public partial class SpellBulletLibrary285
    {
        /// <summary>
        /// The Hellfire bullet texts read fixed bullet entry 191 while the component and cooldown
        /// texts read spell entry 265, so both tables must hold those entries. The rl parameter is
        /// unused here and is kept only so the signature matches the other text methods.
        /// </summary>
        private static String HellfireEnchantmentSpeedText(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_bullet_list[191].base_bullet_speed); }
        private static String HellfireEnchantmentDurationText(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_bullet_list[191].duration); }
        private static String HellfireEnchantmentKnockbackText(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_bullet_list[191].base_knockback); }
        /// <summary>
        /// Component texts index component_data at 1 and 2, so that spell's component_data needs at
        /// least three entries. The delegate is evaluated on every call, so the text follows rl
        /// without any caching.
        /// </summary>
        private static String HellfireEnchantmentComponent1Text(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_spell_list[265].component_data[1].calculation_function(rl)); }
        private static String HellfireEnchantmentComponent2Text(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_spell_list[265].component_data[2].calculation_function(rl)); }
        /// <summary>
        /// Reads base_global_cooldown unchanged, so the text is the same at every rl value.
        /// </summary>
        private static String HellfireEnchantmentGlobalCooldownText(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_spell_list[265].base_global_cooldown); }
        /// <summary>
        /// Each factory builds a new spell on every call and hands owner, setup and
        /// unique_id_override through unchanged. Any checks on these arguments happen inside the
        /// constructor, not here.
        /// </summary>
        private static Objects.Spell CreateHellfireEnchantmentVictim(Objects.Updatable owner, bool setup, int unique_id_override) { return new Objects.Spells.Spell_HellfireEnchantmentVictim(owner, setup, unique_id_override); }
        /// <summary>
        /// Flicker's factory follows the same pattern: three arguments forwarded to the
        /// Spell_Flicker constructor.
        /// </summary>
        private static Objects.Spell CreateFlicker(Objects.Updatable owner, bool setup, int unique_id_override) { return new Objects.Spells.Spell_Flicker(owner, setup, unique_id_override); }
        /// <summary>
        /// These formulas are linear in rl: base plus slope times rl. At rl 10 this gives 8 + 0.7
        /// * 10 = 15, and the next one gives 8 + 0.6 * 10 = 14. Float arithmetic means results such
        /// as 0.7f * 3 may not print as an exact decimal.
        /// </summary>
        private static float FlickerComponent0(int rl) { return 8f + 0.7f * rl; }
        /// <summary>
        /// Because the Alt slope is 0.1 lower, the gap between the two forms grows by 0.1 per rl.
        /// At rl 5 the main form gives 11.5 and the Alt form gives 11.
        /// </summary>
        private static float FlickerComponent0Alt(int rl) { return 8f + 0.6f * rl; }
        /// <summary>
        /// At rl 10 the main form gives 0.2 + 0.4 = 0.6 and the Alt form gives 0.2 + 0.1 = 0.3. At
        /// rl 0 both give the base of 0.2.
        /// </summary>
        private static float FlickerComponent1(int rl) { return 0.2f + 0.04f * rl; }
        private static float FlickerComponent1Alt(int rl) { return 0.2f + 0.01f * rl; }
        /// <summary>
        /// Grows by one per rl, so rl 10 gives 21. The Alt form grows at half that rate and gives
        /// 16 at rl 10.
        /// </summary>
        private static float FlickerComponent2(int rl) { return 11f + 1f * rl; }
        private static float FlickerComponent2Alt(int rl) { return 11f + 0.5f * rl; }
        /// <summary>
        /// Returns the name field directly without going through uber_Misc.ToString, and rl has no
        /// effect.
        /// </summary>
        private static String FlickerNameText(int rl) { return Objects.MasterSpellObject.master_spell_list[189].name; }
        private static String FlickerComponent0Text(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_spell_list[189].component_data[0].calculation_function(rl)); }
        /// <summary>
        /// Flicker's texts mix two sources: stat texts read bullet entry 134, while name, cooldown
        /// and component texts read spell entry 189.
        /// </summary>
        private static String FlickerSpeedText(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_bullet_list[134].base_bullet_speed); }
        private static String FlickerComponent1Text(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_spell_list[189].component_data[1].calculation_function(rl)); }
        private static String FlickerKnockbackText(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_bullet_list[134].base_knockback); }
        private static String FlickerSizeText(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_bullet_list[134].base_bullet_size); }
        private static String FlickerCooldownText(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_spell_list[189].base_cooldown); }
        private static String FlickerComponent2Text(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_spell_list[189].component_data[2].calculation_function(rl)); }
        /// <summary>
        /// Builds a new Spell_Hail from the three forwarded arguments.
        /// </summary>
        private static Objects.Spell CreateHail(Objects.Updatable owner, bool setup, int unique_id_override) { return new Objects.Spells.Spell_Hail(owner, setup, unique_id_override); }
        /// <summary>
        /// At rl 10 the main form gives 0.7 + 0.7 = 1.4 and the Alt form gives 0.7 + 0.5 = 1.2.
        /// </summary>
        private static float HailComponent0(int rl) { return 0.7f + 0.07f * rl; }
        private static float HailComponent0Alt(int rl) { return 0.7f + 0.05f * rl; }
        private static float HailComponent1(int rl) { return 3f + 0.19f * rl; }
        /// <summary>
        /// Identical to the main form, so choosing the Alt changes nothing. At rl 10 both give 3 +
        /// 1.9 = 4.9.
        /// </summary>
        private static float HailComponent1Alt(int rl) { return 3f + 0.19f * rl; }
        private static String HailNameText(int rl) { return Objects.MasterSpellObject.master_spell_list[31].name; }
        /// <summary>
        /// Reads base_damage of bullet entry 17 without scaling, so rank changes do not show in
        /// this text.
        /// </summary>
        private static String HailDamageText(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_bullet_list[17].base_damage); }
        private static String HailSpeedText(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_bullet_list[17].base_bullet_speed); }
        private static String HailDurationText(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_bullet_list[17].duration); }
        private static String HailComponent1Text(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_spell_list[31].component_data[1].calculation_function(rl)); }
        private static String HailComponent0Text(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_spell_list[31].component_data[0].calculation_function(rl)); }
        private static String HailCooldownText(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_spell_list[31].base_cooldown); }
        private static String HailGlobalCooldownText(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_spell_list[31].base_global_cooldown); }
        /// <summary>
        /// Builds a new Spell_KineticBolt from the forwarded arguments.
        /// </summary>
        private static Objects.Spell CreateKineticBolt(Objects.Updatable owner, bool setup, int unique_id_override) { return new Objects.Spells.Spell_KineticBolt(owner, setup, unique_id_override); }
        /// <summary>
        /// The main and Alt forms are identical. At rl 5 both give 2.5 + 1 = 3.5.
        /// </summary>
        private static float KineticBoltComponent0(int rl) { return 2.5f + 0.2f * rl; }
        private static float KineticBoltComponent0Alt(int rl) { return 2.5f + 0.2f * rl; }
        private static String KineticBoltNameText(int rl) { return Objects.MasterSpellObject.master_spell_list[25].name; }
        private static String KineticBoltComponent0Text(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_spell_list[25].component_data[0].calculation_function(rl)); }
        private static String KineticBoltSpeedText(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_bullet_list[13].base_bullet_speed); }
        private static String KineticBoltDurationText(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_bullet_list[13].duration); }
        private static String KineticBoltKnockbackText(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_bullet_list[13].base_knockback); }
        private static String KineticBoltSizeText(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_bullet_list[13].base_bullet_size); }
        private static String KineticBoltCooldownText(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_spell_list[25].base_cooldown); }
        private static String KineticBoltGlobalCooldownText(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_spell_list[25].base_global_cooldown); }
        private static Objects.Spell CreateRebound(Objects.Updatable owner, bool setup, int unique_id_override) { return new Objects.Spells.Spell_Rebound(owner, setup, unique_id_override); }
        /// <summary>
        /// Both forms match. At rl 10 they give 4.5 + 4 = 8.5.
        /// </summary>
        private static float ReboundComponent0(int rl) { return 4.5f + 0.4f * rl; }
        private static float ReboundComponent0Alt(int rl) { return 4.5f + 0.4f * rl; }
        /// <summary>
        /// This formula decreases with rl: rl 10 gives 0.5 - 0.15 = 0.35. It reaches zero near rl
        /// 33.3 and goes negative after that, because nothing here clamps it.
        /// </summary>
        private static float ReboundComponent1(int rl) { return 0.5f - 0.015f * rl; }
        private static float ReboundComponent1Alt(int rl) { return 0.5f - 0.015f * rl; }
        /// <summary>
        /// The operands are integers, so the sum is computed in int and only then converted to the
        /// float return type. At rl 3 this gives 180.
        /// </summary>
        private static float ReboundComponent2(int rl) { return 150 + 10 * rl; }
        /// <summary>
        /// Uses the same integer arithmetic at half the slope. At rl 4 this gives 150 + 20 = 170.
        /// </summary>
        private static float ReboundComponent2Alt(int rl) { return 150 + 5 * rl; }
        private static String ReboundNameText(int rl) { return Objects.MasterSpellObject.master_spell_list[206].name; }
        /// <summary>
        /// Rebound's component texts index component_data at 0, 1 and 2 of spell entry 206, while
        /// its stat texts read bullet entry 148.
        /// </summary>
        private static String ReboundComponent0Text(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_spell_list[206].component_data[0].calculation_function(rl)); }
        private static String ReboundComponent2Text(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_spell_list[206].component_data[2].calculation_function(rl)); }
        private static String ReboundDurationText(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_bullet_list[148].duration); }
        private static String ReboundKnockbackText(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_bullet_list[148].base_knockback); }
        private static String ReboundSizeText(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_bullet_list[148].base_bullet_size); }
        private static String ReboundCooldownText(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_spell_list[206].base_cooldown); }
        private static String ReboundGlobalCooldownText(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_spell_list[206].base_global_cooldown); }
        private static String ReboundComponent1Text(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_spell_list[206].component_data[1].calculation_function(rl)); }
        /// <summary>
        /// Builds a new Spell_TemporalRepeater from the forwarded arguments.
        /// </summary>
        private static Objects.Spell CreateTemporalRepeater(Objects.Updatable owner, bool setup, int unique_id_override) { return new Objects.Spells.Spell_TemporalRepeater(owner, setup, unique_id_override); }
        private static float TemporalRepeaterComponent0(int rl) { return 2.5f + 0.2f * rl; }
        private static float TemporalRepeaterComponent0Alt(int rl) { return 2.5f + 0.2f * rl; }
        /// <summary>
        /// Both forms match. At rl 10 they give 20 + 10 = 30.
        /// </summary>
        private static float TemporalRepeaterComponent1(int rl) { return 20f + 1f * rl; }
        private static float TemporalRepeaterComponent1Alt(int rl) { return 20f + 1f * rl; }
        /// <summary>
        /// Decreases by 0.1 per rl: rl 10 gives 3, and the value reaches zero at rl 40 with no
        /// lower bound applied.
        /// </summary>
        private static float TemporalRepeaterComponent2(int rl) { return 4f - 0.1f * rl; }
        private static float TemporalRepeaterComponent2Alt(int rl) { return 4f - 0.1f * rl; }
        private static String TemporalRepeaterNameText(int rl) { return Objects.MasterSpellObject.master_spell_list[232].name; }
        private static String TemporalRepeaterComponent0Text(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_spell_list[232].component_data[0].calculation_function(rl)); }
        /// <summary>
        /// TemporalRepeater's stat texts read bullet entry 166, while its other texts read spell
        /// entry 232.
        /// </summary>
        private static String TemporalRepeaterSpeedText(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_bullet_list[166].base_bullet_speed); }
        private static String TemporalRepeaterDurationText(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_bullet_list[166].duration); }
        private static String TemporalRepeaterKnockbackText(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_bullet_list[166].base_knockback); }
        private static String TemporalRepeaterSizeText(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_bullet_list[166].base_bullet_size); }
        private static String TemporalRepeaterCooldownText(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_spell_list[232].base_cooldown); }
        private static String TemporalRepeaterGlobalCooldownText(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_spell_list[232].base_global_cooldown); }
        private static String TemporalRepeaterComponent1Text(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_spell_list[232].component_data[1].calculation_function(rl)); }
        private static String TemporalRepeaterComponent2Text(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_spell_list[232].component_data[2].calculation_function(rl)); }
        /// <summary>
        /// Builds a new Spell_Supernova from the forwarded arguments.
        /// </summary>
        private static Objects.Spell CreateSupernova(Objects.Updatable owner, bool setup, int unique_id_override) { return new Objects.Spells.Spell_Supernova(owner, setup, unique_id_override); }
        /// <summary>
        /// At rl 10 the main form gives 3 + 6 = 9 and the Alt form gives 3 + 3 = 6, so the gap
        /// widens by 0.3 per rl.
        /// </summary>
        private static float SupernovaComponent0(int rl) { return 3f + 0.6f * rl; }
        private static float SupernovaComponent0Alt(int rl) { return 3f + 0.3f * rl; }
        /// <summary>
        /// At rl 10 the main form gives 22 and the Alt form gives 12 + 3 = 15.
        /// </summary>
        private static float SupernovaComponent1(int rl) { return 12f + 1f * rl; }
        private static float SupernovaComponent1Alt(int rl) { return 12f + 0.3f * rl; }
        /// <summary>
        /// At rl 10 the main form gives 20 + 20 = 40 and the Alt form gives 30.
        /// </summary>
        private static float SupernovaComponent2(int rl) { return 20f + 2f * rl; }
        private static float SupernovaComponent2Alt(int rl) { return 20f + 1f * rl; }
        /// <summary>
        /// Every Supernova text method reads spell entry 122; none of them reads a bullet entry.
        /// </summary>
        private static String SupernovaNameText(int rl) { return Objects.MasterSpellObject.master_spell_list[122].name; }
        private static String SupernovaComponent2Text(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_spell_list[122].component_data[2].calculation_function(rl)); }
        private static String SupernovaComponent0Text(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_spell_list[122].component_data[0].calculation_function(rl)); }
        private static String SupernovaComponent1Text(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_spell_list[122].component_data[1].calculation_function(rl)); }
        private static String SupernovaCooldownText(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_spell_list[122].base_cooldown); }
        private static String SupernovaGlobalCooldownText(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_spell_list[122].base_global_cooldown); }
        /// <summary>
        /// Builds a new Spell_FlashFreeze from the forwarded arguments.
        /// </summary>
        private static Objects.Spell CreateFlashFreeze(Objects.Updatable owner, bool setup, int unique_id_override) { return new Objects.Spells.Spell_FlashFreeze(owner, setup, unique_id_override); }
        /// <summary>
        /// At rl 10 the main form gives 4 and the Alt form gives 3.
        /// </summary>
        private static float FlashFreezeComponent0(int rl) { return 2f + 0.2f * rl; }
        private static float FlashFreezeComponent0Alt(int rl) { return 2f + 0.1f * rl; }
        /// <summary>
        /// Falls by one per rl, so rl 15 gives 0 and any higher rl gives a negative value. Both
        /// forms match.
        /// </summary>
        private static float FlashFreezeComponent1(int rl) { return 15f - 1f * rl; }
        private static float FlashFreezeComponent1Alt(int rl) { return 15f - 1f * rl; }
        /// <summary>
        /// At rl 10 this gives 0.7 - 0.3 = 0.4. It reaches zero near rl 23.3.
        /// </summary>
        private static float FlashFreezeComponent2(int rl) { return 0.7f - 0.03f * rl; }
        private static float FlashFreezeComponent2Alt(int rl) { return 0.7f - 0.03f * rl; }
        /// <summary>
        /// FlashFreeze's texts read spell entry 116 only, covering its name, three components and
        /// global cooldown.
        /// </summary>
        private static String FlashFreezeNameText(int rl) { return Objects.MasterSpellObject.master_spell_list[116].name; }
        private static String FlashFreezeComponent0Text(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_spell_list[116].component_data[0].calculation_function(rl)); }
        private static String FlashFreezeComponent1Text(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_spell_list[116].component_data[1].calculation_function(rl)); }
        private static String FlashFreezeGlobalCooldownText(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_spell_list[116].base_global_cooldown); }
        private static String FlashFreezeComponent2Text(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_spell_list[116].component_data[2].calculation_function(rl)); }
        /// <summary>
        /// Builds a new Spell_FatalAttraction from the forwarded arguments.
        /// </summary>
        private static Objects.Spell CreateFatalAttraction(Objects.Updatable owner, bool setup, int unique_id_override) { return new Objects.Spells.Spell_FatalAttraction(owner, setup, unique_id_override); }
        /// <summary>
        /// At rl 10 the main form gives 17 and the Alt form gives 7 + 5 = 12.
        /// </summary>
        private static float FatalAttractionComponent0(int rl) { return 7f + 1f * rl; }
        private static float FatalAttractionComponent0Alt(int rl) { return 7f + 0.5f * rl; }
        private static float FatalAttractionComponent1(int rl) { return 15f + 1f * rl; }
        private static float FatalAttractionComponent1Alt(int rl) { return 15f + 1f * rl; }
        /// <summary>
        /// The main form's slope is much steeper than the Alt form's: at rl 10 they give 10 and 5 +
        /// 0.3 = 5.3.
        /// </summary>
        private static float FatalAttractionComponent2(int rl) { return 5f + 0.5f * rl; }
        private static float FatalAttractionComponent2Alt(int rl) { return 5f + 0.03f * rl; }
        /// <summary>
        /// FatalAttraction's texts all read spell entry 136 and use the stored delegates for
        /// components 0 to 2.
        /// </summary>
        private static String FatalAttractionNameText(int rl) { return Objects.MasterSpellObject.master_spell_list[136].name; }
        private static String FatalAttractionComponent2Text(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_spell_list[136].component_data[2].calculation_function(rl)); }
        private static String FatalAttractionCooldownText(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_spell_list[136].base_cooldown); }
        private static String FatalAttractionGlobalCooldownText(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_spell_list[136].base_global_cooldown); }
        private static String FatalAttractionComponent1Text(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_spell_list[136].component_data[1].calculation_function(rl)); }
        private static String FatalAttractionComponent0Text(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_spell_list[136].component_data[0].calculation_function(rl)); }
        /// <summary>
        /// Builds a new Spell_Repulsion from the forwarded arguments.
        /// </summary>
        private static Objects.Spell CreateRepulsion(Objects.Updatable owner, bool setup, int unique_id_override) { return new Objects.Spells.Spell_Repulsion(owner, setup, unique_id_override); }
        /// <summary>
        /// Repulsion's component 1 and 2 formulas equal FatalAttraction's, but component 0 here
        /// gives only 4 + 2 = 6 at rl 10, with both forms matching.
        /// </summary>
        private static float RepulsionComponent0(int rl) { return 4f + 0.2f * rl; }
        private static float RepulsionComponent0Alt(int rl) { return 4f + 0.2f * rl; }
        private static float RepulsionComponent1(int rl) { return 15f + 1f * rl; }
        private static float RepulsionComponent1Alt(int rl) { return 15f + 1f * rl; }
        private static float RepulsionComponent2(int rl) { return 5f + 0.5f * rl; }
        private static float RepulsionComponent2Alt(int rl) { return 5f + 0.03f * rl; }
        /// <summary>
        /// All Repulsion texts read spell entry 153.
        /// </summary>
        private static String RepulsionNameText(int rl) { return Objects.MasterSpellObject.master_spell_list[153].name; }
        private static String RepulsionComponent2Text(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_spell_list[153].component_data[2].calculation_function(rl)); }
        private static String RepulsionCooldownText(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_spell_list[153].base_cooldown); }
        private static String RepulsionGlobalCooldownText(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_spell_list[153].base_global_cooldown); }
        private static String RepulsionComponent1Text(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_spell_list[153].component_data[1].calculation_function(rl)); }
        private static String RepulsionComponent0Text(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_spell_list[153].component_data[0].calculation_function(rl)); }
        /// <summary>
        /// Builds a new Spell_Flow from the forwarded arguments.
        /// </summary>
        private static Objects.Spell CreateFlow(Objects.Updatable owner, bool setup, int unique_id_override) { return new Objects.Spells.Spell_Flow(owner, setup, unique_id_override); }
        /// <summary>
        /// Decreases by 0.7 per rl: rl 10 gives 8. The value crosses zero between rl 21 and 22, and
        /// nothing here stops it there.
        /// </summary>
        private static float FlowComponent0(int rl) { return 15f - 0.7f * rl; }
        private static float FlowComponent0Alt(int rl) { return 15f - 0.7f * rl; }
        /// <summary>
        /// At rl 10 the main form gives 1.3 + 0.7 = 2.0 and the Alt form gives 1.6.
        /// </summary>
        private static float FlowComponent1(int rl) { return 1.3f + 0.07f * rl; }
        private static float FlowComponent1Alt(int rl) { return 1.3f + 0.03f * rl; }
        private static float FlowComponent2(int rl) { return 8f + 0.5f * rl; }
        private static float FlowComponent2Alt(int rl) { return 8f + 0.5f * rl; }
        /// <summary>
        /// Flow's texts read spell entry 268 only.
        /// </summary>
        private static String FlowNameText(int rl) { return Objects.MasterSpellObject.master_spell_list[268].name; }
        private static String FlowComponent2Text(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_spell_list[268].component_data[2].calculation_function(rl)); }
        private static String FlowComponent0Text(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_spell_list[268].component_data[0].calculation_function(rl)); }
        private static String FlowGlobalCooldownText(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_spell_list[268].base_global_cooldown); }
        private static String FlowComponent1Text(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_spell_list[268].component_data[1].calculation_function(rl)); }
        /// <summary>
        /// Builds a new Spell_Gust from the forwarded arguments.
        /// </summary>
        private static Objects.Spell CreateGust(Objects.Updatable owner, bool setup, int unique_id_override) { return new Objects.Spells.Spell_Gust(owner, setup, unique_id_override); }
        private static float GustComponent0(int rl) { return 6f + 0.3f * rl; }
        private static float GustComponent0Alt(int rl) { return 6f + 0.3f * rl; }
        /// <summary>
        /// Gives the same numbers as Rebound's component 2 but is computed in float rather than
        /// int. At rl 10 it gives 250.
        /// </summary>
        private static float GustComponent1(int rl) { return 150f + 10f * rl; }
        private static float GustComponent1Alt(int rl) { return 150f + 10f * rl; }
        private static float GustComponent2(int rl) { return 60f + 5f * rl; }
        /// <summary>
        /// At rl 10 the main form gives 60 + 50 = 110 and the Alt form gives 60 + 30 = 90.
        /// </summary>
        private static float GustComponent2Alt(int rl) { return 60f + 3f * rl; }
        /// <summary>
        /// Gust's texts all read spell entry 154.
        /// </summary>
        private static String GustNameText(int rl) { return Objects.MasterSpellObject.master_spell_list[154].name; }
        private static String GustCooldownText(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_spell_list[154].base_cooldown); }
        private static String GustGlobalCooldownText(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_spell_list[154].base_global_cooldown); }
        private static String GustComponent1Text(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_spell_list[154].component_data[1].calculation_function(rl)); }
        private static String GustComponent0Text(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_spell_list[154].component_data[0].calculation_function(rl)); }
        private static String GustComponent2Text(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_spell_list[154].component_data[2].calculation_function(rl)); }
        /// <summary>
        /// Builds a new Spell_WindAura from the forwarded arguments.
        /// </summary>
        private static Objects.Spell CreateWindAura(Objects.Updatable owner, bool setup, int unique_id_override) { return new Objects.Spells.Spell_WindAura(owner, setup, unique_id_override); }
        /// <summary>
        /// Both forms match. At rl 10 they give 5 + 3 = 8.
        /// </summary>
        private static float WindAuraComponent0(int rl) { return 5f + 0.3f * rl; }
        private static float WindAuraComponent0Alt(int rl) { return 5f + 0.3f * rl; }
        /// <summary>
        /// At rl 10 this gives 2.6 + 3 = 5.6, though as float arithmetic the stored result may not
        /// be exactly that decimal.
        /// </summary>
        private static float WindAuraComponent1(int rl) { return 2.6f + 0.3f * rl; }
    }
}
