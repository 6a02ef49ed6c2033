using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Runers.Collision;
using Runers.Enums;
using Runers.Objects;
using Runers.Objects.Bullets;
using Runers.Objects.Buffs;
using Runers.Objects.Creatures;
using Runers.Objects.Particles;
using Runers.Objects.Spells;
using Runers.Utilities;
using UberLibrary;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Media;
using UberLibrary.Physics;

namespace Runers.Utilities {
    public partial class SpellBulletLibrary285 {
        /// <summary>
        /// These text getters read the master tables each time they are called, so a tooltip
        /// reflects whatever the tables hold at that moment. The master lists must already be
        /// filled, and the cast enum value must be a valid index into them.
        /// </summary>
        static string jfk(int rl) {
 // component_data is indexed by position, not by name, so reordering a spell's components changes
 // which value this text shows. This spell reads slot 2.
 return uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellList.FrozenIcicle].component_data[2].calculation_function(rl)); ;}
        static string jfl(int rl) {
 // The bullet size is not scaled by rl here; the level argument only reaches values that go
 // through calculation_function.
 return uber_Misc.ToString(MasterSpellObject.master_bullet_list[(int)BulletList.FrozenIcicle].base_bullet_size); ;}
        static string jfm(int rl) {
 return uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellList.FrozenIcicle].component_data[0].calculation_function(rl)); ;}
        static string jfn(int rl) {
 return uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellList.FrozenIcicle].base_global_cooldown); ;}
        static string jfo(int rl) {
 // This is a fixed literal. It does not follow the tables, so a tuning change elsewhere will not
 // update it.
 return "4"; ;}
        /// <summary>
        /// A spell factory: it builds a new instance on each call, and owner, setup and
        /// unique_id_override are passed through unchanged.
        /// </summary>
        static Spell jfp(Updatable owner, bool setup, int unique_id_override) {
 return new Spell_AquaDevils(owner, setup, unique_id_override); ;}
        /// <summary>
        /// Linear in rl: rl 0 gives 9, rl 4 gives 11. The next method uses the same formula.
        /// </summary>
        static float jfq(int rl) {
 return 9f + 0.5f * (float)(rl); ;}
        static float jfr(int rl) {
 return 9f + 0.5f * (float)(rl); ;}
        /// <summary>
        /// Rounded after scaling: rl 3 gives 8 + 1.2 = 9.2, which is then passed through
        /// uber_Misc.Round.
        /// </summary>
        static float jfs(int rl) {
 return uber_Misc.Round(8f + 0.4f * (float)(rl)); ;}
        static float jft(int rl) {
 return uber_Misc.Round(8f + 0.4f * (float)(rl)); ;}
        static float jfu(int rl) {
 return 7f + 0.5f * (float)(rl); ;}
        static float jfv(int rl) {
 return 7f + 0.5f * (float)(rl); ;}
        static string jfw(int rl) {
 return MasterSpellObject.master_spell_list[(int)SpellList.IceShards].name; ;}
        static string jfx(int rl) {
 return uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellList.IceShards].component_data[0].calculation_function(rl)); ;}
        static string jfy(int rl) {
 return uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellList.IceShards].component_data[2].calculation_function(rl)); ;}
        static string jfz(int rl) {
 return uber_Misc.ToString(MasterSpellObject.master_bullet_list[(int)BulletList.IceShard].base_knockback); ;}
        static string jga(int rl) {
 return uber_Misc.ToString(MasterSpellObject.master_bullet_list[(int)BulletList.IceShard].base_bullet_size); ;}
        static string jgb(int rl) {
 return uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellList.IceShards].base_cooldown); ;}
        static string jgc(int rl) {
 return uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellList.IceShards].base_global_cooldown); ;}
        static string jgd(int rl) {
 return uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellList.IceShards].component_data[1].calculation_function(rl)); ;}
        static Spell jge(Updatable owner, bool setup, int unique_id_override) {
 return new Spell_PrismaticDevil(owner, setup, unique_id_override); ;}
        static void jgf(Buff b) {
}
        static void jgg(Buff b) {
}
        /// <summary>
        /// The two formulas in this pair share a base but not a slope. At rl 5 this gives 3.5 and
        /// the next one gives 3.
        /// </summary>
        static float jgh(int rl) {
 return 2f + 0.3f * (float)(rl); ;}
        static float jgi(int rl) {
 return 2f + 0.2f * (float)(rl); ;}
        static string jgj(int rl) {
 return MasterSpellObject.master_spell_list[(int)SpellList.ElementalStoneSpell].name; ;}
        static string jgk(int rl) {
 return uber_Misc.ToString(MasterSpellObject.master_bullet_list[(int)BulletList.ElementalStone].base_damage); ;}
        static string jgl(int rl) {
 return uber_Misc.ToString(MasterSpellObject.master_bullet_list[(int)BulletList.ElementalStone].base_bullet_speed); ;}
        static string jgm(int rl) {
 return uber_Misc.ToString(MasterSpellObject.master_bullet_list[(int)BulletList.ElementalStone].duration); ;}
        static string jgn(int rl) {
 return uber_Misc.ToString(MasterSpellObject.master_bullet_list[(int)BulletList.ElementalStone].base_knockback); ;}
        static string jgo(int rl) {
 return uber_Misc.ToString(MasterSpellObject.master_bullet_list[(int)BulletList.ElementalStone].base_bullet_size); ;}
        static string jgp(int rl) {
 return uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellList.ElementalStoneSpell].base_cooldown); ;}
        static string jgq(int rl) {
 return uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellList.ElementalStoneSpell].base_global_cooldown); ;}
        static string jgr(int rl) {
 return uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellList.ElementalStoneSpell].component_data[0].calculation_function(rl)); ;}
        static Spell jgs(Updatable owner, bool setup, int unique_id_override) {
 return new Spell_Rain(owner, setup, unique_id_override); ;}
        /// <summary>
        /// The arithmetic is done in int and then widened to float, so only whole steps of 40
        /// occur: rl 5 gives 1000.
        /// </summary>
        static float jgt(int rl) {
 return 800 + 40 * rl; ;}
        static float jgu(int rl) {
 return 800 + 40 * rl; ;}
        /// <summary>
        /// This value falls as rl rises: rl 10 gives 3, and it reaches 0 at rl 20. Any higher rl
        /// gives a negative result, because nothing here clamps it.
        /// </summary>
        static float jgv(int rl) {
 return 6f - 0.3f * (float)(rl); ;}
        static float jgw(int rl) {
 return 6f - 0.3f * (float)(rl); ;}
        static string jgx(int rl) {
 return MasterSpellObject.master_spell_list[(int)SpellList.SpiritController].name; ;}
        static string jgy(int rl) {
 return uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellList.SpiritController].component_data[0].calculation_function(rl)); ;}
        static string jgz(int rl) {
 return uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellList.SpiritController].base_cooldown); ;}
        static string jha(int rl) {
 return uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellList.SpiritController].base_global_cooldown); ;}
        static string jhb(int rl) {
 return uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellList.SpiritController].component_data[0].calculation_function(rl)); ;}
        static string jhc(int rl) {
 return uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellList.SpiritController].component_data[1].calculation_function(rl)); ;}
        static Spell jhd(Updatable owner, bool setup, int unique_id_override) {
 return new Spell_SpiritSorcerer(owner, setup, unique_id_override); ;}
        /// <summary>
        /// This value decreases with rl: rl 10 gives 10. It crosses zero between rl 26 and rl 27,
        /// and it is not clamped.
        /// </summary>
        static float jhe(int rl) {
 return 16f - 0.6f * (float)(rl); ;}
        static float jhf(int rl) {
 return 16f - 0.6f * (float)(rl); ;}
        static string jhg(int rl) {
 return MasterSpellObject.master_spell_list[(int)SpellList.Sandstorm].name; ;}
        static string jhh(int rl) {
 // This is a fixed literal and is not read from the Sandstorm tables.
 return "7.5"; ;}
        static string jhi(int rl) {
 return uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellList.Sandstorm].component_data[0].calculation_function(rl)); ;}
        static string jhj(int rl) {
 return uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellList.Sandstorm].base_global_cooldown); ;}
        static string jhk(int rl) {
 return ""; ;}
        static Spell jhl(Updatable owner, bool setup, int unique_id_override) {
 return new Spell_Sandstorm(owner, setup, unique_id_override); ;}
        static float jhm(int rl) {
 return 2.2f + 0.1f * (float)(rl); ;}
        static float jhn(int rl) {
 return 2.2f + 0.1f * (float)(rl); ;}
        static float jho(int rl) {
 return 0.75f + 0.05f * (float)(rl); ;}
        static float jhp(int rl) {
 return 0.75f + 0.05f * (float)(rl); ;}
        static string jhq(int rl) {
 return MasterSpellObject.master_spell_list[(int)SpellList.Exclamation].name; ;}
        static string jhr(int rl) {
 return uber_Misc.ToString(MasterSpellObject.master_buff_placer_list[(int)BuffPlacerList.Exclamation].duration); ;}
        static string jhs(int rl) {
 return uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellList.Exclamation].component_data[0].calculation_function(rl)); ;}
        static string jht(int rl) {
 return uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellList.Exclamation].base_cooldown); ;}
        static string jhu(int rl) {
 return uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellList.Exclamation].base_global_cooldown); ;}
        static string jhv(int rl) {
 return uber_Misc.ToString(MasterSpellObject.master_buff_placer_list[(int)BuffPlacerList.Exclamation].base_move_speed); ;}
        /// <summary>
        /// The value is multiplied by ten and suffixed with "/" plus the localized seconds
        /// abbreviation. A component value of 0.5 therefore displays as 5 followed by the slash and
        /// that abbreviation.
        /// </summary>
        static string jhw(int rl) {
 return uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellList.Exclamation].component_data[1].calculation_function(rl) * 10f) + "/" + GameText.StringSecondAbbreviation; ;}
        static Spell jhx(Updatable owner, bool setup, int unique_id_override) {
 return new Spell_FleetingFortune(owner, setup, unique_id_override); ;}
        /// <summary>
        /// This value decreases with rl: rl 10 gives 28. It would reach zero only at about rl 33.
        /// </summary>
        static float jhy(int rl) {
 return 40f - 1.2f * (float)(rl); ;}
        static float jhz(int rl) {
 return 40f - 1.2f * (float)(rl); ;}
        /// <summary>
        /// This pair differs only in slope. At rl 10 this gives 1.6 and the next one gives 1.2.
        /// </summary>
        static float jia(int rl) {
 return 1.1f + 0.05f * (float)(rl); ;}
        static float jib(int rl) {
 return 1.1f + 0.01f * (float)(rl); ;}
        static float jic(int rl) {
 return 1.1f + 0.05f * (float)(rl); ;}
        static float jid(int rl) {
 return 1.1f + 0.01f * (float)(rl); ;}
        static string jie(int rl) {
 return MasterSpellObject.master_spell_list[(int)SpellList.Evasion].name; ;}
        static string jif(int rl) {
 return uber_Misc.ToString(MasterSpellObject.master_buff_placer_list[(int)BuffPlacerList.Evasion].duration); ;}
        static string jig(int rl) {
 return uber_Misc.ToString(MasterSpellObject.master_buff_placer_list[(int)BuffPlacerList.Evasion].size); ;}
        static string jih(int rl) {
 return uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellList.Evasion].base_cooldown); ;}
        static string jii(int rl) {
 return uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellList.Evasion].base_global_cooldown); ;}
        static string jij(int rl) {
 return uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellList.Evasion].component_data[0].calculation_function(rl)); ;}
        static string jik(int rl) {
 return uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellList.Evasion].component_data[1].calculation_function(rl)); ;}
        static string jil(int rl) {
 return uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellList.Evasion].component_data[2].calculation_function(rl)); ;}
        static string jim(int rl) {
 return uber_Misc.ToString(MasterSpellObject.master_buff_list[(int)BuffList.Evasion].damage_output); ;}
        static string jin(int rl) {
 return uber_Misc.ToString(MasterSpellObject.master_buff_list[(int)BuffList.Evasion].knockback); ;}
        static Spell jio(Updatable owner, bool setup, int unique_id_override) {
 return new Spell_DarkFront(owner, setup, unique_id_override); ;}
        static float jip(int rl) {
 return 20f + 1f * (float)(rl); ;}
        static float jiq(int rl) {
 return 20f + 1f * (float)(rl); ;}
        static float jir(int rl) {
 return 1f + 0.1f * (float)(rl); ;}
        static float jis(int rl) {
 return 1f + 0.1f * (float)(rl); ;}
        /// <summary>
        /// This one loses 1 per level and the next loses 2. At rl 10 they give 40 and 30, and the
        /// second reaches 0 at rl 25.
        /// </summary>
        static float jit(int rl) {
 return 50f - 1f * (float)(rl); ;}
        static float jiu(int rl) {
 return 50f - 2f * (float)(rl); ;}
        static string jiv(int rl) {
 return MasterSpellObject.master_spell_list[(int)SpellList.Rest].name; ;}
        static string jiw(int rl) {
 return uber_Misc.ToString(MasterSpellObject.master_buff_placer_list[(int)BuffPlacerList.Rest].duration); ;}
        static string jix(int rl) {
 return uber_Misc.ToString(MasterSpellObject.master_buff_placer_list[(int)BuffPlacerList.Rest].size); ;}
        static string jiy(int rl) {
 return uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellList.Rest].base_cooldown); ;}
        static string jiz(int rl) {
 return uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellList.Rest].base_global_cooldown); ;}
        static string jja(int rl) {
 return uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellList.Rest].component_data[2].calculation_function(rl)); ;}
        /// <summary>
        /// This is shown as a rate, using the same ×10 and "/" plus seconds-abbreviation format as
        /// the other rate texts.
        /// </summary>
        static string jjb(int rl) {
 return uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellList.Rest].component_data[1].calculation_function(rl) * 10f) + "/" + GameText.StringSecondAbbreviation; ;}
        static string jjc(int rl) {
 return uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellList.Rest].component_data[0].calculation_function(rl)); ;}
        static Spell jjd(Updatable owner, bool setup, int unique_id_override) {
 return new Spell_SteamBlast(owner, setup, unique_id_override); ;}
        /// <summary>
        /// Each pair here shares a base value. The first of each pair grows faster: at rl 5 this
        /// gives 5.5 and the next gives 5.
        /// </summary>
        static float jje(int rl) {
 return 4f + 0.3f * (float)(rl); ;}
        static float jjf(int rl) {
 return 4f + 0.2f * (float)(rl); ;}
        static float jjg(int rl) {
 return 7f + 0.8f * (float)(rl); ;}
        static float jjh(int rl) {
 return 7f + 0.8f * (float)(rl); ;}
        static float jji(int rl) {
 return 6f + 0.4f * (float)(rl); ;}
        static float jjj(int rl) {
 return 6f + 0.2f * (float)(rl); ;}
        static string jjk(int rl) {
 return MasterSpellObject.master_spell_list[(int)SpellList.Gust].name; ;}
        static string jjl(int rl) {
 return uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellList.Gust].component_data[2].calculation_function(rl)); ;}
        static string jjm(int rl) {
 return uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellList.Gust].component_data[0].calculation_function(rl)); ;}
        static string jjn(int rl) {
 return uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellList.Gust].base_cooldown); ;}
        static string jjo(int rl) {
 return uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellList.Gust].base_global_cooldown); ;}
        /// <summary>
        /// This reads the move speed of the EcplipseThroWind buff placer, not a Gust entry, so
        /// changes to that placer also change this text.
        /// </summary>
        static string jjp(int rl) {
 return uber_Misc.ToString(MasterSpellObject.master_buff_placer_list[(int)BuffPlacerList.EcplipseThroWind].base_move_speed); ;}
        static string jjq(int rl) {
 return uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellList.Gust].component_data[1].calculation_function(rl)); ;}
        static Spell jjr(Updatable owner, bool setup, int unique_id_override) {
 return new Spell_FreezingRain(owner, setup, unique_id_override); ;}
        /// <summary>
        /// rl 10 gives 0.8 + 0.8 = 1.6. The next method uses the same formula.
        /// </summary>
        static float jjs(int rl) {
 return 0.8f + 0.08f * (float)(rl); ;}
        static float jjt(int rl) {
 return 0.8f + 0.08f * (float)(rl); ;}
        static float jju(int rl) {
 return 3f + 0.2f * (float)(rl); ;}
        static float jjv(int rl) {
 return 3f + 0.1f * (float)(rl); ;}
        static float jjw(int rl) {
 return 7f + 0.8f * (float)(rl); ;}
        static float jjx(int rl) {
 return 7f + 0.4f * (float)(rl); ;}
        static string jjy(int rl) {
 return MasterSpellObject.master_spell_list[(int)SpellList.Swiftness].name; ;}
        static string jjz(int rl) {
 return uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellList.Swiftness].component_data[1].calculation_function(rl)); ;}
        static string jka(int rl) {
 return uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellList.Swiftness].base_cooldown); ;}
        static string jkb(int rl) {
 return uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellList.Swiftness].base_global_cooldown); ;}
        static string jkc(int rl) {
 return uber_Misc.ToString(MasterSpellObject.master_buff_placer_list[(int)BuffPlacerList.Swiftness].base_move_speed); ;}
        /// <summary>
        /// This uses component slot 0, unlike the plain number texts for this spell, which use
        /// slots 1 and 2. It is formatted as a rate with ×10 and "/" plus the seconds abbreviation.
        /// </summary>
        static string jkd(int rl) {
 return uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellList.Swiftness].component_data[0].calculation_function(rl) * 10f) + "/" + GameText.StringSecondAbbreviation; ;}
        /// <summary>
        /// This reads the buff's own move_speed, which is separate from the placer's
        /// base_move_speed shown by the method above.
        /// </summary>
        static string jke(int rl) {
 return uber_Misc.ToString(MasterSpellObject.master_buff_list[(int)BuffList.Swiftness].move_speed); ;}
        static string jkf(int rl) {
 return uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellList.Swiftness].component_data[2].calculation_function(rl)); ;}
        static Spell jkg(Updatable owner, bool setup, int unique_id_override) {
 return new Spell_MagmaPit(owner, setup, unique_id_override); ;}
        static float jkh(int rl) {
 return 2.2f + 0.3f * (float)(rl); ;}
        static float jki(int rl) {
 return 2.2f + 0.1f * (float)(rl); ;}
        static float jkj(int rl) {
 return 0.65f + 0.05f * (float)(rl); ;}
        static float jkk(int rl) {
 return 0.65f + 0.05f * (float)(rl); ;}
        static string jkl(int rl) {
 return MasterSpellObject.master_spell_list[(int)SpellList.RebuildInternalOrgans].name; ;}
        /// <summary>
        /// This reads the TearyEyes placer's duration, not a RebuildInternalOrgans entry.
        /// </summary>
        static string jkm(int rl) {
 return uber_Misc.ToString(MasterSpellObject.master_buff_placer_list[(int)BuffPlacerList.TearyEyes].duration); ;}
        static string jkn(int rl) {
 return uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellList.RebuildInternalOrgans].component_data[0].calculation_function(rl)); ;}
        static string jko(int rl) {
 return uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellList.RebuildInternalOrgans].base_cooldown); ;}
        static string jkp(int rl) {
 return uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellList.RebuildInternalOrgans].base_global_cooldown); ;}
        static string jkq(int rl) {
 return uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellList.RebuildInternalOrgans].component_data[1].calculation_function(rl) * 10f) + "/" + GameText.StringSecondAbbreviation; ;}
        static Spell jkr(Updatable owner, bool setup, int unique_id_override) {
 return new Spell_Howl(owner, setup, unique_id_override); ;}
        static float jks(int rl) {
 return 9f + 0.7f * (float)(rl); ;}
        static float jkt(int rl) {
 return 9f + 0.3f * (float)(rl); ;}
        static float jku(int rl) {
 return 0.5f + 0.05f * (float)(rl); ;}
        static float jkv(int rl) {
 return 0.5f + 0.05f * (float)(rl); ;}
        static float jkw(int rl) {
 return 1.3f + 0.04f * (float)(rl); ;}
        static float jkx(int rl) {
 return 1.3f + 0.02f * (float)(rl); ;}
        static string jky(int rl) {
 return MasterSpellObject.master_spell_list[(int)SpellList.Execution].name; ;}
        /// <summary>
        /// This reads the Revelation placer's duration. jlf below returns the same field, so the
        /// two texts always match.
        /// </summary>
        static string jkz(int rl) {
 return uber_Misc.ToString(MasterSpellObject.master_buff_placer_list[(int)BuffPlacerList.Revelation].duration); ;}
        static string jla(int rl) {
 return uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellList.Execution].component_data[0].calculation_function(rl)); ;}
        static string jlb(int rl) {
 return uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellList.Execution].base_cooldown); ;}
        static string jlc(int rl) {
 return uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellList.Execution].base_global_cooldown); ;}
        static string jld(int rl) {
 return uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellList.Execution].component_data[1].calculation_function(rl) * 10f) + "/" + GameText.StringSecondAbbreviation; ;}
        static string jle(int rl) {
 return uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellList.Execution].component_data[2].calculation_function(rl)); ;}
        static string jlf(int rl) {
 return uber_Misc.ToString(MasterSpellObject.master_buff_placer_list[(int)BuffPlacerList.Revelation].duration); ;}
        static Spell jlg(Updatable owner, bool setup, int unique_id_override) {
 return new Spell_Torture(owner, setup, unique_id_override); ;}
        /// <summary>
        /// Both formulas start at 70. At rl 10 this gives 130 and the next one gives 100.
        /// </summary>
        static float jlh(int rl) {
 return 70f + 6f * (float)(rl); ;}
        static float jli(int rl) {
 return 70f + 3f * (float)(rl); ;}
        static float jlj(int rl) {
 return 1.5f + 0.3f * (float)(rl); ;}
        static float jlk(int rl) {
 return 1.5f + 0.1f * (float)(rl); ;}
    }
}
