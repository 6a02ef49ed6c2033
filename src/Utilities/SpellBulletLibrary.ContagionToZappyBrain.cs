/*
 * Holds static per-spell helper functions of three shapes, grouped into one region per spell.
 * Factory functions take an Updatable owner, a setup flag and an id override and return a new
 * Spell subclass object built from them. Float functions take an integer rl and return a value
 * that is either linear in rl or constant. String functions read hard-coded entries in
 * MasterSpellObject's shared master lists and turn the value into text with uber_Misc.ToString.
 * Each reads one of these: a spell's name, its cooldowns, the result of a component's
 * calculation_function at rl, or a fixed field of a bullet, buff or buff placer. The string
 * functions work only once those master lists hold entries at the indices and component slots they
 * read; an index past the end, or a missing slot, throws when the function is called.
 */
using UberLibrary;
using Microsoft.Xna.Framework;
using Krypton;
using Runers.Objects;

namespace Runers.Utilities
{
    public partial class SpellBulletLibrary
    {
        #region Contagion
        /// <summary>
        /// Unlike the other string functions in this region, which read spell entry 194, this one
        /// reads entry 154. It evaluates slot 0 of that entry's component_data at the given rl and
        /// formats the result.
        /// </summary>
        private static string delegate_contagion_1(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[154].component_data[0].calculation_function(rl));
        }

        /// <summary>
        /// Each call constructs a fresh Spell_Contagion and passes all three arguments through
        /// unchanged; nothing is cached or reused between calls.
        /// </summary>
        private static Spell delegate_contagion_2(Updatable owner, bool setup, int unique_id_override)
        {
            return new Objects.Spells.Spell_Contagion(owner, setup, unique_id_override);
        }

        /// <summary>
        /// Grows by 0.3 per rl from a base of 5: rl 0 gives 5 and rl 10 gives 8. The int 5 is
        /// promoted to float, so the sum is float arithmetic. delegate_contagion_4 uses the same
        /// formula.
        /// </summary>
        private static float delegate_contagion_3(int rl)
        {
            return 5 + 0.3f * rl;
        }

        private static float delegate_contagion_4(int rl)
        {
            return 5 + 0.3f * rl;
        }

        /// <summary>
        /// Shrinks by 0.4 per rl from 10: rl 10 gives 6, rl 25 gives 0, and rl 30 gives -2, because
        /// nothing clamps the result. delegate_contagion_6 is identical.
        /// </summary>
        private static float delegate_contagion_5(int rl)
        {
            return 10 - 0.4f * rl;
        }

        private static float delegate_contagion_6(int rl)
        {
            return 10 - 0.4f * rl;
        }

        /// <summary>
        /// Rises twice as fast as delegate_contagion_8 from the same base of 5: at rl 10 this gives
        /// 9, while that one gives 5 + 0.2 * 10 = 7.
        /// </summary>
        private static float delegate_contagion_7(int rl)
        {
            return 5 + 0.4f * rl;
        }

        private static float delegate_contagion_8(int rl)
        {
            return 5 + 0.2f * rl;
        }

        /// <summary>
        /// Ignores rl and returns the stored name string of spell entry 194 directly, without
        /// passing it through uber_Misc.ToString.
        /// </summary>
        private static string delegate_contagion_9(int rl)
        {
            return MasterSpellObject.master_spell_list[194].name;
        }

        /// <summary>
        /// Evaluates whatever function is stored in slot 1 of entry 194's component_data with the
        /// same rl. The text therefore changes with rl only as far as that stored function does.
        /// </summary>
        private static string delegate_contagion_10(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[194].component_data[1].calculation_function(rl));
        }

        /// <summary>
        /// rl is not used here; the text comes from the entry's stored base_global_cooldown field.
        /// </summary>
        private static string delegate_contagion_11(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[194].base_global_cooldown);
        }

        private static string delegate_contagion_12(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[194].component_data[2].calculation_function(rl));
        }

        /// <summary>
        /// Reads master_buff_list rather than the spell list, taking buff entry 131's
        /// buff_duration; rl is not used.
        /// </summary>
        private static string delegate_contagion_13(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_buff_list[131].buff_duration);
        }

        /// <summary>
        /// Together with delegate_contagion_10 and _12, this reads slots 0, 1 and 2 of entry 194.
        /// That entry therefore needs at least three component_data slots, or these calls throw.
        /// </summary>
        private static string delegate_contagion_14(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[194].component_data[0].calculation_function(rl));
        }
        #endregion

        #region Compaction
        /// <summary>
        /// Same factory shape as the other regions: a new Spell_Compaction is built from the three
        /// arguments on every call.
        /// </summary>
        private static Spell delegate_compaction_1(Updatable owner, bool setup, int unique_id_override)
        {
            return new Objects.Spells.Spell_Compaction(owner, setup, unique_id_override);
        }

        /// <summary>
        /// 7 plus 0.5 per rl: rl 4 gives 9. delegate_compaction_3 returns the same value.
        /// </summary>
        private static float delegate_compaction_2(int rl)
        {
            return 7 + 0.5f * rl;
        }

        private static float delegate_compaction_3(int rl)
        {
            return 7 + 0.5f * rl;
        }

        /// <summary>
        /// Shares the base of 7 with _2 but rises a fifth as fast: rl 10 gives 8 here against 12
        /// for _2. delegate_compaction_5 is identical.
        /// </summary>
        private static float delegate_compaction_4(int rl)
        {
            return 7 + 0.1f * rl;
        }

        private static float delegate_compaction_5(int rl)
        {
            return 7 + 0.1f * rl;
        }

        /// <summary>
        /// The remaining string functions in this region all read spell entry 76.
        /// </summary>
        private static string delegate_compaction_6(int rl)
        {
            return MasterSpellObject.master_spell_list[76].name;
        }

        private static string delegate_compaction_7(int rl)
        {
            // Formats the fixed base_cooldown field, so the text is the same for every rl.
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[76].base_cooldown);
        }

        private static string delegate_compaction_8(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[76].base_global_cooldown);
        }

        private static string delegate_compaction_9(int rl)
        {
            // Slot 1 is read here and slot 0 in delegate_compaction_10, so entry 76 needs at least
            // two component slots.
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[76].component_data[1].calculation_function(rl));
        }

        private static string delegate_compaction_10(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[76].component_data[0].calculation_function(rl));
        }
        #endregion

        #region Beacon
        /// <summary>
        /// Builds a new Spell_Beacon from the three arguments on each call.
        /// </summary>
        private static Spell delegate_beacon_1(Updatable owner, bool setup, int unique_id_override)
        {
            return new Objects.Spells.Spell_Beacon(owner, setup, unique_id_override);
        }

        /// <summary>
        /// 10 plus 0.75 per rl: rl 4 gives 13. delegate_beacon_3 is identical.
        /// </summary>
        private static float delegate_beacon_2(int rl)
        {
            return 10 + 0.75f * rl;
        }

        private static float delegate_beacon_3(int rl)
        {
            return 10 + 0.75f * rl;
        }

        /// <summary>
        /// Increases by exactly 1 per rl from 5, so rl 3 gives 8. The 1f literal keeps the product
        /// in float. delegate_beacon_5 is identical.
        /// </summary>
        private static float delegate_beacon_4(int rl)
        {
            return 5 + 1f * rl;
        }

        private static float delegate_beacon_5(int rl)
        {
            return 5 + 1f * rl;
        }

        /// <summary>
        /// This function and the four after it all read spell entry 157.
        /// </summary>
        private static string delegate_beacon_6(int rl)
        {
            return MasterSpellObject.master_spell_list[157].name;
        }

        /// <summary>
        /// The text follows the slot 1 function of entry 157 at the given rl, and delegate_beacon_8
        /// does the same for slot 0.
        /// </summary>
        private static string delegate_beacon_7(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[157].component_data[1].calculation_function(rl));
        }

        private static string delegate_beacon_8(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[157].component_data[0].calculation_function(rl));
        }

        private static string delegate_beacon_9(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[157].base_cooldown);
        }

        private static string delegate_beacon_10(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[157].base_global_cooldown);
        }
        #endregion

        #region Paralyze
        /// <summary>
        /// Builds a new Spell_Paralyze from the three arguments on each call.
        /// </summary>
        private static Spell delegate_paralyze_1(Updatable owner, bool setup, int unique_id_override)
        {
            return new Objects.Spells.Spell_Paralyze(owner, setup, unique_id_override);
        }

        /// <summary>
        /// Falls by 1 per rl from 40: it reaches 0 at rl 40 and is negative beyond that, with no
        /// clamp. delegate_paralyze_3 is identical.
        /// </summary>
        private static float delegate_paralyze_2(int rl)
        {
            return 40 - 1f * rl;
        }

        private static float delegate_paralyze_3(int rl)
        {
            return 40 - 1f * rl;
        }

        /// <summary>
        /// 3 plus 0.1 per rl: rl 20 gives 5. delegate_paralyze_5 is identical.
        /// </summary>
        private static float delegate_paralyze_4(int rl)
        {
            return 3 + 0.1f * rl;
        }

        private static float delegate_paralyze_5(int rl)
        {
            return 3 + 0.1f * rl;
        }

        /// <summary>
        /// The string functions in this region read spell entry 161.
        /// </summary>
        private static string delegate_paralyze_6(int rl)
        {
            return MasterSpellObject.master_spell_list[161].name;
        }

        /// <summary>
        /// Uses slot 0 here and slot 1 in delegate_paralyze_9, both evaluated at the caller's rl.
        /// </summary>
        private static string delegate_paralyze_7(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[161].component_data[0].calculation_function(rl));
        }

        private static string delegate_paralyze_8(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[161].base_global_cooldown);
        }

        private static string delegate_paralyze_9(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[161].component_data[1].calculation_function(rl));
        }
        #endregion

        #region Volatile Storm
        /// <summary>
        /// Builds a new Spell_Volatile_Storm from the three arguments on each call.
        /// </summary>
        private static Spell delegate_volatile_storm_1(Updatable owner, bool setup, int unique_id_override)
        {
            return new Objects.Spells.Spell_Volatile_Storm(owner, setup, unique_id_override);
        }

        /// <summary>
        /// 6 plus 0.2 per rl: rl 10 gives 8. delegate_volatile_storm_3 is identical.
        /// </summary>
        private static float delegate_volatile_storm_2(int rl)
        {
            return 6 + 0.2f * rl;
        }

        private static float delegate_volatile_storm_3(int rl)
        {
            return 6 + 0.2f * rl;
        }

        /// <summary>
        /// Shares its 0.15 slope with delegate_volatile_storm_5 but sits exactly 1 higher at every
        /// rl. At rl 10 this gives 3 and that one gives 2.
        /// </summary>
        private static float delegate_volatile_storm_4(int rl)
        {
            return 1.5f + 0.15f * rl;
        }

        private static float delegate_volatile_storm_5(int rl)
        {
            return 0.5f + 0.15f * rl;
        }

        private static string delegate_volatile_storm_6(int rl)
        {
            return MasterSpellObject.master_spell_list[169].name;
        }

        private static string delegate_volatile_storm_7(int rl)
        {
            // Reads bullet entry 105 from master_bullet_list and formats its stored base_damage,
            // which does not depend on rl.
            return uber_Misc.ToString(MasterSpellObject.master_bullet_list[105].base_damage);
        }

        private static string delegate_volatile_storm_8(int rl)
        {
            // Evaluates slot 0 of spell entry 169, and delegate_volatile_storm_11 evaluates slot
            // 1; both use the caller's rl.
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[169].component_data[0].calculation_function(rl));
        }

        private static string delegate_volatile_storm_9(int rl)
        {
            // Formats entry 169's fixed base_cooldown; delegate_volatile_storm_10 formats its
            // base_global_cooldown.
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[169].base_cooldown);
        }

        private static string delegate_volatile_storm_10(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[169].base_global_cooldown);
        }

        private static string delegate_volatile_storm_11(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[169].component_data[1].calculation_function(rl));
        }

        #endregion

        #region Prismatic Spray
        /// <summary>
        /// Builds a new Spell_Prismatic_Spray from the three arguments on each call.
        /// </summary>
        private static Spell delegate_prismatic_spray_1(Updatable owner, bool setup, int unique_id_override)
        {
            return new Objects.Spells.Spell_Prismatic_Spray(owner, setup, unique_id_override);
        }

        /// <summary>
        /// Rises by 1 per rl from 7: rl 5 gives 12. delegate_prismatic_spray_3 is identical.
        /// </summary>
        private static float delegate_prismatic_spray_2(int rl)
        {
            return 7 + 1f * rl;
        }

        private static float delegate_prismatic_spray_3(int rl)
        {
            return 7 + 1f * rl;
        }

        /// <summary>
        /// Falls by 1 per rl from 40 and turns negative past rl 40. delegate_prismatic_spray_5 is
        /// identical.
        /// </summary>
        private static float delegate_prismatic_spray_4(int rl)
        {
            return 40 - 1f * rl;
        }

        private static float delegate_prismatic_spray_5(int rl)
        {
            return 40 - 1f * rl;
        }

        /// <summary>
        /// 6 plus 0.5 per rl: rl 8 gives 10. delegate_prismatic_spray_7 is identical.
        /// </summary>
        private static float delegate_prismatic_spray_6(int rl)
        {
            return 6 + 0.5f * rl;
        }

        private static float delegate_prismatic_spray_7(int rl)
        {
            return 6 + 0.5f * rl;
        }

        /// <summary>
        /// Returns 6 for every rl. _9 also returns 6, _10 and _11 return 3, and _12 and _13 return
        /// 80, all regardless of rl.
        /// </summary>
        private static float delegate_prismatic_spray_8(int rl)
        {
            return 6;
        }

        private static float delegate_prismatic_spray_9(int rl)
        {
            return 6;
        }

        private static float delegate_prismatic_spray_10(int rl)
        {
            return 3;
        }

        private static float delegate_prismatic_spray_11(int rl)
        {
            return 3;
        }

        private static float delegate_prismatic_spray_12(int rl)
        {
            return 80;
        }

        private static float delegate_prismatic_spray_13(int rl)
        {
            return 80;
        }

        /// <summary>
        /// The spell-list reads in this region use entry 175.
        /// </summary>
        private static string delegate_prismatic_spray_14(int rl)
        {
            return MasterSpellObject.master_spell_list[175].name;
        }

        /// <summary>
        /// Evaluates slot 2 of entry 175 at rl. The other slots are read by _20 (slot 1) and _22
        /// (slot 0).
        /// </summary>
        private static string delegate_prismatic_spray_15(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[175].component_data[2].calculation_function(rl));
        }

        /// <summary>
        /// This function and the next three all read bullet entry 109: speed, duration, density and
        /// size. All are stored fields, so rl has no effect on them.
        /// </summary>
        private static string delegate_prismatic_spray_16(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_bullet_list[109].base_bullet_speed);
        }

        private static string delegate_prismatic_spray_17(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_bullet_list[109].duration);
        }

        private static string delegate_prismatic_spray_18(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_bullet_list[109].base_density);
        }

        private static string delegate_prismatic_spray_19(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_bullet_list[109].base_bullet_size);
        }

        private static string delegate_prismatic_spray_20(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[175].component_data[1].calculation_function(rl));
        }

        private static string delegate_prismatic_spray_21(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[175].base_global_cooldown);
        }

        private static string delegate_prismatic_spray_22(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[175].component_data[0].calculation_function(rl));
        }
        #endregion

        #region Stone Devils
        /// <summary>
        /// Builds a new Spell_Stone_Devils from the three arguments on each call.
        /// </summary>
        private static Spell delegate_stone_devils_1(Updatable owner, bool setup, int unique_id_override)
        {
            return new Objects.Spells.Spell_Stone_Devils(owner, setup, unique_id_override);
        }

        /// <summary>
        /// 6 plus 0.5 per rl: rl 10 gives 11. delegate_stone_devils_3 is identical.
        /// </summary>
        private static float delegate_stone_devils_2(int rl)
        {
            return 6 + 0.5f * rl;
        }

        private static float delegate_stone_devils_3(int rl)
        {
            return 6 + 0.5f * rl;
        }

        /// <summary>
        /// A constant 5.2 whatever rl is, and the same holds for delegate_stone_devils_5.
        /// </summary>
        private static float delegate_stone_devils_4(int rl)
        {
            return 5.2f;
        }

        private static float delegate_stone_devils_5(int rl)
        {
            return 5.2f;
        }

        /// <summary>
        /// Falls by 0.3 per rl from 10: rl 10 gives 7. Because rl is an int, rl 33 gives about 0.1
        /// and rl 34 about -0.2. delegate_stone_devils_7 is identical.
        /// </summary>
        private static float delegate_stone_devils_6(int rl)
        {
            return 10 - 0.3f * rl;
        }

        private static float delegate_stone_devils_7(int rl)
        {
            return 10 - 0.3f * rl;
        }

        /// <summary>
        /// The spell-list reads in this region use entry 184.
        /// </summary>
        private static string delegate_stone_devils_8(int rl)
        {
            return MasterSpellObject.master_spell_list[184].name;
        }

        private static string delegate_stone_devils_9(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[184].component_data[0].calculation_function(rl));
        }

        /// <summary>
        /// Formats bullet entry 118's stored duration, and _12 formats its base_bullet_size;
        /// neither depends on rl.
        /// </summary>
        private static string delegate_stone_devils_10(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_bullet_list[118].duration);
        }

        private static string delegate_stone_devils_11(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[184].component_data[1].calculation_function(rl));
        }

        private static string delegate_stone_devils_12(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_bullet_list[118].base_bullet_size);
        }

        /// <summary>
        /// Evaluates slot 2 of entry 184. Together with _9 (slot 0) and _11 (slot 1), all three
        /// slots are used.
        /// </summary>
        private static string delegate_stone_devils_13(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[184].component_data[2].calculation_function(rl));
        }

        private static string delegate_stone_devils_14(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[184].base_global_cooldown);
        }
        #endregion

        #region Shadow Vortex
        /// <summary>
        /// Builds a new Spell_Shadow_Vortex from the three arguments on each call.
        /// </summary>
        private static Spell delegate_shadow_vortex_1(Updatable owner, bool setup, int unique_id_override)
        {
            return new Objects.Spells.Spell_Shadow_Vortex(owner, setup, unique_id_override);
        }

        /// <summary>
        /// Has the same base as delegate_shadow_vortex_3 but goes the other way. At rl 10 this
        /// gives 91 and that one gives 61; the two agree only at rl 0.
        /// </summary>
        private static float delegate_shadow_vortex_2(int rl)
        {
            return 70 + 2.1f * rl;
        }

        private static float delegate_shadow_vortex_3(int rl)
        {
            return 70 - 0.9f * rl;
        }

        /// <summary>
        /// 4 plus 0.4 per rl: rl 5 gives 6. delegate_shadow_vortex_5 is identical.
        /// </summary>
        private static float delegate_shadow_vortex_4(int rl)
        {
            return 4 + 0.4f * rl;
        }

        private static float delegate_shadow_vortex_5(int rl)
        {
            return 4 + 0.4f * rl;
        }

        /// <summary>
        /// Returns the name of spell entry 188, which _11 and _12 also read.
        /// </summary>
        private static string delegate_shadow_vortex_6(int rl)
        {
            return MasterSpellObject.master_spell_list[188].name;
        }

        private static string delegate_shadow_vortex_7(int rl)
        {
            // Buff placer 29's duration is a stored value and does not change with rl.
            return uber_Misc.ToString(MasterSpellObject.master_buff_placer_list[29].duration);
        }

        /// <summary>
        /// Reads spell entry 69, not entry 188. delegate_shadow_vortex_9 formats the same entry's
        /// base_global_cooldown.
        /// </summary>
        private static string delegate_shadow_vortex_8(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[69].base_cooldown);
        }

        private static string delegate_shadow_vortex_9(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[69].base_global_cooldown);
        }

        /// <summary>
        /// Formats the stored size of buff placer entry 3 in master_buff_placer_list; rl is not
        /// used.
        /// </summary>
        private static string delegate_shadow_vortex_10(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_buff_placer_list[3].size);
        }

        private static string delegate_shadow_vortex_11(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[188].component_data[0].calculation_function(rl));
        }

        private static string delegate_shadow_vortex_12(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[188].component_data[1].calculation_function(rl));
        }
        #endregion

        #region Mega Pressure
        /// <summary>
        /// Builds a new Spell_Mega_Pressure from the three arguments on each call.
        /// </summary>
        private static Spell delegate_mega_pressure_1(Updatable owner, bool setup, int unique_id_override)
        {
            return new Objects.Spells.Spell_Mega_Pressure(owner, setup, unique_id_override);
        }

        /// <summary>
        /// Shares a base of 230 with delegate_mega_pressure_3 but has a steeper slope. At rl 10
        /// this gives 261 and that one gives 239.
        /// </summary>
        private static float delegate_mega_pressure_2(int rl)
        {
            return 230 + 3.1f * rl;
        }

        private static float delegate_mega_pressure_3(int rl)
        {
            return 230 + 0.9f * rl;
        }

        /// <summary>
        /// Has the same 0.4 slope as delegate_mega_pressure_5 but sits 5.5 below it at every rl. At
        /// rl 5 this gives 2.5 and that one gives 8.
        /// </summary>
        private static float delegate_mega_pressure_4(int rl)
        {
            return 0.5f + 0.4f * rl;
        }

        private static float delegate_mega_pressure_5(int rl)
        {
            return 6 + 0.4f * rl;
        }

        /// <summary>
        /// 2.3 plus 0.13 per rl: rl 10 gives 3.6. delegate_mega_pressure_7 is identical.
        /// </summary>
        private static float delegate_mega_pressure_6(int rl)
        {
            return 2.3f + 0.13f * rl;
        }

        private static float delegate_mega_pressure_7(int rl)
        {
            return 2.3f + 0.13f * rl;
        }

        /// <summary>
        /// The spell-list reads in this region use entry 195.
        /// </summary>
        private static string delegate_mega_pressure_8(int rl)
        {
            return MasterSpellObject.master_spell_list[195].name;
        }

        /// <summary>
        /// Formats buff placer entry 31's stored duration; rl is not used.
        /// </summary>
        private static string delegate_mega_pressure_9(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_buff_placer_list[31].duration);
        }

        private static string delegate_mega_pressure_10(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[195].base_cooldown);
        }

        private static string delegate_mega_pressure_11(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[195].base_global_cooldown);
        }

        /// <summary>
        /// Slot 2 is read here, slot 0 in _13 and slot 1 in _14, so entry 195 needs three component
        /// slots.
        /// </summary>
        private static string delegate_mega_pressure_12(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[195].component_data[2].calculation_function(rl));
        }

        private static string delegate_mega_pressure_13(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[195].component_data[0].calculation_function(rl));
        }

        private static string delegate_mega_pressure_14(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[195].component_data[1].calculation_function(rl));
        }
        #endregion

        #region Red Lightning
        /// <summary>
        /// Builds a new Spell_Red_Lightning from the three arguments on each call.
        /// </summary>
        private static Spell delegate_red_lightning_1(Updatable owner, bool setup, int unique_id_override)
        {
            return new Objects.Spells.Spell_Red_Lightning(owner, setup, unique_id_override);
        }

        /// <summary>
        /// 10 plus 0.75 per rl: rl 4 gives 13. Functions _3, _6 and _7 use the same formula.
        /// </summary>
        private static float delegate_red_lightning_2(int rl)
        {
            return 10 + 0.75f * rl;
        }

        private static float delegate_red_lightning_3(int rl)
        {
            return 10 + 0.75f * rl;
        }

        /// <summary>
        /// Shares a base of 6 with delegate_red_lightning_5 but rises faster. At rl 4 this gives 9
        /// and that one gives 8.4.
        /// </summary>
        private static float delegate_red_lightning_4(int rl)
        {
            return 6 + 0.75f * rl;
        }

        private static float delegate_red_lightning_5(int rl)
        {
            return 6 + 0.6f * rl;
        }

        private static float delegate_red_lightning_6(int rl)
        {
            return 10 + 0.75f * rl;
        }

        private static float delegate_red_lightning_7(int rl)
        {
            return 10 + 0.75f * rl;
        }

        /// <summary>
        /// The string functions in this region read spell entry 201.
        /// </summary>
        private static string delegate_red_lightning_8(int rl)
        {
            return MasterSpellObject.master_spell_list[201].name;
        }

        /// <summary>
        /// Evaluates slot 1 here, and slots 0 and 2 in _10 and _13, all at the caller's rl.
        /// </summary>
        private static string delegate_red_lightning_9(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[201].component_data[1].calculation_function(rl));
        }

        private static string delegate_red_lightning_10(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[201].component_data[0].calculation_function(rl));
        }

        private static string delegate_red_lightning_11(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[201].base_cooldown);
        }

        private static string delegate_red_lightning_12(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[201].base_global_cooldown);
        }

        private static string delegate_red_lightning_13(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[201].component_data[2].calculation_function(rl));
        }
        #endregion

        #region Entanglement
        /// <summary>
        /// Builds a new Spell_Entanglement from the three arguments on each call.
        /// </summary>
        private static Spell delegate_entanglement_1(Updatable owner, bool setup, int unique_id_override)
        {
            return new Objects.Spells.Spell_Entanglement(owner, setup, unique_id_override);
        }

        /// <summary>
        /// 5 plus 0.5 per rl: rl 6 gives 8. delegate_entanglement_3 is identical.
        /// </summary>
        private static float delegate_entanglement_2(int rl)
        {
            return 5 + 0.5f * rl;
        }

        private static float delegate_entanglement_3(int rl)
        {
            return 5 + 0.5f * rl;
        }

        /// <summary>
        /// Falls by 0.03 per rl from 0.3: rl 5 gives 0.15. It reaches about zero at rl 10, where
        /// float rounding may keep it from being exactly 0, and it is negative beyond that.
        /// delegate_entanglement_5 is identical.
        /// </summary>
        private static float delegate_entanglement_4(int rl)
        {
            return 0.3f - 0.03f * rl;
        }

        private static float delegate_entanglement_5(int rl)
        {
            return 0.3f - 0.03f * rl;
        }

        /// <summary>
        /// Falls by 0.5 per rl from 15 and hits 0 at rl 30. delegate_entanglement_7 is identical.
        /// </summary>
        private static float delegate_entanglement_6(int rl)
        {
            return 15 - 0.5f * rl;
        }

        private static float delegate_entanglement_7(int rl)
        {
            return 15 - 0.5f * rl;
        }

        /// <summary>
        /// The spell-list reads in this region use entry 203.
        /// </summary>
        private static string delegate_entanglement_8(int rl)
        {
            return MasterSpellObject.master_spell_list[203].name;
        }

        /// <summary>
        /// This function and the next two read stored fields of bullet entry 135 (damage, duration
        /// and size), so rl has no effect on them.
        /// </summary>
        private static string delegate_entanglement_9(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_bullet_list[135].base_damage);
        }

        private static string delegate_entanglement_10(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_bullet_list[135].duration);
        }

        private static string delegate_entanglement_11(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_bullet_list[135].base_bullet_size);
        }

        /// <summary>
        /// Evaluates slot 2 of entry 203. delegate_entanglement_14 evaluates this same slot with
        /// the same rl, while _15 reads slot 1.
        /// </summary>
        private static string delegate_entanglement_12(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[203].component_data[2].calculation_function(rl));
        }

        private static string delegate_entanglement_13(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[203].base_global_cooldown);
        }

        private static string delegate_entanglement_14(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[203].component_data[2].calculation_function(rl));
        }

        private static string delegate_entanglement_15(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[203].component_data[1].calculation_function(rl));
        }
        #endregion

        #region Elemental Mine
        /// <summary>
        /// Builds a new Spell_Elemental_Mine from the three arguments on each call.
        /// </summary>
        private static Spell delegate_elemental_mine_1(Updatable owner, bool setup, int unique_id_override)
        {
            return new Objects.Spells.Spell_Elemental_Mine(owner, setup, unique_id_override);
        }

        /// <summary>
        /// 15 plus 0.5 per rl: rl 6 gives 18. Functions _3, _4 and _5 use the same formula.
        /// </summary>
        private static float delegate_elemental_mine_2(int rl)
        {
            return 15 + 0.5f * rl;
        }

        private static float delegate_elemental_mine_3(int rl)
        {
            return 15 + 0.5f * rl;
        }

        private static float delegate_elemental_mine_4(int rl)
        {
            return 15 + 0.5f * rl;
        }

        private static float delegate_elemental_mine_5(int rl)
        {
            return 15 + 0.5f * rl;
        }

        /// <summary>
        /// This is the mirror image of _2: it falls from 15 by 0.5 per rl, giving 12 at rl 6 and 0
        /// at rl 30. delegate_elemental_mine_7 is identical.
        /// </summary>
        private static float delegate_elemental_mine_6(int rl)
        {
            return 15 - 0.5f * rl;
        }

        private static float delegate_elemental_mine_7(int rl)
        {
            return 15 - 0.5f * rl;
        }

        /// <summary>
        /// The spell-list reads in this region use entry 208.
        /// </summary>
        private static string delegate_elemental_mine_8(int rl)
        {
            return MasterSpellObject.master_spell_list[208].name;
        }

        private static string delegate_elemental_mine_9(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[208].component_data[1].calculation_function(rl));
        }

        private static string delegate_elemental_mine_10(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[208].component_data[0].calculation_function(rl));
        }

        /// <summary>
        /// Formats bullet entry 138's stored base_bullet_size; rl is not used.
        /// </summary>
        private static string delegate_elemental_mine_11(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_bullet_list[138].base_bullet_size);
        }

        private static string delegate_elemental_mine_12(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[208].component_data[2].calculation_function(rl));
        }

        private static string delegate_elemental_mine_13(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[208].base_global_cooldown);
        }
        #endregion

        #region Zappy Brain
        /// <summary>
        /// Builds a new Spell_Zappy_Brain from the three arguments on each call.
        /// </summary>
        private static Spell delegate_zappy_brain_1(Updatable owner, bool setup, int unique_id_override)
        {
            return new Objects.Spells.Spell_Zappy_Brain(owner, setup, unique_id_override);
        }

        /// <summary>
        /// 6 plus 0.75 per rl. It crosses delegate_zappy_brain_4 at rl 6, where both give 10.5.
        /// delegate_zappy_brain_3 is identical.
        /// </summary>
        private static float delegate_zappy_brain_2(int rl)
        {
            return 6 + 0.75f * rl;
        }

        private static float delegate_zappy_brain_3(int rl)
        {
            return 6 + 0.75f * rl;
        }

        /// <summary>
        /// Falls by 0.75 per rl from 15: rl 8 gives 9 and rl 20 gives 0. delegate_zappy_brain_5 is
        /// identical.
        /// </summary>
        private static float delegate_zappy_brain_4(int rl)
        {
            return 15 - 0.75f * rl;
        }

        private static float delegate_zappy_brain_5(int rl)
        {
            return 15 - 0.75f * rl;
        }

        /// <summary>
        /// The only string function in this region; it returns the stored name of spell entry 212
        /// and ignores rl.
        /// </summary>
        private static string delegate_zappy_brain_6(int rl)
        {
            return MasterSpellObject.master_spell_list[212].name;
        }
        #endregion
    }
}
