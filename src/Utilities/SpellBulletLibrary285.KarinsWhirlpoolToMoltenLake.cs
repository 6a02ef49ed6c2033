/*
 * Supplies a group of spells with three kinds of static helpers on this partial class: a factory
 * that builds the concrete spell object for an owner, pairs of per-level formulas (a main one and
 * an Alt) that map an int rl to a float, and tooltip text helpers. The text helpers never call the
 * formulas by name. They index MasterSpellObject.master_spell_list, master_buff_placer_list or
 * master_buff_list with fixed numbers, read a field or call the calculation_function stored on a
 * component, and format the result with uber_Misc.ToString. Those catalogues must be filled before
 * any text helper runs, and each hard-coded index must point at the matching entry. Helpers that
 * read names, cooldowns, durations, sizes or damage output ignore rl, so their text is the same at
 * every level.
 */
using UberLibrary;
using Runers.Objects;
namespace Runers.Utilities
{
	public partial class SpellBulletLibrary285
	{
		/// <summary>
		/// The two formulas of each component come as a pair, the second named Alt. Here both give
		/// 8 + 0.2 per level, so rl 5 gives 9 from either one. The arithmetic is in float, so
		/// values like 8.6 at rl 3 are stored approximately.
		/// </summary>
		static float TortureComponent2(int rl) { return 8 + 0.2f * rl; }
		static float TortureComponent2Alt(int rl) { return 8 + 0.2f * rl; }
		
		/// <summary>
		/// Tooltip helpers for this block read entry 281 of the master spell list. The
		/// hard-coded index must stay in step with the catalogue order, or the tooltip shows
		/// another spell's numbers.
		/// </summary>
		static string TortureNameText(int rl)
		{
			// The rl parameter is unused here. Every helper in this file has the same
			// int-to-string signature, whether or not it needs the level.
			return MasterSpellObject.master_spell_list[281].name;
		}
		static string TortureComponent2Text(int rl)
		{
			// Calls whatever calculation_function component 2 of the entry holds rather than
			// TortureComponent2 itself. If the entry was built with TortureComponent2, rl 10
			// evaluates to 10 before formatting.
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[281].component_data[2].calculation_function(rl));
		}
		static string TortureComponent0Text(int rl)
		{
			// Needs entry 281 to have a component_data element at index 0 with a callable
			// calculation_function, or the lookup fails before any text is produced.
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[281].component_data[0].calculation_function(rl));
		}
		static string TortureBuffPlacerSizeText(int rl)
		{
			// Reads buff placer 46, from a separate list with its own numbering, so this index is
			// unrelated to spell index 281. The stored size is formatted directly and rl is
			// ignored.
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_buff_placer_list[46].size);
		}
		static string TortureCooldownText(int rl)
		{
			// Shows the base_cooldown field as stored, so the text is identical at every rl.
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[281].base_cooldown);
		}
		static string TortureGlobalCooldownText(int rl)
		{
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[281].base_global_cooldown);
		}
		static string TortureComponent1PerSecondText(int rl)
		{
			// Multiplies the component value by 10 after it is computed, formats it, and only then
			// appends "/" and GameText.StringSecondAbbreviation. The number's format therefore
			// comes from uber_Misc.ToString alone.
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[281].component_data[1].calculation_function(rl) * 10) + "/" + GameText.StringSecondAbbreviation;
		}

		/// <summary>
		/// Builds a new Spell_KarinsWhirlpool on each call, passing owner, setup and
		/// unique_id_override through unchanged. The declared return type is the base Spell.
		/// </summary>
		static Runers.Objects.Spell CreateKarinsWhirlpool(Runers.Objects.Updatable owner, bool setup, int unique_id_override)
		{
			return new Runers.Objects.Spells.Spell_KarinsWhirlpool(owner, setup, unique_id_override);
		}
		/// <summary>
		/// The pair agree at rl 0 (8) and diverge after, because the main formula rises 0.6 per
		/// level and the Alt only 0.2. At rl 5 they give 11 and 9.
		/// </summary>
		static float KarinsWhirlpoolComponent0(int rl) { return 8 + 0.6f * rl; }
		static float KarinsWhirlpoolComponent0Alt(int rl) { return 8 + 0.2f * rl; }
		/// <summary>
		/// 80 + 8 * rl is computed in int and then converted to float, so the result is a whole
		/// number: rl 5 gives 120, and the Alt gives 100.
		/// </summary>
		static float KarinsWhirlpoolComponent1(int rl) { return 80 + 8 * rl; }
		static float KarinsWhirlpoolComponent1Alt(int rl) { return 80 + 4 * rl; }
		/// <summary>
		/// Both variants fall by 0.5 per level, so rl 10 gives 10 from either one.
		/// </summary>
		static float KarinsWhirlpoolComponent2(int rl) { return 15 - 0.5f * rl; }
		static float KarinsWhirlpoolComponent2Alt(int rl) { return 15 - 0.5f * rl; }
		
		/// <summary>
		/// This block reads spell entry 259 and buff placer 43.
		/// </summary>
		static string KarinsWhirlpoolNameText(int rl)
		{
			return MasterSpellObject.master_spell_list[259].name;
		}
		static string KarinsWhirlpoolBuffPlacerDurationText(int rl)
		{
			// The duration comes from buff placer 43, not from the spell entry, so changing the
			// spell's components does not change this number.
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_buff_placer_list[43].duration);
		}
		static string KarinsWhirlpoolComponent0Text(int rl)
		{
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[259].component_data[0].calculation_function(rl));
		}
		static string KarinsWhirlpoolComponent2Text(int rl)
		{
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[259].component_data[2].calculation_function(rl));
		}
		static string KarinsWhirlpoolGlobalCooldownText(int rl)
		{
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[259].base_global_cooldown);
		}
		static string KarinsWhirlpoolComponent1Text(int rl)
		{
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[259].component_data[1].calculation_function(rl));
		}

		static Runers.Objects.Spell CreateNacreoussClouds(Runers.Objects.Updatable owner, bool setup, int unique_id_override)
		{
			return new Runers.Objects.Spells.Spell_NacreoussClouds(owner, setup, unique_id_override);
		}
		/// <summary>
		/// An identical pair that drops 0.6 per level from 15. At rl 5 either one gives 12,
		/// approximately, since the arithmetic is in float.
		/// </summary>
		static float NacreoussCloudsComponent0(int rl) { return 15 - 0.6f * rl; }
		static float NacreoussCloudsComponent0Alt(int rl) { return 15 - 0.6f * rl; }
		/// <summary>
		/// Int arithmetic converted to float: rl 5 gives 1100, and the Alt gives 1000.
		/// </summary>
		static float NacreoussCloudsComponent1(int rl) { return 800 + 60 * rl; }
		static float NacreoussCloudsComponent1Alt(int rl) { return 800 + 40 * rl; }
		/// <summary>
		/// The sum is computed in float, passed through uber_Misc.Round and cast back to float. At
		/// rl 3 the sum is 12.4 before rounding, and 11.2 for the Alt.
		/// </summary>
		static float NacreoussCloudsComponent2(int rl) { return (float)UberLibrary.uber_Misc.Round(10 + 0.8f * rl); }
		static float NacreoussCloudsComponent2Alt(int rl) { return (float)UberLibrary.uber_Misc.Round(10 + 0.4f * rl); }
		
		static string NacreoussCloudsNameText(int rl)
		{
			return MasterSpellObject.master_spell_list[269].name;
		}
		static string NacreoussCloudsBuffPlacerDurationText(int rl)
		{
			// Duration and size both come from buff placer 45. This tooltip therefore depends on
			// spell index 269 and placer index 45 both matching this spell.
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_buff_placer_list[45].duration);
		}
		static string NacreoussCloudsBuffPlacerSizeText(int rl)
		{
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_buff_placer_list[45].size);
		}
		static string NacreoussCloudsComponent0Text(int rl)
		{
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[269].component_data[0].calculation_function(rl));
		}
		static string NacreoussCloudsGlobalCooldownText(int rl)
		{
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[269].base_global_cooldown);
		}
		static string NacreoussCloudsComponent1Text(int rl)
		{
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[269].component_data[1].calculation_function(rl));
		}
		static string NacreoussCloudsComponent2Text(int rl)
		{
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[269].component_data[2].calculation_function(rl));
		}

		static Runers.Objects.Spell CreateRipCurrent(Runers.Objects.Updatable owner, bool setup, int unique_id_override)
		{
			return new Runers.Objects.Spells.Spell_RipCurrent(owner, setup, unique_id_override);
		}
		/// <summary>
		/// At rl 4 the main formula gives 2.6 and the Alt 2.4. The gap grows by 0.05 per level.
		/// </summary>
		static float RipCurrentComponent0(int rl) { return 2 + 0.15f * rl; }
		static float RipCurrentComponent0Alt(int rl) { return 2 + 0.1f * rl; }
		/// <summary>
		/// Components 1 and 2 share the same pair of formulas. At rl 10 both give 2 from the main
		/// formula and 1.5 from the Alt.
		/// </summary>
		static float RipCurrentComponent1(int rl) { return 1 + 0.1f * rl; }
		static float RipCurrentComponent1Alt(int rl) { return 1 + 0.05f * rl; }
		static float RipCurrentComponent2(int rl) { return 1 + 0.1f * rl; }
		static float RipCurrentComponent2Alt(int rl) { return 1 + 0.05f * rl; }
		
		static string RipCurrentNameText(int rl)
		{
			return MasterSpellObject.master_spell_list[192].name;
		}
		static string RipCurrentBuffPlacerDurationText(int rl)
		{
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_buff_placer_list[32].duration);
		}
		static string RipCurrentComponent0Text(int rl)
		{
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[192].component_data[0].calculation_function(rl));
		}
		static string RipCurrentCooldownText(int rl)
		{
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[192].base_cooldown);
		}
		static string RipCurrentGlobalCooldownText(int rl)
		{
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[192].base_global_cooldown);
		}
		static string RipCurrentComponent1PerSecondText(int rl)
		{
			// If component 1 holds RipCurrentComponent1, rl 5 gives 1.5. That is scaled to about
			// 15 and followed by the slash and seconds suffix.
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[192].component_data[1].calculation_function(rl) * 10) + "/" + GameText.StringSecondAbbreviation;
		}
		static string RipCurrentComponent2Text(int rl)
		{
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[192].component_data[2].calculation_function(rl));
		}

		static Runers.Objects.Spell CreateReactivePillar(Runers.Objects.Updatable owner, bool setup, int unique_id_override)
		{
			return new Runers.Objects.Spells.Spell_ReactivePillar(owner, setup, unique_id_override);
		}
		/// <summary>
		/// These are the same two formulas as PowerWellComponent0 and its Alt. At rl 5 they give
		/// 3.7 and 2.7.
		/// </summary>
		static float ReactivePillarComponent0(int rl) { return 2.2f + 0.3f * rl; }
		static float ReactivePillarComponent0Alt(int rl) { return 2.2f + 0.1f * rl; }
		/// <summary>
		/// Int arithmetic: rl 5 gives 150 from either variant.
		/// </summary>
		static float ReactivePillarComponent1(int rl) { return 130 + 4 * rl; }
		static float ReactivePillarComponent1Alt(int rl) { return 130 + 4 * rl; }
		/// <summary>
		/// At rl 5, component 2 gives 0.5 against 0.35 for the Alt. Component 3 below gives 0.6
		/// against 0.5.
		/// </summary>
		static float ReactivePillarComponent2(int rl) { return 0.3f + 0.04f * rl; }
		static float ReactivePillarComponent2Alt(int rl) { return 0.3f + 0.01f * rl; }
		static float ReactivePillarComponent3(int rl) { return 0.4f + 0.04f * rl; }
		static float ReactivePillarComponent3Alt(int rl) { return 0.4f + 0.02f * rl; }
		
		static string ReactivePillarNameText(int rl)
		{
			return MasterSpellObject.master_spell_list[135].name;
		}
		static string ReactivePillarCooldownText(int rl)
		{
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[135].base_cooldown);
		}
		static string ReactivePillarGlobalCooldownText(int rl)
		{
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[135].base_global_cooldown);
		}
		static string ReactivePillarBuffPlacerDurationText(int rl)
		{
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_buff_placer_list[21].duration);
		}
		static string ReactivePillarComponent0Text(int rl)
		{
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[135].component_data[0].calculation_function(rl));
		}
		static string ReactivePillarComponent1Text(int rl)
		{
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[135].component_data[1].calculation_function(rl));
		}
		static string ReactivePillarComponent2Text(int rl)
		{
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[135].component_data[2].calculation_function(rl));
		}
		static string ReactivePillarComponent3Text(int rl)
		{
			// Among the spells in this file, only this one reads a component at index 3, so entry
			// 135 needs at least four component_data elements.
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[135].component_data[3].calculation_function(rl));
		}

		static Runers.Objects.Spell CreatePowerWell(Runers.Objects.Updatable owner, bool setup, int unique_id_override)
		{
			return new Runers.Objects.Spells.Spell_PowerWell(owner, setup, unique_id_override);
		}
		static float PowerWellComponent0(int rl) { return 2.2f + 0.3f * rl; }
		static float PowerWellComponent0Alt(int rl) { return 2.2f + 0.1f * rl; }
		/// <summary>
		/// Both variants fall by 0.02 per level from 0.75, so rl 5 gives about 0.65.
		/// </summary>
		static float PowerWellComponent1(int rl) { return 0.75f - 0.02f * rl; }
		static float PowerWellComponent1Alt(int rl) { return 0.75f - 0.02f * rl; }
		/// <summary>
		/// 30 - 1 * rl is evaluated in int before conversion, so rl 5 gives exactly 25.
		/// </summary>
		static float PowerWellComponent2(int rl) { return 30 - 1 * rl; }
		static float PowerWellComponent2Alt(int rl) { return 30 - 1 * rl; }
		
		static string PowerWellNameText(int rl)
		{
			return MasterSpellObject.master_spell_list[130].name;
		}
		static string PowerWellBuffPlacerDurationText(int rl)
		{
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_buff_placer_list[19].duration);
		}
		static string PowerWellComponent0Text(int rl)
		{
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[130].component_data[0].calculation_function(rl));
		}
		static string PowerWellComponent2Text(int rl)
		{
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[130].component_data[2].calculation_function(rl));
		}
		static string PowerWellGlobalCooldownText(int rl)
		{
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[130].base_global_cooldown);
		}
		static string PowerWellComponent1Text(int rl)
		{
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[130].component_data[1].calculation_function(rl));
		}

		static Runers.Objects.Spell CreatePacifism(Runers.Objects.Updatable owner, bool setup, int unique_id_override)
		{
			return new Runers.Objects.Spells.Spell_Pacifism(owner, setup, unique_id_override);
		}
		/// <summary>
		/// At rl 5 the main formula gives 3.2 and the Alt 2.7.
		/// </summary>
		static float PacifismComponent0(int rl) { return 2.2f + 0.2f * rl; }
		static float PacifismComponent0Alt(int rl) { return 2.2f + 0.1f * rl; }
		/// <summary>
		/// This pair has the widest spread in the file: 1.7 per level against 0.1. At rl 5 they
		/// give 13.5 and 5.5.
		/// </summary>
		static float PacifismComponent1(int rl) { return 5 + 1.7f * rl; }
		static float PacifismComponent1Alt(int rl) { return 5 + 0.1f * rl; }
		/// <summary>
		/// Both variants fall 0.7 per level, so rl 5 gives 16.5.
		/// </summary>
		static float PacifismComponent2(int rl) { return 20 - 0.7f * rl; }
		static float PacifismComponent2Alt(int rl) { return 20 - 0.7f * rl; }
		
		static string PacifismNameText(int rl)
		{
			return MasterSpellObject.master_spell_list[200].name;
		}
		static string PacifismBuffPlacerDurationText(int rl)
		{
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_buff_placer_list[36].duration);
		}
		static string PacifismComponent0Text(int rl)
		{
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[200].component_data[0].calculation_function(rl));
		}
		static string PacifismComponent2Text(int rl)
		{
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[200].component_data[2].calculation_function(rl));
		}
		static string PacifismGlobalCooldownText(int rl)
		{
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[200].base_global_cooldown);
		}
		static string PacifismComponent1Text(int rl)
		{
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[200].component_data[1].calculation_function(rl));
		}

		static Runers.Objects.Spell CreateTimeBubble(Runers.Objects.Updatable owner, bool setup, int unique_id_override)
		{
			return new Runers.Objects.Spells.Spell_TimeBubble(owner, setup, unique_id_override);
		}
		/// <summary>
		/// At rl 5 the main formula gives 0.3 and the Alt 0.25.
		/// </summary>
		static float TimeBubbleComponent0(int rl) { return 0.2f + 0.02f * rl; }
		static float TimeBubbleComponent0Alt(int rl) { return 0.2f + 0.01f * rl; }
		static float TimeBubbleComponent1(int rl) { return 15 - 0.7f * rl; }
		static float TimeBubbleComponent1Alt(int rl) { return 15 - 0.7f * rl; }
		/// <summary>
		/// The main formula falls 0.03 per level and the Alt 0.025, so at rl 5 they give 0.4 and
		/// 0.425.
		/// </summary>
		static float TimeBubbleComponent2(int rl) { return 0.55f - 0.03f * rl; }
		static float TimeBubbleComponent2Alt(int rl) { return 0.55f - 0.025f * rl; }
		
		static string TimeBubbleNameText(int rl)
		{
			return MasterSpellObject.master_spell_list[145].name;
		}
		static string TimeBubbleComponent1Text(int rl)
		{
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[145].component_data[1].calculation_function(rl));
		}
		static string TimeBubbleGlobalCooldownText(int rl)
		{
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[145].base_global_cooldown);
		}
		static string TimeBubbleBuffPlacerDurationText(int rl)
		{
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_buff_placer_list[24].duration);
		}
		/// <summary>
		/// Size and duration both come from buff placer 24, a separate index from spell entry 145.
		/// </summary>
		static string TimeBubbleBuffPlacerSizeText(int rl)
		{
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_buff_placer_list[24].size);
		}
		static string TimeBubbleComponent2Text(int rl)
		{
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[145].component_data[2].calculation_function(rl));
		}
		static string TimeBubbleComponent0Text(int rl)
		{
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[145].component_data[0].calculation_function(rl));
		}

		static Runers.Objects.Spell CreateInfernalCore(Runers.Objects.Updatable owner, bool setup, int unique_id_override)
		{
			return new Runers.Objects.Spells.Spell_InfernalCore(owner, setup, unique_id_override);
		}
		/// <summary>
		/// The Alt grows only 0.005 per level against 0.1 for the main formula, so at rl 5 they
		/// give 0.65 and 0.175.
		/// </summary>
		static float InfernalCoreComponent0(int rl) { return 0.15f + 0.1f * rl; }
		static float InfernalCoreComponent0Alt(int rl) { return 0.15f + 0.005f * rl; }
		/// <summary>
		/// At rl 5 the main formula gives 1.5 and the Alt 1.375.
		/// </summary>
		static float InfernalCoreComponent1(int rl) { return 1.25f + 0.05f * rl; }
		static float InfernalCoreComponent1Alt(int rl) { return 1.25f + 0.025f * rl; }
		static float InfernalCoreComponent2(int rl) { return 0.4f + 0.03f * rl; }
		static float InfernalCoreComponent2Alt(int rl) { return 0.4f + 0.03f * rl; }
		
		static string InfernalCoreNameText(int rl)
		{
			return MasterSpellObject.master_spell_list[128].name;
		}
		static string InfernalCoreComponent0Text(int rl)
		{
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[128].component_data[0].calculation_function(rl));
		}
		static string InfernalCoreBuffPlacerSizeText(int rl)
		{
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_buff_placer_list[18].size);
		}
		static string InfernalCoreCooldownText(int rl)
		{
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[128].base_cooldown);
		}
		static string InfernalCoreGlobalCooldownText(int rl)
		{
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[128].base_global_cooldown);
		}
		static string InfernalCoreComponent2Text(int rl)
		{
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[128].component_data[2].calculation_function(rl));
		}
		static string InfernalCoreComponent1Text(int rl)
		{
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[128].component_data[1].calculation_function(rl));
		}
		/// <summary>
		/// Reads master_buff_list, a third catalogue apart from spells and buff placers. Entry 98's
		/// damage_output is formatted as stored, with rl unused.
		/// </summary>
		static string InfernalCoreBuffDamageOutputText(int rl)
		{
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_buff_list[98].damage_output);
		}

		static Runers.Objects.Spell CreateConsumingGas(Runers.Objects.Updatable owner, bool setup, int unique_id_override)
		{
			return new Runers.Objects.Spells.Spell_ConsumingGas(owner, setup, unique_id_override);
		}
		/// <summary>
		/// Int arithmetic: rl 5 gives 100, and the Alt gives 85.
		/// </summary>
		static float ConsumingGasComponent0(int rl) { return 60 + 8 * rl; }
		static float ConsumingGasComponent0Alt(int rl) { return 60 + 5 * rl; }
		/// <summary>
		/// Both variants add 0.5 per level, so rl 4 gives 12.
		/// </summary>
		static float ConsumingGasComponent1(int rl) { return 10 + 0.5f * rl; }
		static float ConsumingGasComponent1Alt(int rl) { return 10 + 0.5f * rl; }
		/// <summary>
		/// Evaluated in int, so each level adds exactly 1: rl 5 gives 15.
		/// </summary>
		static float ConsumingGasComponent2(int rl) { return 10 + 1 * rl; }
		static float ConsumingGasComponent2Alt(int rl) { return 10 + 1 * rl; }
		
		static string ConsumingGasNameText(int rl)
		{
			return MasterSpellObject.master_spell_list[110].name;
		}
		static string ConsumingGasBuffPlacerDurationText(int rl)
		{
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_buff_placer_list[14].duration);
		}
		static string ConsumingGasComponent1Text(int rl)
		{
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[110].component_data[1].calculation_function(rl));
		}
		static string ConsumingGasCooldownText(int rl)
		{
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[110].base_cooldown);
		}
		static string ConsumingGasGlobalCooldownText(int rl)
		{
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[110].base_global_cooldown);
		}
		static string ConsumingGasComponent0Text(int rl)
		{
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[110].component_data[0].calculation_function(rl));
		}
		static string ConsumingGasComponent2Text(int rl)
		{
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[110].component_data[2].calculation_function(rl));
		}

		static Runers.Objects.Spell CreateExpulsion(Runers.Objects.Updatable owner, bool setup, int unique_id_override)
		{
			return new Runers.Objects.Spells.Spell_Expulsion(owner, setup, unique_id_override);
		}
		/// <summary>
		/// Both variants fall 0.3 per level from 6, so rl 5 gives 4.5.
		/// </summary>
		static float ExpulsionComponent0(int rl) { return 6 - 0.3f * rl; }
		static float ExpulsionComponent0Alt(int rl) { return 6 - 0.3f * rl; }
		/// <summary>
		/// Int arithmetic: rl 5 gives 3000, and the Alt gives 2625.
		/// </summary>
		static float ExpulsionComponent1(int rl) { return 2000 + 200 * rl; }
		static float ExpulsionComponent1Alt(int rl) { return 2000 + 125 * rl; }
		/// <summary>
		/// As in the NacreoussClouds formulas, the float sum goes through uber_Misc.Round and is
		/// cast back. At rl 5 the sum is 4 before rounding, and 3.5 for the Alt.
		/// </summary>
		static float ExpulsionComponent2(int rl) { return (float)UberLibrary.uber_Misc.Round(3 + 0.2f * rl); }
		static float ExpulsionComponent2Alt(int rl) { return (float)UberLibrary.uber_Misc.Round(3 + 0.1f * rl); }
		
		static string ExpulsionNameText(int rl)
		{
			return MasterSpellObject.master_spell_list[223].name;
		}
		static string ExpulsionBuffPlacerDurationText(int rl)
		{
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_buff_placer_list[39].duration);
		}
		static string ExpulsionBuffPlacerSizeText(int rl)
		{
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_buff_placer_list[39].size);
		}
		static string ExpulsionComponent0Text(int rl)
		{
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[223].component_data[0].calculation_function(rl));
		}
		static string ExpulsionGlobalCooldownText(int rl)
		{
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[223].base_global_cooldown);
		}
		static string ExpulsionComponent1Text(int rl)
		{
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[223].component_data[1].calculation_function(rl));
		}
		static string ExpulsionComponent2Text(int rl)
		{
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[223].component_data[2].calculation_function(rl));
		}

		static Runers.Objects.Spell CreateMoltenLake(Runers.Objects.Updatable owner, bool setup, int unique_id_override)
		{
			return new Runers.Objects.Spells.Spell_MoltenLake(owner, setup, unique_id_override);
		}
		/// <summary>
		/// At rl 5 the main formula gives 3 and the Alt 2.5.
		/// </summary>
		static float MoltenLakeComponent0(int rl) { return 2 + 0.2f * rl; }
		static float MoltenLakeComponent0Alt(int rl) { return 2 + 0.1f * rl; }
		/// <summary>
		/// Both variants add 0.3 per level, so rl 5 gives 6.5.
		/// </summary>
		static float MoltenLakeComponent1(int rl) { return 5 + 0.3f * rl; }
		static float MoltenLakeComponent1Alt(int rl) { return 5 + 0.3f * rl; }
		/// <summary>
		/// At rl 4 the main formula gives 7 and the Alt 6.
		/// </summary>
		static float MoltenLakeComponent2(int rl) { return 5 + 0.5f * rl; }
		static float MoltenLakeComponent2Alt(int rl) { return 5 + 0.25f * rl; }
		
		static string MoltenLakeNameText(int rl)
		{
			// Entry 171 of the master spell list is the only catalogue index the helpers below
			// read.
			return MasterSpellObject.master_spell_list[171].name;
		}
		static string MoltenLakeComponent2Text(int rl)
		{
			// Like the other component helpers, this evaluates the function held by entry 171's
			// component 2, which need not be MoltenLakeComponent2.
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[171].component_data[2].calculation_function(rl));
		}
		static string MoltenLakeComponent1Text(int rl)
		{
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[171].component_data[1].calculation_function(rl));
		}
	}
}
