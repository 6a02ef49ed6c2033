/*
 * Private static helpers of the partial SpellBulletLibrary, grouped by spell name. Most groups
 * have a factory that builds the concrete Spell subclass from an owner, a setup flag and an id
 * override. Most also have float formulas that turn a level value rl into a number as a base plus
 * or minus a fixed step per rl. The string helpers read the shared static tables in
 * MasterSpellObject at hard-coded indexes and format the value with uber_Misc.ToString. Because
 * these tables are read at call time, they must be filled at those indexes before any text helper
 * runs. Component texts pass rl to the entry's calculation_function, while name, cooldown and
 * buff-placer texts ignore rl.
 */
namespace Runers.Utilities
{
    using Microsoft.VisualBasic;
    using Microsoft.Xna.Framework;
    using ProjectMercury;
    using ProjectMercury.Emitters;
    using ProjectMercury.Modifiers;
    using Runers;
    using Runers.Objects;
    using Runers.Objects.Spells;
    using System.Runtime.CompilerServices;
    using UberLibrary;

    public partial class SpellBulletLibrary
    {
        /// <summary>
        /// The SteamBlast helpers read master_spell_list at 160 and master_buff_placer_list at
        /// 0x18. This one formats whatever component_data[2]'s calculation_function returns for rl,
        /// so its text changes with rl while the cooldown texts below stay the same.
        /// </summary>
        private static string SteamBlastComponent2Text(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[160].component_data[2].calculation_function(rl));
        }

        private static string SteamBlastComponent0Text(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[160].component_data[0].calculation_function(rl));
        }

        /// <summary>
        /// rl is taken only to fit the shared (int) to string shape of these helpers; the text is
        /// base_cooldown, which is the same for every rl.
        /// </summary>
        private static string SteamBlastCooldownText(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[160].base_cooldown);
        }

        private static string SteamBlastGlobalCooldownText(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[160].base_global_cooldown);
        }

        /// <summary>
        /// The move speed comes from buff placer 0x18, not from the spell's own row, so editing
        /// spell 160 does not change this text.
        /// </summary>
        private static string SteamBlastBuffPlacerMoveSpeedText(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_buff_placer_list[0x18].base_move_speed);
        }

        private static string SteamBlastComponent1Text(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[160].component_data[1].calculation_function(rl));
        }

        /// <summary>
        /// This factory has the (owner, setup, unique_id_override) shape that each Create method
        /// here shares. It passes the three arguments unchanged to the Spell_FreezingRain
        /// constructor and returns the object typed as its Spell base.
        /// </summary>
        private static Spell CreateFreezingRain(Updatable owner, bool setup, int unique_id_override)
        {
            return new Spell_FreezingRain(owner, setup, unique_id_override);
        }

        /// <summary>
        /// The result is linear in rl: 0.4 at rl 0, rising 0.05 per step, so rl 10 gives 0.4 + 0.5
        /// = 0.9. Float math means a product such as 0.05f * 3 may not land exactly on two
        /// decimals.
        /// </summary>
        private static float FreezingRainFormula1(int rl)
        {
            return (0.4f + (0.05f * rl));
        }

        /// <summary>
        /// This holds the same expression as FreezingRainFormula1, so the two return equal values
        /// for any rl.
        /// </summary>
        private static float FreezingRainFormula2(int rl)
        {
            return (0.4f + (0.05f * rl));
        }

        /// <summary>
        /// Formula3 and Formula4 share the base 3 but differ in slope. At rl 5, Formula3 gives 3 +
        /// 1.0 = 4 while Formula4 gives 3 + 0.5 = 3.5.
        /// </summary>
        private static float FreezingRainFormula3(int rl)
        {
            return (3f + (0.2f * rl));
        }

        private static float FreezingRainFormula4(int rl)
        {
            return (3f + (0.1f * rl));
        }

        /// <summary>
        /// The base is 7, with twice the slope of FreezingRainFormula6. At rl 10 this gives 7 + 8 =
        /// 15, and Formula6 gives 7 + 4 = 11.
        /// </summary>
        private static float FreezingRainFormula5(int rl)
        {
            return (7f + (0.8f * rl));
        }

        private static float FreezingRainFormula6(int rl)
        {
            return (7f + (0.4f * rl));
        }

        /// <summary>
        /// The stored name is returned as is and rl is unused. Each FreezingRain text that reads
        /// master_spell_list uses index 0xd9, so all of them move together if that row changes.
        /// </summary>
        private static string FreezingRainNameText(int rl)
        {
            return MasterSpellObject.master_spell_list[0xd9].name;
        }

        private static string FreezingRainComponent1Text(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[0xd9].component_data[1].calculation_function(rl));
        }

        private static string FreezingRainCooldownText(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[0xd9].base_cooldown);
        }

        private static string FreezingRainGlobalCooldownText(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[0xd9].base_global_cooldown);
        }

        /// <summary>
        /// The buff-placer move speed comes from master_buff_placer_list at 0x23.
        /// FreezingRainBuffMoveSpeedText reads move_speed from a separate table, master_buff_list.
        /// </summary>
        private static string FreezingRainBuffPlacerMoveSpeedText(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_buff_placer_list[0x23].base_move_speed);
        }

        private static string FreezingRainComponent0Text(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[0xd9].component_data[0].calculation_function(rl));
        }

        /// <summary>
        /// This is the only helper in the file that reads master_buff_list; it uses index 0x92 and
        /// ignores rl.
        /// </summary>
        private static string FreezingRainBuffMoveSpeedText(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_buff_list[0x92].move_speed);
        }

        private static string FreezingRainComponent2Text(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[0xd9].component_data[2].calculation_function(rl));
        }

        /// <summary>
        /// The factory passes its arguments straight to the Spell_MagmaPit constructor.
        /// </summary>
        private static Spell CreateMagmaPit(Updatable owner, bool setup, int unique_id_override)
        {
            return new Spell_MagmaPit(owner, setup, unique_id_override);
        }

        /// <summary>
        /// Base 2.2 with slope 0.3; Formula2 uses slope 0.1. At rl 4 they give 3.4 and 2.6.
        /// ReactivePillar and PowerWell repeat this same pair.
        /// </summary>
        private static float MagmaPitFormula1(int rl)
        {
            return (2.2f + (0.3f * rl));
        }

        private static float MagmaPitFormula2(int rl)
        {
            return (2.2f + (0.1f * rl));
        }

        private static float MagmaPitFormula3(int rl)
        {
            return (1f + (0.3f * rl));
        }

        /// <summary>
        /// At rl 10 this gives 1 + 0.5 = 1.5, while MagmaPitFormula3 gives 1 + 3 = 4.
        /// </summary>
        private static float MagmaPitFormula4(int rl)
        {
            return (1f + (0.05f * rl));
        }

        private static string MagmaPitNameText(int rl)
        {
            return MasterSpellObject.master_spell_list[0x88].name;
        }

        /// <summary>
        /// The duration comes from buff placer 0x11 and does not depend on rl.
        /// </summary>
        private static string MagmaPitBuffPlacerDurationText(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_buff_placer_list[0x11].duration);
        }

        /// <summary>
        /// MagmaPit has two formula pairs and component texts for indexes 0 and 1, where most
        /// groups here have three of each.
        /// </summary>
        private static string MagmaPitComponent0Text(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[0x88].component_data[0].calculation_function(rl));
        }

        private static string MagmaPitCooldownText(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[0x88].base_cooldown);
        }

        private static string MagmaPitGlobalCooldownText(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[0x88].base_global_cooldown);
        }

        private static string MagmaPitComponent1Text(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[0x88].component_data[1].calculation_function(rl));
        }

        private static Spell CreateHowl(Updatable owner, bool setup, int unique_id_override)
        {
            return new Spell_Howl(owner, setup, unique_id_override);
        }

        /// <summary>
        /// Howl's first pair shares base 9 with slopes 0.7 and 0.3, so rl 10 gives 16 and 12.
        /// </summary>
        private static float HowlFormula1(int rl)
        {
            return (9f + (0.7f * rl));
        }

        private static float HowlFormula2(int rl)
        {
            return (9f + (0.3f * rl));
        }

        /// <summary>
        /// Formula3 and Formula4 are identical: 0.3 + 0.03 * rl, which is 0.6 at rl 10.
        /// </summary>
        private static float HowlFormula3(int rl)
        {
            return (0.3f + (0.03f * rl));
        }

        private static float HowlFormula4(int rl)
        {
            return (0.3f + (0.03f * rl));
        }

        /// <summary>
        /// At rl 5 this gives 1.3 + 0.2 = 1.5, while Formula6 gives 1.3 + 0.1 = 1.4.
        /// </summary>
        private static float HowlFormula5(int rl)
        {
            return (1.3f + (0.04f * rl));
        }

        private static float HowlFormula6(int rl)
        {
            return (1.3f + (0.02f * rl));
        }

        private static string HowlNameText(int rl)
        {
            return MasterSpellObject.master_spell_list[0x139].name;
        }

        /// <summary>
        /// The duration comes from buff placer 0x31, the same entry and field that
        /// HowlBuffPlacerDurationText2 reads.
        /// </summary>
        private static string HowlBuffPlacerDurationText(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_buff_placer_list[0x31].duration);
        }

        private static string HowlComponent0Text(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[0x139].component_data[0].calculation_function(rl));
        }

        private static string HowlCooldownText(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[0x139].base_cooldown);
        }

        private static string HowlGlobalCooldownText(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[0x139].base_global_cooldown);
        }

        /// <summary>
        /// Component texts 0 to 2 differ only in which component_data entry's calculation_function
        /// receives rl.
        /// </summary>
        private static string HowlComponent1Text(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[0x139].component_data[1].calculation_function(rl));
        }

        private static string HowlComponent2Text(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[0x139].component_data[2].calculation_function(rl));
        }

        /// <summary>
        /// Returns exactly the same value as HowlBuffPlacerDurationText, since both read buff
        /// placer 0x31.
        /// </summary>
        private static string HowlBuffPlacerDurationText2(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_buff_placer_list[0x31].duration);
        }

        private static Spell CreateTorture(Updatable owner, bool setup, int unique_id_override)
        {
            return new Spell_Torture(owner, setup, unique_id_override);
        }

        /// <summary>
        /// Torture's first pair shares base 70 with slopes 6 and 3, so rl 10 gives 130 and 100.
        /// </summary>
        private static float TortureFormula1(int rl)
        {
            return (70f + (6f * rl));
        }

        private static float TortureFormula2(int rl)
        {
            return (70f + (3f * rl));
        }

        /// <summary>
        /// At rl 10 this gives 2, while Formula4 gives 1.5.
        /// </summary>
        private static float TortureFormula3(int rl)
        {
            return (1f + (0.1f * rl));
        }

        private static float TortureFormula4(int rl)
        {
            return (1f + (0.05f * rl));
        }

        /// <summary>
        /// Formula5 and Formula6 are identical: 8 + 0.2 * rl, which is 9 at rl 5.
        /// </summary>
        private static float TortureFormula5(int rl)
        {
            return (8f + (0.2f * rl));
        }

        private static float TortureFormula6(int rl)
        {
            return (8f + (0.2f * rl));
        }

        private static string TortureNameText(int rl)
        {
            return MasterSpellObject.master_spell_list[0x12b].name;
        }

        private static string TortureComponent2Text(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[0x12b].component_data[2].calculation_function(rl));
        }

        private static string TortureComponent0Text(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[0x12b].component_data[0].calculation_function(rl));
        }

        /// <summary>
        /// This reads size rather than duration from buff placer 0x2f.
        /// </summary>
        private static string TortureBuffPlacerSizeText(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_buff_placer_list[0x2f].size);
        }

        private static string TortureCooldownText(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[0x12b].base_cooldown);
        }

        private static string TortureGlobalCooldownText(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[0x12b].base_global_cooldown);
        }

        private static string TortureComponent1Text(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[0x12b].component_data[1].calculation_function(rl));
        }

        private static Spell CreateKarinsWhirlpool(Updatable owner, bool setup, int unique_id_override)
        {
            return new Spell_KarinsWhirlpool(owner, setup, unique_id_override);
        }

        /// <summary>
        /// KarinsWhirlpool's first pair shares base 8 with slopes 0.6 and 0.2, so rl 5 gives 11 and
        /// 9.
        /// </summary>
        private static float KarinsWhirlpoolFormula1(int rl)
        {
            return (8f + (0.6f * rl));
        }

        private static float KarinsWhirlpoolFormula2(int rl)
        {
            return (8f + (0.2f * rl));
        }

        /// <summary>
        /// At rl 10 this gives 80 + 80 = 160, while Formula4 gives 80 + 40 = 120.
        /// </summary>
        private static float KarinsWhirlpoolFormula3(int rl)
        {
            return (80f + (8f * rl));
        }

        private static float KarinsWhirlpoolFormula4(int rl)
        {
            return (80f + (4f * rl));
        }

        /// <summary>
        /// The value falls with rl: 15 at rl 0, 10 at rl 10 and 0 at rl 30. Nothing here clamps it,
        /// so a higher rl returns a negative number. Formula6 is identical.
        /// </summary>
        private static float KarinsWhirlpoolFormula5(int rl)
        {
            return (15f - (0.5f * rl));
        }

        private static float KarinsWhirlpoolFormula6(int rl)
        {
            return (15f - (0.5f * rl));
        }

        private static string KarinsWhirlpoolNameText(int rl)
        {
            return MasterSpellObject.master_spell_list[0x115].name;
        }

        private static string KarinsWhirlpoolBuffPlacerDurationText(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_buff_placer_list[0x2c].duration);
        }

        private static string KarinsWhirlpoolComponent0Text(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[0x115].component_data[0].calculation_function(rl));
        }

        private static string KarinsWhirlpoolComponent2Text(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[0x115].component_data[2].calculation_function(rl));
        }

        /// <summary>
        /// Among the cooldown texts, this group formats only base_global_cooldown, read from row
        /// 0x115.
        /// </summary>
        private static string KarinsWhirlpoolGlobalCooldownText(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[0x115].base_global_cooldown);
        }

        private static string KarinsWhirlpoolComponent1Text(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[0x115].component_data[1].calculation_function(rl));
        }

        private static Spell CreateNacreoussClouds(Updatable owner, bool setup, int unique_id_override)
        {
            return new Spell_NacreoussClouds(owner, setup, unique_id_override);
        }

        /// <summary>
        /// The value falls by 0.6 per rl: 9 at rl 10, and 0 at rl 25. Formula2 is identical.
        /// </summary>
        private static float NacreoussCloudsFormula1(int rl)
        {
            return (15f - (0.6f * rl));
        }

        private static float NacreoussCloudsFormula2(int rl)
        {
            return (15f - (0.6f * rl));
        }

        private static float NacreoussCloudsFormula3(int rl)
        {
            return (800f + (60f * rl));
        }

        /// <summary>
        /// Unlike Formula3, this uses int literals, so 800 + 40 * rl is computed in int and
        /// converted to float on return; rl 5 gives exactly 1000. In C#'s default unchecked
        /// context, an rl large enough to pass int.MaxValue would wrap before that conversion.
        /// </summary>
        private static float NacreoussCloudsFormula4(int rl)
        {
            return (800 + (40 * rl));
        }

        /// <summary>
        /// The linear value is passed through uber_Misc.Round before it is returned. At rl 3 the
        /// value passed in is 10 + 2.4 = 12.4, and the result is whatever that rounding gives.
        /// </summary>
        private static float NacreoussCloudsFormula5(int rl)
        {
            return UberLibrary.uber_Misc.Round((10f + (0.8f * rl)));
        }

        /// <summary>
        /// This has half the slope of Formula5, so at rl 3 the value handed to uber_Misc.Round is
        /// 11.2.
        /// </summary>
        private static float NacreoussCloudsFormula6(int rl)
        {
            return UberLibrary.uber_Misc.Round((10f + (0.4f * rl)));
        }

        private static string NacreoussCloudsNameText(int rl)
        {
            return MasterSpellObject.master_spell_list[0x11f].name;
        }

        /// <summary>
        /// Duration and size both come from the same buff placer, 0x2e.
        /// </summary>
        private static string NacreoussCloudsBuffPlacerDurationText(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_buff_placer_list[0x2e].duration);
        }

        private static string NacreoussCloudsBuffPlacerSizeText(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_buff_placer_list[0x2e].size);
        }

        private static string NacreoussCloudsComponent0Text(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[0x11f].component_data[0].calculation_function(rl));
        }

        private static string NacreoussCloudsGlobalCooldownText(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[0x11f].base_global_cooldown);
        }

        private static string NacreoussCloudsComponent1Text(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[0x11f].component_data[1].calculation_function(rl));
        }

        private static string NacreoussCloudsComponent2Text(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[0x11f].component_data[2].calculation_function(rl));
        }

        private static Spell CreateRipCurrent(Updatable owner, bool setup, int unique_id_override)
        {
            return new Spell_RipCurrent(owner, setup, unique_id_override);
        }

        /// <summary>
        /// RipCurrent's pair has base 2 with slopes 0.15 and 0.1, so rl 10 gives 3.5 and 3.
        /// </summary>
        private static float RipCurrentFormula1(int rl)
        {
            return (2f + (0.15f * rl));
        }

        private static float RipCurrentFormula2(int rl)
        {
            return (2f + (0.1f * rl));
        }

        /// <summary>
        /// Formula3/4 and Formula5/6 hold the same two expressions, 1 + 0.1 * rl and 1 + 0.05 * rl,
        /// which give 2 and 1.5 at rl 10.
        /// </summary>
        private static float RipCurrentFormula3(int rl)
        {
            return (1f + (0.1f * rl));
        }

        private static float RipCurrentFormula4(int rl)
        {
            return (1f + (0.05f * rl));
        }

        private static float RipCurrentFormula5(int rl)
        {
            return (1f + (0.1f * rl));
        }

        private static float RipCurrentFormula6(int rl)
        {
            return (1f + (0.05f * rl));
        }

        /// <summary>
        /// This group writes its master_spell_list index as decimal 210 rather than hex. Each
        /// RipCurrent text uses that same index.
        /// </summary>
        private static string RipCurrentNameText(int rl)
        {
            return MasterSpellObject.master_spell_list[210].name;
        }

        private static string RipCurrentBuffPlacerDurationText(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_buff_placer_list[0x21].duration);
        }

        private static string RipCurrentComponent0Text(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[210].component_data[0].calculation_function(rl));
        }

        private static string RipCurrentCooldownText(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[210].base_cooldown);
        }

        private static string RipCurrentGlobalCooldownText(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[210].base_global_cooldown);
        }

        private static string RipCurrentComponent1Text(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[210].component_data[1].calculation_function(rl));
        }

        private static string RipCurrentComponent2Text(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[210].component_data[2].calculation_function(rl));
        }

        /// <summary>
        /// The factory passes its arguments straight to the Spell_ReactivePillar constructor.
        /// </summary>
        private static Spell CreateReactivePillar(Updatable owner, bool setup, int unique_id_override)
        {
            return new Spell_ReactivePillar(owner, setup, unique_id_override);
        }

        /// <summary>
        /// ReactivePillar has four formula pairs and four component texts, where the other spells here
        /// have three.
        /// </summary>
        private static float ReactivePillarFormula1(int rl)
        {
            return (2.2f + (0.3f * rl));
        }

        private static float ReactivePillarFormula2(int rl)
        {
            return (2.2f + (0.1f * rl));
        }

        /// <summary>
        /// Formula3 and Formula4 are identical: 130 + 4 * rl, which is 150 at rl 5.
        /// </summary>
        private static float ReactivePillarFormula3(int rl)
        {
            return (130f + (4f * rl));
        }

        private static float ReactivePillarFormula4(int rl)
        {
            return (130f + (4f * rl));
        }

        /// <summary>
        /// At rl 10 this gives 0.7, while Formula6 gives 0.4.
        /// </summary>
        private static float ReactivePillarFormula5(int rl)
        {
            return (0.3f + (0.04f * rl));
        }

        private static float ReactivePillarFormula6(int rl)
        {
            return (0.3f + (0.01f * rl));
        }

        /// <summary>
        /// At rl 5 this gives 0.6, while Formula8 gives 0.5.
        /// </summary>
        private static float ReactivePillarFormula7(int rl)
        {
            return (0.4f + (0.04f * rl));
        }

        private static float ReactivePillarFormula8(int rl)
        {
            return (0.4f + (0.02f * rl));
        }

        private static string ReactivePillarNameText(int rl)
        {
            return MasterSpellObject.master_spell_list[0x98].name;
        }

        private static string ReactivePillarCooldownText(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[0x98].base_cooldown);
        }

        private static string ReactivePillarGlobalCooldownText(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[0x98].base_global_cooldown);
        }

        private static string ReactivePillarBuffPlacerDurationText(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_buff_placer_list[0x16].duration);
        }

        private static string ReactivePillarComponent0Text(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[0x98].component_data[0].calculation_function(rl));
        }

        private static string ReactivePillarComponent1Text(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[0x98].component_data[1].calculation_function(rl));
        }

        private static string ReactivePillarComponent2Text(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[0x98].component_data[2].calculation_function(rl));
        }

        /// <summary>
        /// This needs the component_data of entry 0x98 to hold at least four items, because it
        /// reads index 3.
        /// </summary>
        private static string ReactivePillarComponent3Text(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[0x98].component_data[3].calculation_function(rl));
        }

        private static Spell CreatePowerWell(Updatable owner, bool setup, int unique_id_override)
        {
            return new Spell_PowerWell(owner, setup, unique_id_override);
        }

        /// <summary>
        /// This pair has the same two expressions as MagmaPitFormula1 and MagmaPitFormula2.
        /// </summary>
        private static float PowerWellFormula1(int rl)
        {
            return (2.2f + (0.3f * rl));
        }

        private static float PowerWellFormula2(int rl)
        {
            return (2.2f + (0.1f * rl));
        }

        /// <summary>
        /// The value falls from 0.75 by 0.02 per rl, giving 0.55 at rl 10 and 0 at rl 37.5.
        /// Formula4 is identical.
        /// </summary>
        private static float PowerWellFormula3(int rl)
        {
            return (0.75f - (0.02f * rl));
        }

        private static float PowerWellFormula4(int rl)
        {
            return (0.75f - (0.02f * rl));
        }

        /// <summary>
        /// This gives 0.4 at rl 10 and first goes negative at rl 17, where 1 - 1.02 = -0.02. No
        /// bound is applied, and Formula6 is identical.
        /// </summary>
        private static float PowerWellFormula5(int rl)
        {
            return (1f - (0.06f * rl));
        }

        private static float PowerWellFormula6(int rl)
        {
            return (1f - (0.06f * rl));
        }

        private static string PowerWellNameText(int rl)
        {
            return MasterSpellObject.master_spell_list[0x93].name;
        }

        private static string PowerWellBuffPlacerDurationText(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_buff_placer_list[0x14].duration);
        }

        private static string PowerWellComponent0Text(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[0x93].component_data[0].calculation_function(rl));
        }

        private static string PowerWellCooldownText(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[0x93].base_cooldown);
        }

        private static string PowerWellGlobalCooldownText(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[0x93].base_global_cooldown);
        }

        private static string PowerWellComponent1Text(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[0x93].component_data[1].calculation_function(rl));
        }

        private static string PowerWellComponent2Text(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[0x93].component_data[2].calculation_function(rl));
        }

        private static Spell CreatePacifism(Updatable owner, bool setup, int unique_id_override)
        {
            return new Spell_Pacifism(owner, setup, unique_id_override);
        }

        /// <summary>
        /// Pacifism's first pair shares base 2.2 with slopes 0.2 and 0.1, so rl 5 gives 3.2 and
        /// 2.7.
        /// </summary>
        private static float PacifismFormula1(int rl)
        {
            return (2.2f + (0.2f * rl));
        }

        private static float PacifismFormula2(int rl)
        {
            return (2.2f + (0.1f * rl));
        }

        /// <summary>
        /// The slopes are far apart: at rl 10 this gives 5 + 17 = 22, while Formula4 gives 5 + 1 =
        /// 6.
        /// </summary>
        private static float PacifismFormula3(int rl)
        {
            return (5f + (1.7f * rl));
        }

        private static float PacifismFormula4(int rl)
        {
            return (5f + (0.1f * rl));
        }

        /// <summary>
        /// This gives 13 at rl 10, 0.4 at rl 28 and -0.3 at rl 29. Formula6 is identical.
        /// </summary>
        private static float PacifismFormula5(int rl)
        {
            return (20f - (0.7f * rl));
        }

        private static float PacifismFormula6(int rl)
        {
            return (20f - (0.7f * rl));
        }

        private static string PacifismNameText(int rl)
        {
            return MasterSpellObject.master_spell_list[0xda].name;
        }

        private static string PacifismBuffPlacerDurationText(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_buff_placer_list[0x25].duration);
        }

        private static string PacifismComponent0Text(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[0xda].component_data[0].calculation_function(rl));
        }

        private static string PacifismComponent2Text(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[0xda].component_data[2].calculation_function(rl));
        }

        private static string PacifismGlobalCooldownText(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[0xda].base_global_cooldown);
        }

        private static string PacifismComponent1Text(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[0xda].component_data[1].calculation_function(rl));
        }

        /// <summary>
        /// The factory builds Spell_TimeBubble, while the formula and text helpers that follow are
        /// named Spell162 and read master_spell_list at 0xa2.
        /// </summary>
        private static Spell CreateTimeBubble(Updatable owner, bool setup, int unique_id_override)
        {
            return new Spell_TimeBubble(owner, setup, unique_id_override);
        }

        /// <summary>
        /// At rl 10 this gives 0.3 + 1.0 = 1.3, while Formula2's slope of 0.019 gives 0.49.
        /// </summary>
        private static float Spell162Formula1(int rl)
        {
            return (0.3f + (0.1f * rl));
        }

        private static float Spell162Formula2(int rl)
        {
            return (0.3f + (0.019f * rl));
        }

        /// <summary>
        /// Formula3 and Formula4 are identical: 15 - 0.7 * rl, which is 8 at rl 10.
        /// </summary>
        private static float Spell162Formula3(int rl)
        {
            return (15f - (0.7f * rl));
        }

        private static float Spell162Formula4(int rl)
        {
            return (15f - (0.7f * rl));
        }

        /// <summary>
        /// At rl 10 this gives 0.45 and Formula6 gives 0.5. They reach 0 at rl 25 and rl 30.
        /// </summary>
        private static float Spell162Formula5(int rl)
        {
            return (0.75f - (0.03f * rl));
        }

        private static float Spell162Formula6(int rl)
        {
            return (0.75f - (0.025f * rl));
        }

        private static string Spell162NameText(int rl)
        {
            return MasterSpellObject.master_spell_list[0xa2].name;
        }

        private static string Spell162Component1Text(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[0xa2].component_data[1].calculation_function(rl));
        }

        private static string Spell162GlobalCooldownText(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[0xa2].base_global_cooldown);
        }

        /// <summary>
        /// Duration and size both come from buff placer 0x19 and ignore rl.
        /// </summary>
        private static string Spell162BuffPlacerDurationText(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_buff_placer_list[0x19].duration);
        }

        private static string Spell162BuffPlacerSizeText(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_buff_placer_list[0x19].size);
        }

        private static string Spell162Component2Text(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[0xa2].component_data[2].calculation_function(rl));
        }

        private static string Spell162Component0Text(int rl)
        {
            return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[0xa2].component_data[0].calculation_function(rl));
        }

    }
}
