/*
 * Supplies the per-spell values and spell constructors for a group of spells as private static
 * helpers, sorted by spell. Methods starting with pullk read one field from the static
 * MasterSpellObject tables (spell, bullet, buff and buff placer lists), or run a spell component's
 * calculation_function with the rank rl. They then turn the number into text through
 * UberLibrary.uber_Misc.ToString, while the name pulls return the stored name directly. Methods
 * starting with spawnk build a new Spell subclass from the owner, setup flag and id they are
 * given, and varyk methods compute a float as a straight line in rl. Every pullk method needs the
 * master tables to already hold the entries it indexes when it is called, and none of these
 * methods keeps state of its own.
 */
using Runers.Objects;
namespace Runers.Utilities
{
    #region BULLET STORAGE LIBRARY
    public partial class SpellBulletLibrary285
    {
        #region Pull values
        /// <summary>
        /// Returns the stored base knockback of bullet entry 111 as text. The rl argument is never
        /// read, so every rank gives the same string, unlike the component-based pulls below that
        /// pass rl on.
        /// </summary>
        private static string pullk_base_knockback0(int rl)
        {
            return UberLibrary.uber_Misc.ToString(
            MasterSpellObject.master_bullet_list[111].base_knockback);
        }
        /// <summary>
        /// Reads bullet entry 111 again, this time its base size. The result does not depend on rl.
        /// </summary>
        private static string pullk_base_bullet_size0(int rl)
        {
            return UberLibrary.uber_Misc.ToString(
            MasterSpellObject.master_bullet_list[111].base_bullet_size);
        }
        /// <summary>
        /// Runs calculation_function of component 1 of spell entry 163 with the given rank, so the
        /// text changes with rl. The table is read on each call, so the result reflects whatever
        /// the entry holds at that moment.
        /// </summary>
        private static string pullk_cast_time0(int rl)
        {
            return UberLibrary.uber_Misc.ToString(
            MasterSpellObject.master_spell_list[163].component_data[1].calculation_function(rl));
        }
        /// <summary>
        /// The global cooldown is a plain field of spell entry 163, so this string is the same for
        /// every rank.
        /// </summary>
        private static string pullk_base_global_cooldown0(int rl)
        {
            return UberLibrary.uber_Misc.ToString(
            MasterSpellObject.master_spell_list[163].base_global_cooldown);
        }
        /// <summary>
        /// Component 0 of the same spell entry, evaluated at rank rl.
        /// </summary>
        private static string pullk_base_damage0(int rl)
        {
            return UberLibrary.uber_Misc.ToString(
            MasterSpellObject.master_spell_list[163].component_data[0].calculation_function(rl));
        }
        /// <summary>
        /// Duration stored on buff entry 121, which is independent of rank.
        /// </summary>
        private static string pullk_buff_duration0(int rl)
        {
            return UberLibrary.uber_Misc.ToString(
            MasterSpellObject.master_buff_list[121].buff_duration);
        }
        /// <summary>
        /// Component 2 of spell entry 163, evaluated at rank rl.
        /// </summary>
        private static string pullk_cooldown0(int rl)
        {
            return UberLibrary.uber_Misc.ToString(
            MasterSpellObject.master_spell_list[163].component_data[2].calculation_function(rl));
        }
        #endregion
        #region sandspray0
        /// <summary>
        /// Creates a fresh Spell_SandSpray on every call, passing owner, setup and
        /// unique_id_override through unchanged. The caller receives it typed as the Spell base
        /// class.
        /// </summary>
        private static Spell spawnk_sandspray0(Updatable owner, bool setup, int unique_id_override)
        {
            return new Runers.Objects.Spells.Spell_SandSpray(owner, setup, unique_id_override);
        }
        private static void casterbuffk_component_sandspray000(Buff b)
        {
        }
        /// <summary>
        /// Grows by 0.3 per rank from 3, so rl 0 gives 3 and rl 10 gives 6. The next method uses
        /// the same formula.
        /// </summary>
        private static float varyk_knockback_resistance_duration_sandspray0(int rl)
        { return 3f + 0.3f * rl; }
        private static float varyk_knockback_speed_reduction_resistance_duration_sandspray0(int rl)
        { return 3f + 0.3f * rl; }
        /// <summary>
        /// Adds 0.02 per rank to 0.2, so rl 5 gives 0.3. The speed resistance below rises at half
        /// this rate and gives 0.25 at the same rank.
        /// </summary>
        private static float varyk_knockback_resistance_sandspray0(int rl)
        { return 0.2f + 0.02f * rl; }
        private static float varyk_knockback_speed_resistance_sandspray0(int rl)
        { return 0.2f + 0.01f * rl; }
        /// <summary>
        /// Falls with rank: rl 5 gives 0.4 - 0.1 = 0.3. It reaches 0 at rl 20 and turns negative
        /// above that, since nothing here bounds rl. The underscore variant below repeats the
        /// formula exactly.
        /// </summary>
        private static float varyk_knockback_speed_reduction_sandspray0(int rl)
        { return 0.4f - 0.02f * rl; }
        private static float varyk_knockback_speed_reduction_sandspray0_(int rl)
        { return 0.4f - 0.02f * rl; }
        #endregion
        #region petrify0
        /// <summary>
        /// Returns the name of spell entry 230 as stored, without passing it through
        /// uber_Misc.ToString like the numeric pulls.
        /// </summary>
        private static string pullk_name_petrify0(int rl)
        {
            return MasterSpellObject.master_spell_list[230].name;
        }
        /// <summary>
        /// Base damage of bullet entry 165, which is fixed for all ranks.
        /// </summary>
        private static string pullk_base_damage_petrify0(int rl)
        {
            return UberLibrary.uber_Misc.ToString(
            MasterSpellObject.master_bullet_list[165].base_damage);
        }
        private static string pullk_base_bullet_size_petrify0(int rl)
        {
            return UberLibrary.uber_Misc.ToString(
            MasterSpellObject.master_bullet_list[165].base_bullet_size);
        }
        private static string pullk_cooldown_petrify0(int rl)
        {
            return UberLibrary.uber_Misc.ToString(
            MasterSpellObject.master_spell_list[230].base_cooldown);
        }
        private static string pullk_base_global_cooldown_petrify0(int rl)
        {
            return UberLibrary.uber_Misc.ToString(
            MasterSpellObject.master_spell_list[230].base_global_cooldown);
        }
        /// <summary>
        /// Component 0 of spell entry 230, evaluated at rank rl.
        /// </summary>
        private static string pullk_statuseffect_duration_petrify0(int rl)
        {
            return UberLibrary.uber_Misc.ToString(
            MasterSpellObject.master_spell_list[230].component_data[0].calculation_function(rl));
        }
        /// <summary>
        /// Component 2 of spell entry 230, evaluated at rank rl.
        /// </summary>
        private static string pullk_base_petrify_damage_petrify0(int rl)
        {
            return UberLibrary.uber_Misc.ToString(
            MasterSpellObject.master_spell_list[230].component_data[2].calculation_function(rl));
        }
        /// <summary>
        /// Component 1 of spell entry 230, evaluated at rank rl. Together with the two methods
        /// above, this covers components 0 to 2 of the entry.
        /// </summary>
        private static string pullk_base_damage_petrify1(int rl)
        {
            return UberLibrary.uber_Misc.ToString(
            MasterSpellObject.master_spell_list[230].component_data[1].calculation_function(rl));
        }
        /// <summary>
        /// Constructs a new Spell_Petrify from the three forwarded arguments.
        /// </summary>
        private static Spell spawnk_component_petrify0(Updatable owner, bool setup, int unique_id_override)
        {
            return new Runers.Objects.Spells.Spell_Petrify(owner, setup, unique_id_override);
        }
        /// <summary>
        /// Starts at 11 and adds 0.3 per rank, so rl 10 gives 14. The following method shares this
        /// formula.
        /// </summary>
        private static float varyk_knockback_resistance_duration_petrify0(int rl)
        { return 11f + 0.3f * rl; }
        private static float varyk_knockback_speed_reduction_resistance_duration_petrify0(int rl)
        { return 11f + 0.3f * rl; }
        /// <summary>
        /// Starts at 1 and adds 0.05 per rank, so rl 4 gives 1.2. The reduction-resistance method
        /// below matches it exactly.
        /// </summary>
        private static float varyk_knockback_resistance_petrify0(int rl)
        { return 1f + 0.05f * rl; }
        private static float varyk_knockback_speed_reduction_resistance_petrify0(int rl)
        { return 1f + 0.05f * rl; }
        /// <summary>
        /// Drops 0.6 per rank from 15: rl 10 gives 9, rl 25 gives 0, and higher ranks give negative
        /// values. The underscore twin below is identical.
        /// </summary>
        private static float varyk_knockback_speed_reduction_petrify0(int rl)
        { return 15f - 0.6f * rl; }
        private static float varyk_knockback_speed_reduction_petrify0_(int rl)
        { return 15f - 0.6f * rl; }
        #endregion
        #region Drown0
        /// <summary>
        /// Name of spell entry 239, returned unformatted.
        /// </summary>
        private static string pullk_name_drown0(int rl)
        {
            return MasterSpellObject.master_spell_list[239].name;
        }
        /// <summary>
        /// Component 0 of spell entry 239, evaluated at rank rl.
        /// </summary>
        private static string pullk_life_damage_drown0(int rl)
        {
            return UberLibrary.uber_Misc.ToString(
            MasterSpellObject.master_spell_list[239].component_data[0].calculation_function(rl));
        }
        private static string pullk_duration_drown0(int rl)
        {
            return UberLibrary.uber_Misc.ToString(
            MasterSpellObject.master_bullet_list[173].base_bullet_size);
        }
        /// <summary>
        /// Component 2 of spell entry 239, evaluated at rank rl.
        /// </summary>
        private static string pullk_triggered_cooldown_drown0(int rl)
        {
            return UberLibrary.uber_Misc.ToString(
            MasterSpellObject.master_spell_list[239].component_data[2].calculation_function(rl));
        }
        private static string pullk_base_global_cooldown_drown0(int rl)
        {
            return UberLibrary.uber_Misc.ToString(
            MasterSpellObject.master_spell_list[239].base_global_cooldown);
        }
        /// <summary>
        /// Component 1 of spell entry 239, evaluated at rank rl.
        /// </summary>
        private static string pullk_mana_drain_drown0(int rl)
        {
            return UberLibrary.uber_Misc.ToString(
            MasterSpellObject.master_spell_list[239].component_data[1].calculation_function(rl));
        }
        /// <summary>
        /// Constructs a new Spell_Drown from the forwarded owner, setup flag and id.
        /// </summary>
        private static Spell spawnk_component_drown0(Updatable owner, bool setup, int unique_id_override)
        {
            return new Runers.Objects.Spells.Spell_Drown(owner, setup, unique_id_override);
        }
        /// <summary>
        /// Starts at 0.9 and subtracts 0.03 per rank, reaching 0 at rl 30. The cast-time version
        /// below falls a third as fast, so at rl 10 the two return 0.6 and 0.8.
        /// </summary>
        private static float varyk_cooldown_reduction_drown0(int rl)
        { return 0.9f - 0.03f * rl; }
        private static float varyk_cast_time_reduction_drown0(int rl)
        { return 0.9f - 0.01f * rl; }
        /// <summary>
        /// Subtracts one per rank from 20, so rl 5 gives 15 and rl 20 gives 0. Life generation
        /// below uses the same line.
        /// </summary>
        private static float varyk_mana_generation_drown0(int rl)
        { return 20f - 1f * rl; }
        private static float varyk_life_generation_drown0(int rl)
        { return 20f - 1f * rl; }
        /// <summary>
        /// The arithmetic is done in integers and the result is widened to float on return. For
        /// example, rl 4 gives 40 + 12 = 52, which matches the float life drain below at the same
        /// rank.
        /// </summary>
        private static float varyk_mana_drain_drown0(int rl)
        { return 40 + 3 * rl; }
        private static float varyk_life_drain_drown0(int rl)
        { return 40f + 3f * rl; }
        #endregion
        #region MagmaMite0
        /// <summary>
        /// Name of spell entry 118, returned unformatted.
        /// </summary>
        private static string pullk_name_magmamite0(int rl)
        {
            return MasterSpellObject.master_spell_list[118].name;
        }
        /// <summary>
        /// Speed of bullet entry 83. The duration and size pulls that follow read the same bullet
        /// entry, and none of them depends on rl.
        /// </summary>
        private static string pullk_projectile_velocity_magmamite0(int rl)
        {
            return UberLibrary.uber_Misc.ToString(
            MasterSpellObject.master_bullet_list[83].base_bullet_speed);
        }
        private static string pullk_projectile_duration_magmamite0(int rl)
        {
            return UberLibrary.uber_Misc.ToString(
            MasterSpellObject.master_bullet_list[83].duration);
        }
        private static string pullk_bullet_radius_magmamite0(int rl)
        {
            return UberLibrary.uber_Misc.ToString(
            MasterSpellObject.master_bullet_list[83].base_bullet_size);
        }
        private static string pullk_cooldown_magmamite0(int rl)
        {
            return UberLibrary.uber_Misc.ToString(
            MasterSpellObject.master_spell_list[118].base_cooldown);
        }
        private static string pullk_base_global_cooldown_magmamite0(int rl)
        {
            return UberLibrary.uber_Misc.ToString(
            MasterSpellObject.master_spell_list[118].base_global_cooldown);
        }
        /// <summary>
        /// Component 1 of spell entry 118, evaluated at rank rl.
        /// </summary>
        private static string pullk_destroyed_damage_magmamite0(int rl)
        {
            return UberLibrary.uber_Misc.ToString(
            MasterSpellObject.master_spell_list[118].component_data[1].calculation_function(rl));
        }
        /// <summary>
        /// Component 2 of spell entry 118, evaluated at rank rl.
        /// </summary>
        private static string pullk_base_damage_magmamite0(int rl)
        {
            return UberLibrary.uber_Misc.ToString(
            MasterSpellObject.master_spell_list[118].component_data[2].calculation_function(rl));
        }
        private static string pullk_buff_duration_magmamite0(int rl)
        {
            return UberLibrary.uber_Misc.ToString(
            MasterSpellObject.master_buff_list[94].buff_duration);
        }
        /// <summary>
        /// Component 0 of spell entry 118, evaluated at rank rl.
        /// </summary>
        private static string pullk_trigger_damage_magmamite1(int rl)
        {
            return UberLibrary.uber_Misc.ToString(
            MasterSpellObject.master_spell_list[118].component_data[0].calculation_function(rl));
        }
        /// <summary>
        /// Constructs a new Spell_MagmaMite from the forwarded arguments.
        /// </summary>
        private static Spell spawnk_component_magmamite0(Updatable owner, bool setup, int unique_id_override)
        {
            return new Runers.Objects.Spells.Spell_MagmaMite(owner, setup, unique_id_override);
        }
        /// <summary>
        /// Adds 0.8 per rank to 10, so rl 5 gives 14. The underscore twin below is identical.
        /// </summary>
        private static float varyk_burn_damage_plus_flat_magmamite0(int rl)
        { return 10f + 0.8f * rl; }
        private static float varyk_burn_damage_plus_flat_magmamite0_(int rl)
        { return 10f + 0.8f * rl; }
        /// <summary>
        /// Adds 0.2 per rank to 2, so rl 10 gives 4. The twin below matches.
        /// </summary>
        private static float varyk_desintegration_magmamite0(int rl)
        { return 2f + 0.2f * rl; }
        private static float varyk_desintegration_magmamite0_(int rl)
        { return 2f + 0.2f * rl; }
        /// <summary>
        /// Unlike most pairs in this file, this method and its underscore twin differ. This one
        /// adds 0.1 per rank and the twin adds 0.05, so at rl 10 they return 2 and 1.5.
        /// </summary>
        private static float varyk_mana_generated_magmamite0(int rl)
        { return 1f + 0.1f * rl; }
        private static float varyk_mana_generated_magmamite0_(int rl)
        { return 1f + 0.05f * rl; }
        #endregion
        #region droplet0
        /// <summary>
        /// Name of spell entry 188, returned unformatted.
        /// </summary>
        private static string pullk_name_droplet0(int rl)
        {
            return MasterSpellObject.master_spell_list[188].name;
        }
        private static string pullk_projectile_velocity_droplet0(int rl)
        {
            return UberLibrary.uber_Misc.ToString(
            MasterSpellObject.master_bullet_list[133].base_bullet_speed);
        }
        private static string pullk_projectile_duration_droplet0(int rl)
        {
            return UberLibrary.uber_Misc.ToString(
            MasterSpellObject.master_bullet_list[133].duration);
        }
        private static string pullk_bullet_radius_droplet0(int rl)
        {
            return UberLibrary.uber_Misc.ToString(
            MasterSpellObject.master_bullet_list[133].base_bullet_size);
        }
        private static string pullk_cooldown_droplet0(int rl)
        {
            return UberLibrary.uber_Misc.ToString(
            MasterSpellObject.master_spell_list[188].base_cooldown);
        }
        private static string pullk_base_global_cooldown_droplet0(int rl)
        {
            return UberLibrary.uber_Misc.ToString(
            MasterSpellObject.master_spell_list[188].base_global_cooldown);
        }
        /// <summary>
        /// Component 0 of spell entry 188, evaluated at rank rl.
        /// </summary>
        private static string pullk_damage_per_stack_droplet0(int rl)
        {
            return UberLibrary.uber_Misc.ToString(
            MasterSpellObject.master_spell_list[188].component_data[0].calculation_function(rl));
        }
        private static string pullk_base_damage_droplet0(int rl)
        {
            return UberLibrary.uber_Misc.ToString(
            MasterSpellObject.master_buff_list[138].buff_duration);
        }
        private static string pullk_base_damage_droplet1(int rl)
        {
            return UberLibrary.uber_Misc.ToString(
            MasterSpellObject.master_spell_list[188].component_data[1].calculation_function(rl));
        }
        /// <summary>
        /// Reads the duration from buff placer entry 31. That is a different table from the buff
        /// list that the other duration pulls in this file use.
        /// </summary>
        private static string pullk_buff_duration_droplet0(int rl)
        {
            return UberLibrary.uber_Misc.ToString(
            MasterSpellObject.master_buff_placer_list[31].duration);
        }
        /// <summary>
        /// Component 2 of spell entry 188, evaluated at rank rl.
        /// </summary>
        private static string pullk_max_stacks_droplet0(int rl)
        {
            return UberLibrary.uber_Misc.ToString(
            MasterSpellObject.master_spell_list[188].component_data[2].calculation_function(rl));
        }
        private static Spell spawnk_component_droplet0(Updatable owner, bool setup, int unique_id_override)
        {
            return new Runers.Objects.Spells.Spell_Droplet(owner, setup, unique_id_override);
        }
        /// <summary>
        /// Starts at 1.5 and adds 0.15 per rank. The explosion spawn radius below starts at the
        /// same 1.5 but adds 0.119 per rank, so at rl 10 the two give 3 and 2.69.
        /// </summary>
        private static float varyk_max_radius_droplet0(int rl)
        { return 1.5f + 0.15f * rl; }
        private static float varyk_explosion_spawn_radius_droplet0(int rl)
        { return 1.5f + 0.119f * rl; }
        #endregion
        #region Saplings0
        /// <summary>
        /// Name of spell entry 19, returned unformatted.
        /// </summary>
        private static string pullk_name_saplings0(int rl)
        {
            return MasterSpellObject.master_spell_list[19].name;
        }
        /// <summary>
        /// Base damage of bullet entry 12. This method and the bullet pulls after it ignore rl.
        /// </summary>
        private static string pullk_base_damage_on_saplings0(int rl)
        {
            return UberLibrary.uber_Misc.ToString(
            MasterSpellObject.master_bullet_list[12].base_damage);
        }
        private static string pullk_projectile_velocity_saplings0(int rl)
        {
            return UberLibrary.uber_Misc.ToString(
            MasterSpellObject.master_bullet_list[12].base_bullet_speed);
        }
        private static string pullk_projectile_duration_saplings0(int rl)
        {
            return UberLibrary.uber_Misc.ToString(
            MasterSpellObject.master_bullet_list[12].duration);
        }
        private static string pullk_bullet_knockback_saplings0(int rl)
        {
            return UberLibrary.uber_Misc.ToString(
            MasterSpellObject.master_bullet_list[12].base_knockback);
        }
        /// <summary>
        /// Component 0 of spell entry 19, evaluated at rank rl.
        /// </summary>
        private static string pullk_armor_per_stack_saplings0(int rl)
        {
            return UberLibrary.uber_Misc.ToString(
            MasterSpellObject.master_spell_list[19].component_data[0].calculation_function(rl));
        }
        private static string pullk_cooldown_saplings0(int rl)
        {
            return UberLibrary.uber_Misc.ToString(
            MasterSpellObject.master_spell_list[19].base_cooldown);
        }
        private static string pullk_base_global_cooldown_saplings0(int rl)
        {
            return UberLibrary.uber_Misc.ToString(
            MasterSpellObject.master_spell_list[19].base_global_cooldown);
        }
        /// <summary>
        /// Constructs a new Spell_Saplings from the forwarded arguments.
        /// </summary>
        private static Spell spawnk_component_saplings0(Updatable owner, bool setup, int unique_id_override)
        {
            return new Runers.Objects.Spells.Spell_Saplings(owner, setup, unique_id_override);
        }
        /// <summary>
        /// Fills a caster buff's display data. It first builds icons from the buff's current stats,
        /// then appends the saplings icon and its description text, one entry to each list. Both
        /// appended entries therefore come after whatever the first call produced.
        /// </summary>
        private static void casterbuffk_component_saplings000(Buff b)
        {
            b.CreateIconsFromCurrentStats();
            b.buff_data.icons.Add(DataLoader.spell_icon_saplings);
            b.buff_data.icon_descriptions.Add(GameText.SpellSaplingsBuffDescription);
        }
        /// <summary>
        /// Adds 0.3 per rank to 3, so rl 10 gives 6. The next method repeats the formula.
        /// </summary>
        private static float varyk_duration_saplings0(int rl)
        { return 3f + 0.3f * rl; }
        private static float varyk_duration_saplings0_(int rl)
        { return 3f + 0.3f * rl; }
        /// <summary>
        /// Adds 0.5 per rank to 9, so rl 6 gives 12. The twin below matches.
        /// </summary>
        private static float varyk_armor_saplings0(int rl)
        { return 9f + 0.5f * rl; }
        private static float varyk_armor_saplings0_(int rl)
        { return 9f + 0.5f * rl; }
        /// <summary>
        /// Adds 0.5 per rank to 4, so rl 6 gives 7. The twin below matches.
        /// </summary>
        private static float varyk_damage_saplings0(int rl)
        { return 4f + 0.5f * rl; }
        private static float varyk_damage_saplings0_(int rl)
        { return 4f + 0.5f * rl; }
        #endregion
        #region PressureBlast
        /// <summary>
        /// Name of spell entry 256, returned unformatted.
        /// </summary>
        private static string pullk_name_pressureblast(int rl)
        {
            return MasterSpellObject.master_spell_list[256].name;
        }
        /// <summary>
        /// Speed of bullet entry 186. The duration and knockback pulls after it read the same
        /// entry.
        /// </summary>
        private static string pullk_bullet_speed_pressureblast(int rl)
        {
            return UberLibrary.uber_Misc.ToString(
            MasterSpellObject.master_bullet_list[186].base_bullet_speed);
        }
        private static string pullk_bullet_duration_pressureblast(int rl)
        {
            return UberLibrary.uber_Misc.ToString(
            MasterSpellObject.master_bullet_list[186].duration);
        }
        private static string pullk_push_distance_pressureblast(int rl)
        {
            return UberLibrary.uber_Misc.ToString(
            MasterSpellObject.master_bullet_list[186].base_knockback);
        }
        /// <summary>
        /// Component 2 of spell entry 256, evaluated at rank rl.
        /// </summary>
        private static string pullk_base_DPS_per_second_increase_pressureblast(int rl)
        {
            return UberLibrary.uber_Misc.ToString(
            MasterSpellObject.master_spell_list[256].component_data[2].calculation_function(rl));
        }
        private static string pullk_base_damage_pressureblast(int rl)
        {
            return UberLibrary.uber_Misc.ToString(
            MasterSpellObject.master_spell_list[256].base_cooldown);
        }
        private static string pullk_cast_time_pressureblast(int rl)
        {
            return UberLibrary.uber_Misc.ToString(
            MasterSpellObject.master_spell_list[256].base_global_cooldown);
        }
        /// <summary>
        /// Reads dot_duration rather than buff_duration from buff entry 176.
        /// </summary>
        private static string pullk_buff_duration_pressureblast(int rl)
        {
            return UberLibrary.uber_Misc.ToString(
            MasterSpellObject.master_buff_list[176].dot_duration);
        }
        private static string pullk_cooldown_pressureblast(int rl)
        {
            return UberLibrary.uber_Misc.ToString(
            MasterSpellObject.master_spell_list[256].component_data[1].calculation_function(rl));
        }
        /// <summary>
        /// Component 0 of spell entry 256, evaluated at rank rl.
        /// </summary>
        private static string pullk_mana_generated_pressureblast(int rl)
        {
            return UberLibrary.uber_Misc.ToString(
            MasterSpellObject.master_spell_list[256].component_data[0].calculation_function(rl));
        }
        /// <summary>
        /// Constructs a new Spell_PressureBlast from the forwarded arguments.
        /// </summary>
        private static Spell spawnk_component_pressureblast(Updatable owner, bool setup, int unique_id_override)
        {
            return new Runers.Objects.Spells.Spell_PressureBlast(owner, setup, unique_id_override);
        }
        /// <summary>
        /// Starts at 2.1 and adds BUFFPLACER_BUFF_DURATION once per rank. The growth rate therefore
        /// follows that member's value rather than a literal written here.
        /// </summary>
        private static float varyk_buff_duration_pressureblast(int rl)
        { return 2.1f + BUFFPLACER_BUFF_DURATION * rl; }
        /// <summary>
        /// Adds 0.1 per rank to 2.1, so rl 9 gives 3.0.
        /// </summary>
        private static float varyk_projectile_expansion_velocity_pressureblast(int rl)
        { return 2.1f + 0.1f * rl; }
        /// <summary>
        /// Starts at 0.3 and subtracts 0.01 per rank, reaching 0 at rl 30 and going negative
        /// beyond. The expansion range below follows the same line.
        /// </summary>
        private static float varyk_push_speed_pressureblast(int rl)
        { return 0.3f - 0.01f * rl; }
        private static float varyk_projectile_expansion_range_pressureblast(int rl)
        { return 0.3f - 0.01f * rl; }
        /// <summary>
        /// Adds 0.35 per rank to 4, so rl 10 gives 7.5. This is the same value mana generated below
        /// returns at that rank.
        /// </summary>
        private static float varyk_DPS_over_time_pressureblast(int rl)
        { return 4f + 0.35f * rl; }
        private static float varyk_mana_generated_pressureblast(int rl)
        { return 4f + 0.35f * rl; }
        #endregion
        #region AirWave
        /// <summary>
        /// Name of spell entry 212, returned unformatted.
        /// </summary>
        private static string pullk_name_airwave(int rl)
        {
            return MasterSpellObject.master_spell_list[212].name;
        }
        /// <summary>
        /// Component 2 of spell entry 212, evaluated at rank rl.
        /// </summary>
        private static string pullk_lunge_speed_airwave(int rl)
        {
            return UberLibrary.uber_Misc.ToString(
            MasterSpellObject.master_spell_list[212].component_data[2].calculation_function(rl));
        }
        private static string pullk_bullet_speed_airwave(int rl)
        {
            return UberLibrary.uber_Misc.ToString(
            MasterSpellObject.master_bullet_list[153].base_bullet_speed);
        }
        private static string pullk_bullet_duration_airwave(int rl)
        {
            return UberLibrary.uber_Misc.ToString(
            MasterSpellObject.master_bullet_list[153].duration);
        }
        private static string pullk_push_distance_airwave(int rl)
        {
            return UberLibrary.uber_Misc.ToString(
            MasterSpellObject.master_bullet_list[153].base_knockback);
        }
        private static string pullk_base_damage_airwave(int rl)
        {
            return UberLibrary.uber_Misc.ToString(
            MasterSpellObject.master_spell_list[212].component_data[0].calculation_function(rl));
        }
        /// <summary>
        /// Component 1 of spell entry 212, evaluated at rank rl.
        /// </summary>
        private static string pullk_cooldown_airwave(int rl)
        {
            return UberLibrary.uber_Misc.ToString(
            MasterSpellObject.master_spell_list[212].component_data[1].calculation_function(rl));
        }
        private static string pullk_base_global_cooldown_airwave(int rl)
        {
            return UberLibrary.uber_Misc.ToString(
            MasterSpellObject.master_spell_list[212].base_global_cooldown);
        }
        /// <summary>
        /// Constructs a new Spell_AirWave from the forwarded arguments.
        /// </summary>
        private static Spell spawnk_spell_airwave(Updatable owner, bool setup, int unique_id_override)
        {
            return new Runers.Objects.Spells.Spell_AirWave(owner, setup, unique_id_override);
        }
        /// <summary>
        /// Both this method and the next start at 2.5. Distance adds 0.5 per rank and lunge speed
        /// adds 0.125, so at rl 4 they give 4.5 and 3.
        /// </summary>
        private static float varyk_distance_airwave(int rl)
        { return 2.5f + 0.5f * rl; }
        private static float varyk_lunge_speed_airwave(int rl)
        { return 2.5f + 0.125f * rl; }
        #endregion
        #region Knife
        /// <summary>
        /// Name of spell entry 21, returned unformatted.
        /// </summary>
        private static string pullk_name_knife(int rl)
        {
            return MasterSpellObject.master_spell_list[21].name;
        }
        private static string pullk_base_damage_knife(int rl)
        {
            return UberLibrary.uber_Misc.ToString(
            MasterSpellObject.master_bullet_list[15].base_damage);
        }
        private static string pullk_bullet_speed_knife(int rl)
        {
            return UberLibrary.uber_Misc.ToString(
            MasterSpellObject.master_bullet_list[15].base_bullet_speed);
        }
        private static string pullk_bullet_duration_knife(int rl)
        {
            return UberLibrary.uber_Misc.ToString(
            MasterSpellObject.master_bullet_list[15].duration);
        }
        /// <summary>
        /// Runs component 0 of spell entry 21 with the rank. Unlike the bullet-table damage pull
        /// above, this string can vary with rl.
        /// </summary>
        private static string pullk_base_damage_knife1(int rl)
        {
            return UberLibrary.uber_Misc.ToString(
            MasterSpellObject.master_spell_list[21].component_data[0].calculation_function(rl));
        }
        private static string pullk_bullet_size_knife(int rl)
        {
            return UberLibrary.uber_Misc.ToString(
            MasterSpellObject.master_bullet_list[15].base_bullet_size);
        }
        private static string pullk_cooldown_knife(int rl)
        {
            return UberLibrary.uber_Misc.ToString(
            MasterSpellObject.master_spell_list[21].base_cooldown);
        }
        private static string pullk_base_global_cooldown_knife(int rl)
        {
            return UberLibrary.uber_Misc.ToString(
            MasterSpellObject.master_spell_list[21].base_global_cooldown);
        }
        /// <summary>
        /// Constructs a new Spell_Knife from the forwarded arguments.
        /// </summary>
        private static Spell spawnk_spell_knife(Updatable owner, bool setup, int unique_id_override)
        {
            return new Runers.Objects.Spells.Spell_Knife(owner, setup, unique_id_override);
        }
        #endregion
        #region FusionCorridor0
        /// <summary>
        /// Adds 0.5 per rank to 7, so rl 6 gives 10. The next method is identical.
        /// </summary>
        private static float varyk_max_distance_pullspeed_fusioncorridor0(int rl)
        { return 7f + 0.5f * rl; }
        private static float varyk_max_distance_fusioncorridor0(int rl)
        { return 7f + 0.5f * rl; }
        /// <summary>
        /// Adds 0.1 per rank to 1, so rl 10 gives 2.
        /// </summary>
        private static float varyk_pull_speed_fusioncorridor0(int rl)
        { return 1f + 0.1f * rl; }
        /// <summary>
        /// The minimum size grows by 0.05 per rank from 1, and the maximum below grows by 1 per
        /// rank from 11. At rl 10 the range therefore runs from 1.5 to 21.
        /// </summary>
        private static float varyk_min_bullet_size_fusioncorridor0(int rl)
        { return 1f + 0.05f * rl; }
        private static float varyk_max_bullet_size_fusioncorridor0(int rl)
        { return 11f + 1f * rl; }
        /// <summary>
        /// Follows the same line as the maximum bullet size above: 11 plus 1 per rank.
        /// </summary>
        private static float varyk_base_expansion_velocity_fusioncorridor0(int rl)
        { return 11f + 1f * rl; }
        /// <summary>
        /// Name of spell entry 287, returned unformatted.
        /// </summary>
        private static string pullk_name_fusioncorridor0(int rl)
        {
            return MasterSpellObject.master_spell_list[287].name;
        }
        /// <summary>
        /// Component 2 of spell entry 287, evaluated at rank rl.
        /// </summary>
        private static string pullk_projectile_get_me_mana_back_fusioncorridor0(int rl)
        {
            return UberLibrary.uber_Misc.ToString(
            MasterSpellObject.master_spell_list[287].component_data[2].calculation_function(rl));
        }
        private static string pullk_projectile_velocity_fusioncorridor0(int rl)
        {
            return UberLibrary.uber_Misc.ToString(
            MasterSpellObject.master_bullet_list[207].base_bullet_speed);
        }
        private static string pullk_longevity_fusioncorridor0(int rl)
        {
            return UberLibrary.uber_Misc.ToString(
            MasterSpellObject.master_bullet_list[207].duration);
        }
        private static string pullk_base_damage_fusioncorridor0(int rl)
        {
            return UberLibrary.uber_Misc.ToString(
            MasterSpellObject.master_spell_list[287].component_data[1].calculation_function(rl));
        }
        private static string pullk_base_damage_fusioncorridor1(int rl)
        {
            return UberLibrary.uber_Misc.ToString(
            MasterSpellObject.master_bullet_list[207].base_knockback);
        }
        private static string pullk_base_bullet_size_fusioncorridor0(int rl)
        {
            return UberLibrary.uber_Misc.ToString(
            MasterSpellObject.master_bullet_list[207].base_bullet_size);
        }
        private static string pullk_cooldown_fusioncorridor0(int rl)
        {
            return UberLibrary.uber_Misc.ToString(
            MasterSpellObject.master_spell_list[287].base_cooldown);
        }
        private static string pullk_base_global_cooldown_fusioncorridor0(int rl)
        {
            return UberLibrary.uber_Misc.ToString(
            MasterSpellObject.master_spell_list[287].base_global_cooldown);
        }
        /// <summary>
        /// Component 0 of spell entry 287, evaluated at rank rl.
        /// </summary>
        private static string pullk_cast_time_fusioncorridor0(int rl)
        {
            return UberLibrary.uber_Misc.ToString(
            MasterSpellObject.master_spell_list[287].component_data[0].calculation_function(rl));
        }
        /// <summary>
        /// Constructs a new Spell_Fusion from the forwarded owner, setup flag and id.
        /// </summary>
        private static Spell spawnk_spell_fusioncorridor0(Updatable owner, bool setup, int unique_id_override)
        {
            return new Runers.Objects.Spells.Spell_Fusion(owner, setup, unique_id_override);
        }
        #endregion
        #region Spell282
        /// <summary>
        /// Starts at 0.7 and subtracts 0.04 per rank, so rl 5 gives 0.5. It reaches 0 at rl 17.5,
        /// which means rank 18 already gives a negative value of -0.02. The twin below matches.
        /// </summary>
        private static float varyk_reduction_spell282(int rl)
        { return 0.7f - 0.04f * rl; }
        private static float varyk_reduction_spell282_(int rl)
        { return 0.7f - 0.04f * rl; }
        /// <summary>
        /// The amount and duration pairs differ from their underscore twins. Amount adds 0.5 per
        /// rank here and 0.25 in the twin, and duration adds 0.05 and 0.025. At rl 4 the amounts
        /// are 7 and 6 and the durations 0.7 and 0.6.
        /// </summary>
        private static float varyk_amount_spell282(int rl)
        { return 5f + 0.5f * rl; }
        private static float varyk_amount_spell282_(int rl)
        { return 5f + 0.25f * rl; }
        private static float varyk_duration_spell282(int rl)
        { return 0.5f + 0.05f * rl; }
        private static float varyk_duration_spell282_(int rl)
        { return 0.5f + 0.025f * rl; }
        /// <summary>
        /// Name of spell entry 282, returned unformatted.
        /// </summary>
        private static string pullk_name_spell282(int rl)
        {
            return MasterSpellObject.master_spell_list[282].name;
        }
        /// <summary>
        /// Component 1 of spell entry 282, evaluated at rank rl.
        /// </summary>
        private static string pullk_component1_spell282(int rl)
        {
            return UberLibrary.uber_Misc.ToString(
            MasterSpellObject.master_spell_list[282].component_data[1].calculation_function(rl));
        }
        /// <summary>
        /// Speed of bullet entry 205. The duration and knockback pulls that end the file read the
        /// same entry, and none of them depends on rl.
        /// </summary>
        private static string pullk_projectile_velocity_spell282(int rl)
        {
            return UberLibrary.uber_Misc.ToString(
            MasterSpellObject.master_bullet_list[205].base_bullet_speed);
        }
        private static string pullk_projectile_duration_spell282(int rl)
        {
            return UberLibrary.uber_Misc.ToString(
            MasterSpellObject.master_bullet_list[205].duration);
        }
        private static string pullk_knockback_spell282(int rl)
        {
            return UberLibrary.uber_Misc.ToString(
            MasterSpellObject.master_bullet_list[205].base_knockback);
        }
        #endregion
    }
    #endregion
}
