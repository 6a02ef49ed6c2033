using UberLibrary;
using Runers.Objects;
namespace Runers.Utilities
{
	public partial class SpellBulletLibrary285
	{
		
	/// <summary>
	/// Formats the level-scaled value of component 1 of spell 144 for description text. Passing the
	/// same rl the spell uses keeps the shown number in step with the real stat.
	/// </summary>
	private static string mai(int rl){
		// Description text helpers read the master lists by fixed index, so the lists must already
		// be populated and hold at least these many entries, or indexing throws. Reordering either
		// list silently changes which spell or bullet a description shows.
		return uber_Misc.ToString(MasterSpellObject.master_spell_list[144].component_data[1].calculation_function(rl));}
	/// <summary>
	/// Factory for Spell_Volatile_Storm. Owner, setup flag and id override pass straight through to
	/// the constructor, so any id policy lives there.
	/// </summary>
	private static Spell maj(Updatable owner,bool setup,int unique_id_override){
		return new Objects.Spells.Spell_Volatile_Storm(owner,setup,unique_id_override);}
	/// <summary>
	/// Scales 6 up by 0.2 per level. At rl 5 this gives 7.
	/// </summary>
	private static float mak(int rl){
		return (6 + (.2f * rl));}
	private static float mal(int rl){
		return (6 + (.2f * rl));}
	/// <summary>
	/// At rl 4 this gives 2 + 0.6 = 2.6.
	/// </summary>
	private static float mam(int rl){
		return (2 + (.15f * rl));}
	private static float man(int rl){
		return (2 + (.15f * rl));}
	private static string mao(int rl){
		return MasterSpellObject.master_spell_list[152].name;}
	private static string map(int rl){
		// Bullet base damage is a flat stat, so rl is accepted only to match the shared helper
		// signature and does not affect the result.
		return uber_Misc.ToString(MasterSpellObject.master_bullet_list[103].base_damage);}
	private static string maq(int rl){
		return uber_Misc.ToString(MasterSpellObject.master_spell_list[152].component_data[0].calculation_function(rl));}
	private static string mar(int rl){
		// Base cooldown is shown unscaled, whatever the level.
		return uber_Misc.ToString(MasterSpellObject.master_spell_list[152].base_cooldown);}
	private static string mas(int rl){
		return uber_Misc.ToString(MasterSpellObject.master_spell_list[152].base_global_cooldown);}
	private static string mat(int rl){
		return uber_Misc.ToString(MasterSpellObject.master_spell_list[152].component_data[1].calculation_function(rl));}
	private static Spell mau(Updatable owner,bool setup,int unique_id_override){
		return new Objects.Spells.Spell_Prismatic_Spray(owner,setup,unique_id_override);}
	private static float mav(int rl){
		return (7 + (1 * rl));}
	private static float maw(int rl){
		return (7 + (1 * rl));}
	/// <summary>
	/// Decreases with level, 0.5 per level. At rl 4 this gives 7, and it reaches 0 at rl 18.
	/// </summary>
	private static float may(int rl){
		return (9 - (.5f * rl));}
	private static float maz(int rl){
		return (9 - (.5f * rl));}
	private static float mba(int rl){
		return (7.8f + (.5f * rl));}
	private static float mbb(int rl){
		return (7.8f + (.5f * rl));}
	/// <summary>
	/// Constant whatever the level. rl is kept only so the signature matches the other formulas.
	/// </summary>
	private static float mbc(int rl){
		return 6;}
	private static float mbd(int rl){
		return 6;}
	private static float mbe(int rl){
		return 3;}
	private static float mbf(int rl){
		return 3;}
	/// <summary>
	/// Constant 80 at every level.
	/// </summary>
	private static float mbg(int rl){
		return 80;}
	private static float mbh(int rl){
		return 80;}
	private static string mbi(int rl){
		return MasterSpellObject.master_spell_list[157].name;}
	private static string mbj(int rl){
		return uber_Misc.ToString(MasterSpellObject.master_spell_list[157].component_data[2].calculation_function(rl));}
	private static string mbk(int rl){
		return uber_Misc.ToString(MasterSpellObject.master_spell_list[157].component_data[5].calculation_function(rl));}
	private static string mbl(int rl){
		// Bullet duration comes from bullet 106, which is a different index space from spell 157.
		// Both indices must refer to the same spell's data.
		return uber_Misc.ToString(MasterSpellObject.master_bullet_list[106].duration);}
	private static string mbm(int rl){
		return uber_Misc.ToString(MasterSpellObject.master_spell_list[157].component_data[4].calculation_function(rl));}
	private static string mbn(int rl){
		return uber_Misc.ToString(MasterSpellObject.master_bullet_list[106].base_bullet_size);}
	private static string mbo(int rl){
		return uber_Misc.ToString(MasterSpellObject.master_spell_list[157].component_data[1].calculation_function(rl));}
	private static string mbp(int rl){
		return uber_Misc.ToString(MasterSpellObject.master_spell_list[157].base_global_cooldown);}
	private static string mbq(int rl){
		return uber_Misc.ToString(MasterSpellObject.master_spell_list[157].component_data[0].calculation_function(rl));}
	private static Spell mbr(Updatable owner,bool setup,int unique_id_override){
		return new Objects.Spells.Spell_Stone_Devils(owner,setup,unique_id_override);}
	private static float mbs(int rl){
		return (7.6f + (.6f * rl));}
	private static float mbt(int rl){
		return (7.6f + (.6f * rl));}
	private static float mbu(int rl){
		return 5.2f;}
	private static float mbv(int rl){
		return 5.2f;}
	/// <summary>
	/// At rl 6 this gives 14 - 3 = 11.
	/// </summary>
	private static float mbw(int rl){
		return (14 - (.5f * rl));}
	private static float mbx(int rl){
		return (14 - (.5f * rl));}
	private static string mby(int rl){
		return MasterSpellObject.master_spell_list[166].name;}
	private static string mbz(int rl){
		return uber_Misc.ToString(MasterSpellObject.master_spell_list[166].component_data[0].calculation_function(rl));}
	private static string mca(int rl){
		return uber_Misc.ToString(MasterSpellObject.master_bullet_list[115].duration);}
	private static string mcb(int rl){
		return uber_Misc.ToString(MasterSpellObject.master_spell_list[166].component_data[1].calculation_function(rl));}
	private static string mcc(int rl){
		return uber_Misc.ToString(MasterSpellObject.master_bullet_list[115].base_bullet_size);}
	private static string mcd(int rl){
		return uber_Misc.ToString(MasterSpellObject.master_spell_list[166].component_data[2].calculation_function(rl));}
	private static string mce(int rl){
		return uber_Misc.ToString(MasterSpellObject.master_spell_list[166].base_global_cooldown);}
	private static Spell mcf(Updatable owner,bool setup,int unique_id_override){
		return new Objects.Spells.Spell_Shadow_Vortex(owner,setup,unique_id_override);}
	/// <summary>
	/// Grows in whole steps of 20. At rl 3 this gives 180.
	/// </summary>
	private static float mcg(int rl){
		return (120 + (20 * rl));}
	private static float mch(int rl){
		return (120 + (20 * rl));}
	private static float mci(int rl){
		return (10 + (.8f * rl));}
	private static float mcj(int rl){
		return (10 + (.8f * rl));}
	private static string mck(int rl){
		return MasterSpellObject.master_spell_list[170].name;}
	private static string mcl(int rl){
		// Duration and size here come from buff placer 2 rather than from a bullet, so they
		// reflect the area effect placed by the spell.
		return uber_Misc.ToString(MasterSpellObject.master_buff_placer_list[2].duration);}
	private static string mcm(int rl){
		return uber_Misc.ToString(MasterSpellObject.master_spell_list[52].base_cooldown);}
	private static string mcn(int rl){
		return uber_Misc.ToString(MasterSpellObject.master_spell_list[52].base_global_cooldown);}
	private static string mco(int rl){
		return uber_Misc.ToString(MasterSpellObject.master_buff_placer_list[2].size);}
	private static string mcp(int rl){
		return uber_Misc.ToString(MasterSpellObject.master_spell_list[170].component_data[0].calculation_function(rl));}
	private static string mcq(int rl){
		return uber_Misc.ToString(MasterSpellObject.master_spell_list[170].component_data[1].calculation_function(rl));}
	private static Spell mcr(Updatable owner,bool setup,int unique_id_override){
		return new Objects.Spells.Spell_Mega_Pressure(owner,setup,unique_id_override);}
	/// <summary>
	/// At rl 10 this gives 310 + 66 = 376.
	/// </summary>
	private static float mcs(int rl){
		return (310 + (6.6f * rl));}
	private static float mct(int rl){
		return (310 + (6.6f * rl));}
	/// <summary>
	/// Starts near zero. At rl 0 this gives 0.5, and at rl 5 it gives 2.5.
	/// </summary>
	private static float mcu(int rl){
		return (.5f + (.4f * rl));}
	private static float mcv(int rl){
		return (6 + (.4f * rl));}
	/// <summary>
	/// At rl 10 this gives 2.3 + 1.3 = 3.6.
	/// </summary>
	private static float mcw(int rl){
		return (2.3f + (.13f * rl));}
	private static float mcx(int rl){
		return (2.3f + (.13f * rl));}
	private static string mcy(int rl){
		return MasterSpellObject.master_spell_list[177].name;}
	private static string mcz(int rl){
		return uber_Misc.ToString(MasterSpellObject.master_buff_placer_list[30].duration);}
	private static string mda(int rl){
		return uber_Misc.ToString(MasterSpellObject.master_spell_list[177].base_cooldown);}
	private static string mdb(int rl){
		return uber_Misc.ToString(MasterSpellObject.master_spell_list[177].base_global_cooldown);}
	private static string mdc(int rl){
		return uber_Misc.ToString(MasterSpellObject.master_spell_list[177].component_data[2].calculation_function(rl));}
	private static string mdd(int rl){
		return uber_Misc.ToString(MasterSpellObject.master_spell_list[177].component_data[0].calculation_function(rl));}
	private static string mde(int rl){
		// The value from component 1 of spell 177 is multiplied by 10 before formatting and then
		// suffixed with "/" and the localized seconds abbreviation, so the text reads as a
		// per-second rate. If component 1 changes its unit, this factor must change too or the
		// shown rate will be off by that ratio.
		return uber_Misc.ToString(MasterSpellObject.master_spell_list[177].component_data[1].calculation_function(rl) * 10) + "/" + GameText.StringSecondAbbreviation;}
	private static Spell mdf(Updatable owner,bool setup,int unique_id_override){
		return new Objects.Spells.Spell_Red_Lightning(owner,setup,unique_id_override);}
	private static float mdg(int rl){
		return (10 + (.75f * rl));}
	private static float mdh(int rl){
		return (10 + (.75f * rl));}
	/// <summary>
	/// Grows 0.75 per level, while the similar formula below grows 0.6 per level. At rl 4 these
	/// give 9 and 8.4.
	/// </summary>
	private static float mdi(int rl){
		return (6 + (.75f * rl));}
	private static float mdj(int rl){
		return (6 + (.6f * rl));}
	private static float mdk(int rl){
		return (10 + (.75f * rl));}
	private static float mdl(int rl){
		return (10 + (.75f * rl));}
	private static string mdm(int rl){
		return MasterSpellObject.master_spell_list[183].name;}
	private static string mdn(int rl){
		return uber_Misc.ToString(MasterSpellObject.master_spell_list[183].component_data[1].calculation_function(rl));}
	private static string mdo(int rl){
		return uber_Misc.ToString(MasterSpellObject.master_spell_list[183].component_data[0].calculation_function(rl));}
	private static string mdp(int rl){
		return uber_Misc.ToString(MasterSpellObject.master_spell_list[183].base_cooldown);}
	private static string mdq(int rl){
		return uber_Misc.ToString(MasterSpellObject.master_spell_list[183].base_global_cooldown);}
	private static string mdr(int rl){
		return uber_Misc.ToString(MasterSpellObject.master_spell_list[183].component_data[2].calculation_function(rl));}
	private static string mds(int rl){
		// Knockback is read from bullet 130 as a fixed base value and does not scale with rl.
		return uber_Misc.ToString(MasterSpellObject.master_bullet_list[130].base_knockback);}
	private static Spell mdt(Updatable owner,bool setup,int unique_id_override){
		return new Objects.Spells.Spell_Caltrops(owner,setup,unique_id_override);}
	private static float mdu(int rl){
		return (5 + (.5f * rl));}
	private static float mdv(int rl){
		return (5 + (.5f * rl));}
	/// <summary>
	/// Shrinks by 0.04 per level. At rl 5 this gives 0.2, and it reaches 0 at rl 10.
	/// </summary>
	private static float mdw(int rl){
		return (.4f - (.04f * rl));}
	private static float mdx(int rl){
		return (.4f - (.04f * rl));}
	/// <summary>
	/// At rl 10 this gives 10.
	/// </summary>
	private static float mdy(int rl){
		return (15 - (.5f * rl));}
	private static float mdz(int rl){
		return (15 - (.5f * rl));}
	private static string mea(int rl){
		return MasterSpellObject.master_spell_list[185].name;}
	private static string meb(int rl){
		return uber_Misc.ToString(MasterSpellObject.master_bullet_list[132].duration);}
	private static string mec(int rl){
		return uber_Misc.ToString(MasterSpellObject.master_bullet_list[132].base_bullet_size);}
	private static string med(int rl){
		return uber_Misc.ToString(MasterSpellObject.master_spell_list[185].component_data[0].calculation_function(rl));}
	private static string mee(int rl){
		return uber_Misc.ToString(MasterSpellObject.master_spell_list[185].base_global_cooldown);}
	private static string mef(int rl){
		return uber_Misc.ToString(MasterSpellObject.master_spell_list[185].component_data[2].calculation_function(rl));}
	private static string meg(int rl){
		return uber_Misc.ToString(MasterSpellObject.master_spell_list[185].component_data[1].calculation_function(rl));}
	private static Spell meh(Updatable owner,bool setup,int unique_id_override){
		return new Objects.Spells.Spell_Elemental_Mine(owner,setup,unique_id_override);}
	private static float mei(int rl){
		return (15 + (.5f * rl));}
	private static float mej(int rl){
		return (15 + (.5f * rl));}
	/// <summary>
	/// At rl 5 this gives 16.5 + 4.5 = 21.
	/// </summary>
	private static float mek(int rl){
		return (16.5f + (.9f * rl));}
	private static float mel(int rl){
		return (16.5f + (.9f * rl));}
	/// <summary>
	/// At rl 5 this gives 17, and it reaches 0 near rl 33.
	/// </summary>
	private static float mem(int rl){
		return (20 - (.6f * rl));}
	private static float men(int rl){
		return (20 - (.6f * rl));}
	private static string meo(int rl){
		return MasterSpellObject.master_spell_list[190].name;}
	private static string mep(int rl){
		return uber_Misc.ToString(MasterSpellObject.master_spell_list[190].component_data[1].calculation_function(rl));}
	private static string meq(int rl){
		return uber_Misc.ToString(MasterSpellObject.master_spell_list[190].component_data[0].calculation_function(rl));}
	private static string mer(int rl){
		return uber_Misc.ToString(MasterSpellObject.master_bullet_list[135].base_bullet_size);}
	private static string mes(int rl){
		return uber_Misc.ToString(MasterSpellObject.master_spell_list[190].component_data[2].calculation_function(rl));}
	private static string met(int rl){
		return uber_Misc.ToString(MasterSpellObject.master_spell_list[190].base_global_cooldown);}
	private static Spell meu(Updatable owner,bool setup,int unique_id_override){
		return new Objects.Spells.Spell_Zappy_Brain(owner,setup,unique_id_override);}
	private static float mev(int rl){
		return (6 + (.75f * rl));}
	private static float mew(int rl){
		return (6 + (.75f * rl));}
	/// <summary>
	/// At rl 4 this gives 12, and it reaches 0 at rl 20.
	/// </summary>
	private static float mex(int rl){
		return (15 - (.75f * rl));}
	private static float mey(int rl){
		return (15 - (.75f * rl));}
	private static string mez(int rl){
		return MasterSpellObject.master_spell_list[194].name;}
	private static string mfa(int rl){
		return uber_Misc.ToString(MasterSpellObject.master_bullet_list[138].base_damage);}
	private static string mfb(int rl){
		return uber_Misc.ToString(MasterSpellObject.master_spell_list[194].component_data[0].calculation_function(rl));}
	private static string mfc(int rl){
		return uber_Misc.ToString(MasterSpellObject.master_spell_list[194].base_cooldown);}
	private static string mfd(int rl){
		return uber_Misc.ToString(MasterSpellObject.master_spell_list[194].base_global_cooldown);}
	private static Spell mfe(Updatable owner,bool setup,int unique_id_override){
		return new Objects.Spells.Spell_Gravity_Field(owner,setup,unique_id_override);}
	/// <summary>
	/// Grows three times faster than the next formula. At rl 10 this gives 4, against 2 for the
	/// next one.
	/// </summary>
	private static float mff(int rl){
		return (1 + (.3f * rl));}
	private static float mfg(int rl){
		return (1 + (.1f * rl));}
	/// <summary>
	/// At rl 10 this gives 8.
	/// </summary>
	private static float mfh(int rl){
		return (15 - (.7f * rl));}
	private static float mfi(int rl){
		return (15 - (.7f * rl));}
	/// <summary>
	/// At rl 5 this gives 3.
	/// </summary>
	private static float mfj(int rl){
		return (2.5f + (.1f * rl));}
	private static float mfk(int rl){
		return (2.5f + (.1f * rl));}
	private static string mfl(int rl){
		return MasterSpellObject.master_spell_list[198].name;}
	private static string mfm(int rl){
		return uber_Misc.ToString(MasterSpellObject.master_spell_list[198].component_data[1].calculation_function(rl));}
	private static string mfn(int rl){
		return uber_Misc.ToString(MasterSpellObject.master_spell_list[198].base_global_cooldown);}
	private static string mfo(int rl){
		// Duration and size come from buff placer 33, not from a bullet.
		return uber_Misc.ToString(MasterSpellObject.master_buff_placer_list[33].duration);}
	private static string mfp(int rl){
		return uber_Misc.ToString(MasterSpellObject.master_buff_placer_list[33].size);}
	private static string mfq(int rl){
		return uber_Misc.ToString(MasterSpellObject.master_spell_list[198].component_data[2].calculation_function(rl));}
	private static string mfr(int rl){
		return uber_Misc.ToString(MasterSpellObject.master_spell_list[198].component_data[0].calculation_function(rl));}
	private static Spell mfs(Updatable owner,bool setup,int unique_id_override){
		return new Objects.Spells.Spell_Zorphans_Grasp(owner,setup,unique_id_override);}
	private static float mft(int rl){
		return (1 + (.1f * rl));}
	private static float mfu(int rl){
		return (1 + (.1f * rl));}
	/// <summary>
	/// Grows in whole steps of 1. At rl 4 this gives 15.
	/// </summary>
	private static float mfv(int rl){
		return (11 + (1 * rl));}
	private static float mfw(int rl){
		return (11 + (1 * rl));}
	private static string mfx(int rl){
		return MasterSpellObject.master_spell_list[202].name;}
	private static string mfy(int rl){
		return uber_Misc.ToString(MasterSpellObject.master_spell_list[202].component_data[1].calculation_function(rl));}
	private static string mfz(int rl){
		// The speed, duration, knockback and size of bullet 142 are all shown as base values that
		// do not depend on rl.
		return uber_Misc.ToString(MasterSpellObject.master_bullet_list[142].base_bullet_speed);}
	private static string mga(int rl){
		return uber_Misc.ToString(MasterSpellObject.master_bullet_list[142].duration);}
	private static string mgb(int rl){
		return uber_Misc.ToString(MasterSpellObject.master_bullet_list[142].base_knockback);}
	private static string mgc(int rl){
		return uber_Misc.ToString(MasterSpellObject.master_bullet_list[142].base_bullet_size);}
	private static string mgd(int rl){
		return uber_Misc.ToString(MasterSpellObject.master_spell_list[202].base_cooldown);}
	private static string mge(int rl){
		return uber_Misc.ToString(MasterSpellObject.master_spell_list[202].base_global_cooldown);}
	private static string mgf(int rl){
		return uber_Misc.ToString(MasterSpellObject.master_spell_list[202].component_data[0].calculation_function(rl));}
	private static Spell mgg(Updatable owner,bool setup,int unique_id_override){
		return new Objects.Spells.Spell_Speechlessness(owner,setup,unique_id_override);}
	/// <summary>
	/// This formula and the next move in opposite directions from the same base of 5. At rl 5 they
	/// give 6 and 4.
	/// </summary>
	private static float mgh(int rl){
		return (5 + (.2f * rl));}
	private static float mgi(int rl){
		return (5 - (.2f * rl));}
	/// <summary>
	/// At rl 10 this gives 6.
	/// </summary>
	private static float mgj(int rl){
		return (5 + (.1f * rl));}
	private static float mgk(int rl){
		return (5 + (.1f * rl));}
	private static string mgl(int rl){
		return MasterSpellObject.master_spell_list[209].name;}
	private static string mgm(int rl){
		return uber_Misc.ToString(MasterSpellObject.master_spell_list[209].component_data[0].calculation_function(rl));}
	private static string mgn(int rl){
		return uber_Misc.ToString(MasterSpellObject.master_spell_list[209].base_global_cooldown);}
	}
}
