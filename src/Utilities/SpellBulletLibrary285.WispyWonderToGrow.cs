/*
 * Computes per-level figures and creates spell objects for a series of supporter spells, with one
 * block per spell. Each block's durN helpers are pure linear formulas in rl that read no state.
 * Its string helpers read fixed indexes of MasterSpellObject's static master_spell_list,
 * master_bullet_list, master_buff_placer_list and master_buff_list, then format the value with
 * uber_Misc.ToString. Only the helpers that call a component's calculation_function depend on rl.
 * All of them need those shared lists to already hold entries at the indexes used, so they must
 * run after the lists are filled. Each block ends with a factory that builds the matching Spell
 * subclass from owner, setup and unique_id_override.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Runers.Objects;
using Runers.Objects.Statuses;
using UberLibrary;

namespace Runers.Utilities
{
    public partial class SpellBulletLibrary285
    {
        /* Supporter Spells - Group 26 */

        //Wispy Wonder
        private static float wispyWonder_dur1(int rl) { return 3f + 0.3f * rl; }
        /// <summary>
        /// The durN helpers are linear functions of rl of the form base plus slope times rl. dur1,
        /// on the line above, and dur2 share one formula, so both give 3.6 at rl 2 and 6 at rl 10.
        /// </summary>
        private static float wispyWonder_dur2(int rl) { return 3f + 0.3f * rl; }
        /// <summary>
        /// dur3 and dur4 share the base of 4 but differ in slope: at rl 10, dur3 gives 4 plus 2, or
        /// 6, while dur4 gives 4 plus 1.5, or 5.5.
        /// </summary>
        private static float wispyWonder_dur3(int rl) { return 4f + 0.2f * rl; }
        private static float wispyWonder_dur4(int rl) { return 4f + 0.15f * rl; }
        /// <summary>
        /// The base_damage helper returns the spell entry's name rather than a number, and it
        /// ignores rl. In this block every spell reader uses entry 47 of master_spell_list and
        /// every bullet reader uses entry 34 of master_bullet_list, so the helpers stay consistent
        /// only while those indexes belong to the same spell.
        /// </summary>
        private static string wispyWonder_base_damage(int rl) { return (Runers.Objects.MasterSpellObject.master_spell_list[47].name); }
        /// <summary>
        /// The component's calculation_function is called with rl, so this text changes with rl.
        /// The base field readers below return the same text for any rl.
        /// </summary>
        private static string wispyWonder_damage(int rl) { return (uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[47].component_data[0].calculation_function(rl))); }
        /// <summary>
        /// The second component's result is multiplied by 100 before formatting and then given a
        /// percent sign, so a result of 0.25 is shown as 25 followed by "%".
        /// </summary>
        private static string wispyWonder_shield(int rl) { return (uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[47].component_data[1].calculation_function(rl)*100f)+"%"); }
        /// <summary>
        /// These bullet readers format fixed base fields of bullet entry 34. rl is accepted only so
        /// the signature matches the other helpers.
        /// </summary>
        private static string wispyWonder_speed(int rl) { return (uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_bullet_list[34].base_bullet_speed)); }
        private static string wispyWonder_time(int rl) { return (uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_bullet_list[34].duration)); }
        private static string wispyWonder_knockback(int rl) { return (uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_bullet_list[34].base_knockback)); }
        private static string wispyWonder_size(int rl) { return (uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_bullet_list[34].base_bullet_size)); }
        private static string wispyWonder_cd(int rl) { return (uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[47].base_cooldown)); }
        private static string wispyWonder_gcd(int rl) { return (uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[47].base_global_cooldown)); }
        /// <summary>
        /// The factory passes its three arguments unchanged to the Spell_WispyWonder constructor
        /// and returns the result as a Spell. No reference to it is kept here, so each call yields
        /// a new, independent instance.
        /// </summary>
        private static Spell WispyWonder(Runers.Objects.Updatable owner, bool setup, int unique_id_override)
        {
            return new Runers.Objects.Spells.Spell_WispyWonder(owner, setup, unique_id_override);
        }

        //Danger Zone
        private static float dangerZone_dur1(int rl) { return 7f + 0.7f * rl; }
        /// <summary>
        /// dur1 and dur2 both start at 7 but grow at different rates: at rl 10, dur1 is 7 plus 7,
        /// or 14, and dur2 is 7 plus 3, or 10.
        /// </summary>
        private static float dangerZone_dur2(int rl) { return 7f + 0.3f * rl; }
        /// <summary>
        /// The slope here is the BUFFPLACER_BUFF_DURATION value rather than a literal, so changing
        /// that value also changes this result. dur4 uses the fixed slope 0.03, giving 0.75 plus
        /// 0.3, or 1.05, at rl 10.
        /// </summary>
        private static float dangerZone_dur3(int rl) { return 0.75f + BUFFPLACER_BUFF_DURATION * rl; }
        private static float dangerZone_dur4(int rl) { return 0.75f + 0.03f * rl; }
        /// <summary>
        /// Danger Zone's spell readers use entry 82 of master_spell_list, and its bullet readers
        /// use entry 35 of master_bullet_list.
        /// </summary>
        private static string dangerZone_base_damage(int rl) { return (Runers.Objects.MasterSpellObject.master_spell_list[82].name); }
        private static string dangerZone_damage(int rl) { return (uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[82].component_data[0].calculation_function(rl))); }
        private static string dangerZone_speed(int rl) { return (uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_bullet_list[35].base_bullet_speed)); }
        private static string dangerZone_knockback(int rl) { return (uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_bullet_list[35].base_knockback)); }
        /// <summary>
        /// Unlike wispyWonder_shield, this formats the second component's result as it is, with no
        /// scaling by 100 and no percent sign.
        /// </summary>
        private static string dangerZone_shield(int rl) { return (uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[82].component_data[1].calculation_function(rl))); }
        private static string dangerZone_size(int rl) { return (uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_bullet_list[35].base_bullet_size)); }
        private static string dangerZone_cd(int rl) { return (uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[82].base_cooldown)); }
        private static string dangerZone_gcd(int rl) { return (uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[82].base_global_cooldown)); }
        private static Spell DangerZone(Runers.Objects.Updatable owner, bool setup, int unique_id_override)
        {
            return new Runers.Objects.Spells.Spell_DangerZone(owner, setup, unique_id_override);
        }

        //Shifting sands
        private static float shiftingSands_dur1(int rl) { return 1.15f + 0.01f * rl; }
        /// <summary>
        /// Both short durations add only 0.01 per unit of rl, so rl 5 gives 1.2 for each.
        /// </summary>
        private static float shiftingSands_dur2(int rl) { return 1.15f + 0.01f * rl; }
        /// <summary>
        /// dur3 and dur4 share the base of 10: at rl 4, dur3 gives 10 plus 2, or 12, and dur4 gives
        /// 10 plus 1.2, or 11.2.
        /// </summary>
        private static float shiftingSands_dur3(int rl) { return 10f + 0.5f * rl; }
        private static float shiftingSands_dur4(int rl) { return 10f + 0.3f * rl; }
        /// <summary>
        /// Shifting Sands reads entry 79 of master_spell_list. It reads no bullet entry and takes
        /// its size from entry 7 of master_buff_placer_list instead.
        /// </summary>
        private static string shiftingSands_base_damage(int rl) { return (Runers.Objects.MasterSpellObject.master_spell_list[79].name); }
        /// <summary>
        /// Damage formats component 1, while shiftingSands_speed further down formats component 0.
        /// Both therefore depend on the component order stored in entry 79.
        /// </summary>
        private static string shiftingSands_damage(int rl) { return (uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[79].component_data[1].calculation_function(rl))); }
        private static string shiftingSands_size(int rl) { return (uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_buff_placer_list[7].size)); }
        private static string shiftingSands_cd(int rl) { return (uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[79].base_cooldown)); }
        private static string shiftingSands_gcd(int rl) { return (uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[79].base_global_cooldown)); }
        private static string shiftingSands_speed(int rl) { return (uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[79].component_data[0].calculation_function(rl))); }
        private static Spell ShiftingSands(Runers.Objects.Updatable owner, bool setup, int unique_id_override)
        {
            return new Runers.Objects.Spells.Spell_Shifting_Sands(owner, setup, unique_id_override);
        }


        /* Supporter Spells - Group 27 */

        //Dark Manifestation
        private static float darkManifestation_dur1(int rl) { return 0.7f + 0.1f * rl; }
        /// <summary>
        /// dur2 keeps dur1's base of 0.7 but has half its slope: at rl 4, dur1 gives 1.1 and dur2
        /// gives 0.9.
        /// </summary>
        private static float darkManifestation_dur2(int rl) { return 0.7f + 0.05f * rl; }
        /// <summary>
        /// The long durations start at 30: at rl 5, dur3 gives 30 plus 10, or 40, and dur4 gives 30
        /// plus 5, or 35.
        /// </summary>
        private static float darkManifestation_dur3(int rl) { return 30f + 2f * rl; }
        private static float darkManifestation_dur4(int rl) { return 30f + 1f * rl; }
        /// <summary>
        /// Dark Manifestation reads entry 62 of master_spell_list, entry 36 of master_bullet_list
        /// and entry 259 of master_buff_list.
        /// </summary>
        private static string darkManifestation_base_damage(int rl) { return (Runers.Objects.MasterSpellObject.master_spell_list[62].name); }
        /// <summary>
        /// This helper formats the bullet entry's base_damage field, so its text follows that field
        /// and not the bullet speed.
        /// </summary>
        private static string darkManifestation_speed(int rl) { return (uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_bullet_list[36].base_damage)); }
        /// <summary>
        /// darkManifestation_dur formats the stored buff_duration of buff entry 259 and does not
        /// depend on rl. darkManifestation_duration below evaluates component 1 with rl instead.
        /// </summary>
        private static string darkManifestation_dur(int rl) { return (uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_buff_list[259].buff_duration)); }
        private static string darkManifestation_cd(int rl) { return (uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[62].base_cooldown)); }
        private static string darkManifestation_gcd(int rl) { return (uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[62].base_global_cooldown)); }
        private static string darkManifestation_power(int rl) { return (uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[62].component_data[0].calculation_function(rl))); }
        private static string darkManifestation_duration(int rl) { return (uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[62].component_data[1].calculation_function(rl))); }
        private static Spell DarkManifestation(Runers.Objects.Updatable owner, bool setup, int unique_id_override)
        {
            return new Runers.Objects.Spells.Spell_Dark_Manifestation(owner, setup, unique_id_override);
        }

        //Creation Shot
        private static float creationShot_dur1(int rl) { return 9f + 0.8f * rl; }
        /// <summary>
        /// dur1 and dur2 are equal: rl 5 gives 9 plus 4, or 13, for both.
        /// </summary>
        private static float creationShot_dur2(int rl) { return 9f + 0.8f * rl; }
        /// <summary>
        /// dur3 and dur4 fall as rl rises, because 0.04 is subtracted per unit: rl 5 gives 0.5
        /// minus 0.2, or 0.3.
        /// </summary>
        private static float creationShot_dur3(int rl) { return 0.5f - 0.04f * rl; }
        private static float creationShot_dur4(int rl) { return 0.5f - 0.04f * rl; }
        /// <summary>
        /// Creation Shot reads entry 71 of master_spell_list and entry 38 of master_bullet_list.
        /// </summary>
        private static string creationShot_base_damage(int rl) { return (Runers.Objects.MasterSpellObject.master_spell_list[71].name); }
        private static string creationShot_damage(int rl) { return (uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[71].component_data[0].calculation_function(rl))); }
        private static string creationShot_speed(int rl) { return (uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_bullet_list[38].base_bullet_speed)); }
        private static string creationShot_duration(int rl) { return (uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_bullet_list[38].duration)); }
        private static string creationShot_knockback(int rl) { return (uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_bullet_list[38].base_knockback)); }
        private static string creationShot_cd(int rl) { return (uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[71].base_cooldown)); }
        private static string creationShot_gcd(int rl) { return (uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[71].base_global_cooldown)); }
        /// <summary>
        /// A percent sign is appended to component 1's result without the multiplication by 100
        /// used in wispyWonder_shield, so a result of 15 is shown as 15 followed by "%".
        /// </summary>
        private static string creationShot_scale(int rl) { return (uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[71].component_data[1].calculation_function(rl))+"%"); }
        private static Spell CreationShot(Runers.Objects.Updatable owner, bool setup, int unique_id_override)
        {
            return new Runers.Objects.Spells.Spell_CreationShot(owner, setup, unique_id_override);
        }

        //Light Snare
        private static float lightSnare_dur1(int rl) { return 5f + 0.4f * rl; }
        /// <summary>
        /// dur1 and dur2 share one formula: rl 5 gives 5 plus 2, or 7.
        /// </summary>
        private static float lightSnare_dur2(int rl) { return 5f + 0.4f * rl; }
        /// <summary>
        /// The second pair decreases by 0.6 per unit of rl: at rl 5, both give 7.5 minus 3, or 4.5.
        /// </summary>
        private static float lightSnare_dur3(int rl) { return 7.5f - 0.6f * rl; }
        private static float lightSnare_dur4(int rl) { return 7.5f - 0.6f * rl; }
        /// <summary>
        /// Light Snare reads entry 77 of master_spell_list and entry 39 of master_bullet_list.
        /// Damage and slow are evaluated with rl from components 0 and 1.
        /// </summary>
        private static string lightSnare_base_damage(int rl) { return (Runers.Objects.MasterSpellObject.master_spell_list[77].name); }
        private static string lightSnare_damage(int rl) { return (uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[77].component_data[0].calculation_function(rl))); }
        private static string lightSnare_speed(int rl) { return (uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_bullet_list[39].base_bullet_speed)); }
        private static string lightSnare_duration(int rl) { return (uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_bullet_list[39].duration)); }
        private static string lightSnare_knockback(int rl) { return (uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_bullet_list[39].base_knockback)); }
        private static string lightSnare_cd(int rl) { return (uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[77].base_cooldown)); }
        private static string lightSnare_gcd(int rl) { return (uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[77].base_global_cooldown)); }
        private static string lightSnare_slow(int rl) { return (uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[77].component_data[1].calculation_function(rl))); }
        private static Spell LightSnare(Runers.Objects.Updatable owner, bool setup, int unique_id_override)
        {
            return new Runers.Objects.Spells.Spell_Light_Snare(owner, setup, unique_id_override);
        }

        //Elastic Sparkle
        private static float elasticSparkle_dur1(int rl) { return 3f + 0.25f * rl; }
        /// <summary>
        /// dur1 and dur2 share one formula: rl 4 gives 3 plus 1, or 4.
        /// </summary>
        private static float elasticSparkle_dur2(int rl) { return 3f + 0.25f * rl; }
        /// <summary>
        /// dur3 and dur4 fall by 0.5 per unit of rl: rl 6 gives 10 minus 3, or 7.
        /// </summary>
        private static float elasticSparkle_dur3(int rl) { return 10f - 0.5f * rl; }
        private static float elasticSparkle_dur4(int rl) { return 10f - 0.5f * rl; }
        /// <summary>
        /// Elastic Sparkle uses entry 61 of master_spell_list and entry 37 of master_bullet_list.
        /// Its power helper reads component 1 and its duration helper reads component 0.
        /// </summary>
        private static string elasticSparkle_base_damage(int rl) { return (Runers.Objects.MasterSpellObject.master_spell_list[61].name); }
        /// <summary>
        /// elasticSparkle_speed formats the bullet's base_damage field, and elasticSparkle_trail
        /// formats its base_bullet_speed field.
        /// </summary>
        private static string elasticSparkle_speed(int rl) { return (uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_bullet_list[37].base_damage)); }
        private static string elasticSparkle_trail(int rl) { return (uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_bullet_list[37].base_bullet_speed)); }
        private static string elasticSparkle_dur(int rl) { return (uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_bullet_list[37].duration)); }
        private static string elasticSparkle_knockback(int rl) { return (uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_bullet_list[37].base_knockback)); }
        private static string elasticSparkle_size(int rl) { return (uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_bullet_list[37].base_bullet_size)); }
        private static string elasticSparkle_power(int rl) { return (uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[61].component_data[1].calculation_function(rl))); }
        private static string elasticSparkle_gcd(int rl) { return (uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[61].base_global_cooldown)); }
        private static string elasticSparkle_duration(int rl) { return (uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[61].component_data[0].calculation_function(rl))); }
        private static Spell ElasticSparkle(Runers.Objects.Updatable owner, bool setup, int unique_id_override)
        {
            return new Runers.Objects.Spells.Spell_ElasticSparkle(owner, setup, unique_id_override);
        }

        //Bungee
        private static float bungee_dur1(int rl) { return 6.5f + 0.6f * rl; }
        /// <summary>
        /// dur1 and dur2 share one formula: rl 10 gives 6.5 plus 6, or 12.5.
        /// </summary>
        private static float bungee_dur2(int rl) { return 6.5f + 0.6f * rl; }
        /// <summary>
        /// dur3 and dur4 share one formula: rl 10 gives 1.2 plus 1, or 2.2.
        /// </summary>
        private static float bungee_dur3(int rl) { return 1.2f + 0.1f * rl; }
        private static float bungee_dur4(int rl) { return 1.2f + 0.1f * rl; }
        /// <summary>
        /// Bungee's spell readers use entry 72 of master_spell_list, and its bullet readers use
        /// entry 40 of master_bullet_list.
        /// </summary>
        private static string bungee_base_damage(int rl) { return (Runers.Objects.MasterSpellObject.master_spell_list[72].name); }
        private static string bungee_damage(int rl) { return (uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[72].component_data[0].calculation_function(rl))); }
        private static string bungee_speed(int rl) { return (uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_bullet_list[40].base_bullet_speed)); }
        /// <summary>
        /// bungee_heal evaluates component 1 with rl, and bungee_damage above evaluates component
        /// 0.
        /// </summary>
        private static string bungee_heal(int rl) { return (uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[72].component_data[1].calculation_function(rl))); }
        private static string bungee_knockback(int rl) { return (uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_bullet_list[40].base_knockback)); }
        private static string bungee_size(int rl) { return (uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_bullet_list[40].base_bullet_size)); }
        private static string bungee_cd(int rl) { return (uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[72].base_cooldown)); }
        private static string bungee_gcd(int rl) { return (uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[72].base_global_cooldown)); }
        private static Spell Bungee(Runers.Objects.Updatable owner, bool setup, int unique_id_override)
        {
            return new Runers.Objects.Spells.Spell_Bungee(owner, setup, unique_id_override);
        }

        //Void Beast
        private static float voidBeast_dur1(int rl) { return 1f + 0.1f * rl; }
        /// <summary>
        /// dur1 and dur2 share the base of 1 but differ in slope: at rl 10, dur1 gives 2 and dur2
        /// gives 1.5.
        /// </summary>
        private static float voidBeast_dur2(int rl) { return 1f + 0.05f * rl; }
        /// <summary>
        /// At rl 10, dur3 gives 0.55 plus 0.4, or 0.95, and dur4 gives 0.55 plus 0.1, or 0.65.
        /// </summary>
        private static float voidBeast_dur3(int rl) { return 0.55f + 0.04f * rl; }
        private static float voidBeast_dur4(int rl) { return 0.55f + 0.01f * rl; }
        /// <summary>
        /// Void Beast reads entry 288 of master_spell_list and entry 208 of master_bullet_list.
        /// </summary>
        private static string voidBeast_base_damage(int rl) { return (Runers.Objects.MasterSpellObject.master_spell_list[288].name); }
        /// <summary>
        /// The bullet readers in this block map to fields as follows: speed reads base_damage, time
        /// reads base_bullet_speed, knockback reads duration, duration reads base_knockback, and
        /// size reads base_bullet_size.
        /// </summary>
        private static string voidBeast_speed(int rl) { return (uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_bullet_list[208].base_damage)); }
        private static string voidBeast_power(int rl) { return (uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[288].component_data[0].calculation_function(rl))); }
        private static string voidBeast_time(int rl) { return (uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_bullet_list[208].base_bullet_speed)); }
        private static string voidBeast_knockback(int rl) { return (uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_bullet_list[208].duration)); }
        private static string voidBeast_duration(int rl) { return (uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_bullet_list[208].base_knockback)); }
        private static string voidBeast_size(int rl) { return (uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_bullet_list[208].base_bullet_size)); }
        private static string voidBeast_cd(int rl) { return (uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[288].base_cooldown)); }
        private static string voidBeast_gcd(int rl) { return (uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[288].base_global_cooldown)); }
        /// <summary>
        /// voidBeast_scale evaluates component 1 with rl, and voidBeast_power evaluates component
        /// 0.
        /// </summary>
        private static string voidBeast_scale(int rl) { return (uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[288].component_data[1].calculation_function(rl))); }
        private static Spell VoidBeast(Runers.Objects.Updatable owner, bool setup, int unique_id_override)
        {
            return new Runers.Objects.Spells.Spell_VoidBeast(owner, setup, unique_id_override);
        }


        /* Supporters - Group 28 */

        //Ball and chain
        private static float ballAndChain_dur1(int rl) { return 100f + 10f * rl; }
        /// <summary>
        /// Ball and Chain has six duration helpers in three pairs. At rl 2, dur1 gives 100 plus 20,
        /// or 120, and dur2 gives 100 plus 10, or 110.
        /// </summary>
        private static float ballAndChain_dur2(int rl) { return 100f + 5f * rl; }
        /// <summary>
        /// At rl 5, dur3 gives 8 plus 4, or 12, and dur4 gives 8 plus 2, or 10.
        /// </summary>
        private static float ballAndChain_dur3(int rl) { return 8f + 0.8f * rl; }
        private static float ballAndChain_dur4(int rl) { return 8f + 0.4f  * rl; }
        /// <summary>
        /// dur5 and dur6 share one formula, 0.15 plus 0.01 per unit of rl: rl 5 gives 0.2.
        /// </summary>
        private static float ballAndChain_dur5(int rl) { return 0.15f + 0.01f * rl; }
        private static float ballAndChain_dur6(int rl) { return 0.15f + 0.01f * rl; }
        /// <summary>
        /// Ball and Chain reads entry 267 of master_spell_list and entry 193 of master_bullet_list.
        /// </summary>
        private static string ballAndChain_base_damage(int rl) { return (Runers.Objects.MasterSpellObject.master_spell_list[267].name); }
        /// <summary>
        /// Three components are evaluated with rl: damage uses component 1, speed uses component 0,
        /// and neededSpace uses component 2.
        /// </summary>
        private static string ballAndChain_damage(int rl) { return (uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[267].component_data[1].calculation_function(rl))); }
        private static string ballAndChain_speed(int rl) { return (uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[267].component_data[0].calculation_function(rl))); }
        private static string ballAndChain_duration(int rl) { return (uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_bullet_list[193].duration)); }
        private static string ballAndChain_knockback(int rl) { return (uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_bullet_list[193].base_knockback)); }
        private static string ballAndChain_size(int rl) { return (uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_bullet_list[193].base_bullet_size)); }
        private static string ballAndChain_cd(int rl) { return (uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[267].base_cooldown)); }
        private static string ballAndChain_gcd(int rl) { return (uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[267].base_global_cooldown)); }
        private static string ballAndChain_neededSpace(int rl) { return (uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[267].component_data[2].calculation_function(rl))); }
        private static Spell BallAndChain(Runers.Objects.Updatable owner, bool setup, int unique_id_override)
        {
            return new Runers.Objects.Spells.Spell_BallAndChain(owner, setup, unique_id_override);
        }

        //Grow
        private static float grow_dur1(int rl) { return 10.5f + 0.9f * rl; }
        /// <summary>
        /// dur1 and dur2 share the base of 10.5: at rl 5, dur1 gives 10.5 plus 4.5, or 15, and dur2
        /// gives 10.5 plus 1.5, or 12.
        /// </summary>
        private static float grow_dur2(int rl) { return 10.5f + 0.3f * rl; }
        /// <summary>
        /// At rl 5, dur3 gives 1 plus 2.5, or 3.5, while dur4 gives 1 plus 0.25, or 1.25.
        /// </summary>
        private static float grow_dur3(int rl) { return 1f + 0.5f * rl; }
        private static float grow_dur4(int rl) { return 1f + 0.05f * rl; }
        /// <summary>
        /// dur5 and dur6 fall by 0.15 per unit of rl: rl 4 gives 3 minus 0.6, or 2.4.
        /// </summary>
        private static float grow_dur5(int rl) { return 3f - 0.15f * rl; }
        private static float grow_dur6(int rl) { return 3f - 0.15f * rl; }
        /// <summary>
        /// Grow reads entry 195 of master_spell_list and entry 139 of master_bullet_list.
        /// </summary>
        private static string grow_base_damage(int rl) { return (Runers.Objects.MasterSpellObject.master_spell_list[195].name); }
        private static string grow_damage(int rl) { return (uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[195].component_data[0].calculation_function(rl))); }
        private static string grow_speed(int rl) { return (uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_bullet_list[139].base_bullet_speed)); }
        private static string grow_time(int rl) { return (uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_bullet_list[139].duration)); }
        /// <summary>
        /// grow_size evaluates component 1 with rl, while grow_growSize below reads the bullet's
        /// fixed base_bullet_size. grow_growTime evaluates component 2.
        /// </summary>
        private static string grow_size(int rl) { return (uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[195].component_data[1].calculation_function(rl))); }
        private static string grow_growSize(int rl) { return (uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_bullet_list[139].base_bullet_size)); }
        private static string grow_growTime(int rl) { return (uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[195].component_data[2].calculation_function(rl))); }
        private static string grow_gcd(int rl) { return (uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[195].base_global_cooldown)); }
        private static Spell Grow(Runers.Objects.Updatable owner, bool setup, int unique_id_override)
        {
            return new Runers.Objects.Spells.Spell_Grow(owner, setup, unique_id_override);
        }


        //Spark Ball
        private static float sparkBall_dur1(int rl) { return 30f - 1.5f * rl; }
        /// <summary>
        /// dur1, on the line above, and dur2 fall from 30 at different rates: at rl 6, dur1 gives
        /// 30 minus 9, or 21, and dur2 gives 30 minus 6, or 24.
        /// </summary>
        private static float sparkBall_dur2(int rl) { return 30f - 1f * rl; }
        /// <summary>
        /// dur3 and dur4 share one formula: rl 4 gives 10 plus 3, or 13.
        /// </summary>
        private static float sparkBall_dur3(int rl) { return 10f + 0.75f * rl; }
        private static float sparkBall_dur4(int rl) { return 10f + 0.75f * rl; }
        /// <summary>
        /// In this block the helper that returns entry 57's name is called sparkBall_damage, not
        /// base_damage as in the blocks above.
        /// </summary>
        private static string sparkBall_damage(int rl) { return (Runers.Objects.MasterSpellObject.master_spell_list[57].name); }
        /// <summary>
        /// sparkBall_yeah formats component 0 of spell entry 57, evaluated with rl.
        /// </summary>
        private static string sparkBall_yeah(int rl) { return (uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[57].component_data[0].calculation_function(rl))); }
    }
}
