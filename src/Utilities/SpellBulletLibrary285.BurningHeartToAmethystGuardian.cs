/*
 * Builds spell objects, computes per-level component values and formats display text for a fixed
 * set of spells. Each spell has up to three kinds of private static helpers: a factory that passes
 * owner, setup flag and unique id override to a Spell subclass constructor; pairs of float
 * functions that map an int rl to a value by a linear formula; and string functions that format
 * values read from MasterSpellObject's spell, buff, buff placer and bullet lists. The text
 * functions read component values back through component_data[i].calculation_function rather than
 * calling the float functions beside them, so displayed numbers follow whatever function the
 * master list stores at that slot. Every text function indexes the master lists directly with
 * fixed indexes, so those lists must be filled far enough before any of them runs.
 */
using UberLibrary;
using Runers.Objects;
using Runers.Objects.Spells;

namespace Runers.Utilities
{
    /// <summary>
    /// Holds only private static members and no fields, so it keeps no state of its own; all shared
    /// data lives in MasterSpellObject's static lists.
    /// </summary>
    public class SpellBulletLibrary285
    {
        /// <summary>
        /// Multiplies component 3 of spell entry 260 by 10 before formatting, then appends "/" and
        /// GameText.StringSecondAbbreviation; a component value of 1.5 is shown as "15/" followed
        /// by that abbreviation.
        /// </summary>
        private static string DinixiasStarsComponent3PerSecondText(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[260].component_data[3].calculation_function(rl) * 10) + "/" + GameText.StringSecondAbbreviation; }
        private static string DinixiasStarsComponent1Text(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[260].component_data[1].calculation_function(rl)); }
        /// <summary>
        /// Ignores rl: the duration is read from buff placer entry 44, so it is the same text at
        /// every level.
        /// </summary>
        private static string DinixiasStarsBuffPlacerDurationText(int rl) { return uber_Misc.ToString(MasterSpellObject.master_buff_placer_list[44].duration); }
        private static string DinixiasStarsComponent2Text(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[260].component_data[2].calculation_function(rl)); }
        /// <summary>
        /// Reads dot_duration from buff entry 180, a different list and index from the buff placer
        /// used above, and it also does not vary with rl.
        /// </summary>
        private static string DinixiasStarsBuffDotDurationText(int rl) { return uber_Misc.ToString(MasterSpellObject.master_buff_list[180].dot_duration); }
        /// <summary>
        /// Forwards all three arguments unchanged to the Spell_Burning_Heart constructor and
        /// returns it typed as the base Spell.
        /// </summary>
        private static Spell CreateBurningHeart(Updatable owner, bool setup, int unique_id_override) { return new Spell_Burning_Heart(owner, setup, unique_id_override); }
        /// <summary>
        /// Grows by 0.01 per level from 1: rl 0 gives 1, rl 10 gives 1.1. The Alt version below
        /// uses the same formula.
        /// </summary>
        private static float BurningHeartComponent0(int rl) { return 1 + .01f * rl; }
        private static float BurningHeartComponent0Alt(int rl) { return 1 + .01f * rl; }
        /// <summary>
        /// Rises 0.6 per level from 10: rl 5 gives 13, rl 10 gives 16; the Alt version is
        /// identical.
        /// </summary>
        private static float BurningHeartComponent1(int rl) { return 10 + .6f * rl; }
        private static float BurningHeartComponent1Alt(int rl) { return 10 + .6f * rl; }
        /// <summary>
        /// Returns the stored name of spell entry 44 untouched; rl is accepted only so the
        /// signature matches the other text helpers.
        /// </summary>
        private static string BurningHeartNameText(int rl) { return MasterSpellObject.master_spell_list[44].name; }
        private static string BurningHeartCooldownText(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[44].base_cooldown); }
        private static string BurningHeartGlobalCooldownText(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[44].base_global_cooldown); }
        private static string BurningHeartBuffBulletSpeedText(int rl) { return uber_Misc.ToString(MasterSpellObject.master_buff_list[24].bullet_speed); }
        /// <summary>
        /// Calls the function stored in spell entry 44's component 0, so if that slot holds
        /// something other than BurningHeartComponent0 the text shows the stored function's result,
        /// not this file's formula.
        /// </summary>
        private static string BurningHeartComponent0Text(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[44].component_data[0].calculation_function(rl)); }
        /// <summary>
        /// Both bullet values come from buff entry 24 and do not depend on rl.
        /// </summary>
        private static string BurningHeartBuffBulletDurationText(int rl) { return uber_Misc.ToString(MasterSpellObject.master_buff_list[24].bullet_duration); }
        private static string BurningHeartComponent1Text(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[44].component_data[1].calculation_function(rl)); }
        private static Spell CreateChaoticPutrefication(Updatable owner, bool setup, int unique_id_override) { return new Spell_ChaoticPutrefication(owner, setup, unique_id_override); }
        /// <summary>
        /// 1 * rl is integer math that becomes float when added to 20f; rl 5 gives 25.
        /// </summary>
        private static float ChaoticPutreficationComponent0(int rl) { return 20f + 1 * rl; }
        private static float ChaoticPutreficationComponent0Alt(int rl) { return 20f + 1 * rl; }
        /// <summary>
        /// Falls by 0.5 per level: rl 10 gives 10, rl 30 gives 0, and higher levels give negative
        /// values because nothing clamps the result.
        /// </summary>
        private static float ChaoticPutreficationComponent1(int rl) { return 15f - .5f * rl; }
        private static float ChaoticPutreficationComponent1Alt(int rl) { return 15f - .5f * rl; }
        /// <summary>
        /// Grows by 3 per level from 30: rl 4 gives 42; Alt matches.
        /// </summary>
        private static float ChaoticPutreficationComponent2(int rl) { return 30f + 3 * rl; }
        private static float ChaoticPutreficationComponent2Alt(int rl) { return 30f + 3 * rl; }
        private static string ChaoticPutreficationNameText(int rl) { return MasterSpellObject.master_spell_list[98].name; }
        private static string ChaoticPutreficationComponent1Text(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[98].component_data[1].calculation_function(rl)); }
        private static string ChaoticPutreficationGlobalCooldownText(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[98].base_global_cooldown); }
        private static string ChaoticPutreficationComponent0Text(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[98].component_data[0].calculation_function(rl)); }
        private static string ChaoticPutreficationComponent2Text(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[98].component_data[2].calculation_function(rl)); }
        /// <summary>
        /// Shows dot_damage of buff entry 50 as a fixed number; it does not scale with rl even
        /// though the spell's own components do.
        /// </summary>
        private static string ChaoticPutreficationBuffDotDamageText(int rl) { return uber_Misc.ToString(MasterSpellObject.master_buff_list[50].dot_damage); }
        private static Spell CreateFlamethrower(Updatable owner, bool setup, int unique_id_override) { return new Spell_Flamethrower(owner, setup, unique_id_override); }
        /// <summary>
        /// Starts at 1.1 and adds 0.1 per level, so rl 9 gives 2.0; Alt is the same formula.
        /// </summary>
        private static float FlamethrowerComponent0(int rl) { return 1.1f + .1f * rl; }
        private static float FlamethrowerComponent0Alt(int rl) { return 1.1f + .1f * rl; }
        /// <summary>
        /// Adds 0.5 per level to 5.5: rl 3 gives 7.
        /// </summary>
        private static float FlamethrowerComponent1(int rl) { return 5.5f + .5f * rl; }
        private static float FlamethrowerComponent1Alt(int rl) { return 5.5f + .5f * rl; }
        /// <summary>
        /// All Flamethrower text helpers read spell entry 39; changing that index in one helper
        /// alone would mix data from two spells.
        /// </summary>
        private static string FlamethrowerNameText(int rl) { return MasterSpellObject.master_spell_list[39].name; }
        private static string FlamethrowerComponent0Text(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[39].component_data[0].calculation_function(rl)); }
        private static string FlamethrowerComponent1Text(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[39].component_data[1].calculation_function(rl)); }
        private static string FlamethrowerCooldownText(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[39].base_cooldown); }
        private static string FlamethrowerGlobalCooldownText(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[39].base_global_cooldown); }
        private static Spell CreateGlacialWall(Updatable owner, bool setup, int unique_id_override) { return new Spell_GlacialWall(owner, setup, unique_id_override); }
        /// <summary>
        /// Adds 0.5 per level to 6: rl 8 gives 10; the Alt formula is the same here.
        /// </summary>
        private static float GlacialWallComponent0(int rl) { return 6f + .5f * rl; }
        private static float GlacialWallComponent0Alt(int rl) { return 6f + .5f * rl; }
        /// <summary>
        /// Main and Alt slopes differ: at rl 10 this gives 18 while the Alt version gives 15.
        /// </summary>
        private static float GlacialWallComponent1(int rl) { return 10 + .8f * rl; }
        private static float GlacialWallComponent1Alt(int rl) { return 10 + .5f * rl; }
        /// <summary>
        /// Main adds 0.8 per level and Alt 0.55, both from 6: at rl 10 they give 14 and 11.5.
        /// </summary>
        private static float GlacialWallComponent2(int rl) { return 6 + .8f * rl; }
        private static float GlacialWallComponent2Alt(int rl) { return 6 + .55f * rl; }
        private static string GlacialWallNameText(int rl) { return MasterSpellObject.master_spell_list[294].name; }
        private static string GlacialWallComponent0Text(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[294].component_data[0].calculation_function(rl)); }
        private static string GlacialWallComponent1Text(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[294].component_data[1].calculation_function(rl)); }
        private static string GlacialWallComponent2Text(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[294].component_data[2].calculation_function(rl)); }
        private static string GlacialWallCooldownText(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[294].base_cooldown); }
        private static string GlacialWallGlobalCooldownText(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[294].base_global_cooldown); }
        /// <summary>
        /// Reads crit_damage_input from buff entry 200 as a fixed value, independent of rl.
        /// </summary>
        private static string GlacialWallBuffCritDamageInputText(int rl) { return uber_Misc.ToString(MasterSpellObject.master_buff_list[200].crit_damage_input); }
        private static Spell CreateDarkbow(Updatable owner, bool setup, int unique_id_override) { return new Spell_Darkbow(owner, setup, unique_id_override); }
        /// <summary>
        /// Adds 0.08 per level to 1: rl 5 gives 1.4; Alt matches.
        /// </summary>
        private static float DarkbowComponent0(int rl) { return 1f + .08f * rl; }
        private static float DarkbowComponent0Alt(int rl) { return 1f + .08f * rl; }
        /// <summary>
        /// Adds 0.5 per level to 5: rl 6 gives 8.
        /// </summary>
        private static float DarkbowComponent1(int rl) { return 5 + .5f * rl; }
        private static float DarkbowComponent1Alt(int rl) { return 5 + .5f * rl; }
        /// <summary>
        /// Starts high at 21 and adds 0.7 per level: rl 10 gives 28.
        /// </summary>
        private static float DarkbowComponent2(int rl) { return 21 + .7f * rl; }
        private static float DarkbowComponent2Alt(int rl) { return 21 + .7f * rl; }
        private static string DarkbowNameText(int rl) { return MasterSpellObject.master_spell_list[235].name; }
        private static string DarkbowComponent0Text(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[235].component_data[0].calculation_function(rl)); }
        private static string DarkbowComponent1Text(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[235].component_data[1].calculation_function(rl)); }
        private static string DarkbowComponent2Text(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[235].component_data[2].calculation_function(rl)); }
        /// <summary>
        /// Cooldown and global cooldown are base values of spell entry 235 and are shown the same
        /// at every level.
        /// </summary>
        private static string DarkbowCooldownText(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[235].base_cooldown); }
        private static string DarkbowGlobalCooldownText(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[235].base_global_cooldown); }
        private static Spell CreateWindBeam(Updatable owner, bool setup, int unique_id_override) { return new Spell_WindBeam(owner, setup, unique_id_override); }
        /// <summary>
        /// Main adds 80 per level and Alt 40, both from 800: rl 5 gives 1200 and 1000.
        /// </summary>
        private static float WindBeamComponent0(int rl) { return 800f + 80 * rl; }
        private static float WindBeamComponent0Alt(int rl) { return 800f + 40 * rl; }
        /// <summary>
        /// Main adds 0.7 and Alt 0.4 per level from 8: rl 10 gives 15 and 12.
        /// </summary>
        private static float WindBeamComponent1(int rl) { return 8f + .7f * rl; }
        private static float WindBeamComponent1Alt(int rl) { return 8f + .4f * rl; }
        /// <summary>
        /// Adds 0.5 per level to 5.5 in both versions: rl 1 gives 6.
        /// </summary>
        private static float WindBeamComponent2(int rl) { return 5.5f + .5f * rl; }
        private static float WindBeamComponent2Alt(int rl) { return 5.5f + .5f * rl; }
        private static string WindBeamNameText(int rl) { return MasterSpellObject.master_spell_list[179].name; }
        /// <summary>
        /// These component text helpers are declared in order 2, 1, 0; declaration order has no
        /// effect since each reads its own component slot of spell entry 179.
        /// </summary>
        private static string WindBeamComponent2Text(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[179].component_data[2].calculation_function(rl)); }
        private static string WindBeamComponent1Text(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[179].component_data[1].calculation_function(rl)); }
        private static string WindBeamComponent0Text(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[179].component_data[0].calculation_function(rl)); }
        private static string WindBeamCooldownText(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[179].base_cooldown); }
        private static string WindBeamGlobalCooldownText(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[179].base_global_cooldown); }
        /// <summary>
        /// Forwards its arguments to the Spell_MindSpike constructor.
        /// </summary>
        private static Spell CreateMindSpike(Updatable owner, bool setup, int unique_id_override) { return new Spell_MindSpike(owner, setup, unique_id_override); }
        /// <summary>
        /// Adds 0.07 per level to 0.9: rl 10 gives 1.6; Alt is the same.
        /// </summary>
        private static float MindSpikeComponent0(int rl) { return .9f + .07f * rl; }
        private static float MindSpikeComponent0Alt(int rl) { return .9f + .07f * rl; }
        private static string MindSpikeNameText(int rl) { return MasterSpellObject.master_spell_list[24].name; }
        /// <summary>
        /// Damage, speed, knockback and size all come from bullet entry 21's base values, so they
        /// ignore rl while the name and cooldowns come from spell entry 24.
        /// </summary>
        private static string MindSpikeDamageText(int rl) { return uber_Misc.ToString(MasterSpellObject.master_bullet_list[21].base_damage); }
        private static string MindSpikeSpeedText(int rl) { return uber_Misc.ToString(MasterSpellObject.master_bullet_list[21].base_bullet_speed); }
        private static string MindSpikeComponent0Text(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[24].component_data[0].calculation_function(rl)); }
        private static string MindSpikeKnockbackText(int rl) { return uber_Misc.ToString(MasterSpellObject.master_bullet_list[21].base_knockback); }
        private static string MindSpikeSizeText(int rl) { return uber_Misc.ToString(MasterSpellObject.master_bullet_list[21].base_bullet_size); }
        private static string MindSpikeCooldownText(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[24].base_cooldown); }
        private static string MindSpikeGlobalCooldownText(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[24].base_global_cooldown); }
        /// <summary>
        /// Forwards its arguments to the Spell_ElectronShift constructor.
        /// </summary>
        private static Spell CreateElectronShift(Updatable owner, bool setup, int unique_id_override) { return new Spell_ElectronShift(owner, setup, unique_id_override); }
        /// <summary>
        /// Adds 0.6 per level to 8 in both versions: rl 5 gives 11.
        /// </summary>
        private static float ElectronShiftComponent0(int rl) { return 8f + .6f * rl; }
        private static float ElectronShiftComponent0Alt(int rl) { return 8f + .6f * rl; }
        /// <summary>
        /// Falls 0.2 per level from 5: rl 10 gives 3, rl 25 gives 0, and larger rl gives negative
        /// values with no clamp.
        /// </summary>
        private static float ElectronShiftComponent1(int rl) { return 5f - .2f * rl; }
        private static float ElectronShiftComponent1Alt(int rl) { return 5f - .2f * rl; }
        /// <summary>
        /// Main adds 12 per level and Alt 6, both from 160: rl 10 gives 280 and 220.
        /// </summary>
        private static float ElectronShiftComponent2(int rl) { return 160f + 12 * rl; }
        private static float ElectronShiftComponent2Alt(int rl) { return 160f + 6 * rl; }
        private static string ElectronShiftNameText(int rl) { return MasterSpellObject.master_spell_list[246].name; }
        private static string ElectronShiftComponent0Text(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[246].component_data[0].calculation_function(rl)); }
        private static string ElectronShiftComponent2Text(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[246].component_data[2].calculation_function(rl)); }
        /// <summary>
        /// Knockback and size are read from bullet entry 181 and stay fixed across levels.
        /// </summary>
        private static string ElectronShiftKnockbackText(int rl) { return uber_Misc.ToString(MasterSpellObject.master_bullet_list[181].base_knockback); }
        private static string ElectronShiftSizeText(int rl) { return uber_Misc.ToString(MasterSpellObject.master_bullet_list[181].base_bullet_size); }
        private static string ElectronShiftComponent1Text(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[246].component_data[1].calculation_function(rl)); }
        /// <summary>
        /// Reads base_global_cooldown of spell entry 246; unlike most spells here there is no
        /// matching plain cooldown text helper for this spell.
        /// </summary>
        private static string ElectronShiftGlobalCooldownText(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[246].base_global_cooldown); }
        private static Spell CreateMagmaLazer(Updatable owner, bool setup, int unique_id_override) { return new Spell_MagmaLazer(owner, setup, unique_id_override); }
        /// <summary>
        /// Main adds 0.08 and Alt 0.035 per level from 0.5: rl 10 gives 1.3 and 0.85.
        /// </summary>
        private static float MagmaLazerComponent0(int rl) { return .5f + .08f * rl; }
        private static float MagmaLazerComponent0Alt(int rl) { return .5f + .035f * rl; }
        /// <summary>
        /// Main adds 0.8 and Alt 0.65 per level from 6.5: rl 10 gives 14.5 and 13.
        /// </summary>
        private static float MagmaLazerComponent1(int rl) { return 6.5f + .8f * rl; }
        private static float MagmaLazerComponent1Alt(int rl) { return 6.5f + .65f * rl; }
        /// <summary>
        /// Main adds 7 and Alt 3 per level from 100: rl 10 gives 170 and 130.
        /// </summary>
        private static float MagmaLazerComponent2(int rl) { return 100f + 7f * rl; }
        private static float MagmaLazerComponent2Alt(int rl) { return 100f + 3f * rl; }
        private static string MagmaLazerNameText(int rl) { return MasterSpellObject.master_spell_list[160].name; }
        private static string MagmaLazerComponent1Text(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[160].component_data[1].calculation_function(rl)); }
        private static string MagmaLazerComponent2Text(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[160].component_data[2].calculation_function(rl)); }
        /// <summary>
        /// Duration and knockback come from bullet entry 109, not from the spell entry, and do not
        /// scale with rl.
        /// </summary>
        private static string MagmaLazerDurationText(int rl) { return uber_Misc.ToString(MasterSpellObject.master_bullet_list[109].duration); }
        private static string MagmaLazerKnockbackText(int rl) { return uber_Misc.ToString(MasterSpellObject.master_bullet_list[109].base_knockback); }
        private static string MagmaLazerComponent0Text(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[160].component_data[0].calculation_function(rl)); }
        private static string MagmaLazerCooldownText(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[160].base_cooldown); }
        private static string MagmaLazerGlobalCooldownText(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[160].base_global_cooldown); }
        private static Spell CreateBitingEchoes(Updatable owner, bool setup, int unique_id_override) { return new Spell_BitingEchoes(owner, setup, unique_id_override); }
        /// <summary>
        /// Grows very slowly from 0.795 by 0.002 per level: rl 10 gives 0.815; Alt matches.
        /// </summary>
        private static float BitingEchoesComponent0(int rl) { return .795f + .002f * rl; }
        private static float BitingEchoesComponent0Alt(int rl) { return .795f + .002f * rl; }
        /// <summary>
        /// Main adds 0.2 and Alt 0.1 per level from 3: rl 10 gives 5 and 4.
        /// </summary>
        private static float BitingEchoesComponent1(int rl) { return 3f + .2f * rl; }
        private static float BitingEchoesComponent1Alt(int rl) { return 3f + .1f * rl; }
        private static string BitingEchoesNameText(int rl) { return MasterSpellObject.master_spell_list[197].name; }
        private static string BitingEchoesComponent1Text(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[197].component_data[1].calculation_function(rl)); }
        /// <summary>
        /// Speed, knockback and size are fixed base values from bullet entry 141.
        /// </summary>
        private static string BitingEchoesSpeedText(int rl) { return uber_Misc.ToString(MasterSpellObject.master_bullet_list[141].base_bullet_speed); }
        private static string BitingEchoesKnockbackText(int rl) { return uber_Misc.ToString(MasterSpellObject.master_bullet_list[141].base_knockback); }
        private static string BitingEchoesSizeText(int rl) { return uber_Misc.ToString(MasterSpellObject.master_bullet_list[141].base_bullet_size); }
        private static string BitingEchoesCooldownText(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[197].base_cooldown); }
        private static string BitingEchoesGlobalCooldownText(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[197].base_global_cooldown); }
        /// <summary>
        /// Declared last among this spell's helpers but reads component 0 of spell entry 197 like
        /// the others read their own slots.
        /// </summary>
        private static string BitingEchoesComponent0Text(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[197].component_data[0].calculation_function(rl)); }
        private static Spell CreateSprint(Updatable owner, bool setup, int unique_id_override) { return new Spell_Sprint(owner, setup, unique_id_override); }
        /// <summary>
        /// Main adds 0.2 and Alt 0.1 per level from 2: rl 10 gives 4 and 3.
        /// </summary>
        private static float SprintComponent0(int rl) { return 2 + .2f * rl; }
        private static float SprintComponent0Alt(int rl) { return 2 + .1f * rl; }
        private static string SprintNameText(int rl) { return MasterSpellObject.master_spell_list[74].name; }
        private static string SprintCooldownText(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[74].base_cooldown); }
        private static string SprintGlobalCooldownText(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[74].base_global_cooldown); }
        /// <summary>
        /// Reads move_speed from buff entry 37 as a fixed value regardless of rl.
        /// </summary>
        private static string SprintBuffMoveSpeedText(int rl) { return uber_Misc.ToString(MasterSpellObject.master_buff_list[37].move_speed); }
        private static string SprintComponent0Text(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[74].component_data[0].calculation_function(rl)); }
        private static Spell CreateStone(Updatable owner, bool setup, int unique_id_override) { return new Spell_Stone(owner, setup, unique_id_override); }
        /// <summary>
        /// Main adds 0.08 and Alt 0.04 per level from 0.9: rl 5 gives 1.3 and 1.1.
        /// </summary>
        private static float StoneComponent0(int rl) { return .9f + .08f * rl; }
        private static float StoneComponent0Alt(int rl) { return .9f + .04f * rl; }
        private static string StoneNameText(int rl) { return MasterSpellObject.master_spell_list[56].name; }
        private static string StoneComponent0Text(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[56].component_data[0].calculation_function(rl)); }
        /// <summary>
        /// Returns the literal "10" for every rl without reading any master list, so changing the
        /// stone data leaves this text unchanged.
        /// </summary>
        private static string StoneFixedText(int rl) { return "10"; }
        /// <summary>
        /// Both cooldown texts read spell entry 56, the same index as the name and component
        /// helpers above.
        /// </summary>
        private static string StoneCooldownText(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[56].base_cooldown); }
        private static string StoneGlobalCooldownText(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[56].base_global_cooldown); }
        /// <summary>
        /// Forwards its arguments to the Spell_AmethystGuardian constructor.
        /// </summary>
        private static Spell CreateAmethystGuardian(Updatable owner, bool setup, int unique_id_override) { return new Spell_AmethystGuardian(owner, setup, unique_id_override); }
        /// <summary>
        /// Main adds 3 and Alt 1 per level from 15, using integer products promoted to float: rl 10
        /// gives 45 and 25.
        /// </summary>
        private static float AmethystGuardianComponent0(int rl) { return 15f + 3 * rl; }
        private static float AmethystGuardianComponent0Alt(int rl) { return 15f + 1 * rl; }
        private static string AmethystGuardianNameText(int rl) { return MasterSpellObject.master_spell_list[224].name; }
        /// <summary>
        /// Formats component 0 of spell entry 224 through its stored calculation function at the
        /// given rl.
        /// </summary>
        private static string AmethystGuardianComponent0Text(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[224].component_data[0].calculation_function(rl)); }
        private static string AmethystGuardianCooldownText(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[224].base_cooldown); }
        /// <summary>
        /// Reads base_global_cooldown from spell entry 224; like the other cooldown texts it
        /// ignores rl.
        /// </summary>
        private static string AmethystGuardianGlobalCooldownText(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[224].base_global_cooldown); }
    }
}
