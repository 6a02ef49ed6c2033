/*
 * Per-spell static helpers, grouped by spell, for a spell system. Each group has a factory that
 * constructs a spell object from its owner, setup flag and id override. It also has pairs of
 * primary and secondary float functions that scale a component value linearly with rl, and text
 * functions that turn stored stats into display strings through UberLibrary.uber_Misc.ToString.
 * Text functions read fixed indices of MasterSpellObject's master_spell_list, master_bullet_list
 * and master_buff_list, and call each component's stored calculation_function, so those lists must
 * be filled before any text function runs. Nothing here holds state: every result depends only on
 * rl and those shared lists.
 */
using Microsoft.Xna.Framework;


using Runers.Utilities;
using Runers.Objects;

namespace Runers.Utilities
{
	public partial class SpellBulletLibrary285
	{
		/// <summary>
		/// Ignores rl and reads base_global_cooldown of spell entry 57, so every rank produces the
		/// same text.
		/// </summary>
		private static string GrowGlobalCooldownText(int rl)
		{
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[57].base_global_cooldown);
		}

		/// <summary>
		/// The shown value comes from whatever function is stored in component 1 of spell entry 57,
		/// so the text changes with rl only if that function uses it.
		/// </summary>
		private static string GrowComponent1Text(int rl)
		{
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[57].component_data[1].calculation_function(rl));
		}

		/// <summary>
		/// Passes owner, setup and unique_id_override through unchanged and returns a new instance
		/// on every call, typed as the Spell base.
		/// </summary>
		private static Spell CreateProjection(Updatable owner, bool setup, int unique_id_override)
		{
			return new Objects.Spells.Spell_Projection(owner, setup, unique_id_override);
		}

		/// <summary>
		/// Grows by 2 per rank: rl 0 gives 24 and rl 10 gives 44. The secondary below uses the same
		/// formula.
		/// </summary>
		private static float ProjectionComponent0Primary(int rl)
		{
			return 24f + 2f * rl;
		}

		private static float ProjectionComponent0Secondary(int rl)
		{
			return 24f + 2f * rl;
		}

		/// <summary>
		/// Falls by 0.2 per rank: rl 0 gives 5 and rl 10 gives 3. Nothing bounds it, so it reaches
		/// 0 at rl 25 and turns negative after that.
		/// </summary>
		private static float ProjectionComponent1Primary(int rl)
		{
			return 5f - 0.2f * rl;
		}

		private static float ProjectionComponent1Secondary(int rl)
		{
			return 5f - 0.2f * rl;
		}

		/// <summary>
		/// Returns the stored name directly, with no formatting call, and ignores rl.
		/// </summary>
		private static string ProjectionNameText(int rl)
		{
			return MasterSpellObject.master_spell_list[55].name;
		}

		/// <summary>
		/// Evaluates component 0 of spell entry 55 at this rl and formats the result.
		/// </summary>
		private static string ProjectionComponent0Text(int rl)
		{
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[55].component_data[0].calculation_function(rl));
		}

		/// <summary>
		/// Reads bullet entry 50, while the other Projection texts read spell entry 55. The spell
		/// and bullet lists are indexed separately, so the two numbers differ.
		/// </summary>
		private static string ProjectionBulletSizeText(int rl)
		{
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_bullet_list[50].base_bullet_size);
		}

		/// <summary>
		/// Reads range from the same bullet entry as the size text. It is a stored value and is not
		/// scaled by rl.
		/// </summary>
		private static string ProjectionRangeText(int rl)
		{
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_bullet_list[50].range);
		}

		private static string ProjectionComponent1Text(int rl)
		{
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[55].component_data[1].calculation_function(rl));
		}

		private static string ProjectionGlobalCooldownText(int rl)
		{
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[55].base_global_cooldown);
		}

		/// <summary>
		/// Constructs a new Spell_Power_Shock with the caller's arguments unchanged.
		/// </summary>
		private static Spell CreatePowerShock(Updatable owner, bool setup, int unique_id_override)
		{
			return new Objects.Spells.Spell_Power_Shock(owner, setup, unique_id_override);
		}

		/// <summary>
		/// Adds 0.9 per rank to a base of 10: rl 10 gives 19.
		/// </summary>
		private static float PowerShockComponent0Primary(int rl)
		{
			return 10f + 0.9f * rl;
		}

		private static float PowerShockComponent0Secondary(int rl)
		{
			return 10f + 0.9f * rl;
		}

		/// <summary>
		/// Adds 1 per rank to a base of 10: rl 10 gives 20. The secondary is identical.
		/// </summary>
		private static float PowerShockComponent1Primary(int rl)
		{
			return 10f + 1f * rl;
		}

		private static float PowerShockComponent1Secondary(int rl)
		{
			return 10f + 1f * rl;
		}

		private static string PowerShockNameText(int rl)
		{
			return MasterSpellObject.master_spell_list[50].name;
		}

		private static string PowerShockComponent0Text(int rl)
		{
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[50].component_data[0].calculation_function(rl));
		}

		/// <summary>
		/// Reads range from bullet entry 47, while the spell-level texts in this group use spell
		/// entry 50.
		/// </summary>
		private static string PowerShockRangeText(int rl)
		{
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_bullet_list[47].range);
		}

		/// <summary>
		/// Reads base_cooldown, which is a separate field from the base_global_cooldown read by the
		/// next method.
		/// </summary>
		private static string PowerShockCooldownText(int rl)
		{
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[50].base_cooldown);
		}

		private static string PowerShockGlobalCooldownText(int rl)
		{
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[50].base_global_cooldown);
		}

		private static string PowerShockComponent1Text(int rl)
		{
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[50].component_data[1].calculation_function(rl));
		}

		private static Spell CreateMightyCross(Updatable owner, bool setup, int unique_id_override)
		{
			return new Objects.Spells.Spell_Mighty_Cross(owner, setup, unique_id_override);
		}

		/// <summary>
		/// Falls by 0.1 per rank from 2: rl 10 gives 1 and rl 20 gives 0. There is no lower bound.
		/// </summary>
		private static float MightyCrossComponent0Primary(int rl)
		{
			return 2f - 0.1f * rl;
		}

		private static float MightyCrossComponent0Secondary(int rl)
		{
			return 2f - 0.1f * rl;
		}

		/// <summary>
		/// Grows by 10 per rank from 160: rl 10 gives 260.
		/// </summary>
		private static float MightyCrossComponent1Primary(int rl)
		{
			return 160f + 10f * rl;
		}

		private static float MightyCrossComponent1Secondary(int rl)
		{
			return 160f + 10f * rl;
		}

		private static string MightyCrossNameText(int rl)
		{
			return MasterSpellObject.master_spell_list[54].name;
		}

		/// <summary>
		/// Reads a fixed base_damage from bullet entry 49, so the damage text does not vary with
		/// rl.
		/// </summary>
		private static string MightyCrossDamageText(int rl)
		{
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_bullet_list[49].base_damage);
		}

		private static string MightyCrossComponent1Text(int rl)
		{
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[54].component_data[1].calculation_function(rl));
		}

		/// <summary>
		/// Reads base_knockback from the same bullet entry 49.
		/// </summary>
		private static string MightyCrossKnockbackText(int rl)
		{
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_bullet_list[49].base_knockback);
		}

		private static string MightyCrossBulletSizeText(int rl)
		{
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_bullet_list[49].base_bullet_size);
		}

		private static string MightyCrossComponent0Text(int rl)
		{
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[54].component_data[0].calculation_function(rl));
		}

		private static string MightyCrossGlobalCooldownText(int rl)
		{
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[54].base_global_cooldown);
		}

		private static Spell CreateDeltaSpreader(Updatable owner, bool setup, int unique_id_override)
		{
			return new Objects.Spells.Spell_Delta_Spreader(owner, setup, unique_id_override);
		}

		/// <summary>
		/// Adds 0.5 per rank to 7: rl 10 gives 12.
		/// </summary>
		private static float DeltaSpreaderComponent0Primary(int rl)
		{
			return 7f + 0.5f * rl;
		}

		private static float DeltaSpreaderComponent0Secondary(int rl)
		{
			return 7f + 0.5f * rl;
		}

		/// <summary>
		/// Has no base term, so rl 0 yields 0 and rl 10 yields 60.
		/// </summary>
		private static float DeltaSpreaderComponent1Primary(int rl)
		{
			return 6f * rl;
		}

		private static float DeltaSpreaderComponent1Secondary(int rl)
		{
			return 6f * rl;
		}

		private static string DeltaSpreaderNameText(int rl)
		{
			return MasterSpellObject.master_spell_list[38].name;
		}

		private static string DeltaSpreaderComponent0Text(int rl)
		{
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[38].component_data[0].calculation_function(rl));
		}

		/// <summary>
		/// Reads knockback and size from bullet entry 45, while the spell-level texts in this group
		/// use spell entry 38.
		/// </summary>
		private static string DeltaSpreaderKnockbackText(int rl)
		{
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_bullet_list[45].base_knockback);
		}

		private static string DeltaSpreaderBulletSizeText(int rl)
		{
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_bullet_list[45].base_bullet_size);
		}

		private static string DeltaSpreaderCooldownText(int rl)
		{
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[38].base_cooldown);
		}

		private static string DeltaSpreaderGlobalCooldownText(int rl)
		{
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[38].base_global_cooldown);
		}

		private static string DeltaSpreaderComponent1Text(int rl)
		{
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[38].component_data[1].calculation_function(rl));
		}

		private static Spell CreateHastyGlow(Updatable owner, bool setup, int unique_id_override)
		{
			return new Objects.Spells.Spell_Hasty_Glow(owner, setup, unique_id_override);
		}

		/// <summary>
		/// The primary slope of 0.8 is steeper than the secondary's 0.3 from the same base of 5.5:
		/// rl 10 gives 13.5 against 8.5.
		/// </summary>
		private static float HastyGlowComponent0Primary(int rl)
		{
			return 5.5f + 0.8f * rl;
		}

		private static float HastyGlowComponent0Secondary(int rl)
		{
			return 5.5f + 0.3f * rl;
		}

		/// <summary>
		/// Adds 0.5 per rank to 6: rl 10 gives 11. The secondary is identical.
		/// </summary>
		private static float HastyGlowComponent1Primary(int rl)
		{
			return 6f + 0.5f * rl;
		}

		private static float HastyGlowComponent1Secondary(int rl)
		{
			return 6f + 0.5f * rl;
		}

		private static string HastyGlowNameText(int rl)
		{
			return MasterSpellObject.master_spell_list[76].name;
		}

		private static string HastyGlowComponent0Text(int rl)
		{
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[76].component_data[0].calculation_function(rl));
		}

		/// <summary>
		/// Reads base_bullet_size from bullet entry 56.
		/// </summary>
		private static string HastyGlowBulletSizeText(int rl)
		{
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_bullet_list[56].base_bullet_size);
		}

		private static string HastyGlowCooldownText(int rl)
		{
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[76].base_cooldown);
		}

		private static string HastyGlowGlobalCooldownText(int rl)
		{
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[76].base_global_cooldown);
		}

		private static string HastyGlowComponent1Text(int rl)
		{
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[76].component_data[1].calculation_function(rl));
		}

		/// <summary>
		/// Constructs a new Spell_DarkScythe with the caller's arguments unchanged.
		/// </summary>
		private static Spell CreateDarkScythe(Updatable owner, bool setup, int unique_id_override)
		{
			return new Objects.Spells.Spell_DarkScythe(owner, setup, unique_id_override);
		}

		/// <summary>
		/// The body is empty, so passing it wherever a Buff callback is taken adds no behaviour,
		/// and b is left as it was.
		/// </summary>
		private static void NoBuffEffect(Buff b)
		{
		}

		/// <summary>
		/// DarkScythe has three components; component 1 and 2 secondaries scale slower than their
		/// primaries (rl 10: 14 vs 11, 16 vs 11).
		/// </summary>
		private static float DarkScytheComponent0Primary(int rl)
		{
			// Unlike components 1 and 2, component 0 uses the same formula for primary and
			// secondary: rl 10 gives 12 for both.
			return 6f + 0.6f * rl;
		}

		private static float DarkScytheComponent0Secondary(int rl)
		{
			return 6f + 0.6f * rl;
		}

		private static float DarkScytheComponent1Primary(int rl)
		{
			return 8f + 0.6f * rl;
		}

		private static float DarkScytheComponent1Secondary(int rl)
		{
			return 8f + 0.3f * rl;
		}

		private static float DarkScytheComponent2Primary(int rl)
		{
			return 8f + 0.8f * rl;
		}

		private static float DarkScytheComponent2Secondary(int rl)
		{
			return 8f + 0.3f * rl;
		}

		private static string DarkScytheNameText(int rl)
		{
			// Spell entry 169 pairs with bullet entry 118 in the size text.
			return MasterSpellObject.master_spell_list[169].name;
		}

		private static string DarkScytheComponent0Text(int rl)
		{
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[169].component_data[0].calculation_function(rl));
		}

		private static string DarkScytheBulletSizeText(int rl)
		{
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_bullet_list[118].base_bullet_size);
		}

		private static string DarkScytheCooldownText(int rl)
		{
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[169].base_cooldown);
		}

		private static string DarkScytheGlobalCooldownText(int rl)
		{
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[169].base_global_cooldown);
		}

		private static string DarkScytheComponent1Text(int rl)
		{
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[169].component_data[1].calculation_function(rl));
		}

		/// <summary>
		/// Reads component_data[2], so spell entry 169 must hold at least three components, or
		/// indexing fails.
		/// </summary>
		private static string DarkScytheComponent2Text(int rl)
		{
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[169].component_data[2].calculation_function(rl));
		}

		private static Spell CreateLightwave(Updatable owner, bool setup, int unique_id_override)
		{
			return new Objects.Spells.Spell_Lightwave(owner, setup, unique_id_override);
		}

		private static float LightwaveComponent0Primary(int rl)
		{
			// Adds 0.15 per rank to 2: rl 10 gives 3.5.
			return 2f + 0.15f * rl;
		}

		private static float LightwaveComponent0Secondary(int rl)
		{
			return 2f + 0.15f * rl;
		}

		private static float LightwaveComponent1Primary(int rl)
		{
			// Adds 0.6 per rank to 6: rl 10 gives 12.
			return 6f + 0.6f * rl;
		}

		private static float LightwaveComponent1Secondary(int rl)
		{
			return 6f + 0.6f * rl;
		}

		private static string LightwaveNameText(int rl)
		{
			return MasterSpellObject.master_spell_list[67].name;
		}

		private static string LightwaveComponent1Text(int rl)
		{
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[67].component_data[1].calculation_function(rl));
		}

		/// <summary>
		/// Reads base_bullet_speed from bullet entry 53, a stored value independent of rl.
		/// </summary>
		private static string LightwaveBulletSpeedText(int rl)
		{
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_bullet_list[53].base_bullet_speed);
		}

		private static string LightwaveComponent0Text(int rl)
		{
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[67].component_data[0].calculation_function(rl));
		}

		private static string LightwaveKnockbackText(int rl)
		{
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_bullet_list[53].base_knockback);
		}

		private static string LightwaveCooldownText(int rl)
		{
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[67].base_cooldown);
		}

		private static string LightwaveGlobalCooldownText(int rl)
		{
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[67].base_global_cooldown);
		}

		private static Spell CreateWaterfall(Updatable owner, bool setup, int unique_id_override)
		{
			return new Objects.Spells.Spell_Waterfall(owner, setup, unique_id_override);
		}

		private static float WaterfallComponent0Primary(int rl)
		{
			// Both functions start at 2.8, but the primary adds 0.4 per rank and the secondary
			// 0.28: rl 10 gives 6.8 against 5.6.
			return 2.8f + 0.4f * rl;
		}

		private static float WaterfallComponent0Secondary(int rl)
		{
			return 2.8f + 0.28f * rl;
		}

		private static float WaterfallComponent1Primary(int rl)
		{
			// A fraction that falls by 0.008 per rank from 0.96. It reaches 0 at rl 120.
			return 0.96f - 0.008f * rl;
		}

		private static float WaterfallComponent1Secondary(int rl)
		{
			// Starts at 0.95 rather than the primary's 0.96 and falls more slowly: rl 10 gives
			// 0.92.
			return 0.95f - 0.003f * rl;
		}

		private static string WaterfallNameText(int rl)
		{
			return MasterSpellObject.master_spell_list[34].name;
		}

		private static string WaterfallComponent0Text(int rl)
		{
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[34].component_data[0].calculation_function(rl));
		}

		private static string WaterfallBulletSpeedText(int rl)
		{
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_bullet_list[41].base_bullet_speed);
		}

		/// <summary>
		/// Reads duration from bullet entry 41. That list is separate from master_buff_list, which
		/// Lottery indexes with the same number.
		/// </summary>
		private static string WaterfallDurationText(int rl)
		{
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_bullet_list[41].duration);
		}

		private static string WaterfallKnockbackText(int rl)
		{
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_bullet_list[41].base_knockback);
		}

		private static string WaterfallBulletSizeText(int rl)
		{
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_bullet_list[41].base_bullet_size);
		}

		private static string WaterfallCooldownText(int rl)
		{
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[34].base_cooldown);
		}

		private static string WaterfallGlobalCooldownText(int rl)
		{
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[34].base_global_cooldown);
		}

		/// <summary>
		/// Scales the fraction from the calculation function by 100 and appends "%", so a value
		/// of 0.88 is shown as "88%".
		/// </summary>
		private static string WaterfallComponent1Text(int rl)
		{
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[34].component_data[1].calculation_function(rl) * 100f) + "%";
		}

		private static Spell CreateLottery(Updatable owner, bool setup, int unique_id_override)
		{
			return new Objects.Spells.Spell_Lottery(owner, setup, unique_id_override);
		}

		private static float LotteryComponent0Primary(int rl)
		{
			// The 0f term adds nothing, so the value is 10 per rank: rl 0 gives 0 and rl 5 gives
			// 50.
			return 0f + 10f * rl;
		}

		private static float LotteryComponent0Secondary(int rl)
		{
			return 0f + 10f * rl;
		}

		private static string LotteryNameText(int rl)
		{
			return MasterSpellObject.master_spell_list[83].name;
		}

		private static string LotteryCooldownText(int rl)
		{
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[83].base_cooldown);
		}

		private static string LotteryGlobalCooldownText(int rl)
		{
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[83].base_global_cooldown);
		}

		private static string LotteryBuffDurationText(int rl)
		{
			// The only text here that reads master_buff_list. It shows a stored buff_duration that
			// does not depend on rl.
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_buff_list[41].buff_duration);
		}

		private static string LotteryComponent0Text(int rl)
		{
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[83].component_data[0].calculation_function(rl));
		}

		private static Spell CreateEnrage(Updatable owner, bool setup, int unique_id_override)
		{
			return new Objects.Spells.Spell_Enrage(owner, setup, unique_id_override);
		}

		private static float EnrageComponent0Primary(int rl)
		{
			// Adds 0.2 per rank to 1.5: rl 10 gives 3.5.
			return 1.5f + 0.2f * rl;
		}

		private static float EnrageComponent0Secondary(int rl)
		{
			return 1.5f + 0.2f * rl;
		}

		private static float EnrageComponent1Primary(int rl)
		{
			// The primary adds 0.5 per rank and the secondary 0.4, from the same base of 5: rl 10
			// gives 10 against 9.
			return 5f + 0.5f * rl;
		}

		private static float EnrageComponent1Secondary(int rl)
		{
			return 5f + 0.4f * rl;
		}

		private static string EnrageNameText(int rl)
		{
			return MasterSpellObject.master_spell_list[87].name;
		}

		private static string EnrageCooldownText(int rl)
		{
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[87].base_cooldown);
		}

		private static string EnrageGlobalCooldownText(int rl)
		{
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[87].base_global_cooldown);
		}

		private static string EnrageComponent0Text(int rl)
		{
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[87].component_data[0].calculation_function(rl));
		}

		private static string EnrageComponent1Text(int rl)
		{
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[87].component_data[1].calculation_function(rl));
		}

		private static Spell CreateClarity(Updatable owner, bool setup, int unique_id_override)
		{
			return new Objects.Spells.Spell_Clarity(owner, setup, unique_id_override);
		}

		private static float ClarityComponent0Primary(int rl)
		{
			// The primary adds 0.3 per rank and the secondary 0.1, from a base of 1: rl 10 gives 4
			// against 2.
			return 1f + 0.3f * rl;
		}

		private static float ClarityComponent0Secondary(int rl)
		{
			return 1f + 0.1f * rl;
		}

		private static float ClarityComponent1Primary(int rl)
		{
			// Falls by 0.1 per rank from 5: rl 10 gives 4, and it reaches 0 at rl 50.
			return 5f - 0.1f * rl;
		}

		private static float ClarityComponent1Secondary(int rl)
		{
			return 5f - 0.1f * rl;
		}

		private static string ClarityNameText(int rl)
		{
			return MasterSpellObject.master_spell_list[88].name;
		}

		private static string ClarityComponent1Text(int rl)
		{
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[88].component_data[1].calculation_function(rl));
		}

		private static string ClarityGlobalCooldownText(int rl)
		{
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[88].base_global_cooldown);
		}

		private static string ClarityComponent0Text(int rl)
		{
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[88].component_data[0].calculation_function(rl));
		}

		private static Spell CreateTotalRecall(Updatable owner, bool setup, int unique_id_override)
		{
			return new Objects.Spells.Spell_Total_Recall(owner, setup, unique_id_override);
		}

		private static float TotalRecallComponent0Primary(int rl)
		{
			// Drops 1 per rank from 10: rl 10 gives 0 and rl 12 gives -2, since no bound is
			// applied.
			return 10f - 1f * rl;
		}

		private static float TotalRecallComponent0Secondary(int rl)
		{
			return 10f - 1f * rl;
		}

		private static float TotalRecallComponent1Primary(int rl)
		{
			// Drops 0.5 per rank from 15: rl 10 gives 10 and rl 30 gives 0.
			return 15f - 0.5f * rl;
		}

		private static float TotalRecallComponent1Secondary(int rl)
		{
			return 15f - 0.5f * rl;
		}

		private static string TotalRecallNameText(int rl)
		{
			return MasterSpellObject.master_spell_list[89].name;
		}

		private static string TotalRecallComponent1Text(int rl)
		{
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[89].component_data[1].calculation_function(rl));
		}

		private static string TotalRecallGlobalCooldownText(int rl)
		{
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[89].base_global_cooldown);
		}

		private static string TotalRecallComponent0Text(int rl)
		{
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[89].component_data[0].calculation_function(rl));
		}

		private static Spell CreateMindlessness(Updatable owner, bool setup, int unique_id_override)
		{
			// Constructs a new Spell_Mindlessness with the caller's arguments unchanged.
			return new Objects.Spells.Spell_Mindlessness(owner, setup, unique_id_override);
		}

		/// <summary>
		/// Empty like NoBuffEffect and NoBuffEffect3, so supplying any of the three as a Buff
		/// callback has the same effect of doing nothing.
		/// </summary>
		private static void NoBuffEffect2(Buff b)
		{
		}

		private static void NoBuffEffect3(Buff b)
		{
		}

		private static float MindlessnessComponent0Primary(int rl)
		{
			// Rises 0.5 per rank from 15 (rl 10 gives 20). The two functions after it fall by the
			// same step.
			return 15f + 0.5f * rl;
		}

		private static float MindlessnessComponent0Secondary(int rl)
		{
			return 15f + 0.5f * rl;
		}

		private static float MindlessnessComponent1Primary(int rl)
		{
			// Falls 0.5 per rank from 15: rl 10 gives 10 and rl 30 gives 0.
			return 15f - 0.5f * rl;
		}

		private static float MindlessnessComponent1Secondary(int rl)
		{
			return 15f - 0.5f * rl;
		}

		private static float MindlessnessComponent2Primary(int rl)
		{
			// Falls 0.5 per rank from 25: rl 10 gives 20 and rl 50 gives 0.
			return 25f - 0.5f * rl;
		}

		private static float MindlessnessComponent2Secondary(int rl)
		{
			return 25f - 0.5f * rl;
		}

		private static string MindlessnessNameText(int rl)
		{
			return MasterSpellObject.master_spell_list[90].name;
		}

		private static string MindlessnessComponent2Text(int rl)
		{
			// Reads component_data[2], so spell entry 90 must hold at least three components.
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[90].component_data[2].calculation_function(rl));
		}

		private static string MindlessnessGlobalCooldownText(int rl)
		{
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[90].base_global_cooldown);
		}

		private static string MindlessnessComponent0Text(int rl)
		{
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[90].component_data[0].calculation_function(rl));
		}

		private static string MindlessnessComponent1Text(int rl)
		{
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[90].component_data[1].calculation_function(rl));
		}

		private static Spell CreateDarkRift(Updatable owner, bool setup, int unique_id_override)
		{
			// Constructs a new Spell_Dark_Rift. The helpers that follow read spell entry 91
			// through their fixed index.
			return new Objects.Spells.Spell_Dark_Rift(owner, setup, unique_id_override);
		}

		private static float Spell91Component0Primary(int rl)
		{
			// The primary adds 1 per rank and the secondary 0.4, from a base of 4: rl 10 gives 14
			// against 8.
			return 4f + 1f * rl;
		}

		private static float Spell91Component0Secondary(int rl)
		{
			return 4f + 0.4f * rl;
		}

		private static float Spell91Component1Primary(int rl)
		{
			// Grows slowly from 1.1 by 0.01 per rank: rl 10 gives 1.2. The secondary is identical.
			return 1.1f + 0.01f * rl;
		}

		private static float Spell91Component1Secondary(int rl)
		{
			return 1.1f + 0.01f * rl;
		}

		private static string Spell91NameText(int rl)
		{
			return MasterSpellObject.master_spell_list[91].name;
		}

		private static string Spell91CooldownText(int rl)
		{
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[91].base_cooldown);
		}

		private static string Spell91GlobalCooldownText(int rl)
		{
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[91].base_global_cooldown);
		}

		private static string Spell91Component1Text(int rl)
		{
			// Formats component 1 of spell entry 91 evaluated at rl, so the text follows the
			// stored function.
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[91].component_data[1].calculation_function(rl));
		}
	}
}
