namespace Runers.Utilities
{
    public partial class SpellBulletLibrary285
    {
        /// <summary>
        /// Reads fixed values from the master spell table at index 171, so the result does not
        /// depend on rl; only the component value below scales with level.
        /// </summary>
        private static string jrp(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[171].base_cooldown);
        }
        private static string jrq(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[171].base_global_cooldown);
        }
        private static string jrr(int rl)
        {
            // Passing rl lets the component's own calculation function produce the level-scaled
            // figure, so this text changes with level while the cooldown text above does not.
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[171].component_data[0].calculation_function(rl));
        }
        /// <summary>
        /// Spell factory: returns a new instance each call, forwarding owner, setup and
        /// unique_id_override unchanged to the constructor.
        /// </summary>
        private static Runers.Objects.Spell jrs(Runers.Objects.Updatable owner, bool setup, int unique_id_override)
        {
            return new Runers.Objects.Spells.Spell_ObsidianCloud(owner, setup, unique_id_override);
        }
        /// <summary>
        /// Grows by 1.2 per level from a base of 12, e.g. rl = 5 gives 12 + 6 = 18.
        /// </summary>
        private static float jrt(int rl)
        {
            return 12f + (1.2f * rl);
        }
        /// <summary>
        /// Same base as the previous function but half the step, e.g. rl = 5 gives 12 + 3 = 15.
        /// </summary>
        private static float jru(int rl)
        {
            return 12f + (0.6f * rl);
        }
        private static float jrv(int rl)
        {
            return 1f + (0.1f * rl);
        }
        private static float jrw(int rl)
        {
            return 1f + (0.05f * rl);
        }
        /// <summary>
        /// Falls with level and crosses zero past rl = 21 (15 - 0.7 * 22 = -0.4); nothing here
        /// clamps it, so callers must keep rl in range.
        /// </summary>
        private static float jrx(int rl)
        {
            return 15f - (0.7f * rl);
        }
        /// <summary>
        /// Shallower fall than the previous function, reaching zero only past rl = 37 (15 - 0.4 *
        /// 38 = -0.2).
        /// </summary>
        private static float jry(int rl)
        {
            return 15f - (0.4f * rl);
        }
        private static string jrz(int rl)
        {
            return Runers.Objects.MasterSpellObject.master_spell_list[219].name;
        }
        private static string jsa(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[219].component_data[0].calculation_function(rl));
        }
        /// <summary>
        /// Uses component index 2 while the next functions use 1 and 0; the index picks which
        /// component value is shown, so reordering component_data changes every such text.
        /// </summary>
        private static string jsb(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[219].component_data[2].calculation_function(rl));
        }
        private static string jsc(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[219].base_global_cooldown);
        }
        private static string jsd(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[219].component_data[1].calculation_function(rl));
        }
        private static Runers.Objects.Spell jse(Runers.Objects.Updatable owner, bool setup, int unique_id_override)
        {
            return new Runers.Objects.Spells.Spell_CombustionZone(owner, setup, unique_id_override);
        }
        private static float jsf(int rl)
        {
            return 12f + (1.2f * rl);
        }
        private static float jsg(int rl)
        {
            return 12f + (0.6f * rl);
        }
        private static float jsh(int rl)
        {
            // Shrinks by 0.15 per level and reaches zero at rl = 20 (3 - 0.15 * 20 = 0), going
            // negative beyond that.
            return 3f - (0.15f * rl);
        }
        private static float jsi(int rl)
        {
            return 3f - (0.15f * rl);
        }
        private static float jsj(int rl)
        {
            return 1f + (0.05f * rl);
        }
        private static float jsk(int rl)
        {
            return 1f + (0.05f * rl);
        }
        private static string jsl(int rl)
        {
            return Runers.Objects.MasterSpellObject.master_spell_list[233].name;
        }
        private static string jsm(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[233].component_data[0].calculation_function(rl));
        }
        /// <summary>
        /// The component value is multiplied by 10 and followed by "/" and the seconds
        /// abbreviation, e.g. a value of 0.5 is shown as 5 per second.
        /// </summary>
        private static string jsn(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[233].component_data[2].calculation_function(rl) * 10) + "/" + GameText.StringSecondAbbreviation;
        }
        /// <summary>
        /// Reads the buff placer table at index 40, not the spell table, so this duration is fixed
        /// and ignores rl.
        /// </summary>
        private static string jso(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_buff_placer_list[40].duration);
        }
        private static string jsp(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[233].base_cooldown);
        }
        private static string jsq(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[233].base_global_cooldown);
        }
        private static string jsr(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[233].component_data[1].calculation_function(rl));
        }
        private static Runers.Objects.Spell jss(Runers.Objects.Updatable owner, bool setup, int unique_id_override)
        {
            return new Runers.Objects.Spells.Spell_Vacuum(owner, setup, unique_id_override);
        }
        /// <summary>
        /// Grows by 4 per level from 60, e.g. rl = 10 gives 100.
        /// </summary>
        private static float jst(int rl)
        {
            return 60f + (4f * rl);
        }
        private static float jsu(int rl)
        {
            return 60f + (4f * rl);
        }
        /// <summary>
        /// Step of 0.5 per level, while the next function uses 0.4; at rl = 10 they give 9 and 8.
        /// </summary>
        private static float jsv(int rl)
        {
            return 4f + (0.5f * rl);
        }
        private static float jsw(int rl)
        {
            return 4f + (0.4f * rl);
        }
        private static string jsx(int rl)
        {
            return Runers.Objects.MasterSpellObject.master_spell_list[52].name;
        }
        /// <summary>
        /// Buff placer index 2 supplies the duration shown for spell 52; the two tables use
        /// separate indexes.
        /// </summary>
        private static string jsy(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_buff_placer_list[2].duration);
        }
        private static string jsz(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[52].base_cooldown);
        }
        private static string jta(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[52].base_global_cooldown);
        }
        private static string jtb(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[52].component_data[1].calculation_function(rl));
        }
        private static string jtc(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[52].component_data[0].calculation_function(rl));
        }
        private static Runers.Objects.Spell jtd(Runers.Objects.Updatable owner, bool setup, int unique_id_override)
        {
            return new Runers.Objects.Spells.Spell_Blowout(owner, setup, unique_id_override);
        }
        /// <summary>
        /// Large base of 150 with a step of 10, e.g. rl = 3 gives 180.
        /// </summary>
        private static float jte(int rl)
        {
            return 150f + (10f * rl);
        }
        private static float jtf(int rl)
        {
            return 150f + (10f * rl);
        }
        /// <summary>
        /// Fractional step: rl = 10 gives 2.3 + 1.3 = 3.6.
        /// </summary>
        private static float jtg(int rl)
        {
            return 2.3f + (0.13f * rl);
        }
        private static float jth(int rl)
        {
            return 2.3f + (0.13f * rl);
        }
        /// <summary>
        /// The next function halves this step, so at rl = 10 this gives 22 against 17.
        /// </summary>
        private static float jti(int rl)
        {
            return 12f + (1f * rl);
        }
        private static float jtj(int rl)
        {
            return 12f + (0.5f * rl);
        }
        private static string jtk(int rl)
        {
            return Runers.Objects.MasterSpellObject.master_spell_list[120].name;
        }
        private static string jtl(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_buff_placer_list[17].duration);
        }
        private static string jtm(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[120].base_cooldown);
        }
        private static string jtn(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[120].base_global_cooldown);
        }
        /// <summary>
        /// Component 1 is read before component 0 here; the order of these functions does not have
        /// to match the order of component_data.
        /// </summary>
        private static string jto(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[120].component_data[1].calculation_function(rl));
        }
        private static string jtp(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[120].component_data[0].calculation_function(rl));
        }
        private static string jtq(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[120].component_data[2].calculation_function(rl));
        }
        private static Runers.Objects.Spell jtr(Runers.Objects.Updatable owner, bool setup, int unique_id_override)
        {
            return new Runers.Objects.Spells.Spell_Pusher(owner, setup, unique_id_override);
        }
        private static float jts(int rl)
        {
            return 0.6f + (0.05f * rl);
        }
        private static float jtt(int rl)
        {
            return 0.6f + (0.05f * rl);
        }
        private static float jtu(int rl)
        {
            return 5f + (0.4f * rl);
        }
        private static float jtv(int rl)
        {
            return 5f + (0.4f * rl);
        }
        private static string jtw(int rl)
        {
            return Runers.Objects.MasterSpellObject.master_spell_list[48].name;
        }
        /// <summary>
        /// Damage, speed and duration for this spell come from bullet table entry 18 and are fixed
        /// values that ignore rl.
        /// </summary>
        private static string jtx(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_bullet_list[18].base_damage);
        }
        private static string jty(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_bullet_list[18].base_bullet_speed);
        }
        private static string jtz(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_bullet_list[18].duration);
        }
        private static string jua(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[48].component_data[1].calculation_function(rl));
        }
        private static string jub(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[48].component_data[0].calculation_function(rl));
        }
        private static string juc(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[48].base_cooldown);
        }
        private static string jud(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[48].base_global_cooldown);
        }
        private static Runers.Objects.Spell jue(Runers.Objects.Updatable owner, bool setup, int unique_id_override)
        {
            return new Runers.Objects.Spells.Spell_StaticArrow(owner, setup, unique_id_override);
        }
        private static float juf(int rl)
        {
            return 4f + (0.3f * rl);
        }
        private static float jug(int rl)
        {
            return 4f + (0.15f * rl);
        }
        /// <summary>
        /// Falls by 0.03 per level, e.g. rl = 10 gives 0.7; it stays positive only while rl is
        /// below about 33.
        /// </summary>
        private static float juh(int rl)
        {
            return 1f - (0.03f * rl);
        }
        private static float jui(int rl)
        {
            return 1f - (0.03f * rl);
        }
        /// <summary>
        /// A very small step: rl = 10 gives 1.1 + 0.1 = 1.2.
        /// </summary>
        private static float juj(int rl)
        {
            return 1.1f + (0.01f * rl);
        }
        private static float juk(int rl)
        {
            return 1.1f + (0.01f * rl);
        }
        private static string jul(int rl)
        {
            return Runers.Objects.MasterSpellObject.master_spell_list[175].name;
        }
        private static string jum(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[175].component_data[0].calculation_function(rl));
        }
        /// <summary>
        /// Spell 175 draws its text from three tables: bullet entry 124, buff entry 128 and its own
        /// components. Each index must stay in step with its table.
        /// </summary>
        private static string jun(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_bullet_list[124].base_bullet_speed);
        }
        private static string juo(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_bullet_list[124].duration);
        }
        private static string jup(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_bullet_list[124].base_knockback);
        }
        private static string juq(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[175].component_data[1].calculation_function(rl));
        }
        private static string jur(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[175].base_global_cooldown);
        }
        private static string jus(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_buff_list[128].buff_duration);
        }
        private static string jut(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[175].component_data[2].calculation_function(rl));
        }
        private static Runers.Objects.Spell juu(Runers.Objects.Updatable owner, bool setup, int unique_id_override)
        {
            return new Runers.Objects.Spells.Spell_Root(owner, setup, unique_id_override);
        }
        /// <summary>
        /// Falls by 0.015 per level from 0.2 and reaches zero between rl = 13 (0.005) and rl = 14
        /// (-0.01).
        /// </summary>
        private static float juv(int rl)
        {
            return 0.2f - (0.015f * rl);
        }
        private static float juw(int rl)
        {
            return 0.2f - (0.015f * rl);
        }
        /// <summary>
        /// Falls by 0.3 per level and goes negative past rl = 16 (5 - 0.3 * 17 = -0.1).
        /// </summary>
        private static float jux(int rl)
        {
            return 5f - (0.3f * rl);
        }
        private static float juy(int rl)
        {
            return 5f - (0.3f * rl);
        }
        /// <summary>
        /// The step is +0.4 here, while the next function falls by 0.2 from the same base of 5; at
        /// rl = 5 they give 7 and 4.
        /// </summary>
        private static float juz(int rl)
        {
            return 5f + (0.4f * rl);
        }
        private static float jva(int rl)
        {
            return 5f - (0.2f * rl);
        }
        private static string jvb(int rl)
        {
            return Runers.Objects.MasterSpellObject.master_spell_list[84].name;
        }
        private static string jvc(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[84].base_cooldown);
        }
        private static string jvd(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[84].base_global_cooldown);
        }
        private static string jve(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[84].component_data[0].calculation_function(rl));
        }
        /// <summary>
        /// Density is a fixed value from buff entry 21 and ignores rl, like the buff duration after
        /// it.
        /// </summary>
        private static string jvf(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_buff_list[21].density);
        }
        private static string jvg(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_buff_list[21].buff_duration);
        }
        private static string jvh(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[84].component_data[1].calculation_function(rl));
        }
        private static string jvi(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[84].component_data[2].calculation_function(rl));
        }
        private static Runers.Objects.Spell jvj(Runers.Objects.Updatable owner, bool setup, int unique_id_override)
        {
            return new Runers.Objects.Spells.Spell_Fortify(owner, setup, unique_id_override);
        }
        /// <summary>
        /// Falls by 0.04 per level and reaches zero past rl = 12 (0.5 - 0.04 * 13 = -0.02).
        /// </summary>
        private static float jvk(int rl)
        {
            return 0.5f - (0.04f * rl);
        }
        private static float jvl(int rl)
        {
            return 0.5f - (0.04f * rl);
        }
        /// <summary>
        /// Step of 1 per level, while the next function uses 0.4; at rl = 5 they give 10 and 7.
        /// </summary>
        private static float jvm(int rl)
        {
            return 5f + (1f * rl);
        }
        private static float jvn(int rl)
        {
            return 5f + (0.4f * rl);
        }
        private static float jvo(int rl)
        {
            return 0.5f + (0.05f * rl);
        }
        private static float jvp(int rl)
        {
            return 0.5f + (0.05f * rl);
        }
        private static string jvq(int rl)
        {
            return Runers.Objects.MasterSpellObject.master_spell_list[226].name;
        }
        private static string jvr(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[226].base_cooldown);
        }
        private static string jvs(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[226].base_global_cooldown);
        }
        private static string jvt(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[226].component_data[0].calculation_function(rl));
        }
        private static string jvu(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[226].component_data[1].calculation_function(rl));
        }
        private static string jvv(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_buff_list[155].buff_duration);
        }
        private static string jvw(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[226].component_data[2].calculation_function(rl));
        }
        private static Runers.Objects.Spell jvx(Runers.Objects.Updatable owner, bool setup, int unique_id_override)
        {
            return new Runers.Objects.Spells.Spell_UnstableStrength(owner, setup, unique_id_override);
        }
        /// <summary>
        /// Fills slot 0 of the buff's icon descriptions with its current damage_output, formatted
        /// by RuneModLibrary as a percentage string. It must run again whenever damage_output
        /// changes, or the shown text goes stale. It writes to the buff_data object that b refers
        /// to.
        /// </summary>
        private static void jvy(Runers.Objects.Buff b)
        {
            b.buff_data.icon_descriptions[0] = string.Format(GameText.SpellUnstableStrengthBuffDescription, RuneModLibrary.ConvertFloatToStringPercentDistance(b.damage_output));
        }
        /// <summary>
        /// Grows by 0.02 per level from 1.1, e.g. rl = 5 gives 1.2.
        /// </summary>
        private static float jvz(int rl)
        {
            return 1.1f + (0.02f * rl);
        }
        private static float jwa(int rl)
        {
            return 1.1f + (0.02f * rl);
        }
        /// <summary>
        /// Grows by 0.5 per level from 9, e.g. rl = 4 gives 11.
        /// </summary>
        private static float jwb(int rl)
        {
            return 9f + (0.5f * rl);
        }
        private static float jwc(int rl)
        {
            return 9f + (0.5f * rl);
        }
        private static float jwd(int rl)
        {
            return 0.5f + (0.05f * rl);
        }
        private static float jwe(int rl)
        {
            return 0.5f + (0.05f * rl);
        }
        private static string jwf(int rl)
        {
            return Runers.Objects.MasterSpellObject.master_spell_list[201].name;
        }
        private static string jwg(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[201].base_cooldown);
        }
        private static string jwh(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[201].base_global_cooldown);
        }
        private static string jwi(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[201].component_data[1].calculation_function(rl));
        }
        private static string jwj(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[201].component_data[0].calculation_function(rl));
        }
        private static string jwk(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[201].component_data[2].calculation_function(rl));
        }
        private static Runers.Objects.Spell jwl(Runers.Objects.Updatable owner, bool setup, int unique_id_override)
        {
            return new Runers.Objects.Spells.Spell_MudSlide(owner, setup, unique_id_override);
        }
        private static float jwm(int rl)
        {
            return 2.5f + (0.2f * rl);
        }
        private static float jwn(int rl)
        {
            return 2.5f + (0.2f * rl);
        }
        /// <summary>
        /// Integer literals: 120 + 10 * rl is worked out in int and then widened to float, e.g. rl
        /// = 3 gives 150.
        /// </summary>
        private static float jwo(int rl)
        {
            return 120 + (10 * rl);
        }
        private static float jwp(int rl)
        {
            return 120 + (10 * rl);
        }
        private static string jwq(int rl)
        {
            return Runers.Objects.MasterSpellObject.master_spell_list[32].name;
        }
        /// <summary>
        /// Damage, duration, knockback and size for spell 32 come from bullet entry 19, move speed
        /// comes from buff entry 23, and the duration comes from buff placer entry 4.
        /// </summary>
        private static string jwr(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_bullet_list[19].base_damage);
        }
        private static string jws(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[32].component_data[1].calculation_function(rl));
        }
        private static string jwt(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_bullet_list[19].duration);
        }
        private static string jwu(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_bullet_list[19].base_knockback);
        }
        private static string jwv(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_bullet_list[19].base_bullet_size);
        }
        private static string jww(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[32].base_cooldown);
        }
        private static string jwx(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[32].base_global_cooldown);
        }
        private static string jwy(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_buff_list[23].move_speed);
        }
        private static string jwz(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[32].component_data[0].calculation_function(rl));
        }
        private static string jxa(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_buff_placer_list[4].duration);
        }
        private static Runers.Objects.Spell jxb(Runers.Objects.Updatable owner, bool setup, int unique_id_override)
        {
            return new Runers.Objects.Spells.Spell_DinixiasStars(owner, setup, unique_id_override);
        }
        /// <summary>
        /// Same formula as the function two further down (3 + 0.07 * rl), e.g. rl = 10 gives 3.7.
        /// </summary>
        private static float jxc(int rl)
        {
            return 3f + (0.07f * rl);
        }
        private static float jxd(int rl)
        {
            return 3f + (0.07f * rl);
        }
        private static float jxe(int rl)
        {
            return 1f + (0.05f * rl);
        }
        private static float jxf(int rl)
        {
            return 1f + (0.05f * rl);
        }
        private static float jxg(int rl)
        {
            return 3f + (0.07f * rl);
        }
        private static float jxh(int rl)
        {
            return 3f + (0.07f * rl);
        }
        /// <summary>
        /// The step here is four times the next function's step: at rl = 10 this gives 0.4 against
        /// 0.25.
        /// </summary>
        private static float jxi(int rl)
        {
            return 0.2f + (0.02f * rl);
        }
        private static float jxj(int rl)
        {
            return 0.2f + (0.005f * rl);
        }
        private static string jxk(int rl)
        {
            return Runers.Objects.MasterSpellObject.master_spell_list[260].name;
        }
        /// <summary>
        /// Component 0 is the only level-scaled text for spell 260; speed, knockback and size come
        /// from bullet entry 187 and are fixed.
        /// </summary>
        private static string jxl(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[260].component_data[0].calculation_function(rl));
        }
        private static string jxm(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_bullet_list[187].base_bullet_speed);
        }
        private static string jxn(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_bullet_list[187].base_knockback);
        }
        private static string jxo(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_bullet_list[187].base_bullet_size);
        }
        private static string jxp(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[260].base_cooldown);
        }
        private static string jxq(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[260].base_global_cooldown);
        }
    }
}
