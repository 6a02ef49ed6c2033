/*
 * Provides per-spell static helpers that take an integer rl and come in three kinds: getters that
 * turn a value from MasterSpellObject's master spell or bullet lists into text, float formulas
 * linear in rl, and factories that construct the matching Spell subclass for an owner. Getters
 * that read a base field give the same text at every rl. Getters that call a spell entry's
 * component_data[i].calculation_function with rl give text that follows rl. Every getter reads the
 * shared static lists at call time, so those lists must be filled first. The Time Flux section
 * also adds an icon and its text to a buff.
 */
using System.Windows.Forms;
using SW = System.Windows;
using System.Runtime.Serialization.Formatters.Binary;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;

using ProjectMercury;
using ProjectMercury.Emitters;
using ProjectMercury.Renderers;

using Runers.Objects;

using Runers.Objects.Spells;
using Runers.Objects.Buffs;

namespace Runers.Utilities
{
    public partial class SpellBulletLibrary
    {
        #region Crystal Sphere

        /// <summary>
        /// Formats base_bullet_size of bullet entry 157 through UberLibrary.uber_Misc.ToString;
        /// only a base field is read, so the text is the same for every rl.
        /// </summary>
        private static string CS_TC1(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_bullet_list[157].base_bullet_size);
        }

        private static string CS_TC2(int rl)
        {
            // Evaluates the calculation function stored in component_data[1] of spell entry 233
            // with this rl, so unlike CS_TC1 and CS_TC3 the text changes as rl changes.
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[233].component_data[1].calculation_function(rl));
        }

        private static string CS_TC3(int rl)
        {
            // Formats base_global_cooldown of spell entry 233, a fixed field that does not depend
            // on rl.
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[233].base_global_cooldown);
        }

        private static string CS_TC4(int rl)
        {
            // Same as CS_TC2 but for component_data[0]; getter numbering here does not follow
            // component order, so check the index before swapping getters.
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[233].component_data[0].calculation_function(rl));
        }

        private static Spell CS_CS(Updatable owner, bool setup, int unique_id_override)
        {
            // Builds a fresh Spell_Crystal_Sphere each call, passing owner, setup and
            // unique_id_override through unchanged.
            return new Spell_Crystal_Sphere(owner, setup, unique_id_override);
        }

        private static float CS_CD1(int rl)
        {
            // Grows by 0.5 per rl from 18: rl = 0 gives 18, rl = 4 gives 20.
            return 18f + 0.5f * rl;
        }

        private static float CS_CD2(int rl)
        {
            // Same formula as CS_CD1, so both give 20 at rl = 4; editing one leaves the other
            // unchanged.
            return 18f + 0.5f * rl;
        }

        private static float CS_CD3(int rl)
        {
            // Starts at 3.5 and adds 0.3 per rl: rl = 5 gives 5.0.
            return 3.5f + 0.3f * rl;
        }

        private static float CS_CD4(int rl)
        {
            // Same base as CS_CD3 with a third of its slope: rl = 5 gives 4.0 here against 5.0
            // there.
            return 3.5f + 0.1f * rl;
        }

        #endregion

        #region Crystalline Shards

        private static string CSS_TC1(int rl)
        {
            // Returns the name of spell entry 54 as stored, with no number formatting; the result
            // does not depend on rl.
            return MasterSpellObject.master_spell_list[54].name;
        }

        private static string CSS_TC2(int rl)
        {
            // Evaluates component_data[0] of spell entry 54 at rl and formats the number.
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[54].component_data[0].calculation_function(rl));
        }

        private static string CSS_TC3(int rl)
        {
            // CSS_TC3 to CSS_TC6 read fixed fields of bullet entry 46 (speed, duration, density,
            // size), so they give the same text at every rl.
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_bullet_list[46].base_bullet_speed);
        }

        private static string CSS_TC4(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_bullet_list[46].duration);
        }

        private static string CSS_TC5(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_bullet_list[46].base_density);
        }

        private static string CSS_TC6(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_bullet_list[46].base_bullet_size);
        }

        private static string CSS_TC7(int rl)
        {
            // Unlike the bullet getters above, this depends on rl through component_data[1] of
            // spell entry 54.
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[54].component_data[1].calculation_function(rl));
        }

        private static string CSS_TC8(int rl)
        {
            // Formats base_cooldown of spell entry 54; CSS_TC9 formats base_global_cooldown, a
            // separate field of the same entry.
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[54].base_cooldown);
        }

        private static string CSS_TC9(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[54].base_global_cooldown);
        }

        private static Spell CSS_CS(Updatable owner, bool setup, int unique_id_override)
        {
            // Constructs Spell_CrystalShards with the caller's owner, setup flag and id override.
            return new Spell_CrystalShards(owner, setup, unique_id_override);
        }

        private static float CSS_CD1(int rl)
        {
            // Adds 0.4 per rl to 7: rl = 10 gives 11; CSS_CD2 repeats the formula.
            return 7f + 0.4f * rl;
        }

        private static float CSS_CD2(int rl)
        {
            return 7f + 0.4f * rl;
        }

        private static float CSS_CD3(int rl)
        {
            // Falls by 0.06 per rl from 1.5: rl = 10 gives 0.9.
            return 1.5f - 0.06f * rl;
        }

        private static float CSS_CD4(int rl)
        {
            return 1.5f - 0.06f * rl;
        }

        private static float CSS_CD5(int rl)
        {
            // Falls by 0.02 per rl from 2: rl = 10 gives 1.8, a gentler slope than CSS_CD3.
            return 2f - 0.02f * rl;
        }

        private static float CSS_CD6(int rl)
        {
            return 2f - 0.02f * rl;
        }
        #endregion

        #region Light Sphere
        private static string LS_TC1(int rl)
        {
            // Returns the name of spell entry 229 unformatted.
            return MasterSpellObject.master_spell_list[229].name;
        }

        private static string LS_TC2(int rl)
        {
            // LS_TC2, LS_TC7 and LS_TC8 evaluate component_data[0], [1] and [2] of spell entry 229
            // at rl; the getters between them read fixed fields of bullet entry 155.
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[229].component_data[0].calculation_function(rl));
        }

        private static string LS_TC3(int rl)
        {
            // Formats base_bullet_speed of bullet entry 155; the value does not change with rl.
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_bullet_list[155].base_bullet_speed);
        }

        private static string LS_TC4(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_bullet_list[155].duration);
        }

        private static string LS_TC5(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_bullet_list[155].base_density);
        }

        private static string LS_TC6(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_bullet_list[155].base_bullet_size);
        }

        private static string LS_TC7(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[229].component_data[1].calculation_function(rl));
        }

        private static string LS_TC8(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[229].component_data[2].calculation_function(rl));
        }

        private static string LS_TC9(int rl)
        {
            // Formats base_global_cooldown of spell entry 229.
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[229].base_global_cooldown);
        }

        private static Spell LS_CS(Updatable owner, bool setup, int unique_id_override)
        {
            // Constructs Spell_LightSphere, forwarding owner, setup and unique_id_override.
            return new Spell_LightSphere(owner, setup, unique_id_override);
        }

        private static float LS_CD1(int rl)
        {
            // Adds 0.3 per rl to 4: rl = 10 gives 7.
            return 4f + 0.3f * rl;
        }

        private static float LS_CD2(int rl)
        {
            // Same base 4 as LS_CD1 with slope 0.1: rl = 10 gives 5.
            return 4f + 0.1f * rl;
        }

        private static float LS_CD3(int rl)
        {
            // 0.6 plus 0.05 per rl: rl = 4 gives 0.8.
            return 0.6f + 0.05f * rl;
        }

        private static float LS_CD4(int rl)
        {
            // 0.6 plus 0.03 per rl: rl = 10 gives 0.9, lower than LS_CD3's 1.1 at the same rl.
            return 0.6f + 0.03f * rl;
        }

        private static float LS_CD5(int rl)
        {
            // Base of 125 with 5 per rl: rl = 3 gives 140; LS_CD6 repeats this formula.
            return 125f + 5f * rl;
        }

        private static float LS_CD6(int rl)
        {
            return 125f + 5f * rl;
        }
        #endregion

        #region Shred
        private static string SH_TC1(int rl)
        {
            // Returns the name of spell entry 192.
            return MasterSpellObject.master_spell_list[192].name;
        }

        private static string SH_TC2(int rl)
        {
            // Shred's getters mix sources: SH_TC2, SH_TC3 and SH_TC5 evaluate component_data[0],
            // [2] and [1] of spell entry 192 at rl, while SH_TC4 reads a bullet field.
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[192].component_data[0].calculation_function(rl));
        }

        private static string SH_TC3(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[192].component_data[2].calculation_function(rl));
        }

        private static string SH_TC4(int rl)
        {
            // Formats duration of bullet entry 126; it does not change with rl.
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_bullet_list[126].duration);
        }

        private static string SH_TC5(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[192].component_data[1].calculation_function(rl));
        }

        private static string SH_TC6(int rl)
        {
            // Formats base_cooldown of spell entry 192; SH_TC7 formats its base_global_cooldown.
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[192].base_cooldown);
        }

        private static string SH_TC7(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[192].base_global_cooldown);
        }

        private static Spell SH_CS(Updatable owner, bool setup, int unique_id_override)
        {
            // Constructs Spell_Shred with the caller's arguments passed through.
            return new Spell_Shred(owner, setup, unique_id_override);
        }

        private static float SH_CD1(int rl)
        {
            // 8 plus 0.7 per rl: rl = 10 gives 15; SH_CD2 is identical.
            return 8f + 0.7f * rl;
        }

        private static float SH_CD2(int rl)
        {
            return 8f + 0.7f * rl;
        }

        private static float SH_CD3(int rl)
        {
            // Falls by 0.3 per rl from 3.5: rl = 5 gives 2.0; SH_CD4 is identical.
            return 3.5f - 0.3f * rl;
        }

        private static float SH_CD4(int rl)
        {
            return 3.5f - 0.3f * rl;
        }
        #endregion

        #region Eddy Storm
        private static string EDS_TC1(int rl)
        {
            // Returns the name of spell entry 92.
            return MasterSpellObject.master_spell_list[92].name;
        }

        private static string EDS_TC2(int rl)
        {
            // Evaluates component_data[0] of spell entry 92 at rl.
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[92].component_data[0].calculation_function(rl));
        }

        private static string EDS_TC3(int rl)
        {
            // EDS_TC3 to EDS_TC6 format fixed fields of bullet entry 57 and give the same text at
            // every rl.
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_bullet_list[57].base_bullet_speed);
        }

        private static string EDS_TC4(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_bullet_list[57].duration);
        }

        private static string EDS_TC5(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_bullet_list[57].base_density);
        }

        private static string EDS_TC6(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_bullet_list[57].base_bullet_size);
        }

        private static string EDS_TC7(int rl)
        {
            // Evaluates component_data[1] of spell entry 92 at rl.
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[92].component_data[1].calculation_function(rl));
        }

        private static string EDS_TC8(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[92].base_global_cooldown);
        }

        private static Spell EDS_CS(Updatable owner, bool setup, int unique_id_override)
        {
            // Constructs Spell_EddyStorm, forwarding owner, setup and unique_id_override.
            return new Spell_EddyStorm(owner, setup, unique_id_override);
        }

        private static float EDS_CD1(int rl)
        {
            // 3 plus 0.3 per rl: rl = 10 gives 6, while EDS_CD2 with slope 0.2 gives 5 there.
            return 3f + 0.3f * rl;
        }

        private static float EDS_CD2(int rl)
        {
            return 3f + 0.2f * rl;
        }

        private static float EDS_CD3(int rl)
        {
            // 150 plus 10 per rl: rl = 5 gives 200; EDS_CD4 gives 180 at the same rl.
            return 150f + 10f * rl;
        }

        private static float EDS_CD4(int rl)
        {
            return 150f + 6f * rl;
        }

        private static float EDS_CD5(int rl)
        {
            // 6 plus 0.6 per rl: rl = 5 gives 9; EDS_CD6 gives 7.5 there.
            return 6f + 0.6f * rl;
        }

        private static float EDS_CD6(int rl)
        {
            return 6f + 0.3f * rl;
        }
        #endregion

        #region Banish
        private static string BAN_TC1(int rl)
        {
            // Returns the name of spell entry 129.
            return MasterSpellObject.master_spell_list[129].name;
        }

        private static string BAN_TC2(int rl)
        {
            // Evaluates component_data[0] of spell entry 129 at rl.
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[129].component_data[0].calculation_function(rl));
        }

        private static string BAN_TC3(int rl)
        {
            // BAN_TC3 to BAN_TC6 format fixed fields of bullet entry 80.
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_bullet_list[80].base_bullet_speed);
        }

        private static string BAN_TC4(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_bullet_list[80].duration);
        }

        private static string BAN_TC5(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_bullet_list[80].base_density);
        }

        private static string BAN_TC6(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_bullet_list[80].base_bullet_size);
        }

        private static string BAN_TC7(int rl)
        {
            // Formats base_cooldown of spell entry 129; BAN_TC8 formats its base_global_cooldown.
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[129].base_cooldown);
        }

        private static string BAN_TC8(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[129].base_global_cooldown);
        }

        private static string BAN_TC9(int rl)
        {
            // Evaluates component_data[2] of spell entry 129 at rl; BAN_TC10 computes the same
            // expression.
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[129].component_data[2].calculation_function(rl));
        }

        private static string BAN_TC10(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[129].component_data[2].calculation_function(rl));
        }

        private static Spell BAN_CS(Updatable owner, bool setup, int unique_id_override)
        {
            // Constructs Spell_Banish with the caller's arguments passed through.
            return new Spell_Banish(owner, setup, unique_id_override);
        }

        private static float BAN_CD1(int rl)
        {
            // 6 plus 0.4 per rl: rl = 5 gives 8.
            return 6f + 0.4f * rl;
        }

        private static float BAN_CD2(int rl)
        {
            return 6f + 0.4f * rl;
        }

        private static float BAN_CD3(int rl)
        {
            // 5 minus 0.25 per rl: rl = 4 gives 4.
            return 5f - 0.25f * rl;
        }

        private static float BAN_CD4(int rl)
        {
            return 5f - 0.25f * rl;
        }
        #endregion

        #region Nuster's Surprise
        private static string NS_TC1(int rl)
        {
            // Returns the name of spell entry 77.
            return MasterSpellObject.master_spell_list[77].name;
        }

        private static string NS_TC2(int rl)
        {
            // Formats component_data[1] of spell entry 77 at rl; NS_TC4 formats component_data[0].
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[77].component_data[1].calculation_function(rl));
        }

        private static string NS_TC3(int rl)
        {
            // Formats base_global_cooldown of spell entry 77.
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[77].base_global_cooldown);
        }

        private static string NS_TC4(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[77].component_data[0].calculation_function(rl));
        }

        private static Spell NS_CS(Updatable owner, bool setup, int unique_id_override)
        {
            // Constructs Spell_NorlanorSurprise with owner, setup and id override passed through.
            return new Spell_NorlanorSurprise(owner, setup, unique_id_override);
        }

        private static float NS_CD1(int rl)
        {
            // 1.1 plus 0.1 per rl: rl = 9 gives 2.0.
            return 1.1f + 0.1f * rl;
        }

        private static float NS_CD2(int rl)
        {
            return 1.1f + 0.1f * rl;
        }

        private static float NS_CD3(int rl)
        {
            // 2 minus 0.12 per rl: rl = 5 gives 1.4.
            return 2f - 0.12f * rl;
        }

        private static float NS_CD4(int rl)
        {
            return 2f - 0.12f * rl;
        }
        #endregion

        #region Selena's Illusion
        private static string SEL_TC1(int rl)
        {
            // Returns the name of spell entry 303.
            return MasterSpellObject.master_spell_list[303].name;
        }

        private static string SEL_TC2(int rl)
        {
            // Formats component_data[1] of spell entry 303 at rl; SEL_TC4 formats
            // component_data[0].
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[303].component_data[1].calculation_function(rl));
        }

        private static string SEL_TC3(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[303].base_global_cooldown);
        }

        private static string SEL_TC4(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[303].component_data[0].calculation_function(rl));
        }

        private static Spell SEL_CS(Updatable owner, bool setup, int unique_id_override)
        {
            // Constructs Spell_SelenasIllusion, forwarding the caller's arguments.
            return new Spell_SelenasIllusion(owner, setup, unique_id_override);
        }

        private static float SEL_CD1(int rl)
        {
            // 10 plus 1 per rl: rl = 4 gives 14; SEL_CD2 has half the slope and gives 12.
            return 10f + 1f * rl;
        }

        private static float SEL_CD2(int rl)
        {
            return 10f + 0.5f * rl;
        }

        private static float SEL_CD3(int rl)
        {
            // 15 minus 0.2 per rl: rl = 10 gives 13.
            return 15f - 0.2f * rl;
        }

        private static float SEL_CD4(int rl)
        {
            return 15f - 0.2f * rl;
        }

        private static float SEL_CD5(int rl)
        {
            // 0.4 plus 0.03 per rl: rl = 10 gives 0.7.
            return 0.4f + 0.03f * rl;
        }

        private static float SEL_CD6(int rl)
        {
            return 0.4f + 0.03f * rl;
        }
        #endregion

        #region Adapt
        private static string AD_TC1(int rl)
        {
            // Returns the name of spell entry 275.
            return MasterSpellObject.master_spell_list[275].name;
        }

        private static string AD_TC2(int rl)
        {
            // AD_TC2, AD_TC4 and AD_TC5 evaluate component_data[1], [0] and [2] of spell entry 275
            // at rl.
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[275].component_data[1].calculation_function(rl));
        }

        private static string AD_TC3(int rl)
        {
            // Formats base_global_cooldown of spell entry 275.
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[275].base_global_cooldown);
        }

        private static string AD_TC4(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[275].component_data[0].calculation_function(rl));
        }

        private static string AD_TC5(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[275].component_data[2].calculation_function(rl));
        }

        private static Spell AD_CS(Updatable owner, bool setup, int unique_id_override)
        {
            // Constructs Spell_Adapt with the caller's arguments.
            return new Spell_Adapt(owner, setup, unique_id_override);
        }

        private static float AD_CD1(int rl)
        {
            // 1.5 minus 0.04 per rl: rl = 10 gives 1.1; AD_CD2 repeats the formula.
            return 1.5f - 0.04f * rl;
        }

        private static float AD_CD2(int rl)
        {
            return 1.5f - 0.04f * rl;
        }
        #endregion

        #region Jinxie's Mastery
        private static string JM_TC1(int rl)
        {
            // Returns the name of spell entry 268.
            return MasterSpellObject.master_spell_list[268].name;
        }

        private static string JM_TC2(int rl)
        {
            // Formats base_cooldown of spell entry 268.
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[268].base_cooldown);
        }

        private static string JM_TC3(int rl)
        {
            // Formats base_damage of bullet entry 186, the only damage field read in this file.
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_bullet_list[186].base_damage);
        }

        private static string JM_TC4(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[268].base_global_cooldown);
        }

        private static string JM_TC5(int rl)
        {
            // Evaluates component_data[0] of spell entry 268 at rl.
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[268].component_data[0].calculation_function(rl));
        }

        private static string JM_TC6(int rl)
        {
            // Formats rl itself, so the text is the number the caller passed in; JM_TC7 does the
            // same.
            return UberLibrary.uber_Misc.ToString(rl);
        }

        private static string JM_TC7(int rl)
        {
            return UberLibrary.uber_Misc.ToString(rl);
        }

        private static Spell JM_CS(Updatable owner, bool setup, int unique_id_override)
        {
            // Constructs Spell_JinxiesMastery, forwarding owner, setup and unique_id_override.
            return new Spell_JinxiesMastery(owner, setup, unique_id_override);
        }

        private static float JM_CD1(int rl)
        {
            // 1.3 plus 0.1 per rl: rl = 7 gives 2.0; JM_CD2 gives 1.51 at the same rl.
            return 1.3f + 0.1f * rl;
        }

        private static float JM_CD2(int rl)
        {
            return 1.3f + 0.03f * rl;
        }

        private static float JM_CD3(int rl)
        {
            // 10 plus 1 per rl: rl = 5 gives 15; JM_CD4 is identical.
            return 10f + 1f * rl;
        }

        private static float JM_CD4(int rl)
        {
            return 10f + 1f * rl;
        }
        #endregion 

        #region Cloak Of Shadows
        private static string COS_TC1(int rl)
        {
            // Returns the name of spell entry 298.
            return MasterSpellObject.master_spell_list[298].name;
        }

        private static string COS_TC2(int rl)
        {
            // Evaluates component_data[1] of spell entry 298 at rl; COS_TC3 computes the same
            // expression.
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[298].component_data[1].calculation_function(rl));
        }

        private static string COS_TC3(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[298].component_data[1].calculation_function(rl));
        }

        private static Spell COS_CS(Updatable owner, bool setup, int unique_id_override)
        {
            // Constructs Spell_CloakOfShadows with the caller's arguments.
            return new Spell_CloakOfShadows(owner, setup, unique_id_override);
        }

        private static float COS_CD1(int rl)
        {
            // 2 minus 0.1 per rl: rl = 5 gives 1.5; COS_CD2 falls at half that rate and gives
            // 1.75.
            return 2f - 0.1f * rl;
        }

        private static float COS_CD2(int rl)
        {
            return 2f - 0.05f * rl;
        }

        private static float COS_CD3(int rl)
        {
            // 2 plus 0.25 per rl: rl = 4 gives 3; COS_CD4 gives 2.4 there.
            return 2f + 0.25f * rl;
        }

        private static float COS_CD4(int rl)
        {
            return 2f + 0.1f * rl;
        }
        #endregion

        #region Mind Sap
        private static string MS_TC1(int rl)
        {
            // Returns the name of spell entry 265.
            return MasterSpellObject.master_spell_list[265].name;
        }

        private static string MS_TC2(int rl)
        {
            // Formats base_cooldown of spell entry 265; MS_TC3 formats its base_global_cooldown.
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[265].base_cooldown);
        }

        private static string MS_TC3(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[265].base_global_cooldown);
        }

        private static string MS_TC4(int rl)
        {
            // MS_TC4 and MS_TC5 evaluate component_data[1] and [0] of spell entry 265 at rl.
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[265].component_data[1].calculation_function(rl));
        }

        private static string MS_TC5(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[265].component_data[0].calculation_function(rl));
        }

        private static Spell MS_CS(Updatable owner, bool setup, int unique_id_override)
        {
            // Constructs Spell_MindSap with the caller's arguments.
            return new Spell_MindSap(owner, setup, unique_id_override);
        }

        private static void MS_PABC1(Buff b)
        {
           
        }

        private static float MS_CD1(int rl)
        {
            // 0.25 plus 0.01 per rl: rl = 5 gives 0.3.
            return 0.25f + 0.01f * rl;
        }

        private static float MS_CD2(int rl)
        {
            return 0.25f + 0.01f * rl;
        }

        private static float MS_CD3(int rl)
        {
            // 10 minus 0.25 per rl: rl = 8 gives 8.
            return 10f - 0.25f * rl;
        }

        private static float MS_CD4(int rl)
        {
            return 10f - 0.25f * rl;
        }

        private static float MS_CD5(int rl)
        {
            // Same base as MS_CD3 with the slope's sign flipped: rl = 8 gives 12 where MS_CD3
            // gives 8.
            return 10f + 0.25f * rl;
        }

        private static float MS_CD6(int rl)
        {
            return 10f + 0.25f * rl;
        }
        #endregion

        #region Time Flux

        private static string TF_TC1(int rl)
        {
            // Returns the name of spell entry 168.
            return MasterSpellObject.master_spell_list[168].name;
        }

        private static string TF_TC2(int rl)
        {
            // TF_TC2, TF_TC4 and TF_TC5 evaluate component_data[1], [0] and [2] of spell entry 168
            // at rl.
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[168].component_data[1].calculation_function(rl));
        }

        private static string TF_TC3(int rl)
        {
            // Formats base_global_cooldown of spell entry 168.
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[168].base_global_cooldown);
        }

        private static string TF_TC4(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[168].component_data[0].calculation_function(rl));
        }

        private static string TF_TC5(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[168].component_data[2].calculation_function(rl));
        }

        private static Spell TF_CS(Updatable owner, bool setup, int unique_id_override)
        {
            // Constructs Spell_TimeFlux with owner, setup and id override passed through.
            return new Spell_TimeFlux(owner, setup, unique_id_override);
        }

        private static void TF_PABC1(Buff b)
        {
            // Builds the icons from the buff's current stats first, so the Time Flux icon is
            // appended after them.
            b.CreateIconsFromCurrentStats();
            // The icon and its description are added as a pair, one to each list, keeping them at
            // the same position only if both lists had equal length before.
            b.buff_data.icons.Add(DataLoader.spell_icon_time_flux);
            b.buff_data.icon_descriptions.Add("Speeds randomly changing every 1 second");
        }

        private static float TF_CD1(int rl)
        {
            // 1.4 minus 0.03 per rl: rl = 10 gives 1.1; TF_CD2 falls more slowly and gives 1.3.
            return 1.4f - 0.03f * rl;
        }

        private static float TF_CD2(int rl)
        {
            return 1.4f - 0.01f * rl;
        }

        private static float TF_CD3(int rl)
        {
            // 0.4 minus 0.03 per rl: rl = 10 gives 0.1; TF_CD4 is identical.
            return 0.4f - 0.03f * rl;
        }

        private static float TF_CD4(int rl)
        {
            return 0.4f - 0.03f * rl;
        }

        #endregion

        private static string SP235_TC1(int rl)
        {
            // Outside any region, SP235_TC1 to SP235_TC3 return the name, base_cooldown and
            // base_global_cooldown of spell entry 235; none of them depend on rl.
            return MasterSpellObject.master_spell_list[235].name;
        }

        private static string SP235_TC2(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[235].base_cooldown);
        }

        private static string SP235_TC3(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[235].base_global_cooldown);
        }
    }
}
