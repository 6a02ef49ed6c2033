/*
 * Holds per-level formulas and display-text lookups for a group of spells. For each spell there is
 * a factory that builds a new Spell subclass, pairs of linear float formulas in the int rl, and
 * string methods that format values through uber_Misc.ToString. The float formulas depend only on
 * rl, so they can run at any time. The text methods index MasterSpellObject's spell, bullet and
 * buff lists by fixed positions, so those lists must already hold entries at those indexes.
 * Component text methods call the calculation_function stored in that spell's component_data, not
 * the formulas here directly.
 */
using Runers.Objects;
using UberLibrary;
using Runers.Utilities;
using Runers.Objects.Spells;
namespace Runers.Utilities
{
	public partial class SpellBulletLibrary285
	{
		/// <summary>
		/// Reads the stored base_global_cooldown of spell entry 106. rl is not used, so the text is
		/// the same at every level.
		/// </summary>
		private static string ImplosionGlobalCooldownText(int rl)
		{
			return uber_Misc.ToString(MasterSpellObject.master_spell_list[106].base_global_cooldown);
		}
		/// <summary>
		/// Passes owner, setup and unique_id_override through unchanged and returns a new
		/// Spell_Reality_Shift on every call, typed as the Spell base class.
		/// </summary>
		private static Spell CreateRealityShift(Updatable owner, bool setup, int unique_id_override)
		{
			return new Spell_Reality_Shift(owner, setup, unique_id_override);
		}
		/// <summary>
		/// Rises by 0.25 per step of rl from 6, so rl = 4 gives 6 + 0.25 * 4 = 7. Nothing clamps
		/// the input, so a negative rl pushes the result below 6.
		/// </summary>
		private static float RealityShiftComponent0(int rl)
		{
			return 6f + 0.25f * ((float)rl);
		}
		/// <summary>
		/// Uses the same formula as RealityShiftComponent0, so the two return equal values for any
		/// rl.
		/// </summary>
		private static float RealityShiftComponent0Alt(int rl)
		{
			return 6f + 0.25f * ((float)rl);
		}
		/// <summary>
		/// Falls by 0.04 per step from 0.5, so rl = 5 gives about 0.3. From rl = 13 on the result
		/// is negative (0.5 - 0.52 = -0.02), because no clamp is applied. Float rounding means
		/// values such as 0.3 are not exact.
		/// </summary>
		private static float RealityShiftComponent1(int rl)
		{
			return 0.5f - 0.04f * ((float)rl);
		}
		private static float RealityShiftComponent1Alt(int rl)
		{
			return 0.5f - 0.04f * ((float)rl);
		}
		/// <summary>
		/// Falls by 0.5 per step from 15. It reaches 0 at rl = 30 and goes negative beyond that.
		/// </summary>
		private static float RealityShiftComponent2(int rl)
		{
			return 15f - 0.5f * ((float)rl);
		}
		private static float RealityShiftComponent2Alt(int rl)
		{
			return 15f - 0.5f * ((float)rl);
		}
		/// <summary>
		/// Returns the name stored at spell entry 107. rl is ignored, which keeps the same
		/// signature as the other text methods.
		/// </summary>
		private static string RealityShiftNameText(int rl)
		{
			return MasterSpellObject.master_spell_list[107].name;
		}
		/// <summary>
		/// Formats whatever entry 107's component_data[2] calculation_function returns for rl. The
		/// shown number therefore follows the function stored in that entry.
		/// </summary>
		private static string RealityShiftComponent2Text(int rl)
		{
			return uber_Misc.ToString(MasterSpellObject.master_spell_list[107].component_data[2].calculation_function(rl));
		}
		/// <summary>
		/// Reads base_global_cooldown of entry 107 without using rl, so this text does not change
		/// with level.
		/// </summary>
		private static string RealityShiftGlobalCooldownText(int rl)
		{
			return uber_Misc.ToString(MasterSpellObject.master_spell_list[107].base_global_cooldown);
		}
		private static string RealityShiftComponent1Text(int rl)
		{
			return uber_Misc.ToString(MasterSpellObject.master_spell_list[107].component_data[1].calculation_function(rl));
		}
		private static string RealityShiftComponent0Text(int rl)
		{
			return uber_Misc.ToString(MasterSpellObject.master_spell_list[107].component_data[0].calculation_function(rl));
		}
		private static Spell CreateSoulSteal(Updatable owner, bool setup, int unique_id_override)
		{
			return new Spell_Soul_Steal(owner, setup, unique_id_override);
		}
		/// <summary>
		/// Rises 0.5 per step from 5, so rl = 6 gives 8.
		/// </summary>
		private static float SoulStealComponent0(int rl)
		{
			return 5f + 0.5f * ((float)rl);
		}
		private static float SoulStealComponent0Alt(int rl)
		{
			return 5f + 0.5f * ((float)rl);
		}
		/// <summary>
		/// Falls 0.07 per step from 1.5, so rl = 10 gives about 0.8. It drops below zero from rl =
		/// 22 (1.5 - 1.54).
		/// </summary>
		private static float SoulStealComponent1(int rl)
		{
			return 1.5f - 0.07f * ((float)rl);
		}
		private static float SoulStealComponent1Alt(int rl)
		{
			return 1.5f - 0.07f * ((float)rl);
		}
		private static string SoulStealNameText(int rl)
		{
			return MasterSpellObject.master_spell_list[108].name;
		}
		/// <summary>
		/// The damage, speed and duration texts read bullet entry 72 rather than the spell entry,
		/// and none of them use rl.
		/// </summary>
		private static string SoulStealDamageText(int rl)
		{
			return uber_Misc.ToString(MasterSpellObject.master_bullet_list[72].base_damage);
		}
		private static string SoulStealSpeedText(int rl)
		{
			return uber_Misc.ToString(MasterSpellObject.master_bullet_list[72].base_bullet_speed);
		}
		private static string SoulStealDurationText(int rl)
		{
			return uber_Misc.ToString(MasterSpellObject.master_bullet_list[72].duration);
		}
		private static string SoulStealComponent1Text(int rl)
		{
			return uber_Misc.ToString(MasterSpellObject.master_spell_list[108].component_data[1].calculation_function(rl));
		}
		private static string SoulStealGlobalCooldownText(int rl)
		{
			return uber_Misc.ToString(MasterSpellObject.master_spell_list[108].base_global_cooldown);
		}
		/// <summary>
		/// Each of the three fixed texts returns the same constant string, whatever rl is.
		/// </summary>
		private static string SoulStealFixedText(int rl)
		{
			return "2.5%";
		}
		private static string SoulStealFixedText2(int rl)
		{
			return "2.5%";
		}
		private static string SoulStealFixedText3(int rl)
		{
			return "2.5%";
		}
		private static string SoulStealComponent0Text(int rl)
		{
			return uber_Misc.ToString(MasterSpellObject.master_spell_list[108].component_data[0].calculation_function(rl));
		}
		private static Spell CreateWindsSpite(Updatable owner, bool setup, int unique_id_override)
		{
			return new Spell_Winds_Spite(owner, setup, unique_id_override);
		}
		/// <summary>
		/// Adds 0.5 per step to 10, so rl = 4 gives 12.
		/// </summary>
		private static float WindsSpiteComponent0(int rl)
		{
			return 10f + 0.5f * ((float)rl);
		}
		private static float WindsSpiteComponent0Alt(int rl)
		{
			return 10f + 0.5f * ((float)rl);
		}
		/// <summary>
		/// Subtracts 0.015 per step from 0.8, so rl = 10 gives 0.65. It stays just above zero up to
		/// about rl = 53 and turns negative at rl = 54 (0.8 - 0.81).
		/// </summary>
		private static float WindsSpiteComponent1(int rl)
		{
			return 0.8f - 0.015f * ((float)rl);
		}
		private static float WindsSpiteComponent1Alt(int rl)
		{
			return 0.8f - 0.015f * ((float)rl);
		}
		private static string WindsSpiteNameText(int rl)
		{
			return MasterSpellObject.master_spell_list[109].name;
		}
		private static string WindsSpiteCooldownText(int rl)
		{
			return uber_Misc.ToString(MasterSpellObject.master_spell_list[109].base_cooldown);
		}
		private static string WindsSpiteGlobalCooldownText(int rl)
		{
			return uber_Misc.ToString(MasterSpellObject.master_spell_list[109].base_global_cooldown);
		}
		private static string WindsSpiteComponent1Text(int rl)
		{
			return uber_Misc.ToString(MasterSpellObject.master_spell_list[109].component_data[1].calculation_function(rl));
		}
		private static string WindsSpiteComponent0Text(int rl)
		{
			return uber_Misc.ToString(MasterSpellObject.master_spell_list[109].component_data[0].calculation_function(rl));
		}
		/// <summary>
		/// Reads knockback from buff entry 60, which is a separate table from the spell and bullet
		/// lists. rl is unused.
		/// </summary>
		private static string WindsSpiteBuffKnockbackText(int rl)
		{
			return uber_Misc.ToString(MasterSpellObject.master_buff_list[60].knockback);
		}
		/// <summary>
		/// Builds a new Spell_Boon_Transfusion from the arguments exactly as given.
		/// </summary>
		private static Spell CreateBoonTransfusion(Updatable owner, bool setup, int unique_id_override)
		{
			return new Spell_Boon_Transfusion(owner, setup, unique_id_override);
		}
		/// <summary>
		/// Starts at 8 and rises 0.75 per step, so rl = 4 gives 11.
		/// </summary>
		private static float BoonTransfusionComponent0(int rl)
		{
			return 8f + 0.75f * ((float)rl);
		}
		private static float BoonTransfusionComponent0Alt(int rl)
		{
			return 8f + 0.75f * ((float)rl);
		}
		/// <summary>
		/// Falls 0.4 per step from 10 and reaches 0 at rl = 25.
		/// </summary>
		private static float BoonTransfusionComponent1(int rl)
		{
			return 10f - 0.4f * ((float)rl);
		}
		private static float BoonTransfusionComponent1Alt(int rl)
		{
			return 10f - 0.4f * ((float)rl);
		}
		/// <summary>
		/// Rises 3 per step from 10, so rl = 5 gives 25. Its Alt form below rises only 1 per step,
		/// so the two agree only at rl = 0.
		/// </summary>
		private static float BoonTransfusionComponent2(int rl)
		{
			return 10f + 3f * ((float)rl);
		}
		/// <summary>
		/// With rl = 5 this gives 15, against 25 from BoonTransfusionComponent2.
		/// </summary>
		private static float BoonTransfusionComponent2Alt(int rl)
		{
			return 10f + 1f * ((float)rl);
		}
		private static string BoonTransfusionNameText(int rl)
		{
			return MasterSpellObject.master_spell_list[121].name;
		}
		/// <summary>
		/// Formats component_data[2] of spell entry 121 at rl. Which of the two formulas above it
		/// shows depends on what that entry stores.
		/// </summary>
		private static string BoonTransfusionComponent2Text(int rl)
		{
			return uber_Misc.ToString(MasterSpellObject.master_spell_list[121].component_data[2].calculation_function(rl));
		}
		private static string BoonTransfusionComponent0Text(int rl)
		{
			return uber_Misc.ToString(MasterSpellObject.master_spell_list[121].component_data[0].calculation_function(rl));
		}
		private static string BoonTransfusionComponent1Text(int rl)
		{
			return uber_Misc.ToString(MasterSpellObject.master_spell_list[121].component_data[1].calculation_function(rl));
		}
		private static string BoonTransfusionGlobalCooldownText(int rl)
		{
			return uber_Misc.ToString(MasterSpellObject.master_spell_list[121].base_global_cooldown);
		}
		private static Spell CreateCurseTransfusion(Updatable owner, bool setup, int unique_id_override)
		{
			return new Spell_Curse_Transfusion(owner, setup, unique_id_override);
		}
		/// <summary>
		/// Has the same 8 + 0.75 * rl and 10 - 0.4 * rl shapes as Boon Transfusion's first two
		/// components.
		/// </summary>
		private static float CurseTransfusionComponent0(int rl)
		{
			return 8f + 0.75f * ((float)rl);
		}
		private static float CurseTransfusionComponent0Alt(int rl)
		{
			return 8f + 0.75f * ((float)rl);
		}
		private static float CurseTransfusionComponent1(int rl)
		{
			return 10f - 0.4f * ((float)rl);
		}
		private static float CurseTransfusionComponent1Alt(int rl)
		{
			return 10f - 0.4f * ((float)rl);
		}
		/// <summary>
		/// Rises 2.5 per step from 10, while the Alt form rises 0.5. At rl = 4 they give 20 and 12.
		/// </summary>
		private static float CurseTransfusionComponent2(int rl)
		{
			return 10f + 2.5f * ((float)rl);
		}
		private static float CurseTransfusionComponent2Alt(int rl)
		{
			return 10f + 0.5f * ((float)rl);
		}
		/// <summary>
		/// All Curse Transfusion texts read spell entry 125. Only the component texts pass rl on.
		/// </summary>
		private static string CurseTransfusionNameText(int rl)
		{
			return MasterSpellObject.master_spell_list[125].name;
		}
		private static string CurseTransfusionComponent2Text(int rl)
		{
			return uber_Misc.ToString(MasterSpellObject.master_spell_list[125].component_data[2].calculation_function(rl));
		}
		private static string CurseTransfusionComponent0Text(int rl)
		{
			return uber_Misc.ToString(MasterSpellObject.master_spell_list[125].component_data[0].calculation_function(rl));
		}
		private static string CurseTransfusionComponent1Text(int rl)
		{
			return uber_Misc.ToString(MasterSpellObject.master_spell_list[125].component_data[1].calculation_function(rl));
		}
		private static string CurseTransfusionGlobalCooldownText(int rl)
		{
			return uber_Misc.ToString(MasterSpellObject.master_spell_list[125].base_global_cooldown);
		}
		private static Spell CreateWildForecast(Updatable owner, bool setup, int unique_id_override)
		{
			return new Spell_Wild_Forecast(owner, setup, unique_id_override);
		}
		/// <summary>
		/// Computes 5 + rl, so rl = 6 gives 11. The Alt form's half step gives 8 for the same rl.
		/// </summary>
		private static float WildForecastComponent0(int rl)
		{
			return 5f + 1f * ((float)rl);
		}
		private static float WildForecastComponent0Alt(int rl)
		{
			return 5f + 0.5f * ((float)rl);
		}
		/// <summary>
		/// Adds 0.1 per step to 2, so rl = 10 gives about 3. Both variants agree.
		/// </summary>
		private static float WildForecastComponent1(int rl)
		{
			return 2f + 0.1f * ((float)rl);
		}
		private static float WildForecastComponent1Alt(int rl)
		{
			return 2f + 0.1f * ((float)rl);
		}
		/// <summary>
		/// Subtracts 0.02 per step from 0.7 and reaches 0 at rl = 35.
		/// </summary>
		private static float WildForecastComponent2(int rl)
		{
			return 0.7f - 0.02f * ((float)rl);
		}
		private static float WildForecastComponent2Alt(int rl)
		{
			return 0.7f - 0.02f * ((float)rl);
		}
		private static string WildForecastNameText(int rl)
		{
			return MasterSpellObject.master_spell_list[127].name;
		}
		/// <summary>
		/// The three bullet damage texts read entries 91, 92 and 93 of the bullet list. Each is
		/// independent of rl.
		/// </summary>
		private static string WildForecastBullet91DamageText(int rl)
		{
			return uber_Misc.ToString(MasterSpellObject.master_bullet_list[91].base_damage);
		}
		private static string WildForecastBullet93DamageText(int rl)
		{
			return uber_Misc.ToString(MasterSpellObject.master_bullet_list[93].base_damage);
		}
		private static string WildForecastBullet92DamageText(int rl)
		{
			return uber_Misc.ToString(MasterSpellObject.master_bullet_list[92].base_damage);
		}
		private static string WildForecastComponent0Text(int rl)
		{
			return uber_Misc.ToString(MasterSpellObject.master_spell_list[127].component_data[0].calculation_function(rl));
		}
		private static string WildForecastCooldownText(int rl)
		{
			return uber_Misc.ToString(MasterSpellObject.master_spell_list[127].base_cooldown);
		}
		private static string WildForecastGlobalCooldownText(int rl)
		{
			return uber_Misc.ToString(MasterSpellObject.master_spell_list[127].base_global_cooldown);
		}
		private static string WildForecastComponent1Text(int rl)
		{
			return uber_Misc.ToString(MasterSpellObject.master_spell_list[127].component_data[1].calculation_function(rl));
		}
		private static string WildForecastComponent2Text(int rl)
		{
			return uber_Misc.ToString(MasterSpellObject.master_spell_list[127].component_data[2].calculation_function(rl));
		}
		private static Spell CreateWeakenSoul(Updatable owner, bool setup, int unique_id_override)
		{
			return new Spell_Weaken_Soul(owner, setup, unique_id_override);
		}
		/// <summary>
		/// Adds 0.02 per step to 1, so rl = 10 gives 1.2.
		/// </summary>
		private static float WeakenSoulComponent0(int rl)
		{
			return 1f + 0.02f * ((float)rl);
		}
		private static float WeakenSoulComponent0Alt(int rl)
		{
			return 1f + 0.02f * ((float)rl);
		}
		/// <summary>
		/// Subtracts one per step from 45, reaching 0 at rl = 45 and going negative after.
		/// </summary>
		private static float WeakenSoulComponent1(int rl)
		{
			return 45f - 1f * ((float)rl);
		}
		private static float WeakenSoulComponent1Alt(int rl)
		{
			return 45f - 1f * ((float)rl);
		}
		/// <summary>
		/// Adds 0.75 per step to 8.5, so rl = 2 gives 10.
		/// </summary>
		private static float WeakenSoulComponent2(int rl)
		{
			return 8.5f + 0.75f * ((float)rl);
		}
		private static float WeakenSoulComponent2Alt(int rl)
		{
			return 8.5f + 0.75f * ((float)rl);
		}
		private static string WeakenSoulNameText(int rl)
		{
			return MasterSpellObject.master_spell_list[129].name;
		}
		private static string WeakenSoulComponent1Text(int rl)
		{
			return uber_Misc.ToString(MasterSpellObject.master_spell_list[129].component_data[1].calculation_function(rl));
		}
		private static string WeakenSoulGlobalCooldownText(int rl)
		{
			return uber_Misc.ToString(MasterSpellObject.master_spell_list[129].base_global_cooldown);
		}
		private static string WeakenSoulComponent2Text(int rl)
		{
			return uber_Misc.ToString(MasterSpellObject.master_spell_list[129].component_data[2].calculation_function(rl));
		}
		private static string WeakenSoulComponent0Text(int rl)
		{
			return uber_Misc.ToString(MasterSpellObject.master_spell_list[129].component_data[0].calculation_function(rl));
		}
		/// <summary>
		/// Returns a constant string whatever rl is.
		/// </summary>
		private static string WeakenSoulFixedText(int rl)
		{
			return "-6";
		}
		private static Spell CreateLivingAir(Updatable owner, bool setup, int unique_id_override)
		{
			return new Spell_LivingAir(owner, setup, unique_id_override);
		}
		/// <summary>
		/// Rises 0.4 per step from 5, while the Alt form rises 0.2. At rl = 10 they give 9 and 7.
		/// </summary>
		private static float LivingAirComponent0(int rl)
		{
			return 5f + 0.4f * ((float)rl);
		}
		private static float LivingAirComponent0Alt(int rl)
		{
			return 5f + 0.2f * ((float)rl);
		}
		/// <summary>
		/// Adds 2 per step to 50, so rl = 5 gives 60.
		/// </summary>
		private static float LivingAirComponent1(int rl)
		{
			return 50f + 2f * ((float)rl);
		}
		private static float LivingAirComponent1Alt(int rl)
		{
			return 50f + 2f * ((float)rl);
		}
		/// <summary>
		/// Subtracts 0.02 per step from 0.4. It is zero at rl = 20 and negative after.
		/// </summary>
		private static float LivingAirComponent2(int rl)
		{
			return 0.4f - 0.02f * ((float)rl);
		}
		private static float LivingAirComponent2Alt(int rl)
		{
			return 0.4f - 0.02f * ((float)rl);
		}
		private static string LivingAirNameText(int rl)
		{
			return MasterSpellObject.master_spell_list[132].name;
		}
		private static string LivingAirComponent0Text(int rl)
		{
			return uber_Misc.ToString(MasterSpellObject.master_spell_list[132].component_data[0].calculation_function(rl));
		}
		private static string LivingAirComponent1Text(int rl)
		{
			return uber_Misc.ToString(MasterSpellObject.master_spell_list[132].component_data[1].calculation_function(rl));
		}
		/// <summary>
		/// The duration, knockback and size texts read bullet entry 311, not spell entry 132.
		/// </summary>
		private static string LivingAirDurationText(int rl)
		{
			return uber_Misc.ToString(MasterSpellObject.master_bullet_list[311].duration);
		}
		private static string LivingAirKnockbackText(int rl)
		{
			return uber_Misc.ToString(MasterSpellObject.master_bullet_list[311].base_knockback);
		}
		private static string LivingAirSizeText(int rl)
		{
			return uber_Misc.ToString(MasterSpellObject.master_bullet_list[311].base_bullet_size);
		}
		private static string LivingAirCooldownText(int rl)
		{
			return uber_Misc.ToString(MasterSpellObject.master_spell_list[132].base_cooldown);
		}
		private static string LivingAirGlobalCooldownText(int rl)
		{
			return uber_Misc.ToString(MasterSpellObject.master_spell_list[132].base_global_cooldown);
		}
		private static string LivingAirComponent2Text(int rl)
		{
			return uber_Misc.ToString(MasterSpellObject.master_spell_list[132].component_data[2].calculation_function(rl));
		}
		private static Spell CreateRadiantBlast(Updatable owner, bool setup, int unique_id_override)
		{
			return new Spell_Radiant_Blast(owner, setup, unique_id_override);
		}
		/// <summary>
		/// Adds 0.5 per step to 8, against the Alt form's 0.3. At rl = 10 they give 13 and 11.
		/// </summary>
		private static float RadiantBlastComponent0(int rl)
		{
			return 8f + 0.5f * ((float)rl);
		}
		private static float RadiantBlastComponent0Alt(int rl)
		{
			return 8f + 0.3f * ((float)rl);
		}
		/// <summary>
		/// Rises 13 per step from 133, while the Alt form rises 5. So rl = 3 gives 172 here and 148
		/// there.
		/// </summary>
		private static float RadiantBlastComponent1(int rl)
		{
			return 133f + 13f * ((float)rl);
		}
		private static float RadiantBlastComponent1Alt(int rl)
		{
			return 133f + 5f * ((float)rl);
		}
		/// <summary>
		/// Falls 0.04 per step from 1 and reaches 0 at rl = 25. The Alt form falls 0.03 and stays
		/// positive until rl = 34 (1 - 1.02).
		/// </summary>
		private static float RadiantBlastComponent2(int rl)
		{
			return 1f - 0.04f * ((float)rl);
		}
		private static float RadiantBlastComponent2Alt(int rl)
		{
			return 1f - 0.03f * ((float)rl);
		}
		private static string RadiantBlastNameText(int rl)
		{
			return MasterSpellObject.master_spell_list[137].name;
		}
		private static string RadiantBlastComponent0Text(int rl)
		{
			return uber_Misc.ToString(MasterSpellObject.master_spell_list[137].component_data[0].calculation_function(rl));
		}
		private static string RadiantBlastComponent1Text(int rl)
		{
			return uber_Misc.ToString(MasterSpellObject.master_spell_list[137].component_data[1].calculation_function(rl));
		}
		/// <summary>
		/// The size, duration and knockback texts read bullet entry 313.
		/// </summary>
		private static string RadiantBlastSizeText(int rl)
		{
			return uber_Misc.ToString(MasterSpellObject.master_bullet_list[313].base_bullet_size);
		}
		private static string RadiantBlastDurationText(int rl)
		{
			return uber_Misc.ToString(MasterSpellObject.master_bullet_list[313].duration);
		}
		private static string RadiantBlastKnockbackText(int rl)
		{
			return uber_Misc.ToString(MasterSpellObject.master_bullet_list[313].base_knockback);
		}
		private static string RadiantBlastComponent2Text(int rl)
		{
			return uber_Misc.ToString(MasterSpellObject.master_spell_list[137].component_data[2].calculation_function(rl));
		}
		private static Spell CreateContagion(Updatable owner, bool setup, int unique_id_override)
		{
			return new Spell_Contagion(owner, setup, unique_id_override);
		}
		private static float ContagionComponent0(int rl)
		{
			return 8f + 0.5f * ((float)rl);
		}
		private static float ContagionComponent0Alt(int rl)
		{
			return 8f + 0.5f * ((float)rl);
		}
		/// <summary>
		/// Subtracts 0.5 per step from 15 and reaches zero at rl = 30.
		/// </summary>
		private static float ContagionComponent1(int rl)
		{
			return 15f - 0.5f * ((float)rl);
		}
		private static float ContagionComponent1Alt(int rl)
		{
			return 15f - 0.5f * ((float)rl);
		}
		/// <summary>
		/// Adds 0.4 per step to 5, versus 0.2 in the Alt form. rl = 5 gives 7 and 6.
		/// </summary>
		private static float ContagionComponent2(int rl)
		{
			return 5f + 0.4f * ((float)rl);
		}
		private static float ContagionComponent2Alt(int rl)
		{
			return 5f + 0.2f * ((float)rl);
		}
		private static string ContagionNameText(int rl)
		{
			return MasterSpellObject.master_spell_list[176].name;
		}
		private static string ContagionComponent1Text(int rl)
		{
			return uber_Misc.ToString(MasterSpellObject.master_spell_list[176].component_data[1].calculation_function(rl));
		}
		private static string ContagionGlobalCooldownText(int rl)
		{
			return uber_Misc.ToString(MasterSpellObject.master_spell_list[176].base_global_cooldown);
		}
		private static string ContagionComponent2Text(int rl)
		{
			return uber_Misc.ToString(MasterSpellObject.master_spell_list[176].component_data[2].calculation_function(rl));
		}
		/// <summary>
		/// Reads buff_duration from buff entry 129 rather than a spell field. rl is unused.
		/// </summary>
		private static string ContagionBuffDurationText(int rl)
		{
			return uber_Misc.ToString(MasterSpellObject.master_buff_list[129].buff_duration);
		}
		private static string ContagionComponent0Text(int rl)
		{
			return uber_Misc.ToString(MasterSpellObject.master_spell_list[176].component_data[0].calculation_function(rl));
		}
		private static Spell CreateCompaction(Updatable owner, bool setup, int unique_id_override)
		{
			return new Spell_Compaction(owner, setup, unique_id_override);
		}
		private static float CompactionComponent0(int rl)
		{
			return 7f + 0.5f * ((float)rl);
		}
		private static float CompactionComponent0Alt(int rl)
		{
			return 7f + 0.5f * ((float)rl);
		}
		/// <summary>
		/// Adds 0.2 per step to 3, while the Alt form adds 0.1. At rl = 10 they give 5 and 4.
		/// </summary>
		private static float CompactionComponent1(int rl)
		{
			return 3f + 0.2f * ((float)rl);
		}
		private static float CompactionComponent1Alt(int rl)
		{
			return 3f + 0.1f * ((float)rl);
		}
		/// <summary>
		/// Compaction's texts all read spell entry 59. Only the component texts depend on rl.
		/// </summary>
		private static string CompactionNameText(int rl)
		{
			return MasterSpellObject.master_spell_list[59].name;
		}
		private static string CompactionCooldownText(int rl)
		{
			return uber_Misc.ToString(MasterSpellObject.master_spell_list[59].base_cooldown);
		}
		private static string CompactionGlobalCooldownText(int rl)
		{
			return uber_Misc.ToString(MasterSpellObject.master_spell_list[59].base_global_cooldown);
		}
		private static string CompactionComponent1Text(int rl)
		{
			return uber_Misc.ToString(MasterSpellObject.master_spell_list[59].component_data[1].calculation_function(rl));
		}
		private static string CompactionComponent0Text(int rl)
		{
			return uber_Misc.ToString(MasterSpellObject.master_spell_list[59].component_data[0].calculation_function(rl));
		}
		private static Spell CreateBeacon(Updatable owner, bool setup, int unique_id_override)
		{
			return new Spell_Beacon(owner, setup, unique_id_override);
		}
		/// <summary>
		/// Adds 0.75 per step to 10, so rl = 4 gives 13. The Alt form is identical.
		/// </summary>
		private static float BeaconComponent0(int rl)
		{
			return 10f + 0.75f * ((float)rl);
		}
		private static float BeaconComponent0Alt(int rl)
		{
			return 10f + 0.75f * ((float)rl);
		}
		/// <summary>
		/// Computes 5 + rl, so rl = 3 gives 8.
		/// </summary>
		private static float BeaconComponent1(int rl)
		{
			return 5f + 1f * ((float)rl);
		}
		private static float BeaconComponent1Alt(int rl)
		{
			return 5f + 1f * ((float)rl);
		}
		private static string BeaconNameText(int rl)
		{
			return MasterSpellObject.master_spell_list[140].name;
		}
		private static string BeaconComponent1Text(int rl)
		{
			return uber_Misc.ToString(MasterSpellObject.master_spell_list[140].component_data[1].calculation_function(rl));
		}
		private static string BeaconComponent0Text(int rl)
		{
			return uber_Misc.ToString(MasterSpellObject.master_spell_list[140].component_data[0].calculation_function(rl));
		}
		private static string BeaconCooldownText(int rl)
		{
			return uber_Misc.ToString(MasterSpellObject.master_spell_list[140].base_cooldown);
		}
		private static string BeaconGlobalCooldownText(int rl)
		{
			return uber_Misc.ToString(MasterSpellObject.master_spell_list[140].base_global_cooldown);
		}
		/// <summary>
		/// Returns a new Spell_Paralyze on each call, with owner, setup and unique_id_override
		/// passed through unchanged.
		/// </summary>
		private static Spell CreateParalyze(Updatable owner, bool setup, int unique_id_override)
		{
			return new Spell_Paralyze(owner, setup, unique_id_override);
		}
		/// <summary>
		/// Subtracts one per step from 40. It is zero at rl = 40 and negative beyond.
		/// </summary>
		private static float ParalyzeComponent0(int rl)
		{
			return 40f - 1f * ((float)rl);
		}
		private static float ParalyzeComponent0Alt(int rl)
		{
			return 40f - 1f * ((float)rl);
		}
		/// <summary>
		/// Adds 0.1 per step to 3, so rl = 10 gives about 4.
		/// </summary>
		private static float ParalyzeComponent1(int rl)
		{
			return 3f + 0.1f * ((float)rl);
		}
		private static float ParalyzeComponent1Alt(int rl)
		{
			return 3f + 0.1f * ((float)rl);
		}
		private static string ParalyzeNameText(int rl)
		{
			return MasterSpellObject.master_spell_list[144].name;
		}
		/// <summary>
		/// Formats the result of spell entry 144's component_data[0] calculation_function at rl.
		/// </summary>
		private static string ParalyzeComponent0Text(int rl)
		{
			return uber_Misc.ToString(MasterSpellObject.master_spell_list[144].component_data[0].calculation_function(rl));
		}
		/// <summary>
		/// Reads entry 144's base_global_cooldown. rl is ignored, so this text does not vary with
		/// level.
		/// </summary>
		private static string ParalyzeGlobalCooldownText(int rl)
		{
			return uber_Misc.ToString(MasterSpellObject.master_spell_list[144].base_global_cooldown);
		}
	}
}
