/*
 * Per-level tuning formulas and tooltip text helpers for a set of spells, kept as private static
 * members of the partial SpellBulletLibrary class and grouped by region. Each float helper is a
 * linear formula in the level argument rl, of the form base plus slope times rl. Each string
 * helper reads one value from a MasterSpellObject master list at a fixed index and formats it with
 * uber_Misc.ToString. Some of those values come from component_data[i].calculation_function(rl),
 * so the text follows the level; others read base fields and ignore rl. The factory methods build
 * a new Spell subclass for the caller, and the CONFIGURE_BUFF methods adjust a Buff passed in.
 * Every string helper indexes the master lists directly, so those entries must already be loaded
 * before any helper is called.
 */
#region Using directives
using UberLibrary;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

using Runers.Objects;
using Runers.Objects.Spells;
#endregion

namespace Runers.Utilities
{
    public partial class SpellBulletLibrary
    {
        #region Oil Spell

        /// <summary>
        /// Radius and width share the same formula, 5 plus a quarter per level: rl 0 gives 5 and rl
        /// 4 gives 6.
        /// </summary>
        private static float GET_RADIUS(int rl) { return 5 + 0.25f * rl; }
        private static float GET_WIDTH(int rl) { return 5 + 0.25f * rl; }
        /// <summary>
        /// The name depends only on master spell entry 211. The rl argument is accepted to match
        /// the other helpers' signature and is not used.
        /// </summary>
        private static string GET_SPELL_NAME(int rl) { return MasterSpellObject.master_spell_list[211].name; }
        /// <summary>
        /// Reads component slot 1 of entry 211 through its calculation_function, so the text
        /// changes with rl. In this region slot 0 feeds the radius text, slot 1 the duration, slot
        /// 2 the rate and slot 3 the distance.
        /// </summary>
        private static string DESC_DURATION(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[211].component_data[1].calculation_function(rl)); }
        private static string DESC_RATE(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[211].component_data[2].calculation_function(rl)); }
        /// <summary>
        /// The cooldown text reads base_global_cooldown directly, so it is the same at every level.
        /// </summary>
        private static string DESC_COOLDOWN(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[211].base_global_cooldown); }
        private static string DESC_DISTANCE(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[211].component_data[3].calculation_function(rl)); }
        private static string DESC_RADIUS(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[211].component_data[0].calculation_function(rl)); }

        /// <summary>
        /// Builds a new Spell_OilSpill on each call and passes owner, setup and unique_id_override
        /// through unchanged.
        /// </summary>
        private static Spell GET_SPELL(Runers.Objects.Updatable owner, bool setup, int unique_id_override)
        {
            return new Spell_OilSpill(owner, setup, unique_id_override);
        }

        #endregion

        #region Electrified Earth Ball Spell

        /// <summary>
        /// Radius grows 0.8 per level (rl 5 gives 12), while distance grows 0.3 per level (rl 5
        /// gives 9.5).
        /// </summary>
        private static float SEC_GET_RADIUS(int rl) { return 8 + 0.8f * rl; }
        private static float SEC_GET_DISTANCE(int rl) { return 8 + 0.3f * rl; }
        /// <summary>
        /// Speed falls 0.01 per level from 0.95: rl 5 gives 0.9, rl 95 gives about 0, and higher
        /// levels give negative values.
        /// </summary>
        private static float SEC_GET_SPEED(int rl) { return 0.95f - 0.01f * rl; }
        /// <summary>
        /// Falls half as fast as SEC_GET_SPEED: rl 10 gives 0.9.
        /// </summary>
        private static float SEC_GET_GS(int rl) { return 0.95f - 0.005f * rl; }
        private static float SEC_GET_RADIUS2(int rl) { return 5 + 0.25f * rl; }
        private static float SEC_GET_WIDTH(int rl) { return 5 + 0.25f * rl; }
        private static string SEC_GET_SPELL_NAME(int rl) { return MasterSpellObject.master_spell_list[261].name; }
        /// <summary>
        /// Size text comes from bullet entry 180 in master_bullet_list. The other text in this
        /// region comes from spell entry 261 and buff entry 167.
        /// </summary>
        private static string SEC_DESC_SIZE(int rl) { return uber_Misc.ToString(MasterSpellObject.master_bullet_list[180].base_bullet_size); }
        private static string SEC_DESC_COOLDOWN(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[261].base_cooldown); }
        private static string SEC_DESC_GLOBALCOOLDOWN(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[261].base_global_cooldown); }
        /// <summary>
        /// Slot 0 of entry 261 feeds the radius text, slot 1 the growth rate and slot 2 the rate.
        /// Each is evaluated at rl.
        /// </summary>
        private static string SEC_DESC_GROWTH_RATE(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[261].component_data[1].calculation_function(rl)); }
        private static string SEC_DESC_RADIUS(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[261].component_data[0].calculation_function(rl)); }
        private static string SEC_DESC_RATE(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[261].component_data[2].calculation_function(rl)); }
        /// <summary>
        /// Damage and duration text come from buff entry 167 (crit_damage_input and dot_duration).
        /// Neither depends on rl.
        /// </summary>
        private static string SEC_DESC_DAMAGE(int rl) { return uber_Misc.ToString(MasterSpellObject.master_buff_list[167].crit_damage_input); }
        private static string SEC_DESC_DURATION(int rl) { return uber_Misc.ToString(MasterSpellObject.master_buff_list[167].dot_duration); }
        /// <summary>
        /// Returns a fresh Spell_ElectrifiedEarthBall built from the caller's arguments.
        /// </summary>
        private static Spell SEC_GET_SPELL(Runers.Objects.Updatable owner, bool setup, int unique_id_override)
        {
            return new Spell_ElectrifiedEarthBall(owner, setup, unique_id_override);
        }

        #endregion

        #region Force Pulse Spell

        /// <summary>
        /// Speed gains 0.1 per level and interpolation speed gains 0.05: rl 10 gives 2 and 1.5.
        /// </summary>
        private static float GET_SPEED(int rl) { return 1 + 0.1f * rl; }
        private static float GET_INTERP_SPEED(int rl) { return 1 + 0.05f * rl; }
        /// <summary>
        /// 10 + rl is computed in int and then widened to float, so rl 7 gives exactly 17.
        /// </summary>
        private static float GET_MAX_HEALTH(int rl) { return 10 + rl; }
        private static float GET_HEALTH_PER_FRIENDLY(int rl) { return 10 + 0.5f * rl; }
        /// <summary>
        /// Both are int expressions widened to float. Max radius gains 8 per level and max sight
        /// gains 4: rl 3 gives 124 and 112.
        /// </summary>
        private static float GET_MAX_RADIUS(int rl) { return 100 + 8 * rl; }
        private static float GET_MAX_SIGHT(int rl) { return 100 + 4 * rl; }
        /// <summary>
        /// EARTH_ helpers read spell entry 186. Slot 1 feeds the duration text and slot 2 the
        /// cooldown text.
        /// </summary>
        private static string EARTH_GET_SPELL_NAME(int rl) { return MasterSpellObject.master_spell_list[186].name; }
        private static string EARTH_DESC_DURATION(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[186].component_data[1].calculation_function(rl)); }
        private static string EARTH_DESC_COOLDOWN(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[186].component_data[2].calculation_function(rl)); }
        /// <summary>
        /// These three read bullet entry 120: duration as formation time, base_density as
        /// attraction, and base_bullet_size as size.
        /// </summary>
        private static string DESC_BB_FORMATION_TIME(int rl) { return uber_Misc.ToString(MasterSpellObject.master_bullet_list[120].duration); }
        private static string DESC_BB_ATTRACTION(int rl) { return uber_Misc.ToString(MasterSpellObject.master_bullet_list[120].base_density); }
        private static string DESC_BB_SIZE(int rl) { return uber_Misc.ToString(MasterSpellObject.master_bullet_list[120].base_bullet_size); }
        /// <summary>
        /// Unlike EARTH_DESC_COOLDOWN, this reads the fixed base_cooldown field rather than a
        /// per-level component.
        /// </summary>
        private static string DESC_SPELL_COOLDOWN(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[186].base_cooldown); }
        private static string DESC_GLOBALCOOLDOWN(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[186].base_global_cooldown); }
        /// <summary>
        /// Slot 0 of entry 186 gives the base size text at level rl.
        /// </summary>
        private static string DESC_BASE_SIZE(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[186].component_data[0].calculation_function(rl)); }
        /// <summary>
        /// Creates a new Spell_ForcePulse per call.
        /// </summary>
        private static Spell EARTH_GET_SPELL(Runers.Objects.Updatable owner, bool setup, int unique_id_override)
        {
            return new Spell_ForcePulse(owner, setup, unique_id_override);
        }
        /// <summary>
        /// Intentionally leaves the buff unchanged; callers that take a configure step get a no-op.
        /// </summary>
        private static void CONFIGURE_BUFF(Buff b)
        {
        }

        #endregion

        #region Sand Spray Spell

        /// <summary>
        /// Both are int expressions widened to float: rl 2 gives a distance of 600 and a radius of
        /// 560.
        /// </summary>
        private static float SPELL4_GET_DISTANCE(int rl) { return 500 + 50 * rl; }
        private static float SPELL4_GET_RADIUS(int rl) { return 500 + 30 * rl; }
        /// <summary>
        /// Left and right angles are equal at every level and narrow by 0.3 per level: rl 10 gives
        /// 2, and rl 17 gives about -0.1.
        /// </summary>
        private static float SPELL4_GET_LEFT_ANGLE(int rl) { return 5 - 0.3f * rl; }
        private static float SPELL4_GET_RIGHT_ANGLE(int rl) { return 5 - 0.3f * rl; }
        /// <summary>
        /// The normal rate gains 0.2 per level and the burst rate gains 0.1: rl 5 gives 3 and 2.5.
        /// </summary>
        private static float SPELL4_GET_RATE(int rl) { return 2 + 0.2f * rl; }
        private static float SPELL4_GET_RATE_BURST(int rl) { return 2 + 0.1f * rl; }
        private static string SPELL4_GET_SPELL_NAME(int rl) { return MasterSpellObject.master_spell_list[181].name; }
        /// <summary>
        /// Reads bullet entry 114, as the next four helpers do. Each returns the field it reads:
        /// base_damage, base_bullet_speed, duration, base_density and base_bullet_size in turn.
        /// </summary>
        private static string SPELL4_DESC_PRIM_STATE(int rl) { return uber_Misc.ToString(MasterSpellObject.master_bullet_list[114].base_damage); }
        private static string SPELL4_DESC_SEC_DIST(int rl) { return uber_Misc.ToString(MasterSpellObject.master_bullet_list[114].base_bullet_speed); }
        private static string SPELL4_DESC_SEC_TIME(int rl) { return uber_Misc.ToString(MasterSpellObject.master_bullet_list[114].duration); }
        private static string SPELL4_DESC_SEC_ATTRACTION(int rl) { return uber_Misc.ToString(MasterSpellObject.master_bullet_list[114].base_density); }
        private static string SPELL4_DESC_SEC_SIZE(int rl) { return uber_Misc.ToString(MasterSpellObject.master_bullet_list[114].base_bullet_size); }
        /// <summary>
        /// Spell entry 181 slots: 0 feeds the rate text, 1 the cooldown and 2 the duration, each
        /// evaluated at rl.
        /// </summary>
        private static string SPELL4_DESC_COOLDOWN(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[181].component_data[1].calculation_function(rl)); }
        private static string SPELL4_DESC_GLOBALCOOLDOWN(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[181].base_global_cooldown); }
        private static string SPELL4_DESC_RATE(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[181].component_data[0].calculation_function(rl)); }
        /// <summary>
        /// Burst text reads buff_duration from buff entry 123 rather than a spell component, so it
        /// is fixed across levels.
        /// </summary>
        private static string SPELL4_DESC_RATE_BURST(int rl) { return uber_Misc.ToString(MasterSpellObject.master_buff_list[123].buff_duration); }
        private static string SPELL4_DESC_DURATION(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[181].component_data[2].calculation_function(rl)); }

        /// <summary>
        /// Returns a new Spell_SandSpray.
        /// </summary>
        private static Spell SPELL4_GET_SPELL(Runers.Objects.Updatable owner, bool setup, int unique_id_override)
        {
            return new Spell_SandSpray(owner, setup, unique_id_override);
        }
        /// <summary>
        /// Empty, so the buff keeps whatever configuration it already had.
        /// </summary>
        private static void SPELL4_CONFIGURE_BUFF(Buff b)
        {
        }

        #endregion

        #region Petrify Spell

        /// <summary>
        /// The primary and secondary growth rates are identical: rl 10 gives 6 for both.
        /// </summary>
        private static float GET_RADIUS_GROWTH_RATE(int rl) { return 3 + 0.3f * rl; }
        private static float GET_RADIUS_GROWTH_RATE_SEC(int rl) { return 3 + 0.3f * rl; }
        /// <summary>
        /// The two share a base of 0.2 but have different slopes: rl 10 gives 0.4 for the first and
        /// 0.3 for the second.
        /// </summary>
        private static float GET_RADIUS_GROWTH_MIN_RATE(int rl) { return 0.2f + 0.02f * rl; }
        private static float GET_RADIUS_GROWTH_MAX_RATE(int rl) { return 0.2f + 0.01f * rl; }
        /// <summary>
        /// Both decay factors drop 0.02 per level from 0.4, reach about 0 at rl 20, and go negative
        /// beyond that.
        /// </summary>
        private static float GET_RADIUS_DECAY_FACTOR_MIN(int rl) { return 0.4f - 0.02f * rl; }
        private static float GET_RADIUS_DECAY_FACTOR_MAX(int rl) { return 0.4f - 0.02f * rl; }
        /// <summary>
        /// The helpers in this region read spell entry 248 and bullet entry 168, whatever their
        /// prefixes.
        /// </summary>
        private static string SAND_SPRAY_GET_SPELL_NAME(int rl) { return MasterSpellObject.master_spell_list[248].name; }
        private static string DESC_HOMING_DAMAGE(int rl) { return uber_Misc.ToString(MasterSpellObject.master_bullet_list[168].base_damage); }
        private static string DESC_HOMING_SIZE(int rl) { return uber_Misc.ToString(MasterSpellObject.master_bullet_list[168].base_bullet_size); }
        private static string SAND_SPRAY_DESC_COOLDOWN(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[248].base_cooldown); }
        private static string DESC_GLOBAL_COOLDOWN(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[248].base_global_cooldown); }
        /// <summary>
        /// Entry 248 slots: 0 feeds the homing amount, 1 the homing time and 2 the radius scale
        /// rate.
        /// </summary>
        private static string DESC_HOMING_AMOUNT(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[248].component_data[0].calculation_function(rl)); }
        private static string DESC_RADIUS_SCALE_RATE(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[248].component_data[2].calculation_function(rl)); }
        private static string DESC_HOMING_TIME(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[248].component_data[1].calculation_function(rl)); }
        /// <summary>
        /// Returns a new Spell_Petrify.
        /// </summary>
        private static Spell PETRIFY_GET_SPELL(Runers.Objects.Updatable owner, bool setup, int unique_id_override)
        {
            return new Spell_Petrify(owner, setup, unique_id_override);
        }

        #endregion

        #region Drown Spell

        /// <summary>
        /// Growth rates start at 11 and gain 0.3 per level, with min and max equal to each other:
        /// rl 10 gives 14 and 1.5.
        /// </summary>
        private static float GET_RADIUS_GROWTH_RATE2(int rl) { return 11 + 0.3f * rl; }
        private static float GET_RADIUS_GROWTH_RATE2_SEC(int rl) { return 11 + 0.3f * rl; }
        private static float GET_RADIUS_GROWTH_MIN_RATE2(int rl) { return 1 + 0.05f * rl; }
        private static float GET_RADIUS_GROWTH_MAX_RATE2(int rl) { return 1 + 0.05f * rl; }
        /// <summary>
        /// Decay factors fall 0.3 per level from 6, reaching about 0 at rl 20.
        /// </summary>
        private static float GET_RADIUS_DECAY_FACTOR_MIN2(int rl) { return 6 - 0.3f * rl; }
        private static float GET_RADIUS_DECAY_FACTOR_MAX2(int rl) { return 6 - 0.3f * rl; }
        /// <summary>
        /// PETRIFY_ helpers read spell entry 257 and bullet entry 176. The slot layout matches
        /// entry 248: 0 amount, 1 time, 2 scale rate.
        /// </summary>
        private static string PETRIFY_GET_SPELL_NAME(int rl) { return MasterSpellObject.master_spell_list[257].name; }
        private static string PETRIFY_DESC_HOMING_AMOUNT(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[257].component_data[0].calculation_function(rl)); }
        private static string PETRIFY_DESC_HOMING_SIZE(int rl) { return uber_Misc.ToString(MasterSpellObject.master_bullet_list[176].base_bullet_size); }
        private static string PETRIFY_DESC_RADIUS_SCALE_RATE(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[257].component_data[2].calculation_function(rl)); }
        private static string PETRIFY_DESC_GLOBAL_COOLDOWN(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[257].base_global_cooldown); }
        private static string PETRIFY_DESC_HOMING_TIME(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[257].component_data[1].calculation_function(rl)); }
        /// <summary>
        /// Returns a new Spell_Drown.
        /// </summary>
        private static Spell DROWN_GET_SPELL(Runers.Objects.Updatable owner, bool setup, int unique_id_override)
        {
            return new Spell_Drown(owner, setup, unique_id_override);
        }

        #endregion

        #region Magma Mite Spell

        /// <summary>
        /// Both start at 0.9 and drop at different rates: rl 10 gives 0.6 for the min and 0.8 for
        /// the max.
        /// </summary>
        private static float GET_FIELD_DURATION_MIN(int rl) { return 0.9f - 0.03f * rl; }
        private static float GET_FIELD_DURATION_MAX(int rl) { return 0.9f - 0.01f * rl; }
        /// <summary>
        /// An int expression widened to float: rl 0 gives 20, rl 1 gives 10, rl 2 gives 0 and rl 3
        /// gives -10. The secondary value is identical.
        /// </summary>
        private static float GET_START_LEAD_TIME(int rl) { return 20 - 10 * rl; }
        private static float GET_START_LEAD_TIME_SEC(int rl) { return 20 - 10 * rl; }
        /// <summary>
        /// Growth duration gains 3 per level from 40: rl 5 gives 55.
        /// </summary>
        private static float GET_GROWTH_DURATION(int rl) { return 40 + 3 * rl; }
        private static float GET_GROWTH_DURATION_SEC(int rl) { return 40 + 3 * rl; }
        /// <summary>
        /// LIME_ helpers read spell entry 135, with bullet text from entry 85 and buff text from
        /// entry 96.
        /// </summary>
        private static string LIME_GET_SPELL_NAME(int rl) { return MasterSpellObject.master_spell_list[135].name; }
        private static string DESC_BB_SPEED(int rl) { return uber_Misc.ToString(MasterSpellObject.master_bullet_list[85].base_bullet_speed); }
        private static string DESC_BB_TIME(int rl) { return uber_Misc.ToString(MasterSpellObject.master_bullet_list[85].duration); }
        private static string LIME_DESC_BB_SIZE(int rl) { return uber_Misc.ToString(MasterSpellObject.master_bullet_list[85].base_bullet_size); }
        private static string LIME_DESC_COOLDOWN(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[135].base_cooldown); }
        private static string LIME_DESC_GLOBALCOOLDOWN(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[135].base_global_cooldown); }
        /// <summary>
        /// Entry 135 slots: 0 feeds the key size text, 1 the growth time and 2 the buff time.
        /// </summary>
        private static string DESC_GROWTH_TIME(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[135].component_data[1].calculation_function(rl)); }
        private static string DESC_BUFF_TIME(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[135].component_data[2].calculation_function(rl)); }
        /// <summary>
        /// A fixed value from buff entry 96's buff_duration; rl is ignored.
        /// </summary>
        private static string DESC_DURATION2(int rl) { return uber_Misc.ToString(MasterSpellObject.master_buff_list[96].buff_duration); }
        private static string DESC_KEYSIZE(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[135].component_data[0].calculation_function(rl)); }
        /// <summary>
        /// Returns a new Spell_MagmaMite.
        /// </summary>
        private static Spell LIME_GET_SPELL(Runers.Objects.Updatable owner, bool setup, int unique_id_override)
        {
            return new Spell_MagmaMite(owner, setup, unique_id_override);
        }
        #endregion

        #region Droplet Spell

        /// <summary>
        /// Interpolation and target radius are equal and gain 0.4 per level: rl 5 gives 7.
        /// </summary>
        private static float GET_INTERP_RADIUS(int rl) { return 5 + 0.4f * rl; }
        private static float GET_TARGET_RADIUS(int rl) { return 5 + 0.4f * rl; }
        /// <summary>
        /// The direct and projectile variants match: rl 5 gives 3.
        /// </summary>
        private static float GET_RADIUS_PER_FRIENDLY(int rl) { return 2 + 0.2f * rl; }
        private static float GET_RADIUS_PER_FRIENDLY_PROJ(int rl) { return 2 + 0.2f * rl; }
        /// <summary>
        /// Direct health per friendly gains 0.1 per level and the projectile variant gains 0.05: rl
        /// 10 gives 2 and 1.5.
        /// </summary>
        private static float OCEAN_GET_HEALTH_PER_FRIENDLY(int rl) { return 1 + 0.1f * rl; }
        private static float GET_HEALTH_PER_FRIENDLY_PROJ(int rl) { return 1 + 0.05f * rl; }
        /// <summary>
        /// OCEAN_ helpers read spell entry 206 and bullet entry 136.
        /// </summary>
        private static string OCEAN_GET_SPELL_NAME(int rl) { return MasterSpellObject.master_spell_list[206].name; }
        private static string OCEAN_DESC_BB_SPEED(int rl) { return uber_Misc.ToString(MasterSpellObject.master_bullet_list[136].base_bullet_speed); }
        private static string OCEAN_DESC_BB_TIME(int rl) { return uber_Misc.ToString(MasterSpellObject.master_bullet_list[136].duration); }
        private static string OCEAN_DESC_BB_SIZE(int rl) { return uber_Misc.ToString(MasterSpellObject.master_bullet_list[136].base_bullet_size); }
        private static string OCEAN_DESC_COOLDOWN(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[206].base_cooldown); }
        private static string OCEAN_DESC_GLOBALCOOLDOWN(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[206].base_global_cooldown); }
        /// <summary>
        /// Entry 206 slots: 0 feeds the duration text, 1 the time text and 2 the radius text.
        /// </summary>
        private static string OCEAN_DESC_DURATION(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[206].component_data[0].calculation_function(rl)); }
        /// <summary>
        /// Buff time reads buff entry 140's buff_duration, so it does not vary with rl.
        /// </summary>
        private static string DESC_BUFFTIME(int rl) { return uber_Misc.ToString(MasterSpellObject.master_buff_list[140].buff_duration); }
        private static string DESC_TIME(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[206].component_data[1].calculation_function(rl)); }
        /// <summary>
        /// Reads master_buff_placer_list, so this region draws on all four master lists.
        /// </summary>
        private static string DESC_SWIM_TIME(int rl) { return uber_Misc.ToString(MasterSpellObject.master_buff_placer_list[32].duration); }
        private static string OCEAN_DESC_RADIUS(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[206].component_data[2].calculation_function(rl)); }
        /// <summary>
        /// Returns a new Spell_Droplet.
        /// </summary>
        private static Spell OCEAN_GET_SPELL(Runers.Objects.Updatable owner, bool setup, int unique_id_override)
        {
            return new Spell_Droplet(owner, setup, unique_id_override);
        }
        #endregion

        #region Saplings Spell

        /// <summary>
        /// The projectile variant grows slightly slower: rl 10 gives 3.0 for the direct value and
        /// 2.69 for the projectile.
        /// </summary>
        private static float GET_HEALTH_PER_FRIENDLY3(int rl) { return 1.5f + 0.15f * rl; }
        private static float GET_HEALTH_PER_FRIENDLY3_PROJ(int rl) { return 1.5f + 0.119f * rl; }
        /// <summary>
        /// LIFE_ and thorn helpers read spell entry 36 and bullet entry 14. Only slot 0 of entry 36
        /// is used, for the per-friendly text.
        /// </summary>
        private static string LIFE_GET_SPELL_NAME(int rl) { return MasterSpellObject.master_spell_list[36].name; }
        private static string DESC_BB_THORN_DAMAGE(int rl) { return uber_Misc.ToString(MasterSpellObject.master_bullet_list[14].base_damage); }
        private static string DESC_BB_THORN_SPEED(int rl) { return uber_Misc.ToString(MasterSpellObject.master_bullet_list[14].base_bullet_speed); }
        private static string DESC_BB_THORN_TIME(int rl) { return uber_Misc.ToString(MasterSpellObject.master_bullet_list[14].duration); }
        private static string DESC_BB_THORN_ATTRACTION(int rl) { return uber_Misc.ToString(MasterSpellObject.master_bullet_list[14].base_density); }
        private static string DESC_PER_FRIENDLY(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[36].component_data[0].calculation_function(rl)); }
        private static string DESC_BASE_COOLDOWN(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[36].base_cooldown); }
        private static string LIFE_DESC_GLOBAL_COOLDOWN(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[36].base_global_cooldown); }
        /// <summary>
        /// Returns a new Spell_Saplings.
        /// </summary>
        private static Spell LIFE_GET_SPELL(Runers.Objects.Updatable owner, bool setup, int unique_id_override)
        {
            return new Spell_Saplings(owner, setup, unique_id_override);
        }
        /// <summary>
        /// The icon and its description are appended as a pair, one to each list, after
        /// CreateIconsFromCurrentStats runs. Calling this twice on the same buff appends the pair
        /// twice.
        /// </summary>
        private static void LIFE_CONFIGURE_BUFF(Buff b)
        {
            b.CreateIconsFromCurrentStats();
            b.buff_data.icons.Add(DataLoader.spell_icon_saplings);
            // The description is a fixed literal rather than text read from a master list.
            b.buff_data.icon_descriptions.Add("Sapling growing on you");
        }

        #endregion

        #region Pressure Blast Spell

        /// <summary>
        /// Growth rates gain 0.3 per level. Unlike the Petrify and Drown decay factors, these decay
        /// factors rise with level: rl 4 gives 6.
        /// </summary>
        private static float GET_RADIUS_GROWTH_RATE3(int rl) { return 3 + 0.3f * rl; }
        private static float GET_RADIUS_GROWTH_RATE3_SEC(int rl) { return 3 + 0.3f * rl; }
        private static float GET_RADIUS_GROWTH_MIN_RATE3(int rl) { return 8 + 0.3f * rl; }
        private static float GET_RADIUS_GROWTH_MAX_RATE3(int rl) { return 8 + 0.3f * rl; }
        private static float GET_RADIUS_DECAY_FACTOR_MIN3(int rl) { return 4 + 0.5f * rl; }
        private static float GET_RADIUS_DECAY_FACTOR_MAX3(int rl) { return 4 + 0.5f * rl; }
        /// <summary>
        /// ICE_ and homing helpers read spell entry 274, bullet entry 189 and buff entry 178.
        /// </summary>
        private static string ICE_GET_SPELL_NAME(int rl) { return MasterSpellObject.master_spell_list[274].name; }
        private static string DESC_HOMING_SPEED(int rl) { return uber_Misc.ToString(MasterSpellObject.master_bullet_list[189].base_bullet_speed); }
        private static string ICE_DESC_HOMING_TIME(int rl) { return uber_Misc.ToString(MasterSpellObject.master_bullet_list[189].duration); }
        private static string DESC_HOMING_ATTRACTION(int rl) { return uber_Misc.ToString(MasterSpellObject.master_bullet_list[189].base_density); }
        /// <summary>
        /// Slot 2 feeds the homing amount here, unlike Sand Spray and Petrify, where the homing amount
        /// is slot 0.
        /// </summary>
        private static string ICE_DESC_HOMING_AMOUNT(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[274].component_data[2].calculation_function(rl)); }
        private static string ICE_DESC_GLOBAL_COOLDOWN(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[274].base_global_cooldown); }
        /// <summary>
        /// Duration text is buff entry 178's dot_duration, the same field SEC_DESC_DURATION reads
        /// from its own buff entry.
        /// </summary>
        private static string ICE_DESC_DURATION(int rl) { return uber_Misc.ToString(MasterSpellObject.master_buff_list[178].dot_duration); }
        /// <summary>
        /// Slot 1 feeds the size text and slot 0 the changes text.
        /// </summary>
        private static string DESC_SIZE(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[274].component_data[1].calculation_function(rl)); }
        private static string DESC_CHANGES(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[274].component_data[0].calculation_function(rl)); }
        private static string ICE_DESC_SPELL_COOLDOWN(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[274].base_cooldown); }
        /// <summary>
        /// Returns a new Spell_PressureBlast.
        /// </summary>
        private static Spell ICE_GET_SPELL(Runers.Objects.Updatable owner, bool setup, int unique_id_override)
        {
            return new Spell_PressureBlast(owner, setup, unique_id_override);
        }

        #endregion

        #region Ice Skating

        /// <summary>
        /// Ice duration uses the class member BUFFPLACER_BUFF_DURATION as its per-level slope,
        /// while buff duration uses a fixed 0.1: rl 3 gives 2.4 for the buff.
        /// </summary>
        private static float GET_ICE_DURATION(int rl) { return 2.1f + BUFFPLACER_BUFF_DURATION * rl; }
        private static float GET_BUFF_DURATION(int rl) { return 2.1f + 0.1f * rl; }
        /// <summary>
        /// Both fall 0.01 per level from 0.3: rl 10 gives 0.2, and rl 30 gives about 0.
        /// </summary>
        private static float GET_SPELL_GS(int rl) { return 0.3f - 0.01f * rl; }
        private static float GET_SPELL_S(int rl) { return 0.3f - 0.01f * rl; }
        #endregion
    }
}
