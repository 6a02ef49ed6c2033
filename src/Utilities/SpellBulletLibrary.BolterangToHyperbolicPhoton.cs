/*
 * Static helpers for a run of spells fall into three kinds: linear level formulas that map a level
 * rl to a float, text getters that turn stored spell, bullet and buff data into display strings,
 * and factories that build a new Spell subclass for an owner. The text getters read the shared
 * MasterSpellObject lists at fixed indices, so they need those lists filled before any call and
 * each index pointing at the matching entry. Getters that read base fields ignore rl. Getters that
 * call a component's calculation_function pass rl through, so only those vary by level.
 */
using Runers.Objects;
using UberLibrary;
using Runers.Objects.Spells;

namespace Runers.Utilities
{
    public partial class SpellBulletLibrary
    {
        #region Phoenix Rain texts, Bolterang factory and formulas
        /// <summary>
        /// Passes rl to component 0 of spell 223 and formats the result with uber_Misc.ToString, so
        /// this text changes with level, unlike the bullet getters that follow.
        /// </summary>
        static string Phoenix_Rain_Damage(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[223].component_data[0].calculation_function(rl));
        }
        /// <summary>
        /// rl is not used here. The text is bullet 150's stored base speed, so it reads the same at
        /// every level.
        /// </summary>
        static string Phoenix_Rain_BulletSpeed(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_bullet_list[150].base_bullet_speed);
        }
        /// <summary>
        /// Reads bullet 150's duration field as stored, and no level scaling applies.
        /// </summary>
        static string Phoenix_Rain_BulletLifetime(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_bullet_list[150].duration);
        }
        static string Phoenix_Rain_BulletSize(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_bullet_list[150].base_bullet_size);
        }
        /// <summary>
        /// Cooldown and global cooldown texts come from spell 223's base fields, not from a
        /// component, so neither reflects rl.
        /// </summary>
        static string Phoenix_Rain_Cooldown(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[223].base_cooldown);
        }
        static string Phoenix_Rain_GCD(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[223].base_global_cooldown);
        }
        /// <summary>
        /// Works like Phoenix_Rain_Damage but uses component index 1, so its text depends on that
        /// entry's position in spell 223's component_data.
        /// </summary>
        static string Phoenix_Rain_DebuffDamage(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[223].component_data[1].calculation_function(rl));
        }
        /// <summary>
        /// Each call builds a new Spell_Bolterang and hands owner, setup and unique_id_override to
        /// its constructor unchanged. With the defaults, setup is false and the override is 0.
        /// </summary>
        static Spell GenerateSpell_Bolterang(Updatable owner, bool setup = false, int unique_id_override = 0)
        {
            return new Spell_Bolterang(owner, setup, unique_id_override);
        }
        //bullet calcs
        static float Bolterang_BulletSpeed_Calc(int rl)
        {
            // Rises by 1 per level from a base of 6, for example 10 at rl 4. Nothing clamps the
            // input, so a negative rl goes below the base.
            return 6f + 1f * rl;
        }
        static float Bolterang_TrueBulletSpeed(int rl)
        {
            // Has half the slope of Bolterang_BulletSpeed_Calc from the same base of 6, so at rl 4
            // this gives 8 against 10 there. The two values drift apart by 0.5 per level.
            return 6f + 0.5f * rl;
        }
        static float Bolterang_ReturnDamageMod(int rl)
        {
            // Linear from zero with no base term, so rl 0 gives 0 and rl 25 gives 0.25.
            return 0.01f * rl;
        }
        static float Bolterang_Slow(int rl)
        {
            // Uses the same 0.01 per level as Bolterang_ReturnDamageMod but is a separate method,
            // so changing one leaves the other as it is.
            return 0.01f * rl;
        }
        #endregion Bolterang
        #region Bolterang texts, Penitence factory and formulas
        //Spell 81 = Bolterang
        //Bullet 26 = Bolterang
        static string Bolterang_SpellName(int rl)
        {
            // Returns spell 81's name field as is, without passing it through uber_Misc.ToString.
            return MasterSpellObject.master_spell_list[81].name;
        }
        static string Bolterang_Damage(int rl)
        {
            // Level-scaled text, because rl goes to component 0 of spell 81.
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[81].component_data[0].calculation_function(rl));
        }
        static string Bolterang_BulletSpeed(int rl)
        {
            // This bullet text and the three after it read fixed fields of bullet 26 and give the
            // same string at any rl.
            return uber_Misc.ToString(MasterSpellObject.master_bullet_list[26].base_bullet_speed);
        }
        static string Bolterang_BulletLifetime(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_bullet_list[26].duration);
        }
        static string Bolterang_BulletDensity(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_bullet_list[26].base_density);
        }
        static string Bolterang_BulletSize(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_bullet_list[26].base_bullet_size);
        }
        static string Bolterang_Cooldown(int rl)
        {
            // Cooldown and GCD texts come from spell 81's base fields rather than from a
            // component.
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[81].base_cooldown);
        }
        static string Bolterang_GCD(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[81].base_global_cooldown);
        }
        static string Bolterang_DebuffDamage(int rl)
        {
            // Component 1 of spell 81 supplies this text, so reordering that spell's components
            // swaps what this getter and Bolterang_Damage show.
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[81].component_data[1].calculation_function(rl));
        }
        /// <summary>
        /// Builds a new Spell_Penitence on each call, passing the three arguments through
        /// unchanged.
        /// </summary>
        static Spell GenerateSpell_Penitence(Updatable owner, bool setup = false, int unique_id_override = 0)
        {
            return new Spell_Penitence(owner, setup, unique_id_override);
        }
        //bullet calcs
        static float Penitence_ShortBulletSpeed_Calc(int rl)
        {
            // Grows by 0.07 per level from 0.8, for example 1.5 at rl 10. The result is
            // single-precision, so a value like this may not be exactly 1.5.
            return .8f + .07f * rl;
        }
        static float Penitence_LongBulletSpeed_Calc(int rl)
        {
            // Uses the same formula as the short variant but is its own method, so the short and
            // long speeds can be changed separately.
            return .8f + .07f * rl;
        }
        static float Penitence_ShortBulletSize_Calc(int rl)
        {
            // Shrinks by 0.02 per level from 0.7. For example, rl 10 gives 0.5 and rl 35 gives 0,
            // and any higher rl gives a negative size because no lower bound is applied.
            return .7f - .02f * rl;
        }
        static float Penitence_LongBulletSize_Calc(int rl)
        {
            // Mirrors Penitence_ShortBulletSize_Calc, including reaching 0 at rl 35.
            return .7f - .02f * rl;
        }
        static float Penitence_ShortBulletLifetime_Calc(int rl)
        {
            // Grows by 0.05 per level from 1.1, so rl 10 gives 1.6.
            return 1.1f + .05f * rl;
        }
        static float Penitence_LongBulletLifetime_Calc(int rl)
        {
            // Gives the same result as the short lifetime at every rl.
            return 1.1f + .05f * rl;
        }
        #endregion Penitence
        #region Penitence texts, Phase Missiles factory and formulas
        //Spell 87 = Penitence
        //Bullet 27 = Penitence
        static string Penitence_SpellName(int rl)
        {
            // Name of spell 87, returned without formatting.
            return MasterSpellObject.master_spell_list[87].name;
        }
        static string Penitence_BulletDamage(int rl)
        {
            // This shows the bullet's flat base_damage, while Penitence_Damage below shows
            // the level-scaled component 0 of spell 87.
            return uber_Misc.ToString(MasterSpellObject.master_bullet_list[27].base_damage);
        }
        static string Penitence_BulletSpeed(int rl)
        {
            // Bullet 27's stored speed. rl is ignored.
            return uber_Misc.ToString(MasterSpellObject.master_bullet_list[27].base_bullet_speed);
        }
        static string Penitence_Damage(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[87].component_data[0].calculation_function(rl));
        }
        static string Penitence_BulletDensity(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_bullet_list[27].base_density);
        }
        static string Penitence_BulletSize(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_bullet_list[27].base_bullet_size);
        }
        static string Penitence_Cooldown(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[87].base_cooldown);
        }
        static string Penitence_GCD(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[87].base_global_cooldown);
        }
        static string Penitence_BuffDuration(int rl)
        {
            // The buff duration is read from buff 29 in master_buff_list rather than from spell
            // 87, so it is a fixed value that ignores rl.
            return uber_Misc.ToString(MasterSpellObject.master_buff_list[29].buff_duration);
        }
        static string Penitence_ExtraDamage(int rl)
        {
            // Component 1 of spell 87, evaluated at rl.
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[87].component_data[1].calculation_function(rl));
        }
        static string Penitence_MaxExtraDamage(int rl)
        {
            // Reads component 2 of spell 87 with rl, alongside components 0 and 1 used by
            // Penitence_Damage and Penitence_ExtraDamage.
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[87].component_data[2].calculation_function(rl));
        }
        static Spell GenerateSpell_PhaseMissiles(Updatable owner, bool setup = false, int unique_id_override = 0)
        {
            // Creates a new Spell_Phase_Missiles on each call, with owner, setup and
            // unique_id_override passed through.
            return new Spell_Phase_Missiles(owner, setup, unique_id_override);
        }
        //bullet calcs
        static float Phase_Missiles_BulletSpeed_Calc(int rl)
        {
            // Rises by 0.3 per level from 3, for example 6 at rl 10.
            return 3f + .3f * rl;
        }
        static float Phase_Missiles_BulletLife_Calc(int rl)
        {
            // Rises by 0.1 per level from 3, giving 4 at rl 10, so lifetime grows a third as fast
            // as Phase_Missiles_BulletSpeed_Calc.
            return 3f + .1f * rl;
        }
        #endregion
        #region Phase Missiles texts, Slow Burn factory and debuff
        //Spell 86 = Phase Missiles
        //Bullet 28 = Phase Missiles
        static string Phase_Missiles_SpellName(int rl)
        {
            // Spell 86's name as stored.
            return MasterSpellObject.master_spell_list[86].name;
        }
        static string Phase_Missiles_Damage(int rl)
        {
            // rl is passed to component 0 of spell 86, so this is the one level-scaled text for
            // this spell.
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[86].component_data[0].calculation_function(rl));
        }
        static string Phase_Missiles_BulletSpeed(int rl)
        {
            // The bullet 28 texts from here on read stored fields and give the same string at any
            // rl.
            return uber_Misc.ToString(MasterSpellObject.master_bullet_list[28].base_bullet_speed);
        }
        static string Phase_Missiles_BulletLifetime(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_bullet_list[28].duration);
        }
        static string Phase_Missiles_BulletDensity(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_bullet_list[28].base_density);
        }
        static string Phase_Missiles_BulletSize(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_bullet_list[28].base_bullet_size);
        }
        static string Phase_Missiles_Cooldown(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[86].base_cooldown);
        }
        static string Phase_Missiles_GCD(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[86].base_global_cooldown);
        }
        static Spell GenerateSpell_SlowBurn(Updatable owner, bool setup = false, int unique_id_override = 0)
        {
            // Builds a new Spell_Slow_Burn on each call, with the arguments passed through
            // unchanged.
            return new Spell_Slow_Burn(owner, setup, unique_id_override);
        }
        static void Slow_Burn_DefaultDebuff(Buff b) { }
        #endregion Slow Burn
        #region Slow Burn formulas and texts, Cull factory and debuff
        //Spell 62 = Slow Burn
        //Buff 30 = Slow Burn debuff
        static float Slow_Burn_DebuffCritMax_Calc(int rl)
        {
            // This is a multiplier that rises by 0.02 per level, for example 1.45 at rl 10.
            // Slow_Burn_DebuffCrit shows it as a percentage.
            return 1.25f + .02f * rl;
        }
        static float Slow_Burn_DebuffCrit_Calc(int rl)
        {
            // Same formula as Slow_Burn_DebuffCritMax_Calc, giving 1.25 at rl 0 and 1.65 at rl 20.
            return 1.25f + .02f * rl;
        }
        static float Slow_Burn_KnockbackMax_Calc(int rl)
        {
            // Falls by 0.5 per level from 10, reaching 0 at rl 20. Nothing clamps it, so rl 22
            // gives -1.
            return 10f - .5f * rl;
        }
        static float Slow_Burn_Knockback_Calc(int rl)
        {
            // Same value as Slow_Burn_KnockbackMax_Calc at every rl.
            return 10f - .5f * rl;
        }
        static string Slow_Burn_SpellName(int rl)
        {
            // Name of spell 62, returned as is.
            return MasterSpellObject.master_spell_list[62].name;
        }
        static string Slow_Burn_Cooldown(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[62].base_cooldown);
        }
        static string Slow_Burn_GCD(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[62].base_global_cooldown);
        }
        static string Slow_Burn_BuffDuration(int rl)
        {
            // Fixed duration taken from buff 30 in master_buff_list. rl is unused.
            return uber_Misc.ToString(MasterSpellObject.master_buff_list[30].buff_duration);
        }
        static string Slow_Burn_DebuffCrit(int rl)
        {
            // Multiplies component 0's value by 100 before formatting and then appends a percent
            // sign, so a value of 1.45 appears as 145%.
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[62].component_data[0].calculation_function(rl) * 100) + "%";
        }
        static string Slow_Burn_Knockback(int rl)
        {
            // Component 1 of spell 62 is shown as returned, without the percentage step used for
            // the crit text.
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[62].component_data[1].calculation_function(rl));
        }
        static Spell GenerateSpell_Cull(Updatable owner, bool setup = false, int unique_id_override = 0)
        {
            // Builds a new Spell_Cull on each call, passing owner, setup and unique_id_override
            // straight to its constructor.
            return new Spell_Cull(owner, setup, unique_id_override);
        }
        static void Cull_DefaultDebuff(Buff b)
        {

        }
        #endregion
        #region Cull formulas and texts, WibblyWoo factory
        //Spell 151 = Cull
        //Buff 104 = Cull Debuff
        static float Cull_MaxBarrelActivationCooldown_Calc(int rl)
        {
            // Rises by 0.05 per level from 1.3, giving 1.8 at rl 10.
            return 1.3f + .05f * rl;
        }
        static float Cull_DefaultBarrelActivationCooldown_Calc(int rl)
        {
            // Has the same base as the max variant but rises 0.03 per level, so rl 10 gives 1.6
            // and the gap to the max grows by 0.02 per level.
            return 1.3f + .03f * rl;
        }
        static float Cull_MaxTowerRadiusReduct_Calc(int rl)
        {
            // 0.3 plus 0.01 per level, so rl 10 gives 0.4.
            return .3f + .01f * rl;
        }
        static float Cull_DefaultTowerRadiusReduct_Calc(int rl)
        {
            // Same value as Cull_MaxTowerRadiusReduct_Calc at every rl.
            return .3f + .01f * rl;
        }
        static float Cull_MaxBarrelAcquisitionTime_Calc(int rl)
        {
            // The int 20 is promoted to float before the subtraction. The time falls by 0.5 per
            // level, giving 15 at rl 10 and 0 at rl 40.
            return 20 - .5f * rl;
        }
        static float Cull_DefaultBarrelAcquisitionTime_Calc(int rl)
        {
            // Same as the max acquisition time, so it also turns negative above rl 40.
            return 20 - .5f * rl;
        }
        static string Cull_SpellName(int rl)
        {
            // Name of spell 151.
            return MasterSpellObject.master_spell_list[151].name;
        }
        static string Cull_MaxBarrelKnockback(int rl)
        {
            // Reads component 2 of spell 151, while Cull_BarrelKnockback reads component 1 and
            // Cull_DebuffCrit reads component 0.
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[151].component_data[2].calculation_function(rl));
        }
        static string Cull_GCD(int rl)
        {
            // Global cooldown of spell 151, which does not depend on rl.
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[151].base_global_cooldown);
        }
        static string Cull_BuffDuration(int rl)
        {
            // Duration of buff 104 in master_buff_list, the same at every level.
            return uber_Misc.ToString(MasterSpellObject.master_buff_list[104].buff_duration);
        }
        static string Cull_DebuffCrit(int rl)
        {
            // The same percentage format as Slow Burn is used, so a stored 0.3 shows as "30%".
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[151].component_data[0].calculation_function(rl) * 100) + "%";
        }
        static string Cull_BarrelKnockback(int rl)
        {
            // Level-scaled through component 1 of spell 151 and shown without a percent sign.
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[151].component_data[1].calculation_function(rl));
        }
        static Spell GenerateSpell_WibblyWoo(Updatable owner, bool setup = false, int unique_id_override = 0)
        {
            // Builds a new Spell_WibblyWoo on each call, with the arguments passed through
            // unchanged.
            return new Spell_WibblyWoo(owner, setup, unique_id_override);
        }
        #endregion
        #region WibblyWoo formulas and texts, Momentum Breeze factory
        //Spell 82 = WibblyWoo
        //Bullet 30 = WibblyWoo
        static float WibblyWoo_BuffDurationMax_Calc(int rl)
        {
            // Rises by 0.4 per level from 5.5, so rl 10 gives 9.5.
            return 5.5f + .4f * rl;
        }
        static float WibblyWoo_BuffDuration_Calc(int rl)
        {
            // Has half the slope of the max variant at 0.2 per level from 5.5, giving 7.5 at rl
            // 10, so the max pulls 0.2 further ahead each level.
            return  5.5f + .2f * rl;
        }
        static float WibblyWoo_DamagedMovementSpeedBonus_Calc(int rl)
        {
            // 0.8 plus 0.08 per level, for example 1.6 at rl 10.
            return .8f + .08f * rl;
        }
        static float WibblyWoo_MovementSpeedBonus_Calc(int rl)
        {
            // Has the same base as the damaged bonus but half the slope, giving 1.2 at rl 10.
            return .8f + .04f * rl;
        }
        //Misc
        static string WibblyWoo_SpellName(int rl)
        {
            // Name of spell 82.
            return MasterSpellObject.master_spell_list[82].name;
        }
        static string WibblyWoo_MovementSpeedBonus(int rl)
        {
            // Component 0 of spell 82, evaluated at rl.
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[82].component_data[0].calculation_function(rl));
        }
        static string WibblyWoo_BulletSpeed(int rl)
        {
            // Bullet 30's stored speed, independent of rl.
            return uber_Misc.ToString(MasterSpellObject.master_bullet_list[30].base_bullet_speed);
        }
        static string WibblyWoo_DuraionMaxBonus(int rl)
        {
            // Component 1 of spell 82, with rl passed through.
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[82].component_data[1].calculation_function(rl));
        }
        static string WibblyWoo_BulletDensity(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_bullet_list[30].base_density);
        }
        static string WibblyWoo_BulletSize(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_bullet_list[30].base_bullet_size);
        }
        static string WibblyWoo_Cooldown(int rl)
        {
            // Base cooldown of spell 82, not scaled by level.
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[82].base_cooldown);
        }
        static string WibblyWoo_GCD(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[82].base_global_cooldown);
        }
        static Spell GenerateSpell_MomentumBreeze(Updatable owner, bool setup = false, int unique_id_override = 0)
        {
            // Builds a new Spell_Momentum_Breeze on each call, passing the three arguments
            // through.
            return new Spell_Momentum_Breeze(owner, setup, unique_id_override);
        }
        #endregion
        #region Momentum Breeze formulas and texts, Tracer factory
        //spell 68 = Momentum Breeze
        //bullet 50 = Momentum Breeze
        static float Momentum_Breeze_RangeBonusMax_Calc(int rl)
        {
            // 7 plus 0.4 per level, giving 11 at rl 10.
            return 7f + .4f * rl;
        }
        static float Momentum_Breeze_RangeBonus_Calc(int rl)
        {
            // Same value as Momentum_Breeze_RangeBonusMax_Calc at every rl.
            return 7f + .4f * rl;
        }
        static float Momentum_Breeze_DistanceMax_Calc(int rl)
        {
            // Falls by 45 per level from 800. rl 10 gives 350, and rl 18 already gives -10 because
            // no floor is applied.
            return 800f - 45f * rl;
        }
        static float Momentum_Breeze_Distance_Calc(int rl)
        {
            // Falls by 30 per level, slower than the max variant. rl 10 gives 500, and the value
            // turns negative from rl 27.
            return 800f - 30f * rl;
        }
       //Misc
        static string Momentum_Breeze_SpellName(int rl)
        {
            // Name of spell 68.
            return MasterSpellObject.master_spell_list[68].name;
        }
        static string Momentum_Breeze_RangeBonus(int rl)
        {
            // Component 0 of spell 68, evaluated at rl.
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[68].component_data[0].calculation_function(rl));
        }
        static string Momentum_Breeze_BulletSpeed(int rl)
        {
            // Bullet 50's stored speed, with rl ignored.
            return uber_Misc.ToString(MasterSpellObject.master_bullet_list[50].base_bullet_speed);
        }
        static string Momentum_Breeze_BulletLife(int rl)
        {
            // Bullet 50's duration field as stored.
            return uber_Misc.ToString(MasterSpellObject.master_bullet_list[50].duration);
        }
        static string Momentum_Breeze_BulletDensity(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_bullet_list[50].base_density);
        }
        static string Momentum_Breeze_BulletSize(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_bullet_list[50].base_bullet_size);
        }         
        static string Momentum_Breeze_Cooldown(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[68].base_cooldown);
        }
        static string Momentum_Breeze_GCD(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[68].base_global_cooldown);
        }
        static string Momentum_Breeze_RangeBonusMax(int rl)
        {
            // Component 1 is read here while Momentum_Breeze_RangeBonus reads component 0, so the order of
            // spell 68's component entries decides which label gets which value.
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[68].component_data[1].calculation_function(rl));
        }

        static Spell GenerateSpell_Tracer(Updatable owner, bool setup = false, int unique_id_override = 0)
        {
            // Builds a new Spell_Tracer on each call, with owner, setup and unique_id_override
            // passed through.
            return new Spell_Tracer(owner, setup, unique_id_override);
        }
        #endregion
        #region Tracer formulas and texts, Fairy Flight factory
        //Spell 60 = Tracer
        //Bullet 48 = Tracer
        static float Tracer_BuffDurationMax_Calc(int rl)
        {
            // 8 plus 0.6 per level, so rl 10 gives 14.
            return 8f + 0.6f * rl;
        }
        static float Tracer_BuffDuration_Calc(int rl)
        {
            // Same formula as Tracer_BuffDurationMax_Calc.
            return 8f + .6f * rl;
        }
        static float Tracer_SpeedBonusMax_Calc(int rl)
        {
            // 150 + 10 * rl is computed in int arithmetic and only converted to float on return,
            // so rl 5 gives exactly 200.
            return 150 + 10 * rl;
        }
        static float Tracer_SpeedBonus_Calc(int rl)
        {
            // Uses the same int arithmetic as Tracer_SpeedBonusMax_Calc, and the parentheses
            // change nothing.
            return (150 + 10 * rl);
        }
        static float Tracer_DamagedSpeedBonus_Calc(int rl)
        {
            // Falls by 0.048 per level from 0.8. rl 10 gives 0.32, and the result drops below zero
            // after rl 16, with rl 17 giving about -0.016.
            return .8f - .048f * rl;
        }
        static float Tracer_DamagedSpeedBonusMax_Calc(int rl)
        {
            // Same value as Tracer_DamagedSpeedBonus_Calc at every rl.
            return .8f - .048f * rl;
        }
        //Misc
        static string Tracer_SpellName(int rl)
        {
            // Name of spell 60.
            return MasterSpellObject.master_spell_list[60].name;
        }
        static string Tracer_SpeedBonus(int rl)
        {
            // Tracer's three level-scaled texts read components 0, 1 and 2 of spell 60, in that
            // order.
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[60].component_data[0].calculation_function(rl));
        }
        static string Tracer_SpeedBonusMax(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[60].component_data[1].calculation_function(rl));
        }
        static string Tracer_BuffDuration(int rl)
        {
            // This buff duration comes from component 2 of spell 60 rather than from a
            // master_buff_list entry as in Slow Burn and Cull, so it scales with rl.
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[60].component_data[2].calculation_function(rl));
        }
        static string Tracer_BulletDensity(int rl)
        {
            // Bullet 48's stored density, the same at any rl.
            return uber_Misc.ToString(MasterSpellObject.master_bullet_list[48].base_density);
        }
        static string Tracer_BulletSize(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_bullet_list[48].base_bullet_size);
        }
        static string Tracer_Cooldown(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[60].base_cooldown);
        }
        static string Tracer_GCD(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[60].base_global_cooldown);
        }

        static Spell GenerateSpell_Fairy_Flight(Updatable owner, bool setup = false, int unique_id_override = 0)
        {
            // Builds a new Spell_Fairy_Flight on each call, with the arguments passed through
            // unchanged.
            return new Spell_Fairy_Flight(owner, setup, unique_id_override);
        }
        #endregion
        #region Fairy Flight formulas and texts, Lightning Spear factory
        //spell 98 = Fairy Flight
        //bullet 61 = Fairy Flight
        static float Fairy_Flight_DamageModMax_Calc(int rl)
        {
            // 7 plus 0.5 per level, giving 12 at rl 10.
            return 7f + .5f * rl;
        }
        static float Fairy_Flight_DamageMod_Calc(int rl)
        {
            return 7f + .5f * rl;
        }
        static float Fairy_Flight_LightningDurationMax_Calc(int rl)
        {
            // 2.1 plus 0.2 per level, so rl 10 gives 4.1.
            return 2.1f + .2f * rl;
        }
        static float Fairy_Flight_LightningDuration_Calc(int rl)
        {
            // Has half the slope of the max variant, so rl 10 gives 3.1.
            return 2.1f + .1f * rl;
        }
      //Misc

        static string Fairy_Flight_SpellName(int rl)
        {
            // Name of spell 98.
            return MasterSpellObject.master_spell_list[98].name;
        }
        static string Fairy_Flight_LightningDurationMax(int rl)
        {
            // The max duration text reads component 0 of spell 98, while
            // Fairy_Flight_LightningDuration reads component 1.
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[98].component_data[0].calculation_function(rl));
        }
        static string Fairy_Flight_BulletSpeed(int rl)
        {
            // Bullet 61's stored speed, with rl unused.
            return uber_Misc.ToString(MasterSpellObject.master_bullet_list[61].base_bullet_speed);
        }
        static string Fairy_Flight_LightningDuration(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[98].component_data[1].calculation_function(rl));
        }
        static string Fairy_Flight_BulletDensity(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_bullet_list[61].base_density);
        }
        static string Fairy_Flight_BulletSize(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_bullet_list[61].base_bullet_size);
        }
        static string Fairy_Flight_Cooldown(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[98].base_cooldown);
        }
        static string Fairy_Flight_GCD(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[98].base_global_cooldown);
        }

        static Spell GenerateSpell_Lightning_Spear(Updatable owner, bool setup = false, int unique_id_override = 0)
        {
            // Builds a new Spell_Lightning_Spear on each call, passing owner, setup and
            // unique_id_override through.
            return new Spell_Lightning_Spear(owner, setup, unique_id_override);
        }
        #endregion
        #region Lightning Spear formulas and texts, Hyperbolic Photon factory
        //Spell 83 = Lightning Spear
        //Bullet 54 = Lightning Spear
        static float Lightning_Spear_ReturnDamageBonusMax_Calc(int rl)
        {
            // The int 8 is promoted to float. 8 plus 0.7 per level gives 15 at rl 10.
            return 8 + .7f * rl;
        }
        static float Lightning_Spear_ReturnDamageBonus_Calc(int rl)
        {
            return 8 + .7f * rl;
        }
        static float Lightning_Spear_ReturnSpeedBonusMax_Calc(int rl)
        {
            // Falls by 0.025 per level from 0.5, giving 0.25 at rl 10.
            return .5f - .025f * rl;
        }
        static float Lightning_Spear_ReturnSpeedBonus_Calc(int rl)
        {
            return .5f - .025f * rl;
        }
      //Misc

        static string Lightning_Spear_SpellName(int rl)
        {
            // Name of spell 83.
            return MasterSpellObject.master_spell_list[83].name;
        }
        static string Lightning_Spear_DamageBonusMax(int rl)
        {
            // Component 0 of spell 83, evaluated at rl.
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[83].component_data[0].calculation_function(rl));
        }
        static string Lightning_Spear_BulletSpeed(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_bullet_list[54].base_bullet_speed);
        }
        static string Lightning_Spear_BulletLife(int rl)
        {
            // Bullet 54's duration as stored.
            return uber_Misc.ToString(MasterSpellObject.master_bullet_list[54].duration);
        }
        static string Lightning_Spear_BulletDensity(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_bullet_list[54].base_density);
        }
        static string Lightning_Spear_BulletSize(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_bullet_list[54].base_bullet_size);
        }
        static string Lightning_Spear_SpeedBonusMax(int rl)
        {
            // Component 1 of spell 83, with rl passed through.
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[83].component_data[1].calculation_function(rl));
        }
        static string Lightning_Spear_GCD(int rl)
        {
            // Global cooldown of spell 83, fixed across levels.
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[83].base_global_cooldown);
        }

        static Spell GenerateSpell_HyerbolicPhoton(Updatable owner, bool setup = false, int unique_id_override = 0)
        {
            // Builds a new Spell_HyperbolicPhoton on each call, with the three arguments passed
            // through unchanged.
            return new Spell_HyperbolicPhoton(owner, setup, unique_id_override);
        }
        #endregion
        #region Hyperbolic Ricochet        
        //Spell 233 = Hyperbolic_Ricochet
        //Bullet 157 = Hyperbolic_Ricochet
        static float Hyperbolic_Ricochet_ReturnDamageBonusMax_Calc(int rl)
        {
            // 1 plus 0.2 per level, giving 3 at rl 10.
            return 1f + .2f * rl;
        }
        static float Hyperbolic_Ricochet_ReturnDamageBonus_Calc(int rl)
        {
            // A quarter of the max slope at 0.05 per level from 1, giving 1.5 at rl 10.
            return 1f + .05f * rl;
        }
        static float Hyperbolic_Ricochet_ReturnSpeedBonusMax_Calc(int rl)
        {
            // Uses the same falling rate as Lightning Spear, reaching 0 at rl 20.
            return .5f - .025f * rl;
        }
        static float Hyperbolic_Ricochet_ReturnSpeedBonus_Calc(int rl)
        {
            // Same value as the max variant, so rl 10 gives 0.25 and rl 24 gives -0.1.
            return .5f - .025f * rl;
        }
        static string Hyperbolic_Ricochet_SpellName(int rl)
        {
            // Name of spell 233.
            return MasterSpellObject.master_spell_list[233].name;
        }
        static string Hyperbolic_Ricochet_BulletDamage(int rl)
        {
            // Bullet 157's flat base_damage rather than a level-scaled component, so the text is
            // the same at every rl.
            return uber_Misc.ToString(MasterSpellObject.master_bullet_list[157].base_damage);
        }
        static string Hyperbolic_Ricochet_BulletSpeed(int rl)
        {
            // Bullet 157's stored speed, with rl ignored.
            return uber_Misc.ToString(MasterSpellObject.master_bullet_list[157].base_bullet_speed);
        }
        static string Hyperbolic_Ricochet_BulletLife(int rl)
        {
            // Bullet 157's duration field as stored.
            return uber_Misc.ToString(MasterSpellObject.master_bullet_list[157].duration);
        }
        static string Hyperbolic_Ricochet_BulletDensity(int rl)
        {
            // Bullet 157's stored density, which also ignores rl.
            return uber_Misc.ToString(MasterSpellObject.master_bullet_list[157].base_density);
        }
        #endregion

    }
}
