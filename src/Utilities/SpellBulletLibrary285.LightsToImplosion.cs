using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Runers.Levels;
using Runers.Objects;
using Runers.Objects.Spells;
using Runers.Utilities;
using Runers.Constants;
using Steamworks;
using Runers.Objects.Attributes.Buffs;
using Runers.Objects.Components;
using Runers.Objects.Components.Particles;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Collision;
using FarseerPhysics.Dynamics;
using Microsoft.Xna.Framework.Graphics.PackedVector;
using Runers.Screens;
using Runers.IO;
using RuneControls;

namespace Runers.Utilities
{
    public partial class SpellBulletLibrary285
    {
        // SPELLS 2.8.5: SOUL


        #region Lights

        // Lights
        private static string lnx(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellID.Lights].component_data[0].calculation_function(rl)); }
        /// <summary>
        /// This is a factory that builds a new Spell_Lights on every call. All three arguments are
        /// passed through unchanged.
        /// </summary>
        private static Spell lny(Updatable owner, bool setup, int unique_id_override) { return new Spell_Lights(owner, setup, unique_id_override); }

        // Lights of Noc
        private static float lnz(int rl) { return 3f + 0.5f * rl; }
        /// <summary>
        /// The Noc values come in pairs that share a base value and differ in step size. rl 0
        /// always gives the base value. For the pair here, rl 5 gives 5.5 from the line above and 4
        /// from this line.
        /// </summary>
        private static float loa(int rl) { return 3f + 0.2f * rl; }
        /// <summary>
        /// Goes down 7 per level: rl 0 gives 125 and rl 10 gives 55. It crosses zero between rl 17
        /// and 18 because nothing clamps it.
        /// </summary>
        private static float lob(int rl) { return 125f - 7f * rl; }
        /// <summary>
        /// The slower-falling partner of the line above, at 5 per level. rl 10 gives 75, and it
        /// only hits 0 at rl 25.
        /// </summary>
        private static float loc(int rl) { return 125f - 5f * rl; }
        /// <summary>
        /// This line and the next start from 1. rl 5 gives 1.5 here.
        /// </summary>
        private static float lod(int rl) { return 1f + 0.1f * rl; }
        /// <summary>
        /// rl 5 gives 1.4.
        /// </summary>
        private static float loe(int rl) { return 1f + 0.08f * rl; }

        // Lights of Illo
        private static string lof(int rl) { return MasterSpellObject.master_spell_list[(int)SpellID.Lights_of_Illo].name; }
        /// <summary>
        /// The Illo text values read the master tables every time they are called, so they always
        /// show whatever the table holds at that moment. Each SpellID index must be valid for
        /// master_spell_list, and component slots 0 to 2 must exist.
        /// </summary>
        private static string log(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellID.Lights_of_Illo].component_data[0].calculation_function(rl)); }
        /// <summary>
        /// Component slot 1 is evaluated at the requested level.
        /// </summary>
        private static string loh(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellID.Lights_of_Illo].component_data[1].calculation_function(rl)); }
        /// <summary>
        /// Component slot 2 is evaluated at the requested level.
        /// </summary>
        private static string loi(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellID.Lights_of_Illo].component_data[2].calculation_function(rl)); }
        /// <summary>
        /// Knockback is a base value from the bullet table, so it is the same at every level.
        /// </summary>
        private static string loj(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_bullet_list[(int)BulletID.Lights_of_Illo].base_knockback); }
        /// <summary>
        /// Bullet size is a base bullet value and ignores rl.
        /// </summary>
        private static string lok(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_bullet_list[(int)BulletID.Lights_of_Illo].base_bullet_size); }
        /// <summary>
        /// Base cooldown ignores rl.
        /// </summary>
        private static string lol(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellID.Lights_of_Illo].base_cooldown); }
        /// <summary>
        /// Base global cooldown ignores rl.
        /// </summary>
        private static string lom(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellID.Lights_of_Illo].base_global_cooldown); }

        #endregion


        // SPELLS 2.8.5: POWER

        #region Lights Nova

        // Lights Nova
        private static Spell lon(Updatable owner, bool setup, int unique_id_override) { return new Spell_Lights_Nova(owner, setup, unique_id_override); }

        // Lights Nova of Noc
        private static float loo(int rl) { return 3.2f + 0.3f * rl; }
        /// <summary>
        /// Same formula as the line above it. rl 4 gives 4.4.
        /// </summary>
        private static float lop(int rl) { return 3.2f + 0.3f * rl; }
        /// <summary>
        /// rl 4 gives 0.5.
        /// </summary>
        private static float loq(int rl) { return 0.3f + 0.05f * rl; }
        /// <summary>
        /// rl 4 gives 0.38.
        /// </summary>
        private static float lor(int rl) { return 0.3f + 0.02f * rl; }
        /// <summary>
        /// rl 5 gives 1.5.
        /// </summary>
        private static float los(int rl) { return 1f + 0.1f * rl; }
        /// <summary>
        /// rl 5 gives 1.4.
        /// </summary>
        private static float lot(int rl) { return 1f + 0.08f * rl; }

        // Lights Nova of Illo
        private static string lou(int rl) { return MasterSpellObject.master_spell_list[(int)SpellID.Lights_Nova_of_Illo].name; }
        /// <summary>
        /// The text values are not in component slot order. Slot 0 comes here, slot 2 comes two
        /// lines down, and slot 1 comes after knockback.
        /// </summary>
        private static string lov(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellID.Lights_Nova_of_Illo].component_data[0].calculation_function(rl)); }
        /// <summary>
        /// Bullet speed is the base value from the bullet table, so it ignores rl.
        /// </summary>
        private static string low(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_bullet_list[(int)BulletID.Lights_Nova_of_Illo].base_bullet_speed); }
        private static string lox(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellID.Lights_Nova_of_Illo].component_data[2].calculation_function(rl)); }
        private static string loy(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_bullet_list[(int)BulletID.Lights_Nova_of_Illo].base_knockback); }
        private static string loz(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellID.Lights_Nova_of_Illo].component_data[1].calculation_function(rl)); }
        private static string lpa(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellID.Lights_Nova_of_Illo].base_cooldown); }
        private static string lpb(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellID.Lights_Nova_of_Illo].base_global_cooldown); }

        #endregion

        #region Bubble

        // Bubble
        private static Spell lpc(Updatable owner, bool setup, int unique_id_override) { return new Spell_Bubble(owner, setup, unique_id_override); }

        // Bubble of Noc
        private static float lpd(int rl) { return 10f + 1f * rl; }
        /// <summary>
        /// Half the step of the line above it. rl 6 gives 13 here and 16 above.
        /// </summary>
        private static float lpe(int rl) { return 10f + 0.5f * rl; }
        /// <summary>
        /// This is a small fractional base. rl 5 gives 0.07. Float steps like 0.004f may not land
        /// exactly on decimal values.
        /// </summary>
        private static float lpf(int rl) { return 0.05f + 0.004f * rl; }
        /// <summary>
        /// rl 5 gives 0.065.
        /// </summary>
        private static float lpg(int rl) { return 0.05f + 0.003f * rl; }
        /// <summary>
        /// rl 4 gives 6.
        /// </summary>
        private static float lph(int rl) { return 4f + 0.5f * rl; }
        /// <summary>
        /// rl 4 gives 5.2.
        /// </summary>
        private static float lpi(int rl) { return 4f + 0.3f * rl; }

        // Bubble of Illo
        private static string lpj(int rl) { return MasterSpellObject.master_spell_list[(int)SpellID.Bubble_of_Illo].name; }
        private static string lpk(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellID.Bubble_of_Illo].component_data[0].calculation_function(rl)); }
        private static string lpl(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellID.Bubble_of_Illo].component_data[1].calculation_function(rl)); }
        /// <summary>
        /// Duration uses plain ToString rather than uber_Misc.ToString, so its text format can
        /// differ from its neighbours.
        /// </summary>
        private static string lpm(int rl) { return MasterSpellObject.master_bullet_list[(int)BulletID.Bubble_of_Illo].duration.ToString(); }
        private static string lpn(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_bullet_list[(int)BulletID.Bubble_of_Illo].base_knockback); }
        /// <summary>
        /// Bullet size uses plain ToString, the same way as the duration line above.
        /// </summary>
        private static string lpo(int rl) { return MasterSpellObject.master_bullet_list[(int)BulletID.Bubble_of_Illo].base_bullet_size.ToString(); }
        private static string lpp(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellID.Bubble_of_Illo].base_cooldown); }
        private static string lpq(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellID.Bubble_of_Illo].base_global_cooldown); }
        private static string lpr(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellID.Bubble_of_Illo].component_data[2].calculation_function(rl)); }

        #endregion

        #region Waves of Discord

        // Waves of Discord
        private static Spell lps(Updatable owner, bool setup, int unique_id_override) { return new Spell_WavesOfDischord(owner, setup, unique_id_override); }

        // Waves of Discord of Noc
        private static float lpt(int rl) { return 4.5f + 0.5f * rl; }
        /// <summary>
        /// rl 5 gives 6, compared with 7 on the line above.
        /// </summary>
        private static float lpu(int rl) { return 4.5f + 0.3f * rl; }
        /// <summary>
        /// rl 5 gives 0.27.
        /// </summary>
        private static float lpv(int rl) { return 0.2f + 0.014f * rl; }
        /// <summary>
        /// rl 5 gives 0.225.
        /// </summary>
        private static float lpw(int rl) { return 0.2f + 0.005f * rl; }
        /// <summary>
        /// The linear value goes through uber_Misc.Round before it is returned, unlike the plain
        /// float pairs above. For example, rl 3 gives 5.6 before rounding. This line and the next
        /// use one formula.
        /// </summary>
        private static float lpx(int rl) { return UberLibrary.uber_Misc.Round(5f + 0.2f * rl); }
        private static float lpy(int rl) { return UberLibrary.uber_Misc.Round(5f + 0.2f * rl); }

        // Waves of Discord of Illo
        private static string lpz(int rl) { return MasterSpellObject.master_spell_list[(int)SpellID.Waves_of_Discord_of_Illo].name; }
        private static string lqa(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellID.Waves_of_Discord_of_Illo].component_data[0].calculation_function(rl)); }
        private static string lqb(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellID.Waves_of_Discord_of_Illo].component_data[1].calculation_function(rl)); }
        /// <summary>
        /// Plain ToString on the bullet duration, the same pattern as the Bubble text values.
        /// </summary>
        private static string lqc(int rl) { return MasterSpellObject.master_bullet_list[(int)BulletID.Waves_of_Discord_of_Illo].duration.ToString(); }
        private static string lqd(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_bullet_list[(int)BulletID.Waves_of_Discord_of_Illo].base_knockback); }
        /// <summary>
        /// Plain ToString on the bullet size.
        /// </summary>
        private static string lqe(int rl) { return MasterSpellObject.master_bullet_list[(int)BulletID.Waves_of_Discord_of_Illo].base_bullet_size.ToString(); }
        private static string lqf(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellID.Waves_of_Discord_of_Illo].base_cooldown); }
        private static string lqg(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellID.Waves_of_Discord_of_Illo].base_global_cooldown); }
        private static string lqh(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellID.Waves_of_Discord_of_Illo].component_data[2].calculation_function(rl)); }

        #endregion

        #region Telebolt

        // Telebolt
        private static Spell lqi(Updatable owner, bool setup, int unique_id_override) { return new Spell_Telebolt(owner, setup, unique_id_override); }

        // Telebolt of Noc
        private static float lqj(int rl) { return 6f + 0.8f * rl; }
        /// <summary>
        /// rl 5 gives 8, compared with 10 on the line above.
        /// </summary>
        private static float lqk(int rl) { return 6f + 0.4f * rl; }
        private static float lql(int rl) { return 3f - 0.25f * rl; }
        /// <summary>
        /// Same formula as the line above it. At rl 12 this gives 3 - 3 = 0, and higher levels give
        /// negative results because nothing here clamps the value. rl 4 gives 2.
        /// </summary>
        private static float lqm(int rl) { return 3f - 0.25f * rl; }
        /// <summary>
        /// rl 5 gives 12.
        /// </summary>
        private static float lqn(int rl) { return 8f + 0.8f * rl; }
        /// <summary>
        /// rl 5 gives 7, so this pair does not share its base value.
        /// </summary>
        private static float lqo(int rl) { return 6f + 0.2f * rl; }

        // Telebolt of Illo
        private static string lqp(int rl) { return MasterSpellObject.master_spell_list[(int)SpellID.Telebolt_of_Illo].name; }
        /// <summary>
        /// This uses float.ToString directly instead of uber_Misc.ToString, so the text follows the
        /// default number format of the current culture rather than the shared helper.
        /// </summary>
        private static string lqq(int rl) { return MasterSpellObject.master_spell_list[(int)SpellID.Telebolt_of_Illo].component_data[0].calculation_function(rl).ToString(); }
        private static string lqr(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_bullet_list[(int)BulletID.Telebolt_of_Illo].base_bullet_speed); }
        /// <summary>
        /// Plain ToString on the bullet duration.
        /// </summary>
        private static string lqs(int rl) { return MasterSpellObject.master_bullet_list[(int)BulletID.Telebolt_of_Illo].duration.ToString(); }
        private static string lqt(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_bullet_list[(int)BulletID.Telebolt_of_Illo].base_knockback); }
        /// <summary>
        /// Plain ToString on the bullet size.
        /// </summary>
        private static string lqu(int rl) { return MasterSpellObject.master_bullet_list[(int)BulletID.Telebolt_of_Illo].base_bullet_size.ToString(); }
        /// <summary>
        /// This uses plain ToString like the line above, so its text can look different from the
        /// uber_Misc.ToString values next to it.
        /// </summary>
        private static string lqv(int rl) { return MasterSpellObject.master_spell_list[(int)SpellID.Telebolt_of_Illo].component_data[1].calculation_function(rl).ToString(); }
        private static string lqw(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellID.Telebolt_of_Illo].base_global_cooldown); }
        /// <summary>
        /// Plain ToString, as above. This reads component slot 2 of the master entry.
        /// </summary>
        private static string lqx(int rl) { return MasterSpellObject.master_spell_list[(int)SpellID.Telebolt_of_Illo].component_data[2].calculation_function(rl).ToString(); }

        #endregion

        #region Hex Blast

        // Hex Blast
        private static Spell lqy(Updatable owner, bool setup, int unique_id_override) { return new Spell_HexBlast(owner, setup, unique_id_override); }

        // Hex Blast of Noc
        private static float lqz(int rl) { return 6f - 0.5f * rl; }
        /// <summary>
        /// Same formula as the line above it. It reaches 0 at rl 12 and goes negative after that.
        /// rl 2 gives 5.
        /// </summary>
        private static float lra(int rl) { return 6f - 0.5f * rl; }
        /// <summary>
        /// rl 5 gives 3. This line and the next share one formula.
        /// </summary>
        private static float lrb(int rl) { return 2f + 0.2f * rl; }
        private static float lrc(int rl) { return 2f + 0.2f * rl; }
        /// <summary>
        /// rl 5 gives 13.5.
        /// </summary>
        private static float lrd(int rl) { return 7.5f + 1.2f * rl; }
        /// <summary>
        /// rl 5 gives 11.
        /// </summary>
        private static float lre(int rl) { return 7.5f + 0.7f * rl; }

        // Hex Blast of Illo
        private static string lrf(int rl) { return MasterSpellObject.master_spell_list[(int)SpellID.Hex_Blast_of_Illo].name; }
        /// <summary>
        /// This list starts from component slot 2, and slots 0 and 1 come later. Each text value is
        /// placed by its line, not by its slot index.
        /// </summary>
        private static string lrg(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellID.Hex_Blast_of_Illo].component_data[2].calculation_function(rl)); }
        private static string lrh(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_bullet_list[(int)BulletID.Hex_Blast_of_Illo].base_bullet_speed); }
        private static string lri(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_bullet_list[(int)BulletID.Hex_Blast_of_Illo].duration); }
        private static string lrj(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_bullet_list[(int)BulletID.Hex_Blast_of_Illo].base_knockback); }
        private static string lrk(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_bullet_list[(int)BulletID.Hex_Blast_of_Illo].base_bullet_size); }
        /// <summary>
        /// Component slot 0 is evaluated at the requested level.
        /// </summary>
        private static string lrl(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellID.Hex_Blast_of_Illo].component_data[0].calculation_function(rl)); }
        private static string lrm(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellID.Hex_Blast_of_Illo].base_global_cooldown); }
        /// <summary>
        /// Component slot 1 is evaluated at the requested level.
        /// </summary>
        private static string lrn(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellID.Hex_Blast_of_Illo].component_data[1].calculation_function(rl)); }

        #endregion

        // SPELLS 2.8.5: THE BALANCE

        #region Entropic Teleport

        // Entropic Teleport
        private static Spell lro(Updatable owner, bool setup, int unique_id_override) { return new Spell_EntropicTeleport(owner, setup, unique_id_override); }

        // Entropic Teleport of Noc
        private static float lrp(int rl) { return 4f + 1f * rl; }
        /// <summary>
        /// rl 5 gives 6, compared with 9 on the line above.
        /// </summary>
        private static float lrq(int rl) { return 4f + 0.4f * rl; }
        /// <summary>
        /// The step is only 0.01 per level, so rl 10 gives 0.7. It reaches zero at rl 80.
        /// </summary>
        private static float lrr(int rl) { return 0.8f - 0.01f * rl; }
        private static float lrs(int rl) { return 0.8f - 0.01f * rl; }

        // Entropic Teleport of Illo
        private static string lrt(int rl) { return MasterSpellObject.master_spell_list[(int)SpellID.Entropic_Teleport_of_Illo].name; }
        /// <summary>
        /// Only spell values are read here, with no bullet entry. After the cooldowns, slot 1 comes
        /// before slot 0.
        /// </summary>
        private static string lru(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellID.Entropic_Teleport_of_Illo].base_cooldown); }
        private static string lrv(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellID.Entropic_Teleport_of_Illo].base_global_cooldown); }
        private static string lrw(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellID.Entropic_Teleport_of_Illo].component_data[1].calculation_function(rl)); }
        private static string lrx(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellID.Entropic_Teleport_of_Illo].component_data[0].calculation_function(rl)); }

        #endregion

        #region Cardinal Transection

        // Cardinal Transection
        private static Spell lry(Updatable owner, bool setup, int unique_id_override) { return new Spell_CardinalTransection(owner, setup, unique_id_override); }

        // Cardinal Transection of Noc
        private static float lrz(int rl) { return 5f - 0.3f * rl; }
        /// <summary>
        /// Same formula as the line above it. rl 10 gives 2, and it falls below zero past rl 16.
        /// </summary>
        private static float lsa(int rl) { return 5f - 0.3f * rl; }
        /// <summary>
        /// This line and the next share one formula. rl 3 gives 9.6.
        /// </summary>
        private static float lsb(int rl) { return 7.8f + 0.6f * rl; }
        private static float lsc(int rl) { return 7.8f + 0.6f * rl; }
        /// <summary>
        /// This line and the next share one formula. rl 3 gives 17.
        /// </summary>
        private static float lsd(int rl) { return 14f + 1f * rl; }
        private static float lse(int rl) { return 14f + 1f * rl; }

        // Cardinal Transection of Illo
        private static string lsf(int rl) { return MasterSpellObject.master_spell_list[(int)SpellID.Cardinal_Transection_of_Illo].name; }
        /// <summary>
        /// The Illo text values here list slot 1 first, then bullet base values, then slot 0 and
        /// slot 2.
        /// </summary>
        private static string lsg(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellID.Cardinal_Transection_of_Illo].component_data[1].calculation_function(rl)); }
        private static string lsh(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_bullet_list[(int)BulletID.Cardinal_Transection_of_Illo].base_bullet_speed); }
        private static string lsi(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_bullet_list[(int)BulletID.Cardinal_Transection_of_Illo].duration); }
        private static string lsj(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_bullet_list[(int)BulletID.Cardinal_Transection_of_Illo].base_knockback); }
        private static string lsk(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_bullet_list[(int)BulletID.Cardinal_Transection_of_Illo].base_bullet_size); }
        private static string lsl(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellID.Cardinal_Transection_of_Illo].component_data[0].calculation_function(rl)); }
        private static string lsm(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellID.Cardinal_Transection_of_Illo].base_global_cooldown); }
        private static string lsn(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellID.Cardinal_Transection_of_Illo].component_data[2].calculation_function(rl)); }

        #endregion

        #region Current

        // Current of Noc
        private static Spell lso(Updatable owner, bool setup, int unique_id_override) { return new Spell_Current(owner, setup, unique_id_override); }
        /// <summary>
        /// Falls 0.4 per level from 9, shared with the next line. rl 5 gives 7, and it reaches zero
        /// at rl 22.5.
        /// </summary>
        private static float lsp(int rl) { return 9f - 0.4f * rl; }
        private static float lsq(int rl) { return 9f - 0.4f * rl; }
        /// <summary>
        /// rl 4 gives 7.
        /// </summary>
        private static float lsr(int rl) { return 5f + 0.5f * rl; }
        /// <summary>
        /// rl 4 gives 6.6.
        /// </summary>
        private static float lss(int rl) { return 5f + 0.4f * rl; }
        /// <summary>
        /// rl 5 gives 4.
        /// </summary>
        private static float lst(int rl) { return 2f + 0.4f * rl; }
        /// <summary>
        /// rl 5 gives 3.
        /// </summary>
        private static float lsu(int rl) { return 2f + 0.2f * rl; }

        // Current of Illo
        private static string lsv(int rl) { return MasterSpellObject.master_spell_list[(int)SpellID.Current_of_Illo].name; }
        /// <summary>
        /// The order is the same as for Cardinal Transection: slot 1, then bullet base values, then
        /// slots 0 and 2.
        /// </summary>
        private static string lsw(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellID.Current_of_Illo].component_data[1].calculation_function(rl)); }
        private static string lsx(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_bullet_list[(int)BulletID.Current_of_Illo].base_bullet_speed); }
        private static string lsy(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_bullet_list[(int)BulletID.Current_of_Illo].duration); }
        private static string lsz(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_bullet_list[(int)BulletID.Current_of_Illo].base_knockback); }
        private static string lta(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_bullet_list[(int)BulletID.Current_of_Illo].base_bullet_size); }
        private static string ltb(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellID.Current_of_Illo].component_data[0].calculation_function(rl)); }
        private static string ltc(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellID.Current_of_Illo].base_global_cooldown); }
        private static string ltd(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellID.Current_of_Illo].component_data[2].calculation_function(rl)); }

        #endregion

        #region Disembolden

        // Disembolden of Noc
        private static Spell lte(Updatable owner, bool setup, int unique_id_override) { return new Spell_Disembolden(owner, setup, unique_id_override); }
        /// <summary>
        /// This line and the next share one formula. rl 9 gives 20.
        /// </summary>
        private static float ltf(int rl) { return 11f + 1f * rl; }
        private static float ltg(int rl) { return 11f + 1f * rl; }
        /// <summary>
        /// Falls 1 per level from 30, so rl 30 is the last level that is not negative. rl 12 gives
        /// 18.
        /// </summary>
        private static float lth(int rl) { return 30f - 1f * rl; }
        private static float lti(int rl) { return 30f - 1f * rl; }

        // Disembolden of Illo
        private static string ltj(int rl) { return MasterSpellObject.master_spell_list[(int)SpellID.Disembolden_of_Illo].name; }
        /// <summary>
        /// Only two component slots are read here, 1 and then 0, plus the buff values below.
        /// </summary>
        private static string ltk(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellID.Disembolden_of_Illo].component_data[1].calculation_function(rl)); }
        private static string ltl(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellID.Disembolden_of_Illo].base_global_cooldown); }
        private static string ltm(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellID.Disembolden_of_Illo].component_data[0].calculation_function(rl)); }
        /// <summary>
        /// This reads a buff table entry instead of the spell or bullet table, so the text changes
        /// with the Destabilized buff data.
        /// </summary>
        private static string ltn(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_buff_list[(int)Runers.Objects.Buffs.BuffID.Destabilized].cooldown); }
        /// <summary>
        /// The text comes from the Growing_Void buff entry's bullet_speed field.
        /// </summary>
        private static string lto(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_buff_list[(int)Runers.Objects.Buffs.BuffID.Growing_Void].bullet_speed); }

        #endregion

        // SPELLS 2.8.5: CATACLYSM

        #region Implosion

        // Implosion
        private static Spell ltp(Updatable owner, bool setup, int unique_id_override) { return new Spell_Implosion(owner, setup, unique_id_override); }

        // Implosion of Noc
        private static float ltq(int rl) { return 40f + 2f * rl; }
        /// <summary>
        /// This line and the next share one formula. rl 5 gives 50.
        /// </summary>
        private static float ltr(int rl) { return 40f + 2f * rl; }
        /// <summary>
        /// Falls 1 per level from 40, shared with the next line. rl 15 gives 25.
        /// </summary>
        private static float lts(int rl) { return 40f - 1f * rl; }
        private static float ltt(int rl) { return 40f - 1f * rl; }
        /// <summary>
        /// rl 4 gives 1.4.
        /// </summary>
        private static float ltu(int rl) { return 1.2f + 0.05f * rl; }
        /// <summary>
        /// rl 4 gives 1.28.
        /// </summary>
        private static float ltv(int rl) { return 1.2f + 0.02f * rl; }

        // Implosion of Illo
        private static string ltw(int rl) { return MasterSpellObject.master_spell_list[(int)SpellID.Implosion_of_Illo].name; }
        /// <summary>
        /// The Illo text values evaluate component slots on the Implosion_of_Illo master entry.
        /// </summary>
        private static string ltx(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellID.Implosion_of_Illo].component_data[0].calculation_function(rl)); }
        private static string lty(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellID.Implosion_of_Illo].component_data[2].calculation_function(rl)); }
        /// <summary>
        /// Component slot 1 is evaluated at the requested level.
        /// </summary>
        private static string ltz(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellID.Implosion_of_Illo].component_data[1].calculation_function(rl)); }

        #endregion

    }
}
