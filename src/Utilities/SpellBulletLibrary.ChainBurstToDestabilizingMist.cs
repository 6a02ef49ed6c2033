/*
 * Supplies the numbers shown for a group of spells, using three kinds of static helpers that all
 * take a rank level rl. The string helpers index MasterSpellObject.master_spell_list by
 * SpellFunctions.SpellID, or master_bullet_list by bulbase.BulletID, and format the chosen field
 * with uber_Misc.ToString. The ones that read component_data run that component's
 * calculation_function with rl. The ones that read plain fields, such as base_cooldown, duration
 * or base_density, give the same text for every rl. The float helpers compute a value directly as
 * a base plus or minus a fixed step per rank, with no lookup, and the generateSpell helpers build
 * a new spell object of the matching Spell_ class. Every string lookup indexes both master lists
 * with no bounds or null check, so those lists must be filled before any of these helpers runs.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Net;
using Microsoft.Xna.Framework.Storage;
using UberLibrary;
using Runers.Objects;
using Runers.Objects.Spells;

using bulbase = Runers.Objects.MasterSpellObject.SpellFunctions.SpellBulletData;

namespace Runers.Utilities
{
    public partial class SpellBulletLibrary
    {
        #region Generic Functions
        /// <summary>
        /// Reads the WhiteBurst bullet entry whatever rl is, so every caller gets the same duration
        /// text. rl is accepted only so the method matches the int-to-string shape of the other
        /// lookups in this class.
        /// </summary>
        private static string returnDuration(int rl) { return uber_Misc.ToString(MasterSpellObject.master_bullet_list[(int)bulbase.BulletID.WhiteBurst].duration); }
        /// <summary>
        /// Like the duration lookup above, density and size come from the fixed WhiteBurst bullet
        /// entry and do not change with rl.
        /// </summary>
        private static string returnBaseDensity(int rl) { return uber_Misc.ToString(MasterSpellObject.master_bullet_list[(int)bulbase.BulletID.WhiteBurst].base_density); }
        private static string returnBaseBulletSize(int rl) { return uber_Misc.ToString(MasterSpellObject.master_bullet_list[(int)bulbase.BulletID.WhiteBurst].base_bullet_size); }
        #endregion

        #region ChainBurst
        /// <summary>
        /// Cooldown and global cooldown are plain fields on the ChainBurst spell entry, so the
        /// result is identical for every rl.
        /// </summary>
        private static string ChainBurst_returnCooldown(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellFunctions.SpellID.ChainBurst].base_cooldown); }
        private static string ChainBurst_returnGCD(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellFunctions.SpellID.ChainBurst].base_global_cooldown); }

        /// <summary>
        /// Damage bounds are not stored as numbers. The helper looks up ChainBurst's damage_min
        /// component, runs its calculation_function with rl and formats the float, so the text
        /// follows whatever formula that component holds.
        /// </summary>
        private static string ChainBurst_returnBaseDamageMin(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellFunctions.SpellID.ChainBurst].component_data[(int)Spell_ChainBurst.ComponentDataMember.damage_min].calculation_function(rl)); }
        /// <summary>
        /// Same path as the minimum, but through the damage_max component, so the two texts can
        /// differ only if those components hold different functions.
        /// </summary>
        private static string ChainBurst_returnBaseDamageMax(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellFunctions.SpellID.ChainBurst].component_data[(int)Spell_ChainBurst.ComponentDataMember.damage_max].calculation_function(rl)); }

        /// <summary>
        /// Factory that builds a new Spell_ChainBurst on every call. unique_id_override is
        /// forwarded by name and is -1 when the caller leaves it out.
        /// </summary>
        private static Spell ChainBurst_generateSpell(Updatable owner, bool setup, int unique_id_override = -1) { return new Spell_ChainBurst(owner, setup, unique_id_override: unique_id_override); }

        /// <summary>
        /// Linear in rl: 2.5 plus 0.1 per rank, so rl 4 gives 2.5 + 0.4 = 2.9. The max helper below
        /// uses the same formula, so both bounds give one value rather than a spread.
        /// </summary>
        private static float ChainBurst_returnInitialDamageMin(int rl) { return 2.5f + 0.1f * rl; }
        private static float ChainBurst_returnInitialDamageMax(int rl) { return 2.5f + 0.1f * rl; }
        /// <summary>
        /// The combo bonus grows by 0.5 per rank, five times the 0.1 step of the combo max below.
        /// At rl 2 the bonus is 2.5 + 1.0 = 3.5 and the combo max is 2.5 + 0.2 = 2.7.
        /// </summary>
        private static float ChainBurst_returnBaseDamageComboBonus(int rl) { return 2.5f + 0.5f * rl; }
        private static float ChainBurst_returnBaseDamageComboMax(int rl) { return 2.5f + 0.1f * rl; }
        /// <summary>
        /// Delay shrinks by 0.012 per rank, so rl 10 gives 0.3 - 0.12 = 0.18. Nothing clamps it:
        /// near rl 25 it reaches about zero, and higher ranks return negative values. The max
        /// helper shares the formula.
        /// </summary>
        private static float ChainBurst_returnBaseDelayMin(int rl) { return 0.3f - 0.012f * rl; }
        private static float ChainBurst_returnBaseDelayMax(int rl) { return 0.3f - 0.012f * rl; }
        #endregion

        #region UnstableGust
        /// <summary>
        /// Returns the stored spell name as is, with no uber_Misc formatting, and ignores rl.
        /// </summary>
        private static string UnstableGust_returnSpellName(int rl) { return MasterSpellObject.master_spell_list[(int)SpellFunctions.SpellID.UnstableGust].name; }
        /// <summary>
        /// Base damage, resist pierce and radius below all run UnstableGust's component_data with
        /// rl. Bullet speed and duration come from the MysticSphere bullet entry and stay fixed.
        /// </summary>
        private static string UnstableGust_returnBaseDamage(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellFunctions.SpellID.UnstableGust].component_data[(int)Spell_UnstableGust.ComponentDataMember.base_damage].calculation_function(rl)); }
        private static string UnstableGust_returnBaseBulletSpeed(int rl) { return uber_Misc.ToString(MasterSpellObject.master_bullet_list[(int)bulbase.BulletID.MysticSphere].base_bullet_speed); }
        private static string UnstableGust_returnDuration(int rl) { return uber_Misc.ToString(MasterSpellObject.master_bullet_list[(int)bulbase.BulletID.MysticSphere].duration); }
        private static string UnstableGust_returnBaseResistPierce(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellFunctions.SpellID.UnstableGust].component_data[(int)Spell_UnstableGust.ComponentDataMember.base_resist_pierce].calculation_function(rl)); }
        private static string UnstableGust_returnBaseRadius(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellFunctions.SpellID.UnstableGust].component_data[(int)Spell_UnstableGust.ComponentDataMember.base_radius].calculation_function(rl)); }
        /// <summary>
        /// Cooldown and global cooldown are fixed fields on the spell entry, so rl has no effect on
        /// them.
        /// </summary>
        private static string UnstableGust_returnCooldown(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellFunctions.SpellID.UnstableGust].base_cooldown); }
        private static string UnstableGust_returnGCD(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellFunctions.SpellID.UnstableGust].base_global_cooldown); }

        /// <summary>
        /// Factory that returns a fresh Spell_UnstableGust and passes owner, setup and the id
        /// override through unchanged.
        /// </summary>
        private static Spell UnstableGust_generateSpell(Updatable owner, bool setup, int unique_id_override = -1) { return new Spell_UnstableGust(owner, setup, unique_id_override: unique_id_override); }

        /// <summary>
        /// Area of effect and base push share one formula, 7 plus 0.5 per rank, so rl 6 gives 7 + 3
        /// = 10 for both.
        /// </summary>
        private static float UnstableGust_returnAreaOfEffect(int rl) { return 7f + 0.5f * rl; }
        private static float UnstableGust_returnAoEBasePush(int rl) { return 7f + 0.5f * rl; }
        /// <summary>
        /// Push delay drops by 0.02 per rank from 0.5, so rl 5 gives 0.4. Both bounds reach about
        /// zero at rl 25 and keep falling after that, because nothing here clamps them.
        /// </summary>
        private static float UnstableGust_returnPushDelayMin(int rl) { return 0.5f - 0.02f * rl; }
        private static float UnstableGust_returnPushDelayMax(int rl) { return 0.5f - 0.02f * rl; }
        /// <summary>
        /// Max spawn duration loses 0.1 per rank from 1.4, so rl 4 gives 1.0. It passes zero just
        /// after rl 14.
        /// </summary>
        private static float UnstableGust_returnMaxSpawnDuration(int rl) { return 1.4f - 0.1f * rl; }
        /// <summary>
        /// Spawn duration loses 0.06 per rank from the same 1.4 start, so rl 10 gives 1.4 - 0.6 =
        /// 0.8.
        /// </summary>
        private static float UnstableGust_returnSpawnDuration(int rl) { return 1.4f - 0.06f * rl; }
        #endregion

        #region DelayDecay
        /// <summary>
        /// Plain name lookup on the DelayDecay entry. Like the other name helpers here, it does not
        /// format the value and ignores rl.
        /// </summary>
        private static string DelayDecay_returnSpellName(int rl) { return MasterSpellObject.master_spell_list[(int)SpellFunctions.SpellID.DelayDecay].name; }
        /// <summary>
        /// DelayDecay's damage, range and radius run its component_data with rl. Bullet speed,
        /// duration, density and size are fixed fields of the EldritchPlague bullet entry.
        /// </summary>
        private static string DelayDecay_returnBaseDamage(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellFunctions.SpellID.DelayDecay].component_data[(int)Spell_DelayDecay.ComponentDataMember.base_damage].calculation_function(rl)); }
        private static string DelayDecay_returnBaseBulletSpeed(int rl) { return uber_Misc.ToString(MasterSpellObject.master_bullet_list[(int)bulbase.BulletID.EldritchPlague].base_bullet_speed); }
        private static string DelayDecay_returnDuration(int rl) { return uber_Misc.ToString(MasterSpellObject.master_bullet_list[(int)bulbase.BulletID.EldritchPlague].duration); }
        private static string DelayDecay_returnBaseDensity(int rl) { return uber_Misc.ToString(MasterSpellObject.master_bullet_list[(int)bulbase.BulletID.EldritchPlague].base_density); }
        private static string DelayDecay_returnBaseBulletSize(int rl) { return uber_Misc.ToString(MasterSpellObject.master_bullet_list[(int)bulbase.BulletID.EldritchPlague].base_bullet_size); }
        private static string DelayDecay_returnBaseRange(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellFunctions.SpellID.DelayDecay].component_data[(int)Spell_DelayDecay.ComponentDataMember.base_range].calculation_function(rl)); }
        /// <summary>
        /// Global cooldown is a plain spell field, so the text is the same at every rank.
        /// </summary>
        private static string DelayDecay_returnGCD(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellFunctions.SpellID.DelayDecay].base_global_cooldown); }
        private static string DelayDecay_returnBaseRadius(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellFunctions.SpellID.DelayDecay].component_data[(int)Spell_DelayDecay.ComponentDataMember.base_radius].calculation_function(rl)); }

        /// <summary>
        /// Factory that returns a fresh Spell_DelayDecay each call, with unique_id_override
        /// defaulting to -1.
        /// </summary>
        private static Spell DelayDecay_generateSpell(Updatable owner, bool setup, int unique_id_override = -1) { return new Spell_DelayDecay(owner, setup, unique_id_override: unique_id_override); }

        /// <summary>
        /// Damage per tick gains 0.8 per rank from 8, so rl 5 gives 12. The radius increase below
        /// starts at the same 8 but gains only 0.4 per rank, which gives 10 at rl 5.
        /// </summary>
        private static float DelayDecay_returnBaseDamagePerTick(int rl) { return 8f + 0.8f * rl; }
        private static float DelayDecay_returnRadiusIncrease(int rl) { return 8f + 0.4f * rl; }
        /// <summary>
        /// Base delay drops by 0.4 per rank from 5, so rl 5 gives 3. It hits zero at rl 12.5, so rl
        /// 13 and above return negative values, since nothing clamps the result.
        /// </summary>
        private static float DelayDecay_returnBaseDelayMin(int rl) { return 5f - 0.4f * rl; }
        private static float DelayDecay_returnBaseDelayMax(int rl) { return 5f - 0.4f * rl; }
        /// <summary>
        /// Activation delay drops by 0.03 per rank from 0.6, so rl 10 gives 0.3. It reaches about
        /// zero at rl 20, and both bounds share the formula.
        /// </summary>
        private static float DelayDecay_returnActivationDelayMin(int rl) { return 0.6f - 0.03f * rl; }
        private static float DelayDecay_returnActivationDelayMax(int rl) { return 0.6f - 0.03f * rl; }
        #endregion

        #region DarkCalling

        /// <summary>
        /// Name lookup on the DarkCalling spell entry, returned unformatted and independent of rl.
        /// </summary>
        private static string DarkCalling_returnSpellName(int rl) { return MasterSpellObject.master_spell_list[(int)SpellFunctions.SpellID.DarkCalling].name; }
        /// <summary>
        /// DarkCalling's damage, range and healing multiplier come from its component_data run with
        /// rl. Speed, duration, density and size come from the DarkDecay bullet entry and stay
        /// fixed.
        /// </summary>
        private static string DarkCalling_returnbaseDamage(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellFunctions.SpellID.DarkCalling].component_data[(int)Spell_DarkCalling.ComponentDataMember.base_damage].calculation_function(rl)); }
        private static string DarkCalling_returnBaseBulletSpeed(int rl) { return uber_Misc.ToString(MasterSpellObject.master_bullet_list[(int)bulbase.BulletID.DarkDecay].base_bullet_speed); }
        private static string DarkCalling_returnDuration(int rl) { return uber_Misc.ToString(MasterSpellObject.master_bullet_list[(int)bulbase.BulletID.DarkDecay].duration); }
        private static string DarkCalling_returnBaseDensity(int rl) { return uber_Misc.ToString(MasterSpellObject.master_bullet_list[(int)bulbase.BulletID.DarkDecay].base_density); }
        private static string DarkCalling_returnBaseBulletSize(int rl) { return uber_Misc.ToString(MasterSpellObject.master_bullet_list[(int)bulbase.BulletID.DarkDecay].base_bullet_size); }
        private static string DarkCalling_returnBaseRange(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellFunctions.SpellID.DarkCalling].component_data[(int)Spell_DarkCalling.ComponentDataMember.base_range].calculation_function(rl)); }
        private static string DarkCalling_returnGCD(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellFunctions.SpellID.DarkCalling].base_global_cooldown); }
        /// <summary>
        /// The healing multiplier follows the same component path, so its text changes with rl only
        /// as far as the stored calculation_function makes it.
        /// </summary>
        private static string DarkCalling_returnHealingMultiplier(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellFunctions.SpellID.DarkCalling].component_data[(int)Spell_DarkCalling.ComponentDataMember.healing_multiplier].calculation_function(rl)); }

        /// <summary>
        /// Factory that returns a fresh Spell_DarkCalling built from the given owner and setup
        /// flag.
        /// </summary>
        private static Spell DarkCalling_generateSpell(Updatable owner, bool setup, int unique_id_override = -1) { return new Spell_DarkCalling(owner, setup, unique_id_override: unique_id_override); }

        /// <summary>
        /// Damage per tick shrinks as rank rises: 0.02 per rank from 0.5, giving 0.4 at rl 5 and
        /// about zero at rl 25. The max helper uses the same formula.
        /// </summary>
        private static float DarkCalling_returnDamagePerTickMin(int rl) { return 0.5f - 0.02f * rl; }
        private static float DarkCalling_returnDamagePerTickMax(int rl) { return 0.5f - 0.02f * rl; }
        /// <summary>
        /// Tick rate starts at 1.5 at rl 0 and rises with rank. This helper steps 0.17 per rank, so
        /// rl 10 gives 3.2.
        /// </summary>
        private static float DarkCalling_returnTickRateMin(int rl) { return 1.5f + 0.17f * rl; }
        private static float DarkCalling_returnTickRateMax(int rl) { return 1.5f + 0.07f * rl; }
        /// <summary>
        /// Tick delay starts at 0.5 at rl 0 and rises with rank. This helper steps 0.05 per rank
        /// and the max helper steps 0.02.
        /// </summary>
        private static float DarkCalling_returnTickDelayMin(int rl) { return 0.5f + 0.05f * rl; }
        private static float DarkCalling_returnTickDelayMax(int rl) { return 0.5f + 0.02f * rl; }

        #endregion

        #region TetheredLightning

        /// <summary>
        /// Name lookup on the TetheredLightning spell entry. rl is unused.
        /// </summary>
        private static string TetheredLightning_returnSpellName(int rl) { return MasterSpellObject.master_spell_list[(int)SpellFunctions.SpellID.TetheredLightning].name; }
        /// <summary>
        /// Unlike most damage lookups here, base damage is read from the TetheredLightning bullet
        /// entry's base_damage field rather than a spell component, so it ignores rl.
        /// </summary>
        private static string TetheredLightning_returnBaseDamage(int rl) { return uber_Misc.ToString(MasterSpellObject.master_bullet_list[(int)bulbase.BulletID.TetheredLightning].base_damage); }
        private static string TetheredLightning_returnBaseBulletSpeed(int rl) { return uber_Misc.ToString(MasterSpellObject.master_bullet_list[(int)bulbase.BulletID.TetheredLightning].base_bullet_speed); }
        /// <summary>
        /// Range, radius and delay go through the spell's component_data with rl. Speed and size
        /// are fixed fields of the bullet entry.
        /// </summary>
        private static string TetheredLightning_returnBaseRange(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellFunctions.SpellID.TetheredLightning].component_data[(int)Spell_TetheredLightning.ComponentDataMember.base_range].calculation_function(rl)); }
        private static string TetheredLightning_returnBaseBulletSize(int rl) { return uber_Misc.ToString(MasterSpellObject.master_bullet_list[(int)bulbase.BulletID.TetheredLightning].base_bullet_size); }
        private static string TetheredLightning_returnBaseRadius(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellFunctions.SpellID.TetheredLightning].component_data[(int)Spell_TetheredLightning.ComponentDataMember.base_radius].calculation_function(rl)); }
        private static string TetheredLightning_returnGCD(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellFunctions.SpellID.TetheredLightning].base_global_cooldown); }
        private static string TetheredLightning_returnBaseDelay(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellFunctions.SpellID.TetheredLightning].component_data[(int)Spell_TetheredLightning.ComponentDataMember.base_delay].calculation_function(rl)); }

        /// <summary>
        /// Factory that returns a fresh Spell_TetheredLightning each call.
        /// </summary>
        private static Spell TetheredLightning_generateSpell(Updatable owner, bool setup, int unique_id_override = -1) { return new Spell_TetheredLightning(owner, setup, unique_id_override: unique_id_override); }
        
        /// <summary>
        /// Min and max damage share one formula, 0.5 less 0.02 per rank. So rl 5 gives 0.4 for
        /// both, and both reach about zero at rl 25.
        /// </summary>
        private static float TetheredLightning_returnMinDamage(int rl) { return 0.5f - 0.02f * rl; }
        private static float TetheredLightning_returnMaxDamage(int rl) { return 0.5f - 0.02f * rl; }
        /// <summary>
        /// Seeking range gains 1.5 per rank from 7 in this helper, so rl 4 gives 13.
        /// </summary>
        private static float TetheredLightning_returnRangeSeekingMin(int rl) { return 7f + 1.5f * rl; }
        private static float TetheredLightning_returnRangeSeekingMax(int rl) { return 7f + 0.6f * rl; }
        /// <summary>
        /// Outer seeking range drops by 6 per rank from 100, so rl 10 gives 40. Past rl 16 both
        /// bounds turn negative, for example rl 17 gives -2.
        /// </summary>
        private static float TetheredLightning_returnRangeSeekingOuterMin(int rl) { return 100f - 6f * rl; }
        private static float TetheredLightning_returnRangeSeekingOuterMax(int rl) { return 100f - 6f * rl; }
        /// <summary>
        /// First child duration gains 0.2 per rank from 3 in both bounds, so rl 5 gives 4.
        /// </summary>
        private static float TetheredLightning_returnFirstChildDurationMin(int rl) { return 3f + 0.2f * rl; }
        private static float TetheredLightning_returnFirstChildDurationMax(int rl) { return 3f + 0.2f * rl; }

        #endregion

        #region Parasite

        /// <summary>
        /// Name lookup on the Parasite spell entry, unformatted.
        /// </summary>
        private static string Parasite_returnSpellName(int rl) { return MasterSpellObject.master_spell_list[(int)SpellFunctions.SpellID.Parasite].name; }
        /// <summary>
        /// Each of the three child damages and the base damage reads its own Parasite component and
        /// runs it with rl. The third uses third_child_bullet_damage, without the base_ part that
        /// the first two member names carry.
        /// </summary>
        private static string Parasite_returnFirstChildBaseDamage(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellFunctions.SpellID.Parasite].component_data[(int)Spell_Parasite.ComponentDataMember.first_child_bullet_base_damage].calculation_function(rl)); }
        private static string Parasite_returnSecondChildBaseDamage(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellFunctions.SpellID.Parasite].component_data[(int)Spell_Parasite.ComponentDataMember.second_child_bullet_base_damage].calculation_function(rl)); }
        private static string Parasite_returnThirdChildBaseDamage(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellFunctions.SpellID.Parasite].component_data[(int)Spell_Parasite.ComponentDataMember.third_child_bullet_damage].calculation_function(rl)); }
        private static string Parasite_returnBaseDamage(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellFunctions.SpellID.Parasite].component_data[(int)Spell_Parasite.ComponentDataMember.base_damage].calculation_function(rl)); }
        /// <summary>
        /// Global cooldown is a fixed spell field and does not depend on rl.
        /// </summary>
        private static string Parasite_returnGCD(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellFunctions.SpellID.Parasite].base_global_cooldown); }

        /// <summary>
        /// Factory that returns a fresh Spell_Parasite with the given owner, setup flag and id
        /// override.
        /// </summary>
        private static Spell Parasite_generateSpell(Updatable owner, bool setup, int unique_id_override = -1) { return new Spell_Parasite(owner, setup, unique_id_override: unique_id_override); }

        /// <summary>
        /// Bleed rate bounds share 0.4 plus 0.03 per rank, so rl 10 gives 0.7.
        /// </summary>
        private static float Parasite_returnBaseBleedRateMin(int rl) { return 0.4f + 0.03f * rl; }
        private static float Parasite_returnBaseBleedRateMax(int rl) { return 0.4f + 0.03f * rl; }
        /// <summary>
        /// Base duration gains 0.3 per rank from 5 in this helper, so rl 10 gives 8.
        /// </summary>
        private static float Parasite_returnBaseDurationMin(int rl) { return 5f + 0.3f * rl; }
        private static float Parasite_returnBaseDurationMax(int rl) { return 5f + 0.2f * rl; }
        /// <summary>
        /// This is the only formula in the file whose growth term passes through uber_Misc.Round
        /// before being added to the base of 6. Both bounds use the same expression, so they always
        /// return the same value.
        /// </summary>
        private static float Parasite_returnChildBaseDurationMin(int rl) { return 6f + uber_Misc.Round(0.4f * rl); }
        private static float Parasite_returnChildBaseDurationMax(int rl) { return 6f + uber_Misc.Round(0.4f * rl); }

        #endregion

        #region Striker
        /// <summary>
        /// Name lookup on the Striker spell entry.
        /// </summary>
        private static string Striker_returnSpellName(int rl) { return MasterSpellObject.master_spell_list[(int)SpellFunctions.SpellID.Striker].name; }
        /// <summary>
        /// Lightning, fire-lightning and fire damage come from three separate Striker components
        /// run with rl. Speed, density and size come from the FireBolt bullet entry.
        /// </summary>
        private static string Striker_returnBaseLightningDamage(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellFunctions.SpellID.Striker].component_data[(int)Spell_Striker.ComponentDataMember.base_lightning_damage].calculation_function(rl)); }
        private static string Striker_returnFirstChildBulletSpeed(int rl) { return uber_Misc.ToString(MasterSpellObject.master_bullet_list[(int)bulbase.BulletID.FireBolt].base_bullet_speed); }
        private static string Striker_returnBaseFireLightningDamage(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellFunctions.SpellID.Striker].component_data[(int)Spell_Striker.ComponentDataMember.base_fire_lightning_damage].calculation_function(rl)); }
        private static string Striker_returnBaseDensity(int rl) { return uber_Misc.ToString(MasterSpellObject.master_bullet_list[(int)bulbase.BulletID.FireBolt].base_density); }
        private static string Striker_returnBaseBulletSize(int rl) { return uber_Misc.ToString(MasterSpellObject.master_bullet_list[(int)bulbase.BulletID.FireBolt].base_bullet_size); }
        /// <summary>
        /// Cooldown and global cooldown are fixed spell fields, so they are the same at every rank.
        /// </summary>
        private static string Striker_returnCooldown(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellFunctions.SpellID.Striker].base_cooldown); }
        private static string Striker_returnGCD(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellFunctions.SpellID.Striker].base_global_cooldown); }
        private static string Striker_returnBaseFireDamage(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellFunctions.SpellID.Striker].component_data[(int)Spell_Striker.ComponentDataMember.base_fire_damage].calculation_function(rl)); }

        /// <summary>
        /// Factory that returns a fresh Spell_Striker each call.
        /// </summary>
        private static Spell Striker_generateSpell(Updatable owner, bool setup, int unique_id_override = -1) { return new Spell_Striker(owner, setup, unique_id_override: unique_id_override); }

        /// <summary>
        /// Lightning multiplier bounds share 2.5 plus 0.2 per rank, so rl 5 gives 3.5.
        /// </summary>
        private static float Striker_returnLightningMultiplierMin(int rl) { return 2.5f + 0.2f * rl; }
        private static float Striker_returnLightningMultiplierMax(int rl) { return 2.5f + 0.2f * rl; }
        /// <summary>
        /// The fire multiplier uses the same 0.2 step as lightning in this helper, so rl 5 also
        /// gives 3.5.
        /// </summary>
        private static float Striker_returnFireMultiplierMin(int rl) { return 2.5f + 0.2f * rl; }
        private static float Striker_returnFireMultiplierMax(int rl) { return 2.5f + 0.1f * rl; }
        /// <summary>
        /// Acceleration falls by 0.015 per rank from 0.3, so rl 10 gives 0.15. Both bounds reach
        /// about zero at rl 20.
        /// </summary>
        private static float Striker_returnAccelerationMin(int rl) { return 0.3f - 0.015f * rl; }
        private static float Striker_returnAccelerationMax(int rl) { return 0.3f - 0.015f * rl; }

        #endregion

        #region WhiteLightning

        /// <summary>
        /// Name lookup on the WhiteLightning spell entry.
        /// </summary>
        private static string WhiteLightning_returnSpellName(int rl) { return MasterSpellObject.master_spell_list[(int)SpellFunctions.SpellID.WhiteLightning].name; }
        /// <summary>
        /// First child damage, range and base damage run WhiteLightning components with rl. Speed,
        /// duration, density and size are fixed fields of the LightningStrike bullet entry.
        /// </summary>
        private static string WhiteLightning_returnFirstChildBulletDamage(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellFunctions.SpellID.WhiteLightning].component_data[(int)Spell_WhiteLightning.ComponentDataMember.first_child_bullet_damage].calculation_function(rl)); }
        private static string WhiteLightning_returnFirstChildBulletSpeed(int rl) { return uber_Misc.ToString(MasterSpellObject.master_bullet_list[(int)bulbase.BulletID.LightningStrike].base_bullet_speed); }
        private static string WhiteLightning_returnDuration(int rl) { return uber_Misc.ToString(MasterSpellObject.master_bullet_list[(int)bulbase.BulletID.LightningStrike].duration); }
        private static string WhiteLightning_returnBaseDensity(int rl) { return uber_Misc.ToString(MasterSpellObject.master_bullet_list[(int)bulbase.BulletID.LightningStrike].base_density); }
        private static string WhiteLightning_returnBaseBulletSize(int rl) { return uber_Misc.ToString(MasterSpellObject.master_bullet_list[(int)bulbase.BulletID.LightningStrike].base_bullet_size); }
        private static string WhiteLightning_returnBaseRange(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellFunctions.SpellID.WhiteLightning].component_data[(int)Spell_WhiteLightning.ComponentDataMember.base_range].calculation_function(rl)); }
        private static string WhiteLightning_returnGCD(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellFunctions.SpellID.WhiteLightning].base_global_cooldown); }
        private static string WhiteLightning_returnBaseDamage(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellFunctions.SpellID.WhiteLightning].component_data[(int)Spell_WhiteLightning.ComponentDataMember.base_damage].calculation_function(rl)); }

        /// <summary>
        /// Factory that returns a fresh Spell_WhiteLightning each call.
        /// </summary>
        private static Spell WhiteLightning_generateSpell(Updatable owner, bool setup, int unique_id_override = -1) { return new Spell_WhiteLightning(owner, setup, unique_id_override: unique_id_override); }

        /// <summary>
        /// Area of effect grows with rank from 0.8 at the start and from 2 at the end. The min
        /// helpers give 1.2 initial and 2.8 final at rl 4.
        /// </summary>
        private static float WhiteLightning_returnInitialAoEMin(int rl) { return 0.8f + 0.1f * rl; }
        private static float WhiteLightning_returnInitialAoEMax(int rl) { return 0.8f + 0.05f * rl; }
        private static float WhiteLightning_returnFinalAoEMin(int rl) { return 2f + 0.2f * rl; }
        private static float WhiteLightning_returnFinalAoEMax(int rl) { return 2f + 0.1f * rl; }
        /// <summary>
        /// Base delay drops by 0.025 per rank from 1, so rl 8 gives 0.8. It reaches about zero at
        /// rl 40.
        /// </summary>
        private static float WhiteLightning_returnBaseDelayMin(int rl) { return 1f - 0.025f * rl; }
        private static float WhiteLightning_returnBaseDelayMax(int rl) { return 1f - 0.025f * rl; }

        #endregion

        #region GuidedStones

        /// <summary>
        /// Name lookup on the GuidedStones spell entry.
        /// </summary>
        private static string GuidedStones_returnSpellName(int rl) { return MasterSpellObject.master_spell_list[(int)SpellFunctions.SpellID.GuidedStones].name; }
        /// <summary>
        /// Child minimum damages and range read components of Spell_Guided_Stones, whose name is
        /// spelled differently from the GuidedStones spell id used to index the list. Speed,
        /// density and size come from the StrikingStones bullet entry.
        /// </summary>
        private static string GuidedStones_returnFirstChildBaseMinDamage(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellFunctions.SpellID.GuidedStones].component_data[(int)Spell_Guided_Stones.ComponentDataMember.first_child_base_min_damage].calculation_function(rl)); }
        private static string GuidedStones_returnSecondChildBaseMinDamage(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellFunctions.SpellID.GuidedStones].component_data[(int)Spell_Guided_Stones.ComponentDataMember.second_child_base_min_damage].calculation_function(rl)); }
        private static string GuidedStones_returnBaseBulletSpeed(int rl) { return uber_Misc.ToString(MasterSpellObject.master_bullet_list[(int)bulbase.BulletID.StrikingStones].base_bullet_speed); }
        private static string GuidedStones_returnBaseDensity(int rl) { return uber_Misc.ToString(MasterSpellObject.master_bullet_list[(int)bulbase.BulletID.StrikingStones].base_density); }
        private static string GuidedStones_returnBaseBulletSize(int rl) { return uber_Misc.ToString(MasterSpellObject.master_bullet_list[(int)bulbase.BulletID.StrikingStones].base_bullet_size); }
        private static string GuidedStones_returnBaseRange(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellFunctions.SpellID.GuidedStones].component_data[(int)Spell_Guided_Stones.ComponentDataMember.base_range].calculation_function(rl)); }
        private static string GuidedStones_returnGCD(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellFunctions.SpellID.GuidedStones].base_global_cooldown); }

        /// <summary>
        /// The factory builds Spell_Guided_Stones, the class that also defines the component
        /// indices used above.
        /// </summary>
        private static Spell GuidedStones_generateSpell(Updatable owner, bool setup, int unique_id_override = -1) { return new Spell_Guided_Stones(owner, setup, unique_id_override: unique_id_override); }

        /// <summary>
        /// First child MM values gain 0.2 per rank from 2.2, and second child values gain 0.15 per
        /// rank from 1.6. At rl 4 that gives 3.0 and 2.2, and min and max agree in each pair.
        /// </summary>
        private static float GuidedStones_returnFirstChildDamageMMMin(int rl) { return 2.2f + 0.2f * rl; }
        private static float GuidedStones_returnFirstChildDamageMMMax(int rl) { return 2.2f + 0.2f * rl; }
        private static float GuidedStones_returnSecondChildDamageMMMin(int rl) { return 1.6f + 0.15f * rl; }
        private static float GuidedStones_returnSecondChildDamageMMMax(int rl) { return 1.6f + 0.15f * rl; }

        #endregion

        #region CowardsCast

        /// <summary>
        /// Name lookup on the CowardsCast spell entry.
        /// </summary>
        private static string CowardsCast_returnSpellName(int rl) { return MasterSpellObject.master_spell_list[(int)SpellFunctions.SpellID.CowardsCast].name; }
        /// <summary>
        /// Base damage and stone damage run CowardsCast components with rl. Speed, duration,
        /// density and size are fixed HomingCast bullet fields, and the cooldowns are fixed spell
        /// fields.
        /// </summary>
        private static string CowardsCast_returnBaseDamage(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellFunctions.SpellID.CowardsCast].component_data[(int)Spell_CowardsCast.ComponentDataMember.base_damage].calculation_function(rl)); }
        private static string CowardsCast_returnBaseBulletSpeed(int rl) { return uber_Misc.ToString(MasterSpellObject.master_bullet_list[(int)bulbase.BulletID.HomingCast].base_bullet_speed); }
        private static string CowardsCast_returnDuration(int rl) { return uber_Misc.ToString(MasterSpellObject.master_bullet_list[(int)bulbase.BulletID.HomingCast].duration); }
        private static string CowardsCast_returnBaseDensity(int rl) { return uber_Misc.ToString(MasterSpellObject.master_bullet_list[(int)bulbase.BulletID.HomingCast].base_density); }
        private static string CowardsCast_returnBaseBulletSize(int rl) { return uber_Misc.ToString(MasterSpellObject.master_bullet_list[(int)bulbase.BulletID.HomingCast].base_bullet_size); }
        private static string CowardsCast_returnCooldown(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellFunctions.SpellID.CowardsCast].base_cooldown); }
        private static string CowardsCast_returnGCD(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellFunctions.SpellID.CowardsCast].base_global_cooldown); }
        private static string CowardsCast_returnBaseStoneDamage(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellFunctions.SpellID.CowardsCast].component_data[(int)Spell_CowardsCast.ComponentDataMember.base_stone_damage].calculation_function(rl)); }

        /// <summary>
        /// Factory that returns a fresh Spell_CowardsCast each call.
        /// </summary>
        private static Spell CowardsCast_generateSpell(Updatable owner, bool setup, int unique_id_override = -1) { return new Spell_CowardsCast(owner, setup, unique_id_override: unique_id_override); }

        /// <summary>
        /// The seeking domain grows by 1 per rank from 12 in this helper, so rl 6 gives 18.
        /// </summary>
        private static float CowardsCast_returnRangeSeekingDomainMin(int rl) { return 12f + 1f * rl; }
        private static float CowardsCast_returnRangeSeekingDomainMax(int rl) { return 12f + 0.5f * rl; }
        /// <summary>
        /// First child duration falls with rank from 1.4. This helper loses 0.12 per rank, so it
        /// goes negative after rl 11: rl 12 gives about -0.04.
        /// </summary>
        private static float CowardsCast_returnFirstChildDurationMin(int rl) { return 1.4f - 0.12f * rl; }
        private static float CowardsCast_returnFirstChildDurationMax(int rl) { return 1.4f - 0.15f * rl; }
        #endregion

        #region DestabilizingMist

        /// <summary>
        /// Name lookup on the DestabilizingMist spell entry.
        /// </summary>
        private static string DestabilizingMist_returnSpellName(int rl) { return MasterSpellObject.master_spell_list[(int)SpellFunctions.SpellID.DestabilizingMist].name; }
        /// <summary>
        /// Damage runs the DestabilizingMist base_damage component with rl. The bullet lookups
        /// below index the StabilizingMist bullet id and do not vary with rl.
        /// </summary>
        private static string DestabilizingMist_returnBaseDamage(int rl) { return uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellFunctions.SpellID.DestabilizingMist].component_data[(int)Spell_DestabilizingMist.ComponentDataMember.base_damage].calculation_function(rl)); }
        private static string DestabilizingMist_returnBaseBulletSpeed(int rl) { return uber_Misc.ToString(MasterSpellObject.master_bullet_list[(int)bulbase.BulletID.StabilizingMist].base_bullet_speed); }
        private static string DestabilizingMist_returnDuration(int rl) { return uber_Misc.ToString(MasterSpellObject.master_bullet_list[(int)bulbase.BulletID.StabilizingMist].duration); }
        private static string DestabilizingMist_returnBaseDensity(int rl) { return uber_Misc.ToString(MasterSpellObject.master_bullet_list[(int)bulbase.BulletID.StabilizingMist].base_density); }
        private static string DestabilizingMist_returnBaseBulletSize(int rl) { return uber_Misc.ToString(MasterSpellObject.master_bullet_list[(int)bulbase.BulletID.StabilizingMist].base_bullet_size); }
        #endregion
    }
}
