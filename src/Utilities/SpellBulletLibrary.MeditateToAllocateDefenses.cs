/*
 * Provides per-spell helpers inside the partial SpellBulletLibrary class: a factory that builds
 * each spell object, formulas that scale with rl, and helpers that turn stored data into display
 * text. Each formula is linear in rl, a base value plus or minus a fixed step per level. Each
 * comes in a plain form and a Display form, and the two return identical values here. The text
 * helpers read fixed entries of MasterSpellObject's spell, bullet and buff lists. Each one formats
 * a single stored field, or a component delegate evaluated at rl, as a string. They index those
 * lists directly, so the lists must be filled before any text helper runs.
 */
namespace Runers.Utilities
{
    public partial class SpellBulletLibrary
    {
        /// <summary>
        /// Passes owner, setup and unique_id_override unchanged to the Spell_Meditate constructor
        /// and returns the new object typed as the base Spell; each Create method below has this
        /// same shape for its own spell class.
        /// </summary>
        private static Runers.Objects.Spell CreateMeditate(Runers.Objects.Updatable owner, bool setup, int unique_id_override)
        {
            return new Runers.Objects.Spells.Spell_Meditate(owner, setup, unique_id_override);
        }

        private static void Meditate_OnBuff(Runers.Objects.Buff b)
        {
        }

        /// <summary>
        /// Rises 0.05 per level from 1.4: rl 0 gives 1.4, rl 4 gives 1.6 and rl 10 gives 1.9. A
        /// negative rl drops the result below the base, since the input is not clamped.
        /// </summary>
        private static float Meditate_Component0(int rl)
        {
            return 1.4f + 0.05f * rl;
        }

        /// <summary>
        /// Uses the same formula as Meditate_Component0, so the computed and displayed values agree
        /// at every rl; a change to one must be copied to the other or the two will drift apart.
        /// </summary>
        private static float Meditate_Component0Display(int rl)
        {
            return 1.4f + 0.05f * rl;
        }

        /// <summary>
        /// Falls 0.02 per level from 0.7: rl 5 gives 0.6 and rl 10 gives 0.5. It reaches zero at rl
        /// 35 and goes negative above that, because no lower bound is applied.
        /// </summary>
        private static float Meditate_Component1(int rl)
        {
            return 0.7f - 0.02f * rl;
        }

        /// <summary>
        /// Returns exactly what Meditate_Component1 returns for the same rl.
        /// </summary>
        private static float Meditate_Component1Display(int rl)
        {
            return 0.7f - 0.02f * rl;
        }

        /// <summary>
        /// Ignores rl and returns the stored name of spell entry 272, which every Meditate text
        /// helper reads. The list must already be populated, or the index access throws.
        /// </summary>
        private static string Meditate_Name(int rl)
        {
            return Runers.Objects.MasterSpellObject.master_spell_list[272].name;
        }

        /// <summary>
        /// Evaluates the calculation_function delegate held in component_data[1] of entry 272 at
        /// rl, rather than calling Meditate_Component1 here, so the text follows whatever formula
        /// that entry holds. It then formats the float with uber_Misc.ToString.
        /// </summary>
        private static string Meditate_Component1Text(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[272].component_data[1].calculation_function(rl));
        }

        /// <summary>
        /// Reads the stored base_global_cooldown, which does not take rl into account, so the text
        /// is the same at every level.
        /// </summary>
        private static string Meditate_GlobalCooldownText(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[272].base_global_cooldown);
        }

        /// <summary>
        /// Reads entry 176 of master_buff_list, a list separate from the spell list, and formats
        /// its fixed buff_duration.
        /// </summary>
        private static string Meditate_BuffDurationText(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_buff_list[176].buff_duration);
        }

        /// <summary>
        /// Produces the same string as Meditate_Component1Text for any rl, because both evaluate
        /// component 1 of entry 272.
        /// </summary>
        private static string Meditate_Component1Text2(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[272].component_data[1].calculation_function(rl));
        }

        /// <summary>
        /// Follows the same pattern as the component 1 text, evaluating component_data[0] of entry
        /// 272 at rl.
        /// </summary>
        private static string Meditate_Component0Text(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[272].component_data[0].calculation_function(rl));
        }

        /// <summary>
        /// Reads buff entry 177, the one after the entry used by Meditate_BuffDurationText, and
        /// formats its duration without regard to rl.
        /// </summary>
        private static string Meditate_SecondBuffDurationText(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_buff_list[177].buff_duration);
        }

        /// <summary>
        /// Builds a Spell_Carapace from the three arguments, passed on unchanged.
        /// </summary>
        private static Runers.Objects.Spell CreateCarapace(Runers.Objects.Updatable owner, bool setup, int unique_id_override)
        {
            return new Runers.Objects.Spells.Spell_Carapace(owner, setup, unique_id_override);
        }

        /// <summary>
        /// Drops 0.02 per level from 0.95: rl 0 gives 0.95 and rl 10 gives 0.75. It crosses zero
        /// between rl 47 and 48 and is not clamped.
        /// </summary>
        private static float Carapace_Component0(int rl)
        {
            return 0.95f - 0.02f * rl;
        }

        /// <summary>
        /// Identical to Carapace_Component0 for every rl.
        /// </summary>
        private static float Carapace_Component0Display(int rl)
        {
            return 0.95f - 0.02f * rl;
        }

        /// <summary>
        /// Loses one per level from 30: rl 5 gives 25, rl 30 gives 0 and rl 31 gives -1, since the
        /// result has no floor.
        /// </summary>
        private static float Carapace_Component1(int rl)
        {
            return 30f - 1f * rl;
        }

        /// <summary>
        /// Mirrors Carapace_Component1.
        /// </summary>
        private static float Carapace_Component1Display(int rl)
        {
            return 30f - 1f * rl;
        }

        /// <summary>
        /// Every Carapace text helper that reads a spell entry uses entry 276; this one returns
        /// that entry's stored name and ignores rl.
        /// </summary>
        private static string Carapace_Name(int rl)
        {
            return Runers.Objects.MasterSpellObject.master_spell_list[276].name;
        }

        /// <summary>
        /// Evaluates the component 1 delegate of entry 276 at rl and formats the resulting float.
        /// </summary>
        private static string Carapace_Component1Text(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[276].component_data[1].calculation_function(rl));
        }

        /// <summary>
        /// The global cooldown is fixed per entry and not scaled by rl.
        /// </summary>
        private static string Carapace_GlobalCooldownText(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[276].base_global_cooldown);
        }

        /// <summary>
        /// Evaluates the component 0 delegate of entry 276 at rl and formats it.
        /// </summary>
        private static string Carapace_Component0Text(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[276].component_data[0].calculation_function(rl));
        }

        /// <summary>
        /// Returns a literal instead of reading a master list, so this text stays the same whatever
        /// the buff entries hold.
        /// </summary>
        private static string Carapace_BuffNameText(int rl)
        {
            return "BiteProof";
        }

        /// <summary>
        /// Reads the fixed duration of buff entry 180.
        /// </summary>
        private static string Carapace_BuffDurationText(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_buff_list[180].buff_duration);
        }

        /// <summary>
        /// Builds a Spell_Mass_Blaster from the arguments, passed on unchanged.
        /// </summary>
        private static Runers.Objects.Spell CreateMassBlaster(Runers.Objects.Updatable owner, bool setup, int unique_id_override)
        {
            return new Runers.Objects.Spells.Spell_Mass_Blaster(owner, setup, unique_id_override);
        }

        /// <summary>
        /// Adds 0.5 per level to 3: rl 2 gives 4 and rl 10 gives 8.
        /// </summary>
        private static float MassBlaster_Component0(int rl)
        {
            return 3f + 0.5f * rl;
        }

        /// <summary>
        /// Same value as MassBlaster_Component0 at every rl.
        /// </summary>
        private static float MassBlaster_Component0Display(int rl)
        {
            return 3f + 0.5f * rl;
        }

        /// <summary>
        /// Adds 10 per level to 133: rl 0 gives 133 and rl 5 gives 183.
        /// </summary>
        private static float MassBlaster_Component1(int rl)
        {
            return 133f + 10f * rl;
        }

        /// <summary>
        /// Same value as MassBlaster_Component1.
        /// </summary>
        private static float MassBlaster_Component1Display(int rl)
        {
            return 133f + 10f * rl;
        }

        /// <summary>
        /// Adds 0.5 per level to 2: rl 2 gives 3 and rl 10 gives 7. It uses the same step as
        /// component 0, so the two always differ by 1.
        /// </summary>
        private static float MassBlaster_Component2(int rl)
        {
            return 2f + 0.5f * rl;
        }

        /// <summary>
        /// Same value as MassBlaster_Component2.
        /// </summary>
        private static float MassBlaster_Component2Display(int rl)
        {
            return 2f + 0.5f * rl;
        }

        /// <summary>
        /// The MassBlaster text helpers read spell entry 280 and bullet entry 192; this one returns
        /// the spell's stored name.
        /// </summary>
        private static string MassBlaster_Name(int rl)
        {
            return Runers.Objects.MasterSpellObject.master_spell_list[280].name;
        }

        /// <summary>
        /// Reads base_damage of entry 192 in master_bullet_list. The value is fixed per entry, so
        /// rl has no effect on it.
        /// </summary>
        private static string MassBlaster_DamageText(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_bullet_list[192].base_damage);
        }

        /// <summary>
        /// Evaluates the component 1 delegate of entry 280 at rl.
        /// </summary>
        private static string MassBlaster_Component1Text(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[280].component_data[1].calculation_function(rl));
        }

        /// <summary>
        /// Reads the fixed duration of bullet entry 192.
        /// </summary>
        private static string MassBlaster_DurationText(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_bullet_list[192].duration);
        }

        /// <summary>
        /// Evaluates the component 0 delegate of entry 280 at rl.
        /// </summary>
        private static string MassBlaster_Component0Text(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[280].component_data[0].calculation_function(rl));
        }

        /// <summary>
        /// Adds the results of components 0 and 2 of entry 280 before formatting, so one combined
        /// number is shown instead of two. For example, delegate results of 4 and 3 give the string
        /// for 7.
        /// </summary>
        private static string MassBlaster_Component0And2Text(int rl)
        {
            // Holds the component 0 entry in a local; component 2 is reached through the full list
            // path on the next line.
            SpellData.ComponentData a = Runers.Objects.MasterSpellObject.master_spell_list[280].component_data[0];
            return UberLibrary.uber_Misc.ToString(a.calculation_function(rl) + Runers.Objects.MasterSpellObject.master_spell_list[280].component_data[2].calculation_function(rl));
        }

        /// <summary>
        /// Reads the fixed base_bullet_size of bullet entry 192.
        /// </summary>
        private static string MassBlaster_BulletSizeText(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_bullet_list[192].base_bullet_size);
        }

        /// <summary>
        /// Reads base_cooldown, a field distinct from the base_global_cooldown read by the next
        /// helper.
        /// </summary>
        private static string MassBlaster_CooldownText(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[280].base_cooldown);
        }

        /// <summary>
        /// Fixed per entry and independent of rl.
        /// </summary>
        private static string MassBlaster_GlobalCooldownText(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[280].base_global_cooldown);
        }

        /// <summary>
        /// Builds a Spell_Degradation from the arguments, passed on unchanged.
        /// </summary>
        private static Runers.Objects.Spell CreateDegradation(Runers.Objects.Updatable owner, bool setup, int unique_id_override)
        {
            return new Runers.Objects.Spells.Spell_Degradation(owner, setup, unique_id_override);
        }

        /// <summary>
        /// Falls 0.1 per level from 7: rl 10 gives 6, and rl 70 gives 0.
        /// </summary>
        private static float Degradation_Component0(int rl)
        {
            return 7f - 0.1f * rl;
        }

        /// <summary>
        /// Same value as Degradation_Component0.
        /// </summary>
        private static float Degradation_Component0Display(int rl)
        {
            return 7f - 0.1f * rl;
        }

        /// <summary>
        /// Rises 0.1 per level from 7, mirroring component 0. At rl 10 it gives 8 against component
        /// 0's 6, so the gap grows by 0.2 per level.
        /// </summary>
        private static float Degradation_Component1(int rl)
        {
            return 7f + 0.1f * rl;
        }

        /// <summary>
        /// Same value as Degradation_Component1.
        /// </summary>
        private static float Degradation_Component1Display(int rl)
        {
            return 7f + 0.1f * rl;
        }

        /// <summary>
        /// Starts at zero and rises 0.015 per level: rl 10 gives 0.15 and rl 20 gives 0.3.
        /// </summary>
        private static float Degradation_Component2(int rl)
        {
            return 0f + 0.015f * rl;
        }

        /// <summary>
        /// Same value as Degradation_Component2.
        /// </summary>
        private static float Degradation_Component2Display(int rl)
        {
            return 0f + 0.015f * rl;
        }

        /// <summary>
        /// The Degradation helpers read spell entry 289 and buff entries 186 and 187; this one
        /// returns the spell's name.
        /// </summary>
        private static string Degradation_Name(int rl)
        {
            return Runers.Objects.MasterSpellObject.master_spell_list[289].name;
        }

        /// <summary>
        /// Reads the fixed base_cooldown of entry 289.
        /// </summary>
        private static string Degradation_CooldownText(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[289].base_cooldown);
        }

        /// <summary>
        /// Reads the fixed base_global_cooldown of entry 289.
        /// </summary>
        private static string Degradation_GlobalCooldownText(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[289].base_global_cooldown);
        }

        /// <summary>
        /// Subtracts component 2 of entry 289, evaluated at rl, from the stored fizzle_chance of
        /// buff 187, so the shown value falls as rl rises. For example, a fizzle_chance of 0.5 and
        /// a component result of 0.15 give 0.35. Nothing keeps the result from going below zero.
        /// </summary>
        private static string Degradation_ReducedFizzleChanceText(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_buff_list[187].fizzle_chance - Runers.Objects.MasterSpellObject.master_spell_list[289].component_data[2].calculation_function(rl));
        }

        /// <summary>
        /// Adds the same component 2 result to the stored fizzle_chance of buff 186, the opposite
        /// of the reduced text. A stored 0.5 and a component result of 0.15 give 0.65.
        /// </summary>
        private static string Degradation_IncreasedFizzleChanceText(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_buff_list[186].fizzle_chance + Runers.Objects.MasterSpellObject.master_spell_list[289].component_data[2].calculation_function(rl));
        }

        /// <summary>
        /// Evaluates the component 0 delegate of entry 289 at rl.
        /// </summary>
        private static string Degradation_Component0Text(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[289].component_data[0].calculation_function(rl));
        }

        /// <summary>
        /// Evaluates the component 1 delegate of entry 289 at rl.
        /// </summary>
        private static string Degradation_Component1Text(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[289].component_data[1].calculation_function(rl));
        }

        /// <summary>
        /// Builds a Spell_Agony from the arguments, passed on unchanged.
        /// </summary>
        private static Runers.Objects.Spell CreateAgony(Runers.Objects.Updatable owner, bool setup, int unique_id_override)
        {
            return new Runers.Objects.Spells.Spell_Agony(owner, setup, unique_id_override);
        }

        /// <summary>
        /// Rises 0.03 per level from 0.5: rl 10 gives 0.8.
        /// </summary>
        private static float Agony_Component0(int rl)
        {
            return 0.5f + 0.03f * rl;
        }

        private static float Agony_Component0Display(int rl)
        {
            return 0.5f + 0.03f * rl;
        }

        /// <summary>
        /// Rises 0.005 per level from 0.05: rl 10 gives 0.1, double the base.
        /// </summary>
        private static float Agony_Component1(int rl)
        {
            return 0.05f + 0.005f * rl;
        }

        private static float Agony_Component1Display(int rl)
        {
            return 0.05f + 0.005f * rl;
        }

        /// <summary>
        /// Rises 0.1 per level from 4: rl 10 gives 5.
        /// </summary>
        private static float Agony_Component2(int rl)
        {
            return 4f + 0.1f * rl;
        }

        private static float Agony_Component2Display(int rl)
        {
            return 4f + 0.1f * rl;
        }

        /// <summary>
        /// The Agony helpers read spell entry 290, bullet entry 199 and buff entry 188; this one
        /// returns the spell's name.
        /// </summary>
        private static string Agony_Name(int rl)
        {
            return Runers.Objects.MasterSpellObject.master_spell_list[290].name;
        }

        /// <summary>
        /// Reads the fixed base_damage of bullet entry 199.
        /// </summary>
        private static string Agony_DamageText(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_bullet_list[199].base_damage);
        }

        /// <summary>
        /// Reads the fixed base_bullet_speed of bullet entry 199.
        /// </summary>
        private static string Agony_BulletSpeedText(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_bullet_list[199].base_bullet_speed);
        }

        /// <summary>
        /// Evaluates the component 0 delegate of entry 290 at rl.
        /// </summary>
        private static string Agony_Component0Text(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[290].component_data[0].calculation_function(rl));
        }

        /// <summary>
        /// Reads the fixed base_cooldown of entry 290.
        /// </summary>
        private static string Agony_CooldownText(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[290].base_cooldown);
        }

        /// <summary>
        /// Reads the fixed base_global_cooldown of entry 290.
        /// </summary>
        private static string Agony_GlobalCooldownText(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[290].base_global_cooldown);
        }

        /// <summary>
        /// Formats the cooldown of buff 188 with RuneModLibrary.ConvertFloatToStringPercentDistance
        /// instead of uber_Misc.ToString, so this string follows that helper's format rather than
        /// the one used elsewhere in the file.
        /// </summary>
        private static string Agony_BuffCooldownText(int rl)
        {
            return RuneModLibrary.ConvertFloatToStringPercentDistance(Runers.Objects.MasterSpellObject.master_buff_list[188].cooldown);
        }

        /// <summary>
        /// Uses the same RuneModLibrary formatter for the result of the component 1 delegate at rl.
        /// </summary>
        private static string Agony_Component1Text(int rl)
        {
            return RuneModLibrary.ConvertFloatToStringPercentDistance(Runers.Objects.MasterSpellObject.master_spell_list[290].component_data[1].calculation_function(rl));
        }

        /// <summary>
        /// Returns to uber_Misc.ToString for component 2, so Agony's three component texts use two
        /// different formats.
        /// </summary>
        private static string Agony_Component2Text(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[290].component_data[2].calculation_function(rl));
        }

        /// <summary>
        /// Builds a Spell_RumblingEarth from the arguments, passed on unchanged.
        /// </summary>
        private static Runers.Objects.Spell CreateRumblingEarth(Runers.Objects.Updatable owner, bool setup, int unique_id_override)
        {
            return new Runers.Objects.Spells.Spell_RumblingEarth(owner, setup, unique_id_override);
        }

        /// <summary>
        /// Rises 0.1 per level from 3: rl 10 gives 4.
        /// </summary>
        private static float RumblingEarth_Component0(int rl)
        {
            return 3f + 0.1f * rl;
        }

        private static float RumblingEarth_Component0Display(int rl)
        {
            return 3f + 0.1f * rl;
        }

        /// <summary>
        /// Loses one per level from 25: rl 25 gives 0, and any higher rl gives a negative value.
        /// </summary>
        private static float RumblingEarth_Component1(int rl)
        {
            return 25f - 1f * rl;
        }

        private static float RumblingEarth_Component1Display(int rl)
        {
            return 25f - 1f * rl;
        }

        /// <summary>
        /// Loses two per level from 20: rl 5 gives 10, rl 10 gives 0 and rl 11 gives -2. It is the
        /// steepest falling formula here.
        /// </summary>
        private static float RumblingEarth_Component2(int rl)
        {
            return 20f - 2f * rl;
        }

        private static float RumblingEarth_Component2Display(int rl)
        {
            return 20f - 2f * rl;
        }

        /// <summary>
        /// The RumblingEarth helpers read spell entry 291 and bullet entry 200; this one returns
        /// the spell's name.
        /// </summary>
        private static string RumblingEarth_Name(int rl)
        {
            return Runers.Objects.MasterSpellObject.master_spell_list[291].name;
        }

        /// <summary>
        /// Evaluates the component 0 delegate of entry 291 at rl.
        /// </summary>
        private static string RumblingEarth_Component0Text(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[291].component_data[0].calculation_function(rl));
        }

        /// <summary>
        /// Reads the fixed range of bullet entry 200.
        /// </summary>
        private static string RumblingEarth_RangeText(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_bullet_list[200].range);
        }

        /// <summary>
        /// Reads the fixed base_bullet_size of bullet entry 200.
        /// </summary>
        private static string RumblingEarth_BulletSizeText(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_bullet_list[200].base_bullet_size);
        }

        /// <summary>
        /// Evaluates the component 1 delegate of entry 291 at rl.
        /// </summary>
        private static string RumblingEarth_Component1Text(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[291].component_data[1].calculation_function(rl));
        }

        /// <summary>
        /// Reads the fixed base_global_cooldown of entry 291.
        /// </summary>
        private static string RumblingEarth_GlobalCooldownText(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[291].base_global_cooldown);
        }

        /// <summary>
        /// Evaluates the component 2 delegate of entry 291 at rl.
        /// </summary>
        private static string RumblingEarth_Component2Text(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[291].component_data[2].calculation_function(rl));
        }

        /// <summary>
        /// Builds a Spell_FairyBall from the arguments, passed on unchanged.
        /// </summary>
        private static Runers.Objects.Spell CreateFairyBall(Runers.Objects.Updatable owner, bool setup, int unique_id_override)
        {
            return new Runers.Objects.Spells.Spell_FairyBall(owner, setup, unique_id_override);
        }

        /// <summary>
        /// Rises 0.3 per level from 5: rl 10 gives 8.
        /// </summary>
        private static float FairyBall_Component0(int rl)
        {
            return 5f + 0.3f * rl;
        }

        private static float FairyBall_Component0Display(int rl)
        {
            return 5f + 0.3f * rl;
        }

        /// <summary>
        /// Rises 7 per level from 140: rl 10 gives 210.
        /// </summary>
        private static float FairyBall_Component1(int rl)
        {
            return 140f + 7f * rl;
        }

        private static float FairyBall_Component1Display(int rl)
        {
            return 140f + 7f * rl;
        }

        /// <summary>
        /// Rises 0.03 per level from 0.4: rl 10 gives 0.7.
        /// </summary>
        private static float FairyBall_Component2(int rl)
        {
            return 0.4f + 0.03f * rl;
        }

        private static float FairyBall_Component2Display(int rl)
        {
            return 0.4f + 0.03f * rl;
        }

        /// <summary>
        /// Rises 0.3 per level from 2: rl 10 gives 5. FairyBall and WildSpirit are the only spells
        /// here with a component 3.
        /// </summary>
        private static float FairyBall_Component3(int rl)
        {
            return 2f + 0.3f * rl;
        }

        private static float FairyBall_Component3Display(int rl)
        {
            return 2f + 0.3f * rl;
        }

        /// <summary>
        /// The FairyBall helpers read spell entry 292 and two bullet entries, 201 and 202; this one
        /// returns the spell's name.
        /// </summary>
        private static string FairyBall_Name(int rl)
        {
            return Runers.Objects.MasterSpellObject.master_spell_list[292].name;
        }

        private static string FairyBall_Component0Text(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[292].component_data[0].calculation_function(rl));
        }

        /// <summary>
        /// Reads the fixed base_bullet_speed of bullet entry 201.
        /// </summary>
        private static string FairyBall_BulletSpeedText(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_bullet_list[201].base_bullet_speed);
        }

        /// <summary>
        /// Reads the fixed duration of bullet entry 201.
        /// </summary>
        private static string FairyBall_DurationText(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_bullet_list[201].duration);
        }

        /// <summary>
        /// Reads the fixed base_density of bullet entry 201.
        /// </summary>
        private static string FairyBall_DensityText(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_bullet_list[201].base_density);
        }

        /// <summary>
        /// Reads the fixed base_bullet_size of bullet entry 201.
        /// </summary>
        private static string FairyBall_BulletSizeText(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_bullet_list[201].base_bullet_size);
        }

        /// <summary>
        /// Evaluates the component 3 delegate of entry 292 at rl.
        /// </summary>
        private static string FairyBall_Component3Text(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[292].component_data[3].calculation_function(rl));
        }

        /// <summary>
        /// Evaluates the component 1 delegate of entry 292 at rl.
        /// </summary>
        private static string FairyBall_Component1Text(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[292].component_data[1].calculation_function(rl));
        }

        /// <summary>
        /// Evaluates the component 2 delegate of entry 292 at rl.
        /// </summary>
        private static string FairyBall_Component2Text(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[292].component_data[2].calculation_function(rl));
        }

        /// <summary>
        /// Switches to bullet entry 202 and formats its density, separate from entry 201's density
        /// above.
        /// </summary>
        private static string FairyBall_SecondBulletDensityText(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_bullet_list[202].base_density);
        }

        /// <summary>
        /// Reads the base_bullet_size of bullet entry 202.
        /// </summary>
        private static string FairyBall_SecondBulletSizeText(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_bullet_list[202].base_bullet_size);
        }

        /// <summary>
        /// Reads the fixed base_cooldown of entry 292.
        /// </summary>
        private static string FairyBall_CooldownText(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[292].base_cooldown);
        }

        /// <summary>
        /// Reads the fixed base_global_cooldown of entry 292.
        /// </summary>
        private static string FairyBall_GlobalCooldownText(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[292].base_global_cooldown);
        }

        /// <summary>
        /// Builds a Spell_WildSpirit from the arguments, passed on unchanged.
        /// </summary>
        private static Runers.Objects.Spell CreateWildSpirit(Runers.Objects.Updatable owner, bool setup, int unique_id_override)
        {
            return new Runers.Objects.Spells.Spell_WildSpirit(owner, setup, unique_id_override);
        }

        /// <summary>
        /// Rises 0.5 per level from 8: rl 10 gives 13.
        /// </summary>
        private static float WildSpirit_Component0(int rl)
        {
            return 8f + 0.5f * rl;
        }

        private static float WildSpirit_Component0Display(int rl)
        {
            return 8f + 0.5f * rl;
        }

        /// <summary>
        /// Rises 0.5 per level from 4, the same step as component 0, so the two stay 4 apart at
        /// every level; rl 10 gives 9.
        /// </summary>
        private static float WildSpirit_Component1(int rl)
        {
            return 4f + 0.5f * rl;
        }

        private static float WildSpirit_Component1Display(int rl)
        {
            return 4f + 0.5f * rl;
        }

        /// <summary>
        /// Rises 0.02 per level from 0.3: rl 10 gives 0.5.
        /// </summary>
        private static float WildSpirit_Component2(int rl)
        {
            return 0.3f + 0.02f * rl;
        }

        private static float WildSpirit_Component2Display(int rl)
        {
            return 0.3f + 0.02f * rl;
        }

        /// <summary>
        /// Rises 0.3 per level from 0.5: rl 10 gives 3.5, seven times the base.
        /// </summary>
        private static float WildSpirit_Component3(int rl)
        {
            return 0.5f + 0.3f * rl;
        }

        private static float WildSpirit_Component3Display(int rl)
        {
            return 0.5f + 0.3f * rl;
        }

        /// <summary>
        /// The WildSpirit helpers read spell entry 293 and bullet entry 203; this one returns the
        /// spell's name.
        /// </summary>
        private static string WildSpirit_Name(int rl)
        {
            return Runers.Objects.MasterSpellObject.master_spell_list[293].name;
        }

        private static string WildSpirit_Component1Text(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[293].component_data[1].calculation_function(rl));
        }

        /// <summary>
        /// Reads the fixed base_bullet_speed of bullet entry 203.
        /// </summary>
        private static string WildSpirit_BulletSpeedText(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_bullet_list[203].base_bullet_speed);
        }

        private static string WildSpirit_Component3Text(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[293].component_data[3].calculation_function(rl));
        }

        private static string WildSpirit_Component0Text(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[293].component_data[0].calculation_function(rl));
        }

        private static string WildSpirit_Component2Text(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[293].component_data[2].calculation_function(rl));
        }

        /// <summary>
        /// Reads the fixed base_cooldown of entry 293.
        /// </summary>
        private static string WildSpirit_CooldownText(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[293].base_cooldown);
        }

        private static string WildSpirit_GlobalCooldownText(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[293].base_global_cooldown);
        }

        /// <summary>
        /// Builds a Spell_Hot_Feet from the arguments, passed on unchanged.
        /// </summary>
        private static Runers.Objects.Spell CreateHotFeet(Runers.Objects.Updatable owner, bool setup, int unique_id_override)
        {
            return new Runers.Objects.Spells.Spell_Hot_Feet(owner, setup, unique_id_override);
        }

        /// <summary>
        /// Rises 0.1 per level from 5: rl 10 gives 6.
        /// </summary>
        private static float HotFeet_Component0(int rl)
        {
            return 5f + 0.1f * rl;
        }

        private static float HotFeet_Component0Display(int rl)
        {
            return 5f + 0.1f * rl;
        }

        /// <summary>
        /// Rises 0.04 per level from 1.2: rl 10 gives 1.6.
        /// </summary>
        private static float HotFeet_Component1(int rl)
        {
            return 1.2f + 0.04f * rl;
        }

        private static float HotFeet_Component1Display(int rl)
        {
            return 1.2f + 0.04f * rl;
        }

        /// <summary>
        /// Rises 2 per level from 30: rl 10 gives 50.
        /// </summary>
        private static float HotFeet_Component2(int rl)
        {
            return 30f + 2f * rl;
        }

        private static float HotFeet_Component2Display(int rl)
        {
            return 30f + 2f * rl;
        }

        /// <summary>
        /// The HotFeet helpers read spell entry 294 and buff entries 190 and 191; this one returns
        /// the spell's name.
        /// </summary>
        private static string HotFeet_Name(int rl)
        {
            return Runers.Objects.MasterSpellObject.master_spell_list[294].name;
        }

        private static string HotFeet_CooldownText(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[294].base_cooldown);
        }

        private static string HotFeet_GlobalCooldownText(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[294].base_global_cooldown);
        }

        private static string HotFeet_Component1Text(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[294].component_data[1].calculation_function(rl));
        }

        /// <summary>
        /// Reads the fixed duration of buff entry 190.
        /// </summary>
        private static string HotFeet_BuffDurationText(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_buff_list[190].buff_duration);
        }

        /// <summary>
        /// Reads the stored move_speed of buff entry 191, a fixed buff field that does not scale
        /// with rl.
        /// </summary>
        private static string HotFeet_SecondBuffMoveSpeedText(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_buff_list[191].move_speed);
        }

        private static string HotFeet_Component0Text(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[294].component_data[0].calculation_function(rl));
        }

        /// <summary>
        /// Reads the duration of buff entry 191, the second buff used by HotFeet.
        /// </summary>
        private static string HotFeet_SecondBuffDurationText(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_buff_list[191].buff_duration);
        }

        private static string HotFeet_Component2Text(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[294].component_data[2].calculation_function(rl));
        }

        /// <summary>
        /// Builds a Spell_Assurance from the arguments, passed on unchanged.
        /// </summary>
        private static Runers.Objects.Spell CreateAssurance(Runers.Objects.Updatable owner, bool setup, int unique_id_override)
        {
            return new Runers.Objects.Spells.Spell_Assurance(owner, setup, unique_id_override);
        }

        /// <summary>
        /// Rises 0.5 per level from 15: rl 10 gives 20.
        /// </summary>
        private static float Assurance_Component0(int rl)
        {
            return 15f + 0.5f * rl;
        }

        private static float Assurance_Component0Display(int rl)
        {
            return 15f + 0.5f * rl;
        }

        /// <summary>
        /// Loses one per level from 30, reaching 0 at rl 30, with no floor below that.
        /// </summary>
        private static float Assurance_Component1(int rl)
        {
            return 30f - 1f * rl;
        }

        private static float Assurance_Component1Display(int rl)
        {
            return 30f - 1f * rl;
        }

        /// <summary>
        /// Rises 0.02 per level from 1.2: rl 10 gives 1.4.
        /// </summary>
        private static float Assurance_Component2(int rl)
        {
            return 1.2f + 0.02f * rl;
        }

        private static float Assurance_Component2Display(int rl)
        {
            return 1.2f + 0.02f * rl;
        }

        /// <summary>
        /// The Assurance helpers read spell entry 295 and buff entry 193; this one returns the
        /// spell's name.
        /// </summary>
        private static string Assurance_Name(int rl)
        {
            return Runers.Objects.MasterSpellObject.master_spell_list[295].name;
        }

        private static string Assurance_Component1Text(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[295].component_data[1].calculation_function(rl));
        }

        private static string Assurance_GlobalCooldownText(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[295].base_global_cooldown);
        }

        private static string Assurance_Component2Text(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[295].component_data[2].calculation_function(rl));
        }

        /// <summary>
        /// Reads a bullet_duration field stored on buff entry 193, taken from the buff list rather
        /// than from master_bullet_list.
        /// </summary>
        private static string Assurance_BulletDurationText(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_buff_list[193].bullet_duration);
        }

        /// <summary>
        /// Shows the fizzle_chance of buff 193 exactly as stored. Unlike the Degradation fizzle
        /// texts, it adds no rl-based component.
        /// </summary>
        private static string Assurance_FizzleChanceText(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_buff_list[193].fizzle_chance);
        }

        private static string Assurance_Component0Text(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Runers.Objects.MasterSpellObject.master_spell_list[295].component_data[0].calculation_function(rl));
        }

        /// <summary>
        /// Builds a Spell_Allocate_Defenses from the arguments, passed on unchanged.
        /// </summary>
        private static Runers.Objects.Spell CreateAllocateDefenses(Runers.Objects.Updatable owner, bool setup, int unique_id_override)
        {
            return new Runers.Objects.Spells.Spell_Allocate_Defenses(owner, setup, unique_id_override);
        }

        /// <summary>
        /// Rises 0.04 per level from 1.9: rl 10 gives 2.3.
        /// </summary>
        private static float AllocateDefenses_Component0(int rl)
        {
            return 1.9f + 0.04f * rl;
        }

        private static float AllocateDefenses_Component0Display(int rl)
        {
            return 1.9f + 0.04f * rl;
        }

        /// <summary>
        /// Falls 0.02 per level from 0.8: rl 10 gives 0.6, and it reaches zero at rl 40.
        /// </summary>
        private static float AllocateDefenses_Component1(int rl)
        {
            return 0.8f - 0.02f * rl;
        }

        private static float AllocateDefenses_Component1Display(int rl)
        {
            return 0.8f - 0.02f * rl;
        }

        /// <summary>
        /// Loses one per level from 30, the same formula as Carapace_Component1 and
        /// Assurance_Component1: rl 30 gives 0.
        /// </summary>
        private static float AllocateDefenses_Component2(int rl)
        {
            return 30f - 1f * rl;
        }

        /// <summary>
        /// Same value as AllocateDefenses_Component2 at every rl.
        /// </summary>
        private static float AllocateDefenses_Component2Display(int rl)
        {
            return 30f - 1f * rl;
        }
    }
}
