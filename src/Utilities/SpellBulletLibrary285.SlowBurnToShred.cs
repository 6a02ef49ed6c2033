using Runers.Objects;
using Runers.Objects.Spells;

namespace Runers.Utilities
{
	/// <summary>
	/// Per-spell entries: float methods map a rank level rl to a stat, string methods build
	/// description numbers read from MasterSpellObject's master lists, and Spell-returning methods
	/// construct a spell for an owner. Each list index must match the spell or bullet the group
	/// describes, or its text shows another spell's numbers.
	/// </summary>
	public class SpellBulletLibrary285
	{
		/// <summary>
		/// Shows the fixed base cooldown of spell 69; rl is not used.
		/// </summary>
		private static string kju(int rl)
		{
			return UberLibrary.uber_Misc.ToString (Runers.Objects.MasterSpellObject.master_spell_list [69].base_cooldown);
		}
		private static string kjv(int rl)
		{
			return UberLibrary.uber_Misc.ToString (Runers.Objects.MasterSpellObject.master_spell_list [69].base_global_cooldown);
		}
		/// <summary>
		/// Builds a new Spell_Slow_Burn for the owner each call; setup and unique_id_override are
		/// passed through unchanged.
		/// </summary>
		private static Runers.Objects.Spell kjw(Runers.Objects.Updatable owner, bool setup, int unique_id_override)
		{
			return new Runers.Objects.Spells.Spell_Slow_Burn (owner, setup, unique_id_override);
		}
		/// <summary>
		/// Empty buff handler; a buff passed here is left unchanged.
		/// </summary>
		private static void kjx(Runers.Objects.Buff b)
		{
		}
		/// <summary>
		/// Both methods of this pair use the same formula: 1.25 at rl 0, 1.45 at rl 10.
		/// </summary>
		private static float kjy(int rl)
		{
			return 1.25f + .02f * rl;
		}
		private static float kjz(int rl)
		{
			return 1.25f + .02f * rl;
		}
		/// <summary>
		/// Falls by 0.5 per level: 10 at rl 0, 5 at rl 10, and 0 at rl 20, turning negative above
		/// that.
		/// </summary>
		private static float kka(int rl)
		{
			return 10f - .5f * rl;
		}
		private static float kkb(int rl)
		{
			return 10f - .5f * rl;
		}
		private static string kkc(int rl)
		{
			return Runers.Objects.MasterSpellObject.master_spell_list [45].name;
		}
		private static string kkd(int rl)
		{
			return UberLibrary.uber_Misc.ToString (Runers.Objects.MasterSpellObject.master_spell_list [45].base_cooldown);
		}
		private static string kke(int rl)
		{
			return UberLibrary.uber_Misc.ToString (Runers.Objects.MasterSpellObject.master_spell_list [45].base_global_cooldown);
		}
		private static string kkf(int rl)
		{
			return UberLibrary.uber_Misc.ToString (Runers.Objects.MasterSpellObject.master_buff_list [28].buff_duration);
		}
		/// <summary>
		/// This text is whatever component_data[0] of spell 45 yields for rl, so it changes
		/// whenever the float formula behind that component changes.
		/// </summary>
		private static string kkg(int rl)
		{
			// The component value is a fraction here, so it is scaled by 100 and given a percent
			// sign: a value of 0.35 prints as "35%".
			return (UberLibrary.uber_Misc.ToString (Runers.Objects.MasterSpellObject.master_spell_list [45].component_data [0].calculation_function (rl) * 100f) + "%");
		}
		private static string kkh(int rl)
		{
			return UberLibrary.uber_Misc.ToString (Runers.Objects.MasterSpellObject.master_spell_list [45].component_data [1].calculation_function (rl));
		}
		private static Runers.Objects.Spell kki(Runers.Objects.Updatable owner, bool setup, int unique_id_override)
		{
			return new Runers.Objects.Spells.Spell_Cull (owner, setup, unique_id_override);
		}
		/// <summary>
		/// Empty buff handler; a buff passed here is left unchanged.
		/// </summary>
		private static void kkj(Runers.Objects.Buff b)
		{
		}
		/// <summary>
		/// The two formulas of this pair differ in slope: at rl 10 this one gives 1.8 and the next
		/// gives 1.6.
		/// </summary>
		private static float kkk(int rl)
		{
			return 1.3f + .05f * rl;
		}
		private static float kkl(int rl)
		{
			return 1.3f + .03f * rl;
		}
		/// <summary>
		/// 0.3 at rl 0, 0.4 at rl 10; the next method repeats this formula.
		/// </summary>
		private static float kkm(int rl)
		{
			return .3f + .01f * rl;
		}
		private static float kkn(int rl)
		{
			return .3f + .01f * rl;
		}
		/// <summary>
		/// Falls by 0.5 per level: 20 at rl 0, 15 at rl 10, and reaches 0 at rl 40.
		/// </summary>
		private static float kko(int rl)
		{
			return 20f - .5f * rl;
		}
		private static float kkp(int rl)
		{
			return 20f - .5f * rl;
		}
		private static string kkq(int rl)
		{
			return Runers.Objects.MasterSpellObject.master_spell_list [134].name;
		}
		private static string kkr(int rl)
		{
			// Spell 134 shows component 2 where other spells show a base cooldown, so the cooldown
			// text follows rl instead of being fixed.
			return UberLibrary.uber_Misc.ToString (Runers.Objects.MasterSpellObject.master_spell_list [134].component_data [2].calculation_function (rl));
		}
		private static string kks(int rl)
		{
			return UberLibrary.uber_Misc.ToString (Runers.Objects.MasterSpellObject.master_spell_list [134].base_global_cooldown);
		}
		private static string kkt(int rl)
		{
			return UberLibrary.uber_Misc.ToString (Runers.Objects.MasterSpellObject.master_buff_list [102].buff_duration);
		}
		private static string kku(int rl)
		{
			return (UberLibrary.uber_Misc.ToString (Runers.Objects.MasterSpellObject.master_spell_list [134].component_data [0].calculation_function (rl) * 100f) + "%");
		}
		private static string kkv(int rl)
		{
			return UberLibrary.uber_Misc.ToString (Runers.Objects.MasterSpellObject.master_spell_list [134].component_data [1].calculation_function (rl));
		}
		private static Runers.Objects.Spell kkw(Runers.Objects.Updatable owner, bool setup, int unique_id_override)
		{
			return new Runers.Objects.Spells.Spell_WibblyWoo (owner, setup, unique_id_override);
		}
		/// <summary>
		/// 5.5 at rl 0; this one gives 9.5 at rl 10, the next 7.5, since the slopes are 0.4 and
		/// 0.2.
		/// </summary>
		private static float kkx(int rl)
		{
			return 5.5f + .4f * rl;
		}
		private static float kky(int rl)
		{
			return 5.5f + .2f * rl;
		}
		/// <summary>
		/// 0.8 at rl 0; at rl 10 this one gives 1.6 and the next 1.2.
		/// </summary>
		private static float kkz(int rl)
		{
			return .8f + .08f * rl;
		}
		private static float kla(int rl)
		{
			return .8f + .04f * rl;
		}
		private static string klb(int rl)
		{
			return Runers.Objects.MasterSpellObject.master_spell_list [65].name;
		}
		private static string klc(int rl)
		{
			return UberLibrary.uber_Misc.ToString (Runers.Objects.MasterSpellObject.master_spell_list [65].component_data [0].calculation_function (rl));
		}
		/// <summary>
		/// Bullet speed, knockback and size come from bullet 28 and stay the same at every rank.
		/// </summary>
		private static string kld(int rl)
		{
			return UberLibrary.uber_Misc.ToString (Runers.Objects.MasterSpellObject.master_bullet_list [28].base_bullet_speed);
		}
		private static string kle(int rl)
		{
			return UberLibrary.uber_Misc.ToString (Runers.Objects.MasterSpellObject.master_spell_list [65].component_data [1].calculation_function (rl));
		}
		private static string klf(int rl)
		{
			return UberLibrary.uber_Misc.ToString (Runers.Objects.MasterSpellObject.master_bullet_list [28].base_knockback);
		}
		private static string klg(int rl)
		{
			return UberLibrary.uber_Misc.ToString (Runers.Objects.MasterSpellObject.master_bullet_list [28].base_bullet_size);
		}
		private static string klh(int rl)
		{
			return UberLibrary.uber_Misc.ToString (Runers.Objects.MasterSpellObject.master_spell_list [65].base_cooldown);
		}
		private static string kli(int rl)
		{
			return UberLibrary.uber_Misc.ToString (Runers.Objects.MasterSpellObject.master_spell_list [65].base_global_cooldown);
		}
		private static Runers.Objects.Spell klj(Runers.Objects.Updatable owner, bool setup, int unique_id_override)
		{
			return new Runers.Objects.Spells.Spell_Momentum_Breeze (owner, setup, unique_id_override);
		}
		/// <summary>
		/// 7 at rl 0, 11 at rl 10; the next method repeats this formula.
		/// </summary>
		private static float klk(int rl)
		{
			return 7f + .4f * rl;
		}
		private static float kll(int rl)
		{
			return 7f + .4f * rl;
		}
		/// <summary>
		/// 0.5 at rl 0, 0.75 at rl 10; the next method repeats this formula.
		/// </summary>
		private static float klm(int rl)
		{
			return .5f + .025f * rl;
		}
		private static float kln(int rl)
		{
			return .5f + .025f * rl;
		}
		private static string klo(int rl)
		{
			return Runers.Objects.MasterSpellObject.master_spell_list [51].name;
		}
		private static string klp(int rl)
		{
			return UberLibrary.uber_Misc.ToString (Runers.Objects.MasterSpellObject.master_spell_list [51].component_data [0].calculation_function (rl));
		}
		private static string klq(int rl)
		{
			return (UberLibrary.uber_Misc.ToString (Runers.Objects.MasterSpellObject.master_spell_list [51].component_data [1].calculation_function (rl) * 100f) + "%");
		}
		/// <summary>
		/// Spell 51 reads its bullet values from bullet 48, so these texts do not follow rl.
		/// </summary>
		private static string klr(int rl)
		{
			return UberLibrary.uber_Misc.ToString (Runers.Objects.MasterSpellObject.master_bullet_list [48].base_bullet_speed);
		}
		private static string kls(int rl)
		{
			return UberLibrary.uber_Misc.ToString (Runers.Objects.MasterSpellObject.master_bullet_list [48].duration);
		}
		private static string klt(int rl)
		{
			return UberLibrary.uber_Misc.ToString (Runers.Objects.MasterSpellObject.master_bullet_list [48].base_knockback);
		}
		private static string klu(int rl)
		{
			return UberLibrary.uber_Misc.ToString (Runers.Objects.MasterSpellObject.master_bullet_list [48].base_bullet_size);
		}
		private static string klv(int rl)
		{
			return UberLibrary.uber_Misc.ToString (Runers.Objects.MasterSpellObject.master_spell_list [51].base_cooldown);
		}
		private static string klw(int rl)
		{
			return UberLibrary.uber_Misc.ToString (Runers.Objects.MasterSpellObject.master_spell_list [51].base_global_cooldown);
		}
		/// <summary>
		/// A fixed text, not read from any list, so it does not follow changes to the spell or
		/// bullet data.
		/// </summary>
		private static string klx(int rl)
		{
			return "800";
		}
		private static Runers.Objects.Spell kly(Runers.Objects.Updatable owner, bool setup, int unique_id_override)
		{
			return new Runers.Objects.Spells.Spell_Tracer (owner, setup, unique_id_override);
		}
		/// <summary>
		/// 8 at rl 0, 14 at rl 10; the next method repeats this formula.
		/// </summary>
		private static float klz(int rl)
		{
			return 8f + .6f * rl;
		}
		private static float kma(int rl)
		{
			return 8f + .6f * rl;
		}
		/// <summary>
		/// 150 at rl 0, 250 at rl 10; the next method repeats this formula.
		/// </summary>
		private static float kmb(int rl)
		{
			return 150f + 10f * rl;
		}
		private static float kmc(int rl)
		{
			return 150f + 10f * rl;
		}
		private static string kmd(int rl)
		{
			return Runers.Objects.MasterSpellObject.master_spell_list [43].name;
		}
		private static string kme(int rl)
		{
			return UberLibrary.uber_Misc.ToString (Runers.Objects.MasterSpellObject.master_spell_list [43].component_data [0].calculation_function (rl));
		}
		private static string kmf(int rl)
		{
			return UberLibrary.uber_Misc.ToString (Runers.Objects.MasterSpellObject.master_spell_list [43].component_data [1].calculation_function (rl));
		}
		private static string kmg(int rl)
		{
			return UberLibrary.uber_Misc.ToString (Runers.Objects.MasterSpellObject.master_bullet_list [46].duration);
		}
		private static string kmh(int rl)
		{
			return UberLibrary.uber_Misc.ToString (Runers.Objects.MasterSpellObject.master_bullet_list [46].base_knockback);
		}
		private static string kmi(int rl)
		{
			return UberLibrary.uber_Misc.ToString (Runers.Objects.MasterSpellObject.master_bullet_list [46].base_bullet_size);
		}
		private static string kmj(int rl)
		{
			return UberLibrary.uber_Misc.ToString (Runers.Objects.MasterSpellObject.master_spell_list [43].base_cooldown);
		}
		private static string kmk(int rl)
		{
			return UberLibrary.uber_Misc.ToString (Runers.Objects.MasterSpellObject.master_spell_list [43].base_global_cooldown);
		}
		private static Runers.Objects.Spell kml(Runers.Objects.Updatable owner, bool setup, int unique_id_override)
		{
			return new Runers.Objects.Spells.Spell_Fairy_Flight (owner, setup, unique_id_override);
		}
		/// <summary>
		/// 7 at rl 0, 12 at rl 10; the next method repeats this formula.
		/// </summary>
		private static float kmm(int rl)
		{
			return 7f + .5f * rl;
		}
		private static float kmn(int rl)
		{
			return 7f + .5f * rl;
		}
		/// <summary>
		/// 2.1 at rl 0; at rl 10 this one gives 4.1 and the next 3.1.
		/// </summary>
		private static float kmo(int rl)
		{
			return 2.1f + .2f * rl;
		}
		private static float kmp(int rl)
		{
			return 2.1f + .1f * rl;
		}
		private static string kmq(int rl)
		{
			return Runers.Objects.MasterSpellObject.master_spell_list [81].name;
		}
		private static string kmr(int rl)
		{
			return UberLibrary.uber_Misc.ToString (Runers.Objects.MasterSpellObject.master_spell_list [81].component_data [0].calculation_function (rl));
		}
		private static string kms(int rl)
		{
			return UberLibrary.uber_Misc.ToString (Runers.Objects.MasterSpellObject.master_bullet_list [59].base_bullet_speed);
		}
		private static string kmt(int rl)
		{
			return UberLibrary.uber_Misc.ToString (Runers.Objects.MasterSpellObject.master_spell_list [81].component_data [1].calculation_function (rl));
		}
		private static string kmu(int rl)
		{
			return UberLibrary.uber_Misc.ToString (Runers.Objects.MasterSpellObject.master_bullet_list [59].base_knockback);
		}
		private static string kmv(int rl)
		{
			return UberLibrary.uber_Misc.ToString (Runers.Objects.MasterSpellObject.master_bullet_list [59].base_bullet_size);
		}
		private static string kmw(int rl)
		{
			return UberLibrary.uber_Misc.ToString (Runers.Objects.MasterSpellObject.master_spell_list [81].base_cooldown);
		}
		private static string kmx(int rl)
		{
			return UberLibrary.uber_Misc.ToString (Runers.Objects.MasterSpellObject.master_spell_list [81].base_global_cooldown);
		}
		private static Runers.Objects.Spell kmy(Runers.Objects.Updatable owner, bool setup, int unique_id_override)
		{
			return new Runers.Objects.Spells.Spell_Lightning_Spear (owner, setup, unique_id_override);
		}
		/// <summary>
		/// 8 at rl 0, 15 at rl 10; the next method repeats this formula.
		/// </summary>
		private static float kmz(int rl)
		{
			return 8f + .7f * rl;
		}
		private static float kna(int rl)
		{
			return 8f + .7f * rl;
		}
		/// <summary>
		/// Falls by 0.025 per level: 0.5 at rl 0, 0.25 at rl 10, 0 at rl 20, negative above that.
		/// </summary>
		private static float knb(int rl)
		{
			return .5f - .025f * rl;
		}
		private static float knc(int rl)
		{
			return .5f - .025f * rl;
		}
		private static string knd(int rl)
		{
			return Runers.Objects.MasterSpellObject.master_spell_list [66].name;
		}
		private static string kne(int rl)
		{
			return UberLibrary.uber_Misc.ToString (Runers.Objects.MasterSpellObject.master_spell_list [66].component_data [0].calculation_function (rl));
		}
		private static string knf(int rl)
		{
			return UberLibrary.uber_Misc.ToString (Runers.Objects.MasterSpellObject.master_bullet_list [52].base_bullet_speed);
		}
		private static string kng(int rl)
		{
			return UberLibrary.uber_Misc.ToString (Runers.Objects.MasterSpellObject.master_bullet_list [52].duration);
		}
		private static string knh(int rl)
		{
			return UberLibrary.uber_Misc.ToString (Runers.Objects.MasterSpellObject.master_bullet_list [52].base_knockback);
		}
		private static string kni(int rl)
		{
			return UberLibrary.uber_Misc.ToString (Runers.Objects.MasterSpellObject.master_bullet_list [52].base_bullet_size);
		}
		private static string knj(int rl)
		{
			return UberLibrary.uber_Misc.ToString (Runers.Objects.MasterSpellObject.master_spell_list [66].component_data [1].calculation_function (rl));
		}
		private static string knk(int rl)
		{
			return UberLibrary.uber_Misc.ToString (Runers.Objects.MasterSpellObject.master_spell_list [66].base_global_cooldown);
		}
		private static Runers.Objects.Spell knl(Runers.Objects.Updatable owner, bool setup, int unique_id_override)
		{
			return new Runers.Objects.Spells.Spell_HyperbolicPhoton (owner, setup, unique_id_override);
		}
		/// <summary>
		/// Both start at 1; at rl 10 this one gives 3 and the next 1.5.
		/// </summary>
		private static float knm(int rl)
		{
			return 1f + .2f * rl;
		}
		private static float knn(int rl)
		{
			return 1f + .05f * rl;
		}
		/// <summary>
		/// Same falling curve: 0.5 at rl 0, reaching 0 at rl 20.
		/// </summary>
		private static float kno(int rl)
		{
			return .5f - .025f * rl;
		}
		private static float knp(int rl)
		{
			return .5f - .025f * rl;
		}
		private static string knq(int rl)
		{
			return Runers.Objects.MasterSpellObject.master_spell_list [215].name;
		}
		/// <summary>
		/// Damage here is the fixed base damage of bullet 154, not a level formula, so it prints
		/// the same at every rank.
		/// </summary>
		private static string knr(int rl)
		{
			return UberLibrary.uber_Misc.ToString (Runers.Objects.MasterSpellObject.master_bullet_list [154].base_damage);
		}
		private static string kns(int rl)
		{
			return UberLibrary.uber_Misc.ToString (Runers.Objects.MasterSpellObject.master_bullet_list [154].base_bullet_speed);
		}
		private static string knt(int rl)
		{
			return UberLibrary.uber_Misc.ToString (Runers.Objects.MasterSpellObject.master_bullet_list [154].duration);
		}
		private static string knu(int rl)
		{
			return UberLibrary.uber_Misc.ToString (Runers.Objects.MasterSpellObject.master_bullet_list [154].base_knockback);
		}
		private static string knv(int rl)
		{
			return UberLibrary.uber_Misc.ToString (Runers.Objects.MasterSpellObject.master_bullet_list [154].base_bullet_size);
		}
		private static string knw(int rl)
		{
			return UberLibrary.uber_Misc.ToString (Runers.Objects.MasterSpellObject.master_spell_list [215].component_data [1].calculation_function (rl));
		}
		private static string knx(int rl)
		{
			return UberLibrary.uber_Misc.ToString (Runers.Objects.MasterSpellObject.master_spell_list [215].base_global_cooldown);
		}
		/// <summary>
		/// Placed after the global cooldown text, so the order of these methods does not follow
		/// component index.
		/// </summary>
		private static string kny(int rl)
		{
			return UberLibrary.uber_Misc.ToString (Runers.Objects.MasterSpellObject.master_spell_list [215].component_data [0].calculation_function (rl));
		}
		private static Runers.Objects.Spell knz(Runers.Objects.Updatable owner, bool setup, int unique_id_override)
		{
			return new Runers.Objects.Spells.Spell_Crystal_Sphere (owner, setup, unique_id_override);
		}
		/// <summary>
		/// 18 at rl 0, 23 at rl 10; the next method repeats this formula.
		/// </summary>
		private static float koa(int rl)
		{
			return 18f + .5f * rl;
		}
		private static float kob(int rl)
		{
			return 18f + .5f * rl;
		}
		/// <summary>
		/// 3.5 at rl 0; at rl 10 this one gives 6.5 and the next 4.5.
		/// </summary>
		private static float koc(int rl)
		{
			return 3.5f + .3f * rl;
		}
		private static float kod(int rl)
		{
			return 3.5f + .1f * rl;
		}
		private static string koe(int rl)
		{
			return Runers.Objects.MasterSpellObject.master_spell_list [37].name;
		}
		private static string kof(int rl)
		{
			return UberLibrary.uber_Misc.ToString (Runers.Objects.MasterSpellObject.master_spell_list [37].component_data [0].calculation_function (rl));
		}
		private static string kog(int rl)
		{
			return UberLibrary.uber_Misc.ToString (Runers.Objects.MasterSpellObject.master_bullet_list [44].base_bullet_speed);
		}
		private static string koh(int rl)
		{
			return UberLibrary.uber_Misc.ToString (Runers.Objects.MasterSpellObject.master_bullet_list [44].duration);
		}
		private static string koi(int rl)
		{
			return UberLibrary.uber_Misc.ToString (Runers.Objects.MasterSpellObject.master_bullet_list [44].base_knockback);
		}
		private static string koj(int rl)
		{
			return UberLibrary.uber_Misc.ToString (Runers.Objects.MasterSpellObject.master_bullet_list [44].base_bullet_size);
		}
		private static string kok(int rl)
		{
			return UberLibrary.uber_Misc.ToString (Runers.Objects.MasterSpellObject.master_spell_list [37].component_data [1].calculation_function (rl));
		}
		private static string kol(int rl)
		{
			return UberLibrary.uber_Misc.ToString (Runers.Objects.MasterSpellObject.master_spell_list [37].base_cooldown);
		}
		private static string kom(int rl)
		{
			return UberLibrary.uber_Misc.ToString (Runers.Objects.MasterSpellObject.master_spell_list [37].base_global_cooldown);
		}
		private static Runers.Objects.Spell kon(Runers.Objects.Updatable owner, bool setup, int unique_id_override)
		{
			return new Runers.Objects.Spells.Spell_CrystalShards (owner, setup, unique_id_override);
		}
		/// <summary>
		/// 7 at rl 0, 11 at rl 10; the next method repeats this formula.
		/// </summary>
		private static float koo(int rl)
		{
			return 7f + .4f * rl;
		}
		private static float kop(int rl)
		{
			return 7f + .4f * rl;
		}
		/// <summary>
		/// Falls by 0.06 per level: 1.5 at rl 0, 0.9 at rl 10, and 0 at rl 25.
		/// </summary>
		private static float koq(int rl)
		{
			return 1.5f - .06f * rl;
		}
		private static float kor(int rl)
		{
			return 1.5f - .06f * rl;
		}
		/// <summary>
		/// Falls slowly, by 0.02 per level: 2 at rl 0, 1.8 at rl 10, 0 at rl 100.
		/// </summary>
		private static float kos(int rl)
		{
			return 2f - .02f * rl;
		}
		private static float kot(int rl)
		{
			return 2f - .02f * rl;
		}
		private static string kou(int rl)
		{
			return Runers.Objects.MasterSpellObject.master_spell_list [211].name;
		}
		private static string kov(int rl)
		{
			return UberLibrary.uber_Misc.ToString (Runers.Objects.MasterSpellObject.master_spell_list [211].component_data [0].calculation_function (rl));
		}
		private static string kow(int rl)
		{
			return UberLibrary.uber_Misc.ToString (Runers.Objects.MasterSpellObject.master_bullet_list [152].base_bullet_speed);
		}
		private static string kox(int rl)
		{
			return UberLibrary.uber_Misc.ToString (Runers.Objects.MasterSpellObject.master_bullet_list [152].duration);
		}
		private static string koy(int rl)
		{
			return UberLibrary.uber_Misc.ToString (Runers.Objects.MasterSpellObject.master_bullet_list [152].base_knockback);
		}
		private static string koz(int rl)
		{
			return UberLibrary.uber_Misc.ToString (Runers.Objects.MasterSpellObject.master_bullet_list [152].base_bullet_size);
		}
		private static string kpa(int rl)
		{
			return UberLibrary.uber_Misc.ToString (Runers.Objects.MasterSpellObject.master_spell_list [211].component_data [1].calculation_function (rl));
		}
		private static string kpb(int rl)
		{
			return UberLibrary.uber_Misc.ToString (Runers.Objects.MasterSpellObject.master_spell_list [211].component_data [2].calculation_function (rl));
		}
		private static string kpc(int rl)
		{
			return UberLibrary.uber_Misc.ToString (Runers.Objects.MasterSpellObject.master_spell_list [211].base_global_cooldown);
		}
		private static Runers.Objects.Spell kpd(Runers.Objects.Updatable owner, bool setup, int unique_id_override)
		{
			return new Runers.Objects.Spells.Spell_LightSphere (owner, setup, unique_id_override);
		}
		/// <summary>
		/// 7 at rl 0; at rl 10 this one gives 10 and the next 8.
		/// </summary>
		private static float kpe(int rl)
		{
			return 7f + .3f * rl;
		}
		private static float kpf(int rl)
		{
			return 7f + .1f * rl;
		}
		/// <summary>
		/// 0.6 at rl 0; at rl 10 this one gives 1.1 and the next 0.9.
		/// </summary>
		private static float kpg(int rl)
		{
			return .6f + .05f * rl;
		}
		private static float kph(int rl)
		{
			return .6f + .03f * rl;
		}
		/// <summary>
		/// 125 at rl 0, 175 at rl 10; the next method repeats this formula.
		/// </summary>
		private static float kpi(int rl)
		{
			return 125f + 5f * rl;
		}
		private static float kpj(int rl)
		{
			return 125f + 5f * rl;
		}
		private static string kpk(int rl)
		{
			return Runers.Objects.MasterSpellObject.master_spell_list [174].name;
		}
		private static string kpl(int rl)
		{
			return UberLibrary.uber_Misc.ToString (Runers.Objects.MasterSpellObject.master_spell_list [174].component_data [0].calculation_function (rl));
		}
		/// <summary>
		/// Shows component 2 before component 1; the method order is not the component order.
		/// </summary>
		private static string kpm(int rl)
		{
			return UberLibrary.uber_Misc.ToString (Runers.Objects.MasterSpellObject.master_spell_list [174].component_data [2].calculation_function (rl));
		}
		/// <summary>
		/// Duration is the fixed duration of bullet 123 and does not follow rl.
		/// </summary>
		private static string kpn(int rl)
		{
			return UberLibrary.uber_Misc.ToString (Runers.Objects.MasterSpellObject.master_bullet_list [123].duration);
		}
		private static string kpo(int rl)
		{
			return UberLibrary.uber_Misc.ToString (Runers.Objects.MasterSpellObject.master_spell_list [174].component_data [1].calculation_function (rl));
		}
		private static string kpp(int rl)
		{
			return UberLibrary.uber_Misc.ToString (Runers.Objects.MasterSpellObject.master_spell_list [174].base_cooldown);
		}
		private static string kpq(int rl)
		{
			return UberLibrary.uber_Misc.ToString (Runers.Objects.MasterSpellObject.master_spell_list [174].base_global_cooldown);
		}
		private static Runers.Objects.Spell kpr(Runers.Objects.Updatable owner, bool setup, int unique_id_override)
		{
			return new Runers.Objects.Spells.Spell_Shred (owner, setup, unique_id_override);
		}
		/// <summary>
		/// 8 at rl 0, 15 at rl 10; the next method repeats this formula.
		/// </summary>
		private static float kps(int rl)
		{
			return 8f + .7f * rl;
		}
		private static float kpt(int rl)
		{
			return 8f + .7f * rl;
		}
	}
}
