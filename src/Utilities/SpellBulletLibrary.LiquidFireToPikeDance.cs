/*
 * Supplies SpellBulletLibrary with helpers for several spells, grouped one spell after another.
 * Each group has up to three kinds of helper. Text functions look up a fixed entry in
 * MasterSpellObject's master spell, bullet or buff lists and turn one field into a string. A
 * factory builds the matching Spell subclass from an owner, a setup flag and a unique id override.
 * Float functions compute a stat as a straight-line function of the integer rl. Text functions
 * that read fixed base fields ignore rl, while those calling
 * component_data[n].calculation_function(rl) change with it. The lists must already hold entries
 * at every hard-coded index when a text function runs.
 */
using System.Text;
using System.Xml.Serialization;
using Microsoft.Xna.Framework;
using Runers.Objects;
using Runers.Objects.Spells;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;

namespace Runers.Utilities
{
    public partial class SpellBulletLibrary
    {
        //Bullet Generator
        static private string f_bg_spell1_speedtext(int rl)
        {
            // Reads master bullet entry 9 for this group and formats it with
            // UberLibrary.uber_Misc.ToString. rl is accepted only so the signature matches the
            // other text helpers; a base field gives the same text at every rank. The same holds
            // for the other base-field text helpers below.
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_bullet_list[9].base_bullet_speed);
        }
        static private string f_bg_spell1_durationtext(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_bullet_list[9].duration);
        }
        static private string f_bg_spell1_densitytext(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_bullet_list[9].base_density);
        }
        static private string f_bg_spell1_sizetext(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_bullet_list[9].base_bullet_size);
        }
        static private string f_bg_spell1_cooldowntext(int rl)
        {
            // Cooldown text comes from the spell entry (52), not from the bullet entry the stats
            // above use, so moving either entry in its master list changes what this group shows.
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[52].base_cooldown);
        }
        static private string f_bg_spell1_globalcooldowntext(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[52].base_global_cooldown);
        }
        static private string f_bg_spell1_chargeintext(int rl)
        {
            // Unlike the base-field helpers, this one passes rl into component 0's
            // calculation_function, so the displayed charge value follows the rank.
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[52].component_data[0].calculation_function(rl));
        }
        static private string f_bg_spell1_outputpercent(int rl)
        {
            // Component 1's value at this rank goes to
            // RuneModLibrary.ConvertFloatToStringPercentDistance instead of the plain ToString, so
            // it is shown in that helper's percent form.
            return RuneModLibrary.ConvertFloatToStringPercentDistance(MasterSpellObject.master_spell_list[52].component_data[1].calculation_function(rl));
        }
        /// <summary>
        /// Forwards all three arguments unchanged and returns a new Spell_LiquidFire on every call.
        /// No instance is cached or shared between callers.
        /// </summary>
        static private Spell f_bg_spell1Function(Updatable owner, bool setup, int unique_id_override) { return new Spell_LiquidFire(owner, setup, unique_id_override); }
        /// <summary>
        /// Starts at 0.1 and adds 0.02 per rank; rl 5 gives 0.1 + 0.1 = 0.2.
        /// </summary>
        static private float f_bg_spell1_output(int rl) { return .1f + .02f * rl; }
        /// <summary>
        /// Grows slowly at 0.005 per rank; rl 10 gives 0.1 + 0.05 = 0.15.
        /// </summary>
        static private float f_bg_spell1_range(int rl) { return .1f + .005f * rl; }
        /// <summary>
        /// rl 3 gives 1 + 0.6 = 1.6.
        /// </summary>
        static private float f_bg_spell1_speed(int rl) { return 1f + .2f * rl; }
        /// <summary>
        /// rl 4 gives 1 + 0.2 = 1.2.
        /// </summary>
        static private float f_bg_spell1_duration(int rl){return 1f + .05f * rl;}

        /// <summary>
        /// Falls by 0.15 per rank with no clamp. rl 4 gives 1.4, rl 12 gives 0.2 and rl 14 gives
        /// -0.1.
        /// </summary>
        static private float f_bg_spell1_cooldown(int rl) { return 2f - 0.15f * rl; }
        /// <summary>
        /// Uses the same formula as the cooldown above, so both values stay equal at every rank.
        /// </summary>
        static private float f_bg_spell1_globalcooldown(int rl) { return 2f - 0.15f * rl; }
        //Projectile Attack
        static private string f_pa_spell2_nametext(int rl) { return MasterSpellObject.master_spell_list[317].name; }
        /// <summary>
        /// This group reads spell entry 317 and bullet entry 222.
        /// </summary>
        static private string f_pa_spell2_speedtext(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_bullet_list[222].base_bullet_speed); }
        static private string f_pa_spell2_durationtext(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_bullet_list[222].duration); }
        static private string f_pa_spell2_densitytext(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_bullet_list[222].base_density); }
        static private string f_pa_spell2_sizetext(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_bullet_list[222].base_bullet_size); }
        static private string f_pa_spell2_chargeintext(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[317].component_data[0].calculation_function(rl)); }
        static private string f_pa_spell2_globalcooldowntext(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[317].base_global_cooldown); }
        static private string f_pa_spell2_inputtext(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[317].component_data[0].calculation_function(rl)); }
        /// <summary>
        /// Component 1 at this rank, formatted through the percent-distance converter like the
        /// liquid fire output.
        /// </summary>
        static private string f_pa_spell2_outputpercent(int rl) { return RuneModLibrary.ConvertFloatToStringPercentDistance(MasterSpellObject.master_spell_list[317].component_data[1].calculation_function(rl)); }
        /// <summary>
        /// Has no access modifier, which in a C# class still means private, the same as the
        /// explicitly private helpers.
        /// </summary>
        static Spell f_pa_spell2Function(Updatable owner, bool setup, int unique_id_override) { return new Spell_BouncingBoulder(owner, setup, unique_id_override); }
        /// <summary>
        /// rl 4 gives 1 + 0.4 = 1.4.
        /// </summary>
        static private float f_pa_output(int rl) { return 1f + .1f * rl; }
        /// <summary>
        /// rl 10 gives 1 + 0.5 = 1.5.
        /// </summary>
        static private float f_pa_ratio(int rl) { return 1f + .05f * rl; }

        /// <summary>
        /// rl 5 gives 0.4 + 0.2 = 0.6.
        /// </summary>
        static private float f_pa_range(int rl) { return .4f + .04f*rl ; }
        static private float f_pa_speed(int rl) { return .4f + .02f * rl; }
        /// <summary>
        /// The linear value goes through UberLibrary.uber_Misc.Round and is cast back to float. rl
        /// 4 gives exactly 9, so rounding leaves it unchanged.
        /// </summary>
        static private float f_pa_duration(int rl) { return  (float)UberLibrary.uber_Misc.Round(7f + .5f * rl); }
        /// <summary>
        /// Same rounding path with a smaller slope; rl 5 gives 7 + 1 = 8 before rounding.
        /// </summary>
        static private float f_pa_failure(int rl) { return (float)UberLibrary.uber_Misc.Round(7f + .2f * rl); }
        
        /// <summary>
        /// This cooldown grows with rank instead of shrinking: rl 5 gives 0.2 + 0.2 = 0.4.
        /// </summary>
        static private float f_pa_cooldown(int rl) { return .2f + .04f * rl; }
        /// <summary>
        /// Ignores rl and returns 0.21 at every rank.
        /// </summary>
        static private float f_pa_globalcooldown(int rl) { return 0.21f; }
        //Control
        static private string f_ctrl_spell3_nametext(int rl){return MasterSpellObject.master_spell_list[288].name;}
        /// <summary>
        /// The group reads spell entry 288 and two bullet entries: 197 for the spell3 texts and 198
        /// for the spell3b texts.
        /// </summary>
        static private string f_ctrl_spell3_damagetext(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_bullet_list[197].base_damage); }
        static private string f_ctrl_spell3_speedtext(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_bullet_list[197].base_bullet_speed); }
        static private string f_ctrl_spell3_durationtext(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_bullet_list[197].duration); }
        static private string f_ctrl_spell3_densitytext(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_bullet_list[197].base_density); }
        static private string f_ctrl_spell3_sizetext(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_bullet_list[197].base_bullet_size); }
        static private string f_ctrl_spell3_inputtext(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[288].component_data[0].calculation_function(rl)); }
        static private string f_ctrl_spell3b_speedtext(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_bullet_list[198].base_bullet_speed); }
        /// <summary>
        /// The spell3b duration comes from component 3 at this rank, not from bullet 198's duration
        /// field, so it changes with rl while the other spell3b texts do not.
        /// </summary>
        static private string f_ctrl_spell3b_durationtext(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[288].component_data[3].calculation_function(rl)); }
        static private string f_ctrl_spell3b_densitytext(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_bullet_list[198].base_density); }
        static private string f_ctrl_spell3b_sizetext(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_bullet_list[198].base_bullet_size); }
        /// <summary>
        /// Component 1 of spell 288 evaluated at rl.
        /// </summary>
        static private string f_ctrl_spellnewdmg(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[288].component_data[1].calculation_function(rl)); }
        static private string f_ctrl_spell3_cooldowntext(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[288].base_cooldown); }
        static private string f_ctrl_spell3_globalcooldowntext(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[288].base_global_cooldown); }
        /// <summary>
        /// Charge text uses component 2, so components 0 to 3 of entry 288 are each shown by a
        /// different helper in this group.
        /// </summary>
        static private string f_ctrl_spell3_chargeintext(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[288].component_data[2].calculation_function(rl)); }

        /// <summary>
        /// Returns a new Spell_Poltergeist per call with the caller's arguments passed straight
        /// through.
        /// </summary>
        static Spell f_ctrl_spell3Function(Updatable owner, bool setup, int unique_id_override) { return new Spell_Poltergeist(owner, setup, unique_id_override); }
        /// <summary>
        /// rl 10 gives 7 + 3 = 10.
        /// </summary>
        static private float f_ctrl_damage(int rl) { return 7f + .3f * rl; }
        /// <summary>
        /// rl 4 gives 7 + 0.6 = 7.6.
        /// </summary>
        static private float f_ctrl_speed(int rl){return  7f + .15f * rl;}
        static private float f_ctrl_duration(int rl){return  2f + .1f * rl;}
        /// <summary>
        /// Same formula as f_ctrl_duration; rl 10 gives 3 for both.
        /// </summary>
        static private float f_ctrl_thrown_duration(int rl){return 2f + .1f * rl;}

        /// <summary>
        /// Drops 0.01 per rank and reaches 0 at rl 30; rl 10 gives 0.2. The global cooldown below
        /// matches it at every rank.
        /// </summary>
        static private float f_ctrl_cooldown(int rl) { return .3f - .01f * rl; }
        static private float f_ctrl_globalcooldown(int rl) { return .3f - .01f * rl; }

        //Control 2
        static private string f_ctrl_spell4_nametext(int rl){return MasterSpellObject.master_spell_list[297].name;}
        /// <summary>
        /// The group reads spell entry 297 and bullet entries 207 and 206.
        /// </summary>
        static private string f_ctrl_spell4_speedtext(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_bullet_list[207].base_bullet_speed); }
        static private string f_ctrl_spell4_durationtext(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_bullet_list[207].duration); }
        /// <summary>
        /// Text for component 1 of spell 297 at this rank.
        /// </summary>
        static private string f_ctrl_spell4b_speedtext(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[297].component_data[1].calculation_function(rl)); }
        static private string f_ctrl_spell4b_durationtext(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_bullet_list[206].base_bullet_speed); }
        static private string f_ctrl_spell4b_sizetext(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_bullet_list[206].duration); }
        static private string f_ctrl_spell4b_densitytext(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_bullet_list[206].base_bullet_size); }
        static private string f_ctrl_spell4_cooldowntext(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[297].base_cooldown); }
        static private string f_ctrl_spell4_globalcooldowntext(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[297].base_global_cooldown); }
        static private string f_ctrl_spell4_chargeintext(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[297].component_data[2].calculation_function(rl)); }
        /// <summary>
        /// Component 0 of spell 297 evaluated at rl.
        /// </summary>
        static private string f_ctrl_spellnewsize(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[297].component_data[0].calculation_function(rl)); }
        /// <summary>
        /// Builds a new Spell_ChaosSlumber from the three arguments.
        /// </summary>
        static Spell f_ctrl_spell4Function(Updatable owner, bool setup, int unique_id_override) { return new Spell_ChaosSlumber(owner, setup, unique_id_override); }
        /// <summary>
        /// rl 4 gives 5 + 2 = 7.
        /// </summary>
        static private float f_ctrl_size(int rl) { return 5f + .5f * rl; }
        /// <summary>
        /// rl 4 gives 5 + 1 = 6.
        /// </summary>
        static private float f_ctrl_speed2(int rl){return 5f + .25f*rl;}
        /// <summary>
        /// Shrinks with rank: rl 10 gives 1, and rl 20 reaches 0.
        /// </summary>
        static private float f_ctrl_duration2(int rl){return 2f - .1f*rl;}
        /// <summary>
        /// Constant 2 at every rank, unlike the rank-scaled duration above.
        /// </summary>
        static private float f_ctrl_thrown_duration2(int rl){return 2f;}
        /// <summary>
        /// Cooldown falls faster than the global cooldown below. At rl 4 this gives 0.6 while the
        /// global one gives 0.72.
        /// </summary>
        static private float f_ctrl_cooldown2(int rl) { return .8f - .05f * rl; }
        static private float f_ctrl_globalcooldown2(int rl) { return .8f - .02f * rl; }
        //Control 3
        static private string f_ctrl_spell5_nametext(int rl){return MasterSpellObject.master_spell_list[259].name;}
        /// <summary>
        /// Spell entry 259 component 0 at this rank; the b texts below read bullet entry 178.
        /// </summary>
        static private string f_ctrl_spell5_speedtext(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[259].component_data[0].calculation_function(rl)); }
        static private string f_ctrl_spell5b_nametext(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_bullet_list[178].base_bullet_speed); }
        static private string f_ctrl_spell5b_durationtext(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_bullet_list[178].duration); }
        static private string f_ctrl_spell5b_densitytext(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_bullet_list[178].base_density); }
        static private string f_ctrl_spell5b_sizetext(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_bullet_list[178].base_bullet_size); }
        static private string f_ctrl_spell5_cooldowntext(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[259].base_cooldown); }
        static private string f_ctrl_spell5_globalcooldowntext(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[259].base_global_cooldown); }
        /// <summary>
        /// Charge text for this group uses component 1 of spell 259.
        /// </summary>
        static private string f_ctrl_spell5_chargeintext(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[259].component_data[1].calculation_function(rl)); }

        /// <summary>
        /// Component 2 of spell 259 at this rank.
        /// </summary>
        static private string f_ctrl_spellnewsize2(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[259].component_data[2].calculation_function(rl)); }
        /// <summary>
        /// Returns a new Spell_WanderingFlames per call.
        /// </summary>
        static Spell f_ctrl_spell5Function(Updatable owner, bool setup, int unique_id_override) { return new Spell_WanderingFlames(owner, setup, unique_id_override); }
        /// <summary>
        /// rl 5 gives 5 + 1.5 = 6.5. f_ctrl_duration3 uses the same formula and gives the same
        /// value.
        /// </summary>
        static private float f_ctrl_speed3(int rl) { return 5f + .3f * rl; }
        static private float f_ctrl_duration3(int rl) { return 5f + .3f * rl; }
        /// <summary>
        /// Adds 2 per rank against 1 per rank for size3 below; rl 5 gives 35 here and 30 there.
        /// </summary>
        static private float f_ctrl_size2(int rl) { return 25f + 2f * rl; }
        static private float f_ctrl_size3(int rl) { return 25f + 1f * rl; }

        
        //Control 4
        static private string f_ctrl_spell6_nametext(int rl) { return MasterSpellObject.master_spell_list[182].name; }
        /// <summary>
        /// Reads the dot_damage field of buff entry 124, a third master list besides spells and
        /// bullets.
        /// </summary>
        static private string f_ctrl_continued_mods(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_buff_list[124].dot_damage); }
        /// <summary>
        /// Component 1 of spell entry 182 at this rank. The charge text below uses component 0.
        /// </summary>
        static private string f_ctrl_spell6_damagetext(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[182].component_data[1].calculation_function(rl)); }
        static private string f_ctrl_spell6_chargeintext(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[182].component_data[0].calculation_function(rl)); }
        static private string f_ctrl_spell6_cooldowntext(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[182].base_cooldown); }
        static private string f_ctrl_spell6_globalcooldowntext(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[182].base_global_cooldown); }

        /// <summary>
        /// Returns a new Spell_HolyPath per call.
        /// </summary>
        static Spell f_ctrl_spell6Function(Updatable owner, bool setup, int unique_id_override) { return new Spell_HolyPath(owner, setup, unique_id_override); }
        /// <summary>
        /// rl 5 gives 0.5 + 0.3 = 0.8.
        /// </summary>
        static private float f_ctrl_fire_damage(int rl) { return .5f + .06f * rl; }

        /// <summary>
        /// rl 5 gives 0.5 + 0.2 = 0.7.
        /// </summary>
        static private float f_ctrl_continued_damage(int rl) { return .5f + .04f * rl; }
        /// <summary>
        /// rl 4 gives 1.2 + 0.2 = 1.4. The fire duration below gives 1.28 at the same rank.
        /// </summary>
        static private float f_ctrl_secondary_duration(int rl) { return 1.2f + .05f * rl; }
        static private float f_ctrl_fire_duration(int rl) { return 1.2f + .02f * rl; }
        /// <summary>
        /// Falls 0.05 per rank and reaches 0 at rl 20; the fire penalty below follows the identical
        /// formula.
        /// </summary>
        static private float f_ctrl_nonequilibrium(int rl) { return 1.0f - .05f * rl; }
        static private float f_ctrl_fire_penalty(int rl) { return 1.0f - .05f * rl; }
        //Control Unit
        static private string f_ctrl_spell7_nametext(int rl) { return MasterSpellObject.master_spell_list[132].name; }
        /// <summary>
        /// Reads spell entry 132 and bullet entry 83.
        /// </summary>
        static private string f_ctrl_spell7_damagetext(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_bullet_list[83].base_damage); }
        static private string f_ctrl_spell7_speedtext(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_bullet_list[83].base_bullet_speed); }
        static private string f_ctrl_spell7_durationtext(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_bullet_list[83].duration); }
        static private string f_ctrl_spell7_densitytext(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_bullet_list[83].base_density); }
        static private string f_ctrl_spell7_sizetext(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_bullet_list[83].base_bullet_size); }
        /// <summary>
        /// Component 2 of spell 132 at this rank.
        /// </summary>
        static private string f_ctrl_spell7_secondullet_durationtext(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[132].component_data[2].calculation_function(rl)); }
        /// <summary>
        /// Reads base_global_cooldown from spell entry 132.
        /// </summary>
        static private string f_ctrl_spell7_cooldowntext(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[132].base_global_cooldown); }
        /// <summary>
        /// Component 0 of spell 132 evaluated at rl.
        /// </summary>
        static private string f_ctrl_spell7_secondbullet_chargeintext(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[132].component_data[0].calculation_function(rl)); }
        /// <summary>
        /// Component 1 at this rank, shown through the percent-distance converter.
        /// </summary>
        static private string f_ctrl_spell7_outputpercent(int rl) { return RuneModLibrary.ConvertFloatToStringPercentDistance(MasterSpellObject.master_spell_list[132].component_data[1].calculation_function(rl)); }
        /// <summary>
        /// Returns a new Spell_Kindle per call.
        /// </summary>
        static Spell f_ctrl_spell7function(Updatable owner, bool setup, int unique_id_override) { return new Spell_Kindle(owner, setup, unique_id_override); }
        /// <summary>
        /// rl 2 gives 6 + 1 = 7, and the duration below gives the same value.
        /// </summary>
        static private float f_ctrl_firstbullet_speed(int rl) { return 6f + .5f * rl; }
        static private float f_ctrl_firstbullet_duration(int rl) { return 6f + .5f * rl; }
        //Disorientation  
        static private string f_none_nametext(int rl) { return MasterSpellObject.master_spell_list[37].name; }
        /// <summary>
        /// Damage text uses component 0 of spell entry 37 at this rank. The bullet texts below read
        /// bullet entry 8.
        /// </summary>
        static private string f_none_spell8_damagetext(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[37].component_data[0].calculation_function(rl)); }
        static private string f_none_spell8_speedtext(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_bullet_list[8].base_bullet_speed); }
        static private string f_none_spell8_durationtext(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_bullet_list[8].duration); }
        static private string f_none_spell8_densitytext(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_bullet_list[8].base_density); }
        static private string f_none_spell8_sizetext(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_bullet_list[8].base_bullet_size); }
        static private string f_none_cooldowntext(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[37].base_cooldown); }
        static private string f_none_globalcooldowntext(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[37].base_global_cooldown); }
        /// <summary>
        /// Reads dot_duration from buff entry 20, so the shown debuff length does not depend on rl.
        /// </summary>
        static private string f_none_debuff_durationtext(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_buff_list[20].dot_duration); }
        /// <summary>
        /// Returns a new Spell_BlackWind per call.
        /// </summary>
        static Spell f_none_spell8function(Updatable owner, bool setup, int unique_id_override) { return new Spell_BlackWind(owner, setup, unique_id_override); }
        /// <summary>
        /// rl 5 gives 1 + 1 = 2.
        /// </summary>
        static private float f_none_per_unit_damage(int rl) { return 1f + .2f * rl; }
        /// <summary>
        /// rl 5 gives 1 + 0.5 = 1.5.
        /// </summary>
        static private float f_none_splash_output(int rl) { return 1f + .1f * rl; }
        /// <summary>
        /// Same 6 + 0.5·rl formula as the duration below and the Kindle first bullet; rl 4 gives 8.
        /// </summary>
        static private float f_none_speed(int rl) { return 6f + .5f * rl; }
        static private float f_none_duration(int rl) { return 6f + .5f * rl; }
        /// <summary>
        /// rl 3 gives 0.7 + 0.3 = 1.0.
        /// </summary>
        static private float f_none_range_bonus(int rl) { return .7f + .1f * rl; }
        /// <summary>
        /// rl 5 gives 0.7 + 0.1 = 0.8.
        /// </summary>
        static private float f_none_affix_duration(int rl) { return .7f + .02f * rl; }
        //Rune for Disorientation
        static private string f_nonerune_nametext(int rl) { return MasterSpellObject.master_spell_list[318].name; }
        /// <summary>
        /// Component 1 of spell entry 318 at this rank. The charge helper below uses component 2
        /// and the charge-in text uses component 0.
        /// </summary>
        static private string f_nonerune_diffdamage(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[318].component_data[1].calculation_function(rl)); }
        static private string f_nonerune_charge(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[318].component_data[2].calculation_function(rl)); }

        /// <summary>
        /// The bullet texts in this group read bullet entry 223.
        /// </summary>
        static private string f_nonerune_speed(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_bullet_list[223].base_bullet_speed); }
        static private string f_nonerune_duration(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_bullet_list[223].duration); }
        static private string f_nonerune_density(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_bullet_list[223].base_density); }
        /// <summary>
        /// Reads base_cooldown from spell entry 318.
        /// </summary>
        static private string f_nonerune_secondbullet_cooldown(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[318].base_cooldown); }
        static private string f_nonerune_secondbullet_globalcooldown(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[318].base_global_cooldown); }
        /// <summary>
        /// Reads damage_input from buff entry 206; the value does not depend on rl.
        /// </summary>
        static private string f_nonerune_debuff_damagetext(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_buff_list[206].damage_input); }
        static private string f_nonerune_chargeintext(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[318].component_data[0].calculation_function(rl)); }

        /// <summary>
        /// Returns a new Spell_PikeDance per call with the arguments passed straight through.
        /// </summary>
        static Spell f_nonerune_spell9function(Updatable owner, bool setup, int unique_id_override) { return new Spell_PikeDance(owner, setup, unique_id_override); }
        /// <summary>
        /// rl 4 gives 6 + 2 = 8.
        /// </summary>
        static private float f_nonerune_firstbullet_speed(int rl) { return 6f + .5f * rl; }
        static private float f_nonerune_firstbullet_duration(int rl) { return 6f + .5f * rl; }
        /// <summary>
        /// rl 10 gives 0.5 and rl 20 gives 0. The global cooldown below uses the same formula.
        /// </summary>
        static private float f_nonerune_cooldown(int rl) { return 1f - .05f * rl; }
        static private float f_nonerune_globalcooldown(int rl) { return 1f - .05f * rl; }
        /// <summary>
        /// Decreases with rank: rl 10 gives 3 - 1 = 2, reaching 0 at rl 30. The erasure damage
        /// below is identical.
        /// </summary>
        static private float f_nonerune_global_damage(int rl) { return 3f - .1f * rl; }
        static private float f_nonerune_erasure_damage(int rl) { return 3f - .1f * rl; }
        //Rune for Confusion
        static private string f_confusion_nametext(int rl) { return MasterSpellObject.master_spell_list[315].name; }
        /// <summary>
        /// Component 0 of spell entry 315 at this rank. The bullet texts below read bullet entry
        /// 219.
        /// </summary>
        static private string f_confusion_dmg_mult(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[315].component_data[0].calculation_function(rl)); }
        static private string f_confusion_speedtext(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_bullet_list[219].base_bullet_speed); }
        static private string f_confusion_durationtext(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_bullet_list[219].duration); }
        static private string f_confusion_densitytext(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_bullet_list[219].base_density); }
        static private string f_confusion_sizetext(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_bullet_list[219].base_bullet_size); }
        /// <summary>
        /// Component 2 of spell entry 315 evaluated at rl.
        /// </summary>
        static private string f_confusion_charge(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[315].component_data[2].calculation_function(rl)); }
    }
    
}
