using UberLibrary;
using Runers.Objects;
using Runers;
using Runers.Utilities;

namespace Runers.Utilities
{
    public partial class SpellBulletLibrary
    {
        /// <summary>
        /// Each stat comes as a pair of linear formulas in the level rl, and this first one grows
        /// faster than its partner. At rl = 10 this gives 3 + 3 = 6, while hdd gives 3 + 1 = 4.
        /// Both return the base value, 3, at rl = 0.
        /// </summary>
        private static float hdc(int rl)
        {
            return (float)3f + 0.3f * rl;
        }

        /// <summary>
        /// This is the slower partner of hdc and gains a third as much per level. The gap between
        /// the two grows by 0.2 per level, so it is 2 at rl = 10.
        /// </summary>
        private static float hdd(int rl)
        {
            return (float)3f + 0.1f * rl;
        }

        /// <summary>
        /// hde and hdf share the same base and the same slope. Changing one alone makes the pair
        /// differ at every level above 0, for example 6 + 0.3 * 10 = 9 at rl = 10.
        /// </summary>
        private static float hde(int rl)
        {
            return (float)6f + 0.3f * rl;
        }

        private static float hdf(int rl)
        {
            return (float)6f + 0.3f * rl;
        }

        /// <summary>
        /// The tooltip helpers for this spell read fixed slots: spell 245 and bullet 165. These
        /// indices must keep matching the spell built by hdo, or the text will describe a different
        /// entry. Helpers that read a name or a base value ignore rl. Only those that go through
        /// calculation_function change with level.
        /// </summary>
        private static string hdg(int rl)
        {
            return MasterSpellObject.master_spell_list[245].name;
        }

        private static string hdh(int rl)
        {
            // Component slots 0, 1 and 2 of spell 245 are each read by exactly one helper here.
            // The slot order in component_data decides which number appears in which part of the
            // text.
            return (uber_Misc.ToString(MasterSpellObject.master_spell_list[245].component_data[2].calculation_function(rl)));
        }

        private static string hdi(int rl)
        {
            // This reads a static field of the bullet entry, so the text shows the unscaled base
            // speed at every level.
            return (uber_Misc.ToString(MasterSpellObject.master_bullet_list[165].base_bullet_speed));
        }

        private static string hdj(int rl)
        {
            return (uber_Misc.ToString(MasterSpellObject.master_bullet_list[165].duration));
        }

        private static string hdk(int rl)
        {
            return (uber_Misc.ToString(MasterSpellObject.master_spell_list[245].component_data[0].calculation_function(rl)));
        }

        private static string hdl(int rl)
        {
            return (uber_Misc.ToString(MasterSpellObject.master_spell_list[245].component_data[1].calculation_function(rl)));
        }

        private static string hdm(int rl)
        {
            return (uber_Misc.ToString(MasterSpellObject.master_spell_list[245].base_cooldown));
        }

        private static string hdn(int rl)
        {
            return (uber_Misc.ToString(MasterSpellObject.master_spell_list[245].base_global_cooldown));
        }

        /// <summary>
        /// Every call builds a new instance for the given owner, and the caller's setup flag and id
        /// override are passed on unchanged.
        /// </summary>
        private static Spell hdo(Updatable owner, bool setup, int unique_id_override)
        {
            return new Runers.Objects.Spells.Spell_ForceBallista(owner, setup, unique_id_override);
        }
        /// <summary>
        /// At rl = 4 this gives 1.2 + 0.2 = 1.4. hdq is identical, so both members of this pair
        /// must be changed together to keep them equal.
        /// </summary>
        private static float hdp(int rl)
        {
            return (float)1.2f + 0.05f * rl;
        }

        private static float hdq(int rl)
        {
            return (float)1.2f + 0.05f * rl;
        }

        /// <summary>
        /// This gains 5 per level, which is 50 at rl = 10. Its partner hds gains 2 per level, which
        /// is 20 at rl = 10, so the pair is 100 against 70 at that level.
        /// </summary>
        private static float hdr(int rl)
        {
            return (float)50f + 5f * rl;
        }

        private static float hds(int rl)
        {
            return (float)50f + 2f * rl;
        }

        private static float hdt(int rl)
        {
            return (float)7f + 0.7f * rl;
        }

        private static float hdu(int rl)
        {
            return (float)7f + 0.7f * rl;
        }

        /// <summary>
        /// Spell 240 and bullet 163 are the table slots for the spell that hee builds.
        /// </summary>
        private static string hdv(int rl)
        {
            return MasterSpellObject.master_spell_list[240].name;
        }

        private static string hdw(int rl)
        {
            return (uber_Misc.ToString(MasterSpellObject.master_spell_list[240].component_data[2].calculation_function(rl)));
        }

        private static string hdx(int rl)
        {
            return (uber_Misc.ToString(MasterSpellObject.master_bullet_list[163].base_bullet_speed));
        }

        private static string hdy(int rl)
        {
            return (uber_Misc.ToString(MasterSpellObject.master_bullet_list[163].duration));
        }

        private static string hdz(int rl)
        {
            // This reads component 1 and hea reads component 0. The order here is the reverse of
            // the slot order, so what each helper shows depends on the slot it reads, not on where
            // it sits in this file.
            return (uber_Misc.ToString(MasterSpellObject.master_spell_list[240].component_data[1].calculation_function(rl)));
        }

        private static string hea(int rl)
        {
            return (uber_Misc.ToString(MasterSpellObject.master_spell_list[240].component_data[0].calculation_function(rl)));
        }

        private static string heb(int rl)
        {
            return (uber_Misc.ToString(MasterSpellObject.master_bullet_list[163].base_bullet_size));
        }

        private static string hec(int rl)
        {
            return (uber_Misc.ToString(MasterSpellObject.master_spell_list[240].base_cooldown));
        }

        private static string hed(int rl)
        {
            return (uber_Misc.ToString(MasterSpellObject.master_spell_list[240].base_global_cooldown));
        }

        private static Spell hee(Updatable owner, bool setup, int unique_id_override)
        {
            return new Runers.Objects.Spells.Spell_DivergentCatalyst(owner, setup, unique_id_override);
        }
        /// <summary>
        /// The upper formula of this pair gains 0.25 per level and heg gains 0.1. At rl = 8 that
        /// gives 4 against 2.8.
        /// </summary>
        private static float hef(int rl)
        {
            return (float)2f + 0.25f * rl;
        }

        private static float heg(int rl)
        {
            return (float)2f + 0.1f * rl;
        }

        /// <summary>
        /// The base is a fraction and grows by 0.01 per level, reaching 0.35 at rl = 10 and 0.5 at
        /// rl = 25. heh and hei are the same formula.
        /// </summary>
        private static float heh(int rl)
        {
            return (float)0.25f + 0.01f * rl;
        }

        private static float hei(int rl)
        {
            return (float)0.25f + 0.01f * rl;
        }

        private static string hej(int rl)
        {
            return MasterSpellObject.master_spell_list[226].name;
        }

        private static string hek(int rl)
        {
            // Unlike most groups, this tooltip shows the bullet's base damage directly instead of
            // a level-scaled component. The value it prints stays the same when rl changes.
            return (uber_Misc.ToString(MasterSpellObject.master_bullet_list[153].base_damage));
        }

        private static string hel(int rl)
        {
            return (uber_Misc.ToString(MasterSpellObject.master_bullet_list[153].base_bullet_speed));
        }

        private static string hem(int rl)
        {
            return (uber_Misc.ToString(MasterSpellObject.master_bullet_list[153].duration));
        }

        private static string hen(int rl)
        {
            return (uber_Misc.ToString(MasterSpellObject.master_bullet_list[153].base_density));
        }

        private static string heo(int rl)
        {
            return (uber_Misc.ToString(MasterSpellObject.master_bullet_list[153].base_bullet_size));
        }

        private static string hep(int rl)
        {
            return (uber_Misc.ToString(MasterSpellObject.master_spell_list[226].base_cooldown));
        }

        private static string heq(int rl)
        {
            return (uber_Misc.ToString(MasterSpellObject.master_spell_list[226].base_global_cooldown));
        }

        private static string her(int rl)
        {
            return (uber_Misc.ToString(MasterSpellObject.master_spell_list[226].component_data[0].calculation_function(rl)));
        }

        private static string hes(int rl)
        {
            return (uber_Misc.ToString(MasterSpellObject.master_spell_list[226].component_data[1].calculation_function(rl)));
        }

        private static Spell het(Updatable owner, bool setup, int unique_id_override)
        {
            return new Runers.Objects.Spells.Spell_WanderingSpirit(owner, setup, unique_id_override);
        }
        private static float heu(int rl)
        {
            return (float)7f + 0.5f * rl;
        }

        private static float hev(int rl)
        {
            return (float)7f + 0.5f * rl;
        }

        /// <summary>
        /// This gains 2 per level from 60, which is 80 at rl = 10. hew and hex are the same
        /// formula.
        /// </summary>
        private static float hew(int rl)
        {
            return (float)60f + 2f * rl;
        }

        private static float hex(int rl)
        {
            return (float)60f + 2f * rl;
        }

        private static float hey(int rl)
        {
            return (float)6f + 0.3f * rl;
        }

        private static float hez(int rl)
        {
            return (float)6f + 0.3f * rl;
        }

        private static string hfa(int rl)
        {
            return MasterSpellObject.master_spell_list[209].name;
        }

        private static string hfb(int rl)
        {
            // hfb and hfd both read component 0 of spell 209, so they always produce the same
            // text.
            return (uber_Misc.ToString(MasterSpellObject.master_spell_list[209].component_data[0].calculation_function(rl)));
        }

        private static string hfc(int rl)
        {
            return (uber_Misc.ToString(MasterSpellObject.master_spell_list[209].component_data[1].calculation_function(rl)));
        }

        private static string hfd(int rl)
        {
            return (uber_Misc.ToString(MasterSpellObject.master_spell_list[209].component_data[0].calculation_function(rl)));
        }

        private static string hfe(int rl)
        {
            return (uber_Misc.ToString(MasterSpellObject.master_bullet_list[139].base_bullet_size));
        }

        private static string hff(int rl)
        {
            return (uber_Misc.ToString(MasterSpellObject.master_spell_list[209].base_cooldown));
        }

        private static string hfg(int rl)
        {
            return (uber_Misc.ToString(MasterSpellObject.master_spell_list[209].base_global_cooldown));
        }

        private static Spell hfh(Updatable owner, bool setup, int unique_id_override)
        {
            return new Runers.Objects.Spells.Spell_ShadowGate(owner, setup, unique_id_override);
        }
        /// <summary>
        /// This scales by a tenth of its base per level, 133 + 13.3 * rl. That is 266 at rl = 10,
        /// exactly twice the base. hfj gives 203 at the same level.
        /// </summary>
        private static float hfi(int rl)
        {
            return (float)133f + 13.3f * rl;
        }

        private static float hfj(int rl)
        {
            return (float)133f + 7f * rl;
        }

        /// <summary>
        /// This gains 1 per level against 0.4 for hfl. At rl = 5 that gives 13 against 10.
        /// </summary>
        private static float hfk(int rl)
        {
            return (float)8f + 1f * rl;
        }

        private static float hfl(int rl)
        {
            return (float)8f + 0.4f * rl;
        }

        /// <summary>
        /// This formula falls with level, 1 - 0.05 * rl. It is 0.5 at rl = 10, reaches 0 at rl = 20
        /// and is negative above that.
        /// </summary>
        private static float hfm(int rl)
        {
            return (float)1f - 0.05f * rl;
        }

        private static float hfn(int rl)
        {
            return (float)1f - 0.05f * rl;
        }

        /// <summary>
        /// This is half of hfm at every level, 0.5 - 0.025 * rl. It is 0.25 at rl = 10 and 0 at rl
        /// = 20.
        /// </summary>
        private static float hfo(int rl)
        {
            return (float)0.5f - 0.025f * rl;
        }

        private static float hfp(int rl)
        {
            return (float)0.5f - 0.025f * rl;
        }

        private static string hfq(int rl)
        {
            return MasterSpellObject.master_spell_list[200].name;
        }

        private static string hfr(int rl)
        {
            return (uber_Misc.ToString(MasterSpellObject.master_spell_list[200].component_data[1].calculation_function(rl)));
        }

        private static string hfs(int rl)
        {
            return (uber_Misc.ToString(MasterSpellObject.master_spell_list[200].component_data[0].calculation_function(rl)));
        }

        private static string hft(int rl)
        {
            return (uber_Misc.ToString(MasterSpellObject.master_bullet_list[132].base_density));
        }

        private static string hfu(int rl)
        {
            // This reads component slot 3, so spell 200 must have at least four components for
            // this call to index into the list.
            return (uber_Misc.ToString(MasterSpellObject.master_spell_list[200].component_data[3].calculation_function(rl)));
        }

        private static string hfv(int rl)
        {
            return (uber_Misc.ToString(MasterSpellObject.master_bullet_list[132].base_bullet_size));
        }

        private static string hfw(int rl)
        {
            return (uber_Misc.ToString(MasterSpellObject.master_spell_list[200].component_data[2].calculation_function(rl)));
        }

        private static string hfx(int rl)
        {
            return (uber_Misc.ToString(MasterSpellObject.master_spell_list[200].base_global_cooldown));
        }

        /// <summary>
        /// This is the only helper here that reads the buff table, using slot 136. It shows that
        /// buff's base duration, not a value scaled by level.
        /// </summary>
        private static string hfy(int rl)
        {
            return (uber_Misc.ToString(MasterSpellObject.master_buff_list[136].buff_duration));
        }

        /// <summary>
        /// This returns a fixed literal. The text stays "3" at every level and does not follow any
        /// table value.
        /// </summary>
        private static string hfz(int rl)
        {
            return "3";
        }

        private static Spell hga(Updatable owner, bool setup, int unique_id_override)
        {
            return new Runers.Objects.Spells.Spell_BrittleBoulder(owner, setup, unique_id_override);
        }
        private static float hgb(int rl)
        {
            return (float)7f + 0.5f * rl;
        }

        private static float hgc(int rl)
        {
            return (float)7f + 0.4f * rl;
        }

        private static float hgd(int rl)
        {
            return (float)0.2f + 0.05f * rl;
        }

        private static float hge(int rl)
        {
            return (float)0.2f + 0.01f * rl;
        }

        /// <summary>
        /// The value is rounded before it is returned, so the stat moves in whole steps even though
        /// the slope is 0.5. At rl = 4 the unrounded value is 8 and the result is 8. At odd levels
        /// the unrounded value ends in .5, and the result then depends on how uber_Misc.Round
        /// breaks ties.
        /// </summary>
        private static float hgf(int rl)
        {
            return (float)uber_Misc.Round((6f + 0.5f * rl));
        }

        /// <summary>
        /// With a slope of 0.3, rounding means some level-ups leave the value unchanged. For
        /// example, rl = 1 gives 6.3 and rl = 2 gives 6.6, which round to different whole numbers,
        /// while rl = 0 and rl = 1 both round to 6.
        /// </summary>
        private static float hgg(int rl)
        {
            return (float)uber_Misc.Round((6f + 0.3f * rl));
        }

        private static string hgh(int rl)
        {
            return MasterSpellObject.master_spell_list[190].name;
        }

        private static string hgi(int rl)
        {
            // hgi and hgl both read component 0 of spell 190, so they always produce the same
            // text.
            return (uber_Misc.ToString(MasterSpellObject.master_spell_list[190].component_data[0].calculation_function(rl)));
        }

        private static string hgj(int rl)
        {
            return (uber_Misc.ToString(MasterSpellObject.master_bullet_list[123].base_bullet_speed));
        }

        private static string hgk(int rl)
        {
            return (uber_Misc.ToString(MasterSpellObject.master_spell_list[190].component_data[1].calculation_function(rl)));
        }

        private static string hgl(int rl)
        {
            return (uber_Misc.ToString(MasterSpellObject.master_spell_list[190].component_data[0].calculation_function(rl)));
        }

        private static string hgm(int rl)
        {
            return (uber_Misc.ToString(MasterSpellObject.master_bullet_list[123].base_bullet_size));
        }

        private static string hgn(int rl)
        {
            return (uber_Misc.ToString(MasterSpellObject.master_spell_list[190].base_cooldown));
        }

        private static string hgo(int rl)
        {
            return (uber_Misc.ToString(MasterSpellObject.master_spell_list[190].base_global_cooldown));
        }

        private static string hgp(int rl)
        {
            return (uber_Misc.ToString(MasterSpellObject.master_spell_list[190].component_data[2].calculation_function(rl)));
        }

        private static Spell hgq(Updatable owner, bool setup, int unique_id_override)
        {
            return new Runers.Objects.Spells.Spell_CosmicStar(owner, setup, unique_id_override);
        }
        private static float hgr(int rl)
        {
            // This gains 0.1 per level from 1.4, which is 2.4 at rl = 10. hgr and hgs are the same
            // formula.
            return (float)1.4f + 0.1f * rl;
        }

        private static float hgs(int rl)
        {
            return (float)1.4f + 0.1f * rl;
        }

        private static float hgt(int rl)
        {
            return (float)5f + 0.4f * rl;
        }

        private static float hgu(int rl)
        {
            return (float)5f + 0.4f * rl;
        }

        private static string hgv(int rl)
        {
            return MasterSpellObject.master_spell_list[234].name;
        }

        private static string hgw(int rl)
        {
            return (uber_Misc.ToString(MasterSpellObject.master_spell_list[234].component_data[1].calculation_function(rl)));
        }

        private static string hgx(int rl)
        {
            return (uber_Misc.ToString(MasterSpellObject.master_bullet_list[159].base_bullet_speed));
        }

        private static string hgy(int rl)
        {
            return (uber_Misc.ToString(MasterSpellObject.master_bullet_list[159].duration));
        }

        private static string hgz(int rl)
        {
            return (uber_Misc.ToString(MasterSpellObject.master_spell_list[234].component_data[0].calculation_function(rl)));
        }

        private static string hha(int rl)
        {
            return (uber_Misc.ToString(MasterSpellObject.master_bullet_list[159].base_density));
        }

        private static string hhb(int rl)
        {
            return (uber_Misc.ToString(MasterSpellObject.master_bullet_list[159].base_bullet_size));
        }

        private static string hhc(int rl)
        {
            return (uber_Misc.ToString(MasterSpellObject.master_spell_list[234].base_cooldown));
        }

        private static string hhd(int rl)
        {
            return (uber_Misc.ToString(MasterSpellObject.master_spell_list[234].base_global_cooldown));
        }

        private static Spell hhe(Updatable owner, bool setup, int unique_id_override)
        {
            return new Runers.Objects.Spells.Spell_ScarletSalvo(owner, setup, unique_id_override);
        }
        private static float hhf(int rl)
        {
            return (float)100f + 5f * rl;
        }

        private static float hhg(int rl)
        {
            return (float)100f + 5f * rl;
        }

        private static float hhh(int rl)
        {
            return (float)2f + 0.2f * rl;
        }

        private static float hhi(int rl)
        {
            return (float)2f + 0.2f * rl;
        }

        /// <summary>
        /// This formula is not rounded and gains 1 per level. Its partner hhk is rounded and has
        /// half the slope, so at rl = 10 the two give 20 and 15.
        /// </summary>
        private static float hhj(int rl)
        {
            return (float)10f + 1f * rl;
        }

        /// <summary>
        /// Rounding 10 + 0.5 * rl gives a whole number on even levels, for example 11 at rl = 2.
        /// Odd levels land on .5, and the result then depends on how uber_Misc.Round breaks ties.
        /// </summary>
        private static float hhk(int rl)
        {
            return (float)uber_Misc.Round((10f + 0.5f * rl));
        }

        private static string hhl(int rl)
        {
            return MasterSpellObject.master_spell_list[183].name;
        }

        private static string hhm(int rl)
        {
            return (uber_Misc.ToString(MasterSpellObject.master_spell_list[183].component_data[1].calculation_function(rl)));
        }

        private static string hhn(int rl)
        {
            return (uber_Misc.ToString(MasterSpellObject.master_spell_list[183].component_data[0].calculation_function(rl)));
        }

        private static string hho(int rl)
        {
            return (uber_Misc.ToString(MasterSpellObject.master_bullet_list[117].duration));
        }

        private static string hhp(int rl)
        {
            return (uber_Misc.ToString(MasterSpellObject.master_bullet_list[117].base_bullet_size));
        }

        private static string hhq(int rl)
        {
            return (uber_Misc.ToString(MasterSpellObject.master_spell_list[183].base_cooldown));
        }

        private static string hhr(int rl)
        {
            return (uber_Misc.ToString(MasterSpellObject.master_spell_list[183].base_global_cooldown));
        }

        private static string hhs(int rl)
        {
            return (uber_Misc.ToString(MasterSpellObject.master_spell_list[183].component_data[2].calculation_function(rl)));
        }

        private static Spell hht(Updatable owner, bool setup, int unique_id_override)
        {
            return new Runers.Objects.Spells.Spell_Fractals(owner, setup, unique_id_override);
        }
        /// <summary>
        /// This gains 10 per level against 5 for hhv. At rl = 10 that gives 200 against 150.
        /// </summary>
        private static float hhu(int rl)
        {
            return (float)100f + 10f * rl;
        }

        private static float hhv(int rl)
        {
            return (float)100f + 5f * rl;
        }

        private static float hhw(int rl)
        {
            return (float)6f + 0.5f * rl;
        }

        private static float hhx(int rl)
        {
            return (float)6f + 0.5f * rl;
        }

        /// <summary>
        /// Spell 273 is paired with bullet 188 for the spell that hif builds.
        /// </summary>
        private static string hhy(int rl)
        {
            return MasterSpellObject.master_spell_list[273].name;
        }

        private static string hhz(int rl)
        {
            return (uber_Misc.ToString(MasterSpellObject.master_spell_list[273].component_data[1].calculation_function(rl)));
        }

        private static string hia(int rl)
        {
            return (uber_Misc.ToString(MasterSpellObject.master_spell_list[273].component_data[0].calculation_function(rl)));
        }

        private static string hib(int rl)
        {
            return (uber_Misc.ToString(MasterSpellObject.master_bullet_list[188].duration));
        }

        private static string hic(int rl)
        {
            return (uber_Misc.ToString(MasterSpellObject.master_bullet_list[188].base_bullet_size));
        }

        private static string hid(int rl)
        {
            return (uber_Misc.ToString(MasterSpellObject.master_spell_list[273].base_cooldown));
        }

        private static string hie(int rl)
        {
            return (uber_Misc.ToString(MasterSpellObject.master_spell_list[273].base_global_cooldown));
        }

        private static Spell hif(Updatable owner, bool setup, int unique_id_override)
        {
            return new Runers.Objects.Spells.Spell_BurstDash(owner, setup, unique_id_override);
        }
        private static float hig(int rl)
        {
            return (float)7f + 0.5f * rl;
        }

        private static float hih(int rl)
        {
            return (float)7f + 0.5f * rl;
        }

        private static float hii(int rl)
        {
            return (float)3f + 0.3f * rl;
        }

        private static float hij(int rl)
        {
            return (float)3f + 0.1f * rl;
        }

        /// <summary>
        /// The values here are on a much larger scale than the other stats. At rl = 5 this gives
        /// 3000 + 1000 = 4000. hik and hil are the same formula.
        /// </summary>
        private static float hik(int rl)
        {
            return (float)3000f + 200f * rl;
        }

        private static float hil(int rl)
        {
            return (float)3000f + 200f * rl;
        }

        private static string him(int rl)
        {
            return MasterSpellObject.master_spell_list[179].name;
        }

        private static string hin(int rl)
        {
            return (uber_Misc.ToString(MasterSpellObject.master_spell_list[179].component_data[0].calculation_function(rl)));
        }

        private static string hio(int rl)
        {
            return (uber_Misc.ToString(MasterSpellObject.master_bullet_list[113].base_bullet_speed));
        }

        private static string hip(int rl)
        {
            return (uber_Misc.ToString(MasterSpellObject.master_bullet_list[113].duration));
        }

        private static string hiq(int rl)
        {
            return (uber_Misc.ToString(MasterSpellObject.master_spell_list[179].component_data[2].calculation_function(rl)));
        }

        private static string hir(int rl)
        {
            return (uber_Misc.ToString(MasterSpellObject.master_spell_list[179].component_data[1].calculation_function(rl)));
        }

        private static string his(int rl)
        {
            return (uber_Misc.ToString(MasterSpellObject.master_spell_list[179].base_cooldown));
        }

        private static string hit(int rl)
        {
            return (uber_Misc.ToString(MasterSpellObject.master_spell_list[179].base_global_cooldown));
        }

        private static Spell hiu(Updatable owner, bool setup, int unique_id_override)
        {
            return new Runers.Objects.Spells.Spell_Starstream(owner, setup, unique_id_override);
        }
        /// <summary>
        /// This gains 0.5 per level against 0.3 for hiw. At rl = 10 that gives 10 against 8.
        /// </summary>
        private static float hiv(int rl)
        {
            return (float)5f + 0.5f * rl;
        }

        private static float hiw(int rl)
        {
            return (float)5f + 0.3f * rl;
        }

        private static float hix(int rl)
        {
            return (float)3f + 0.3f * rl;
        }

        private static float hiy(int rl)
        {
            return (float)3f + 0.1f * rl;
        }

        /// <summary>
        /// This formula falls slowly, 0.2 - 0.004 * rl. It is 0.16 at rl = 10, reaches 0 at rl = 50
        /// and is negative above that. hja is the same formula.
        /// </summary>
        private static float hiz(int rl)
        {
            return (float)0.2f - 0.004f * rl;
        }

        private static float hja(int rl)
        {
            return (float)0.2f - 0.004f * rl;
        }

        private static string hjb(int rl)
        {
            return MasterSpellObject.master_spell_list[176].name;
        }

        private static string hjc(int rl)
        {
            // The remaining helpers for spell 176 read component 0 and bullet 110. These must stay
            // aligned with the table entry for this spell.
            return (uber_Misc.ToString(MasterSpellObject.master_spell_list[176].component_data[0].calculation_function(rl)));
        }

        private static string hjd(int rl)
        {
            return (uber_Misc.ToString(MasterSpellObject.master_bullet_list[110].base_bullet_speed));
        }
    }
}
