/*
 * Groups three kinds of static helpers for each spell. The first is a factory that constructs the
 * spell object. The second is a set of linear formulas, most in main and Alt pairs, that map an
 * integer rl to a float. The third is a set of text getters that turn entries of the static
 * MasterSpellObject tables into strings through UberLibrary.uber_Misc.ToString. The getters never
 * call the formulas in this file directly: they read a stored field or invoke the
 * calculation_function held in a spell's component_data, so the strings follow whatever the tables
 * hold. Every getter indexes those tables at a fixed position, so the tables must be filled before
 * any getter runs.
 */
namespace Runers.Utilities
{
    public partial class SpellBulletLibrary285
    {
        /// <summary>
        /// Reads base_cooldown of spell entry 171. All three MoltenLake getters share that index,
        /// so they must change together if the entry moves to another position.
        /// </summary>
        private static string MoltenLakeCooldownText(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[171].base_cooldown);
        }
        private static string MoltenLakeGlobalCooldownText(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[171].base_global_cooldown);
        }
        /// <summary>
        /// Invokes the function stored in component slot 0 of entry 171 with rl. The text therefore
        /// reflects the stored calculation, not a formula written beside it.
        /// </summary>
        private static string MoltenLakeComponent0Text(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[171].component_data[0].calculation_function(rl));
        }
        /// <summary>
        /// Builds a new Spell_ObsidianCloud on every call and passes owner, setup and
        /// unique_id_override through unchanged. It keeps no cache or shared state between calls.
        /// </summary>
        private static Runers.Objects.Spell CreateObsidianCloud(Runers.Objects.Updatable owner, bool setup, int unique_id_override)
        {
            return new Runers.Objects.Spells.Spell_ObsidianCloud(owner, setup, unique_id_override);
        }
        /// <summary>
        /// Linear in rl: 12 plus 1.2 per step, so rl 5 gives 18. Nothing clamps rl, so a negative
        /// rl pushes the result below 12.
        /// </summary>
        private static float ObsidianCloudComponent0(int rl)
        {
            return 12f + (1.2f * rl);
        }
        /// <summary>
        /// Same base as the main formula with half the slope. At rl 5 this gives 12 + 3 = 15,
        /// against 18 from ObsidianCloudComponent0.
        /// </summary>
        private static float ObsidianCloudComponent0Alt(int rl)
        {
            return 12f + (0.6f * rl);
        }
        /// <summary>
        /// Grows by 0.1 per rl from 1. Because the math is in float, a value such as rl 3 may land
        /// near 1.3 rather than exactly on it.
        /// </summary>
        private static float ObsidianCloudComponent1(int rl)
        {
            return 1f + (0.1f * rl);
        }
        /// <summary>
        /// Half the slope of ObsidianCloudComponent1: rl 10 gives 1.5 instead of 2.
        /// </summary>
        private static float ObsidianCloudComponent1Alt(int rl)
        {
            return 1f + (0.05f * rl);
        }
        /// <summary>
        /// Falls by 0.7 per rl, so rl 10 gives 8. With no lower bound it crosses zero after rl 21
        /// (rl 22 gives about -0.4), so any caller that needs a positive value must keep rl in
        /// range.
        /// </summary>
        private static float ObsidianCloudComponent2(int rl)
        {
            return 15f - (0.7f * rl);
        }
        /// <summary>
        /// Falls more slowly, 0.4 per rl: rl 10 gives 11. It stays positive through rl 37 (about
        /// 0.2) and turns negative at rl 38.
        /// </summary>
        private static float ObsidianCloudComponent2Alt(int rl)
        {
            return 15f - (0.4f * rl);
        }
        /// <summary>
        /// Returns the name stored at spell entry 219. Every ObsidianCloud getter reads index 219,
        /// so all of them must agree with where that entry lives.
        /// </summary>
        private static string ObsidianCloudNameText(int rl)
        {
            return Runers.Objects.MasterSpellObject.master_spell_list[219].name;
        }
        private static string ObsidianCloudComponent0Text(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[219].component_data[0].calculation_function(rl));
        }
        /// <summary>
        /// Component slots are read by position, so entry 219's component_data must hold at least
        /// three entries with a non-null calculation_function at slot 2. Otherwise the indexing or
        /// the call throws.
        /// </summary>
        private static string ObsidianCloudComponent2Text(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[219].component_data[2].calculation_function(rl));
        }
        private static string ObsidianCloudGlobalCooldownText(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[219].base_global_cooldown);
        }
        private static string ObsidianCloudComponent1Text(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[219].component_data[1].calculation_function(rl));
        }
        /// <summary>
        /// Creates a fresh Spell_CombustionZone from the three arguments exactly as given.
        /// </summary>
        private static Runers.Objects.Spell CreateCombustionZone(Runers.Objects.Updatable owner, bool setup, int unique_id_override)
        {
            return new Runers.Objects.Spells.Spell_CombustionZone(owner, setup, unique_id_override);
        }
        /// <summary>
        /// Same formula as ObsidianCloudComponent0: rl 5 gives 18, and the Alt variant gives 15.
        /// </summary>
        private static float CombustionZoneComponent0(int rl)
        {
            return 12f + (1.2f * rl);
        }
        private static float CombustionZoneComponent0Alt(int rl)
        {
            return 12f + (0.6f * rl);
        }
        /// <summary>
        /// Falls by 0.15 per rl from 3, so rl 10 gives 1.5. It reaches zero at rl 20 and turns
        /// negative after that. The Alt variant uses the identical formula.
        /// </summary>
        private static float CombustionZoneComponent1(int rl)
        {
            return 3f - (0.15f * rl);
        }
        private static float CombustionZoneComponent1Alt(int rl)
        {
            return 3f - (0.15f * rl);
        }
        /// <summary>
        /// Rises by 0.05 per rl, so rl 2 gives 1.1. The Alt form is identical.
        /// </summary>
        private static float CombustionZoneComponent2(int rl)
        {
            return 1f + (0.05f * rl);
        }
        private static float CombustionZoneComponent2Alt(int rl)
        {
            return 1f + (0.05f * rl);
        }
        private static string CombustionZoneNameText(int rl)
        {
            return Runers.Objects.MasterSpellObject.master_spell_list[233].name;
        }
        private static string CombustionZoneComponent0Text(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[233].component_data[0].calculation_function(rl));
        }
        /// <summary>
        /// Unlike the other component getters, this one multiplies the stored slot-2 result by 10
        /// before formatting. It then appends a slash and GameText.StringSecondAbbreviation, so a
        /// stored result of 1.1 becomes the number 11 followed by the slash and abbreviation. The
        /// multiplication happens in float before ToString, so any rounding in the product carries
        /// into the text.
        /// </summary>
        private static string CombustionZoneComponent2PerSecondText(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[233].component_data[2].calculation_function(rl) * 10) + "/" + GameText.StringSecondAbbreviation;
        }
        /// <summary>
        /// Reads duration from buff placer entry 40. That is a different table from the spell list,
        /// so this getter also depends on master_buff_placer_list being filled.
        /// </summary>
        private static string CombustionZoneBuffPlacerDurationText(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_buff_placer_list[40].duration);
        }
        private static string CombustionZoneCooldownText(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[233].base_cooldown);
        }
        private static string CombustionZoneGlobalCooldownText(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[233].base_global_cooldown);
        }
        private static string CombustionZoneComponent1Text(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[233].component_data[1].calculation_function(rl));
        }
        /// <summary>
        /// Creates a fresh Spell_Vacuum and forwards owner, setup and unique_id_override without
        /// change.
        /// </summary>
        private static Runers.Objects.Spell CreateVacuum(Runers.Objects.Updatable owner, bool setup, int unique_id_override)
        {
            return new Runers.Objects.Spells.Spell_Vacuum(owner, setup, unique_id_override);
        }
        /// <summary>
        /// Starts at 60 and adds 4 per rl, so rl 5 gives 80. The Alt form is the same formula.
        /// </summary>
        private static float VacuumComponent0(int rl)
        {
            return 60f + (4f * rl);
        }
        private static float VacuumComponent0Alt(int rl)
        {
            return 60f + (4f * rl);
        }
        /// <summary>
        /// Adds 0.5 per rl from 4, while the Alt form adds 0.4: rl 10 gives 9 against 8.
        /// </summary>
        private static float VacuumComponent1(int rl)
        {
            return 4f + (0.5f * rl);
        }
        private static float VacuumComponent1Alt(int rl)
        {
            return 4f + (0.4f * rl);
        }
        private static string VacuumNameText(int rl)
        {
            return Runers.Objects.MasterSpellObject.master_spell_list[52].name;
        }
        /// <summary>
        /// Reads duration from buff placer entry 2, a fixed field that does not depend on rl.
        /// </summary>
        private static string VacuumBuffPlacerDurationText(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_buff_placer_list[2].duration);
        }
        private static string VacuumCooldownText(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[52].base_cooldown);
        }
        private static string VacuumGlobalCooldownText(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[52].base_global_cooldown);
        }
        private static string VacuumComponent1Text(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[52].component_data[1].calculation_function(rl));
        }
        private static string VacuumComponent0Text(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[52].component_data[0].calculation_function(rl));
        }
        /// <summary>
        /// Creates a fresh Spell_Blowout from the arguments as passed.
        /// </summary>
        private static Runers.Objects.Spell CreateBlowout(Runers.Objects.Updatable owner, bool setup, int unique_id_override)
        {
            return new Runers.Objects.Spells.Spell_Blowout(owner, setup, unique_id_override);
        }
        /// <summary>
        /// 150 plus 10 per rl, giving 200 at rl 5. The Alt form matches.
        /// </summary>
        private static float BlowoutComponent0(int rl)
        {
            return 150f + (10f * rl);
        }
        private static float BlowoutComponent0Alt(int rl)
        {
            return 150f + (10f * rl);
        }
        /// <summary>
        /// 2.3 plus 0.13 per rl, giving 3.6 at rl 10. The Alt form matches.
        /// </summary>
        private static float BlowoutComponent1(int rl)
        {
            return 2.3f + (0.13f * rl);
        }
        private static float BlowoutComponent1Alt(int rl)
        {
            return 2.3f + (0.13f * rl);
        }
        /// <summary>
        /// 12 plus 1 per rl, against 12 plus 0.5 in the Alt form: rl 4 gives 16 and 14.
        /// </summary>
        private static float BlowoutComponent2(int rl)
        {
            return 12f + (1f * rl);
        }
        private static float BlowoutComponent2Alt(int rl)
        {
            return 12f + (0.5f * rl);
        }
        private static string BlowoutNameText(int rl)
        {
            return Runers.Objects.MasterSpellObject.master_spell_list[120].name;
        }
        /// <summary>
        /// Reads duration from buff placer entry 17, while Blowout's other getters use spell entry
        /// 120.
        /// </summary>
        private static string BlowoutBuffPlacerDurationText(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_buff_placer_list[17].duration);
        }
        private static string BlowoutCooldownText(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[120].base_cooldown);
        }
        private static string BlowoutGlobalCooldownText(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[120].base_global_cooldown);
        }
        private static string BlowoutComponent1Text(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[120].component_data[1].calculation_function(rl));
        }
        private static string BlowoutComponent0Text(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[120].component_data[0].calculation_function(rl));
        }
        private static string BlowoutComponent2Text(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[120].component_data[2].calculation_function(rl));
        }
        /// <summary>
        /// Creates a fresh Spell_Pusher from the arguments as passed.
        /// </summary>
        private static Runers.Objects.Spell CreatePusher(Runers.Objects.Updatable owner, bool setup, int unique_id_override)
        {
            return new Runers.Objects.Spells.Spell_Pusher(owner, setup, unique_id_override);
        }
        /// <summary>
        /// 0.6 plus 0.05 per rl, giving 1.1 at rl 10. The Alt form matches.
        /// </summary>
        private static float PusherComponent0(int rl)
        {
            return 0.6f + (0.05f * rl);
        }
        private static float PusherComponent0Alt(int rl)
        {
            return 0.6f + (0.05f * rl);
        }
        /// <summary>
        /// 5 plus 0.4 per rl, giving 9 at rl 10. The Alt form matches.
        /// </summary>
        private static float PusherComponent1(int rl)
        {
            return 5f + (0.4f * rl);
        }
        private static float PusherComponent1Alt(int rl)
        {
            return 5f + (0.4f * rl);
        }
        private static string PusherNameText(int rl)
        {
            return Runers.Objects.MasterSpellObject.master_spell_list[48].name;
        }
        /// <summary>
        /// Pusher's damage, speed and duration texts read bullet entry 18 in master_bullet_list
        /// rather than spell entry 48. Their output changes only when that bullet entry changes,
        /// whatever rl is.
        /// </summary>
        private static string PusherDamageText(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_bullet_list[18].base_damage);
        }
        private static string PusherSpeedText(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_bullet_list[18].base_bullet_speed);
        }
        private static string PusherDurationText(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_bullet_list[18].duration);
        }
        private static string PusherComponent1Text(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[48].component_data[1].calculation_function(rl));
        }
        private static string PusherComponent0Text(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[48].component_data[0].calculation_function(rl));
        }
        private static string PusherCooldownText(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[48].base_cooldown);
        }
        private static string PusherGlobalCooldownText(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[48].base_global_cooldown);
        }
        /// <summary>
        /// Creates a fresh Spell_StaticArrow from the arguments as passed.
        /// </summary>
        private static Runers.Objects.Spell CreateStaticArrow(Runers.Objects.Updatable owner, bool setup, int unique_id_override)
        {
            return new Runers.Objects.Spells.Spell_StaticArrow(owner, setup, unique_id_override);
        }
        /// <summary>
        /// 4 plus 0.3 per rl, against 0.15 per rl in the Alt form: rl 10 gives 7 and 5.5.
        /// </summary>
        private static float StaticArrowComponent0(int rl)
        {
            return 4f + (0.3f * rl);
        }
        private static float StaticArrowComponent0Alt(int rl)
        {
            return 4f + (0.15f * rl);
        }
        /// <summary>
        /// Drops 0.03 per rl from 1, so rl 10 gives 0.7. It is still about 0.01 at rl 33 and goes
        /// negative at rl 34. The Alt form matches.
        /// </summary>
        private static float StaticArrowComponent1(int rl)
        {
            return 1f - (0.03f * rl);
        }
        private static float StaticArrowComponent1Alt(int rl)
        {
            return 1f - (0.03f * rl);
        }
        /// <summary>
        /// Small rise of 0.01 per rl from 1.1, giving 1.2 at rl 10. The Alt form matches.
        /// </summary>
        private static float StaticArrowComponent2(int rl)
        {
            return 1.1f + (0.01f * rl);
        }
        private static float StaticArrowComponent2Alt(int rl)
        {
            return 1.1f + (0.01f * rl);
        }
        private static string StaticArrowNameText(int rl)
        {
            return Runers.Objects.MasterSpellObject.master_spell_list[175].name;
        }
        private static string StaticArrowComponent0Text(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[175].component_data[0].calculation_function(rl));
        }
        /// <summary>
        /// Speed, duration and knockback read bullet entry 124, while the buff-duration text reads
        /// buff entry 128. Each is a fixed field and independent of rl.
        /// </summary>
        private static string StaticArrowSpeedText(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_bullet_list[124].base_bullet_speed);
        }
        private static string StaticArrowDurationText(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_bullet_list[124].duration);
        }
        private static string StaticArrowKnockbackText(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_bullet_list[124].base_knockback);
        }
        private static string StaticArrowComponent1Text(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[175].component_data[1].calculation_function(rl));
        }
        private static string StaticArrowGlobalCooldownText(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[175].base_global_cooldown);
        }
        private static string StaticArrowBuffDurationText(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_buff_list[128].buff_duration);
        }
        private static string StaticArrowComponent2Text(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[175].component_data[2].calculation_function(rl));
        }
        /// <summary>
        /// Creates a fresh Spell_Root from the arguments as passed.
        /// </summary>
        private static Runers.Objects.Spell CreateRoot(Runers.Objects.Updatable owner, bool setup, int unique_id_override)
        {
            return new Runers.Objects.Spells.Spell_Root(owner, setup, unique_id_override);
        }
        /// <summary>
        /// Starts at 0.2 and drops 0.015 per rl, so rl 10 gives 0.05. From rl 14 the result is
        /// negative (about -0.01) because nothing clamps it. The Alt form matches.
        /// </summary>
        private static float RootComponent0(int rl)
        {
            return 0.2f - (0.015f * rl);
        }
        private static float RootComponent0Alt(int rl)
        {
            return 0.2f - (0.015f * rl);
        }
        /// <summary>
        /// 5 minus 0.3 per rl, so rl 10 gives 2. The value is about 0.2 at rl 16 and -0.1 at rl 17.
        /// The Alt form matches.
        /// </summary>
        private static float RootComponent1(int rl)
        {
            return 5f - (0.3f * rl);
        }
        private static float RootComponent1Alt(int rl)
        {
            return 5f - (0.3f * rl);
        }
        /// <summary>
        /// Rises by 0.4 per rl, whereas the Alt form falls by 0.2 per rl. At rl 5 they give 7 and
        /// 4, and the gap widens as rl grows.
        /// </summary>
        private static float RootComponent2(int rl)
        {
            return 5f + (0.4f * rl);
        }
        private static float RootComponent2Alt(int rl)
        {
            return 5f - (0.2f * rl);
        }
        private static string RootNameText(int rl)
        {
            return Runers.Objects.MasterSpellObject.master_spell_list[84].name;
        }
        private static string RootCooldownText(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[84].base_cooldown);
        }
        private static string RootGlobalCooldownText(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[84].base_global_cooldown);
        }
        private static string RootComponent0Text(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[84].component_data[0].calculation_function(rl));
        }
        /// <summary>
        /// Reads density here and buff_duration below from buff entry 21 in master_buff_list, not
        /// from spell entry 84.
        /// </summary>
        private static string RootBuffDensityText(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_buff_list[21].density);
        }
        private static string RootBuffDurationText(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_buff_list[21].buff_duration);
        }
        private static string RootComponent1Text(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[84].component_data[1].calculation_function(rl));
        }
        private static string RootComponent2Text(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[84].component_data[2].calculation_function(rl));
        }
        /// <summary>
        /// Creates a fresh Spell_Fortify from the arguments as passed.
        /// </summary>
        private static Runers.Objects.Spell CreateFortify(Runers.Objects.Updatable owner, bool setup, int unique_id_override)
        {
            return new Runers.Objects.Spells.Spell_Fortify(owner, setup, unique_id_override);
        }
        /// <summary>
        /// 0.5 minus 0.04 per rl, so rl 10 gives 0.1. At rl 13 it gives about -0.02, since there is
        /// no floor. The Alt form matches.
        /// </summary>
        private static float FortifyComponent0(int rl)
        {
            return 0.5f - (0.04f * rl);
        }
        private static float FortifyComponent0Alt(int rl)
        {
            return 0.5f - (0.04f * rl);
        }
        /// <summary>
        /// 5 plus 1 per rl, against 0.4 per rl in the Alt form: rl 5 gives 10 and 7.
        /// </summary>
        private static float FortifyComponent1(int rl)
        {
            return 5f + (1f * rl);
        }
        private static float FortifyComponent1Alt(int rl)
        {
            return 5f + (0.4f * rl);
        }
        /// <summary>
        /// 0.5 plus 0.05 per rl, giving 1 at rl 10. The Alt form matches.
        /// </summary>
        private static float FortifyComponent2(int rl)
        {
            return 0.5f + (0.05f * rl);
        }
        private static float FortifyComponent2Alt(int rl)
        {
            return 0.5f + (0.05f * rl);
        }
        private static string FortifyNameText(int rl)
        {
            return Runers.Objects.MasterSpellObject.master_spell_list[226].name;
        }
        private static string FortifyCooldownText(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[226].base_cooldown);
        }
        private static string FortifyGlobalCooldownText(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[226].base_global_cooldown);
        }
        private static string FortifyComponent0Text(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[226].component_data[0].calculation_function(rl));
        }
        private static string FortifyComponent1Text(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[226].component_data[1].calculation_function(rl));
        }
        /// <summary>
        /// Reads buff_duration from buff entry 155, while the other Fortify getters use spell entry
        /// 226.
        /// </summary>
        private static string FortifyBuffDurationText(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_buff_list[155].buff_duration);
        }
        private static string FortifyComponent2Text(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[226].component_data[2].calculation_function(rl));
        }
        /// <summary>
        /// Creates a fresh Spell_UnstableStrength from the arguments as passed.
        /// </summary>
        private static Runers.Objects.Spell CreateUnstableStrength(Runers.Objects.Updatable owner, bool setup, int unique_id_override)
        {
            return new Runers.Objects.Spells.Spell_UnstableStrength(owner, setup, unique_id_override);
        }
        /// <summary>
        /// Overwrites the first icon description of the given Buff. The text is
        /// GameText.SpellUnstableStrengthBuffDescription formatted with b.damage_output, after
        /// RuneModLibrary.ConvertFloatToStringPercentDistance converts that value to a string.
        /// b.buff_data and its icon_descriptions array must exist with at least one slot, or this
        /// throws. string.Format also throws if the template refers to a placeholder beyond {0}.
        /// Calling it again simply replaces slot 0 with the current damage_output.
        /// </summary>
        private static void UnstableStrengthBuffDescriptions(Runers.Objects.Buff b)
        {
            b.buff_data.icon_descriptions[0] = string.Format(GameText.SpellUnstableStrengthBuffDescription, RuneModLibrary.ConvertFloatToStringPercentDistance(b.damage_output));
        }
        /// <summary>
        /// 1.1 plus 0.02 per rl, giving 1.3 at rl 10. The Alt form matches.
        /// </summary>
        private static float UnstableStrengthComponent0(int rl)
        {
            return 1.1f + (0.02f * rl);
        }
        private static float UnstableStrengthComponent0Alt(int rl)
        {
            return 1.1f + (0.02f * rl);
        }
        /// <summary>
        /// 9 plus 0.5 per rl, giving 14 at rl 10. The Alt form matches.
        /// </summary>
        private static float UnstableStrengthComponent1(int rl)
        {
            return 9f + (0.5f * rl);
        }
        private static float UnstableStrengthComponent1Alt(int rl)
        {
            return 9f + (0.5f * rl);
        }
        /// <summary>
        /// 0.5 plus 0.05 per rl, giving 1 at rl 10. The Alt form matches.
        /// </summary>
        private static float UnstableStrengthComponent2(int rl)
        {
            return 0.5f + (0.05f * rl);
        }
        private static float UnstableStrengthComponent2Alt(int rl)
        {
            return 0.5f + (0.05f * rl);
        }
        private static string UnstableStrengthNameText(int rl)
        {
            return Runers.Objects.MasterSpellObject.master_spell_list[201].name;
        }
        private static string UnstableStrengthCooldownText(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[201].base_cooldown);
        }
        private static string UnstableStrengthGlobalCooldownText(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[201].base_global_cooldown);
        }
        private static string UnstableStrengthComponent1Text(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[201].component_data[1].calculation_function(rl));
        }
        private static string UnstableStrengthComponent0Text(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[201].component_data[0].calculation_function(rl));
        }
        private static string UnstableStrengthComponent2Text(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[201].component_data[2].calculation_function(rl));
        }
        /// <summary>
        /// Creates a fresh Spell_MudSlide from the arguments as passed.
        /// </summary>
        private static Runers.Objects.Spell CreateMudSlide(Runers.Objects.Updatable owner, bool setup, int unique_id_override)
        {
            return new Runers.Objects.Spells.Spell_MudSlide(owner, setup, unique_id_override);
        }
        /// <summary>
        /// 2.5 plus 0.2 per rl, giving 4.5 at rl 10. The Alt form matches.
        /// </summary>
        private static float MudSlideComponent0(int rl)
        {
            return 2.5f + (0.2f * rl);
        }
        private static float MudSlideComponent0Alt(int rl)
        {
            return 2.5f + (0.2f * rl);
        }
        /// <summary>
        /// Computed in int arithmetic, then widened to float on return: rl 3 gives 150. In the
        /// default unchecked context, an extremely large rl would wrap in the int multiplication
        /// before the conversion. The Alt form is the same expression.
        /// </summary>
        private static float MudSlideComponent1(int rl)
        {
            return 120 + (10 * rl);
        }
        private static float MudSlideComponent1Alt(int rl)
        {
            return 120 + (10 * rl);
        }
        private static string MudSlideNameText(int rl)
        {
            return Runers.Objects.MasterSpellObject.master_spell_list[32].name;
        }
        /// <summary>
        /// Damage, duration, knockback and size texts read bullet entry 19. The move-speed text
        /// reads buff entry 23 and the placer duration reads placer entry 4, so MudSlide's strings
        /// draw on three tables that must all be loaded.
        /// </summary>
        private static string MudSlideDamageText(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_bullet_list[19].base_damage);
        }
        private static string MudSlideComponent1Text(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[32].component_data[1].calculation_function(rl));
        }
        private static string MudSlideDurationText(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_bullet_list[19].duration);
        }
        private static string MudSlideKnockbackText(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_bullet_list[19].base_knockback);
        }
        private static string MudSlideSizeText(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_bullet_list[19].base_bullet_size);
        }
        private static string MudSlideCooldownText(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[32].base_cooldown);
        }
        private static string MudSlideGlobalCooldownText(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[32].base_global_cooldown);
        }
        private static string MudSlideBuffMoveSpeedText(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_buff_list[23].move_speed);
        }
        private static string MudSlideComponent0Text(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[32].component_data[0].calculation_function(rl));
        }
        private static string MudSlideBuffPlacerDurationText(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_buff_placer_list[4].duration);
        }
        /// <summary>
        /// Creates a fresh Spell_DinixiasStars from the arguments as passed.
        /// </summary>
        private static Runers.Objects.Spell CreateDinixiasStars(Runers.Objects.Updatable owner, bool setup, int unique_id_override)
        {
            return new Runers.Objects.Spells.Spell_DinixiasStars(owner, setup, unique_id_override);
        }
        /// <summary>
        /// 3 plus 0.07 per rl, giving 3.7 at rl 10. Component2 and both Alt forms use this same
        /// formula.
        /// </summary>
        private static float DinixiasStarsComponent0(int rl)
        {
            return 3f + (0.07f * rl);
        }
        private static float DinixiasStarsComponent0Alt(int rl)
        {
            return 3f + (0.07f * rl);
        }
        /// <summary>
        /// 1 plus 0.05 per rl, giving 1.5 at rl 10. The Alt form matches.
        /// </summary>
        private static float DinixiasStarsComponent1(int rl)
        {
            return 1f + (0.05f * rl);
        }
        private static float DinixiasStarsComponent1Alt(int rl)
        {
            return 1f + (0.05f * rl);
        }
        private static float DinixiasStarsComponent2(int rl)
        {
            return 3f + (0.07f * rl);
        }
        private static float DinixiasStarsComponent2Alt(int rl)
        {
            return 3f + (0.07f * rl);
        }
        /// <summary>
        /// 0.2 plus 0.02 per rl, against 0.005 per rl in the Alt form: rl 10 gives 0.4 and 0.25.
        /// </summary>
        private static float DinixiasStarsComponent3(int rl)
        {
            return 0.2f + (0.02f * rl);
        }
        private static float DinixiasStarsComponent3Alt(int rl)
        {
            return 0.2f + (0.005f * rl);
        }
        private static string DinixiasStarsNameText(int rl)
        {
            return Runers.Objects.MasterSpellObject.master_spell_list[260].name;
        }
        private static string DinixiasStarsComponent0Text(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[260].component_data[0].calculation_function(rl));
        }
        /// <summary>
        /// Speed, knockback and size come from bullet entry 187. They are fixed fields, so the text
        /// is the same for every rl.
        /// </summary>
        private static string DinixiasStarsSpeedText(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_bullet_list[187].base_bullet_speed);
        }
        private static string DinixiasStarsKnockbackText(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_bullet_list[187].base_knockback);
        }
        private static string DinixiasStarsSizeText(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_bullet_list[187].base_bullet_size);
        }
        private static string DinixiasStarsCooldownText(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[260].base_cooldown);
        }
        /// <summary>
        /// Like the other cooldown getters, this formats a stored field of spell entry 260 with no
        /// rl input, so it only changes when that entry does.
        /// </summary>
        private static string DinixiasStarsGlobalCooldownText(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[260].base_global_cooldown);
        }
    }
}
