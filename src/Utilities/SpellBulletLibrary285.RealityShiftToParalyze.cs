using Runers.Objects;
using UberLibrary;
using Runers.Utilities;
using Runers.Objects.Spells;
namespace Runers.Utilities
{
	public partial class SpellBulletLibrary285
	{
		/// <summary>
		/// Every method here takes a rune level `rl`. The text methods that return a name, a
		/// cooldown or a fixed bullet or buff stat ignore it, so their output is the same at every
		/// level.
		/// </summary>
		private static string lua(int rl)
		{
			// Reads the spell's base global cooldown rather than a formula, so the tooltip shows
			// the same value at every rune level.
			return uber_Misc.ToString(MasterSpellObject.master_spell_list[106].base_global_cooldown);
		}
		/// <summary>
		/// Each factory makes a new spell object for `owner` on every call and passes `setup` and
		/// `unique_id_override` through unchanged. Nothing is cached or shared between calls.
		/// </summary>
		private static Spell lub(Updatable owner, bool setup, int unique_id_override)
		{
			return new Spell_Reality_Shift(owner, setup, unique_id_override);
		}
		/// <summary>
		/// Grows linearly with rune level and has no upper clamp. Rune level 0 gives 6, rune level
		/// 4 gives 7.
		/// </summary>
		private static float luc(int rl)
		{
			return 6f + 0.25f * ((float)rl);
		}
		private static float lud(int rl)
		{
			return 6f + 0.25f * ((float)rl);
		}
		/// <summary>
		/// Shrinks by 0.04 per level and nothing here clamps it. Rune level 10 gives 0.1, rune
		/// level 12 gives 0.02, and from rune level 13 on the result is negative (13 gives -0.02).
		/// </summary>
		private static float lue(int rl)
		{
			return 0.5f - 0.04f * ((float)rl);
		}
		private static float luf(int rl)
		{
			return 0.5f - 0.04f * ((float)rl);
		}
		/// <summary>
		/// Falls by 0.5 per level. Rune level 10 gives 10, rune level 30 gives 0, and higher levels
		/// give negative values.
		/// </summary>
		private static float lug(int rl)
		{
			return 15f - 0.5f * ((float)rl);
		}
		private static float luh(int rl)
		{
			return 15f - 0.5f * ((float)rl);
		}
		private static string lui(int rl)
		{
			// Every `master_*_list[n]` lookup here uses a fixed index. If the lists are shorter
			// than that index, the indexer throws, so the catalogue must be loaded before any text
			// is built.
			return MasterSpellObject.master_spell_list[107].name;
		}
		private static string luj(int rl)
		{
			// Tooltip values come from `component_data[i].calculation_function`, not from the
			// methods in this class. Changing a formula here changes the text only if that
			// function is wired to the same entry, and the index order here (2, then 1, then 0) is
			// not the order the values appear in.
			return uber_Misc.ToString(MasterSpellObject.master_spell_list[107].component_data[2].calculation_function(rl));
		}
		private static string luk(int rl)
		{
			return uber_Misc.ToString(MasterSpellObject.master_spell_list[107].base_global_cooldown);
		}
		private static string lul(int rl)
		{
			return uber_Misc.ToString(MasterSpellObject.master_spell_list[107].component_data[1].calculation_function(rl));
		}
		private static string lum(int rl)
		{
			return uber_Misc.ToString(MasterSpellObject.master_spell_list[107].component_data[0].calculation_function(rl));
		}
		private static Spell lun(Updatable owner, bool setup, int unique_id_override)
		{
			return new Spell_Soul_Steal(owner, setup, unique_id_override);
		}
		private static float luo(int rl)
		{
			return 5f + 0.5f * ((float)rl);
		}
		private static float lup(int rl)
		{
			return 5f + 0.5f * ((float)rl);
		}
		/// <summary>
		/// Loses 0.07 per level, so it passes zero between rune level 21 (0.03) and rune level 22
		/// (-0.04). Rune level 10 gives 0.8.
		/// </summary>
		private static float luq(int rl)
		{
			return 1.5f - 0.07f * ((float)rl);
		}
		private static float lur(int rl)
		{
			return 1.5f - 0.07f * ((float)rl);
		}
		private static string lut(int rl)
		{
			return MasterSpellObject.master_spell_list[108].name;
		}
		/// <summary>
		/// This text and the next two read bullet entry 72's fixed base values, so they ignore
		/// `rl`. Any level scaling on the bullet does not show here.
		/// </summary>
		private static string luu(int rl)
		{
			return uber_Misc.ToString(MasterSpellObject.master_bullet_list[72].base_damage);
		}
		private static string luv(int rl)
		{
			return uber_Misc.ToString(MasterSpellObject.master_bullet_list[72].base_bullet_speed);
		}
		private static string luw(int rl)
		{
			return uber_Misc.ToString(MasterSpellObject.master_bullet_list[72].duration);
		}
		private static string lux(int rl)
		{
			return uber_Misc.ToString(MasterSpellObject.master_spell_list[108].component_data[1].calculation_function(rl));
		}
		private static string luy(int rl)
		{
			return uber_Misc.ToString(MasterSpellObject.master_spell_list[108].base_global_cooldown);
		}
		/// <summary>
		/// This text and the next two are fixed strings. They stay "2.5%" at every rune level, and
		/// no data entry changes them.
		/// </summary>
		private static string luz(int rl)
		{
			return "2.5%";
		}
		private static string lva(int rl)
		{
			return "2.5%";
		}
		private static string lvb(int rl)
		{
			return "2.5%";
		}
		private static string lvc(int rl)
		{
			return uber_Misc.ToString(MasterSpellObject.master_spell_list[108].component_data[0].calculation_function(rl));
		}
		private static Spell lvd(Updatable owner, bool setup, int unique_id_override)
		{
			return new Spell_Winds_Spite(owner, setup, unique_id_override);
		}
		private static float lve(int rl)
		{
			return 10f + 0.5f * ((float)rl);
		}
		private static float lvf(int rl)
		{
			return 10f + 0.5f * ((float)rl);
		}
		/// <summary>
		/// Loses 0.015 per level. Rune level 20 gives 0.5, and the value reaches zero only past
		/// rune level 53.
		/// </summary>
		private static float lvg(int rl)
		{
			return 0.8f - 0.015f * ((float)rl);
		}
		private static float lvh(int rl)
		{
			return 0.8f - 0.015f * ((float)rl);
		}
		private static string lvi(int rl)
		{
			return MasterSpellObject.master_spell_list[109].name;
		}
		private static string lvj(int rl)
		{
			return uber_Misc.ToString(MasterSpellObject.master_spell_list[109].base_cooldown);
		}
		private static string lvk(int rl)
		{
			return uber_Misc.ToString(MasterSpellObject.master_spell_list[109].base_global_cooldown);
		}
		private static string lvl(int rl)
		{
			return uber_Misc.ToString(MasterSpellObject.master_spell_list[109].component_data[1].calculation_function(rl));
		}
		private static string lvm(int rl)
		{
			return uber_Misc.ToString(MasterSpellObject.master_spell_list[109].component_data[0].calculation_function(rl));
		}
		/// <summary>
		/// Reads the knockback of buff entry 60, not a spell entry, so the tooltip depends on that
		/// buff's data staying in step.
		/// </summary>
		private static string lvn(int rl)
		{
			return uber_Misc.ToString(MasterSpellObject.master_buff_list[60].knockback);
		}
		private static Spell lvo(Updatable owner, bool setup, int unique_id_override)
		{
			return new Spell_Boon_Transfusion(owner, setup, unique_id_override);
		}
		private static float lvp(int rl)
		{
			return 8f + 0.75f * ((float)rl);
		}
		private static float lvq(int rl)
		{
			return 8f + 0.75f * ((float)rl);
		}
		/// <summary>
		/// Loses 0.4 per level. Rune level 10 gives 6, rune level 25 gives 0, and higher levels
		/// give negative values.
		/// </summary>
		private static float lvr(int rl)
		{
			return 10f - 0.4f * ((float)rl);
		}
		private static float lvs(int rl)
		{
			return 10f - 0.4f * ((float)rl);
		}
		/// <summary>
		/// The two formulas that follow grow at different rates from the same base 10. Rune level
		/// 10 gives 40 here and 20 in the next one, so the two are not interchangeable.
		/// </summary>
		private static float lvt(int rl)
		{
			return 10f + 3f * ((float)rl);
		}
		private static float lvu(int rl)
		{
			return 10f + 1f * ((float)rl);
		}
		private static string lvv(int rl)
		{
			return MasterSpellObject.master_spell_list[121].name;
		}
		private static string lvw(int rl)
		{
			return uber_Misc.ToString(MasterSpellObject.master_spell_list[121].component_data[2].calculation_function(rl));
		}
		private static string lvx(int rl)
		{
			return uber_Misc.ToString(MasterSpellObject.master_spell_list[121].component_data[0].calculation_function(rl));
		}
		private static string lvy(int rl)
		{
			return uber_Misc.ToString(MasterSpellObject.master_spell_list[121].component_data[1].calculation_function(rl));
		}
		private static string lvz(int rl)
		{
			return uber_Misc.ToString(MasterSpellObject.master_spell_list[121].base_global_cooldown);
		}
		private static Spell lwa(Updatable owner, bool setup, int unique_id_override)
		{
			return new Spell_Curse_Transfusion(owner, setup, unique_id_override);
		}
		private static float lwb(int rl)
		{
			return 8f + 0.75f * ((float)rl);
		}
		private static float lwc(int rl)
		{
			return 8f + 0.75f * ((float)rl);
		}
		private static float lwd(int rl)
		{
			return 10f - 0.4f * ((float)rl);
		}
		private static float lwe(int rl)
		{
			return 10f - 0.4f * ((float)rl);
		}
		/// <summary>
		/// Compared with the previous spell's pair this one grows more slowly: 2.5 and 0.5 per
		/// level against 3 and 1. Rune level 10 gives 35 and 15.
		/// </summary>
		private static float lwf(int rl)
		{
			return 10f + 2.5f * ((float)rl);
		}
		private static float lwg(int rl)
		{
			return 10f + 0.5f * ((float)rl);
		}
		private static string lwh(int rl)
		{
			return MasterSpellObject.master_spell_list[125].name;
		}
		private static string lwi(int rl)
		{
			return uber_Misc.ToString(MasterSpellObject.master_spell_list[125].component_data[2].calculation_function(rl));
		}
		private static string lwj(int rl)
		{
			return uber_Misc.ToString(MasterSpellObject.master_spell_list[125].component_data[0].calculation_function(rl));
		}
		private static string lwk(int rl)
		{
			return uber_Misc.ToString(MasterSpellObject.master_spell_list[125].component_data[1].calculation_function(rl));
		}
		private static string lwl(int rl)
		{
			return uber_Misc.ToString(MasterSpellObject.master_spell_list[125].base_global_cooldown);
		}
		private static Spell lwm(Updatable owner, bool setup, int unique_id_override)
		{
			return new Spell_Wild_Forecast(owner, setup, unique_id_override);
		}
		private static float lwn(int rl)
		{
			return 5f + 1f * ((float)rl);
		}
		private static float lwo(int rl)
		{
			return 5f + 0.5f * ((float)rl);
		}
		private static float lwp(int rl)
		{
			return 2f + 0.1f * ((float)rl);
		}
		private static float lwq(int rl)
		{
			return 2f + 0.1f * ((float)rl);
		}
		/// <summary>
		/// Loses 0.02 per level. Rune level 10 gives 0.5, and the value reaches zero at rune level
		/// 35.
		/// </summary>
		private static float lwr(int rl)
		{
			return 0.7f - 0.02f * ((float)rl);
		}
		private static float lws(int rl)
		{
			return 0.7f - 0.02f * ((float)rl);
		}
		private static string lwt(int rl)
		{
			return MasterSpellObject.master_spell_list[127].name;
		}
		/// <summary>
		/// These three texts read bullets 91, 93 and 92 in that order, not in index order. Keep
		/// that order if the tooltip layout depends on it.
		/// </summary>
		private static string lwu(int rl)
		{
			return uber_Misc.ToString(MasterSpellObject.master_bullet_list[91].base_damage);
		}
		private static string lwv(int rl)
		{
			return uber_Misc.ToString(MasterSpellObject.master_bullet_list[93].base_damage);
		}
		private static string lww(int rl)
		{
			return uber_Misc.ToString(MasterSpellObject.master_bullet_list[92].base_damage);
		}
		private static string lwx(int rl)
		{
			return uber_Misc.ToString(MasterSpellObject.master_spell_list[127].component_data[0].calculation_function(rl));
		}
		private static string lwy(int rl)
		{
			return uber_Misc.ToString(MasterSpellObject.master_spell_list[127].base_cooldown);
		}
		private static string lwz(int rl)
		{
			return uber_Misc.ToString(MasterSpellObject.master_spell_list[127].base_global_cooldown);
		}
		private static string lxa(int rl)
		{
			return uber_Misc.ToString(MasterSpellObject.master_spell_list[127].component_data[1].calculation_function(rl));
		}
		private static string lxb(int rl)
		{
			return uber_Misc.ToString(MasterSpellObject.master_spell_list[127].component_data[2].calculation_function(rl));
		}
		private static Spell lxc(Updatable owner, bool setup, int unique_id_override)
		{
			return new Spell_Weaken_Soul(owner, setup, unique_id_override);
		}
		private static float lxd(int rl)
		{
			return 1f + 0.02f * ((float)rl);
		}
		private static float lxe(int rl)
		{
			return 1f + 0.02f * ((float)rl);
		}
		/// <summary>
		/// Drops by exactly 1 per level. Rune level 10 gives 35, and rune level 45 gives 0.
		/// </summary>
		private static float lxf(int rl)
		{
			return 45f - 1f * ((float)rl);
		}
		private static float lxg(int rl)
		{
			return 45f - 1f * ((float)rl);
		}
		private static float lxh(int rl)
		{
			return 8.5f + 0.75f * ((float)rl);
		}
		private static float lxi(int rl)
		{
			return 8.5f + 0.75f * ((float)rl);
		}
		private static string lxj(int rl)
		{
			return MasterSpellObject.master_spell_list[129].name;
		}
		private static string lxk(int rl)
		{
			return uber_Misc.ToString(MasterSpellObject.master_spell_list[129].component_data[1].calculation_function(rl));
		}
		private static string lxl(int rl)
		{
			return uber_Misc.ToString(MasterSpellObject.master_spell_list[129].base_global_cooldown);
		}
		private static string lxm(int rl)
		{
			return uber_Misc.ToString(MasterSpellObject.master_spell_list[129].component_data[2].calculation_function(rl));
		}
		private static string lxn(int rl)
		{
			return uber_Misc.ToString(MasterSpellObject.master_spell_list[129].component_data[0].calculation_function(rl));
		}
		/// <summary>
		/// A fixed string: "-6" is shown at every rune level and is not read from any data entry.
		/// </summary>
		private static string lxo(int rl)
		{
			return "-6";
		}
		private static Spell lxp(Updatable owner, bool setup, int unique_id_override)
		{
			return new Spell_LivingAir(owner, setup, unique_id_override);
		}
		/// <summary>
		/// The pair shares base 5 but grows at 0.4 against 0.2 per level. Rune level 10 gives 9 and
		/// 7.
		/// </summary>
		private static float lxq(int rl)
		{
			return 5f + 0.4f * ((float)rl);
		}
		private static float lxr(int rl)
		{
			return 5f + 0.2f * ((float)rl);
		}
		private static float lxs(int rl)
		{
			return 50f + 2f * ((float)rl);
		}
		private static float lxt(int rl)
		{
			return 50f + 2f * ((float)rl);
		}
		/// <summary>
		/// Loses 0.02 per level. Rune level 10 gives 0.2, and rune level 20 gives 0, so any divisor
		/// or duration built on it reaches zero there.
		/// </summary>
		private static float lxu(int rl)
		{
			return 0.4f - 0.02f * ((float)rl);
		}
		private static float lxv(int rl)
		{
			return 0.4f - 0.02f * ((float)rl);
		}
		private static string lxw(int rl)
		{
			return MasterSpellObject.master_spell_list[132].name;
		}
		private static string lxx(int rl)
		{
			return uber_Misc.ToString(MasterSpellObject.master_spell_list[132].component_data[0].calculation_function(rl));
		}
		private static string lxy(int rl)
		{
			return uber_Misc.ToString(MasterSpellObject.master_spell_list[132].component_data[1].calculation_function(rl));
		}
		/// <summary>
		/// Duration, knockback and size come from bullet entry 311's base fields, so the tooltip
		/// does not scale with `rl` even where the spell's formulas do.
		/// </summary>
		private static string lxz(int rl)
		{
			return uber_Misc.ToString(MasterSpellObject.master_bullet_list[311].duration);
		}
		private static string lya(int rl)
		{
			return uber_Misc.ToString(MasterSpellObject.master_bullet_list[311].base_knockback);
		}
		private static string lyb(int rl)
		{
			return uber_Misc.ToString(MasterSpellObject.master_bullet_list[311].base_bullet_size);
		}
		private static string lyc(int rl)
		{
			return uber_Misc.ToString(MasterSpellObject.master_spell_list[132].base_cooldown);
		}
		private static string lyd(int rl)
		{
			return uber_Misc.ToString(MasterSpellObject.master_spell_list[132].base_global_cooldown);
		}
		private static string lye(int rl)
		{
			return uber_Misc.ToString(MasterSpellObject.master_spell_list[132].component_data[2].calculation_function(rl));
		}
		private static Spell lyf(Updatable owner, bool setup, int unique_id_override)
		{
			return new Spell_Radiant_Blast(owner, setup, unique_id_override);
		}
		private static float lyg(int rl)
		{
			return 8f + 0.5f * ((float)rl);
		}
		private static float lyh(int rl)
		{
			return 8f + 0.3f * ((float)rl);
		}
		/// <summary>
		/// Grows at 13 per level against 5 per level in the next formula. Rune level 10 gives 263
		/// here and 183 there.
		/// </summary>
		private static float lyi(int rl)
		{
			return 133f + 13f * ((float)rl);
		}
		private static float lyj(int rl)
		{
			return 133f + 5f * ((float)rl);
		}
		/// <summary>
		/// These two shrink at different rates, 0.04 against 0.03 per level. Rune level 25 gives 0
		/// here and 0.25 in the next one, and the next one reaches zero only past rune level 33.
		/// </summary>
		private static float lyk(int rl)
		{
			return 1f - 0.04f * ((float)rl);
		}
		private static float lyl(int rl)
		{
			return 1f - 0.03f * ((float)rl);
		}
		private static string lym(int rl)
		{
			return MasterSpellObject.master_spell_list[137].name;
		}
		private static string lyn(int rl)
		{
			return uber_Misc.ToString(MasterSpellObject.master_spell_list[137].component_data[0].calculation_function(rl));
		}
		private static string lyo(int rl)
		{
			return uber_Misc.ToString(MasterSpellObject.master_spell_list[137].component_data[1].calculation_function(rl));
		}
		private static string lyp(int rl)
		{
			return uber_Misc.ToString(MasterSpellObject.master_bullet_list[313].base_bullet_size);
		}
		private static string lyq(int rl)
		{
			return uber_Misc.ToString(MasterSpellObject.master_bullet_list[313].duration);
		}
		private static string lyr(int rl)
		{
			return uber_Misc.ToString(MasterSpellObject.master_bullet_list[313].base_knockback);
		}
		private static string lys(int rl)
		{
			return uber_Misc.ToString(MasterSpellObject.master_spell_list[137].component_data[2].calculation_function(rl));
		}
		private static Spell lyt(Updatable owner, bool setup, int unique_id_override)
		{
			return new Spell_Contagion(owner, setup, unique_id_override);
		}
		private static float lyu(int rl)
		{
			return 8f + 0.5f * ((float)rl);
		}
		private static float lyv(int rl)
		{
			return 8f + 0.5f * ((float)rl);
		}
		private static float lyw(int rl)
		{
			return 15f - 0.5f * ((float)rl);
		}
		private static float lyx(int rl)
		{
			return 15f - 0.5f * ((float)rl);
		}
		private static float lyy(int rl)
		{
			return 5f + 0.4f * ((float)rl);
		}
		private static float lyz(int rl)
		{
			return 5f + 0.2f * ((float)rl);
		}
		private static string lza(int rl)
		{
			return MasterSpellObject.master_spell_list[176].name;
		}
		private static string lzb(int rl)
		{
			return uber_Misc.ToString(MasterSpellObject.master_spell_list[176].component_data[1].calculation_function(rl));
		}
		private static string lzc(int rl)
		{
			return uber_Misc.ToString(MasterSpellObject.master_spell_list[176].base_global_cooldown);
		}
		private static string lzd(int rl)
		{
			return uber_Misc.ToString(MasterSpellObject.master_spell_list[176].component_data[2].calculation_function(rl));
		}
		/// <summary>
		/// Reads the duration of buff entry 129 rather than a spell component, so the value is
		/// fixed unless that buff's data changes.
		/// </summary>
		private static string lze(int rl)
		{
			return uber_Misc.ToString(MasterSpellObject.master_buff_list[129].buff_duration);
		}
		private static string lzf(int rl)
		{
			return uber_Misc.ToString(MasterSpellObject.master_spell_list[176].component_data[0].calculation_function(rl));
		}
		private static Spell lzg(Updatable owner, bool setup, int unique_id_override)
		{
			return new Spell_Compaction(owner, setup, unique_id_override);
		}
		private static float lzh(int rl)
		{
			return 7f + 0.5f * ((float)rl);
		}
		private static float lzi(int rl)
		{
			return 7f + 0.5f * ((float)rl);
		}
		private static float lzj(int rl)
		{
			return 3f + 0.2f * ((float)rl);
		}
		private static float lzk(int rl)
		{
			return 3f + 0.1f * ((float)rl);
		}
		private static string lzl(int rl)
		{
			return MasterSpellObject.master_spell_list[59].name;
		}
		private static string lzm(int rl)
		{
			return uber_Misc.ToString(MasterSpellObject.master_spell_list[59].base_cooldown);
		}
		private static string lzn(int rl)
		{
			return uber_Misc.ToString(MasterSpellObject.master_spell_list[59].base_global_cooldown);
		}
		private static string lzo(int rl)
		{
			return uber_Misc.ToString(MasterSpellObject.master_spell_list[59].component_data[1].calculation_function(rl));
		}
		private static string lzp(int rl)
		{
			return uber_Misc.ToString(MasterSpellObject.master_spell_list[59].component_data[0].calculation_function(rl));
		}
		private static Spell lzq(Updatable owner, bool setup, int unique_id_override)
		{
			return new Spell_Beacon(owner, setup, unique_id_override);
		}
		private static float lzr(int rl)
		{
			return 10f + 0.75f * ((float)rl);
		}
		private static float lzs(int rl)
		{
			return 10f + 0.75f * ((float)rl);
		}
		private static float lzt(int rl)
		{
			return 5f + 1f * ((float)rl);
		}
		private static float lzu(int rl)
		{
			return 5f + 1f * ((float)rl);
		}
		private static string lzv(int rl)
		{
			return MasterSpellObject.master_spell_list[140].name;
		}
		private static string lzw(int rl)
		{
			return uber_Misc.ToString(MasterSpellObject.master_spell_list[140].component_data[1].calculation_function(rl));
		}
		private static string lzx(int rl)
		{
			return uber_Misc.ToString(MasterSpellObject.master_spell_list[140].component_data[0].calculation_function(rl));
		}
		private static string lzy(int rl)
		{
			return uber_Misc.ToString(MasterSpellObject.master_spell_list[140].base_cooldown);
		}
		private static string lzz(int rl)
		{
			return uber_Misc.ToString(MasterSpellObject.master_spell_list[140].base_global_cooldown);
		}
		private static Spell maa(Updatable owner, bool setup, int unique_id_override)
		{
			return new Spell_Paralyze(owner, setup, unique_id_override);
		}
		/// <summary>
		/// Drops by 1 per level. Rune level 10 gives 30, and rune level 40 gives 0.
		/// </summary>
		private static float mab(int rl)
		{
			return 40f - 1f * ((float)rl);
		}
		private static float mac(int rl)
		{
			return 40f - 1f * ((float)rl);
		}
		private static float mad(int rl)
		{
			return 3f + 0.1f * ((float)rl);
		}
		private static float mae(int rl)
		{
			return 3f + 0.1f * ((float)rl);
		}
		private static string maf(int rl)
		{
			return MasterSpellObject.master_spell_list[144].name;
		}
		private static string mag(int rl)
		{
			return uber_Misc.ToString(MasterSpellObject.master_spell_list[144].component_data[0].calculation_function(rl));
		}
		private static string mah(int rl)
		{
			return uber_Misc.ToString(MasterSpellObject.master_spell_list[144].base_global_cooldown);
		}
	}
}
