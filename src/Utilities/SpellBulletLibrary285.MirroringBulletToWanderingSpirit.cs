/*
 * Supplies per-spell data for a group of spells: linear formulas that turn an int level rl into a
 * float, getters that turn entries of MasterSpellObject's spell, bullet and buff lists into
 * display strings, and fetch methods that construct each spell's object. Each region is keyed by a
 * spell index, and its getters read master_spell_list at that index, plus a bullet or buff index
 * of their own where needed. Every member is private static and no method here calls another, so
 * they share no state beyond the master lists, which the getters read at each call rather than
 * caching. Getters that call calculation_function pass rl through, so their text changes with
 * level; the others return the same text at any rl.
 */
using UberLibrary;
using Runers.Objects;
using Runers.Objects.Spells;

namespace Runers.Utilities
{
    /// <summary>
    /// Groups helpers by region, and each region's number is the index its getters use in
    /// master_spell_list; bullet and buff indices differ from it, e.g. Soul Breach reads spell 266,
    /// bullet 192 and buff 181.
    /// </summary>
    public class SpellBulletLibrary285
    {
        //Mirroring Bullet
        #region 282 Mirroring Bullet
        private static string mb_t1(int rl) { 
            // Formats component 2 of spell 282 evaluated at rl, while mb_t2 reads component 0, so
            // the getter number does not follow component index; pointing one getter at another
            // index changes only that one text.
            return uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[282].component_data[2].calculation_function(rl)); 
        }
        private static string mb_t2(int rl) { 
            return uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[282].component_data[0].calculation_function(rl)); 
        }
        /// <summary>
        /// Returns the spell's base_global_cooldown; rl is not used, so the text is the same at
        /// every level.
        /// </summary>
        private static string mb_t3(int rl) {
            return uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[282].base_global_cooldown);
        }
        /// <summary>
        /// Builds a new Spell_MirroringBullet on each call, passing owner, setup and
        /// unique_id_override through unchanged, and returns it typed as the Spell base class; the
        /// other fetch methods follow the same pattern.
        /// </summary>
        private static Runers.Objects.Spell mb_fetch(Runers.Objects.Updatable owner, bool setup, int unique_id_override) { return new Spell_MirroringBullet(owner, setup, unique_id_override); }

        #endregion

        #region 266 Soul Breach
        /// <summary>
        /// Grows by 0.05 per level from 1, so rl 4 gives 1.2 and rl 0 leaves the value at 1.
        /// </summary>
        private static float sb_crit_mod(int rl) { return 1f + 0.05f * (float)rl; }
        /// <summary>
        /// Half the slope of sb_crit_mod: rl 4 gives 1.1.
        /// </summary>
        private static float sb_crit_damage_mod(int rl) { return 1f + 0.025f * (float)rl; }
        /// <summary>
        /// Falls by 0.05 per level: rl 10 gives 0.5, rl 20 gives 0, and any rl above 20 gives a
        /// negative value; sb_resisted_hp_regen_mod uses the same formula.
        /// </summary>
        private static float sb_resisted_life_regen_mod(int rl) { return 1f - 0.05f * (float)rl; }
        private static float sb_resisted_hp_regen_mod(int rl) { return 1f - 0.05f * (float)rl; }
        /// <summary>
        /// Starts at 1.010 plus 0.002 per level, so rl 5 gives 1.020; sb_cost_mod uses half that
        /// slope, giving 1.015 at rl 5.
        /// </summary>
        private static float sb_cooldown_mod(int rl) { return 1.010f + 0.002f * (float)rl; }
        private static float sb_cost_mod(int rl) { return 1.010f + 0.001f * (float)rl; }

        private static string sb_t1(int rl) { 
            // Returns the spell's name directly, not through uber_Misc.ToString, and ignores rl.
            return Objects.MasterSpellObject.master_spell_list[266].name; }
        private static string sb_t2(int rl)
        {
            // Reads bullet 192, not spell 266, so Soul Breach text mixes values from the spell,
            // bullet and buff lists.
            return uber_Misc.ToString(Objects.MasterSpellObject.master_bullet_list[192].base_damage);
        }
        private static string sb_t3(int rl)
        {
            return uber_Misc.ToString(Objects.MasterSpellObject.master_bullet_list[192].base_bullet_speed);
        }
        private static string sb_t4(int rl)
        {
            // Evaluates component 0's calculation_function at rl; sb_t7 and sb_t9 do the same for
            // components 1 and 2, so these three are the only Soul Breach texts that change with
            // level.
            return uber_Misc.ToString(Objects.MasterSpellObject.master_spell_list[266].component_data[0].calculation_function(rl));
        }
        private static string sb_t5(int rl)
        {
            return uber_Misc.ToString(Objects.MasterSpellObject.master_bullet_list[192].duration);
        }
        private static string sb_t6(int rl)
        {
            return uber_Misc.ToString(Objects.MasterSpellObject.master_bullet_list[192].base_bullet_size);
        }
        private static string sb_t7(int rl)
        {
            return uber_Misc.ToString(Objects.MasterSpellObject.master_spell_list[266].component_data[1].calculation_function(rl));
        }
        private static string sb_t8(int rl)
        {
            return uber_Misc.ToString(Objects.MasterSpellObject.master_spell_list[266].base_global_cooldown);
        }
        private static string sb_t9(int rl)
        {
            return uber_Misc.ToString(Objects.MasterSpellObject.master_spell_list[266].component_data[2].calculation_function(rl));
        }
        private static string sb_t10(int rl)
        {
            // Reads the buff_duration of buff 181 from master_buff_list, again independent of rl.
            return uber_Misc.ToString(Objects.MasterSpellObject.master_buff_list[181].buff_duration);
        }

        private static Runers.Objects.Spell sb_fetch(Runers.Objects.Updatable owner, bool setup, int unique_id_override) { return new Spell_SoulBreach(owner, setup, unique_id_override); }


        private static void sb_buff_logic(Runers.Objects.Buff b)
        {
            
        }

        #endregion

        //Vispers Offering
        #region 242 Vispers Offering
        private static float srd_vo_ss_speed(int rl) { return 17 + 1.3f * rl; }
        /// <summary>
        /// Uses the same 17 plus 1.3 per level as srd_vo_ss_speed above it: rl 10 gives 30.
        /// </summary>
        private static float srd_vo_thrust(int rl) { return 17 + 1.3f * rl; }
        /// <summary>
        /// 4 + 1 * rl is integer arithmetic, so the expression handed to uber_Misc.Round is an int,
        /// e.g. 7 at rl 3, while srd_vo_time_between_blinks passes a float such as 5.5 at rl 3.
        /// </summary>
        private static float srd_vo_max_blinks(int rl) { return uber_Misc.Round(4 + 1 * rl); }
        private static float srd_vo_time_between_blinks(int rl) { return uber_Misc.Round(4 + 0.5f * rl); }
        /// <summary>
        /// Falls by 0.5 per level from 9: rl 10 gives 4, rl 18 gives 0, and higher rl goes
        /// negative; srd_vo_charging_cost follows the same line.
        /// </summary>
        private static float srd_vo_charging_cooldown(int rl) { return 9 - 0.5f * rl; }
        private static float srd_vo_charging_cost(int rl) { return 9 - 0.5f * rl; }
        private static string srd_vo_t1(int rl) { return Objects.MasterSpellObject.master_spell_list[242].name; }
        /// <summary>
        /// Evaluates component 0 at rl; srd_vo_t9 and srd_vo_t10 read components 1 and 2.
        /// </summary>
        private static string srd_vo_t2(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_spell_list[242].component_data[0].calculation_function(rl)); }
        /// <summary>
        /// Bullet 176 supplies the speed, duration, knockback and size texts in srd_vo_t3 to
        /// srd_vo_t6, and none of them depends on rl.
        /// </summary>
        private static string srd_vo_t3(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_bullet_list[176].base_bullet_speed); }
        private static string srd_vo_t4(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_bullet_list[176].duration); }
        private static string srd_vo_t5(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_bullet_list[176].base_knockback); }
        private static string srd_vo_t6(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_bullet_list[176].base_bullet_size); }
        private static string srd_vo_t7(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_spell_list[242].base_cooldown); }
        private static string srd_vo_t8(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_spell_list[242].base_global_cooldown); }
        private static string srd_vo_t9(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_spell_list[242].component_data[1].calculation_function(rl)); }
        private static string srd_vo_t10(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_spell_list[242].component_data[2].calculation_function(rl)); }
        private static Runers.Objects.Spell srd_vo_fetch(Runers.Objects.Updatable owner, bool setup, int unique_id_override) { return new Spell_VispersOffering(owner, setup, unique_id_override); }
        #endregion

        #region 253 Quest
        /// <summary>
        /// 0.2 plus 0.01 per level: rl 10 gives 0.3, and sq_bullet_knockback matches it.
        /// </summary>
        private static float sq_bullet_speed(int rl) { return 0.2f + 0.01f * rl; }
        private static float sq_bullet_knockback(int rl) { return 0.2f + 0.01f * rl; }
        /// <summary>
        /// 10 + 0.5 * rl: rl 4 gives 12; the resisted form is identical, so resistance leaves this
        /// value unchanged at every level.
        /// </summary>
        private static float sq_damage(int rl) { return 10f + 0.5f * rl; }
        private static float sq_resisted_damage(int rl) { return 10f + 0.5f * rl; }
        /// <summary>
        /// 4 + 0.25 * rl: rl 8 gives 6, and the resisted form is the same.
        /// </summary>
        private static float sq_profile_ailment_length(int rl) { return 4f + 0.25f * rl; }
        private static float sq_profile_resisted_ailment_length(int rl) { return 4f + 0.25f * rl; }

        /// <summary>
        /// Quest reads no bullet entry; its texts come only from spell 253: name, both cooldowns
        /// and components 0 to 2 in index order.
        /// </summary>
        private static string sq_t1(int rl) { return Objects.MasterSpellObject.master_spell_list[253].name; }
        private static string sq_t2(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_spell_list[253].base_cooldown); }
        private static string sq_t3(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_spell_list[253].base_global_cooldown); }
        private static string sq_t4(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_spell_list[253].component_data[0].calculation_function(rl)); }
        private static string sq_t5(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_spell_list[253].component_data[1].calculation_function(rl)); }
        private static string sq_t6(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_spell_list[253].component_data[2].calculation_function(rl)); }
        private static Runers.Objects.Spell sq_fetch(Runers.Objects.Updatable owner, bool setup, int unique_id_override) { return new Spell_Quest(owner, setup, unique_id_override); }
        #endregion

        #region 284 Remnants
        /// <summary>
        /// 10 + 0.8 * rl: rl 5 gives 14, while sr_death_explosion_knockbacks grows slower at 0.2
        /// per level, giving 11 at rl 5.
        /// </summary>
        private static float sr_death_explosion_speeds(int rl) { return 10f + 0.8f * rl; }
        private static float sr_death_explosion_knockbacks(int rl) { return 10f + 0.2f * rl; }
        /// <summary>
        /// 3 + 0.3 * rl: rl 10 gives 6.
        /// </summary>
        private static float sr_vanish_strike_level(int rl) { return 3f + 0.3f * rl; }
        /// <summary>
        /// 3 + 0.1 * rl: rl 10 gives 4.
        /// </summary>
        private static float sr_death_explosion_ss_dps(int rl) { return 3f + 0.1f * rl; }

        private static string sr_t1(int rl) { return Objects.MasterSpellObject.master_spell_list[284].name; }
        /// <summary>
        /// sr_t2 shows component 1 and sr_t5 component 0; the spell 284 texts read no bullet entry.
        /// </summary>
        private static string sr_t2(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_spell_list[284].component_data[1].calculation_function(rl)); }
        private static string sr_t3(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_spell_list[284].base_cooldown); }
        private static string sr_t4(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_spell_list[284].base_global_cooldown); }
        private static string sr_t5(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_spell_list[284].component_data[0].calculation_function(rl)); }
        private static Runers.Objects.Spell sr_fetch(Runers.Objects.Updatable owner, bool setup, int unique_id_override) { return new Spell_Remnants(owner, setup, unique_id_override); }
        #endregion

        #region 289 Static Link
        /// <summary>
        /// 8 + 0.6 * rl: rl 5 gives 11, and ssl_unleash_knockback is identical.
        /// </summary>
        private static float ssl_unleash_speed(int rl) { return 8f + 0.6f * rl; }
        private static float ssl_unleash_knockback(int rl) { return 8f + 0.6f * rl; }
        /// <summary>
        /// 4 + 0.4 * rl: rl 5 gives 6.
        /// </summary>
        private static float ssl_unleash_increase_damage(int rl) { return 4f + 0.4f * rl; }
        private static float ssl_unleash_ss_speed(int rl) { return 3f + 0.1f * rl; }
        /// <summary>
        /// 20 + 1 * rl: rl 5 gives 25, and the resisted form is the same.
        /// </summary>
        private static float ssl_profile_move_speed_mod(int rl) { return 20f + 1f * rl; }
        private static float ssl_profile_resisted_move_speed_mod(int rl) { return 20f + 1f * rl; }

        private static string ssl_t1(int rl) { return Objects.MasterSpellObject.master_spell_list[289].name; }
        /// <summary>
        /// Components 1, 2 and 0 map to ssl_t2, ssl_t3 and ssl_t6, with the two cooldown texts
        /// between them.
        /// </summary>
        private static string ssl_t2(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_spell_list[289].component_data[1].calculation_function(rl)); }
        private static string ssl_t3(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_spell_list[289].component_data[2].calculation_function(rl)); }
        private static string ssl_t4(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_spell_list[289].base_cooldown); }
        private static string ssl_t5(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_spell_list[289].base_global_cooldown); }
        private static string ssl_t6(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_spell_list[289].component_data[0].calculation_function(rl)); }
        private static Runers.Objects.Spell ssl_fetch(Runers.Objects.Updatable owner, bool setup, int unique_id_override) { return new Spell_StaticLink(owner, setup, unique_id_override); }
        #endregion

        #region 238 Volcano
        /// <summary>
        /// 8 + rl: rl 4 gives 12, matching sv_ws_thrust; sv_ws_increase_damage is 7 + rl, 11 at rl
        /// 4.
        /// </summary>
        private static float sv_ws_speeds(int rl) { return 8f + 1f * rl; }
        private static float sv_ws_thrust(int rl) { return 8f + 1f * rl; }
        private static float sv_ws_increase_damage(int rl) { return 7f + 1f * rl; }
        /// <summary>
        /// 5 + 0.25 * rl: rl 8 gives 7.
        /// </summary>
        private static float sv_resisted_ss_dps(int rl) { return 5f + 0.25f * rl; }
        /// <summary>
        /// Shrinks by 0.01 per level from 0.95: rl 10 gives 0.85 and rl 95 gives 0; the resisted
        /// form shrinks half as fast, giving 0.9 at rl 10.
        /// </summary>
        private static float sv_ws_ss_accel_mod(int rl) { return 0.95f - 0.01f * rl; }
        private static float sv_ws_resisted_ss_accel_mod(int rl) { return 0.95f - 0.005f * rl; }

        private static string sv_t1(int rl) { return Objects.MasterSpellObject.master_spell_list[238].name; }
        /// <summary>
        /// Volcano reads spell 238 and bullet 172; sv_t8 reads component 2 before sv_t9 reads
        /// component 1.
        /// </summary>
        private static string sv_t2(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_spell_list[238].component_data[0].calculation_function(rl)); }
        private static string sv_t3(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_bullet_list[172].base_bullet_speed); }
        private static string sv_t4(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_bullet_list[172].duration); }
        private static string sv_t5(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_bullet_list[172].base_bullet_size); }
        private static string sv_t6(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_spell_list[238].base_cooldown); }
        private static string sv_t7(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_spell_list[238].base_global_cooldown); }
        private static string sv_t8(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_spell_list[238].component_data[2].calculation_function(rl)); }
        private static string sv_t9(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_spell_list[238].component_data[1].calculation_function(rl)); }
        private static Runers.Objects.Spell sv_fetch(Runers.Objects.Updatable owner, bool setup, int unique_id_override) { return new Spell_Volcano(owner, setup, unique_id_override); }
        #endregion

        #region 236 Whisking Winds
        /// <summary>
        /// Falls by 0.008 per level from 0.3: rl 10 gives 0.22, and it passes 0 between rl 37 and
        /// 38, so rl 38 and above give a negative rate. The resisted form is identical.
        /// </summary>
        private static float swk_decay_rate(int rl) { return 0.3f - 0.008f * rl; }
        private static float swk_resisted_decay_rate(int rl) { return 0.3f - 0.008f * rl; }
        /// <summary>
        /// Three DPS lines with different slopes: at rl 10, swk_t1_DPS gives 10, swk_t2_DPS 7.5 and
        /// swk_t3_DPS 7.5.
        /// </summary>
        private static float swk_t1_DPS(int rl) { return 5f + 0.5f * rl; }
        private static float swk_t2_DPS(int rl) { return 5f + 0.25f * rl; }
        private static float swk_t3_DPS(int rl) { return 2.5f + 0.5f * rl; }
        /// <summary>
        /// Same formula as swk_t3_DPS, under the sww prefix.
        /// </summary>
        private static float sww_t3_DPS(int rl) { return 2.5f + 0.5f * rl; }
        
        /// <summary>
        /// The Whisking Winds getters use the sww prefix and read spell 236 and bullet 170; sww_t2
        /// takes component 2, sww_t3 component 0 and sww_t4 component 1.
        /// </summary>
        private static string sww_t1(int rl) { return Objects.MasterSpellObject.master_spell_list[236].name; }
        private static string sww_t2(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_spell_list[236].component_data[2].calculation_function(rl)); }
        private static string sww_t3(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_spell_list[236].component_data[0].calculation_function(rl)); }
        private static string sww_t4(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_spell_list[236].component_data[1].calculation_function(rl)); }
        private static string sww_t5(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_bullet_list[170].base_bullet_size); }
        private static string sww_t6(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_spell_list[236].base_cooldown); }
        private static string sww_t7(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_spell_list[236].base_global_cooldown); }
        private static Runers.Objects.Spell sww_fetch(Runers.Objects.Updatable owner, bool setup, int unique_id_override) { return new Spell_WhiskingWinds(owner, setup, unique_id_override); }
        #endregion

        #region 227 Force Ballista
        /// <summary>
        /// 2 + 0.1 * rl: rl 10 gives 3, the same as wfb_trap_height.
        /// </summary>
        private static float fb_trap_width(int rl) { return 2f + 0.1f * rl; }
        private static float wfb_trap_height(int rl) { return 2f + 0.1f * rl; }
        /// <summary>
        /// 3 + 0.3 * rl, against 3 + 0.1 * rl for the resisted form: rl 10 gives 6 versus 4.
        /// </summary>
        private static float fb_trigger_duration(int rl) { return 3f + 0.3f * rl; }
        private static float wfb_resist_trigger_duration(int rl) { return 3f + 0.1f * rl; }
        /// <summary>
        /// 6 + 0.3 * rl: rl 10 gives 9, and fb_resist_unleash_level is identical.
        /// </summary>
        private static float wfb_unleash_level(int rl) { return 6f + 0.3f * rl; }
        private static float fb_resist_unleash_level(int rl) { return 6f + 0.3f * rl; }

        private static string fb_t1(int rl) { return Objects.MasterSpellObject.master_spell_list[227].name; }
        /// <summary>
        /// fb_t2 reads component 2, fb_t5 component 0 and fb_t6 component 1, while bullet 162
        /// supplies speed and duration.
        /// </summary>
        private static string fb_t2(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_spell_list[227].component_data[2].calculation_function(rl)); }
        private static string fb_t3(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_bullet_list[162].base_bullet_speed); }
        private static string fb_t4(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_bullet_list[162].duration); }
        private static string fb_t5(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_spell_list[227].component_data[0].calculation_function(rl)); }
        private static string fb_t6(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_spell_list[227].component_data[1].calculation_function(rl)); }
        private static string fb_t7(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_spell_list[227].base_cooldown); }
        private static string fb_t8(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_spell_list[227].base_global_cooldown); }
        private static Runers.Objects.Spell fb_fetch(Runers.Objects.Updatable owner, bool setup, int unique_id_override) { return new Spell_ForceBallista(owner, setup, unique_id_override); }
        #endregion

        #region 222 Divergant Catalyst
        /// <summary>
        /// 1.2 + 0.05 * rl: rl 4 gives 1.4 for both dc_ss_resistance_mod and
        /// dc_target_resistance_mod.
        /// </summary>
        private static float dc_ss_resistance_mod(int rl) { return 1.2f + 0.05f * rl; }
        private static float dc_target_resistance_mod(int rl) { return 1.2f + 0.05f * rl; }
        /// <summary>
        /// 50 + 5 * rl, against 50 + 2 * rl for the resisted form: rl 10 gives 100 versus 70, and
        /// at rl 0 both are 50.
        /// </summary>
        private static float dc_max(int rl) { return 50f + 5f * rl; }
        private static float dc_resisted_max(int rl) { return 50f + 2f * rl; }
        /// <summary>
        /// 7 + 0.7 * rl: rl 10 gives 14, and the resisted form matches.
        /// </summary>
        private static float dc_charge_duration(int rl) { return 7f + 0.7f * rl; }
        private static float dc_resisted_charge_duration(int rl) { return 7f + 0.7f * rl; }

        private static string dc_t1(int rl) { return Objects.MasterSpellObject.master_spell_list[222].name; }
        /// <summary>
        /// Reads spell 222 and bullet 160; components run 2, 1, 0 across dc_t2, dc_t5 and dc_t6.
        /// </summary>
        private static string dc_t2(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_spell_list[222].component_data[2].calculation_function(rl)); }
        private static string dc_t3(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_bullet_list[160].base_bullet_speed); }
        private static string dc_t4(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_bullet_list[160].duration); }
        private static string dc_t5(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_spell_list[222].component_data[1].calculation_function(rl)); }
        private static string dc_t6(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_spell_list[222].component_data[0].calculation_function(rl)); }
        private static string dc_t7(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_bullet_list[160].base_bullet_size); }
        private static string dc_t8(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_spell_list[222].base_cooldown); }
        private static string dc_t9(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_spell_list[222].base_global_cooldown); }
        private static Runers.Objects.Spell dc_fetch(Runers.Objects.Updatable owner, bool setup, int unique_id_override) { return new Spell_DivergentCatalyst(owner, setup, unique_id_override); }
        #endregion

        #region 208 Wandering Spirit 
        /// <summary>
        /// 2 + 0.25 * rl, against 2 + 0.1 * rl for the resisted form: rl 4 gives 3 versus 2.4.
        /// </summary>
        private static float ws_max_levels(int rl) { return 2f + 0.25f * rl; }
        private static float ws_resisted_max_levels(int rl) { return 2f + 0.1f * rl; }
        /// <summary>
        /// 0.25 + 0.01 * rl: rl 5 gives 0.3, and the resisted form is identical.
        /// </summary>
        private static float ws_ss_cl(int rl) { return 0.25f + 0.01f * rl; }
        private static float ws_resisted_ss_cl(int rl) { return 0.25f + 0.01f * rl; }

        private static string ws_t1(int rl) { return Objects.MasterSpellObject.master_spell_list[208].name; }
        /// <summary>
        /// Bullet 150 supplies damage, speed, duration, knockback and size in ws_t2 to ws_t6, none
        /// tied to rl; only ws_t9 and ws_t10 evaluate components at rl.
        /// </summary>
        private static string ws_t2(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_bullet_list[150].base_damage); }
        private static string ws_t3(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_bullet_list[150].base_bullet_speed); }
        private static string ws_t4(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_bullet_list[150].duration); }
        private static string ws_t5(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_bullet_list[150].base_knockback); }
        private static string ws_t6(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_bullet_list[150].base_bullet_size); }
        private static string ws_t7(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_spell_list[208].base_cooldown); }
        private static string ws_t8(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_spell_list[208].base_global_cooldown); }
        private static string ws_t9(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_spell_list[208].component_data[0].calculation_function(rl)); }
        private static string ws_t10(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_spell_list[208].component_data[1].calculation_function(rl)); }
        private static Runers.Objects.Spell ws_fetch(Runers.Objects.Updatable owner, bool setup, int unique_id_override) { return new Spell_WanderingSpirit(owner, setup, unique_id_override); }
        #endregion

        #region 191 Rune Catapult
        /// <summary>
        /// 7 + 0.5 * rl: rl 6 gives 10, and the resisted form is identical.
        /// </summary>
        private static float rc_speed(int rl) { return 7f + 0.5f * rl; }
        private static float rc_resisted_speed(int rl) { return 7f + 0.5f * rl; }
        /// <summary>
        /// 60 + 2 * rl: rl 5 gives 70 for both forms.
        /// </summary>
        private static float rc_duration(int rl) { return 60f + 2f * rl; }
        private static float rc_resisted_duration(int rl) { return 60f + 2f * rl; }
        /// <summary>
        /// 6 + 0.3 * rl: rl 10 gives 9 for both forms.
        /// </summary>
        private static float rc_max(int rl) { return 6f + 0.3f * rl; }
        private static float rc_resisted_max(int rl) { return 6f + 0.3f * rl; }

        private static string rc_t1(int rl) { return Objects.MasterSpellObject.master_spell_list[191].name; }
        /// <summary>
        /// Evaluates component 0 of spell 191 at rl, so this is the Rune Catapult text that changes
        /// with level.
        /// </summary>
        private static string rc_t2(int rl) { return uber_Misc.ToString(Objects.MasterSpellObject.master_spell_list[191].component_data[0].calculation_function(rl)); }
        #endregion
    }
}
