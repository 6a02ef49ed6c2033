/*
 * Supplies per-spell building blocks that are looked up from the master spell data. For each spell
 * it has three kinds of function: a factory that builds a fresh spell object for an owner, linear
 * level-scaling formulas of the form base plus slope times rl in primary and Alt pairs, and text
 * functions that read a field from MasterSpellObject's static spell, bullet or buff lists and
 * convert it with uber_Misc.ToString. The text functions read the lists on every call and, for
 * components, evaluate the stored calculation_function at the given rl. As a result, the displayed
 * text follows whatever the list entries hold at that moment rather than the formulas in this file
 * directly. Every member is private and static, so the only state they share is those master
 * lists.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System.Windows.Forms;

using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;
using FarseerPhysics.Dynamics;

using Runers.Objects;
using UberLibrary;
using Spells = Runers.Objects.Spells;

namespace Runers.Utilities
{
    public partial class SpellBulletLibrary285
    {
        #region Will Of The Silent

        /// <summary>
        /// Evaluates component 1 of spell-list entry 209 at the caller's rl and converts the result
        /// to text. The entry's stored function supplies the number, so the text follows whatever
        /// function is registered there.
        /// </summary>
        private static string SpeechlessnessComponent1Text(int rl) { return uber_Misc.ToString( MasterSpellObject.master_spell_list[209].component_data[1].calculation_function(rl)); }
        /// <summary>
        /// Builds a new Will of the Silent instance on each call, passing owner, setup and
        /// unique_id_override through unchanged.
        /// </summary>
        private static Spell CreateWillOfTheSilent(Updatable owner, bool setup, int unique_id_override) { return new Spells.Spell_Will_of_the_Silent(owner, setup, unique_id_override); }
        /// <summary>
        /// Linear in rl with base 3 and slope 0.3: rl 0 gives 3, rl 5 gives 4.5 and rl 10 gives 6.
        /// </summary>
        private static float WillOfTheSilentComponent0(int rl) { return 3f + 0.3f * rl; }
        /// <summary>
        /// Has the same base and slope as the primary formula, so both variants agree at every rl.
        /// </summary>
        private static float WillOfTheSilentComponent0Alt(int rl) { return 3f + 0.3f * rl; }
        /// <summary>
        /// Base 1, slope 0.1: rl 5 gives 1.5 and rl 10 gives 2, so each value stays one third of
        /// component 0 at the same rl.
        /// </summary>
        private static float WillOfTheSilentComponent1(int rl) { return 1f + 0.1f * rl; }
        private static float WillOfTheSilentComponent1Alt(int rl) { return 1f + 0.1f * rl; }

        #endregion
        #region Arcane Watchers

        /// <summary>
        /// Returns the name stored on spell-list entry 220 as is; rl is not used.
        /// </summary>
        private static string WillOfTheSilentNameText(int rl) { return MasterSpellObject.master_spell_list[220].name; }
        /// <summary>
        /// Calls entry 220's component 0 function with rl, so the displayed value changes with
        /// rank.
        /// </summary>
        private static string WillOfTheSilentComponent0Text(int rl) { return uber_Misc.ToString( MasterSpellObject.master_spell_list[220].component_data[0].calculation_function(rl)); }
        /// <summary>
        /// Reads the base speed of bullet-list entry 158. Because rl is ignored, every rank shows
        /// the same speed.
        /// </summary>
        private static string WillOfTheSilentSpeedText(int rl) { return uber_Misc.ToString(MasterSpellObject.master_bullet_list[158].base_bullet_speed); }
        /// <summary>
        /// Shows the duration stored on bullet 158, with no scaling by rl.
        /// </summary>
        private static string WillOfTheSilentDurationText(int rl) { return uber_Misc.ToString( MasterSpellObject.master_bullet_list[158].duration); }
        private static string WillOfTheSilentKnockbackText(int rl) { return uber_Misc.ToString( MasterSpellObject.master_bullet_list[158].base_knockback); }
        private static string WillOfTheSilentSizeText(int rl) { return uber_Misc.ToString( MasterSpellObject.master_bullet_list[158].base_bullet_size); }
        /// <summary>
        /// Cooldown and global cooldown text both come from spell entry 220's base fields and
        /// ignore rl.
        /// </summary>
        private static string WillOfTheSilentCooldownText(int rl) { return uber_Misc.ToString( MasterSpellObject.master_spell_list[220].base_cooldown); }
        private static string WillOfTheSilentGlobalCooldownText(int rl) { return uber_Misc.ToString( MasterSpellObject.master_spell_list[220].base_global_cooldown); }
        /// <summary>
        /// Evaluates entry 220's component 1 function at rl, in the same way as component 0 above.
        /// </summary>
        private static string WillOfTheSilentComponent1Text(int rl) { return uber_Misc.ToString( MasterSpellObject.master_spell_list[220].component_data[1].calculation_function(rl)); }

        #endregion
        #region Arcane Watchers

        /// <summary>
        /// Builds a new Arcane Watchers instance on each call, passing the three arguments straight
        /// through.
        /// </summary>
        private static Spell CreateArcaneWatchers(Updatable owner, bool setup, int unique_id_override) { return new Spells.Spell_Arcane_Watchers(owner, setup, unique_id_override); }
        /// <summary>
        /// Base 8, slope 1: rl 5 gives 13. The Alt variant below uses slope 0.6 and gives 11 at the
        /// same rank.
        /// </summary>
        private static float ArcaneWatchersComponent0(int rl) { return 8f + 1f * rl; }
        /// <summary>
        /// Grows more slowly than the primary formula. At rl 0 both give 8, and the gap widens by
        /// 0.4 per rank.
        /// </summary>
        private static float ArcaneWatchersComponent0Alt(int rl) { return 8f + 0.6f * rl; }
        /// <summary>
        /// Base 5, slope 1: rl 5 gives 10.
        /// </summary>
        private static float ArcaneWatchersComponent1(int rl) { return 5f + 1f * rl; }
        /// <summary>
        /// Base 5, slope 0.3: rl 5 gives 6.5, so this variant grows under a third as fast as the
        /// primary one.
        /// </summary>
        private static float ArcaneWatchersComponent1Alt(int rl) { return 5f + 0.3f * rl; }

        #endregion
        #region Gaia's Protection

        /// <summary>
        /// Spell entry 221 and bullet entry 159 supply the Arcane Watchers text below.
        /// </summary>
        private static string ArcaneWatchersNameText(int rl) { return MasterSpellObject.master_spell_list[221].name; }
        /// <summary>
        /// Evaluates entry 221's component 0 function at rl, so this text follows the rank.
        /// </summary>
        private static string ArcaneWatchersComponent0Text(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[221].component_data[0].calculation_function(rl)); }
        /// <summary>
        /// Speed, duration, knockback and size come from bullet 159's base fields, so they stay
        /// constant across ranks.
        /// </summary>
        private static string ArcaneWatchersSpeedText(int rl) { return uber_Misc.ToString(MasterSpellObject.master_bullet_list[159].base_bullet_speed); }
        private static string ArcaneWatchersDurationText(int rl) { return uber_Misc.ToString(MasterSpellObject.master_bullet_list[159].duration); }
        private static string ArcaneWatchersKnockbackText(int rl) { return uber_Misc.ToString(MasterSpellObject.master_bullet_list[159].base_knockback); }
        private static string ArcaneWatchersSizeText(int rl) { return uber_Misc.ToString(MasterSpellObject.master_bullet_list[159].base_bullet_size); }
        /// <summary>
        /// Reads the base cooldown fields of spell entry 221; rl is not used.
        /// </summary>
        private static string ArcaneWatchersCooldownText(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[221].base_cooldown); }
        private static string ArcaneWatchersGlobalCooldownText(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[221].base_global_cooldown); }
        /// <summary>
        /// Evaluates component 1 of entry 221 at rl.
        /// </summary>
        private static string ArcaneWatchersComponent1Text(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[221].component_data[1].calculation_function(rl)); }

        #endregion
        #region Gaia's Protection

        /// <summary>
        /// Builds a new Gaia's Protection instance on each call, with the arguments passed through
        /// unchanged.
        /// </summary>
        private static Spell CreateGaiasProtection(Updatable owner, bool setup, int unique_id_override) { return new Spells.Spell_GaiasProtection(owner, setup, unique_id_override); }
        /// <summary>
        /// Decreases with rank from 13 by 0.5 per level: rl 10 gives 8. Nothing clamps the result,
        /// so rl 26 gives 0 and higher ranks give negative values.
        /// </summary>
        private static float GaiasProtectionComponent0(int rl) { return 13f - 0.5f * rl; }
        /// <summary>
        /// Uses the same formula as the primary variant, so both variants give identical values at
        /// every rl.
        /// </summary>
        private static float GaiasProtectionComponent0Alt(int rl) { return 13f - 0.5f * rl; }
        /// <summary>
        /// Base 4, slope 0.5: rl 10 gives 9.
        /// </summary>
        private static float GaiasProtectionComponent1(int rl) { return 4f + 0.5f * rl; }
        /// <summary>
        /// Slope 0.2 instead of 0.5: rl 10 gives 6, three less than the primary formula at the same
        /// rank.
        /// </summary>
        private static float GaiasProtectionComponent1Alt(int rl) { return 4f + 0.2f * rl; }

        #endregion
        #region Rainy Brain

        /// <summary>
        /// Gaia's Protection text reads spell entry 263 and bullet entry 190.
        /// </summary>
        private static string GaiasProtectionNameText(int rl) { return MasterSpellObject.master_spell_list[263].name; }
        /// <summary>
        /// The bullet stats here are base fields of entry 190, so speed, duration, knockback and
        /// size do not depend on rl.
        /// </summary>
        private static string GaiasProtectionSpeedText(int rl) { return uber_Misc.ToString( MasterSpellObject.master_bullet_list[190].base_bullet_speed); }
        private static string GaiasProtectionDurationText(int rl) { return uber_Misc.ToString( MasterSpellObject.master_bullet_list[190].duration); }
        private static string GaiasProtectionKnockbackText(int rl) { return uber_Misc.ToString( MasterSpellObject.master_bullet_list[190].base_knockback); }
        private static string GaiasProtectionSizeText(int rl) { return uber_Misc.ToString(MasterSpellObject.master_bullet_list[190].base_bullet_size); }
        /// <summary>
        /// Evaluates component 0 of entry 263 at rl. This is one of the two rank-dependent values
        /// for this spell.
        /// </summary>
        private static string GaiasProtectionComponent0Text(int rl) { return uber_Misc.ToString( MasterSpellObject.master_spell_list[263].component_data[0].calculation_function(rl)); }
        /// <summary>
        /// Shows the global cooldown of entry 263. No plain cooldown text appears for this spell in
        /// this group.
        /// </summary>
        private static string GaiasProtectionGlobalCooldownText(int rl) { return uber_Misc.ToString( MasterSpellObject.master_spell_list[263].base_global_cooldown); }
        private static string GaiasProtectionComponent1Text(int rl) { return uber_Misc.ToString( MasterSpellObject.master_spell_list[263].component_data[1].calculation_function(rl)); }

        #endregion
        #region Rainy Brain

        /// <summary>
        /// Builds a new Rainy Brain instance on each call.
        /// </summary>
        private static Spell CreateRainyBrain(Updatable owner, bool setup, int unique_id_override) { return new Spells.Spell_Rainy_Brain(owner, setup, unique_id_override); }
        /// <summary>
        /// Grows by 0.05 per rank from 1.3: rl 4 gives 1.5 and rl 10 gives 1.8.
        /// </summary>
        private static float RainyBrainComponent0(int rl) { return 1.3f + 0.05f * rl; }
        private static float RainyBrainComponent0Alt(int rl) { return 1.3f + 0.05f * rl; }
        /// <summary>
        /// Drops by 1 per rank from 40: rl 10 gives 30. The result reaches 0 at rl 40 and is not
        /// clamped.
        /// </summary>
        private static float RainyBrainComponent1(int rl) { return 40f - 1f * rl; }
        private static float RainyBrainComponent1Alt(int rl) { return 40f - 1f * rl; }

        #endregion
        #region Arctic Creatures

        /// <summary>
        /// Rainy Brain text reads spell entry 231 and buff entry 157.
        /// </summary>
        private static string RainyBrainNameText(int rl) { return MasterSpellObject.master_spell_list[231].name; }
        private static string RainyBrainComponent1Text(int rl) { return uber_Misc.ToString( MasterSpellObject.master_spell_list[231].component_data[1].calculation_function(rl)); }
        private static string RainyBrainGlobalCooldownText(int rl) { return uber_Misc.ToString( MasterSpellObject.master_spell_list[231].base_global_cooldown); }
        /// <summary>
        /// Reads buff_duration from buff-list entry 157 rather than from the spell or a bullet, and
        /// ignores rl.
        /// </summary>
        private static string RainyBrainBuffDurationText(int rl) { return uber_Misc.ToString( MasterSpellObject.master_buff_list[157].buff_duration); }
        /// <summary>
        /// Evaluates component 0 of entry 231 at rl.
        /// </summary>
        private static string RainyBrainComponent0Text(int rl) { return uber_Misc.ToString( MasterSpellObject.master_spell_list[231].component_data[0].calculation_function(rl)); }

        #endregion
        #region Arctic Creatures

        /// <summary>
        /// Builds a new Arctic Creatures instance on each call.
        /// </summary>
        private static Spell CreateArcticCreatures(Updatable owner, bool setup, int unique_id_override) { return new Spells.Spell_Arctic_Creatures(owner, setup, unique_id_override); }
        /// <summary>
        /// Base 5, slope 0.5: rl 6 gives 8. The Alt variant matches it.
        /// </summary>
        private static float ArcticCreaturesComponent0(int rl) { return 5f + 0.5f * rl; }
        private static float ArcticCreaturesComponent0Alt(int rl) { return 5f + 0.5f * rl; }
        /// <summary>
        /// Base 100, slope 10: rl 6 gives 160, a 10 percent step of the base per rank.
        /// </summary>
        private static float ArcticCreaturesComponent1(int rl) { return 100f + 10f * rl; }
        private static float ArcticCreaturesComponent1Alt(int rl) { return 100f + 10f * rl; }
        /// <summary>
        /// Base 5, slope 0.4: rl 5 gives 7. Arctic Creatures is one of the spells here with a third
        /// component.
        /// </summary>
        private static float ArcticCreaturesComponent2(int rl) { return 5f + 0.4f * rl; }
        private static float ArcticCreaturesComponent2Alt(int rl) { return 5f + 0.4f * rl; }

        #endregion
        #region Violent Storm

        /// <summary>
        /// Arctic Creatures text draws on spell entry 237, bullet entry 171 and buff entry 30.
        /// </summary>
        private static string ArcticCreaturesNameText(int rl) { return MasterSpellObject.master_spell_list[237].name; }
        /// <summary>
        /// Components 0 and 1 are evaluated at rl through entry 237's stored functions.
        /// </summary>
        private static string ArcticCreaturesComponent0Text(int rl) { return uber_Misc.ToString( MasterSpellObject.master_spell_list[237].component_data[0].calculation_function(rl)); }
        private static string ArcticCreaturesComponent1Text(int rl) { return uber_Misc.ToString( MasterSpellObject.master_spell_list[237].component_data[1].calculation_function(rl)); }
        /// <summary>
        /// Duration and knockback come from bullet 171's base fields and do not scale with rl.
        /// </summary>
        private static string ArcticCreaturesDurationText(int rl) { return uber_Misc.ToString( MasterSpellObject.master_bullet_list[171].duration); }
        private static string ArcticCreaturesKnockbackText(int rl) { return uber_Misc.ToString( MasterSpellObject.master_bullet_list[171].base_knockback); }
        private static string ArcticCreaturesCooldownText(int rl) { return uber_Misc.ToString( MasterSpellObject.master_spell_list[237].base_cooldown); }
        private static string ArcticCreaturesGlobalCooldownText(int rl) { return uber_Misc.ToString( MasterSpellObject.master_spell_list[237].base_global_cooldown); }
        /// <summary>
        /// Reads the move_speed field of buff 30 as is, so rank has no effect on it.
        /// </summary>
        private static string ArcticCreaturesBuffMoveSpeedText(int rl) { return uber_Misc.ToString( MasterSpellObject.master_buff_list[30].move_speed); }
        /// <summary>
        /// Evaluates component 2 of entry 237 at rl. This is the third rank-dependent value for
        /// this spell.
        /// </summary>
        private static string ArcticCreaturesComponent2Text(int rl) { return uber_Misc.ToString( MasterSpellObject.master_spell_list[237].component_data[2].calculation_function(rl)); }
        /// <summary>
        /// Buff 30's duration text is also fixed across ranks.
        /// </summary>
        private static string ArcticCreaturesBuffDurationText(int rl) { return uber_Misc.ToString( MasterSpellObject.master_buff_list[30].buff_duration); }

        #endregion
        #region Violent Storm

        /// <summary>
        /// Builds a new Violent Storm instance on each call.
        /// </summary>
        private static Spell CreateViolentStorm(Updatable owner, bool setup, int unique_id_override) { return new Spells.Spell_Violent_Storm(owner, setup, unique_id_override); }
        /// <summary>
        /// Base 4, slope 0.6: rl 5 gives 7. The Alt variant uses slope 0.4 and gives 6 at the same
        /// rank.
        /// </summary>
        private static float ViolentStormComponent0(int rl) { return 4f + 0.6f * rl; }
        private static float ViolentStormComponent0Alt(int rl) { return 4f + 0.4f * rl; }
        /// <summary>
        /// Decreases slowly from 15 by 0.1 per rank: rl 10 gives 14. Both variants match.
        /// </summary>
        private static float ViolentStormComponent1(int rl) { return 15f - 0.1f * rl; }
        private static float ViolentStormComponent1Alt(int rl) { return 15f - 0.1f * rl; }
        /// <summary>
        /// Base 75, slope 1.5: rl 10 gives 90. The Alt variant uses slope 2.5 and reaches 100 at
        /// that rank.
        /// </summary>
        private static float ViolentStormComponent2(int rl) { return 75f + 1.5f * rl; }
        private static float ViolentStormComponent2Alt(int rl) { return 75f + 2.5f * rl; }

        #endregion
        #region Shadow Bloom

        /// <summary>
        /// Violent Storm text reads spell entry 240 only and takes no values from the bullet or
        /// buff lists.
        /// </summary>
        private static string ViolentStormNameText(int rl) { return MasterSpellObject.master_spell_list[240].name; }
        private static string ViolentStormComponent0Text(int rl) { return uber_Misc.ToString( MasterSpellObject.master_spell_list[240].component_data[0].calculation_function(rl)); }
        private static string ViolentStormComponent1Text(int rl) { return uber_Misc.ToString( MasterSpellObject.master_spell_list[240].component_data[1].calculation_function(rl)); }
        private static string ViolentStormGlobalCooldownText(int rl) { return uber_Misc.ToString( MasterSpellObject.master_spell_list[240].base_global_cooldown); }
        /// <summary>
        /// Evaluates component 2 of entry 240 at rl, alongside components 0 and 1 above.
        /// </summary>
        private static string ViolentStormComponent2Text(int rl) { return uber_Misc.ToString( MasterSpellObject.master_spell_list[240].component_data[2].calculation_function(rl)); }

        #endregion
        #region Shadow Bloom

        /// <summary>
        /// Builds a new Shadow Bloom instance on each call.
        /// </summary>
        private static Spell CreateShadowBloom(Updatable owner, bool setup, int unique_id_override) { return new Spells.Spell_Shadow_Bloom(owner, setup, unique_id_override); }
        /// <summary>
        /// Starts at 0.01 and grows by 0.01 per rank, so rl 4 gives 0.05, which is five times the
        /// rank-0 value.
        /// </summary>
        private static float ShadowBloomComponent0(int rl) { return 0.01f + 0.01f * rl; }
        private static float ShadowBloomComponent0Alt(int rl) { return 0.01f + 0.01f * rl; }
        /// <summary>
        /// Base 1.15, slope 0.05: rl 3 gives 1.3.
        /// </summary>
        private static float ShadowBloomComponent1(int rl) { return 1.15f + 0.05f * rl; }
        private static float ShadowBloomComponent1Alt(int rl) { return 1.15f + 0.05f * rl; }
        /// <summary>
        /// Falls by 0.01 per rank from 0.5: rl 10 gives 0.4.
        /// </summary>
        private static float ShadowBloomComponent2(int rl) { return 0.5f - 0.01f * rl; }
        /// <summary>
        /// Uses ten times the slope of the primary formula: rl 2 gives 0.3, rl 5 gives about 0, and
        /// rl 6 gives about -0.1.
        /// </summary>
        private static float ShadowBloomComponent2Alt(int rl) { return 0.5f - 0.1f * rl; }

        #endregion
        #region Poisongedden

        /// <summary>
        /// Shadow Bloom text spans bullet entries 178 to 180, spell entry 245 and buff entries 167
        /// and 168.
        /// </summary>
        private static string ShadowBloomNameText(int rl) { return MasterSpellObject.master_spell_list[245].name; }
        /// <summary>
        /// Damage text for bullets 178 and 179 reads each entry's base_damage, independent of rl.
        /// </summary>
        private static string ShadowBloomBullet178DamageText(int rl) { return uber_Misc.ToString( MasterSpellObject.master_bullet_list[178].base_damage); }
        private static string ShadowBloomBullet179DamageText(int rl) { return uber_Misc.ToString(MasterSpellObject.master_bullet_list[179].base_damage); }
        /// <summary>
        /// Adds entry 245's component 0, evaluated at rl, to bullet 180's base size before
        /// conversion. The shown size is therefore the base size shifted by that component's value
        /// at this rank.
        /// </summary>
        private static string ShadowBloomBullet180SizeText(int rl) { return uber_Misc.ToString( MasterSpellObject.master_bullet_list[180].base_bullet_size + MasterSpellObject.master_spell_list[245].component_data[0].calculation_function(rl)); }
        /// <summary>
        /// Uses the same sum as above but with bullet 178's base size, so each bullet's size text
        /// shifts by the same component value.
        /// </summary>
        private static string ShadowBloomBullet178SizeText(int rl) { return uber_Misc.ToString( MasterSpellObject.master_bullet_list[178].base_bullet_size + MasterSpellObject.master_spell_list[245].component_data[0].calculation_function(rl)); }
        private static string ShadowBloomBullet179SizeText(int rl) { return uber_Misc.ToString( MasterSpellObject.master_bullet_list[179].base_bullet_size + MasterSpellObject.master_spell_list[245].component_data[0].calculation_function(rl)); }
        /// <summary>
        /// Cooldown fields come from spell entry 245 unscaled.
        /// </summary>
        private static string ShadowBloomCooldownText(int rl) { return uber_Misc.ToString( MasterSpellObject.master_spell_list[245].base_cooldown); }
        private static string ShadowBloomGlobalCooldownText(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[245].base_global_cooldown); }
        /// <summary>
        /// Evaluates components 2 and 1 of entry 245 at rl. They are listed here in that order.
        /// </summary>
        private static string ShadowBloomComponent2Text(int rl) { return uber_Misc.ToString( MasterSpellObject.master_spell_list[245].component_data[2].calculation_function(rl)); }
        private static string ShadowBloomComponent1Text(int rl) { return uber_Misc.ToString( MasterSpellObject.master_spell_list[245].component_data[1].calculation_function(rl)); }
        /// <summary>
        /// Each of these two functions shows one buff's stored duration, from entry 167 or entry
        /// 168.
        /// </summary>
        private static string ShadowBloomBuff167DurationText(int rl) { return uber_Misc.ToString( MasterSpellObject.master_buff_list[167].buff_duration); }
        private static string ShadowBloomBuff168DurationText(int rl) { return uber_Misc.ToString( MasterSpellObject.master_buff_list[168].buff_duration); }

        #endregion
        #region Poisongedden

        /// <summary>
        /// Builds a new Poisongedden instance on each call.
        /// </summary>
        private static Spell CreatePoisongedden(Updatable owner, bool setup, int unique_id_override) { return new Spells.Spell_Poisongedden(owner, setup, unique_id_override); }
        /// <summary>
        /// Base 7, slope 0.5: rl 4 gives 9.
        /// </summary>
        private static float PoisongeddenComponent0(int rl) { return 7f + 0.5f * rl; }
        private static float PoisongeddenComponent0Alt(int rl) { return 7f + 0.5f * rl; }
        /// <summary>
        /// Base 3.2, slope 0.05: rl 4 gives 3.4.
        /// </summary>
        private static float PoisongeddenComponent1(int rl) { return 3.2f + 0.05f * rl; }
        private static float PoisongeddenComponent1Alt(int rl) { return 3.2f + 0.05f * rl; }

        #endregion
        #region Meditate

        /// <summary>
        /// Poisongedden text reads spell entry 249 and buff entry 171.
        /// </summary>
        private static string PoisongeddenNameText(int rl) { return MasterSpellObject.master_spell_list[249].name; }
        /// <summary>
        /// Returns a literal string instead of reading the master lists, so it is the same at every
        /// rl and is unaffected by edits to the lists.
        /// </summary>
        private static string PoisongeddenFixedText(int rl) { return "2.5"; }
        private static string PoisongeddenComponent1Text(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[249].component_data[1].calculation_function(rl)); }
        /// <summary>
        /// Cooldown and global cooldown come from entry 249's base fields.
        /// </summary>
        private static string PoisongeddenCooldownText(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[249].base_cooldown); }
        private static string PoisongeddenGlobalCooldownText(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[249].base_global_cooldown); }
        private static string PoisongeddenComponent0Text(int rl) { return uber_Misc.ToString( MasterSpellObject.master_spell_list[249].component_data[0].calculation_function(rl)); }
        /// <summary>
        /// Reads dot_duration, not buff_duration, from buff 171.
        /// </summary>
        private static string PoisongeddenBuffDotDurationText(int rl) { return uber_Misc.ToString( MasterSpellObject.master_buff_list[171].dot_duration); }

        #endregion
        #region Meditate

        /// <summary>
        /// Builds a new Meditate instance on each call.
        /// </summary>
        private static Spell CreateMeditate(Updatable owner, bool setup, int unique_id_override) { return new Spells.Spell_Meditate(owner, setup, unique_id_override); }
        private static void MeditateBuffCallback(Buff b) { }

        #endregion
        #region Meditate

        /// <summary>
        /// Base 1.4, slope 0.05: rl 6 gives 1.7.
        /// </summary>
        private static float MeditateComponent0(int rl) { return 1.4f + 0.05f * rl; }
        private static float MeditateComponent0Alt(int rl) { return 1.4f + 0.05f * rl; }
        /// <summary>
        /// Decreases from 0.7 by 0.02 per rank: rl 10 gives 0.5 and rl 35 gives 0.
        /// </summary>
        private static float MeditateComponent1(int rl) { return 0.7f - 0.02f * rl; }
        private static float MeditateComponent1Alt(int rl) { return 0.7f - 0.02f * rl; }

        #endregion
        #region Carapace

        /// <summary>
        /// Meditate text reads spell entry 254 and buff entries 174 and 175.
        /// </summary>
        private static string MeditateNameText(int rl) { return MasterSpellObject.master_spell_list[254].name; }
        private static string MeditateComponent1Text(int rl) { return uber_Misc.ToString( MasterSpellObject.master_spell_list[254].component_data[1].calculation_function(rl)); }
        private static string MeditateGlobalCooldownText(int rl) { return uber_Misc.ToString( MasterSpellObject.master_spell_list[254].base_global_cooldown); }
        /// <summary>
        /// Shows buff 174's stored duration; buff 175 is read the same way further down.
        /// </summary>
        private static string MeditateBuff174DurationText(int rl) { return uber_Misc.ToString( MasterSpellObject.master_buff_list[174].buff_duration); }
        private static string MeditateComponent1Text2(int rl) { return uber_Misc.ToString( MasterSpellObject.master_spell_list[254].component_data[1].calculation_function(rl)); }
        /// <summary>
        /// Evaluates entry 254's component 0 at rl.
        /// </summary>
        private static string MeditateComponent0Text(int rl) { return uber_Misc.ToString( MasterSpellObject.master_spell_list[254].component_data[0].calculation_function(rl)); }
        private static string MeditateBuff175DurationText(int rl) { return uber_Misc.ToString( MasterSpellObject.master_buff_list[175].buff_duration); }

        #endregion
        #region Carapace

        /// <summary>
        /// Builds a new Carapace instance on each call.
        /// </summary>
        private static Spell CreateCarapace(Updatable owner, bool setup, int unique_id_override) { return new Spells.Spell_Carapace(owner, setup, unique_id_override); }

        #endregion
        #region Carapace

        /// <summary>
        /// Decreases from 0.95 by 0.02 per rank: rl 10 gives 0.75.
        /// </summary>
        private static float CarapaceComponent0(int rl) { return 0.95f - 0.02f * rl; }
        private static float CarapaceComponent0Alt(int rl) { return 0.95f - 0.02f * rl; }
        /// <summary>
        /// Drops by 1 per rank from 30: rl 10 gives 20. The result reaches 0 at rl 30 with no
        /// clamp.
        /// </summary>
        private static float CarapaceComponent1(int rl) { return 30f - 1f * rl; }
        private static float CarapaceComponent1Alt(int rl) { return 30f - 1f * rl; }

        #endregion
        #region Seismic Stomp

        /// <summary>
        /// Carapace text reads spell entry 258 and buff entry 178.
        /// </summary>
        private static string CarapaceNameText(int rl) { return MasterSpellObject.master_spell_list[258].name; }
        private static string CarapaceComponent1Text(int rl) { return uber_Misc.ToString( MasterSpellObject.master_spell_list[258].component_data[1].calculation_function(rl)); }
        private static string CarapaceGlobalCooldownText(int rl) { return uber_Misc.ToString( MasterSpellObject.master_spell_list[258].base_global_cooldown); }
        private static string CarapaceComponent0Text(int rl) { return uber_Misc.ToString( MasterSpellObject.master_spell_list[258].component_data[0].calculation_function(rl)); }
        /// <summary>
        /// The buff duration comes from buff 178 and does not depend on rl.
        /// </summary>
        private static string CarapaceBuffDurationText(int rl) { return uber_Misc.ToString( MasterSpellObject.master_buff_list[178].buff_duration); }

        #endregion
        #region Seismic Stomp

        /// <summary>
        /// Builds a new Seismic Stomp instance on each call.
        /// </summary>
        private static Spell CreateSeismicStomp(Updatable owner, bool setup, int unique_id_override) { return new Spells.Spell_Seismic_Stomp(owner, setup, unique_id_override); }
        /// <summary>
        /// Base 5, slope 0.3: rl 5 gives 6.5. The Alt variant uses slope 0.2 and gives 6.
        /// </summary>
        private static float SeismicStompComponent0(int rl) { return 5f + 0.3f * rl; }
        private static float SeismicStompComponent0Alt(int rl) { return 5f + 0.2f * rl; }
        /// <summary>
        /// Decreases from 0.7 by 0.04 per rank: rl 5 gives 0.5. The Alt variant uses 0.02 and gives
        /// 0.6.
        /// </summary>
        private static float SeismicStompComponent1(int rl) { return 0.7f - 0.04f * rl; }
        private static float SeismicStompComponent1Alt(int rl) { return 0.7f - 0.02f * rl; }
        /// <summary>
        /// Base 2.5, slope 0.2: rl 5 gives 3.5. Both variants match.
        /// </summary>
        private static float SeismicStompComponent2(int rl) { return 2.5f + 0.2f * rl; }
        private static float SeismicStompComponent2Alt(int rl) { return 2.5f + 0.2f * rl; }
        /// <summary>
        /// Has a zero base, so rank 0 yields 0 and each rank adds 2: rl 4 gives 8.
        /// </summary>
        private static float SeismicStompComponent3(int rl) { return 0f + 2f * rl; }
        private static float SeismicStompComponent3Alt(int rl) { return 0f + 2f * rl; }

        #endregion
        #region Degradation

        /// <summary>
        /// Seismic Stomp text reads spell entry 262 and bullet entry 189.
        /// </summary>
        private static string SeismicStompNameText(int rl) { return MasterSpellObject.master_spell_list[262].name; }
        /// <summary>
        /// Shows bullet 189's base_damage, fixed across ranks.
        /// </summary>
        private static string SeismicStompDamageText(int rl) { return uber_Misc.ToString( MasterSpellObject.master_bullet_list[189].base_damage); }
        private static string SeismicStompComponent1Text(int rl) { return uber_Misc.ToString( MasterSpellObject.master_spell_list[262].component_data[1].calculation_function(rl)); }
        private static string SeismicStompComponent2Text(int rl) { return uber_Misc.ToString( MasterSpellObject.master_spell_list[262].component_data[2].calculation_function(rl)); }
        private static string SeismicStompComponent0Text(int rl) { return uber_Misc.ToString( MasterSpellObject.master_spell_list[262].component_data[0].calculation_function(rl)); }
        private static string SeismicStompCooldownText(int rl) { return uber_Misc.ToString( MasterSpellObject.master_spell_list[262].base_cooldown); }
        private static string SeismicStompGlobalCooldownText(int rl) { return uber_Misc.ToString( MasterSpellObject.master_spell_list[262].base_global_cooldown); }
        /// <summary>
        /// Evaluates component 3 of entry 262 at rl. This is the only text in this group that reads
        /// a fourth component.
        /// </summary>
        private static string SeismicStompComponent3Text(int rl) { return uber_Misc.ToString( MasterSpellObject.master_spell_list[262].component_data[3].calculation_function(rl)); }

        #endregion
        #region Degradation

        /// <summary>
        /// Builds a new Degradation instance on each call.
        /// </summary>
        private static Spell CreateDegradation(Updatable owner, bool setup, int unique_id_override) { return new Spells.Spell_Degradation(owner, setup, unique_id_override); }
        /// <summary>
        /// Decreases from 7 by 0.15 per rank: rl 10 gives 5.5.
        /// </summary>
        private static float DegradationComponent0(int rl) { return 7f - 0.15f * rl; }
        private static float DegradationComponent0Alt(int rl) { return 7f - 0.15f * rl; }
        /// <summary>
        /// Uses the mirror of component 0, rising by 0.15 per rank from 7: rl 10 gives 8.5. The two
        /// components therefore always sum to 14.
        /// </summary>
        private static float DegradationComponent1(int rl) { return 7f + 0.15f * rl; }
        #endregion
    }
}
