using UberLibrary;
using Runers.Objects;
using Runers.Objects.Spells;

namespace Runers.Utilities
{
    public class SpellBulletLibrary285
    {
        /// <summary>
        /// The component value is multiplied by 10 before formatting, and the per-second
        /// abbreviation is appended. A component value of 2.5 at this level is shown as "25"
        /// followed by that abbreviation.
        /// </summary>
        private static string jxr(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[260].component_data[3].calculation_function(rl) * 10) + "/" + GameText.StringSecondAbbreviation; }
        private static string jxs(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[260].component_data[1].calculation_function(rl)); }
        /// <summary>
        /// This value comes from a buff placer entry, not from the spell list, so it does not
        /// change with the level passed in.
        /// </summary>
        private static string jxt(int rl) { return uber_Misc.ToString(MasterSpellObject.master_buff_placer_list[44].duration); }
        private static string jxu(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[260].component_data[2].calculation_function(rl)); }
        /// <summary>
        /// The dot duration is read from the buff table and takes no level scaling, so every level
        /// shows the same figure.
        /// </summary>
        private static string jxv(int rl) { return uber_Misc.ToString(MasterSpellObject.master_buff_list[180].dot_duration); }
        /// <summary>
        /// This factory only builds the spell for the given owner. Setup and the unique id override
        /// are passed through unchanged.
        /// </summary>
        private static Spell jxw(Updatable owner, bool setup, int unique_id_override) { return new Spell_Burning_Heart(owner, setup, unique_id_override); }
        /// <summary>
        /// Each rate starts at 1 and adds 0.01 per level. For example, level 10 gives 1.1.
        /// </summary>
        private static float jxx(int rl) { return 1 + .01f * rl; }
        private static float jxy(int rl) { return 1 + .01f * rl; }
        /// <summary>
        /// Each rate starts at 10 and adds 0.6 per level. For example, level 5 gives 13.
        /// </summary>
        private static float jxz(int rl) { return 10 + .6f * rl; }
        private static float jya(int rl) { return 10 + .6f * rl; }
        private static string jyb(int rl) { return MasterSpellObject.master_spell_list[44].name; }
        private static string jyc(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[44].base_cooldown); }
        private static string jyd(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[44].base_global_cooldown); }
        /// <summary>
        /// Bullet speed and bullet duration for this spell are read from the buff table, not the
        /// bullet table. They take no level.
        /// </summary>
        private static string jye(int rl) { return uber_Misc.ToString(MasterSpellObject.master_buff_list[24].bullet_speed); }
        private static string jyf(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[44].component_data[0].calculation_function(rl)); }
        private static string jyg(int rl) { return uber_Misc.ToString(MasterSpellObject.master_buff_list[24].bullet_duration); }
        private static string jyh(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[44].component_data[1].calculation_function(rl)); }
        private static Spell jyi(Updatable owner, bool setup, int unique_id_override) { return new Spell_ChaoticPutrefication(owner, setup, unique_id_override); }
        /// <summary>
        /// Each rate starts at 20 and adds 1 per level. For example, level 4 gives 24.
        /// </summary>
        private static float jyj(int rl) { return 20f + 1 * rl; }
        private static float jyk(int rl) { return 20f + 1 * rl; }
        /// <summary>
        /// These formulas decrease with level. The result reaches 0 at level 30 and goes negative
        /// above that, since nothing here clamps it.
        /// </summary>
        private static float jyl(int rl) { return 15f - .5f * rl; }
        private static float jym(int rl) { return 15f - .5f * rl; }
        /// <summary>
        /// Each rate starts at 30 and adds 3 per level. For example, level 10 gives 60.
        /// </summary>
        private static float jyn(int rl) { return 30f + 3 * rl; }
        private static float jyo(int rl) { return 30f + 3 * rl; }
        private static string jyp(int rl) { return MasterSpellObject.master_spell_list[98].name; }
        /// <summary>
        /// The component indices in this group are not read in order: 1, then 0, then 2. Each
        /// string reads the index it names.
        /// </summary>
        private static string jyq(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[98].component_data[1].calculation_function(rl)); }
        private static string jyr(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[98].base_global_cooldown); }
        private static string jys(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[98].component_data[0].calculation_function(rl)); }
        private static string jyt(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[98].component_data[2].calculation_function(rl)); }
        /// <summary>
        /// The dot damage is a fixed value from the buff table, with no level scaling.
        /// </summary>
        private static string jyu(int rl) { return uber_Misc.ToString(MasterSpellObject.master_buff_list[50].dot_damage); }
        private static Spell jyv(Updatable owner, bool setup, int unique_id_override) { return new Spell_Flamethrower(owner, setup, unique_id_override); }
        /// <summary>
        /// Each rate starts at 1.1 and adds 0.1 per level. For example, level 9 gives 2.0.
        /// </summary>
        private static float jyw(int rl) { return 1.1f + .1f * rl; }
        private static float jyx(int rl) { return 1.1f + .1f * rl; }
        private static float jyy(int rl) { return 5.5f + .5f * rl; }
        private static float jyz(int rl) { return 5.5f + .5f * rl; }
        private static string jza(int rl) { return MasterSpellObject.master_spell_list[39].name; }
        private static string jzb(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[39].component_data[0].calculation_function(rl)); }
        private static string jzc(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[39].component_data[1].calculation_function(rl)); }
        private static string jzd(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[39].base_cooldown); }
        private static string jze(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[39].base_global_cooldown); }
        private static Spell jzf(Updatable owner, bool setup, int unique_id_override) { return new Spell_GlacialWall(owner, setup, unique_id_override); }
        /// <summary>
        /// This pair is identical. The following pairs share the same base but differ in slope,
        /// such as 0.8 against 0.5 per level.
        /// </summary>
        private static float jzg(int rl) { return 6f + .5f * rl; }
        private static float jzh(int rl) { return 6f + .5f * rl; }
        /// <summary>
        /// At level 10 this gives 18, while the next formula gives 15.
        /// </summary>
        private static float jzi(int rl) { return 10 + .8f * rl; }
        private static float jzj(int rl) { return 10 + .5f * rl; }
        private static float jzk(int rl) { return 6 + .8f * rl; }
        private static float jzl(int rl) { return 6 + .55f * rl; }
        private static string jzm(int rl) { return MasterSpellObject.master_spell_list[294].name; }
        private static string jzn(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[294].component_data[0].calculation_function(rl)); }
        private static string jzo(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[294].component_data[1].calculation_function(rl)); }
        private static string jzp(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[294].component_data[2].calculation_function(rl)); }
        private static string jzq(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[294].base_cooldown); }
        private static string jzr(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[294].base_global_cooldown); }
        /// <summary>
        /// The crit damage input comes from a buff entry and is shown without level scaling.
        /// </summary>
        private static string jzs(int rl) { return uber_Misc.ToString(MasterSpellObject.master_buff_list[200].crit_damage_input); }
        private static Spell jzt(Updatable owner, bool setup, int unique_id_override) { return new Spell_Darkbow(owner, setup, unique_id_override); }
        /// <summary>
        /// Each rate starts at 1 and adds 0.08 per level. For example, level 25 gives 3.
        /// </summary>
        private static float jzu(int rl) { return 1f + .08f * rl; }
        private static float jzv(int rl) { return 1f + .08f * rl; }
        private static float jzw(int rl) { return 5 + .5f * rl; }
        private static float jzx(int rl) { return 5 + .5f * rl; }
        /// <summary>
        /// Each rate starts at 21 and adds 0.7 per level. For example, level 10 gives 28.
        /// </summary>
        private static float jzy(int rl) { return 21 + .7f * rl; }
        private static float jzz(int rl) { return 21 + .7f * rl; }
        private static string kaa(int rl) { return MasterSpellObject.master_spell_list[235].name; }
        private static string kab(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[235].component_data[0].calculation_function(rl)); }
        private static string kac(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[235].component_data[1].calculation_function(rl)); }
        private static string kad(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[235].component_data[2].calculation_function(rl)); }
        private static string kae(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[235].base_cooldown); }
        private static string kaf(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[235].base_global_cooldown); }
        private static Spell kag(Updatable owner, bool setup, int unique_id_override) { return new Spell_WindBeam(owner, setup, unique_id_override); }
        /// <summary>
        /// Both formulas start at 800. At level 10 the first gives 1600 and the second gives 1200.
        /// </summary>
        private static float kah(int rl) { return 800f + 80 * rl; }
        private static float kai(int rl) { return 800f + 40 * rl; }
        /// <summary>
        /// At level 10 the first formula gives 15 and the second gives 12.
        /// </summary>
        private static float kaj(int rl) { return 8f + .7f * rl; }
        private static float kak(int rl) { return 8f + .4f * rl; }
        private static float kal(int rl) { return 5.5f + .5f * rl; }
        private static float kam(int rl) { return 5.5f + .5f * rl; }
        private static string kan(int rl) { return MasterSpellObject.master_spell_list[179].name; }
        /// <summary>
        /// This group reads components in reverse order: 2, then 1, then 0.
        /// </summary>
        private static string kao(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[179].component_data[2].calculation_function(rl)); }
        private static string kap(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[179].component_data[1].calculation_function(rl)); }
        private static string kaq(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[179].component_data[0].calculation_function(rl)); }
        private static string kar(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[179].base_cooldown); }
        private static string kas(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[179].base_global_cooldown); }
        private static Spell kat(Updatable owner, bool setup, int unique_id_override) { return new Spell_MindSpike(owner, setup, unique_id_override); }
        /// <summary>
        /// Each rate starts at 0.9 and adds 0.07 per level. For example, level 10 gives 1.6.
        /// </summary>
        private static float kau(int rl) { return .9f + .07f * rl; }
        private static float kav(int rl) { return .9f + .07f * rl; }
        private static string kaw(int rl) { return MasterSpellObject.master_spell_list[24].name; }
        /// <summary>
        /// Damage, speed, knockback and size come from the bullet table entry and are not scaled by
        /// level. Only the component value uses the level.
        /// </summary>
        private static string kax(int rl) { return uber_Misc.ToString(MasterSpellObject.master_bullet_list[21].base_damage); }
        private static string kay(int rl) { return uber_Misc.ToString(MasterSpellObject.master_bullet_list[21].base_bullet_speed); }
        private static string kaz(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[24].component_data[0].calculation_function(rl)); }
        private static string kba(int rl) { return uber_Misc.ToString(MasterSpellObject.master_bullet_list[21].base_knockback); }
        private static string kbb(int rl) { return uber_Misc.ToString(MasterSpellObject.master_bullet_list[21].base_bullet_size); }
        private static string kbc(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[24].base_cooldown); }
        private static string kbd(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[24].base_global_cooldown); }
        private static Spell kbe(Updatable owner, bool setup, int unique_id_override) { return new Spell_ElectronShift(owner, setup, unique_id_override); }
        private static float kbf(int rl) { return 8f + .6f * rl; }
        private static float kbg(int rl) { return 8f + .6f * rl; }
        /// <summary>
        /// These formulas reach 0 at level 25. Nothing here clamps them, so higher levels give
        /// negative values.
        /// </summary>
        private static float kbh(int rl) { return 5f - .2f * rl; }
        private static float kbi(int rl) { return 5f - .2f * rl; }
        /// <summary>
        /// At level 10 the first formula gives 280 and the second gives 220.
        /// </summary>
        private static float kbj(int rl) { return 160f + 12 * rl; }
        private static float kbk(int rl) { return 160f + 6 * rl; }
        private static string kbl(int rl) { return MasterSpellObject.master_spell_list[246].name; }
        private static string kbm(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[246].component_data[0].calculation_function(rl)); }
        /// <summary>
        /// Index 2 is read before index 1 in this group.
        /// </summary>
        private static string kbn(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[246].component_data[2].calculation_function(rl)); }
        /// <summary>
        /// Knockback and size are fixed bullet table values, not level-scaled.
        /// </summary>
        private static string kbo(int rl) { return uber_Misc.ToString(MasterSpellObject.master_bullet_list[181].base_knockback); }
        private static string kbp(int rl) { return uber_Misc.ToString(MasterSpellObject.master_bullet_list[181].base_bullet_size); }
        private static string kbq(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[246].component_data[1].calculation_function(rl)); }
        private static string kbr(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[246].base_global_cooldown); }
        private static Spell kbs(Updatable owner, bool setup, int unique_id_override) { return new Spell_MagmaLazer(owner, setup, unique_id_override); }
        /// <summary>
        /// At level 10 the first formula gives 1.3 and the second gives 0.85.
        /// </summary>
        private static float kbt(int rl) { return .5f + .08f * rl; }
        private static float kbu(int rl) { return .5f + .035f * rl; }
        /// <summary>
        /// At level 10 the first formula gives 14.5 and the second gives 13.
        /// </summary>
        private static float kbv(int rl) { return 6.5f + .8f * rl; }
        private static float kbw(int rl) { return 6.5f + .65f * rl; }
        /// <summary>
        /// At level 10 the first formula gives 170 and the second gives 130.
        /// </summary>
        private static float kbx(int rl) { return 100f + 7f * rl; }
        private static float kby(int rl) { return 100f + 3f * rl; }
        private static string kbz(int rl) { return MasterSpellObject.master_spell_list[160].name; }
        private static string kca(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[160].component_data[1].calculation_function(rl)); }
        private static string kcb(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[160].component_data[2].calculation_function(rl)); }
        /// <summary>
        /// The bullet duration and knockback are read from the bullet entry, with no level input.
        /// </summary>
        private static string kcc(int rl) { return uber_Misc.ToString(MasterSpellObject.master_bullet_list[109].duration); }
        private static string kcd(int rl) { return uber_Misc.ToString(MasterSpellObject.master_bullet_list[109].base_knockback); }
        private static string kce(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[160].component_data[0].calculation_function(rl)); }
        private static string kcf(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[160].base_cooldown); }
        private static string kcg(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[160].base_global_cooldown); }
        private static Spell kch(Updatable owner, bool setup, int unique_id_override) { return new Spell_BitingEchoes(owner, setup, unique_id_override); }
        /// <summary>
        /// The slope is small: 0.002 per level. Level 100 gives 0.995, so the value stays under 1
        /// up to level 102.
        /// </summary>
        private static float kci(int rl) { return .795f + .002f * rl; }
        private static float kcj(int rl) { return .795f + .002f * rl; }
        /// <summary>
        /// At level 10 the first formula gives 5 and the second gives 4.
        /// </summary>
        private static float kck(int rl) { return 3f + .2f * rl; }
        private static float kcl(int rl) { return 3f + .1f * rl; }
        private static string kcm(int rl) { return MasterSpellObject.master_spell_list[197].name; }
        private static string kcn(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[197].component_data[1].calculation_function(rl)); }
        /// <summary>
        /// Speed, knockback and size are fixed bullet table values.
        /// </summary>
        private static string kco(int rl) { return uber_Misc.ToString(MasterSpellObject.master_bullet_list[141].base_bullet_speed); }
        private static string kcp(int rl) { return uber_Misc.ToString(MasterSpellObject.master_bullet_list[141].base_knockback); }
        private static string kcq(int rl) { return uber_Misc.ToString(MasterSpellObject.master_bullet_list[141].base_bullet_size); }
        private static string kcr(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[197].base_cooldown); }
        private static string kcs(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[197].base_global_cooldown); }
        private static string kct(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[197].component_data[0].calculation_function(rl)); }
        private static Spell kcu(Updatable owner, bool setup, int unique_id_override) { return new Spell_Sprint(owner, setup, unique_id_override); }
        /// <summary>
        /// At level 10 the first formula gives 4 and the second gives 3.
        /// </summary>
        private static float kcv(int rl) { return 2 + .2f * rl; }
        private static float kcw(int rl) { return 2 + .1f * rl; }
        private static string kcx(int rl) { return MasterSpellObject.master_spell_list[74].name; }
        private static string kcy(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[74].base_cooldown); }
        private static string kcz(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[74].base_global_cooldown); }
        /// <summary>
        /// Move speed comes from a buff entry and does not depend on level.
        /// </summary>
        private static string kda(int rl) { return uber_Misc.ToString(MasterSpellObject.master_buff_list[37].move_speed); }
        private static string kdb(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[74].component_data[0].calculation_function(rl)); }
        private static Spell kdc(Updatable owner, bool setup, int unique_id_override) { return new Spell_Stone(owner, setup, unique_id_override); }
        /// <summary>
        /// At level 10 the first formula gives 1.7 and the second gives 1.3.
        /// </summary>
        private static float kdd(int rl) { return .9f + .08f * rl; }
        private static float kde(int rl) { return .9f + .04f * rl; }
        private static string kdf(int rl) { return MasterSpellObject.master_spell_list[56].name; }
        private static string kdg(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[56].component_data[0].calculation_function(rl)); }
        /// <summary>
        /// This is a literal that ignores the level. Every level shows "10".
        /// </summary>
        private static string kdh(int rl) { return "10"; }
        private static string kdi(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[56].base_cooldown); }
        private static string kdj(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[56].base_global_cooldown); }
        private static Spell kdk(Updatable owner, bool setup, int unique_id_override) { return new Spell_AmethystGuardian(owner, setup, unique_id_override); }
        /// <summary>
        /// At level 10 the first formula gives 45 and the second gives 25.
        /// </summary>
        private static float kdl(int rl) { return 15f + 3 * rl; }
        private static float kdm(int rl) { return 15f + 1 * rl; }
        private static string kdn(int rl) { return MasterSpellObject.master_spell_list[224].name; }
        /// <summary>
        /// The component and both cooldowns in this group are read from spell entry 224.
        /// </summary>
        private static string kdo(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[224].component_data[0].calculation_function(rl)); }
        private static string kdp(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[224].base_cooldown); }
        private static string kdq(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[224].base_global_cooldown); }
    }
}
