using UberLibrary;
using Runers.Objects;
namespace Runers.Utilities
{
	public partial class SpellBulletLibrary285
	{
		/// <summary>
		/// The two formulas of each spell come as a pair that differ only in suffix. Here both give
		/// 8 + 0.2 per level, so rl 5 gives 9 from either one. The arithmetic is in float, so
		/// values like 8.6 at rl 3 are stored approximately.
		/// </summary>
		static float s285fbtc0s(int rl) { return 8 + 0.2f * rl; }
		static float s285fbfc0(int rl) { return 8 + 0.2f * rl; }
		
		/// <summary>
		/// Tooltip helpers for this block read entry 281 of the master spell list, not 285. The
		/// hard-coded index must stay in step with the catalogue order, or the tooltip shows
		/// another spell's numbers.
		/// </summary>
		static string s285fbt0(int rl)
		{
			return MasterSpellObject.master_spell_list[281].name;
		}
		static string s285fbt1(int rl)
		{
			// Tooltip slots do not follow component order: slot 1 shows component 2 and slot 2
			// shows component 0. Reordering either side changes which number appears where.
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[281].component_data[2].calculation_function(rl));
		}
		static string s285fbt2(int rl)
		{
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[281].component_data[0].calculation_function(rl));
		}
		static string s285fbt3(int rl)
		{
			// Buff placer values, cooldowns and names are read as stored and ignore rl, so they do
			// not change with level in the tooltip.
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_buff_placer_list[46].size);
		}
		static string s285fbt4(int rl)
		{
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[281].base_cooldown);
		}
		static string s285fbt5(int rl)
		{
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[281].base_global_cooldown);
		}
		static string s285fbt6(int rl)
		{
			// The component value is multiplied by 10 before formatting, then "/" and the seconds
			// abbreviation are appended. A return of 1.2 shows as "12/" followed by that
			// abbreviation.
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[281].component_data[1].calculation_function(rl) * 10) + "/" + GameText.StringSecondAbbreviation;
		}

		/// <summary>
		/// Factory for this block: it passes owner, setup and the id override straight to the
		/// constructor and returns a new instance on every call.
		/// </summary>
		static Runers.Objects.Spell s285jediopwggfdsghjkl(Runers.Objects.Updatable owner, bool setup, int unique_id_override)
		{
			return new Runers.Objects.Spells.Spell_KarinsWhirlpool(owner, setup, unique_id_override);
		}
		/// <summary>
		/// The paired formulas can differ in slope. At rl 10 this one gives 14 while its partner
		/// gives 10.
		/// </summary>
		static float s286fbtc0s(int rl) { return 8 + 0.6f * rl; }
		static float s286fbfc0(int rl) { return 8 + 0.2f * rl; }
		static float s286fbtc1s(int rl) { return 80 + 8 * rl; }
		static float s286fbfc1(int rl) { return 80 + 4 * rl; }
		/// <summary>
		/// Decreases by 0.5 per level, reaching 0 at rl 30 and going negative beyond it. Nothing
		/// here clamps the value.
		/// </summary>
		static float s286fbtc2s(int rl) { return 15 - 0.5f * rl; }
		static float s286fbfc2(int rl) { return 15 - 0.5f * rl; }
		
		/// <summary>
		/// This block reads spell entry 259 and buff placer 43. These indices are unrelated to the
		/// block number.
		/// </summary>
		static string s286fbt0(int rl)
		{
			return MasterSpellObject.master_spell_list[259].name;
		}
		static string s286fbt1(int rl)
		{
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_buff_placer_list[43].duration);
		}
		static string s286fbt2(int rl)
		{
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[259].component_data[0].calculation_function(rl));
		}
		static string s286fbt3(int rl)
		{
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[259].component_data[2].calculation_function(rl));
		}
		static string s286fbt4(int rl)
		{
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[259].base_global_cooldown);
		}
		static string s286fbt5(int rl)
		{
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[259].component_data[1].calculation_function(rl));
		}

		static Runers.Objects.Spell s286jediopwggsdfghjkl(Runers.Objects.Updatable owner, bool setup, int unique_id_override)
		{
			return new Runers.Objects.Spells.Spell_NacreoussClouds(owner, setup, unique_id_override);
		}
		/// <summary>
		/// Decreases by 0.6 per level: 15 at rl 0, 9 at rl 10, 0 at rl 25, and negative past it
		/// with no clamp here.
		/// </summary>
		static float s287fbtc0s(int rl) { return 15 - 0.6f * rl; }
		static float s287fbfc0(int rl) { return 15 - 0.6f * rl; }
		static float s287fbtc1s(int rl) { return 800 + 60 * rl; }
		static float s287fbfc1(int rl) { return 800 + 40 * rl; }
		/// <summary>
		/// Rounded through uber_Misc.Round, then cast back to float, so the result is a whole
		/// number. At rl 3, 10 + 2.4 = 12.4 gives 12.
		/// </summary>
		static float s287fbtc2s(int rl) { return (float)UberLibrary.uber_Misc.Round(10 + 0.8f * rl); }
		static float s287fbfc2(int rl) { return (float)UberLibrary.uber_Misc.Round(10 + 0.4f * rl); }
		
		/// <summary>
		/// This block reads spell entry 269 and buff placer 45.
		/// </summary>
		static string s287fbt0(int rl)
		{
			return MasterSpellObject.master_spell_list[269].name;
		}
		static string s287fbt1(int rl)
		{
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_buff_placer_list[45].duration);
		}
		static string s287fbt2(int rl)
		{
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_buff_placer_list[45].size);
		}
		static string s287fbt3(int rl)
		{
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[269].component_data[0].calculation_function(rl));
		}
		static string s287fbt4(int rl)
		{
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[269].base_global_cooldown);
		}
		static string s287fbt5(int rl)
		{
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[269].component_data[1].calculation_function(rl));
		}
		static string s287fbt6(int rl)
		{
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[269].component_data[2].calculation_function(rl));
		}

		static Runers.Objects.Spell s287jediopwgssdsdjkl(Runers.Objects.Updatable owner, bool setup, int unique_id_override)
		{
			return new Runers.Objects.Spells.Spell_RipCurrent(owner, setup, unique_id_override);
		}
		static float s288fbtc0s(int rl) { return 2 + 0.15f * rl; }
		static float s288fbfc0(int rl) { return 2 + 0.1f * rl; }
		static float s288fbtc1s(int rl) { return 1 + 0.1f * rl; }
		static float s288fbfc1(int rl) { return 1 + 0.05f * rl; }
		static float s288fbtc2s(int rl) { return 1 + 0.1f * rl; }
		static float s288fbfc2(int rl) { return 1 + 0.05f * rl; }
		
		/// <summary>
		/// This block reads spell entry 192 and buff placer 32.
		/// </summary>
		static string s288fbt0(int rl)
		{
			return MasterSpellObject.master_spell_list[192].name;
		}
		static string s288fbt1(int rl)
		{
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_buff_placer_list[32].duration);
		}
		static string s288fbt2(int rl)
		{
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[192].component_data[0].calculation_function(rl));
		}
		static string s288fbt3(int rl)
		{
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[192].base_cooldown);
		}
		static string s288fbt4(int rl)
		{
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[192].base_global_cooldown);
		}
		static string s288fbt5(int rl)
		{
			// Same scaling as the other per-second slot: the component value times 10, followed by
			// "/" and the seconds abbreviation. A return of 1.3 shows as "13/".
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[192].component_data[1].calculation_function(rl) * 10) + "/" + GameText.StringSecondAbbreviation;
		}
		static string s288fbt6(int rl)
		{
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[192].component_data[2].calculation_function(rl));
		}

		static Runers.Objects.Spell s288jediopwjkl(Runers.Objects.Updatable owner, bool setup, int unique_id_override)
		{
			return new Runers.Objects.Spells.Spell_ReactivePillar(owner, setup, unique_id_override);
		}
		/// <summary>
		/// The paired slopes differ by three times: at rl 10 this gives 5.2 and the partner gives
		/// 3.2.
		/// </summary>
		static float s289fbtc0s(int rl) { return 2.2f + 0.3f * rl; }
		static float s289fbfc0(int rl) { return 2.2f + 0.1f * rl; }
		static float s289fbtc1s(int rl) { return 130 + 4 * rl; }
		static float s289fbfc1(int rl) { return 130 + 4 * rl; }
		static float s289fbtc2s(int rl) { return 0.3f + 0.04f * rl; }
		static float s289fbfc2(int rl) { return 0.3f + 0.01f * rl; }
		static float s289fbtc3s(int rl) { return 0.4f + 0.04f * rl; }
		static float s289fbfc3(int rl) { return 0.4f + 0.02f * rl; }
		
		/// <summary>
		/// This block reads spell entry 135 and buff placer 21. It has four components, so four
		/// calculation slots appear in the tooltip.
		/// </summary>
		static string s289fbt0(int rl)
		{
			return MasterSpellObject.master_spell_list[135].name;
		}
		static string s289fbt1(int rl)
		{
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[135].base_cooldown);
		}
		static string s289fbt2(int rl)
		{
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[135].base_global_cooldown);
		}
		static string s289fbt3(int rl)
		{
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_buff_placer_list[21].duration);
		}
		static string s289fbt4(int rl)
		{
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[135].component_data[0].calculation_function(rl));
		}
		static string s289fbt5(int rl)
		{
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[135].component_data[1].calculation_function(rl));
		}
		static string s289fbt6(int rl)
		{
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[135].component_data[2].calculation_function(rl));
		}
		static string s289fbt7(int rl)
		{
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[135].component_data[3].calculation_function(rl));
		}

		static Runers.Objects.Spell s289jediopwjjkl(Runers.Objects.Updatable owner, bool setup, int unique_id_override)
		{
			return new Runers.Objects.Spells.Spell_PowerWell(owner, setup, unique_id_override);
		}
		static float s290fbtc0s(int rl) { return 2.2f + 0.3f * rl; }
		static float s290fbfc0(int rl) { return 2.2f + 0.1f * rl; }
		/// <summary>
		/// Falls by 0.02 per level: 0.75 at rl 0, 0.55 at rl 10, and 0 at rl 37.5.
		/// </summary>
		static float s290fbtc1s(int rl) { return 0.75f - 0.02f * rl; }
		static float s290fbfc1(int rl) { return 0.75f - 0.02f * rl; }
		/// <summary>
		/// Integer arithmetic before conversion to float: 30 - rl, reaching 0 at rl 30.
		/// </summary>
		static float s290fbtc2s(int rl) { return 30 - 1 * rl; }
		static float s290fbfc2(int rl) { return 30 - 1 * rl; }
		
		/// <summary>
		/// This block reads spell entry 130 and buff placer 19.
		/// </summary>
		static string s290fbt0(int rl)
		{
			return MasterSpellObject.master_spell_list[130].name;
		}
		static string s290fbt1(int rl)
		{
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_buff_placer_list[19].duration);
		}
		static string s290fbt2(int rl)
		{
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[130].component_data[0].calculation_function(rl));
		}
		static string s290fbt3(int rl)
		{
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[130].component_data[2].calculation_function(rl));
		}
		static string s290fbt4(int rl)
		{
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[130].base_global_cooldown);
		}
		static string s290fbt5(int rl)
		{
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[130].component_data[1].calculation_function(rl));
		}

		static Runers.Objects.Spell s290jediopwgjjkl(Runers.Objects.Updatable owner, bool setup, int unique_id_override)
		{
			return new Runers.Objects.Spells.Spell_Pacifism(owner, setup, unique_id_override);
		}
		static float s291fbtc0s(int rl) { return 2.2f + 0.2f * rl; }
		static float s291fbfc0(int rl) { return 2.2f + 0.1f * rl; }
		/// <summary>
		/// The slopes differ strongly: at rl 10 this gives 22 and the partner gives 6.
		/// </summary>
		static float s291fbtc1s(int rl) { return 5 + 1.7f * rl; }
		static float s291fbfc1(int rl) { return 5 + 0.1f * rl; }
		/// <summary>
		/// Drops by 0.7 per level, crossing 0 between rl 28 (0.4) and rl 29 (-0.3).
		/// </summary>
		static float s291fbtc2s(int rl) { return 20 - 0.7f * rl; }
		static float s291fbfc2(int rl) { return 20 - 0.7f * rl; }
		
		/// <summary>
		/// This block reads spell entry 200 and buff placer 36.
		/// </summary>
		static string s291fbt0(int rl)
		{
			return MasterSpellObject.master_spell_list[200].name;
		}
		static string s291fbt1(int rl)
		{
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_buff_placer_list[36].duration);
		}
		static string s291fbt2(int rl)
		{
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[200].component_data[0].calculation_function(rl));
		}
		static string s291fbt3(int rl)
		{
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[200].component_data[2].calculation_function(rl));
		}
		static string s291fbt4(int rl)
		{
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[200].base_global_cooldown);
		}
		static string s291fbt5(int rl)
		{
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[200].component_data[1].calculation_function(rl));
		}

		static Runers.Objects.Spell s291jediopwgjkl(Runers.Objects.Updatable owner, bool setup, int unique_id_override)
		{
			return new Runers.Objects.Spells.Spell_TimeBubble(owner, setup, unique_id_override);
		}
		static float s292fbtc0s(int rl) { return 0.2f + 0.02f * rl; }
		static float s292fbfc0(int rl) { return 0.2f + 0.01f * rl; }
		static float s292fbtc1s(int rl) { return 15 - 0.7f * rl; }
		static float s292fbfc1(int rl) { return 15 - 0.7f * rl; }
		/// <summary>
		/// The two formulas share a start of 0.55 but fall at 0.03 and 0.025 per level. At rl 10
		/// they give 0.25 and 0.3, and they reach 0 near rl 18.3 and rl 22.
		/// </summary>
		static float s292fbtc2s(int rl) { return 0.55f - 0.03f * rl; }
		static float s292fbfc2(int rl) { return 0.55f - 0.025f * rl; }
		
		/// <summary>
		/// This block reads spell entry 145 and buff placer 24. Slot 1 shows component 1 and slot 6
		/// shows component 0.
		/// </summary>
		static string s292fbt0(int rl)
		{
			return MasterSpellObject.master_spell_list[145].name;
		}
		static string s292fbt1(int rl)
		{
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[145].component_data[1].calculation_function(rl));
		}
		static string s292fbt2(int rl)
		{
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[145].base_global_cooldown);
		}
		static string s292fbt3(int rl)
		{
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_buff_placer_list[24].duration);
		}
		static string s292fbt4(int rl)
		{
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_buff_placer_list[24].size);
		}
		static string s292fbt5(int rl)
		{
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[145].component_data[2].calculation_function(rl));
		}
		static string s292fbt6(int rl)
		{
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[145].component_data[0].calculation_function(rl));
		}

		static Runers.Objects.Spell s292jediopwdjkl(Runers.Objects.Updatable owner, bool setup, int unique_id_override)
		{
			return new Runers.Objects.Spells.Spell_InfernalCore(owner, setup, unique_id_override);
		}
		/// <summary>
		/// The slopes differ by a factor of 20: at rl 10 this gives 1.15 and the partner gives 0.2.
		/// </summary>
		static float s293fbtc0s(int rl) { return 0.15f + 0.1f * rl; }
		static float s293fbfc0(int rl) { return 0.15f + 0.005f * rl; }
		static float s293fbtc1s(int rl) { return 1.25f + 0.05f * rl; }
		static float s293fbfc1(int rl) { return 1.25f + 0.025f * rl; }
		static float s293fbtc2s(int rl) { return 0.4f + 0.03f * rl; }
		static float s293fbfc2(int rl) { return 0.4f + 0.03f * rl; }
		
		/// <summary>
		/// This block reads spell entry 128 and buff placer 18. It also reads damage_output from
		/// entry 98 of the master buff list.
		/// </summary>
		static string s293fbt0(int rl)
		{
			return MasterSpellObject.master_spell_list[128].name;
		}
		static string s293fbt1(int rl)
		{
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[128].component_data[0].calculation_function(rl));
		}
		static string s293fbt2(int rl)
		{
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_buff_placer_list[18].size);
		}
		static string s293fbt3(int rl)
		{
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[128].base_cooldown);
		}
		static string s293fbt4(int rl)
		{
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[128].base_global_cooldown);
		}
		static string s293fbt5(int rl)
		{
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[128].component_data[2].calculation_function(rl));
		}
		static string s293fbt6(int rl)
		{
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[128].component_data[1].calculation_function(rl));
		}
		static string s293fbt7(int rl)
		{
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_buff_list[98].damage_output);
		}

		static Runers.Objects.Spell s293jediopwgdsfsdfjkl(Runers.Objects.Updatable owner, bool setup, int unique_id_override)
		{
			return new Runers.Objects.Spells.Spell_ConsumingGas(owner, setup, unique_id_override);
		}
		/// <summary>
		/// Integer slope on a float return: 60 + 8 per level gives 140 at rl 10.
		/// </summary>
		static float s294fbtc0s(int rl) { return 60 + 8 * rl; }
		static float s294fbfc0(int rl) { return 60 + 5 * rl; }
		static float s294fbtc1s(int rl) { return 10 + 0.5f * rl; }
		static float s294fbfc1(int rl) { return 10 + 0.5f * rl; }
		static float s294fbtc2s(int rl) { return 10 + 1 * rl; }
		static float s294fbfc2(int rl) { return 10 + 1 * rl; }
		
		/// <summary>
		/// This block reads spell entry 110 and buff placer 14.
		/// </summary>
		static string s294fbt0(int rl)
		{
			return MasterSpellObject.master_spell_list[110].name;
		}
		static string s294fbt1(int rl)
		{
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_buff_placer_list[14].duration);
		}
		static string s294fbt2(int rl)
		{
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[110].component_data[1].calculation_function(rl));
		}
		static string s294fbt3(int rl)
		{
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[110].base_cooldown);
		}
		static string s294fbt4(int rl)
		{
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[110].base_global_cooldown);
		}
		static string s294fbt5(int rl)
		{
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[110].component_data[0].calculation_function(rl));
		}
		static string s294fbt6(int rl)
		{
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[110].component_data[2].calculation_function(rl));
		}

		static Runers.Objects.Spell s294jediopwyrtdfjkl(Runers.Objects.Updatable owner, bool setup, int unique_id_override)
		{
			return new Runers.Objects.Spells.Spell_Expulsion(owner, setup, unique_id_override);
		}
		/// <summary>
		/// Falls by 0.3 per level and reaches 0 at rl 20.
		/// </summary>
		static float s295fbtc0s(int rl) { return 6 - 0.3f * rl; }
		static float s295fbfc0(int rl) { return 6 - 0.3f * rl; }
		static float s295fbtc1s(int rl) { return 2000 + 200 * rl; }
		static float s295fbfc1(int rl) { return 2000 + 125 * rl; }
		/// <summary>
		/// Rounded after scaling: at rl 3, 3 + 0.6 = 3.6 gives 4, and the partner gives 3 + 0.3 =
		/// 3.3, which rounds to 3.
		/// </summary>
		static float s295fbtc2s(int rl) { return (float)UberLibrary.uber_Misc.Round(3 + 0.2f * rl); }
		static float s295fbfc2(int rl) { return (float)UberLibrary.uber_Misc.Round(3 + 0.1f * rl); }
		
		/// <summary>
		/// This block reads spell entry 223 and buff placer 39.
		/// </summary>
		static string s295fbt0(int rl)
		{
			return MasterSpellObject.master_spell_list[223].name;
		}
		static string s295fbt1(int rl)
		{
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_buff_placer_list[39].duration);
		}
		static string s295fbt2(int rl)
		{
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_buff_placer_list[39].size);
		}
		static string s295fbt3(int rl)
		{
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[223].component_data[0].calculation_function(rl));
		}
		static string s295fbt4(int rl)
		{
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[223].base_global_cooldown);
		}
		static string s295fbt5(int rl)
		{
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[223].component_data[1].calculation_function(rl));
		}
		static string s295fbt6(int rl)
		{
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[223].component_data[2].calculation_function(rl));
		}

		static Runers.Objects.Spell s295jediopwmljkl(Runers.Objects.Updatable owner, bool setup, int unique_id_override)
		{
			return new Runers.Objects.Spells.Spell_MoltenLake(owner, setup, unique_id_override);
		}
		static float s296fbtc0s(int rl) { return 2 + 0.2f * rl; }
		static float s296fbfc0(int rl) { return 2 + 0.1f * rl; }
		static float s296fbtc1s(int rl) { return 5 + 0.3f * rl; }
		static float s296fbfc1(int rl) { return 5 + 0.3f * rl; }
		static float s296fbtc2s(int rl) { return 5 + 0.5f * rl; }
		static float s296fbfc2(int rl) { return 5 + 0.25f * rl; }
		
		/// <summary>
		/// This block reads spell entry 171. It has only two number slots, showing components 2 and
		/// 1 in that order.
		/// </summary>
		static string s296fbt0(int rl)
		{
			return MasterSpellObject.master_spell_list[171].name;
		}
		static string s296fbt1(int rl)
		{
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[171].component_data[2].calculation_function(rl));
		}
		static string s296fbt2(int rl)
		{
			return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[171].component_data[1].calculation_function(rl));
		}
	}
}
