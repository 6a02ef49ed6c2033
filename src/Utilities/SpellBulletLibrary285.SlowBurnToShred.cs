/*
 * Holds per-spell helpers grouped by spell. Each group has a factory that constructs a concrete
 * spell object, paired linear scaling formulas of an integer input rl, sometimes an empty buff
 * callback, and text builders that turn master-table values into display strings. Each text
 * builder reads a fixed index from MasterSpellObject.master_spell_list, master_buff_list or
 * master_bullet_list and formats the value through UberLibrary.uber_Misc.ToString, so those static
 * lists must be filled before any text builder runs. Component text builders call the
 * calculation_function delegate stored in the master entry, not the local formula methods, so the
 * shown number follows whatever delegate that entry holds. No member keeps state, and every member
 * is private and static.
 */
using Runers.Objects;
using Runers.Objects.Spells;

namespace Runers.Utilities
{
	/// <summary>
	/// A group's members share one master spell index and, where present, one bullet or buff index.
	/// Keeping these indices in step is the main rule when adding or editing a group, because a
	/// wrong but valid index returns another entry's data without any error.
	/// </summary>
	public class SpellBulletLibrary285
	{
		/// <summary>
		/// Reads spell entry 69, which no other method in this class reads. rl is ignored, so the
		/// text is the table's base cooldown for every rl.
		/// </summary>
		private static string PhaseMissilesCooldownText(int rl)
		{
			return UberLibrary.uber_Misc.ToString (Runers.Objects.MasterSpellObject.master_spell_list [69].base_cooldown);
		}
		/// <summary>
		/// Same entry 69 as above but its global cooldown field; like every cooldown text here, the
		/// result does not change with rl.
		/// </summary>
		private static string PhaseMissilesGlobalCooldownText(int rl)
		{
			return UberLibrary.uber_Misc.ToString (Runers.Objects.MasterSpellObject.master_spell_list [69].base_global_cooldown);
		}
		/// <summary>
		/// Builds a new Spell_Slow_Burn on each call, passing owner, setup and unique_id_override
		/// through unchanged. The declared return type is the base Spell, so callers see only Spell
		/// members.
		/// </summary>
		private static Runers.Objects.Spell CreateSlowBurn(Runers.Objects.Updatable owner, bool setup, int unique_id_override)
		{
			return new Runers.Objects.Spells.Spell_Slow_Burn (owner, setup, unique_id_override);
		}
		/// <summary>
		/// Empty body, so invoking it with any buff, including null, does nothing.
		/// </summary>
		private static void SlowBurnBuffCallback(Runers.Objects.Buff b)
		{
		}
		/// <summary>
		/// Linear in rl at 0.02 per step: rl 0 gives 1.25 and rl 5 gives 1.35. Float arithmetic may
		/// leave a tiny rounding tail on such results.
		/// </summary>
		private static float SlowBurnComponent0(int rl)
		{
			return 1.25f + .02f * rl;
		}
		/// <summary>
		/// Same formula as the one above; for this spell the pair never diverges, unlike the groups
		/// whose Alt slope differs.
		/// </summary>
		private static float SlowBurnComponent0Alt(int rl)
		{
			return 1.25f + .02f * rl;
		}
		/// <summary>
		/// Falls 0.5 per step and is not clamped: rl 10 gives 5, rl 20 gives 0, and rl 24 gives -2.
		/// </summary>
		private static float SlowBurnComponent1(int rl)
		{
			return 10f - .5f * rl;
		}
		private static float SlowBurnComponent1Alt(int rl)
		{
			return 10f - .5f * rl;
		}
		/// <summary>
		/// Name comes straight from spell entry 45 and does not depend on rl.
		/// </summary>
		private static string SlowBurnNameText(int rl)
		{
			return Runers.Objects.MasterSpellObject.master_spell_list [45].name;
		}
		private static string SlowBurnCooldownText(int rl)
		{
			return UberLibrary.uber_Misc.ToString (Runers.Objects.MasterSpellObject.master_spell_list [45].base_cooldown);
		}
		private static string SlowBurnGlobalCooldownText(int rl)
		{
			return UberLibrary.uber_Misc.ToString (Runers.Objects.MasterSpellObject.master_spell_list [45].base_global_cooldown);
		}
		/// <summary>
		/// Reads buff entry 28 from master_buff_list. That is a separate list from
		/// master_bullet_list, so it shares no data with the bullet entry 28 read by the WibblyWoo
		/// texts.
		/// </summary>
		private static string SlowBurnBuffDurationText(int rl)
		{
			return UberLibrary.uber_Misc.ToString (Runers.Objects.MasterSpellObject.master_buff_list [28].buff_duration);
		}
		/// <summary>
		/// Multiplies the stored component 0 value by 100 before formatting and appends a percent
		/// sign. A stored value of 1.35 becomes about 135 and shows as 135%, with the final digits
		/// set by how uber_Misc.ToString formats the float.
		/// </summary>
		private static string SlowBurnComponent0PercentText(int rl)
		{
			return (UberLibrary.uber_Misc.ToString (Runers.Objects.MasterSpellObject.master_spell_list [45].component_data [0].calculation_function (rl) * 100f) + "%");
		}
		/// <summary>
		/// Shows component 1 unscaled, so a value of 5 appears as 5, not as a percentage.
		/// </summary>
		private static string SlowBurnComponent1Text(int rl)
		{
			return UberLibrary.uber_Misc.ToString (Runers.Objects.MasterSpellObject.master_spell_list [45].component_data [1].calculation_function (rl));
		}
		/// <summary>
		/// Same pass-through construction as the other factories, producing a new Spell_Cull on
		/// each call.
		/// </summary>
		private static Runers.Objects.Spell CreateCull(Runers.Objects.Updatable owner, bool setup, int unique_id_override)
		{
			return new Runers.Objects.Spells.Spell_Cull (owner, setup, unique_id_override);
		}
		/// <summary>
		/// Empty body, like the Slow Burn callback; it has no effect on the buff it receives.
		/// </summary>
		private static void CullBuffCallback(Runers.Objects.Buff b)
		{
		}
		/// <summary>
		/// Grows 0.05 per step from 1.3: rl 10 gives 1.8.
		/// </summary>
		private static float CullComponent0(int rl)
		{
			return 1.3f + .05f * rl;
		}
		/// <summary>
		/// Grows more slowly than CullComponent0. At rl 10 this version gives 1.6 against 1.8, and
		/// the gap widens by 0.02 per step.
		/// </summary>
		private static float CullComponent0Alt(int rl)
		{
			return 1.3f + .03f * rl;
		}
		/// <summary>
		/// 0.3 plus 0.01 per step: rl 20 gives 0.5.
		/// </summary>
		private static float CullComponent1(int rl)
		{
			return .3f + .01f * rl;
		}
		private static float CullComponent1Alt(int rl)
		{
			return .3f + .01f * rl;
		}
		/// <summary>
		/// Falls 0.5 per step from 20 with no floor, so it reaches zero at rl 40 and turns negative
		/// after that.
		/// </summary>
		private static float CullComponent2(int rl)
		{
			return 20f - .5f * rl;
		}
		private static float CullComponent2Alt(int rl)
		{
			return 20f - .5f * rl;
		}
		private static string CullNameText(int rl)
		{
			return Runers.Objects.MasterSpellObject.master_spell_list [134].name;
		}
		/// <summary>
		/// All Cull text builders read spell entry 134, except the duration text, which reads buff
		/// entry 102. Component 2 is shown raw.
		/// </summary>
		private static string CullComponent2Text(int rl)
		{
			return UberLibrary.uber_Misc.ToString (Runers.Objects.MasterSpellObject.master_spell_list [134].component_data [2].calculation_function (rl));
		}
		private static string CullGlobalCooldownText(int rl)
		{
			return UberLibrary.uber_Misc.ToString (Runers.Objects.MasterSpellObject.master_spell_list [134].base_global_cooldown);
		}
		private static string CullBuffDurationText(int rl)
		{
			return UberLibrary.uber_Misc.ToString (Runers.Objects.MasterSpellObject.master_buff_list [102].buff_duration);
		}
		/// <summary>
		/// Percent form of component 0: a stored 1.8 becomes 180 before the sign is added.
		/// </summary>
		private static string CullComponent0PercentText(int rl)
		{
			return (UberLibrary.uber_Misc.ToString (Runers.Objects.MasterSpellObject.master_spell_list [134].component_data [0].calculation_function (rl) * 100f) + "%");
		}
		/// <summary>
		/// Component 1 is shown as a plain number even though it is a fraction such as 0.3, unlike
		/// component 0, which is scaled to a percent.
		/// </summary>
		private static string CullComponent1Text(int rl)
		{
			return UberLibrary.uber_Misc.ToString (Runers.Objects.MasterSpellObject.master_spell_list [134].component_data [1].calculation_function (rl));
		}
		/// <summary>
		/// Constructs a new Spell_WibblyWoo with the arguments passed through as given.
		/// </summary>
		private static Runers.Objects.Spell CreateWibblyWoo(Runers.Objects.Updatable owner, bool setup, int unique_id_override)
		{
			return new Runers.Objects.Spells.Spell_WibblyWoo (owner, setup, unique_id_override);
		}
		/// <summary>
		/// 5.5 plus 0.4 per step: rl 5 gives 7.5.
		/// </summary>
		private static float WibblyWooComponent0(int rl)
		{
			return 5.5f + .4f * rl;
		}
		/// <summary>
		/// Half the slope of the formula above: rl 5 gives 6.5, so the two drift apart by 0.2 per
		/// step.
		/// </summary>
		private static float WibblyWooComponent0Alt(int rl)
		{
			return 5.5f + .2f * rl;
		}
		/// <summary>
		/// 0.8 plus 0.08 per step: rl 10 gives 1.6.
		/// </summary>
		private static float WibblyWooComponent1(int rl)
		{
			return .8f + .08f * rl;
		}
		/// <summary>
		/// Half the slope of the formula above: rl 10 gives 1.2 instead of 1.6.
		/// </summary>
		private static float WibblyWooComponent1Alt(int rl)
		{
			return .8f + .04f * rl;
		}
		private static string WibblyWooNameText(int rl)
		{
			return Runers.Objects.MasterSpellObject.master_spell_list [65].name;
		}
		private static string WibblyWooComponent0Text(int rl)
		{
			return UberLibrary.uber_Misc.ToString (Runers.Objects.MasterSpellObject.master_spell_list [65].component_data [0].calculation_function (rl));
		}
		/// <summary>
		/// Speed, knockback and size come from bullet entry 28 and are the same for every rl; only
		/// the component texts scale.
		/// </summary>
		private static string WibblyWooSpeedText(int rl)
		{
			return UberLibrary.uber_Misc.ToString (Runers.Objects.MasterSpellObject.master_bullet_list [28].base_bullet_speed);
		}
		private static string WibblyWooComponent1Text(int rl)
		{
			return UberLibrary.uber_Misc.ToString (Runers.Objects.MasterSpellObject.master_spell_list [65].component_data [1].calculation_function (rl));
		}
		private static string WibblyWooKnockbackText(int rl)
		{
			return UberLibrary.uber_Misc.ToString (Runers.Objects.MasterSpellObject.master_bullet_list [28].base_knockback);
		}
		private static string WibblyWooSizeText(int rl)
		{
			return UberLibrary.uber_Misc.ToString (Runers.Objects.MasterSpellObject.master_bullet_list [28].base_bullet_size);
		}
		/// <summary>
		/// Cooldown and global cooldown are read from spell entry 65, the same entry as the name
		/// and component texts.
		/// </summary>
		private static string WibblyWooCooldownText(int rl)
		{
			return UberLibrary.uber_Misc.ToString (Runers.Objects.MasterSpellObject.master_spell_list [65].base_cooldown);
		}
		private static string WibblyWooGlobalCooldownText(int rl)
		{
			return UberLibrary.uber_Misc.ToString (Runers.Objects.MasterSpellObject.master_spell_list [65].base_global_cooldown);
		}
		/// <summary>
		/// Constructs a new Spell_Momentum_Breeze on each call.
		/// </summary>
		private static Runers.Objects.Spell CreateMomentumBreeze(Runers.Objects.Updatable owner, bool setup, int unique_id_override)
		{
			return new Runers.Objects.Spells.Spell_Momentum_Breeze (owner, setup, unique_id_override);
		}
		/// <summary>
		/// 7 plus 0.4 per step; both versions agree, so rl 10 gives 11 from either.
		/// </summary>
		private static float MomentumBreezeComponent0(int rl)
		{
			return 7f + .4f * rl;
		}
		private static float MomentumBreezeComponent0Alt(int rl)
		{
			return 7f + .4f * rl;
		}
		/// <summary>
		/// 0.5 plus 0.025 per step: rl 10 gives 0.75 and rl 20 gives 1.0.
		/// </summary>
		private static float MomentumBreezeComponent1(int rl)
		{
			return .5f + .025f * rl;
		}
		private static float MomentumBreezeComponent1Alt(int rl)
		{
			return .5f + .025f * rl;
		}
		private static string MomentumBreezeNameText(int rl)
		{
			return Runers.Objects.MasterSpellObject.master_spell_list [51].name;
		}
		private static string MomentumBreezeComponent0Text(int rl)
		{
			return UberLibrary.uber_Misc.ToString (Runers.Objects.MasterSpellObject.master_spell_list [51].component_data [0].calculation_function (rl));
		}
		/// <summary>
		/// Component 1 is shown as a percent, so a stored 0.75 becomes 75 before the sign.
		/// </summary>
		private static string MomentumBreezeComponent1PercentText(int rl)
		{
			return (UberLibrary.uber_Misc.ToString (Runers.Objects.MasterSpellObject.master_spell_list [51].component_data [1].calculation_function (rl) * 100f) + "%");
		}
		/// <summary>
		/// Speed, duration, knockback and size all read bullet entry 48, while name, components and
		/// cooldowns read spell entry 51.
		/// </summary>
		private static string MomentumBreezeSpeedText(int rl)
		{
			return UberLibrary.uber_Misc.ToString (Runers.Objects.MasterSpellObject.master_bullet_list [48].base_bullet_speed);
		}
		private static string MomentumBreezeDurationText(int rl)
		{
			return UberLibrary.uber_Misc.ToString (Runers.Objects.MasterSpellObject.master_bullet_list [48].duration);
		}
		private static string MomentumBreezeKnockbackText(int rl)
		{
			return UberLibrary.uber_Misc.ToString (Runers.Objects.MasterSpellObject.master_bullet_list [48].base_knockback);
		}
		private static string MomentumBreezeSizeText(int rl)
		{
			return UberLibrary.uber_Misc.ToString (Runers.Objects.MasterSpellObject.master_bullet_list [48].base_bullet_size);
		}
		private static string MomentumBreezeCooldownText(int rl)
		{
			return UberLibrary.uber_Misc.ToString (Runers.Objects.MasterSpellObject.master_spell_list [51].base_cooldown);
		}
		private static string MomentumBreezeGlobalCooldownText(int rl)
		{
			return UberLibrary.uber_Misc.ToString (Runers.Objects.MasterSpellObject.master_spell_list [51].base_global_cooldown);
		}
		/// <summary>
		/// Returns a fixed literal whatever rl is and whatever the master tables hold, so editing
		/// bullet or spell data never changes this text.
		/// </summary>
		private static string MomentumBreezeFixedText(int rl)
		{
			return "800";
		}
		/// <summary>
		/// Constructs a new Spell_Tracer on each call.
		/// </summary>
		private static Runers.Objects.Spell CreateTracer(Runers.Objects.Updatable owner, bool setup, int unique_id_override)
		{
			return new Runers.Objects.Spells.Spell_Tracer (owner, setup, unique_id_override);
		}
		/// <summary>
		/// 8 plus 0.6 per step: rl 10 gives 14.
		/// </summary>
		private static float TracerComponent0(int rl)
		{
			return 8f + .6f * rl;
		}
		private static float TracerComponent0Alt(int rl)
		{
			return 8f + .6f * rl;
		}
		/// <summary>
		/// 150 plus 10 per step: rl 5 gives 200.
		/// </summary>
		private static float TracerComponent1(int rl)
		{
			return 150f + 10f * rl;
		}
		private static float TracerComponent1Alt(int rl)
		{
			return 150f + 10f * rl;
		}
		private static string TracerNameText(int rl)
		{
			return Runers.Objects.MasterSpellObject.master_spell_list [43].name;
		}
		private static string TracerComponent0Text(int rl)
		{
			return UberLibrary.uber_Misc.ToString (Runers.Objects.MasterSpellObject.master_spell_list [43].component_data [0].calculation_function (rl));
		}
		private static string TracerComponent1Text(int rl)
		{
			return UberLibrary.uber_Misc.ToString (Runers.Objects.MasterSpellObject.master_spell_list [43].component_data [1].calculation_function (rl));
		}
		/// <summary>
		/// Reads bullet entry 46, while the spell texts read spell entry 43; the two indices point
		/// into different lists and need not match.
		/// </summary>
		private static string TracerDurationText(int rl)
		{
			return UberLibrary.uber_Misc.ToString (Runers.Objects.MasterSpellObject.master_bullet_list [46].duration);
		}
		private static string TracerKnockbackText(int rl)
		{
			return UberLibrary.uber_Misc.ToString (Runers.Objects.MasterSpellObject.master_bullet_list [46].base_knockback);
		}
		private static string TracerSizeText(int rl)
		{
			return UberLibrary.uber_Misc.ToString (Runers.Objects.MasterSpellObject.master_bullet_list [46].base_bullet_size);
		}
		private static string TracerCooldownText(int rl)
		{
			return UberLibrary.uber_Misc.ToString (Runers.Objects.MasterSpellObject.master_spell_list [43].base_cooldown);
		}
		private static string TracerGlobalCooldownText(int rl)
		{
			return UberLibrary.uber_Misc.ToString (Runers.Objects.MasterSpellObject.master_spell_list [43].base_global_cooldown);
		}
		/// <summary>
		/// Constructs a new Spell_Fairy_Flight on each call.
		/// </summary>
		private static Runers.Objects.Spell CreateFairyFlight(Runers.Objects.Updatable owner, bool setup, int unique_id_override)
		{
			return new Runers.Objects.Spells.Spell_Fairy_Flight (owner, setup, unique_id_override);
		}
		/// <summary>
		/// 7 plus 0.5 per step: rl 4 gives 9.
		/// </summary>
		private static float FairyFlightComponent0(int rl)
		{
			return 7f + .5f * rl;
		}
		private static float FairyFlightComponent0Alt(int rl)
		{
			return 7f + .5f * rl;
		}
		/// <summary>
		/// 2.1 plus 0.2 per step.
		/// </summary>
		private static float FairyFlightComponent1(int rl)
		{
			return 2.1f + .2f * rl;
		}
		/// <summary>
		/// The slope here is 0.1, so at rl 10 this gives 3.1 where the formula above gives 4.1.
		/// </summary>
		private static float FairyFlightComponent1Alt(int rl)
		{
			return 2.1f + .1f * rl;
		}
		private static string FairyFlightNameText(int rl)
		{
			return Runers.Objects.MasterSpellObject.master_spell_list [81].name;
		}
		private static string FairyFlightComponent0Text(int rl)
		{
			return UberLibrary.uber_Misc.ToString (Runers.Objects.MasterSpellObject.master_spell_list [81].component_data [0].calculation_function (rl));
		}
		/// <summary>
		/// Bullet entry 59 supplies speed, knockback and size; none of them vary with rl.
		/// </summary>
		private static string FairyFlightSpeedText(int rl)
		{
			return UberLibrary.uber_Misc.ToString (Runers.Objects.MasterSpellObject.master_bullet_list [59].base_bullet_speed);
		}
		private static string FairyFlightComponent1Text(int rl)
		{
			return UberLibrary.uber_Misc.ToString (Runers.Objects.MasterSpellObject.master_spell_list [81].component_data [1].calculation_function (rl));
		}
		private static string FairyFlightKnockbackText(int rl)
		{
			return UberLibrary.uber_Misc.ToString (Runers.Objects.MasterSpellObject.master_bullet_list [59].base_knockback);
		}
		private static string FairyFlightSizeText(int rl)
		{
			return UberLibrary.uber_Misc.ToString (Runers.Objects.MasterSpellObject.master_bullet_list [59].base_bullet_size);
		}
		private static string FairyFlightCooldownText(int rl)
		{
			return UberLibrary.uber_Misc.ToString (Runers.Objects.MasterSpellObject.master_spell_list [81].base_cooldown);
		}
		private static string FairyFlightGlobalCooldownText(int rl)
		{
			return UberLibrary.uber_Misc.ToString (Runers.Objects.MasterSpellObject.master_spell_list [81].base_global_cooldown);
		}
		/// <summary>
		/// Constructs a new Spell_Lightning_Spear on each call.
		/// </summary>
		private static Runers.Objects.Spell CreateLightningSpear(Runers.Objects.Updatable owner, bool setup, int unique_id_override)
		{
			return new Runers.Objects.Spells.Spell_Lightning_Spear (owner, setup, unique_id_override);
		}
		/// <summary>
		/// 8 plus 0.7 per step: rl 10 gives 15.
		/// </summary>
		private static float LightningSpearComponent0(int rl)
		{
			return 8f + .7f * rl;
		}
		private static float LightningSpearComponent0Alt(int rl)
		{
			return 8f + .7f * rl;
		}
		/// <summary>
		/// Falls 0.025 per step: rl 10 gives 0.25 and rl 20 gives 0. A larger rl goes negative
		/// because nothing clamps it.
		/// </summary>
		private static float LightningSpearComponent1(int rl)
		{
			return .5f - .025f * rl;
		}
		private static float LightningSpearComponent1Alt(int rl)
		{
			return .5f - .025f * rl;
		}
		private static string LightningSpearNameText(int rl)
		{
			return Runers.Objects.MasterSpellObject.master_spell_list [66].name;
		}
		private static string LightningSpearComponent0Text(int rl)
		{
			return UberLibrary.uber_Misc.ToString (Runers.Objects.MasterSpellObject.master_spell_list [66].component_data [0].calculation_function (rl));
		}
		/// <summary>
		/// Bullet entry 52 supplies speed, duration, knockback and size.
		/// </summary>
		private static string LightningSpearSpeedText(int rl)
		{
			return UberLibrary.uber_Misc.ToString (Runers.Objects.MasterSpellObject.master_bullet_list [52].base_bullet_speed);
		}
		private static string LightningSpearDurationText(int rl)
		{
			return UberLibrary.uber_Misc.ToString (Runers.Objects.MasterSpellObject.master_bullet_list [52].duration);
		}
		private static string LightningSpearKnockbackText(int rl)
		{
			return UberLibrary.uber_Misc.ToString (Runers.Objects.MasterSpellObject.master_bullet_list [52].base_knockback);
		}
		private static string LightningSpearSizeText(int rl)
		{
			return UberLibrary.uber_Misc.ToString (Runers.Objects.MasterSpellObject.master_bullet_list [52].base_bullet_size);
		}
		private static string LightningSpearComponent1Text(int rl)
		{
			return UberLibrary.uber_Misc.ToString (Runers.Objects.MasterSpellObject.master_spell_list [66].component_data [1].calculation_function (rl));
		}
		private static string LightningSpearGlobalCooldownText(int rl)
		{
			return UberLibrary.uber_Misc.ToString (Runers.Objects.MasterSpellObject.master_spell_list [66].base_global_cooldown);
		}
		/// <summary>
		/// Constructs a new Spell_HyperbolicPhoton on each call.
		/// </summary>
		private static Runers.Objects.Spell CreateHyperbolicPhoton(Runers.Objects.Updatable owner, bool setup, int unique_id_override)
		{
			return new Runers.Objects.Spells.Spell_HyperbolicPhoton (owner, setup, unique_id_override);
		}
		/// <summary>
		/// 1 plus 0.2 per step: rl 10 gives 3.
		/// </summary>
		private static float HyperbolicPhotonComponent0(int rl)
		{
			return 1f + .2f * rl;
		}
		/// <summary>
		/// A quarter of the slope above: rl 10 gives 1.5 against 3.
		/// </summary>
		private static float HyperbolicPhotonComponent0Alt(int rl)
		{
			return 1f + .05f * rl;
		}
		/// <summary>
		/// Same falling formula as Lightning Spear's component 1, reaching 0 at rl 20.
		/// </summary>
		private static float HyperbolicPhotonComponent1(int rl)
		{
			return .5f - .025f * rl;
		}
		private static float HyperbolicPhotonComponent1Alt(int rl)
		{
			return .5f - .025f * rl;
		}
		private static string HyperbolicPhotonNameText(int rl)
		{
			return Runers.Objects.MasterSpellObject.master_spell_list [215].name;
		}
		/// <summary>
		/// Reads base_damage from bullet entry 154 instead of a component formula, so the damage
		/// text is the same for every rl.
		/// </summary>
		private static string HyperbolicPhotonDamageText(int rl)
		{
			return UberLibrary.uber_Misc.ToString (Runers.Objects.MasterSpellObject.master_bullet_list [154].base_damage);
		}
		private static string HyperbolicPhotonSpeedText(int rl)
		{
			return UberLibrary.uber_Misc.ToString (Runers.Objects.MasterSpellObject.master_bullet_list [154].base_bullet_speed);
		}
		private static string HyperbolicPhotonDurationText(int rl)
		{
			return UberLibrary.uber_Misc.ToString (Runers.Objects.MasterSpellObject.master_bullet_list [154].duration);
		}
		private static string HyperbolicPhotonKnockbackText(int rl)
		{
			return UberLibrary.uber_Misc.ToString (Runers.Objects.MasterSpellObject.master_bullet_list [154].base_knockback);
		}
		private static string HyperbolicPhotonSizeText(int rl)
		{
			return UberLibrary.uber_Misc.ToString (Runers.Objects.MasterSpellObject.master_bullet_list [154].base_bullet_size);
		}
		private static string HyperbolicPhotonComponent1Text(int rl)
		{
			return UberLibrary.uber_Misc.ToString (Runers.Objects.MasterSpellObject.master_spell_list [215].component_data [1].calculation_function (rl));
		}
		private static string HyperbolicPhotonGlobalCooldownText(int rl)
		{
			return UberLibrary.uber_Misc.ToString (Runers.Objects.MasterSpellObject.master_spell_list [215].base_global_cooldown);
		}
		/// <summary>
		/// Shows component 0 of spell entry 215 raw, not scaled to a percent.
		/// </summary>
		private static string HyperbolicPhotonComponent0Text(int rl)
		{
			return UberLibrary.uber_Misc.ToString (Runers.Objects.MasterSpellObject.master_spell_list [215].component_data [0].calculation_function (rl));
		}
		/// <summary>
		/// Constructs a new Spell_Crystal_Sphere on each call.
		/// </summary>
		private static Runers.Objects.Spell CreateCrystalSphere(Runers.Objects.Updatable owner, bool setup, int unique_id_override)
		{
			return new Runers.Objects.Spells.Spell_Crystal_Sphere (owner, setup, unique_id_override);
		}
		/// <summary>
		/// 18 plus 0.5 per step: rl 4 gives 20.
		/// </summary>
		private static float CrystalSphereComponent0(int rl)
		{
			return 18f + .5f * rl;
		}
		private static float CrystalSphereComponent0Alt(int rl)
		{
			return 18f + .5f * rl;
		}
		/// <summary>
		/// 3.5 plus 0.3 per step.
		/// </summary>
		private static float CrystalSphereComponent1(int rl)
		{
			return 3.5f + .3f * rl;
		}
		/// <summary>
		/// The Alt slope is a third of the one above: rl 10 gives 4.5 against 6.5.
		/// </summary>
		private static float CrystalSphereComponent1Alt(int rl)
		{
			return 3.5f + .1f * rl;
		}
		private static string CrystalSphereNameText(int rl)
		{
			return Runers.Objects.MasterSpellObject.master_spell_list [37].name;
		}
		private static string CrystalSphereComponent0Text(int rl)
		{
			return UberLibrary.uber_Misc.ToString (Runers.Objects.MasterSpellObject.master_spell_list [37].component_data [0].calculation_function (rl));
		}
		/// <summary>
		/// Speed, duration, knockback and size read bullet entry 44, while the spell texts read
		/// spell entry 37.
		/// </summary>
		private static string CrystalSphereSpeedText(int rl)
		{
			return UberLibrary.uber_Misc.ToString (Runers.Objects.MasterSpellObject.master_bullet_list [44].base_bullet_speed);
		}
		private static string CrystalSphereDurationText(int rl)
		{
			return UberLibrary.uber_Misc.ToString (Runers.Objects.MasterSpellObject.master_bullet_list [44].duration);
		}
		private static string CrystalSphereKnockbackText(int rl)
		{
			return UberLibrary.uber_Misc.ToString (Runers.Objects.MasterSpellObject.master_bullet_list [44].base_knockback);
		}
		private static string CrystalSphereSizeText(int rl)
		{
			return UberLibrary.uber_Misc.ToString (Runers.Objects.MasterSpellObject.master_bullet_list [44].base_bullet_size);
		}
		private static string CrystalSphereComponent1Text(int rl)
		{
			return UberLibrary.uber_Misc.ToString (Runers.Objects.MasterSpellObject.master_spell_list [37].component_data [1].calculation_function (rl));
		}
		private static string CrystalSphereCooldownText(int rl)
		{
			return UberLibrary.uber_Misc.ToString (Runers.Objects.MasterSpellObject.master_spell_list [37].base_cooldown);
		}
		private static string CrystalSphereGlobalCooldownText(int rl)
		{
			return UberLibrary.uber_Misc.ToString (Runers.Objects.MasterSpellObject.master_spell_list [37].base_global_cooldown);
		}
		/// <summary>
		/// Constructs a new Spell_CrystalShards on each call.
		/// </summary>
		private static Runers.Objects.Spell CreateCrystalShards(Runers.Objects.Updatable owner, bool setup, int unique_id_override)
		{
			return new Runers.Objects.Spells.Spell_CrystalShards (owner, setup, unique_id_override);
		}
		private static float CrystalShardsComponent0(int rl)
		{
			return 7f + .4f * rl;
		}
		private static float CrystalShardsComponent0Alt(int rl)
		{
			return 7f + .4f * rl;
		}
		/// <summary>
		/// 1.5 minus 0.06 per step: rl 10 gives 0.9, rl 25 gives 0, and it is negative beyond that.
		/// </summary>
		private static float CrystalShardsComponent1(int rl)
		{
			return 1.5f - .06f * rl;
		}
		private static float CrystalShardsComponent1Alt(int rl)
		{
			return 1.5f - .06f * rl;
		}
		/// <summary>
		/// 2 minus 0.02 per step, reaching 0 only at rl 100.
		/// </summary>
		private static float CrystalShardsComponent2(int rl)
		{
			return 2f - .02f * rl;
		}
		private static float CrystalShardsComponent2Alt(int rl)
		{
			return 2f - .02f * rl;
		}
		private static string CrystalShardsNameText(int rl)
		{
			return Runers.Objects.MasterSpellObject.master_spell_list [211].name;
		}
		private static string CrystalShardsComponent0Text(int rl)
		{
			return UberLibrary.uber_Misc.ToString (Runers.Objects.MasterSpellObject.master_spell_list [211].component_data [0].calculation_function (rl));
		}
		/// <summary>
		/// Bullet entry 152 supplies speed, duration, knockback and size.
		/// </summary>
		private static string CrystalShardsSpeedText(int rl)
		{
			return UberLibrary.uber_Misc.ToString (Runers.Objects.MasterSpellObject.master_bullet_list [152].base_bullet_speed);
		}
		private static string CrystalShardsDurationText(int rl)
		{
			return UberLibrary.uber_Misc.ToString (Runers.Objects.MasterSpellObject.master_bullet_list [152].duration);
		}
		private static string CrystalShardsKnockbackText(int rl)
		{
			return UberLibrary.uber_Misc.ToString (Runers.Objects.MasterSpellObject.master_bullet_list [152].base_knockback);
		}
		private static string CrystalShardsSizeText(int rl)
		{
			return UberLibrary.uber_Misc.ToString (Runers.Objects.MasterSpellObject.master_bullet_list [152].base_bullet_size);
		}
		private static string CrystalShardsComponent1Text(int rl)
		{
			return UberLibrary.uber_Misc.ToString (Runers.Objects.MasterSpellObject.master_spell_list [211].component_data [1].calculation_function (rl));
		}
		/// <summary>
		/// Component 2 of spell entry 211 is shown raw, like components 0 and 1.
		/// </summary>
		private static string CrystalShardsComponent2Text(int rl)
		{
			return UberLibrary.uber_Misc.ToString (Runers.Objects.MasterSpellObject.master_spell_list [211].component_data [2].calculation_function (rl));
		}
		private static string CrystalShardsGlobalCooldownText(int rl)
		{
			return UberLibrary.uber_Misc.ToString (Runers.Objects.MasterSpellObject.master_spell_list [211].base_global_cooldown);
		}
		/// <summary>
		/// Constructs a new Spell_LightSphere on each call.
		/// </summary>
		private static Runers.Objects.Spell CreateLightSphere(Runers.Objects.Updatable owner, bool setup, int unique_id_override)
		{
			return new Runers.Objects.Spells.Spell_LightSphere (owner, setup, unique_id_override);
		}
		/// <summary>
		/// 7 plus 0.3 per step: rl 10 gives 10.
		/// </summary>
		private static float LightSphereComponent0(int rl)
		{
			return 7f + .3f * rl;
		}
		/// <summary>
		/// The slope here is 0.1: rl 10 gives 8.
		/// </summary>
		private static float LightSphereComponent0Alt(int rl)
		{
			return 7f + .1f * rl;
		}
		/// <summary>
		/// 0.6 plus 0.05 per step: rl 8 gives 1.0.
		/// </summary>
		private static float LightSphereComponent1(int rl)
		{
			return .6f + .05f * rl;
		}
		/// <summary>
		/// The slope here is 0.03: rl 8 gives 0.84.
		/// </summary>
		private static float LightSphereComponent1Alt(int rl)
		{
			return .6f + .03f * rl;
		}
		/// <summary>
		/// 125 plus 5 per step, the same in both versions: rl 5 gives 150.
		/// </summary>
		private static float LightSphereComponent2(int rl)
		{
			return 125f + 5f * rl;
		}
		private static float LightSphereComponent2Alt(int rl)
		{
			return 125f + 5f * rl;
		}
		private static string LightSphereNameText(int rl)
		{
			return Runers.Objects.MasterSpellObject.master_spell_list [174].name;
		}
		private static string LightSphereComponent0Text(int rl)
		{
			return UberLibrary.uber_Misc.ToString (Runers.Objects.MasterSpellObject.master_spell_list [174].component_data [0].calculation_function (rl));
		}
		private static string LightSphereComponent2Text(int rl)
		{
			return UberLibrary.uber_Misc.ToString (Runers.Objects.MasterSpellObject.master_spell_list [174].component_data [2].calculation_function (rl));
		}
		/// <summary>
		/// Duration reads bullet entry 123; every other Light Sphere text reads spell entry 174.
		/// </summary>
		private static string LightSphereDurationText(int rl)
		{
			return UberLibrary.uber_Misc.ToString (Runers.Objects.MasterSpellObject.master_bullet_list [123].duration);
		}
		private static string LightSphereComponent1Text(int rl)
		{
			return UberLibrary.uber_Misc.ToString (Runers.Objects.MasterSpellObject.master_spell_list [174].component_data [1].calculation_function (rl));
		}
		private static string LightSphereCooldownText(int rl)
		{
			return UberLibrary.uber_Misc.ToString (Runers.Objects.MasterSpellObject.master_spell_list [174].base_cooldown);
		}
		private static string LightSphereGlobalCooldownText(int rl)
		{
			return UberLibrary.uber_Misc.ToString (Runers.Objects.MasterSpellObject.master_spell_list [174].base_global_cooldown);
		}
		/// <summary>
		/// Constructs a new Spell_Shred, passing owner, setup and unique_id_override through
		/// unchanged.
		/// </summary>
		private static Runers.Objects.Spell CreateShred(Runers.Objects.Updatable owner, bool setup, int unique_id_override)
		{
			return new Runers.Objects.Spells.Spell_Shred (owner, setup, unique_id_override);
		}
		/// <summary>
		/// 8 plus 0.7 per step, the same formula as Lightning Spear's component 0: rl 10 gives 15.
		/// </summary>
		private static float ShredComponent0(int rl)
		{
			return 8f + .7f * rl;
		}
		private static float ShredComponent0Alt(int rl)
		{
			return 8f + .7f * rl;
		}
	}
}
