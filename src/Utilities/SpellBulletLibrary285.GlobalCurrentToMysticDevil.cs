/*
 * Static helpers for a series of spells, in three kinds: factory methods that build a concrete
 * spell object from an owner, a setup flag and an id override; per-level number formulas that are
 * linear in rl; and text helpers that read the shared static master spell, bullet and buff tables
 * at fixed indexes and format the value with uber_Misc.ToString. Nothing here keeps state of its
 * own, so helpers can be called in any order. The text helpers need MasterSpellObject's lists to
 * be filled first, and each fixed index must exist in its list with enough components. Component
 * text helpers run the calculation function stored on the table entry for the given rl, so their
 * output follows whatever function the entry holds, not the formulas in this file.
 */
namespace Runers.Utilities
{
    using Runers;
    using Runers.Objects;
    using Runers.Objects.Spells;
    
    public partial class SpellBulletLibrary285
    {
        #region Static methods
        
        /// <summary>
        /// Starts at 2.6 for rl 0 and adds 0.1 per level, so rl 3 gives 2.9; this is float
        /// arithmetic, so the result is the nearest float and its display depends on
        /// uber_Misc.ToString.
        /// </summary>
        static private float WindAuraValue1(int rl)
        {
            return 2.6f + 0.1f * rl;
        }
        
        /// <summary>
        /// Starts at 5 and rises by 0.5 per level, so rl 4 gives 7.
        /// </summary>
        static private float WindAuraValue2(int rl)
        {
            return 5f + 0.5f * rl;
        }
        
        /// <summary>
        /// Has the same start as WindAuraValue2 but grows only 0.03 per level, so rl 10 gives 5.3
        /// against 10 there.
        /// </summary>
        static private float WindAuraValue3(int rl)
        {
            return 5f + 0.03f * rl;
        }
        
        /// <summary>
        /// Ignores rl and returns the name stored on spell entry 148, so every level shows the same
        /// name.
        /// </summary>
        static private string WindAuraName(int rl)
        {
            return MasterSpellObject.master_spell_list[148].name;
        }
        
        /// <summary>
        /// Takes component 2 of spell entry 148, runs its stored calculation function with rl and
        /// formats the float; the entry must hold at least three components or the indexing fails.
        /// </summary>
        static private string WindAuraComponent2Text(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[148].component_data[2].calculation_function(rl));
        }
        
        /// <summary>
        /// Shows the entry's base cooldown, which does not depend on rl, so the parameter is only
        /// there to match the other text helpers.
        /// </summary>
        static private string WindAuraCooldownText(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[148].base_cooldown);
        }
        
        /// <summary>
        /// Works like WindAuraCooldownText but reads base_global_cooldown of the same entry 148.
        /// </summary>
        static private string WindAuraGlobalCooldownText(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[148].base_global_cooldown);
        }
        
        /// <summary>
        /// Same lookup as the component 2 text, on component 1 of entry 148.
        /// </summary>
        static private string WindAuraComponent1Text(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[148].component_data[1].calculation_function(rl));
        }
        
        static private string WindAuraComponent0Text(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[148].component_data[0].calculation_function(rl));
        }
        
        /// <summary>
        /// Passes owner, setup and unique_id_override through unchanged to the Spell_GlobalCurrent
        /// constructor and hands the object back typed as the Spell base class.
        /// </summary>
        static private Spell CreateGlobalCurrent(Runers.Objects.Updatable owner, bool setup, int unique_id_override)
        {
            return new Spell_GlobalCurrent(owner, setup, unique_id_override);
        }
        
        /// <summary>
        /// Falls by 0.2 per level from 8, so rl 10 gives 6; it reaches 0 at rl 40 and is below zero
        /// after that.
        /// </summary>
        static private float GlobalCurrentValue1(int rl)
        {
            return 8f - 0.2f * rl;
        }
        
        /// <summary>
        /// Uses the same formula as GlobalCurrentValue1, so both always return the same value for a
        /// given rl.
        /// </summary>
        static private float GlobalCurrentValue2(int rl)
        {
            return 8f - 0.2f * rl;
        }
        
        /// <summary>
        /// Adds 100 per level to 1000, so rl 3 gives 1300; GlobalCurrentValue4 uses the same
        /// formula.
        /// </summary>
        static private float GlobalCurrentValue3(int rl)
        {
            return 1000f + 100f * rl;
        }
        
        static private float GlobalCurrentValue4(int rl)
        {
            return 1000f + 100f * rl;
        }
        
        /// <summary>
        /// Falls by 0.005 per level from 0.5, so rl 10 gives 0.45; GlobalCurrentValue6 matches it.
        /// </summary>
        static private float GlobalCurrentValue5(int rl)
        {
            return 0.5f - 0.005f * rl;
        }
        
        static private float GlobalCurrentValue6(int rl)
        {
            return 0.5f - 0.005f * rl;
        }
        
        static private string GlobalCurrentName(int rl)
        {
            // The GlobalCurrent text functions read spell entry 141, while its bullet damage comes
            // from bullet entry 99. Each table is indexed on its own, so the two numbers do not
            // need to match.
            return MasterSpellObject.master_spell_list[141].name;
        }
        
        /// <summary>
        /// Reads base_damage of bullet entry 99, a fixed table value, so rl has no effect on the
        /// text.
        /// </summary>
        static private string GlobalCurrentBulletDamageText(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_bullet_list[99].base_damage);
        }
        
        /// <summary>
        /// Runs component 0's calculation function of spell entry 141 for rl and formats the
        /// result.
        /// </summary>
        static private string GlobalCurrentComponent0Text(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[141].component_data[0].calculation_function(rl));
        }
        
        /// <summary>
        /// Reads component 2 of entry 141, which needs that entry to hold at least three
        /// components.
        /// </summary>
        static private string GlobalCurrentComponent2Text(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[141].component_data[2].calculation_function(rl));
        }
        
        static private string GlobalCurrentComponent1Text(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[141].component_data[1].calculation_function(rl));
        }
        
        /// <summary>
        /// Builds a Spell_Singularity with the caller's owner, setup flag and id override and
        /// returns it as a Spell.
        /// </summary>
        static private Spell CreateSingularity(Runers.Objects.Updatable owner, bool setup, int unique_id_override)
        {
            return new Spell_Singularity(owner, setup, unique_id_override);
        }
        
        static private void SingularityBuffHandler1(Buff b)
        {
        }
        
        static private void SingularityBuffHandler2(Buff b)
        {
        }
        
        /// <summary>
        /// Adds 0.7 per level to 13, so rl 10 gives 20; SingularityValue2 has the same formula.
        /// </summary>
        static private float SingularityValue1(int rl)
        {
            return 13f + 0.7f * rl;
        }
        
        static private float SingularityValue2(int rl)
        {
            return 13f + 0.7f * rl;
        }
        
        /// <summary>
        /// Adds 0.3 per level to 4, so rl 5 gives 5.5; SingularityValue4, 5 and 6 all use this same
        /// formula.
        /// </summary>
        static private float SingularityValue3(int rl)
        {
            return 4f + 0.3f * rl;
        }
        
        static private float SingularityValue4(int rl)
        {
            return 4f + 0.3f * rl;
        }
        
        static private float SingularityValue5(int rl)
        {
            return 4f + 0.3f * rl;
        }
        
        static private float SingularityValue6(int rl)
        {
            return 4f + 0.3f * rl;
        }
        
        /// <summary>
        /// Adds 0.2 per level to 2, so rl 5 gives 3.
        /// </summary>
        static private float SingularityValue7(int rl)
        {
            return 2f + 0.2f * rl;
        }
        
        /// <summary>
        /// Returns 2 at every level; it shares SingularityValue7's starting value but has no
        /// per-level term.
        /// </summary>
        static private float SingularityValue8(int rl)
        {
            return 2f + 0;
        }
        
        static private string SingularityName(int rl)
        {
            // The Singularity texts read spell entry 181 and expose components 0 to 3.
            return MasterSpellObject.master_spell_list[181].name;
        }
        
        /// <summary>
        /// Formats component 0 of spell entry 181 as calculated for rl.
        /// </summary>
        static private string SingularityComponent0Text(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[181].component_data[0].calculation_function(rl));
        }
        
        /// <summary>
        /// Base cooldown of entry 181; it does not scale with rl.
        /// </summary>
        static private string SingularityCooldownText(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[181].base_cooldown);
        }
        
        static private string SingularityGlobalCooldownText(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[181].base_global_cooldown);
        }
        
        static private string SingularityComponent2Text(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[181].component_data[2].calculation_function(rl));
        }
        
        /// <summary>
        /// Component 3 is read here, so entry 181 must hold at least four components.
        /// </summary>
        static private string SingularityComponent3Text(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[181].component_data[3].calculation_function(rl));
        }
        
        static private string SingularityComponent1Text(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[181].component_data[1].calculation_function(rl));
        }
        
        /// <summary>
        /// Constructs a Spell_AirField from the given arguments and returns it through the Spell
        /// base type.
        /// </summary>
        static private Spell CreateAirField(Runers.Objects.Updatable owner, bool setup, int unique_id_override)
        {
            return new Spell_AirField(owner, setup, unique_id_override);
        }
        
        /// <summary>
        /// Adds 0.2 per level to 4, so rl 5 gives 5; AirFieldValue2 is identical.
        /// </summary>
        static private float AirFieldValue1(int rl)
        {
            return 4f + 0.2f * rl;
        }
        
        static private float AirFieldValue2(int rl)
        {
            return 4f + 0.2f * rl;
        }
        
        /// <summary>
        /// Adds 2 per level to 14, so rl 3 gives 20; AirFieldValue4 is identical.
        /// </summary>
        static private float AirFieldValue3(int rl)
        {
            return 14f + 2f * rl;
        }
        
        static private float AirFieldValue4(int rl)
        {
            return 14f + 2f * rl;
        }
        
        /// <summary>
        /// Falls by 0.01 per level from 0.9, so rl 10 gives 0.8; AirFieldValue6 is identical.
        /// </summary>
        static private float AirFieldValue5(int rl)
        {
            return 0.9f - 0.01f * rl;
        }
        
        static private float AirFieldValue6(int rl)
        {
            return 0.9f - 0.01f * rl;
        }
        
        /// <summary>
        /// Returns the name of spell entry 162 whatever rl is.
        /// </summary>
        static private string AirFieldName(int rl)
        {
            return MasterSpellObject.master_spell_list[162].name;
        }
        
        static private string AirFieldCooldownText(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[162].base_cooldown);
        }
        
        static private string AirFieldGlobalCooldownText(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[162].base_global_cooldown);
        }
        
        /// <summary>
        /// Formats component 0 of entry 162 as calculated for rl.
        /// </summary>
        static private string AirFieldComponent0Text(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[162].component_data[0].calculation_function(rl));
        }
        
        static private string AirFieldComponent1Text(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[162].component_data[1].calculation_function(rl));
        }
        
        /// <summary>
        /// Reads buff entry 120 from the buff table rather than the spell table, and shows its
        /// fixed buff_duration.
        /// </summary>
        static private string AirFieldBuffDurationText(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_buff_list[120].buff_duration);
        }
        
        /// <summary>
        /// Formats component 2 of entry 162, which needs at least three components on that entry.
        /// </summary>
        static private string AirFieldComponent2Text(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[162].component_data[2].calculation_function(rl));
        }
        
        /// <summary>
        /// Constructs a Spell_CrowdCrasher with the caller's arguments and returns it as a Spell.
        /// </summary>
        static private Spell CreateCrowdCrasher(Runers.Objects.Updatable owner, bool setup, int unique_id_override)
        {
            return new Spell_CrowdCrasher(owner, setup, unique_id_override);
        }
        
        /// <summary>
        /// Adds 0.3 per level to 5.5, so rl 5 gives 7; CrowdCrasherValue2 is identical.
        /// </summary>
        static private float CrowdCrasherValue1(int rl)
        {
            return 5.5f + 0.3f * rl;
        }
        
        static private float CrowdCrasherValue2(int rl)
        {
            return 5.5f + 0.3f * rl;
        }
        
        /// <summary>
        /// Adds 0.01 per level to 0.4, so rl 10 gives 0.5; CrowdCrasherValue4 is identical.
        /// </summary>
        static private float CrowdCrasherValue3(int rl)
        {
            return 0.4f + 0.01f * rl;
        }
        
        static private float CrowdCrasherValue4(int rl)
        {
            return 0.4f + 0.01f * rl;
        }
        
        /// <summary>
        /// Starts at 10 like CrowdCrasherValue6 but adds 1 per level instead of 0.5, so rl 4 gives
        /// 14 here and 12 there.
        /// </summary>
        static private float CrowdCrasherValue5(int rl)
        {
            return 10f + 1f * rl;
        }
        
        static private float CrowdCrasherValue6(int rl)
        {
            return 10f + 0.5f * rl;
        }
        
        /// <summary>
        /// Name of spell entry 114, the same at every level.
        /// </summary>
        static private string CrowdCrasherName(int rl)
        {
            return MasterSpellObject.master_spell_list[114].name;
        }
        
        /// <summary>
        /// All CrowdCrasher bullet texts read bullet entry 80. They show base stats that do not
        /// change with rl.
        /// </summary>
        static private string CrowdCrasherBulletDamageText(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_bullet_list[80].base_damage);
        }
        
        static private string CrowdCrasherBulletSpeedText(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_bullet_list[80].base_bullet_speed);
        }
        
        static private string CrowdCrasherBulletDurationText(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_bullet_list[80].duration);
        }
        
        static private string CrowdCrasherBulletKnockbackText(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_bullet_list[80].base_knockback);
        }
        
        static private string CrowdCrasherBulletSizeText(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_bullet_list[80].base_bullet_size);
        }
        
        /// <summary>
        /// Base cooldown of spell entry 114, while the bullet texts above read the separate bullet
        /// table.
        /// </summary>
        static private string CrowdCrasherCooldownText(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[114].base_cooldown);
        }
        
        static private string CrowdCrasherGlobalCooldownText(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[114].base_global_cooldown);
        }
        
        /// <summary>
        /// Formats component 0 of entry 114 as calculated for rl.
        /// </summary>
        static private string CrowdCrasherComponent0Text(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[114].component_data[0].calculation_function(rl));
        }
        
        static private string CrowdCrasherComponent1Text(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[114].component_data[1].calculation_function(rl));
        }
        
        static private string CrowdCrasherComponent2Text(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[114].component_data[2].calculation_function(rl));
        }
        
        /// <summary>
        /// Returns a fixed literal with no table lookup, so the text is the same at every level.
        /// </summary>
        static private string CrowdCrasherPercentText(int rl)
        {
            return "-1%";
        }
        
        /// <summary>
        /// Constructs a Spell_FlameDevil from the given arguments and returns it as a Spell.
        /// </summary>
        static private Spell CreateFlameDevil(Runers.Objects.Updatable owner, bool setup, int unique_id_override)
        {
            return new Spell_FlameDevil(owner, setup, unique_id_override);
        }
        
        /// <summary>
        /// Adds 0.5 per level to 6, so rl 4 gives 8; FlameDevilValue2 is identical.
        /// </summary>
        static private float FlameDevilValue1(int rl)
        {
            return 6f + 0.5f * rl;
        }
        
        static private float FlameDevilValue2(int rl)
        {
            return 6f + 0.5f * rl;
        }
        
        /// <summary>
        /// Adds 7 per level to 100, so rl 10 gives 170; FlameDevilValue4 is identical.
        /// </summary>
        static private float FlameDevilValue3(int rl)
        {
            return 100f + 7f * rl;
        }
        
        static private float FlameDevilValue4(int rl)
        {
            return 100f + 7f * rl;
        }
        
        /// <summary>
        /// Falls by 0.04 per level from 0.8, so rl 10 gives 0.4; it reaches 0 at rl 20.
        /// </summary>
        static private float FlameDevilValue5(int rl)
        {
            return 0.8f - 0.04f * rl;
        }
        
        static private float FlameDevilValue6(int rl)
        {
            return 0.8f - 0.04f * rl;
        }
        
        static private string FlameDevilName(int rl)
        {
            return MasterSpellObject.master_spell_list[40].name;
        }
        
        /// <summary>
        /// Formats component 0 of entry 40 as calculated for rl.
        /// </summary>
        static private string FlameDevilComponent0Text(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[40].component_data[0].calculation_function(rl));
        }
        
        static private string FlameDevilComponent1Text(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[40].component_data[1].calculation_function(rl));
        }
        
        /// <summary>
        /// The FlameDevil bullet texts read bullet entry 14 and its spell texts read spell entry
        /// 40.
        /// </summary>
        static private string FlameDevilBulletDurationText(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_bullet_list[14].duration);
        }
        
        static private string FlameDevilBulletKnockbackText(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_bullet_list[14].base_knockback);
        }
        
        static private string FlameDevilBulletSizeText(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_bullet_list[14].base_bullet_size);
        }
        
        /// <summary>
        /// Formats component 2 of entry 40, so that entry must hold at least three components.
        /// </summary>
        static private string FlameDevilComponent2Text(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[40].component_data[2].calculation_function(rl));
        }
        
        static private string FlameDevilGlobalCooldownText(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[40].base_global_cooldown);
        }
        
        /// <summary>
        /// Constructs a Spell_RemoteDevils from the given arguments and returns it as a Spell.
        /// </summary>
        static private Spell CreateRemoteDevils(Runers.Objects.Updatable owner, bool setup, int unique_id_override)
        {
            return new Spell_RemoteDevils(owner, setup, unique_id_override);
        }
        
        /// <summary>
        /// Adds 0.7 per level to 7, so rl 10 gives 14; RemoteDevilsValue2 is identical.
        /// </summary>
        static private float RemoteDevilsValue1(int rl)
        {
            return 7f + 0.7f * rl;
        }
        
        static private float RemoteDevilsValue2(int rl)
        {
            return 7f + 0.7f * rl;
        }
        
        /// <summary>
        /// Starts at 0.3 like RemoteDevilsValue4 but rises 0.03 per level against 0.01 there, so rl
        /// 10 gives 0.6 here and 0.4 there.
        /// </summary>
        static private float RemoteDevilsValue3(int rl)
        {
            return 0.3f + 0.03f * rl;
        }
        
        static private float RemoteDevilsValue4(int rl)
        {
            return 0.3f + 0.01f * rl;
        }
        
        /// <summary>
        /// The sum is done in int and then widened to float on return, so rl 4 gives exactly 20.
        /// </summary>
        static private float RemoteDevilsValue5(int rl)
        {
            return 16 + rl;
        }
        
        /// <summary>
        /// The raw value falls by 0.4 per level from 16 and is then passed through uber_Misc.Round,
        /// so rl 3 hands 14.8 to that call.
        /// </summary>
        static private float RemoteDevilsValue6(int rl)
        {
            return UberLibrary.uber_Misc.Round(16f - 0.4f * rl);
        }
        
        /// <summary>
        /// Name of spell entry 292 for every level.
        /// </summary>
        static private string RemoteDevilsName(int rl)
        {
            return MasterSpellObject.master_spell_list[292].name;
        }
        
        static private string RemoteDevilsComponent0Text(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[292].component_data[0].calculation_function(rl));
        }
        
        /// <summary>
        /// Bullet texts for this spell read bullet entry 212, whose base values do not change with
        /// rl.
        /// </summary>
        static private string RemoteDevilsBulletSpeedText(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_bullet_list[212].base_bullet_speed);
        }
        
        static private string RemoteDevilsBulletDurationText(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_bullet_list[212].duration);
        }
        
        static private string RemoteDevilsBulletKnockbackText(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_bullet_list[212].base_knockback);
        }
        
        static private string RemoteDevilsComponent1Text(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[292].component_data[1].calculation_function(rl));
        }
        
        static private string RemoteDevilsCooldownText(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[292].base_cooldown);
        }
        
        static private string RemoteDevilsGlobalCooldownText(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[292].base_global_cooldown);
        }
        
        /// <summary>
        /// Formats component 2 of entry 292 as calculated for rl.
        /// </summary>
        static private string RemoteDevilsComponent2Text(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[292].component_data[2].calculation_function(rl));
        }
        
        /// <summary>
        /// Constructs a Spell_TranquilTwigs from the given arguments and returns it as a Spell.
        /// </summary>
        static private Spell CreateTranquilTwigs(Runers.Objects.Updatable owner, bool setup, int unique_id_override)
        {
            return new Spell_TranquilTwigs(owner, setup, unique_id_override);
        }
        
        /// <summary>
        /// Adds 0.5 per level to 5, so rl 4 gives 7; TranquilTwigsValue2 is identical.
        /// </summary>
        static private float TranquilTwigsValue1(int rl)
        {
            return 5f + 0.5f * rl;
        }
        
        static private float TranquilTwigsValue2(int rl)
        {
            return 5f + 0.5f * rl;
        }
        
        /// <summary>
        /// Falls by 0.3 per level from 0.8, so rl 2 gives 0.2 and from rl 3 on the result is below
        /// zero; TranquilTwigsValue4 is identical.
        /// </summary>
        static private float TranquilTwigsValue3(int rl)
        {
            return 0.8f - 0.3f * rl;
        }
        
        static private float TranquilTwigsValue4(int rl)
        {
            return 0.8f - 0.3f * rl;
        }
        
        /// <summary>
        /// Falls by 0.3 per level from 3.5, so rl 5 gives 2; rl 11 gives 0.2 and rl 12 gives a
        /// value below zero.
        /// </summary>
        static private float TranquilTwigsValue5(int rl)
        {
            return 3.5f - 0.3f * rl;
        }
        
        static private float TranquilTwigsValue6(int rl)
        {
            return 3.5f - 0.3f * rl;
        }
        
        /// <summary>
        /// Name of spell entry 290, the same at every level.
        /// </summary>
        static private string TranquilTwigsName(int rl)
        {
            return MasterSpellObject.master_spell_list[290].name;
        }
        
        static private string TranquilTwigsComponent0Text(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[290].component_data[0].calculation_function(rl));
        }
        
        /// <summary>
        /// The bullet texts here read bullet entry 210 and show its fixed base stats.
        /// </summary>
        static private string TranquilTwigsBulletSpeedText(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_bullet_list[210].base_bullet_speed);
        }
        
        static private string TranquilTwigsBulletKnockbackText(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_bullet_list[210].base_knockback);
        }
        
        static private string TranquilTwigsBulletSizeText(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_bullet_list[210].base_bullet_size);
        }
        
        static private string TranquilTwigsCooldownText(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[290].base_cooldown);
        }
        
        static private string TranquilTwigsGlobalCooldownText(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[290].base_global_cooldown);
        }
        
        static private string TranquilTwigsComponent1Text(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[290].component_data[1].calculation_function(rl));
        }
        
        /// <summary>
        /// Joins the digit 1 with GameText.StringSomethingSecond; the text is fixed and needs no
        /// table lookup.
        /// </summary>
        static private string TranquilTwigsOneSecondText(int rl)
        {
            return "1" + GameText.StringSomethingSecond;
        }
        
        /// <summary>
        /// Formats component 2 of entry 290 for rl and appends the plural
        /// GameText.StringSomethingSeconds, unlike the singular suffix used above.
        /// </summary>
        static private string TranquilTwigsComponent2SecondsText(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[290].component_data[2].calculation_function(rl)) + GameText.StringSomethingSeconds;
        }
        
        /// <summary>
        /// Constructs a Spell_UnholyDevil from the given arguments and returns it as a Spell.
        /// </summary>
        static private Spell CreateUnholyDevil(Runers.Objects.Updatable owner, bool setup, int unique_id_override)
        {
            return new Spell_UnholyDevil(owner, setup, unique_id_override);
        }
        
        /// <summary>
        /// Both this and UnholyDevilValue2 give 6 at rl 0, but this one rises 0.5 per level against
        /// 0.1, so rl 10 gives 11 here and 7 there.
        /// </summary>
        static private float UnholyDevilValue1(int rl)
        {
            return 6f + 0.5f * rl;
        }
        
        static private float UnholyDevilValue2(int rl)
        {
            return 6f + 0.1f * rl;
        }
        
        /// <summary>
        /// Adds 8 per level to 70 while UnholyDevilValue4 adds 4, so rl 5 gives 110 here and 90
        /// there.
        /// </summary>
        static private float UnholyDevilValue3(int rl)
        {
            return 70f + 8f * rl;
        }
        
        static private float UnholyDevilValue4(int rl)
        {
            return 70f + 4f * rl;
        }
        
        /// <summary>
        /// Falls by 0.4 per level from 17, so rl 10 gives 13; UnholyDevilValue6 is identical.
        /// </summary>
        static private float UnholyDevilValue5(int rl)
        {
            return 17f - 0.4f * rl;
        }
        
        static private float UnholyDevilValue6(int rl)
        {
            return 17f - 0.4f * rl;
        }
        
        /// <summary>
        /// Falls by 0.02 per level against 0.015 in UnholyDevilValue8, so rl 10 gives 0.2 here and
        /// 0.25 there; this one reaches 0 at rl 20.
        /// </summary>
        static private float UnholyDevilValue7(int rl)
        {
            return 0.4f - 0.02f * rl;
        }
        
        static private float UnholyDevilValue8(int rl)
        {
            return 0.4f - 0.015f * rl;
        }
        
        /// <summary>
        /// Name of spell entry 196 for every level.
        /// </summary>
        static private string UnholyDevilName(int rl)
        {
            return MasterSpellObject.master_spell_list[196].name;
        }
        
        static private string UnholyDevilComponent0Text(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[196].component_data[0].calculation_function(rl));
        }
        
        static private string UnholyDevilComponent1Text(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[196].component_data[1].calculation_function(rl));
        }
        
        /// <summary>
        /// Bullet texts for this spell read bullet entry 140 and ignore rl.
        /// </summary>
        static private string UnholyDevilBulletDurationText(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_bullet_list[140].duration);
        }
        
        static private string UnholyDevilBulletKnockbackText(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_bullet_list[140].base_knockback);
        }
        
        static private string UnholyDevilBulletSizeText(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_bullet_list[140].base_bullet_size);
        }
        
        static private string UnholyDevilComponent2Text(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[196].component_data[2].calculation_function(rl));
        }
        
        static private string UnholyDevilGlobalCooldownText(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[196].base_global_cooldown);
        }
        
        /// <summary>
        /// Component 3 is read, so entry 196 must hold at least four components.
        /// </summary>
        static private string UnholyDevilComponent3Text(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[196].component_data[3].calculation_function(rl));
        }
        
        /// <summary>
        /// Constructs a Spell_ShockDevil from the given arguments and returns it as a Spell.
        /// </summary>
        static private Spell CreateShockDevil(Runers.Objects.Updatable owner, bool setup, int unique_id_override)
        {
            return new Spell_ShockDevil(owner, setup, unique_id_override);
        }
        
        /// <summary>
        /// Shares the 7.5 start with ShockDevilValue2 but rises 0.5 per level against 0.1, so rl 5
        /// gives 10 here and 8 there.
        /// </summary>
        static private float ShockDevilValue1(int rl)
        {
            return 7.5f + 0.5f * rl;
        }
        
        static private float ShockDevilValue2(int rl)
        {
            return 7.5f + 0.1f * rl;
        }
        
        /// <summary>
        /// Always exactly 0.2 above ShockDevilValue4, since both rise 0.2 per level; at rl 0 they
        /// give 0.2 and 0.
        /// </summary>
        static private float ShockDevilValue3(int rl)
        {
            return 0.2f + 0.2f * rl;
        }
        
        static private float ShockDevilValue4(int rl)
        {
            return 0.2f * rl;
        }
        
        /// <summary>
        /// Falls by 0.1 per level from 2.5, so rl 5 gives 2; it reaches 0 at rl 25, and
        /// ShockDevilValue6 is identical.
        /// </summary>
        static private float ShockDevilValue5(int rl)
        {
            return 2.5f - 0.1f * rl;
        }
        
        static private float ShockDevilValue6(int rl)
        {
            return 2.5f - 0.1f * rl;
        }
        
        /// <summary>
        /// Name of spell entry 204 for every level.
        /// </summary>
        static private string ShockDevilName(int rl)
        {
            return MasterSpellObject.master_spell_list[204].name;
        }
        
        static private string ShockDevilComponent0Text(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[204].component_data[0].calculation_function(rl));
        }
        
        /// <summary>
        /// Bullet texts for this spell read bullet entry 146 and show fixed base values.
        /// </summary>
        static private string ShockDevilBulletSpeedText(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_bullet_list[146].base_bullet_speed);
        }
        
        static private string ShockDevilBulletDurationText(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_bullet_list[146].duration);
        }
        
        static private string ShockDevilComponent1Text(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[204].component_data[1].calculation_function(rl));
        }
        
        static private string ShockDevilComponent2Text(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[204].component_data[2].calculation_function(rl));
        }
        
        static private string ShockDevilGlobalCooldownText(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[204].base_global_cooldown);
        }
        
        /// <summary>
        /// Constructs a Spell_MysticDevil from the given arguments; the Spell180 helpers that
        /// follow read spell entry 180 and bullet entry 127.
        /// </summary>
        static private Spell CreateMysticDevil(Runers.Objects.Updatable owner, bool setup, int unique_id_override)
        {
            return new Spell_MysticDevil(owner, setup, unique_id_override);
        }
        
        /// <summary>
        /// Falls by 0.035 per level from 0.7, so rl 10 gives 0.35; it reaches 0 at rl 20, and
        /// Spell180Value2 is identical.
        /// </summary>
        static private float Spell180Value1(int rl)
        {
            return 0.7f - 0.035f * rl;
        }
        
        static private float Spell180Value2(int rl)
        {
            return 0.7f - 0.035f * rl;
        }
        
        /// <summary>
        /// Adds 10 per level to 180, so rl 2 gives 200; Spell180Value4 is identical.
        /// </summary>
        static private float Spell180Value3(int rl)
        {
            return 180f + 10f * rl;
        }
        
        static private float Spell180Value4(int rl)
        {
            return 180f + 10f * rl;
        }
        
        /// <summary>
        /// Starts at 3 like Spell180Value6 but rises 0.3 per level against 0.1, so rl 10 gives 6
        /// here and 4 there.
        /// </summary>
        static private float Spell180Value5(int rl)
        {
            return 3f + 0.3f * rl;
        }
        
        static private float Spell180Value6(int rl)
        {
            return 3f + 0.1f * rl;
        }
        
        static private string Spell180Name(int rl)
        {
            return MasterSpellObject.master_spell_list[180].name;
        }
        
        /// <summary>
        /// Reads the fixed base_damage of bullet entry 127, so the text does not change with rl.
        /// </summary>
        static private string Spell180BulletDamageText(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_bullet_list[127].base_damage);
        }
        
        /// <summary>
        /// Runs component 1's calculation function of spell entry 180 for rl and formats the
        /// result.
        /// </summary>
        static private string Spell180Component1Text(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[180].component_data[1].calculation_function(rl));
        }

        #endregion
    }
}
