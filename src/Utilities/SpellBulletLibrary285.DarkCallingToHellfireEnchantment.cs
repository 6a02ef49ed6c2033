/*
 * Holds static per-spell helpers, one region per spell, of three kinds: factory methods that
 * construct a specific Spell subclass, level-scaling formulas that turn an integer rl into a float
 * by adding a per-level slope to a fixed base, and string getters that format values from the
 * static tables MasterSpellObject.master_spell_list and master_bullet_list. Nothing here keeps its
 * own state. The getters read those tables at fixed indexes, so the tables must be filled before
 * any getter runs and must keep their rows in the same order. Getters that call a component's
 * calculation_function pass rl through, while getters of base fields ignore it.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;
using FarseerPhysics.Factories;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Collision;

using UberLib.Connector;

using Runers.Structures;
using Runers.Objects;
using Runers.Objects.Buffs;

namespace Runers.Utilities
{
    public partial class SpellBulletLibrary285
    {
        #region APOTHEOSIS

        /// <summary>
        /// Evaluates component slot 1 of master_spell_list entry 146 at rl and formats the result;
        /// every other getter in this region reads entry 133 instead, so this text comes from a
        /// different table row than its neighbours.
        /// </summary>
        static string GetApotheosisValue(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[146].component_data[1].calculation_function(rl));
        }

        /// <summary>
        /// Builds a new Spell_DarkCalling on each call, passing owner, setup and unique_id_override
        /// to its constructor unchanged; nothing is checked or cached here, so any handling of
        /// those arguments happens inside the constructor.
        /// </summary>
        static Spell CreateApotheosisSpell(Updatable owner, bool setup, int unique_id_override)
        {
            return new Runers.Objects.Spells.Spell_DarkCalling(owner, setup, unique_id_override);
        }

        /// <summary>
        /// Falls linearly from 0.5 by 0.02 per level: rl 0 gives 0.5, rl 10 gives 0.3 and rl 25
        /// reaches 0; nothing clamps the result, so higher levels yield negative values.
        /// </summary>
        static float CalculateApotheosisHeightWidth(int rl)
        {
            return 0.5f - 0.02f * rl;
        }

        /// <summary>
        /// Uses the same formula as CalculateApotheosisHeightWidth, but as a separate method, so
        /// changing one of them leaves the other as it is.
        /// </summary>
        static float CalculateApotheosisIntangiblity(int rl)
        {
            return 0.5f - 0.02f * rl;
        }

        /// <summary>
        /// Grows from 1.5 by 0.17 per level, so rl 10 gives 3.2; because this is float arithmetic,
        /// results like this can carry a tiny rounding error.
        /// </summary>
        static float CalculateApotheosisSpeed(int rl)
        {
            return 1.5f + 0.17f * rl;
        }

        /// <summary>
        /// Starts at the same 1.5 as CalculateApotheosisSpeed but climbs only 0.07 per level (rl 10
        /// gives 2.2), so the two values drift apart by 0.1 per level.
        /// </summary>
        static float CalculateApotheosisPoints(int rl)
        {
            return 1.5f + 0.07f * rl;
        }

        /// <summary>
        /// Adds 0.05 per level to 0.5: rl 4 gives 0.7, and rl 10 doubles the base to 1.0.
        /// </summary>
        static float CalculateApotheosisJuice(int rl)
        {
            return 0.5f + 0.05f * rl;
        }

        /// <summary>
        /// Mirrors CalculateApotheosisHeightWidth with the slope's sign flipped, so at any rl the
        /// two results add up to 1.0 (rl 10 gives 0.7 here against 0.3 there), apart from float
        /// rounding.
        /// </summary>
        static float CalculateApotheosisTokenFall(int rl)
        {
            return 0.5f + 0.02f * rl;
        }

        /// <summary>
        /// Returns the name field of spell entry 133 as stored, without going through
        /// uber_Misc.ToString; rl is not used.
        /// </summary>
        static string GetApotheosisName(int rl)
        {
            return Runers.Objects.MasterSpellObject.master_spell_list[133].name;
        }

        /// <summary>
        /// Formats base_damage of bullet entry 94, a fixed base value, so the text is the same at
        /// every rl.
        /// </summary>
        static string GetApotheosisDamage(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_bullet_list[94].base_damage);
        }

        /// <summary>
        /// Formats base_bullet_speed of bullet entry 94; like the other base-field getters it
        /// ignores rl.
        /// </summary>
        static string GetApotheosisStunChance(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_bullet_list[94].base_bullet_speed);
        }

        /// <summary>
        /// Evaluates component slot 2 of spell entry 133 at rl, so the shown number depends
        /// entirely on whichever function that slot holds.
        /// </summary>
        static string GetApotheosisVelocity(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[133].component_data[2].calculation_function(rl));
        }

        /// <summary>
        /// Formats base_bullet_size of bullet entry 94, the same bullet row that the damage getter
        /// reads.
        /// </summary>
        static string GetApotheosisGravityType(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_bullet_list[94].base_bullet_size);
        }

        /// <summary>
        /// Evaluates slot 0 of spell entry 133 at rl. Within this region, slots 0, 1 and 2 of that
        /// entry feed Red, TimeCalling and Velocity, so reordering that spell's component_data
        /// would change which value each label shows.
        /// </summary>
        static string GetApotheosisRed(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[133].component_data[0].calculation_function(rl));
        }

        /// <summary>
        /// Formats the fixed base_global_cooldown of spell entry 133; the result does not change
        /// with rl.
        /// </summary>
        static string GetApotheosisGCD(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[133].base_global_cooldown);
        }

        /// <summary>
        /// Evaluates slot 1 of spell entry 133 at rl; see GetApotheosisRed for how slots map to
        /// labels.
        /// </summary>
        static string GetApotheosisTimeCalling(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[133].component_data[1].calculation_function(rl));
        }

        #endregion

        #region ELDRITCH PLASMA

        /// <summary>
        /// Constructs a fresh Spell_TetheredLightning from the three arguments, unchanged, on every
        /// call.
        /// </summary>
        static Spell CreateEldritchPlasmaSpell(Updatable owner, bool setup, int unique_id_override)
        {
            return new Runers.Objects.Spells.Spell_TetheredLightning(owner, setup, unique_id_override);
        }

        /// <summary>
        /// Equals 0.5 - 0.02 per level, reaching 0 at rl 25 and going negative after that.
        /// </summary>
        static float CalculateEldritchPlasmaIntangibility(int rl)
        {
            return 0.5f - 0.02f * rl;
        }

        /// <summary>
        /// Same formula as CalculateEldritchPlasmaIntangibility.
        /// </summary>
        static float CalculateEldritchPlasmaIntangibility2(int rl)
        {
            return 0.5f - 0.02f * rl;
        }

        /// <summary>
        /// Grows by 1.5 per level from 7, so rl 10 gives 22.
        /// </summary>
        static float CalculateEldritchPlasmaDuration(int rl)
        {
            return 7f + 1.5f * rl;
        }

        /// <summary>
        /// Shares the base 7 of CalculateEldritchPlasmaDuration but grows only 0.6 per level: at rl
        /// 10 this gives 13 against 22 there, and the gap widens by 0.9 per level.
        /// </summary>
        static float CalculateEldritchPlasmaDuration2(int rl)
        {
            return 7f + 0.6f * rl;
        }

        /// <summary>
        /// Drops by 6 per level from 100: rl 10 gives 40, rl 16 gives 4, and rl 17 already gives
        /// -2, since nothing clamps the result.
        /// </summary>
        static float CalculateEldritchPlasmaHeight(int rl)
        {
            return 100f - 6f * rl;
        }

        /// <summary>
        /// Same formula as CalculateEldritchPlasmaHeight.
        /// </summary>
        static float CalculateEldritchPlasmaHeight2(int rl)
        {
            return 100f - 6f * rl;
        }

        /// <summary>
        /// Equals 3 + 0.2 per level (rl 5 gives 4); with Duration4 this is the slowest-growing
        /// duration in this region.
        /// </summary>
        static float CalculateEldritchPlasmaDuration3(int rl)
        {
            return 3f + 0.2f * rl;
        }

        /// <summary>
        /// Same formula as CalculateEldritchPlasmaDuration3.
        /// </summary>
        static float CalculateEldritchPlasmaDuration4(int rl)
        {
            return 3f + 0.2f * rl;
        }

        /// <summary>
        /// Returns the name of spell entry 126 as stored; rl is not used.
        /// </summary>
        static string GetEldritchPlasmaName(int rl)
        {
            return Runers.Objects.MasterSpellObject.master_spell_list[126].name;
        }

        /// <summary>
        /// Evaluates slot 1 of spell entry 126 at rl. In this region slot 0 feeds Damage, slot 1
        /// Distance, slot 2 Speed and slot 3 Speed2.
        /// </summary>
        static string GetEldritchPlasmaDistance(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[126].component_data[1].calculation_function(rl));
        }

        /// <summary>
        /// Evaluates slot 2 of spell entry 126 at rl.
        /// </summary>
        static string GetEldritchPlasmaSpeed(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[126].component_data[2].calculation_function(rl));
        }

        /// <summary>
        /// Evaluates slot 3 of spell entry 126 at rl, the highest component slot read anywhere in
        /// this file.
        /// </summary>
        static string GetEldritchPlasmaSpeed2(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[126].component_data[3].calculation_function(rl));
        }

        /// <summary>
        /// Evaluates slot 0 of spell entry 126 at rl.
        /// </summary>
        static string GetEldritchPlasmaDamage(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[126].component_data[0].calculation_function(rl));
        }

        /// <summary>
        /// Formats the fixed base_global_cooldown of spell entry 126.
        /// </summary>
        static string GetEldritchPlasmaGlobalCooldown(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[126].base_global_cooldown);
        }

        #endregion

        #region HEALTH EREADICATE

        /// <summary>
        /// Constructs a new Spell_Parasite from the arguments as given.
        /// </summary>
        static Spell CreateHealthEreadicateSpell(Updatable owner, bool setup, int unique_id_override)
        {
            return new Runers.Objects.Spells.Spell_Parasite(owner, setup, unique_id_override);
        }

        /// <summary>
        /// Adds 0.03 per level to 0.4, so rl 10 gives 0.7.
        /// </summary>
        static float CalculateHealthEreadicateCount(int rl)
        {
            return 0.4f + 0.03f * rl;
        }

        /// <summary>
        /// Same formula as CalculateHealthEreadicateCount.
        /// </summary>
        static float CalculateHealthEreadicateCount2(int rl)
        {
            return 0.4f + 0.03f * rl;
        }

        /// <summary>
        /// Equals 5 + 0.3 per level, so rl 10 gives 8.
        /// </summary>
        static float CalculateHealthEreadicateDuration(int rl)
        {
            return 5f + 0.3f * rl;
        }

        /// <summary>
        /// Uses slope 0.2 instead of 0.3, so at rl 10 it gives 7 against the 8 of
        /// CalculateHealthEreadicateDuration.
        /// </summary>
        static float CalculateHealthEreadicateDuration2(int rl)
        {
            return 5f + 0.2f * rl;
        }

        /// <summary>
        /// This pair is the only formula in the file that passes its per-level term through
        /// uber_Misc.Round before adding the base, so the radius follows whatever that helper
        /// returns for 0.4 * rl instead of growing by a raw 0.4 each level.
        /// </summary>
        static float CalculateHealthEreadicateRadius(int rl)
        {
            return 6f + UberLibrary.uber_Misc.Round(0.4f * rl);
        }

        /// <summary>
        /// Same formula as CalculateHealthEreadicateRadius, including the rounding step.
        /// </summary>
        static float CalculateHealthEreadicateRadius2(int rl)
        {
            return 6f + UberLibrary.uber_Misc.Round(0.4f * rl);
        }

        /// <summary>
        /// Returns the name of spell entry 124 as stored; rl is not used.
        /// </summary>
        static string GetHealthEreadicateName(int rl)
        {
            return Runers.Objects.MasterSpellObject.master_spell_list[124].name;
        }

        /// <summary>
        /// Evaluates slot 1 of spell entry 124 at rl. In this region slot 0 feeds SpellLeech, slot
        /// 1 SpellPushback and slot 2 SpellEnemyDamage.
        /// </summary>
        static string GetHealthEreadicateSpellPushback(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[124].component_data[1].calculation_function(rl));
        }

        /// <summary>
        /// Formats base_bullet_speed of bullet entry 88, regardless of rl.
        /// </summary>
        static string GetHealthEreadicateSpellSpeed(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_bullet_list[88].base_bullet_speed);
        }

        /// <summary>
        /// Evaluates slot 0 of spell entry 124 at rl.
        /// </summary>
        static string GetHealthEreadicateSpellLeech(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[124].component_data[0].calculation_function(rl));
        }

        /// <summary>
        /// Formats base_knockback of bullet entry 88.
        /// </summary>
        static string GetHealthEreadicateSpellKnockback(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_bullet_list[88].base_knockback);
        }

        /// <summary>
        /// Formats base_bullet_size of bullet entry 88.
        /// </summary>
        static string GetHealthEreadicateSpellSize(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_bullet_list[88].base_bullet_size);
        }

        /// <summary>
        /// Formats the fixed base_cooldown field of spell entry 124, so the text does not vary with
        /// rl.
        /// </summary>
        static string GetHealthEreadicateSpellEffectiveDps(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[124].base_cooldown);
        }

        /// <summary>
        /// Formats base_global_cooldown of spell entry 124.
        /// </summary>
        static string GetHealthEreadicateSpellBonusCooldown(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[124].base_global_cooldown);
        }

        /// <summary>
        /// Evaluates slot 2 of spell entry 124 at rl.
        /// </summary>
        static string GetHealthEreadicateSpellEnemyDamage(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[124].component_data[2].calculation_function(rl));
        }

        #endregion

        #region STRIKER

        /// <summary>
        /// Constructs a new Spell_Striker from the arguments as given.
        /// </summary>
        static Spell CreateStrikerSpell(Updatable owner, bool setup, int unique_id_override)
        {
            return new Runers.Objects.Spells.Spell_Striker(owner, setup, unique_id_override);
        }

        /// <summary>
        /// Equals 2.5 + 0.2 per level, so rl 5 gives 3.5.
        /// </summary>
        static float CalculateStrikerKnockback(int rl)
        {
            return 2.5f + 0.2f * rl;
        }

        /// <summary>
        /// Same formula as CalculateStrikerKnockback.
        /// </summary>
        static float CalculateStrikerKnockback2(int rl)
        {
            return 2.5f + 0.2f * rl;
        }

        /// <summary>
        /// Grows 0.4 per level from 2.5, so rl 10 gives 6.5.
        /// </summary>
        static float CalculateStrikerSpeed(int rl)
        {
            return 2.5f + 0.4f * rl;
        }

        /// <summary>
        /// Uses slope 0.25 instead of 0.4, so rl 10 gives 5 against 6.5 in CalculateStrikerSpeed.
        /// </summary>
        static float CalculateStrikerSpeed2(int rl)
        {
            return 2.5f + 0.25f * rl;
        }

        /// <summary>
        /// Falls 0.015 per level from 0.3: rl 10 gives 0.15, rl 20 gives 0, and higher levels give
        /// negative values.
        /// </summary>
        static float CalculateStrikerDamage(int rl)
        {
            return 0.3f - 0.015f * rl;
        }

        /// <summary>
        /// Same formula as CalculateStrikerDamage.
        /// </summary>
        static float CalculateStrikerDamage2(int rl)
        {
            return 0.3f - 0.015f * rl;
        }

        /// <summary>
        /// Returns the name of spell entry 113 as stored; rl is not used.
        /// </summary>
        static string GetStrikerName(int rl)
        {
            return Runers.Objects.MasterSpellObject.master_spell_list[113].name;
        }

        /// <summary>
        /// Evaluates slot 1 of spell entry 113 at rl. In this region slot 0 feeds Damage, slot 1
        /// Speed and slot 2 Velocity.
        /// </summary>
        static string GetStrikerSpeed(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[113].component_data[1].calculation_function(rl));
        }

        /// <summary>
        /// Formats base_bullet_speed of bullet entry 79, regardless of rl.
        /// </summary>
        static string GetStrikerSpellSpeed(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_bullet_list[79].base_bullet_speed);
        }

        /// <summary>
        /// Formats the duration field of bullet entry 79.
        /// </summary>
        static string GetStrikerSpellLifespan(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_bullet_list[79].duration);
        }

        /// <summary>
        /// Formats base_knockback of bullet entry 79.
        /// </summary>
        static string GetStrikerSpellKnockback(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_bullet_list[79].base_knockback);
        }

        /// <summary>
        /// Formats base_bullet_size of bullet entry 79.
        /// </summary>
        static string GetStrikerSpellSize(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_bullet_list[79].base_bullet_size);
        }

        /// <summary>
        /// Evaluates slot 2 of spell entry 113 at rl.
        /// </summary>
        static string GetStrikerVelocity(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[113].component_data[2].calculation_function(rl));
        }

        /// <summary>
        /// Formats base_global_cooldown of spell entry 113.
        /// </summary>
        static string GetStrikerGCD(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[113].base_global_cooldown);
        }

        /// <summary>
        /// Evaluates slot 0 of spell entry 113 at rl.
        /// </summary>
        static string GetStrikerDamage(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[113].component_data[0].calculation_function(rl));
        }

        #endregion

        #region WHITE LIGHTNING

        /// <summary>
        /// Constructs a new Spell_WhiteLightning from the arguments as given.
        /// </summary>
        static Spell CreateWhiteLightningSpell(Updatable owner, bool setup, int unique_id_override)
        {
            return new Runers.Objects.Spells.Spell_WhiteLightning(owner, setup, unique_id_override);
        }

        /// <summary>
        /// Equals 0.8 + 0.1 per level, so rl 4 gives 1.2.
        /// </summary>
        static float CalculateWhiteLightningKnockback(int rl)
        {
            return 0.8f + 0.1f * rl;
        }

        /// <summary>
        /// Has half the slope of CalculateWhiteLightningKnockback, so rl 4 gives 1.0 here against
        /// 1.2 there.
        /// </summary>
        static float CalculateWhiteLightningKnockback2(int rl)
        {
            return 0.8f + 0.05f * rl;
        }

        /// <summary>
        /// Equals 2 + 0.2 per level, so rl 10 gives 4.
        /// </summary>
        static float CalculateWhiteLightningSpeed(int rl)
        {
            return 2f + 0.2f * rl;
        }

        /// <summary>
        /// Has half the slope of CalculateWhiteLightningSpeed, so rl 10 gives 3.
        /// </summary>
        static float CalculateWhiteLightningSpeed2(int rl)
        {
            return 2f + 0.1f * rl;
        }

        /// <summary>
        /// Falls 0.025 per level from 1: rl 8 gives 0.8, and the value reaches 0 at rl 40.
        /// </summary>
        static float CalculateWhiteLightningDamage(int rl)
        {
            return 1f - 0.025f * rl;
        }

        /// <summary>
        /// Same formula as CalculateWhiteLightningDamage.
        /// </summary>
        static float CalculateWhiteLightningDamage2(int rl)
        {
            return 1f - 0.025f * rl;
        }

        /// <summary>
        /// Returns the name of spell entry 251 as stored; rl is not used.
        /// </summary>
        static string GetWhiteLightningName(int rl)
        {
            return Runers.Objects.MasterSpellObject.master_spell_list[251].name;
        }

        /// <summary>
        /// Evaluates slot 1 of spell entry 251 at rl. In this region slot 0 feeds SpellLifespan,
        /// slot 1 SpellSpeed and slot 2 Excitement.
        /// </summary>
        static string GetWhiteLightningSpellSpeed(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[251].component_data[1].calculation_function(rl));
        }

        /// <summary>
        /// Evaluates slot 0 of spell entry 251 at rl.
        /// </summary>
        static string GetWhiteLightningSpellLifespan(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[251].component_data[0].calculation_function(rl));
        }

        /// <summary>
        /// Formats base_bullet_speed of bullet entry 184, regardless of rl.
        /// </summary>
        static string GetWhiteLightningSpellKnockback(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_bullet_list[184].base_bullet_speed);
        }

        /// <summary>
        /// Formats base_knockback of bullet entry 184.
        /// </summary>
        static string GetWhiteLightningSpellDamage(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_bullet_list[184].base_knockback);
        }

        /// <summary>
        /// Formats base_bullet_size of bullet entry 184.
        /// </summary>
        static string GetWhiteLightningSpellSize(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_bullet_list[184].base_bullet_size);
        }

        /// <summary>
        /// Evaluates slot 2 of spell entry 251 at rl.
        /// </summary>
        static string GetWhiteLightningExcitement(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[251].component_data[2].calculation_function(rl));
        }

        /// <summary>
        /// Formats base_global_cooldown of spell entry 251.
        /// </summary>
        static string GetWhiteLightningGCD(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[251].base_global_cooldown);
        }

        #endregion

        #region GUIDED STONES

        /// <summary>
        /// Constructs a new Spell_Guided_Stones from the arguments as given.
        /// </summary>
        static Spell CreateGuidedStonesSpell(Updatable owner, bool setup, int unique_id_override)
        {
            return new Runers.Objects.Spells.Spell_Guided_Stones(owner, setup, unique_id_override);
        }

        /// <summary>
        /// Equals 2.2 + 0.2 per level, so rl 3 gives 2.8.
        /// </summary>
        static float CalculateGuidedStonesKnockback(int rl)
        {
            return 2.2f + 0.2f * rl;
        }

        /// <summary>
        /// Same formula as CalculateGuidedStonesKnockback.
        /// </summary>
        static float CalculateGuidedStonesKnockback2(int rl)
        {
            return 2.2f + 0.2f * rl;
        }

        /// <summary>
        /// Equals 1.6 + 0.15 per level, so rl 4 gives 2.2.
        /// </summary>
        static float CalculateGuidedStonesSpeed(int rl)
        {
            return 1.6f + 0.15f * rl;
        }

        /// <summary>
        /// Same formula as CalculateGuidedStonesSpeed.
        /// </summary>
        static float CalculateGuidedStonesSpeed2(int rl)
        {
            return 1.6f + 0.15f * rl;
        }

        /// <summary>
        /// Returns the name of spell entry 58 as stored; rl is not used.
        /// </summary>
        static string GetGuidedStonesName(int rl)
        {
            return Runers.Objects.MasterSpellObject.master_spell_list[58].name;
        }

        /// <summary>
        /// Evaluates slot 0 of spell entry 58 at rl. Slot 1 of the same entry feeds
        /// GetGuidedStonesAngle.
        /// </summary>
        static string GetGuidedStonesChance(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[58].component_data[0].calculation_function(rl));
        }

        /// <summary>
        /// Formats base_bullet_speed of bullet entry 51; this and the next three getters read fixed
        /// base fields and ignore rl.
        /// </summary>
        static string GetGuidedStonesSpeed(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_bullet_list[51].base_bullet_speed);
        }

        static string GetGuidedStonesLifespan(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_bullet_list[51].duration);
        }

        static string GetGuidedStonesKnockback(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_bullet_list[51].base_knockback);
        }

        static string GetGuidedStonesSize(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_bullet_list[51].base_bullet_size);
        }

        /// <summary>
        /// Formats base_cooldown of spell entry 58.
        /// </summary>
        static string GetGuidedStonesCooldown(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[58].base_cooldown);
        }

        /// <summary>
        /// Formats base_global_cooldown of spell entry 58.
        /// </summary>
        static string GetGuidedStonesGCD(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[58].base_global_cooldown);
        }

        /// <summary>
        /// Evaluates slot 1 of spell entry 58 at rl.
        /// </summary>
        static string GetGuidedStonesAngle(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[58].component_data[1].calculation_function(rl));
        }

        #endregion

        #region COWARDS CAST

        /// <summary>
        /// Constructs a new Spell_CowardsCast from the arguments as given.
        /// </summary>
        static Spell CreateCowardsCastSpell(Updatable owner, bool setup, int unique_id_override)
        {
            return new Runers.Objects.Spells.Spell_CowardsCast(owner, setup, unique_id_override);
        }

        /// <summary>
        /// The int product 1 * rl is converted to float for the addition, so rl 4 gives 16.
        /// </summary>
        static float CalculateCowardsCastRange(int rl)
        {
            return 12f + 1 * rl;
        }

        /// <summary>
        /// Grows only 0.5 per level, so rl 4 gives 14 against 16 in CalculateCowardsCastRange.
        /// </summary>
        static float CalculateCowardsCastRange2(int rl)
        {
            return 12f + 0.5f * rl;
        }

        /// <summary>
        /// Falls 0.12 per level from 1.4: rl 5 gives 0.8, and the sign changes between rl 11 (about
        /// 0.08) and rl 12 (about -0.04).
        /// </summary>
        static float CalculateCowardsCastCooldown(int rl)
        {
            return 1.4f - 0.12f * rl;
        }

        /// <summary>
        /// Falls faster, 0.15 per level: rl 5 gives 0.65, and the value turns negative between rl 9
        /// (about 0.05) and rl 10 (about -0.1), earlier than CalculateCowardsCastCooldown.
        /// </summary>
        static float CalculateCowardsCastCooldown2(int rl)
        {
            return 1.4f - 0.15f * rl;
        }

        /// <summary>
        /// Returns the name of spell entry 296 as stored; rl is not used.
        /// </summary>
        static string GetCowardsCastName(int rl)
        {
            return Runers.Objects.MasterSpellObject.master_spell_list[296].name;
        }

        /// <summary>
        /// Evaluates slot 0 of spell entry 296 at rl. Slot 1 of the same entry feeds
        /// GetCowardsCastSpellEffectiveRange.
        /// </summary>
        static string GetCowardsCastSpeed(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[296].component_data[0].calculation_function(rl));
        }

        /// <summary>
        /// Formats base_bullet_speed of bullet entry 215; this and the next three getters read
        /// fixed bullet fields.
        /// </summary>
        static string GetCowardsCastSpellSpeed(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_bullet_list[215].base_bullet_speed);
        }

        static string GetCowardsCastSpellLifespan(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_bullet_list[215].duration);
        }

        static string GetCowardsCastSpellKnockback(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_bullet_list[215].base_knockback);
        }

        static string GetCowardsCastSpellSize(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_bullet_list[215].base_bullet_size);
        }

        /// <summary>
        /// Formats base_cooldown of spell entry 296.
        /// </summary>
        static string GetCowardsCastSpellCooldown(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[296].base_cooldown);
        }

        /// <summary>
        /// Formats base_global_cooldown of spell entry 296.
        /// </summary>
        static string GetCowardsCastSpellGCD(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[296].base_global_cooldown);
        }

        /// <summary>
        /// Evaluates slot 1 of spell entry 296 at rl.
        /// </summary>
        static string GetCowardsCastSpellEffectiveRange(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[296].component_data[1].calculation_function(rl));
        }

        #endregion

        #region CHAOS BOLT

        /// <summary>
        /// Constructs a new Spell_ChaosBolt from the arguments as given.
        /// </summary>
        static Spell CreateChaosBoltSpell(Updatable owner, bool setup, int unique_id_override)
        {
            return new Runers.Objects.Spells.Spell_ChaosBolt(owner, setup, unique_id_override);
        }

        /// <summary>
        /// Falls 3.5 per level from 45: rl 10 gives 10, rl 12 gives 3, and rl 13 gives -0.5.
        /// </summary>
        static float CalculateChaosBoltCooldown(int rl)
        {
            return 45f - 3.5f * rl;
        }

        /// <summary>
        /// Same formula as CalculateChaosBoltCooldown.
        /// </summary>
        static float CalculateChaosBoltCooldown2(int rl)
        {
            return 45f - 3.5f * rl;
        }

        /// <summary>
        /// Returns the name of spell entry 28 as stored; rl is not used.
        /// </summary>
        static string GetChaosBoltName(int rl)
        {
            return Runers.Objects.MasterSpellObject.master_spell_list[28].name;
        }

        /// <summary>
        /// Formats base_damage of bullet entry 27; this and the next four getters read fixed bullet
        /// fields and ignore rl.
        /// </summary>
        static string GetChaosBoltDamage(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_bullet_list[27].base_damage);
        }

        static string GetChaosBoltSpellSpeed(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_bullet_list[27].base_bullet_speed);
        }

        static string GetChaosBoltSpellLifespan(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_bullet_list[27].duration);
        }

        static string GetChaosBoltSpellKnockback(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_bullet_list[27].base_knockback);
        }

        static string GetChaosBoltSpellSize(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_bullet_list[27].base_bullet_size);
        }

        /// <summary>
        /// Formats base_cooldown of spell entry 28.
        /// </summary>
        static string GetChaosBoltCooldown(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[28].base_cooldown);
        }

        /// <summary>
        /// Formats base_global_cooldown of spell entry 28.
        /// </summary>
        static string GetChaosBoltGCD(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[28].base_global_cooldown);
        }

        /// <summary>
        /// Evaluates slot 0 of spell entry 28 at rl, the only component value read in this region.
        /// </summary>
        static string GetChaosBoltPoison(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[28].component_data[0].calculation_function(rl));
        }

        #endregion

        #region PARTICLE SPRAY

        /// <summary>
        /// Constructs a new Spell_ParticleSpray from the arguments as given.
        /// </summary>
        static Spell CreateParticleSpraySpell(Updatable owner, bool setup, int unique_id_override)
        {
            return new Runers.Objects.Spells.Spell_ParticleSpray(owner, setup, unique_id_override);
        }

        static void ParticleSprayRecursion(Buff b)
        {
            
        }

        /// <summary>
        /// Falls 2.5 per level from 35: rl 6 gives 20, and rl 14 reaches 0.
        /// </summary>
        static float CalculateParticleSprayCooldown(int rl)
        {
            return 35f - 2.5f * rl;
        }

        /// <summary>
        /// Same formula as CalculateParticleSprayCooldown.
        /// </summary>
        static float CalculateParticleSprayCooldown2(int rl)
        {
            return 35f - 2.5f * rl;
        }

        /// <summary>
        /// Equals 0.3 + 0.03 per level, so rl 10 gives 0.6.
        /// </summary>
        static float CalculateParticleSpraySpeed(int rl)
        {
            return 0.3f + 0.03f * rl;
        }

        /// <summary>
        /// Grows only 0.005 per level, so rl 10 gives 0.35 against 0.6 in
        /// CalculateParticleSpraySpeed.
        /// </summary>
        static float CalculateParticleSpraySpeed2(int rl)
        {
            return 0.3f + 0.005f * rl;
        }

        /// <summary>
        /// Equals 0.1 + 0.01 per level, so rl 10 gives 0.2.
        /// </summary>
        static float CalculateParticleSprayDamage(int rl)
        {
            return 0.1f + 0.01f * rl;
        }

        /// <summary>
        /// Has half the slope of CalculateParticleSprayDamage, so rl 10 gives 0.15.
        /// </summary>
        static float CalculateParticleSprayDamage2(int rl)
        {
            return 0.1f + 0.005f * rl;
        }

        /// <summary>
        /// Returns the name of spell entry 149 as stored; rl is not used.
        /// </summary>
        static string GetParticleSprayName(int rl)
        {
            return Runers.Objects.MasterSpellObject.master_spell_list[149].name;
        }

        /// <summary>
        /// Formats base_damage of bullet entry 101, regardless of rl.
        /// </summary>
        static string GetParticleSprayDamage(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_bullet_list[101].base_damage);
        }

        static string GetParticleSpraySpellSpeed(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_bullet_list[101].base_bullet_speed);
        }

        /// <summary>
        /// Evaluates slot 1 of spell entry 149 at rl. In this region slot 0 feeds Chance, slot 1
        /// Number and slot 2 MaxCharges.
        /// </summary>
        static string GetParticleSprayNumber(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[149].component_data[1].calculation_function(rl));
        }

        static string GetParticleSpraySpellKnockback(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_bullet_list[101].base_knockback);
        }

        /// <summary>
        /// Evaluates slot 2 of spell entry 149 at rl.
        /// </summary>
        static string GetParticleSprayMaxCharges(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[149].component_data[2].calculation_function(rl));
        }

        /// <summary>
        /// Formats base_cooldown of spell entry 149.
        /// </summary>
        static string GetParticleSprayCooldown(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[149].base_cooldown);
        }

        static string GetParticleSprayGCD(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[149].base_global_cooldown);
        }

        /// <summary>
        /// Evaluates slot 0 of spell entry 149 at rl.
        /// </summary>
        static string GetParticleSprayChance(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[149].component_data[0].calculation_function(rl));
        }

        #endregion

        #region SPLASH

        /// <summary>
        /// Constructs a new Spell_Splash from the arguments as given.
        /// </summary>
        static Spell CreateSplashSpell(Updatable owner, bool setup, int unique_id_override)
        {
            return new Runers.Objects.Spells.Spell_Splash(owner, setup, unique_id_override);
        }

        /// <summary>
        /// Equals 3.5 + 0.3 per level, so rl 5 gives 5.
        /// </summary>
        static float CalculateSplashRadius(int rl)
        {
            return 3.5f + 0.3f * rl;
        }

        /// <summary>
        /// Same formula as CalculateSplashRadius.
        /// </summary>
        static float CalculateSplashRadius2(int rl)
        {
            return 3.5f + 0.3f * rl;
        }

        /// <summary>
        /// Equals 0.55 + 0.04 per level, so rl 5 gives 0.75.
        /// </summary>
        static float CalculateSplashSpeed(int rl)
        {
            return 0.55f + 0.04f * rl;
        }

        /// <summary>
        /// Same formula as CalculateSplashSpeed.
        /// </summary>
        static float CalculateSplashSpeed2(int rl)
        {
            return 0.55f + 0.04f * rl;
        }

        /// <summary>
        /// Returns the name of spell entry 29 as stored; rl is not used.
        /// </summary>
        static string GetSplashName(int rl)
        {
            return Runers.Objects.MasterSpellObject.master_spell_list[29].name;
        }

        /// <summary>
        /// Evaluates slot 0 of spell entry 29 at rl. Slot 1 of the same entry feeds
        /// GetSplashSpellDamage.
        /// </summary>
        static string GetSplashChance(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[29].component_data[0].calculation_function(rl));
        }

        /// <summary>
        /// Formats base_bullet_speed of bullet entry 16, regardless of rl.
        /// </summary>
        static string GetSplashSpellSpeed(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_bullet_list[16].base_bullet_speed);
        }

        /// <summary>
        /// Evaluates slot 1 of spell entry 29 at rl, so unlike the neighbouring bullet getters this
        /// value changes with level.
        /// </summary>
        static string GetSplashSpellDamage(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[29].component_data[1].calculation_function(rl));
        }

        static string GetSplashSpellKnockback(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_bullet_list[16].base_knockback);
        }

        static string GetSplashSpellSize(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_bullet_list[16].base_bullet_size);
        }

        /// <summary>
        /// Formats base_cooldown of spell entry 29.
        /// </summary>
        static string GetSplashCooldown(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[29].base_cooldown);
        }

        /// <summary>
        /// Formats base_global_cooldown of spell entry 29.
        /// </summary>
        static string GetSplashGCD(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[29].base_global_cooldown);
        }

        #endregion

        #region HELLFIRE ENCHANTMENT

        /// <summary>
        /// Constructs a new Spell_HellfireEnchantment from the arguments as given.
        /// </summary>
        static Spell CreateHellfireEnchantmentSpell(Updatable owner, bool setup, int unique_id_override)
        {
            return new Runers.Objects.Spells.Spell_HellfireEnchantment(owner, setup, unique_id_override);
        }

        /// <summary>
        /// Equals 1 + 0.1 per level, so rl 10 gives 2.
        /// </summary>
        static float CalculateHellfireEnchantmentDamage(int rl)
        {
            return 1f + 0.1f * rl;
        }

        /// <summary>
        /// Has half the slope of CalculateHellfireEnchantmentDamage, so rl 10 gives 1.5.
        /// </summary>
        static float CalculateHellfireEnchantmentDamage2(int rl)
        {
            return 1f + 0.05f * rl;
        }

        /// <summary>
        /// Same formula as CalculateHellfireEnchantmentDamage.
        /// </summary>
        static float CalculateHellfireEnchantmentSpeed(int rl)
        {
            return 1f + 0.1f * rl;
        }

        /// <summary>
        /// Same formula as CalculateHellfireEnchantmentDamage2.
        /// </summary>
        static float CalculateHellfireEnchantmentSpeed2(int rl)
        {
            return 1f + 0.05f * rl;
        }

        /// <summary>
        /// Falls 0.25 per level from 5: rl 8 gives 3, and rl 20 reaches 0.
        /// </summary>
        static float CalculateHellfireEnchantmentCooldown(int rl)
        {
            return 5f - 0.25f * rl;
        }

        /// <summary>
        /// Same formula as CalculateHellfireEnchantmentCooldown.
        /// </summary>
        static float CalculateHellfireEnchantmentCooldown2(int rl)
        {
            return 5f - 0.25f * rl;
        }

        /// <summary>
        /// Returns the name of spell entry 265 as stored; rl is not used.
        /// </summary>
        static string GetHellfireEnchantmentName(int rl)
        {
            return Runers.Objects.MasterSpellObject.master_spell_list[265].name;
        }

        /// <summary>
        /// Evaluates slot 0 of spell entry 265 at rl; it is the only getter in this region whose
        /// text depends on level.
        /// </summary>
        static string GetHellfireEnchantmentChance(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[265].component_data[0].calculation_function(rl));
        }

        #endregion
    }
}
