/*
 * Per-spell helper functions on one static partial class, in three kinds. Factory methods build a
 * new concrete Spell from an owner, a setup flag and an id override. Float methods compute a
 * component value from rl, mostly as base plus or minus a slope times rl. Text methods look up an
 * entry in MasterSpellObject's spell, bullet or buff-placer lists by a fixed index and format one
 * value with uber_Misc.ToString. The text methods depend on those lists already holding entries at
 * the hard-coded indices, so they can only be called after the lists are filled; an index past the
 * end of a list throws.
 */
using UberLibrary;
using Runers.Objects;
namespace Runers.Utilities
{
	public partial class SpellBulletLibrary285
	{
		
	/// <summary>
	/// Formats component 1 of spell entry 144 by calling the calculation_function stored on that
	/// entry, not any float method here, so the text shows whatever function is registered there.
	/// </summary>
	private static string ParalyzeComponent1Text(int rl){
		return uber_Misc.ToString(MasterSpellObject.master_spell_list[144].component_data[1].calculation_function(rl));}
	/// <summary>
	/// Each call constructs a fresh Spell_Volatile_Storm and passes owner, setup and
	/// unique_id_override through unchanged; nothing is cached or shared between calls.
	/// </summary>
	private static Spell CreateVolatileStorm(Updatable owner,bool setup,int unique_id_override){
		return new Objects.Spells.Spell_Volatile_Storm(owner,setup,unique_id_override);}
	/// <summary>
	/// Linear in rl with the int promoted to float: rl 0 gives 6, rl 5 gives 6 + 1 = 7, rl 10 gives
	/// 8.
	/// </summary>
	private static float VolatileStormComponent0(int rl){
		return (6 + (.2f * rl));}
	/// <summary>
	/// Uses the same formula as the non-Alt version, so both give identical values for every rl.
	/// </summary>
	private static float VolatileStormComponent0Alt(int rl){
		return (6 + (.2f * rl));}
	/// <summary>
	/// Grows by 0.15 per rl: rl 0 gives 2, rl 10 gives 3.5.
	/// </summary>
	private static float VolatileStormComponent1(int rl){
		return (2 + (.15f * rl));}
	private static float VolatileStormComponent1Alt(int rl){
		return (2 + (.15f * rl));}
	/// <summary>
	/// Ignores rl, since the name is fixed per list entry; rl is kept only so every text helper
	/// shares one signature.
	/// </summary>
	private static string VolatileStormNameText(int rl){
		return MasterSpellObject.master_spell_list[152].name;}
	/// <summary>
	/// Reads base damage from bullet entry 103 rather than from spell entry 152; this pairing of
	/// indices is fixed here, so both must be updated together if either list is reordered.
	/// </summary>
	private static string VolatileStormDamageText(int rl){
		return uber_Misc.ToString(MasterSpellObject.master_bullet_list[103].base_damage);}
	/// <summary>
	/// Evaluates the function stored in component_data[0] of entry 152 with rl, so the shown number
	/// tracks that stored function rather than the method above.
	/// </summary>
	private static string VolatileStormComponent0Text(int rl){
		return uber_Misc.ToString(MasterSpellObject.master_spell_list[152].component_data[0].calculation_function(rl));}
	/// <summary>
	/// Shows only the base cooldown of entry 152; rl is not applied, so the text stays the same at
	/// every rl.
	/// </summary>
	private static string VolatileStormCooldownText(int rl){
		return uber_Misc.ToString(MasterSpellObject.master_spell_list[152].base_cooldown);}
	private static string VolatileStormGlobalCooldownText(int rl){
		return uber_Misc.ToString(MasterSpellObject.master_spell_list[152].base_global_cooldown);}
	private static string VolatileStormComponent1Text(int rl){
		return uber_Misc.ToString(MasterSpellObject.master_spell_list[152].component_data[1].calculation_function(rl));}
	/// <summary>
	/// Builds a new Spell_Prismatic_Spray per call from the given arguments.
	/// </summary>
	private static Spell CreatePrismaticSpray(Updatable owner,bool setup,int unique_id_override){
		return new Objects.Spells.Spell_Prismatic_Spray(owner,setup,unique_id_override);}
	/// <summary>
	/// Pure int arithmetic that is converted to float only on return: rl 3 gives 10.
	/// </summary>
	private static float PrismaticSprayComponent0(int rl){
		return (7 + (1 * rl));}
	private static float PrismaticSprayComponent0Alt(int rl){
		return (7 + (1 * rl));}
	/// <summary>
	/// Falls by 0.5 per rl: rl 4 gives 7, rl 18 gives 0, and higher rl gives negative values, since
	/// nothing here clamps the result.
	/// </summary>
	private static float PrismaticSprayComponent1(int rl){
		return (9 - (.5f * rl));}
	private static float PrismaticSprayComponent1Alt(int rl){
		return (9 - (.5f * rl));}
	/// <summary>
	/// rl 0 gives 7.8, rl 4 gives 9.8; float rounding can leave small fractional error in the
	/// result.
	/// </summary>
	private static float PrismaticSprayComponent2(int rl){
		return (7.8f + (.5f * rl));}
	private static float PrismaticSprayComponent2Alt(int rl){
		return (7.8f + (.5f * rl));}
	/// <summary>
	/// Constant components 3, 4 and 5 ignore rl entirely and return 6, 3 and 80.
	/// </summary>
	private static float PrismaticSprayComponent3(int rl){
		return 6;}
	private static float PrismaticSprayComponent3Alt(int rl){
		return 6;}
	private static float PrismaticSprayComponent4(int rl){
		return 3;}
	private static float PrismaticSprayComponent4Alt(int rl){
		return 3;}
	private static float PrismaticSprayComponent5(int rl){
		return 80;}
	private static float PrismaticSprayComponent5Alt(int rl){
		return 80;}
	private static string PrismaticSprayNameText(int rl){
		return MasterSpellObject.master_spell_list[157].name;}
	/// <summary>
	/// These text helpers are not grouped by component number, so locate them by name; each one
	/// indexes component_data directly, and a component index the entry lacks throws.
	/// </summary>
	private static string PrismaticSprayComponent2Text(int rl){
		return uber_Misc.ToString(MasterSpellObject.master_spell_list[157].component_data[2].calculation_function(rl));}
	private static string PrismaticSprayComponent5Text(int rl){
		return uber_Misc.ToString(MasterSpellObject.master_spell_list[157].component_data[5].calculation_function(rl));}
	/// <summary>
	/// Duration and size come from bullet entry 106, not from spell entry 157, and do not vary with
	/// rl.
	/// </summary>
	private static string PrismaticSprayDurationText(int rl){
		return uber_Misc.ToString(MasterSpellObject.master_bullet_list[106].duration);}
	private static string PrismaticSprayComponent4Text(int rl){
		return uber_Misc.ToString(MasterSpellObject.master_spell_list[157].component_data[4].calculation_function(rl));}
	private static string PrismaticSpraySizeText(int rl){
		return uber_Misc.ToString(MasterSpellObject.master_bullet_list[106].base_bullet_size);}
	private static string PrismaticSprayComponent1Text(int rl){
		return uber_Misc.ToString(MasterSpellObject.master_spell_list[157].component_data[1].calculation_function(rl));}
	private static string PrismaticSprayGlobalCooldownText(int rl){
		return uber_Misc.ToString(MasterSpellObject.master_spell_list[157].base_global_cooldown);}
	private static string PrismaticSprayComponent0Text(int rl){
		return uber_Misc.ToString(MasterSpellObject.master_spell_list[157].component_data[0].calculation_function(rl));}
	/// <summary>
	/// Builds a new Spell_Stone_Devils per call from the given arguments.
	/// </summary>
	private static Spell CreateStoneDevils(Updatable owner,bool setup,int unique_id_override){
		return new Objects.Spells.Spell_Stone_Devils(owner,setup,unique_id_override);}
	/// <summary>
	/// rl 0 gives 7.6, rl 5 gives 7.6 + 3 = 10.6.
	/// </summary>
	private static float StoneDevilsComponent0(int rl){
		return (7.6f + (.6f * rl));}
	private static float StoneDevilsComponent0Alt(int rl){
		return (7.6f + (.6f * rl));}
	/// <summary>
	/// Returns the same 5.2 for every rl.
	/// </summary>
	private static float StoneDevilsComponent1(int rl){
		return 5.2f;}
	private static float StoneDevilsComponent1Alt(int rl){
		return 5.2f;}
	/// <summary>
	/// Falls by 0.5 per rl: rl 4 gives 12, and it reaches 0 at rl 28.
	/// </summary>
	private static float StoneDevilsComponent2(int rl){
		return (14 - (.5f * rl));}
	private static float StoneDevilsComponent2Alt(int rl){
		return (14 - (.5f * rl));}
	private static string StoneDevilsNameText(int rl){
		return MasterSpellObject.master_spell_list[166].name;}
	private static string StoneDevilsComponent0Text(int rl){
		return uber_Misc.ToString(MasterSpellObject.master_spell_list[166].component_data[0].calculation_function(rl));}
	/// <summary>
	/// Duration and size read bullet entry 115, which must stay matched to spell entry 166.
	/// </summary>
	private static string StoneDevilsDurationText(int rl){
		return uber_Misc.ToString(MasterSpellObject.master_bullet_list[115].duration);}
	private static string StoneDevilsComponent1Text(int rl){
		return uber_Misc.ToString(MasterSpellObject.master_spell_list[166].component_data[1].calculation_function(rl));}
	private static string StoneDevilsSizeText(int rl){
		return uber_Misc.ToString(MasterSpellObject.master_bullet_list[115].base_bullet_size);}
	private static string StoneDevilsComponent2Text(int rl){
		return uber_Misc.ToString(MasterSpellObject.master_spell_list[166].component_data[2].calculation_function(rl));}
	private static string StoneDevilsGlobalCooldownText(int rl){
		return uber_Misc.ToString(MasterSpellObject.master_spell_list[166].base_global_cooldown);}
	/// <summary>
	/// Builds a new Spell_Shadow_Vortex per call from the given arguments.
	/// </summary>
	private static Spell CreateShadowVortex(Updatable owner,bool setup,int unique_id_override){
		return new Objects.Spells.Spell_Shadow_Vortex(owner,setup,unique_id_override);}
	/// <summary>
	/// Computed in int before conversion to float: rl 2 gives 160. Because it is int math, a very
	/// large rl would overflow and wrap under default unchecked arithmetic before the conversion.
	/// </summary>
	private static float ShadowVortexComponent0(int rl){
		return (120 + (20 * rl));}
	private static float ShadowVortexComponent0Alt(int rl){
		return (120 + (20 * rl));}
	/// <summary>
	/// rl 0 gives 10, rl 5 gives 14.
	/// </summary>
	private static float ShadowVortexComponent1(int rl){
		return (10 + (.8f * rl));}
	private static float ShadowVortexComponent1Alt(int rl){
		return (10 + (.8f * rl));}
	private static string ShadowVortexNameText(int rl){
		return MasterSpellObject.master_spell_list[170].name;}
	/// <summary>
	/// Duration and size come from buff-placer entry 2 rather than from a bullet entry, so they
	/// read that list's duration and size fields.
	/// </summary>
	private static string ShadowVortexBuffPlacerDurationText(int rl){
		return uber_Misc.ToString(MasterSpellObject.master_buff_placer_list[2].duration);}
	private static string ShadowVortexCooldownText(int rl){
		return uber_Misc.ToString(MasterSpellObject.master_spell_list[170].base_cooldown);}
	private static string ShadowVortexGlobalCooldownText(int rl){
		return uber_Misc.ToString(MasterSpellObject.master_spell_list[170].base_global_cooldown);}
	private static string ShadowVortexBuffPlacerSizeText(int rl){
		return uber_Misc.ToString(MasterSpellObject.master_buff_placer_list[2].size);}
	private static string ShadowVortexComponent0Text(int rl){
		return uber_Misc.ToString(MasterSpellObject.master_spell_list[170].component_data[0].calculation_function(rl));}
	private static string ShadowVortexComponent1Text(int rl){
		return uber_Misc.ToString(MasterSpellObject.master_spell_list[170].component_data[1].calculation_function(rl));}
	/// <summary>
	/// Builds a new Spell_Mega_Pressure per call from the given arguments.
	/// </summary>
	private static Spell CreateMegaPressure(Updatable owner,bool setup,int unique_id_override){
		return new Objects.Spells.Spell_Mega_Pressure(owner,setup,unique_id_override);}
	/// <summary>
	/// Large base with a small slope: rl 10 gives 310 + 66 = 376.
	/// </summary>
	private static float MegaPressureComponent0(int rl){
		return (310 + (6.6f * rl));}
	private static float MegaPressureComponent0Alt(int rl){
		return (310 + (6.6f * rl));}
	/// <summary>
	/// Shares the 0.4 slope with its Alt but starts at 0.5 instead of 6, so rl 0 gives 0.5 here and
	/// 6 in the Alt, a constant gap of 5.5 at every rl.
	/// </summary>
	private static float MegaPressureComponent1(int rl){
		return (.5f + (.4f * rl));}
	private static float MegaPressureComponent1Alt(int rl){
		return (6 + (.4f * rl));}
	/// <summary>
	/// rl 0 gives 2.3, rl 10 gives 3.6.
	/// </summary>
	private static float MegaPressureComponent2(int rl){
		return (2.3f + (.13f * rl));}
	private static float MegaPressureComponent2Alt(int rl){
		return (2.3f + (.13f * rl));}
	private static string MegaPressureNameText(int rl){
		return MasterSpellObject.master_spell_list[177].name;}
	private static string MegaPressureBuffPlacerDurationText(int rl){
		return uber_Misc.ToString(MasterSpellObject.master_buff_placer_list[30].duration);}
	private static string MegaPressureCooldownText(int rl){
		return uber_Misc.ToString(MasterSpellObject.master_spell_list[177].base_cooldown);}
	private static string MegaPressureGlobalCooldownText(int rl){
		return uber_Misc.ToString(MasterSpellObject.master_spell_list[177].base_global_cooldown);}
	private static string MegaPressureComponent2Text(int rl){
		return uber_Misc.ToString(MasterSpellObject.master_spell_list[177].component_data[2].calculation_function(rl));}
	private static string MegaPressureComponent0Text(int rl){
		return uber_Misc.ToString(MasterSpellObject.master_spell_list[177].component_data[0].calculation_function(rl));}
	/// <summary>
	/// Multiplies the stored component 1 value by 10 before formatting, then appends "/" and the
	/// seconds abbreviation; a stored value of 0.5 would show as 5 followed by "/" and the
	/// abbreviation.
	/// </summary>
	private static string MegaPressureComponent1PerSecondText(int rl){
		return uber_Misc.ToString(MasterSpellObject.master_spell_list[177].component_data[1].calculation_function(rl) * 10) + "/" + GameText.StringSecondAbbreviation;}
	/// <summary>
	/// Builds a new Spell_Red_Lightning per call from the given arguments.
	/// </summary>
	private static Spell CreateRedLightning(Updatable owner,bool setup,int unique_id_override){
		return new Objects.Spells.Spell_Red_Lightning(owner,setup,unique_id_override);}
	private static float RedLightningComponent0(int rl){
		return (10 + (.75f * rl));}
	private static float RedLightningComponent0Alt(int rl){
		return (10 + (.75f * rl));}
	/// <summary>
	/// Differs from its Alt only in slope, 0.75 against 0.6: at rl 10 this gives 13.5 and the Alt
	/// gives 12.
	/// </summary>
	private static float RedLightningComponent1(int rl){
		return (6 + (.75f * rl));}
	private static float RedLightningComponent1Alt(int rl){
		return (6 + (.6f * rl));}
	/// <summary>
	/// Same formula as component 0: rl 4 gives 13.
	/// </summary>
	private static float RedLightningComponent2(int rl){
		return (10 + (.75f * rl));}
	private static float RedLightningComponent2Alt(int rl){
		return (10 + (.75f * rl));}
	private static string RedLightningNameText(int rl){
		return MasterSpellObject.master_spell_list[183].name;}
	private static string RedLightningComponent1Text(int rl){
		return uber_Misc.ToString(MasterSpellObject.master_spell_list[183].component_data[1].calculation_function(rl));}
	private static string RedLightningComponent0Text(int rl){
		return uber_Misc.ToString(MasterSpellObject.master_spell_list[183].component_data[0].calculation_function(rl));}
	private static string RedLightningCooldownText(int rl){
		return uber_Misc.ToString(MasterSpellObject.master_spell_list[183].base_cooldown);}
	private static string RedLightningGlobalCooldownText(int rl){
		return uber_Misc.ToString(MasterSpellObject.master_spell_list[183].base_global_cooldown);}
	private static string RedLightningComponent2Text(int rl){
		return uber_Misc.ToString(MasterSpellObject.master_spell_list[183].component_data[2].calculation_function(rl));}
	/// <summary>
	/// Knockback is read from bullet entry 130 and ignores rl.
	/// </summary>
	private static string RedLightningKnockbackText(int rl){
		return uber_Misc.ToString(MasterSpellObject.master_bullet_list[130].base_knockback);}
	/// <summary>
	/// Builds a new Spell_Caltrops per call from the given arguments.
	/// </summary>
	private static Spell CreateCaltrops(Updatable owner,bool setup,int unique_id_override){
		return new Objects.Spells.Spell_Caltrops(owner,setup,unique_id_override);}
	private static float CaltropsComponent0(int rl){
		return (5 + (.5f * rl));}
	private static float CaltropsComponent0Alt(int rl){
		return (5 + (.5f * rl));}
	/// <summary>
	/// Shrinks by 0.04 per rl: rl 5 gives 0.2 and rl 10 gives 0 up to float rounding; values turn
	/// negative past that.
	/// </summary>
	private static float CaltropsComponent1(int rl){
		return (.4f - (.04f * rl));}
	private static float CaltropsComponent1Alt(int rl){
		return (.4f - (.04f * rl));}
	/// <summary>
	/// rl 10 gives 10, and it reaches 0 at rl 30.
	/// </summary>
	private static float CaltropsComponent2(int rl){
		return (15 - (.5f * rl));}
	private static float CaltropsComponent2Alt(int rl){
		return (15 - (.5f * rl));}
	private static string CaltropsNameText(int rl){
		return MasterSpellObject.master_spell_list[185].name;}
	/// <summary>
	/// Duration and size read bullet entry 132, paired with spell entry 185.
	/// </summary>
	private static string CaltropsDurationText(int rl){
		return uber_Misc.ToString(MasterSpellObject.master_bullet_list[132].duration);}
	private static string CaltropsSizeText(int rl){
		return uber_Misc.ToString(MasterSpellObject.master_bullet_list[132].base_bullet_size);}
	private static string CaltropsComponent0Text(int rl){
		return uber_Misc.ToString(MasterSpellObject.master_spell_list[185].component_data[0].calculation_function(rl));}
	private static string CaltropsGlobalCooldownText(int rl){
		return uber_Misc.ToString(MasterSpellObject.master_spell_list[185].base_global_cooldown);}
	private static string CaltropsComponent2Text(int rl){
		return uber_Misc.ToString(MasterSpellObject.master_spell_list[185].component_data[2].calculation_function(rl));}
	private static string CaltropsComponent1Text(int rl){
		return uber_Misc.ToString(MasterSpellObject.master_spell_list[185].component_data[1].calculation_function(rl));}
	/// <summary>
	/// Builds a new Spell_Elemental_Mine per call from the given arguments.
	/// </summary>
	private static Spell CreateElementalMine(Updatable owner,bool setup,int unique_id_override){
		return new Objects.Spells.Spell_Elemental_Mine(owner,setup,unique_id_override);}
	private static float ElementalMineComponent0(int rl){
		return (15 + (.5f * rl));}
	private static float ElementalMineComponent0Alt(int rl){
		return (15 + (.5f * rl));}
	/// <summary>
	/// rl 0 gives 16.5, rl 10 gives 25.5.
	/// </summary>
	private static float ElementalMineComponent1(int rl){
		return (16.5f + (.9f * rl));}
	private static float ElementalMineComponent1Alt(int rl){
		return (16.5f + (.9f * rl));}
	/// <summary>
	/// Falls by 0.6 per rl: rl 10 gives 14.
	/// </summary>
	private static float ElementalMineComponent2(int rl){
		return (20 - (.6f * rl));}
	private static float ElementalMineComponent2Alt(int rl){
		return (20 - (.6f * rl));}
	private static string ElementalMineNameText(int rl){
		return MasterSpellObject.master_spell_list[190].name;}
	private static string ElementalMineComponent1Text(int rl){
		return uber_Misc.ToString(MasterSpellObject.master_spell_list[190].component_data[1].calculation_function(rl));}
	private static string ElementalMineComponent0Text(int rl){
		return uber_Misc.ToString(MasterSpellObject.master_spell_list[190].component_data[0].calculation_function(rl));}
	/// <summary>
	/// Size reads bullet entry 135 and does not depend on rl.
	/// </summary>
	private static string ElementalMineSizeText(int rl){
		return uber_Misc.ToString(MasterSpellObject.master_bullet_list[135].base_bullet_size);}
	private static string ElementalMineComponent2Text(int rl){
		return uber_Misc.ToString(MasterSpellObject.master_spell_list[190].component_data[2].calculation_function(rl));}
	private static string ElementalMineGlobalCooldownText(int rl){
		return uber_Misc.ToString(MasterSpellObject.master_spell_list[190].base_global_cooldown);}
	/// <summary>
	/// Builds a new Spell_Zappy_Brain per call from the given arguments.
	/// </summary>
	private static Spell CreateZappyBrain(Updatable owner,bool setup,int unique_id_override){
		return new Objects.Spells.Spell_Zappy_Brain(owner,setup,unique_id_override);}
	private static float ZappyBrainComponent0(int rl){
		return (6 + (.75f * rl));}
	private static float ZappyBrainComponent0Alt(int rl){
		return (6 + (.75f * rl));}
	/// <summary>
	/// Falls by 0.75 per rl: rl 8 gives 9, and it reaches 0 at rl 20.
	/// </summary>
	private static float ZappyBrainComponent1(int rl){
		return (15 - (.75f * rl));}
	private static float ZappyBrainComponent1Alt(int rl){
		return (15 - (.75f * rl));}
	private static string ZappyBrainNameText(int rl){
		return MasterSpellObject.master_spell_list[194].name;}
	/// <summary>
	/// Damage comes from bullet entry 138 as a base value, without rl scaling.
	/// </summary>
	private static string ZappyBrainDamageText(int rl){
		return uber_Misc.ToString(MasterSpellObject.master_bullet_list[138].base_damage);}
	private static string ZappyBrainComponent0Text(int rl){
		return uber_Misc.ToString(MasterSpellObject.master_spell_list[194].component_data[0].calculation_function(rl));}
	private static string ZappyBrainCooldownText(int rl){
		return uber_Misc.ToString(MasterSpellObject.master_spell_list[194].base_cooldown);}
	private static string ZappyBrainGlobalCooldownText(int rl){
		return uber_Misc.ToString(MasterSpellObject.master_spell_list[194].base_global_cooldown);}
	/// <summary>
	/// Builds a new Spell_Gravity_Field per call from the given arguments.
	/// </summary>
	private static Spell CreateGravityField(Updatable owner,bool setup,int unique_id_override){
		return new Objects.Spells.Spell_Gravity_Field(owner,setup,unique_id_override);}
	private static float GravityFieldComponent0(int rl){
		return (1 + (.3f * rl));}
	/// <summary>
	/// Alt uses slope 0.1 where the non-Alt uses 0.3: at rl 10 this gives 2 and the other gives 4.
	/// </summary>
	private static float GravityFieldComponent0Alt(int rl){
		return (1 + (.1f * rl));}
	/// <summary>
	/// rl 10 gives 15 - 7 = 8.
	/// </summary>
	private static float GravityFieldComponent1(int rl){
		return (15 - (.7f * rl));}
	private static float GravityFieldComponent1Alt(int rl){
		return (15 - (.7f * rl));}
	private static float GravityFieldComponent2(int rl){
		return (2.5f + (.1f * rl));}
	private static float GravityFieldComponent2Alt(int rl){
		return (2.5f + (.1f * rl));}
	private static string GravityFieldNameText(int rl){
		return MasterSpellObject.master_spell_list[198].name;}
	private static string GravityFieldComponent1Text(int rl){
		return uber_Misc.ToString(MasterSpellObject.master_spell_list[198].component_data[1].calculation_function(rl));}
	private static string GravityFieldGlobalCooldownText(int rl){
		return uber_Misc.ToString(MasterSpellObject.master_spell_list[198].base_global_cooldown);}
	/// <summary>
	/// Duration and size come from buff-placer entry 33, unaffected by rl.
	/// </summary>
	private static string GravityFieldBuffPlacerDurationText(int rl){
		return uber_Misc.ToString(MasterSpellObject.master_buff_placer_list[33].duration);}
	private static string GravityFieldBuffPlacerSizeText(int rl){
		return uber_Misc.ToString(MasterSpellObject.master_buff_placer_list[33].size);}
	private static string GravityFieldComponent2Text(int rl){
		return uber_Misc.ToString(MasterSpellObject.master_spell_list[198].component_data[2].calculation_function(rl));}
	private static string GravityFieldComponent0Text(int rl){
		return uber_Misc.ToString(MasterSpellObject.master_spell_list[198].component_data[0].calculation_function(rl));}
	/// <summary>
	/// Builds a new Spell_Zorphans_Grasp per call from the given arguments.
	/// </summary>
	private static Spell CreateZorphansGrasp(Updatable owner,bool setup,int unique_id_override){
		return new Objects.Spells.Spell_Zorphans_Grasp(owner,setup,unique_id_override);}
	private static float ZorphansGraspComponent0(int rl){
		return (1 + (.1f * rl));}
	private static float ZorphansGraspComponent0Alt(int rl){
		return (1 + (.1f * rl));}
	/// <summary>
	/// Int arithmetic converted to float on return: rl 4 gives 15.
	/// </summary>
	private static float ZorphansGraspComponent1(int rl){
		return (11 + (1 * rl));}
	private static float ZorphansGraspComponent1Alt(int rl){
		return (11 + (1 * rl));}
	private static string ZorphansGraspNameText(int rl){
		return MasterSpellObject.master_spell_list[202].name;}
	private static string ZorphansGraspComponent1Text(int rl){
		return uber_Misc.ToString(MasterSpellObject.master_spell_list[202].component_data[1].calculation_function(rl));}
	/// <summary>
	/// Speed, duration, knockback and size all read the same bullet entry 142, so changing that
	/// index moves all four texts together.
	/// </summary>
	private static string ZorphansGraspSpeedText(int rl){
		return uber_Misc.ToString(MasterSpellObject.master_bullet_list[142].base_bullet_speed);}
	private static string ZorphansGraspDurationText(int rl){
		return uber_Misc.ToString(MasterSpellObject.master_bullet_list[142].duration);}
	private static string ZorphansGraspKnockbackText(int rl){
		return uber_Misc.ToString(MasterSpellObject.master_bullet_list[142].base_knockback);}
	private static string ZorphansGraspSizeText(int rl){
		return uber_Misc.ToString(MasterSpellObject.master_bullet_list[142].base_bullet_size);}
	private static string ZorphansGraspCooldownText(int rl){
		return uber_Misc.ToString(MasterSpellObject.master_spell_list[202].base_cooldown);}
	private static string ZorphansGraspGlobalCooldownText(int rl){
		return uber_Misc.ToString(MasterSpellObject.master_spell_list[202].base_global_cooldown);}
	private static string ZorphansGraspComponent0Text(int rl){
		return uber_Misc.ToString(MasterSpellObject.master_spell_list[202].component_data[0].calculation_function(rl));}
	/// <summary>
	/// Builds a new Spell_Speechlessness per call from the given arguments.
	/// </summary>
	private static Spell CreateSpeechlessness(Updatable owner,bool setup,int unique_id_override){
		return new Objects.Spells.Spell_Speechlessness(owner,setup,unique_id_override);}
	private static float SpeechlessnessComponent0(int rl){
		return (5 + (.2f * rl));}
	/// <summary>
	/// Same base and slope size as the non-Alt but subtracts: at rl 5 this gives 4 while the
	/// non-Alt gives 6.
	/// </summary>
	private static float SpeechlessnessComponent0Alt(int rl){
		return (5 - (.2f * rl));}
	/// <summary>
	/// rl 0 gives 5, rl 10 gives 6.
	/// </summary>
	private static float SpeechlessnessComponent1(int rl){
		return (5 + (.1f * rl));}
	private static float SpeechlessnessComponent1Alt(int rl){
		return (5 + (.1f * rl));}
	private static string SpeechlessnessNameText(int rl){
		return MasterSpellObject.master_spell_list[209].name;}
	private static string SpeechlessnessComponent0Text(int rl){
		return uber_Misc.ToString(MasterSpellObject.master_spell_list[209].component_data[0].calculation_function(rl));}
	/// <summary>
	/// Like the other global cooldown texts, this shows the base value of spell entry 209 unchanged
	/// by rl.
	/// </summary>
	private static string SpeechlessnessGlobalCooldownText(int rl){
		return uber_Misc.ToString(MasterSpellObject.master_spell_list[209].base_global_cooldown);}
	}
}
