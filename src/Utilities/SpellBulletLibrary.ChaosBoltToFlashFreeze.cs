/*
 * Each spell in this group gets static helpers in the partial SpellBulletLibrary: a factory that
 * builds the matching Objects.Spells class, a plain and a Display float formula for each numbered
 * component, and string getters for names and stats. Every formula is linear in the level argument
 * rl, and the two versions of a component may use different slopes. The text getters read the
 * static tables in Objects.MasterSpellObject. Some read a fixed base stat from master_bullet_list
 * or master_spell_list; others call a spell entry's component_data calculation_function with rl.
 * Those tables must be filled before any getter runs, and each spell's indices are repeated in
 * every getter that uses them.
 */
using System.Xml.Serialization;


namespace Runers.Utilities
{
    public partial class SpellBulletLibrary
    {
        /// <summary>
        /// Reads base_cooldown of spell entry 314 and formats it with uber_Misc.ToString; rl is not
        /// used, so every level gets the same text.
        /// </summary>
        private static string CowardsCast_CooldownText(int rl) 
        { 
            return UberLibrary.uber_Misc.ToString
                (Objects.MasterSpellObject.master_spell_list[314].base_cooldown); 
        }
        
        
        /// <summary>
        /// Same pattern as the cooldown getter above, but for base_global_cooldown of entry 314,
        /// and again the same for every rl.
        /// </summary>
        private static string CowardsCast_GlobalCooldownText(int rl) 
        { 
            return UberLibrary.uber_Misc.ToString
                (Objects.MasterSpellObject.master_spell_list[314].base_global_cooldown); 
        }
        
        
        /// <summary>
        /// Runs the calculation function stored on component 1 of entry 314 for level rl, so the
        /// number follows whatever formula that table entry holds rather than one written in this
        /// method.
        /// </summary>
        private static string CowardsCast_Component1Text(int rl) 
        { 
            return UberLibrary.uber_Misc.ToString(Objects.MasterSpellObject.master_spell_list[314].
                component_data[1].calculation_function(rl)); 
        }
        
        
        /// <summary>
        /// Builds a new Spell_ChaosBolt and returns it as the base Objects.Spell; owner, setup and
        /// unique_id_override pass through unchanged to the constructor, and each call makes a
        /// fresh instance.
        /// </summary>
        private static Objects.Spell CreateChaosBolt(Runers.Objects.Updatable owner, bool setup, int unique_id_override)
        {
            return new Objects.Spells.Spell_ChaosBolt(owner, setup, unique_id_override);
        }
        
        
        /// <summary>
        /// Starts at 45 and falls by 3.5 per level: rl 0 gives 45, rl 4 gives 31. Nothing clamps
        /// it, so from rl 13 upward the result is negative (45 - 45.5 = -0.5).
        /// </summary>
        private static float ChaosBolt_Component0(int rl) { return 45f - 3.5f * (float)rl; }
        
        
        /// <summary>
        /// Same base and slope as ChaosBolt_Component0, so the displayed and the used value agree
        /// at every rl.
        /// </summary>
        private static float ChaosBolt_Component0Display(int rl) { return 45f - 3.5f * (float)rl; }
        
        
        /// <summary>
        /// Takes the name from spell entry 45; rl is ignored.
        /// </summary>
        private static string ChaosBolt_Name(int rl) 
        { 
            return Objects.MasterSpellObject.master_spell_list[45].name; 
        }
        
        
        /// <summary>
        /// Spell entry 45 is paired with bullet entry 29 in these getters; damage, speed, duration,
        /// density and size all come from that bullet as fixed base values, the same for every rl.
        /// </summary>
        private static string ChaosBolt_DamageText(int rl) 
        { 
            return UberLibrary.uber_Misc.ToString(Objects.MasterSpellObject.
                master_bullet_list[29].base_damage); 
        }
        
        
        private static string ChaosBolt_BulletSpeedText(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Objects.MasterSpellObject.
                master_bullet_list[29].base_bullet_speed);
        }
        
        
        private static string ChaosBolt_DurationText(int rl) 
        { 
            return UberLibrary.uber_Misc.ToString(Objects.MasterSpellObject.
                master_bullet_list[29].duration); 
        }
        
        
        private static string ChaosBolt_DensityText(int rl) 
        { 
            return UberLibrary.uber_Misc.ToString(Objects.MasterSpellObject.
                master_bullet_list[29].base_density); 
        }
        
        
        private static string ChaosBolt_BulletSizeText(int rl) 
        { 
            return UberLibrary.uber_Misc.ToString(Objects.MasterSpellObject.
                master_bullet_list[29].base_bullet_size); 
        }
        
        
        /// <summary>
        /// Cooldown and global cooldown come from the spell entry, not the bullet entry, and do not
        /// vary with rl.
        /// </summary>
        private static string ChaosBolt_CooldownText(int rl) 
        { 
            return UberLibrary.uber_Misc.ToString
                (Objects.MasterSpellObject.master_spell_list[45].base_cooldown); 
        }
        
        
        private static string ChaosBolt_GlobalCooldownText(int rl) 
        { 
            return UberLibrary.uber_Misc.ToString
                (Objects.MasterSpellObject.master_spell_list[45].base_global_cooldown); 
        }
        
        
        /// <summary>
        /// Calls the calculation function stored on component 0 of spell entry 45 rather than
        /// ChaosBolt_Component0 directly. Whichever function the table holds decides the text.
        /// </summary>
        private static string ChaosBolt_Component0Text(int rl) 
        { 
            return UberLibrary.uber_Misc.ToString(Objects.MasterSpellObject.
                master_spell_list[45].component_data[0].calculation_function(rl)); 
        }
        
        
        /// <summary>
        /// Constructs a Spell_ParticleSpray with the given owner, setup flag and id override and
        /// hands it back typed as Objects.Spell.
        /// </summary>
        private static Objects.Spell CreateParticleSpray(Runers.Objects.Updatable owner, bool setup, int unique_id_override)
        {
            return new Objects.Spells.Spell_ParticleSpray(owner, setup, unique_id_override);
        }
        
        
        private static void ParticleSpray_OnBuff(Objects.Buff b)
        {
        }


        /// <summary>
        /// 35 at rl 0, minus 2.5 per level: rl 6 gives 20. It reaches 0 at rl 14 and goes negative
        /// from rl 15, as nothing clamps it.
        /// </summary>
        private static float ParticleSpray_Component0(int rl) { return 35f - 2.5f * (float)rl; }


        private static float ParticleSpray_Component0Display(int rl) { return 35f - 2.5f * (float)rl; }


        /// <summary>
        /// 0.3 plus 0.03 per level: rl 4 gives 0.42.
        /// </summary>
        private static float ParticleSpray_Component1(int rl) { return .3f + .03f * (float)rl; }


        /// <summary>
        /// The slope here is 0.005 instead of 0.03, so the Display value grows more slowly than the
        /// plain one: at rl 4 it gives 0.32 against 0.42. The two agree only at rl 0.
        /// </summary>
        private static float ParticleSpray_Component1Display(int rl) { return .3f + .005f * (float)rl; }


        /// <summary>
        /// 0.1 plus 0.01 per level: rl 5 gives 0.15.
        /// </summary>
        private static float ParticleSpray_Component2(int rl) { return .1f + .01f * (float)rl; }


        /// <summary>
        /// The Display slope is half the plain one, so rl 5 gives 0.125 here against 0.15 from
        /// ParticleSpray_Component2.
        /// </summary>
        private static float ParticleSpray_Component2Display(int rl) { return .1f + .005f * (float)rl; }


        /// <summary>
        /// Name comes from spell entry 166, the entry all ParticleSpray spell getters read.
        /// </summary>
        private static string ParticleSpray_Name(int rl)
        {
            return Objects.MasterSpellObject.master_spell_list[166].name;
        }


        /// <summary>
        /// Bullet stats for this spell come from bullet entry 103 and are fixed base values,
        /// independent of rl.
        /// </summary>
        private static string ParticleSpray_DamageText(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Objects.MasterSpellObject.
                master_bullet_list[103].base_damage);
        }


        private static string ParticleSpray_BulletSpeedText(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Objects.MasterSpellObject.
                master_bullet_list[103].base_bullet_speed);
        }


        /// <summary>
        /// The text comes from the calculation function stored in component_data[1] of entry 166.
        /// Whether it matches Component1 or Component1Display depends on which function that table
        /// slot holds, and the two differ at any rl above 0.
        /// </summary>
        private static string ParticleSpray_Component1Text(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Objects.MasterSpellObject.
                master_spell_list[166].component_data[1].calculation_function(rl));
        }


        private static string ParticleSpray_DensityText(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Objects.MasterSpellObject.
                master_bullet_list[103].base_density);
        }


        /// <summary>
        /// Same lookup for component 2 of entry 166; the plain and Display formulas differ here
        /// too, so the stored function decides which number appears.
        /// </summary>
        private static string ParticleSpray_Component2Text(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Objects.MasterSpellObject.
                master_spell_list[166].component_data[2].calculation_function(rl));
        }


        private static string ParticleSpray_CooldownText(int rl)
        {
            return UberLibrary.uber_Misc.ToString
                (Objects.MasterSpellObject.master_spell_list[166].base_cooldown);
        }


        private static string ParticleSpray_GlobalCooldownText(int rl)
        {
            return UberLibrary.uber_Misc.ToString
                (Objects.MasterSpellObject.master_spell_list[166].base_global_cooldown);
        }


        /// <summary>
        /// Component 0 text for entry 166; both formulas for component 0 are identical, so the
        /// result is the same whichever one the table holds.
        /// </summary>
        private static string ParticleSpray_Component0Text(int rl)
        {
            return UberLibrary.uber_Misc.ToString
                (Objects.MasterSpellObject.master_spell_list[166].component_data[0].calculation_function(rl));
        }


        /// <summary>
        /// Creates a Spell_Splash from the owner, setup flag and id override and returns it as
        /// Objects.Spell.
        /// </summary>
        private static Objects.Spell CreateSplash(Runers.Objects.Updatable owner, bool setup, int unique_id_override)
        {
            return new Objects.Spells.Spell_Splash(owner, setup, unique_id_override);
        }


        /// <summary>
        /// 3.5 plus 0.3 per level: rl 5 gives 5.0. The Display version below uses the same numbers.
        /// </summary>
        private static float Splash_Component0(int rl) { return 3.5f + .3f * (float)rl; }


        private static float Splash_Component0Display(int rl) { return 3.5f + .3f * (float)rl; }


        /// <summary>
        /// 0.55 plus 0.04 per level: rl 5 gives 0.75, and rl 12 gives 1.03, the first level above
        /// 1.
        /// </summary>
        private static float Splash_Component1(int rl) { return .55f + .04f * (float)rl; }


        private static float Splash_Component1Display(int rl) { return .55f + .04f * (float)rl; }


        /// <summary>
        /// Reads the name of spell entry 46; Splash bullet stats below come from bullet entry 18.
        /// </summary>
        private static string Splash_Name(int rl)
        {
            return Objects.MasterSpellObject.master_spell_list[46].name;
        }


        /// <summary>
        /// Evaluates component 0 of spell entry 46 at level rl through its stored calculation
        /// function and formats the result.
        /// </summary>
        private static string Splash_Component0Text(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Objects.MasterSpellObject.
                master_spell_list[46].component_data[0].calculation_function(rl));
        }


        /// <summary>
        /// Base speed of bullet entry 18, formatted as-is and identical for every rl.
        /// </summary>
        private static string Splash_BulletSpeedText(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Objects.MasterSpellObject.
                master_bullet_list[18].base_bullet_speed);
        }


        private static string Splash_Component1Text(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Objects.MasterSpellObject.
                master_spell_list[46].component_data[1].calculation_function(rl));
        }


        private static string Splash_DensityText(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Objects.MasterSpellObject.
                master_bullet_list[18].base_density);
        }


        private static string Splash_BulletSizeText(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Objects.MasterSpellObject.master_bullet_list[18].
                base_bullet_size);
        }


        /// <summary>
        /// Both cooldown getters read spell entry 46 and ignore rl.
        /// </summary>
        private static string Splash_CooldownText(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Objects.MasterSpellObject.
                master_spell_list[46].base_cooldown);
        }


        private static string Splash_GlobalCooldownText(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Objects.MasterSpellObject.
                master_spell_list[46].base_global_cooldown);
        }


        /// <summary>
        /// Creates a Spell_HellfireEnchantment with the caller's owner, setup flag and id override.
        /// </summary>
        private static Objects.Spell CreateHellfireEnchantment(Runers.Objects.Updatable owner, bool setup, int unique_id_override)
        {
            return new Objects.Spells.Spell_HellfireEnchantment(owner, setup, unique_id_override);
        }


        /// <summary>
        /// 1 plus 0.1 per level: rl 5 gives 1.5.
        /// </summary>
        private static float HellfireEnchantment_Component0(int rl) { return 1f + .1f * (float)rl; }


        /// <summary>
        /// The Display slope is 0.05, half the plain one, so rl 5 shows 1.25 against 1.5.
        /// </summary>
        private static float HellfireEnchantment_Component0Display(int rl) { return 1f + .05f * (float)rl; }


        /// <summary>
        /// Same formulas as component 0: 1 plus 0.1 per level, while the Display version adds 0.05
        /// per level.
        /// </summary>
        private static float HellfireEnchantment_Component1(int rl) { return 1f + .1f * (float)rl; }


        private static float HellfireEnchantment_Component1Display(int rl) { return 1f + .05f * (float)rl; }


        /// <summary>
        /// 5 minus 0.25 per level: rl 4 gives 4. It hits 0 at rl 20 and is negative after that.
        /// </summary>
        private static float HellfireEnchantment_Component2(int rl) { return 5f - .25f * (float)rl; }


        private static float HellfireEnchantment_Component2Display(int rl) { return 5f - .25f * (float)rl; }


        /// <summary>
        /// Hellfire getters read spell entry 283 and bullet entry 194.
        /// </summary>
        private static string HellfireEnchantment_Name(int rl)
        {
            return Objects.MasterSpellObject.master_spell_list[283].name;
        }


        /// <summary>
        /// Formats the result of component 0's stored calculation function for entry 283 at level
        /// rl.
        /// </summary>
        private static string HellfireEnchantment_Component0Text(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Objects.MasterSpellObject.
                master_spell_list[283].component_data[0].calculation_function(rl));
        }


        /// <summary>
        /// Speed, duration and density of bullet entry 194 are base values and do not change with
        /// rl.
        /// </summary>
        private static string HellfireEnchantment_BulletSpeedText(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Objects.MasterSpellObject.
                master_bullet_list[194].base_bullet_speed);
        }


        private static string HellfireEnchantment_DurationText(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Objects.MasterSpellObject.
                master_bullet_list[194].duration);
        }


        private static string HellfireEnchantment_DensityText(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Objects.MasterSpellObject.
                master_bullet_list[194].base_density);
        }


        private static string HellfireEnchantment_Component1Text(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Objects.MasterSpellObject.
                master_spell_list[283].component_data[1].calculation_function(rl));
        }


        /// <summary>
        /// Component 2 text follows entry 283's stored function; both local formulas for component
        /// 2 match, so either gives the same number.
        /// </summary>
        private static string HellfireEnchantment_Component2Text(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Objects.MasterSpellObject.
                master_spell_list[283].component_data[2].calculation_function(rl));
        }


        /// <summary>
        /// Global cooldown of spell entry 283, the same for every rl.
        /// </summary>
        private static string HellfireEnchantment_GlobalCooldownText(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Objects.MasterSpellObject.
                master_spell_list[283].base_global_cooldown);
        }


        /// <summary>
        /// Creates a Spell_HellfireEnchantmentVictim from the caller's owner, setup flag and id
        /// override and returns it as Objects.Spell.
        /// </summary>
        private static Objects.Spell CreateHellfireEnchantmentVictim(Runers.Objects.Updatable owner, bool setup, int unique_id_override)
        {
            return new Objects.Spells.Spell_HellfireEnchantmentVictim(owner, setup, unique_id_override);
        }


        /// <summary>
        /// Constructs a Spell_Flicker with the owner, setup flag and id override passed straight
        /// through.
        /// </summary>
        private static Objects.Spell CreateFlicker(Runers.Objects.Updatable owner, bool setup, int unique_id_override)
        {
            return new Objects.Spells.Spell_Flicker(owner, setup, unique_id_override);
        }


        /// <summary>
        /// 6 plus 0.7 per level: rl 5 gives 9.5.
        /// </summary>
        private static float Flicker_Component0(int rl) { return  6f + .7f * (float)rl; }


        /// <summary>
        /// Display adds only 0.4 per level, so rl 5 shows 8 against 9.5.
        /// </summary>
        private static float Flicker_Component0Display(int rl) { return 6f + .4f * (float)rl; }


        /// <summary>
        /// 1 minus 0.1 per level: rl 3 gives 0.7. It reaches about 0 at rl 10 and goes negative
        /// beyond, with no clamp.
        /// </summary>
        private static float Flicker_Component1(int rl) { return 1f - .1f * (float)rl; }


        private static float Flicker_Component1Display(int rl) { return 1f - .1f * (float)rl; }


        /// <summary>
        /// 11 plus 1 per level: rl 4 gives 15.
        /// </summary>
        private static float Flicker_Component2(int rl) {  return  11f + 1f * (float)rl; }


        /// <summary>
        /// The Display version adds 0.5 per level, so rl 4 shows 13 against 15.
        /// </summary>
        private static float Flicker_Component2Display(int rl) {  return  11f + .5f * (float)rl; }


        /// <summary>
        /// Flicker getters read spell entry 207 and bullet entry 137.
        /// </summary>
        private static string Flicker_Name(int rl)
        {
            return Objects.MasterSpellObject.master_spell_list[207].name;
        }


        private static string Flicker_Component0Text(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Objects.MasterSpellObject.
                master_spell_list[207].component_data[0].calculation_function(rl));
        }


        /// <summary>
        /// Bullet entry 137's base speed; this and the other bullet getters for Flicker ignore rl.
        /// </summary>
        private static string Flicker_BulletSpeedText(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Objects.MasterSpellObject.
                master_bullet_list[137].base_bullet_speed);
        }


        private static string Flicker_DurationText(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Objects.MasterSpellObject.
                master_bullet_list[137].duration);
        }


        private static string Flicker_DensityText(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Objects.MasterSpellObject.
                master_bullet_list[137].base_density);
        }


        private static string Flicker_BulletSizeText(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Objects.MasterSpellObject.master_bullet_list[137].
                base_bullet_size);
        }


        private static string Flicker_CooldownText(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Objects.MasterSpellObject.
                master_spell_list[207].base_cooldown);
        }


        /// <summary>
        /// Component 1 text comes from entry 207's stored calculation function; the plain and
        /// Display formulas for component 1 match, so the number is the same either way.
        /// </summary>
        private static string Flicker_Component1Text(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Objects.MasterSpellObject.
                master_spell_list[207].component_data[1].calculation_function(rl));
        }


        /// <summary>
        /// Component 2 formulas differ by slope, so this text shows whichever one entry 207 stores
        /// in component_data[2].
        /// </summary>
        private static string Flicker_Component2Text(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Objects.MasterSpellObject.
                master_spell_list[207].component_data[2].calculation_function(rl));
        }


        /// <summary>
        /// Returns a new Spell_Hail built from the given owner, setup flag and id override.
        /// </summary>
        private static Objects.Spell CreateHail(Runers.Objects.Updatable owner, bool setup, int unique_id_override)
        {
            return new Objects.Spells.Spell_Hail(owner, setup, unique_id_override);
        }


        /// <summary>
        /// 0.7 plus 0.07 per level: rl 3 gives 0.91.
        /// </summary>
        private static float Hail_Component0(int rl) { return .7f + .07f * (float)rl; }


        /// <summary>
        /// Display uses 0.05 per level, so rl 3 shows 0.85 against 0.91.
        /// </summary>
        private static float Hail_Component0Display(int rl) { return .7f + .05f * (float)rl; }


        /// <summary>
        /// 3 plus 0.19 per level: rl 10 gives 4.9. The Display version is identical.
        /// </summary>
        private static float Hail_Component1(int rl) { return 3f + .19f * (float)rl; }


        private static float Hail_Component1Display(int rl) { return 3f + .19f * (float)rl; }


        /// <summary>
        /// Hail getters read spell entry 48 and bullet entry 19.
        /// </summary>
        private static string Hail_Name(int rl) {
            return Objects.MasterSpellObject.master_spell_list[48].name;
        }


        /// <summary>
        /// Base damage of bullet entry 19, the same text at every rl.
        /// </summary>
        private static string Hail_DamageText(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Objects.MasterSpellObject.
                master_bullet_list[19].base_damage);
        }


        private static string Hail_BulletSpeedText(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Objects.MasterSpellObject.
                master_bullet_list[19].base_bullet_speed);
        }


        private static string Hail_DurationText(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Objects.MasterSpellObject.
                master_bullet_list[19].duration);
        }


        /// <summary>
        /// Evaluates component 1 of spell entry 48 through its stored function at level rl.
        /// </summary>
        private static string Hail_Component1Text(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Objects.MasterSpellObject.
                master_spell_list[48].component_data[1].calculation_function(rl));
        }


        private static string Hail_Component0Text(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Objects.MasterSpellObject.
                master_spell_list[48].component_data[0].calculation_function(rl));
        }


        /// <summary>
        /// Cooldown getters for entry 48 read fixed base values.
        /// </summary>
        private static string Hail_CooldownText(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Objects.MasterSpellObject.master_spell_list[48].
                base_cooldown);
        }


        private static string Hail_GlobalCooldownText(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Objects.MasterSpellObject.master_spell_list[48].
                base_global_cooldown);
        }


        /// <summary>
        /// Builds a Spell_KineticBolt with the owner, setup flag and id override supplied by the
        /// caller.
        /// </summary>
        private static Objects.Spell CreateKineticBolt(Runers.Objects.Updatable owner, bool setup, int unique_id_override)
        {
            return new Objects.Spells.Spell_KineticBolt(owner, setup, unique_id_override);
        }


        /// <summary>
        /// 4.5 plus 0.4 per level: rl 5 gives 6.5; the Display version matches.
        /// </summary>
        private static float KineticBolt_Component0(int rl) {  return 4.5f + .4f * (float)rl; }


        private static float KineticBolt_Component0Display(int rl) { return 4.5f + .4f * (float)rl; }


        /// <summary>
        /// KineticBolt getters read spell entry 42 and bullet entry 15.
        /// </summary>
        private static string KineticBolt_Name(int rl)
        {
            return Objects.MasterSpellObject.master_spell_list[42].name;
        }


        /// <summary>
        /// Component 0 text for entry 42, produced by its stored calculation function at rl.
        /// </summary>
        private static string KineticBolt_Component0Text(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Objects.MasterSpellObject.
                master_spell_list[42].component_data[0].calculation_function(rl));
        }


        /// <summary>
        /// Speed, duration, density and size for KineticBolt are base values of bullet entry 15 and
        /// do not vary with rl.
        /// </summary>
        private static string KineticBolt_BulletSpeedText(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Objects.MasterSpellObject.
                master_bullet_list[15].base_bullet_speed);
        }


        private static string KineticBolt_DurationText(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Objects.MasterSpellObject.
                master_bullet_list[15].duration);
        }


        private static string KineticBolt_DensityText(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Objects.MasterSpellObject.
                master_bullet_list[15].base_density);
        }


        private static string KineticBolt_BulletSizeText(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Objects.MasterSpellObject.
                master_bullet_list[15].base_bullet_size);
        }


        private static string KineticBolt_CooldownText(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Objects.MasterSpellObject.
                master_spell_list[42].base_cooldown);
        }


        private static string KineticBolt_GlobalCooldownText(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Objects.MasterSpellObject.
                master_spell_list[42].base_global_cooldown);
        }


        /// <summary>
        /// Constructs a Spell_Rebound, passing owner, setup flag and id override through, and
        /// returns it as Objects.Spell.
        /// </summary>
        private static Objects.Spell CreateRebound(Runers.Objects.Updatable owner, bool setup, int unique_id_override)
        {
            return new Objects.Spells.Spell_Rebound(owner, setup, unique_id_override);
        }


        /// <summary>
        /// Same formula as KineticBolt_Component0: 4.5 plus 0.4 per level, so rl 5 gives 6.5.
        /// </summary>
        private static float Rebound_Component0(int rl) { return 4.5f + .4f * (float)rl; }


        private static float Rebound_Component0Display(int rl) { return 4.5f + .4f * (float)rl; }


        /// <summary>
        /// 0.5 minus 0.015 per level: rl 10 gives 0.35. It stays positive through rl 33 and is
        /// negative from rl 34.
        /// </summary>
        private static float Rebound_Component1(int rl) { return .5f - .015f * (float)rl; }


        private static float Rebound_Component1Display(int rl) { return .5f - .015f * (float)rl; }


        /// <summary>
        /// Computed in int arithmetic and converted to float on return: rl 3 gives 180 exactly.
        /// </summary>
        private static float Rebound_Component2(int rl) { return 150 + 10 * rl; }


        /// <summary>
        /// Display adds 5 per level instead of 10, so rl 3 shows 165 against 180.
        /// </summary>
        private static float Rebound_Component2Display(int rl) { return 150 + 5 * rl; }


        /// <summary>
        /// Rebound getters read spell entry 224 and bullet entry 151.
        /// </summary>
        private static string Rebound_Name(int rl)
        {
            return Objects.MasterSpellObject.master_spell_list[224].name;
        }


        private static string Rebound_Component0Text(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Objects.MasterSpellObject.
                master_spell_list[224].component_data[0].calculation_function(rl));
        }


        /// <summary>
        /// Component 2 text comes from entry 224's stored function; the two local formulas differ,
        /// so the stored one decides the number.
        /// </summary>
        private static string Rebound_Component2Text(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Objects.MasterSpellObject.
                master_spell_list[224].component_data[2].calculation_function(rl));
        }


        /// <summary>
        /// Duration, density and size of bullet entry 151 are fixed base values.
        /// </summary>
        private static string Rebound_DurationText(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Objects.MasterSpellObject.
                master_bullet_list[151].duration);
        }


        private static string Rebound_DensityText(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Objects.MasterSpellObject.
                master_bullet_list[151].base_density);
        }


        private static string Rebound_BulletSizeText(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Objects.MasterSpellObject.
                master_bullet_list[151].base_bullet_size);
        }


        private static string Rebound_CooldownText(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Objects.MasterSpellObject.
                master_spell_list[224].base_cooldown);
        }


        private static string Rebound_GlobalCooldownText(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Objects.MasterSpellObject.
                master_spell_list[224].base_global_cooldown);
        }


        private static string Rebound_Component1Text(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Objects.MasterSpellObject.
                master_spell_list[224].component_data[1].calculation_function(rl));
        }


        /// <summary>
        /// Creates a Spell_TemporalRepeater from the caller's owner, setup flag and id override.
        /// </summary>
        private static Objects.Spell CreateTemporalRepeater(Runers.Objects.Updatable owner, bool setup, int unique_id_override)
        {
            return new Objects.Spells.Spell_TemporalRepeater(owner, setup, unique_id_override);
        }


        /// <summary>
        /// 2.5 plus 0.2 per level: rl 5 gives 3.5; the Display version is the same.
        /// </summary>
        private static float TemporalRepeater_Component0(int rl) {  return 2.5f + .2f * (float)rl; }


        private static float TemporalRepeater_Component0Display(int rl) {  return 2.5f + .2f * (float)rl; }


        /// <summary>
        /// 20 plus 1 per level: rl 5 gives 25.
        /// </summary>
        private static float TemporalRepeater_Component1(int rl) {  return 20f + 1f * (float)rl; }


        private static float TemporalRepeater_Component1Display(int rl) {  return 20f + 1f * (float)rl; }


        /// <summary>
        /// 4 minus 0.1 per level: rl 10 gives 3. It stays positive up to rl 39.
        /// </summary>
        private static float TemporalRepeater_Component2(int rl) { return 4f - .1f * (float)rl; }


        private static float TemporalRepeater_Component2Display(int rl) { return 4f - .1f * (float)rl; }


        /// <summary>
        /// TemporalRepeater getters read spell entry 250 and bullet entry 169.
        /// </summary>
        private static string TemporalRepeater_Name(int rl)
        {
            return Objects.MasterSpellObject.master_spell_list[250].name;
        }


        /// <summary>
        /// Formats component 0 of entry 250 as computed by its stored calculation function for rl.
        /// </summary>
        private static string TemporalRepeater_Component0Text(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Objects.
                MasterSpellObject.master_spell_list[250].component_data[0].calculation_function(rl));
        }


        /// <summary>
        /// Bullet entry 169 supplies speed, duration, density and size, all base values independent
        /// of rl.
        /// </summary>
        private static string TemporalRepeater_BulletSpeedText(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Objects.
                MasterSpellObject.master_bullet_list[169].base_bullet_speed);
        }


        private static string TemporalRepeater_DurationText(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Objects.
                MasterSpellObject.master_bullet_list[169].duration);
        }


        private static string TemporalRepeater_DensityText(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Objects.
                MasterSpellObject.master_bullet_list[169].base_density);
        }


        private static string TemporalRepeater_BulletSizeText(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Objects.MasterSpellObject.
                master_bullet_list[169].base_bullet_size);
        }


        private static string TemporalRepeater_CooldownText(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Objects.
                MasterSpellObject.master_spell_list[250].base_cooldown);
        }


        private static string TemporalRepeater_GlobalCooldownText(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Objects.
                MasterSpellObject.master_spell_list[250].base_global_cooldown);
        }


        private static string TemporalRepeater_Component1Text(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Objects.
                MasterSpellObject.master_spell_list[250].component_data[1].calculation_function(rl));
        }


        private static string TemporalRepeater_Component2Text(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Objects.
                MasterSpellObject.master_spell_list[250].component_data[2].calculation_function(rl));
        }


        /// <summary>
        /// Returns a fresh Spell_Supernova built with the given owner, setup flag and id override.
        /// </summary>
        private static Objects.Spell CreateSupernova(Runers.Objects.Updatable owner, bool setup, int unique_id_override)
        {
            return new Objects.Spells.Spell_Supernova(owner, setup, unique_id_override);
        }


        /// <summary>
        /// 3 plus 0.6 per level against 3 plus 0.3 for Display: rl 4 gives 5.4 here and 4.2 in the
        /// Display version.
        /// </summary>
        private static float Supernova_Component0(int rl) {  return 3f + .6f * (float)rl; }


        private static float Supernova_Component0Display(int rl) {  return 3f + .3f * (float)rl; }


        /// <summary>
        /// 12 plus 1 per level: rl 10 gives 22, while the Display version below gives 15.
        /// </summary>
        private static float Supernova_Component1(int rl) {  return 12f + 1f * (float)rl; }


        private static float Supernova_Component1Display(int rl) {  return 12f + .3f * (float)rl; }
        
        
        /// <summary>
        /// 20 plus 2 per level: rl 5 gives 30, while the Display version, adding 1 per level, gives
        /// 25.
        /// </summary>
        private static float Supernova_Component2(int rl) {  return 20f + 2f * (float)rl; }


        private static float Supernova_Component2Display(int rl) {  return 20f + 1f * (float)rl; }


        /// <summary>
        /// Supernova getters read only spell entry 139; none of them names a bullet entry.
        /// </summary>
        private static string Supernova_Name(int rl)
        {
            return Objects.MasterSpellObject.master_spell_list[139].name;
        }


        /// <summary>
        /// Component 2 text follows entry 139's stored function, so it matches one of the two
        /// formulas above depending on that table slot.
        /// </summary>
        private static string Supernova_Component2Text(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Objects.
                MasterSpellObject.master_spell_list[139].component_data[2].calculation_function(rl));
        }


        private static string Supernova_Component0Text(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Objects.
                MasterSpellObject.master_spell_list[139].component_data[0].calculation_function(rl));
        }


        private static string Supernova_Component1Text(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Objects.
                MasterSpellObject.master_spell_list[139].component_data[1].calculation_function(rl));
        }


        /// <summary>
        /// Cooldown and global cooldown of entry 139, both unaffected by rl.
        /// </summary>
        private static string Supernova_CooldownText(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Objects.
                MasterSpellObject.master_spell_list[139].base_cooldown);
        }


        private static string Supernova_GlobalCooldownText(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Objects.
                MasterSpellObject.master_spell_list[139].base_global_cooldown);
        }


        /// <summary>
        /// Creates a Spell_FlashFreeze with the caller's owner, setup flag and id override,
        /// returned as Objects.Spell.
        /// </summary>
        private static Objects.Spell CreateFlashFreeze(Runers.Objects.Updatable owner, bool setup, int unique_id_override)
        {
            return new Objects.Spells.Spell_FlashFreeze(owner, setup, unique_id_override);
        }


        /// <summary>
        /// 2 plus 0.2 per level: rl 5 gives 3, while the Display version, adding 0.1 per level,
        /// gives 2.5.
        /// </summary>
        private static float FlashFreeze_Component0(int rl) {  return 2f + .2f * (float)rl; }


        private static float FlashFreeze_Component0Display(int rl) {  return 2f + .1f * (float)rl; }


        /// <summary>
        /// 15 plus 1 per level: rl 5 gives 20; the Display version matches.
        /// </summary>
        private static float FlashFreeze_Component1(int rl) {  return 15f + 1f * (float)rl; }


        private static float FlashFreeze_Component1Display(int rl) {  return 15f + 1f * (float)rl; }


        /// <summary>
        /// 0.7 minus 0.03 per level: rl 5 gives 0.55. rl 23 gives about 0.01, and from rl 24 it is
        /// negative.
        /// </summary>
        private static float FlashFreeze_Component2(int rl) { return .7f - .03f * (float)rl; }


        private static float FlashFreeze_Component2Display(int rl) { return .7f - .03f * (float)rl; }


        /// <summary>
        /// Name of spell entry 133.
        /// </summary>
        private static string FlashFreeze_Name(int rl)
        {
            return Objects.MasterSpellObject.master_spell_list[133].name;
        }


        /// <summary>
        /// Evaluates component 0 of spell entry 133 with its stored calculation function at rl and
        /// formats the result.
        /// </summary>
        private static string FlashFreeze_Component0Text(int rl)
        {
            return UberLibrary.uber_Misc.ToString(Objects.MasterSpellObject.
                master_spell_list[133].component_data[0].calculation_function(rl));
        }
    }
}
