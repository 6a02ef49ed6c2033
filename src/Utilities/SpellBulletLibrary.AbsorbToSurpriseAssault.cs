/*
 * Provides the per-spell and per-buff hooks that the spell library wires up: factories that build
 * spell objects, level-scaled float formulas keyed by the rune-level argument rl, and text getters
 * that format values read from the MasterSpellObject tables. The text getters do not compute
 * anything themselves; a Component text getter calls whatever calculation_function is stored in
 * that spell entry's component_data slot at call time, and the other getters format fixed base
 * values from spell, bullet or buff entries. The Room*BuffPowerLevel methods write a level-scaled
 * multiplier or rune penalty into a BuffData and then build its first icon description from the
 * value just written, so the field must be set before the text is built. The Race and Event
 * description methods instead read live values from a Buff and overwrite its first icon
 * description.
 */
using System;
using Runers.Objects;
using UberLibrary;

namespace Runers.Utilities
{
    public partial class SpellBulletLibrary
    {
        
        /// <summary>
        /// Linear in rl: each rune level adds 0.6 to a base of 10, so rl = 5 gives 10 + 3 = 13.
        /// </summary>
        static float AllocateDefenses_Component3(int rl)
        {
            return 10f + 0.6f * rl;
        }

        static float AllocateDefenses_Component3Display(int rl)
        {
            return 10f + 0.6f * rl;
        }

        /// <summary>
        /// Reads the display name from master spell entry 304, the same entry the other
        /// AllocateDefenses text getters read.
        /// </summary>
        static string AllocateDefenses_Name(int rl)
        {
            return MasterSpellObject.master_spell_list[304].name;
        }

        /// <summary>
        /// Formats the result of the calculation_function registered in component slot 2 of entry
        /// 304, evaluated at rl, so the text follows whichever formula is stored there rather than
        /// any formula in this code.
        /// </summary>
        static string AllocateDefenses_Component2Text(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[304].component_data[2].calculation_function(rl));
        }

        /// <summary>
        /// A base value of the entry, so rl does not affect the text.
        /// </summary>
        static string AllocateDefenses_GlobalCooldownText(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[304].base_global_cooldown);
        }

        static string AllocateDefenses_Component0Text(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[304].component_data[0].calculation_function(rl));
        }

        static string AllocateDefenses_Component1Text(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[304].component_data[1].calculation_function(rl));
        }

        static string AllocateDefenses_Component3Text(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[304].component_data[3].calculation_function(rl));
        }

        /// <summary>
        /// Returns the same constant text for every rl.
        /// </summary>
        static string AllocateDefenses_EffectText(int rl)
        {
            return "7";
        }

        /// <summary>
        /// Passes owner, setup and unique_id_override straight through to the Spell_Absorb
        /// constructor and returns the new spell as a Spell.
        /// </summary>
        static Spell CreateAbsorb(Updatable owner, bool setup, int unique_id_override)
        {
            return new Runers.Objects.Spells.Spell_Absorb(owner, setup, unique_id_override);
        }

        /// <summary>
        /// rl = 10 gives 4 + 5 = 9.
        /// </summary>
        static float Absorb_Component0(int rl)
        {
            return 4f + 0.5f * rl;
        }

        static float Absorb_Component0Display(int rl)
        {
            return 4f + 0.4f * rl;
        }

        /// <summary>
        /// rl = 10 gives 5 + 3 = 8.
        /// </summary>
        static float Absorb_Component1(int rl)
        {
            return 5f + 0.3f * rl;
        }

        static float Absorb_Component1Display(int rl)
        {
            return 5f + 0.3f * rl;
        }

        /// <summary>
        /// rl = 10 gives 7 + 3 = 10.
        /// </summary>
        static float Absorb_Component2(int rl)
        {
            return 7f + 0.3f * rl;
        }

        static float Absorb_Component2Display(int rl)
        {
            return 7f + 0.3f * rl;
        }

        /// <summary>
        /// All Absorb spell getters use master spell entry 309; the buff getters below use master
        /// buff entries 200 and 199 instead.
        /// </summary>
        static string Absorb_Name(int rl)
        {
            return MasterSpellObject.master_spell_list[309].name;
        }

        /// <summary>
        /// Formats the entry's base cooldown, so the value is independent of rl.
        /// </summary>
        static string Absorb_CooldownText(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[309].base_cooldown);
        }

        static string Absorb_GlobalCooldownText(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[309].base_global_cooldown);
        }

        /// <summary>
        /// Formats the damage_input field of master buff entry 200; the rl argument is unused.
        /// </summary>
        static string Absorb_DebuffDamageInputText(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_buff_list[200].damage_input);
        }

        /// <summary>
        /// Formats what component slot 1's registered calculation_function returns for rl.
        /// </summary>
        static string Absorb_Component1Text(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[309].component_data[1].calculation_function(rl));
        }

        /// <summary>
        /// The buff entry differs from Absorb_DebuffDamageInputText: this one reads entry 199.
        /// </summary>
        static string Absorb_BuffDamageInputText(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_buff_list[199].damage_input);
        }

        static string Absorb_Component2Text(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[309].component_data[2].calculation_function(rl));
        }

        static string Absorb_Component0Text(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[309].component_data[0].calculation_function(rl));
        }

        /// <summary>
        /// Passes the three arguments unchanged to the Spell_Traveller constructor.
        /// </summary>
        static Spell CreateTraveller(Updatable owner, bool setup, int unique_id_override)
        {
            return new Runers.Objects.Spells.Spell_Traveller(owner, setup, unique_id_override);
        }

        /// <summary>
        /// rl = 4 gives 0.6 + 0.4 = 1.0.
        /// </summary>
        static float Traveller_Component0(int rl)
        {
            return .6f + .1f * rl;
        }

        static float Traveller_Component0Display(int rl)
        {
            return .6f + .1f * rl;
        }

        /// <summary>
        /// rl = 5 gives 6 + 2 = 8.
        /// </summary>
        static float Traveller_Component1(int rl)
        {
            return 6f + .4f * rl;
        }

        static float Traveller_Component1Display(int rl)
        {
            return 6f + .4f * rl;
        }

        /// <summary>
        /// Slope of 0.02 per level, so rl = 5 gives 0.1 + 0.1 = 0.2.
        /// </summary>
        static float Traveller_Component2(int rl)
        {
            return .1f + .02f * rl;
        }

        static float Traveller_Component2Display(int rl)
        {
            return .1f + .02f * rl;
        }

        /// <summary>
        /// Spell getters for Traveller read master spell entry 319, while bullet getters read
        /// master bullet entry 224.
        /// </summary>
        static string Traveller_Name(int rl)
        {
            return MasterSpellObject.master_spell_list[319].name;
        }

        static string Traveller_Component1Text(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[319].component_data[1].calculation_function(rl));
        }

        /// <summary>
        /// Formats the bullet's base speed, so the text does not scale with rl.
        /// </summary>
        static string Traveller_BulletSpeedText(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_bullet_list[224].base_bullet_speed);
        }

        static string Traveller_Component0Text(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[319].component_data[0].calculation_function(rl));
        }

        /// <summary>
        /// Reads base_density from the same bullet entry 224 used for speed and size.
        /// </summary>
        static string Traveller_DensityText(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_bullet_list[224].base_density);
        }

        static string Traveller_BulletSizeText(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_bullet_list[224].base_bullet_size);
        }

        static string Traveller_CooldownText(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[319].base_cooldown);
        }

        static string Traveller_GlobalCooldownText(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[319].base_global_cooldown);
        }

        static string Traveller_Component2Text(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[319].component_data[2].calculation_function(rl));
        }

        /// <summary>
        /// Passes the three arguments unchanged to the Spell_Nerve_Damage constructor.
        /// </summary>
        static Spell CreateNerveDamage(Updatable owner, bool setup, int unique_id_override)
        {
            return new Runers.Objects.Spells.Spell_Nerve_Damage(owner, setup, unique_id_override);
        }

        /// <summary>
        /// rl = 20 gives 5 + 3 = 8.
        /// </summary>
        static float NerveDamage_Component0(int rl)
        {
            return 5f + 0.15f * rl;
        }

        static float NerveDamage_Component0Display(int rl)
        {
            return 5f + 0.15f * rl;
        }

        /// <summary>
        /// rl = 10 gives 0.7 + 0.3 = 1.0.
        /// </summary>
        static float NerveDamage_Component1(int rl)
        {
            return .7f + .03f * rl;
        }

        static float NerveDamage_Component1Display(int rl)
        {
            return .7f + .03f * rl;
        }

        /// <summary>
        /// rl = 10 gives 1.1 + 0.1 = 1.2.
        /// </summary>
        static float NerveDamage_Component2(int rl)
        {
            return 1.1f + .01f * rl;
        }

        static float NerveDamage_Component2Display(int rl)
        {
            return 1.1f + .01f * rl;
        }

        /// <summary>
        /// Spell getters for NerveDamage read master spell entry 321, and bullet getters read
        /// master bullet entry 225.
        /// </summary>
        static string NerveDamage_Name(int rl)
        {
            return MasterSpellObject.master_spell_list[321].name;
        }

        /// <summary>
        /// Formats the base damage of bullet entry 225, independent of rl.
        /// </summary>
        static string NerveDamage_DamageText(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_bullet_list[225].base_damage);
        }

        static string NerveDamage_BulletSpeedText(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_bullet_list[225].base_bullet_speed);
        }

        static string NerveDamage_Component1Text(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[321].component_data[1].calculation_function(rl));
        }

        static string NerveDamage_DensityText(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_bullet_list[225].base_density);
        }

        static string NerveDamage_BulletSizeText(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_bullet_list[225].base_bullet_size);
        }

        static string NerveDamage_CooldownText(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[321].base_cooldown);
        }

        static string NerveDamage_GlobalCooldownText(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[321].base_global_cooldown);
        }

        static string NerveDamage_Component2Text(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[321].component_data[2].calculation_function(rl));
        }

        /// <summary>
        /// Formats what component slot 0's registered calculation_function returns for rl.
        /// </summary>
        static string NerveDamage_Component0Text(int rl)
        {
            return uber_Misc.ToString(MasterSpellObject.master_spell_list[321].component_data[0].calculation_function(rl));
        }

        /// <summary>
        /// Passes the three arguments unchanged to the Spell_Dummy constructor.
        /// </summary>
        static Spell CreateDummy(Updatable owner, bool setup, int unique_id_override)
        {
            return new Runers.Objects.Spells.Spell_Dummy(owner, setup, unique_id_override);
        }

        /// <summary>
        /// Level 1 maps to the 0.9 base because the formula uses level - 1; level 3 gives 0.9 - 0.1
        /// = 0.8, and level 19 brings the multiplier to about 0.
        /// </summary>
        static void RoomMoveSlowBuffPowerLevel(BuffData bd, int level)
        {
            bd.move_speed = .9f - .05f * (level - 1);
            // The description is built from the move_speed just assigned, so it must come after
            // that assignment.
            bd.icon_descriptions[0] = "Slows movement by " + RuneModLibrary.ConvertFloatToStringPercentDistance(bd.move_speed);
        }

        /// <summary>
        /// Level 1 gives 1.05; level 3 gives 1.05 + 0.06 = 1.11.
        /// </summary>
        static void RoomMoveFastBuffPowerLevel(BuffData bd, int level)
        {
            bd.move_speed = 1.05f + .03f * (level - 1);
            bd.icon_descriptions[0] = "Increases movement by " + RuneModLibrary.ConvertFloatToStringPercentDistance(bd.move_speed);
        }

        /// <summary>
        /// Level 1 gives 0.95; level 5 gives 0.95 - 0.12 = 0.83.
        /// </summary>
        static void RoomCooldownDownBuffPowerLevel(BuffData bd, int level)
        {
            bd.cooldown = .95f - .03f * (level - 1);
            bd.icon_descriptions[0] = "Reduces cooldowns by " + RuneModLibrary.ConvertFloatToStringPercentDistance(bd.cooldown);
        }

        /// <summary>
        /// Level 1 gives 1.05; level 3 gives 1.05 + 0.10 = 1.15.
        /// </summary>
        static void RoomCooldownUpBuffPowerLevel(BuffData bd, int level)
        {
            bd.cooldown = 1.05f + .05f * (level - 1);
            bd.icon_descriptions[0] = "Increases cooldowns by " + RuneModLibrary.ConvertFloatToStringPercentDistance(bd.cooldown);
        }

        /// <summary>
        /// Level 1 gives 0.9; level 3 gives 0.9 - 0.14 = 0.76, and from level 14 the value falls
        /// below zero (0.9 - 0.91 = -0.01).
        /// </summary>
        static void RoomBulletDensityDownBuffPowerLevel(BuffData bd, int level)
        {
            bd.bullet_density = .9f - 0.07f * (level - 1);
            bd.icon_descriptions[0] = "Decreases bullet density by " + RuneModLibrary.ConvertFloatToStringPercentDistance(bd.bullet_density);
        }

        /// <summary>
        /// Level 1 gives 1.1; level 4 gives 1.1 + 0.21 = 1.31.
        /// </summary>
        static void RoomBulletDensityUpBuffPowerLevel(BuffData bd, int level)
        {
            bd.bullet_density = 1.1f + .07f * (level - 1);
            bd.icon_descriptions[0] = "Increases bullet density by " + RuneModLibrary.ConvertFloatToStringPercentDistance(bd.bullet_density);
        }

        /// <summary>
        /// Writes the unit density field rather than bullet_density, with the same 1.1 + 0.07 per
        /// level scaling as the bullet version.
        /// </summary>
        static void RoomUnitDensityUpBuffPowerLevel(BuffData bd, int level)
        {
            bd.density = 1.1f + .07f * (level - 1);
            bd.icon_descriptions[0] = "Increases density by " + RuneModLibrary.ConvertFloatToStringPercentDistance(bd.density);
        }

        /// <summary>
        /// Same scaling as the bullet density decrease, but applied to the density field: level 2
        /// gives 0.83.
        /// </summary>
        static void RoomUnitDensityDownBuffPowerLevel(BuffData bd, int level)
        {
            bd.density = .9f - 0.07f * (level - 1);
            bd.icon_descriptions[0] = "Decreases density by " + RuneModLibrary.ConvertFloatToStringPercentDistance(bd.density);
        }

        /// <summary>
        /// Level 1 gives 0.9; level 2 gives 0.83.
        /// </summary>
        static void RoomBulletDurationDownBuffPowerLevel(BuffData bd, int level)
        {
            bd.bullet_duration = .9f - 0.07f * (level - 1);
            bd.icon_descriptions[0] = "Decreases bullet duration by " + RuneModLibrary.ConvertFloatToStringPercentDistance(bd.bullet_duration);
        }

        /// <summary>
        /// Level 1 gives 1.1; level 2 gives 1.17.
        /// </summary>
        static void RoomBulletDurationUpBuffPowerLevel(BuffData bd, int level)
        {
            bd.bullet_duration = 1.1f + .07f * (level - 1);
            bd.icon_descriptions[0] = "Increases bullet duration by " + RuneModLibrary.ConvertFloatToStringPercentDistance(bd.bullet_duration);
        }

        /// <summary>
        /// Level 1 gives 1.1; level 3 gives 1.24.
        /// </summary>
        static void RoomBulletSpeedUpBuffPowerLevel(BuffData bd, int level)
        {
            bd.bullet_speed = 1.1f + .07f * (level - 1);
            bd.icon_descriptions[0] = "Increases bullet speed by " + RuneModLibrary.ConvertFloatToStringPercentDistance(bd.bullet_speed);
        }

        /// <summary>
        /// Level 1 gives 0.9; level 3 gives 0.76.
        /// </summary>
        static void RoomBulletSpeedDownBuffPowerLevel(BuffData bd, int level)
        {
            bd.bullet_speed = .9f - .07f * (level - 1);
            bd.icon_descriptions[0] = "Decreases bullet speed by " + RuneModLibrary.ConvertFloatToStringPercentDistance(bd.bullet_speed);
        }

        /// <summary>
        /// Unlike the multiplier buffs, the penalty is a whole-level reduction equal to level
        /// itself, with no level - 1 offset: level 3 stores -3 in slot 0.
        /// </summary>
        static void RoomWaterRuneBuffPowerLevel(BuffData bd, int level)
        {
            bd.rune_levels[0] = -1 * (level);
            // Negates the stored penalty so the text shows a positive count, for example 3 rather
            // than -3.
            bd.icon_descriptions[0] = "Lowers water rune levels by " + -bd.rune_levels[0];
        }

        /// <summary>
        /// Same pattern as the water rune buff, using rune slot 1.
        /// </summary>
        static void RoomFireRuneBuffPowerLevel(BuffData bd, int level)
        {
            bd.rune_levels[1] = -1 * (level);
            bd.icon_descriptions[0] = "Lowers fire rune levels by " + -bd.rune_levels[1];
        }

        /// <summary>
        /// Same pattern, using rune slot 2.
        /// </summary>
        static void RoomAirRuneBuffPowerLevel(BuffData bd, int level)
        {
            bd.rune_levels[2] = -1 * (level);
            bd.icon_descriptions[0] = "Lowers air rune levels by " + -bd.rune_levels[2];
        }

        /// <summary>
        /// Same pattern, using rune slot 3.
        /// </summary>
        static void RoomEarthRuneBuffPowerLevel(BuffData bd, int level)
        {
            bd.rune_levels[3] = -1 * (level);
            bd.icon_descriptions[0] = "Lowers earth rune levels by " + -bd.rune_levels[3];
        }

        /// <summary>
        /// Same pattern, using rune slot 4.
        /// </summary>
        static void RoomShockRuneBuffPowerLevel(BuffData bd, int level)
        {
            bd.rune_levels[4] = -1 * (level);
            bd.icon_descriptions[0] = "Lowers shock rune levels by " + -bd.rune_levels[4];
        }

        /// <summary>
        /// Same pattern, using rune slot 5.
        /// </summary>
        static void RoomMindRuneBuffPowerLevel(BuffData bd, int level)
        {
            bd.rune_levels[5] = -1 * (level);
            bd.icon_descriptions[0] = "Lowers mind rune levels by " + -bd.rune_levels[5];
        }

        /// <summary>
        /// Same pattern, using rune slot 6.
        /// </summary>
        static void RoomSpeedRuneBuffPowerLevel(BuffData bd, int level)
        {
            bd.rune_levels[6] = -1 * (level);
            bd.icon_descriptions[0] = "Lowers speed rune levels by " + -bd.rune_levels[6];
        }

        /// <summary>
        /// Same pattern, using rune slot 7.
        /// </summary>
        static void RoomDarkRuneBuffPowerLevel(BuffData bd, int level)
        {
            bd.rune_levels[7] = -1 * (level);
            bd.icon_descriptions[0] = "Lowers dark rune levels by " + -bd.rune_levels[7];
        }

        /// <summary>
        /// Same pattern, using rune slot 8.
        /// </summary>
        static void RoomLightRuneBuffPowerLevel(BuffData bd, int level)
        {
            bd.rune_levels[8] = -1 * (level);
            bd.icon_descriptions[0] = "Lowers light rune levels by " + -bd.rune_levels[8];
        }

        /// <summary>
        /// Same pattern, using rune slot 9, the last slot written by these methods.
        /// </summary>
        static void RoomEntropyRuneBuffPowerLevel(BuffData bd, int level)
        {
            bd.rune_levels[9] = -1 * (level);
            bd.icon_descriptions[0] = "Lowers entropy rune levels by " + -bd.rune_levels[9];
        }

        /// <summary>
        /// Reads damage_output from the live Buff rather than from its BuffData, and writes the
        /// text into the BuffData's first description.
        /// </summary>
        static void RaceOrcBuffDescriptions(Buff b)
        {
            b.buff_data.icon_descriptions[0] = "Damage increased by " + RuneModLibrary.ConvertFloatToStringPercentDistance(b.damage_output);
        }

        static void HexBlastBuffDescriptions(Buff b)
        {

        }

        /// <summary>
        /// The wording depends on damage_output: only values strictly above 1 read as an increase,
        /// so exactly 1 is described as a reduction.
        /// </summary>
        static void RaceDwarfBuffDescriptions(Buff b)
        {
            if (b.damage_output > 1f)
            {
                b.buff_data.icon_descriptions[0] = "Damage increased by " + RuneModLibrary.ConvertFloatToStringPercentDistance(b.damage_output);
            }
            else
            {
                b.buff_data.icon_descriptions[0] = "Damage reduced by " + RuneModLibrary.ConvertFloatToStringPercentDistance(b.damage_output);
            }
        }

        static void FlashChillBuffDescriptions(Buff b)
        {
            
        }

        /// <summary>
        /// Formats damage_input as the defense figure.
        /// </summary>
        static void RaceGolemBuffDescriptions(Buff b)
        {
            b.buff_data.icon_descriptions[0] = "Defense increased by " + RuneModLibrary.ConvertFloatToStringPercentDistance(b.damage_input);
        }

        /// <summary>
        /// Joins the bullet speed and bullet size lines with Environment.NewLine, so both lines
        /// share description slot 0.
        /// </summary>
        static void RaceDemonBuffDescriptions(Buff b)
        {
            b.buff_data.icon_descriptions[0] = "Bullet speed increased by " + RuneModLibrary.ConvertFloatToStringPercentDistance(b.bullet_speed) + Environment.NewLine +
                "Bullet size increased by " + RuneModLibrary.ConvertFloatToStringPercentDistance(b.bullet_size);
        }

        /// <summary>
        /// The damage figure uses the global Globals.current_level at the time this runs, so level
        /// 4 shows "Deals 9 damage"; the text is not refreshed if the level changes later.
        /// </summary>
        static void RaceEfreetBuffDescriptions(Buff b)
        {
            b.buff_data.icon_descriptions[0] = "Deals " + (5 + Globals.current_level) + " damage over 3 seconds on touch";
        }

        static void GeocurseBuffDescriptions(Buff b)
        {

        }

        /// <summary>
        /// Builds three lines in one description from move_speed, damage_input and bullet_density.
        /// </summary>
        static void RaceCentaurBuffDescriptions(Buff b) 
        {
            b.buff_data.icon_descriptions[0] = "Movement +" + RuneModLibrary.ConvertFloatToStringPercentDistance(b.move_speed) + Environment.NewLine +
                "Defense +" + RuneModLibrary.ConvertFloatToStringPercentDistance(b.damage_input) + Environment.NewLine +
                "Bullet Density +" + RuneModLibrary.ConvertFloatToStringPercentDistance(b.bullet_density);
        }

        /// <summary>
        /// Passes the three arguments unchanged to the Race_Shade_Spell constructor.
        /// </summary>
        static Spell CreateRaceShade(Updatable owner, bool setup, int unique_id_override)
        {
            return new Runers.Objects.Spells.Race_Shade_Spell(owner, setup, unique_id_override);
        }

        /// <summary>
        /// Besides the text, this also sets the buff's classification. A crit_damage_output above 1
        /// marks the buff as a Buff, and anything else marks it as a Debuff, so the category can
        /// change each time this runs.
        /// </summary>
        static void RaceSerpentfolkBuffDescriptions(Buff b)
        {
            if (b.crit_damage_output > 1f){
                b.buff_data.buffType = Enums.BuffType.Buff;
                // Crit chance is formatted with the flat formatter, while crit damage uses the
                // percent formatter.
                b.buff_data.icon_descriptions[0] = "Crit chance increased by " + RuneModLibrary.ConvertFloatToStringFlatDistance(b.crit_chance) + Environment.NewLine +
                    "Crit damage increased by " + RuneModLibrary.ConvertFloatToStringPercentDistance(b.crit_damage_output);
            }
            else {
                b.buff_data.buffType = Enums.BuffType.Debuff;
                b.buff_data.icon_descriptions[0] = "Damage reduced by " + RuneModLibrary.ConvertFloatToStringPercentDistance(b.damage_output);
            }
        }

        /// <summary>
        /// Passes the three arguments unchanged to the Trait_Excess_Energy_Spell constructor.
        /// </summary>
        static Spell CreateTraitExcessEnergy(Updatable owner, bool setup, int unique_id_override)
        {
            return new Runers.Objects.Spells.Trait_Excess_Energy_Spell(owner, setup, unique_id_override);
        }

        /// <summary>
        /// Although the text says all rune levels, only rune slot 0 is read, negated to show a
        /// positive count.
        /// </summary>
        static void EventStasisBuffDescriptions(Buff b)
        {
            b.buff_data.icon_descriptions[0] = "All rune levels reduced by " + (-b.buff_data.rune_levels[0]);
        }

        /// <summary>
        /// Builds a Surprise_Assault_Spell from the Runers.Objects namespace, not
        /// Runers.Objects.Spells like the other factories here.
        /// </summary>
        static Spell CreateEventSurpriseAssault(Updatable owner, bool setup, int unique_id_override)
        {
            return new Runers.Objects.Surprise_Assault_Spell(owner, setup, unique_id_override);
        }
    }
}
