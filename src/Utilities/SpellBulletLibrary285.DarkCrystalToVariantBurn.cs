/*
 * Holds private static helpers for a set of spells, grouped by spell: a factory that builds the
 * spell object for an owner, linear formulas that turn a rune level rl into cooldowns and other
 * tuning numbers, and getters that produce display text. The text getters read fixed slots of
 * MasterSpellObject's master spell, bullet and buff lists. They format either a stored field or
 * the result of a component's calculation_function for rl through uber_Misc.ToString. Because the
 * lists are indexed directly, they must already hold entries at those slots before any text getter
 * runs. One helper also rebuilds a buff's icon and description from its rune levels.
 */
using System;
using System.Text;
using Microsoft.Xna.Framework;
using UberLibrary;
using Runers.ScreenSystem;
using Runers.UISystem;
using Krypton;
using Krypton.Lights;
using Runers.Objects;
using Runers.Objects.Spells;
using Runers.Objects.Bullets;
using Runers.MapSystem;

namespace Runers.Utilities
{
    public partial class SpellBulletLibrary285
    {        
			
/// <summary>
/// Formats component 2 of master spell entry 283 for rune level rl, so the text follows whatever
/// that component's calculation_function returns for the same level.
/// </summary>
private static string GetMarkOfMercilessPowerMSG(int rl)
{ return uber_Misc.ToString(MasterSpellObject.master_spell_list[283].component_data[2].calculation_function(rl)); }
/// <summary>
/// Passes owner, setup and unique_id_override straight to a new Spell_Dark_Crystal and returns it;
/// every factory in this group follows the same pattern for its own spell type.
/// </summary>
private static Spell Mark_Of_Merciless_Power(Updatable owner, bool setup, int unique_id_override)
{ return new Spell_Dark_Crystal(owner, setup, unique_id_override); }
/// <summary>
/// Cooldown grows with rune level at 0.4 per level, for example rl 5 gives 4 + 2 = 6.
/// </summary>
private static float GetMarkOfMercilessPowerCD(int rl)
{ return 4f + 0.4f * rl; }
/// <summary>
/// Same base as the cooldown but half the slope, so rl 5 gives 4 + 1 = 5 and the gap to the
/// cooldown widens as level rises.
/// </summary>
private static float GetMarkOfMercilessPowerGCD(int rl)
{ return 4f + 0.2f * rl; }
/// <summary>
/// Duration and effect duration share one formula, 13 + 1.3 per level, so rl 10 gives 26 for both.
/// </summary>
private static float GetMarkOfMercilessPowerDuration(int rl)
{ return 13f + 1.3f * rl; }
private static float GetMarkOfMercilessPowerEffectDuration(int rl)
{ return 13f + 1.3f * rl; }
/// <summary>
/// Apply and explode values start at 6 but climb at different rates: at rl 5, apply is 6 + 4 = 10
/// and explode is 6 + 1.5 = 7.5.
/// </summary>
private static float GetMarkOfMercilessPowerApply(int rl)
{ return 6f + 0.8f * rl; }
private static float GetMarkOfMercilessPowerExplode(int rl)
{ return 6f + 0.3f * rl; }
/// <summary>
/// The data getters below describe master spell entry 36 and master bullet entry 42, not entry 283
/// used by the message getter above, so a change to one slot does not carry over to the other.
/// </summary>
private static string GetMarkOfMercilessPowerDataSpellName(int rl)
{ return MasterSpellObject.master_spell_list[36].name; }
private static string GetMarkOfMercilessPowerDataApplyTime(int rl)
{ return uber_Misc.ToString(MasterSpellObject.master_spell_list[36].component_data[0].calculation_function(rl)); }
/// <summary>
/// Bullet speed, duration, knockback and size come from the stored bullet definition and ignore rl,
/// so this text stays the same at every rune level.
/// </summary>
private static string GetMarkOfMercilessPowerDataBulletSpeed(int rl)
{ return uber_Misc.ToString(MasterSpellObject.master_bullet_list[42].base_bullet_speed); }
private static string GetMarkOfMercilessPowerDataBulletDuration(int rl)
{ return uber_Misc.ToString(MasterSpellObject.master_bullet_list[42].duration); }
private static string GetMarkOfMercilessPowerDataBulletKnockback(int rl)
{ return uber_Misc.ToString(MasterSpellObject.master_bullet_list[42].base_knockback); }
private static string GetMarkOfMercilessPowerDataBulletSize(int rl)
{ return uber_Misc.ToString(MasterSpellObject.master_bullet_list[42].base_bullet_size); }
private static string GetMarkOfMercilessPowerDataSpellCD(int rl)
{ return uber_Misc.ToString(MasterSpellObject.master_spell_list[36].base_cooldown); }
private static string GetMarkOfMercilessPowerDataSpellGCD(int rl)
{ return uber_Misc.ToString(MasterSpellObject.master_spell_list[36].base_global_cooldown); }
/// <summary>
/// Component 1 of entry 36 is evaluated for rl, so unlike the cooldown text this value can change
/// with level.
/// </summary>
private static string GetMarkOfMercilessPowerDataSpellDamageMod(int rl)
{ return uber_Misc.ToString(MasterSpellObject.master_spell_list[36].component_data[1].calculation_function(rl)); }
	
			
			
/// <summary>
/// Factory for Spell_Growing_Demise; the helpers below read master spell entry 78 and master bullet
/// entry 57.
/// </summary>
private static Spell Growing_Demise(Updatable owner, bool setup, int unique_id_override)
{ return new Spell_Growing_Demise(owner, setup, unique_id_override); }
/// <summary>
/// Cooldown and global cooldown share 6 + 0.5 per level, so rl 4 gives 8 for both.
/// </summary>
private static float GetGrowingDemiseCD(int rl)
{ return 6f + 0.5f * rl; }
private static float GetGrowingDemiseGCD(int rl)
{ return 6f + 0.5f * rl; }
/// <summary>
/// Radius and size increase share 1 + 0.03 per level; rl 10 gives 1.3.
/// </summary>
private static float GetGrowingDemiseRadiusInc(int rl)
{ return 1f + 0.03f * rl; }
private static float GetGrowingDemiseSizeInc(int rl)
{ return 1f + 0.03f * rl; }
private static string GetGrowingDemiseDataSpellName(int rl)
{ return MasterSpellObject.master_spell_list[78].name; }
/// <summary>
/// Component 0 supplies the bullet damage modifier text and component 1 the spell damage text, both
/// evaluated at the caller's rl.
/// </summary>
private static string GetGrowingDemiseDataBulletDamageModifier(int rl)
{ return uber_Misc.ToString(MasterSpellObject.master_spell_list[78].component_data[0].calculation_function(rl)); }
private static string GetGrowingDemiseDataBulletSpeed(int rl)
{ return uber_Misc.ToString(MasterSpellObject.master_bullet_list[57].base_bullet_speed); }
private static string GetGrowingDemiseDataBulletDuration(int rl)
{ return uber_Misc.ToString(MasterSpellObject.master_bullet_list[57].duration); }
private static string GetGrowingDemiseDataBulletKnockback(int rl)
{ return uber_Misc.ToString(MasterSpellObject.master_bullet_list[57].base_knockback); }
private static string GetGrowingDemiseDataBulletSize(int rl)
{ return uber_Misc.ToString(MasterSpellObject.master_bullet_list[57].base_bullet_size); }
private static string GetGrowingDemiseDataSpellCD(int rl)
{ return uber_Misc.ToString(MasterSpellObject.master_spell_list[78].base_cooldown); }
private static string GetGrowingDemiseDataSpellGCD(int rl)
{ return uber_Misc.ToString(MasterSpellObject.master_spell_list[78].base_global_cooldown); }
private static string GetGrowingDemiseDataSpellDamageMod(int rl)
{ return uber_Misc.ToString(MasterSpellObject.master_spell_list[78].component_data[1].calculation_function(rl)); }
	
			
			
/// <summary>
/// Factory for Spell_Reverberation; the helpers below read master spell entry 80 and master bullet
/// entry 58.
/// </summary>
private static Spell Reverberation(Updatable owner, bool setup, int unique_id_override)
{ return new Spell_Reverberation(owner, setup, unique_id_override); }
private static float GetReverberationCD(int rl)
{ return 6f + 0.5f * rl; }
private static float GetReverberationGCD(int rl)
{ return 6f + 0.5f * rl; }
/// <summary>
/// Spread count is the rune level itself as a float, so rl 0 yields 0 and rl 3 yields 3; the count
/// before cooldown uses the same rule.
/// </summary>
private static float GetReverberationSpreadCount(int rl)
{ return 1f * rl; }
private static float GetReverberationSpreadCountBeforeCD(int rl)
{ return 1f * rl; }
private static string GetReverberationDataSpellName(int rl)
{ return MasterSpellObject.master_spell_list[80].name; }
private static string GetReverberationDataBulletDamageModifier(int rl)
{ return uber_Misc.ToString(MasterSpellObject.master_spell_list[80].component_data[0].calculation_function(rl)); }
private static string GetReverberationDataBulletSpeed(int rl)
{ return uber_Misc.ToString(MasterSpellObject.master_bullet_list[58].base_bullet_speed); }
private static string GetReverberationDataBulletDuration(int rl)
{ return uber_Misc.ToString(MasterSpellObject.master_bullet_list[58].duration); }
private static string GetReverberationDataBulletKnockback(int rl)
{ return uber_Misc.ToString(MasterSpellObject.master_bullet_list[58].base_knockback); }
private static string GetReverberationDataBulletSize(int rl)
{ return uber_Misc.ToString(MasterSpellObject.master_bullet_list[58].base_bullet_size); }
private static string GetReverberationDataSpellCD(int rl)
{ return uber_Misc.ToString(MasterSpellObject.master_spell_list[80].base_cooldown); }
private static string GetReverberationDataSpellGCD(int rl)
{ return uber_Misc.ToString(MasterSpellObject.master_spell_list[80].base_global_cooldown); }
private static string GetReverberationDataSpellDamageMod(int rl)
{ return uber_Misc.ToString(MasterSpellObject.master_spell_list[80].component_data[1].calculation_function(rl)); }
	
			
			
/// <summary>
/// Factory for Spell_Double_Lightning; the helpers below read master spell entry 68 and master
/// bullet entry 54.
/// </summary>
private static Spell Double_Lightning(Updatable owner, bool setup, int unique_id_override)
{ return new Spell_Double_Lightning(owner, setup, unique_id_override); }
private static float GetDoubleLightningCD(int rl)
{ return 7f + 0.6f * rl; }
private static float GetDoubleLightningGCD(int rl)
{ return 7f + 0.6f * rl; }
/// <summary>
/// Range and distance shrink as level rises, 45 minus 3.5 per level, so rl 4 gives 45 - 14 = 31.
/// </summary>
private static float GetDoubleLightningRange(int rl)
{ return 45f - 3.5f * rl; }
private static float GetDoubleLightningDistance(int rl)
{ return 45f - 3.5f * rl; }
private static string GetDoubleLightningDataSpellName(int rl)
{ return MasterSpellObject.master_spell_list[68].name; }
private static string GetDoubleLightningDataBulletDamageModifier(int rl)
{ return uber_Misc.ToString(MasterSpellObject.master_spell_list[68].component_data[0].calculation_function(rl)); }
/// <summary>
/// Only the bullet's range is shown for this spell, with no speed, duration, knockback or size text
/// as other groups have.
/// </summary>
private static string GetDoubleLightningDataBulletRange(int rl)
{ return uber_Misc.ToString(MasterSpellObject.master_bullet_list[54].range); }
private static string GetDoubleLightningDataSpellCD(int rl)
{ return uber_Misc.ToString(MasterSpellObject.master_spell_list[68].base_cooldown); }
private static string GetDoubleLightningDataSpellGCD(int rl)
{ return uber_Misc.ToString(MasterSpellObject.master_spell_list[68].base_global_cooldown); }
private static string GetDoubleLightningDataSpellDamageMod(int rl)
{ return uber_Misc.ToString(MasterSpellObject.master_spell_list[68].component_data[1].calculation_function(rl)); }
	
			
			
/// <summary>
/// Factory for Spell_ChainLightning; the helpers below read master spell entry 63 and master bullet
/// entry 29.
/// </summary>
private static Spell Chain_Lightning(Updatable owner, bool setup, int unique_id_override)
{ return new Spell_ChainLightning(owner, setup, unique_id_override); }
/// <summary>
/// The cooldown slope is 0.7 per level and the global cooldown slope is 0.35, so rl 4 gives 11.8
/// and 10.4.
/// </summary>
private static float GetChainLightningCD(int rl)
{ return 9f + 0.7f * rl; }
private static float GetChainLightningGCD(int rl)
{ return 9f + 0.35f * rl; }
/// <summary>
/// Both formulas give 0.5 minus 0.05 per level; rl 3 gives 0.35.
/// </summary>
private static float GetChainLightningDamageDec(int rl)
{ return 0.5f - 0.05f * rl; }
private static float GetChainLightningRange(int rl)
{ return 0.5f - 0.05f * rl; }
private static string GetChainLightningDataSpellName(int rl)
{ return MasterSpellObject.master_spell_list[63].name; }
private static string GetChainLightningDataBulletDamageModifier(int rl)
{ return uber_Misc.ToString(MasterSpellObject.master_spell_list[63].component_data[0].calculation_function(rl)); }
/// <summary>
/// Scales component 1's result by 100 and appends a percent sign, so a result of 0.35 is shown as
/// 35%.
/// </summary>
private static string GetChainLightningDataRange(int rl)
{ return uber_Misc.ToString(MasterSpellObject.master_spell_list[63].component_data[1].calculation_function(rl) * 100) + "%"; }
private static string GetChainLightningDataBulletRange(int rl)
{ return uber_Misc.ToString(MasterSpellObject.master_bullet_list[29].range); }
private static string GetChainLightningDataSpellCD(int rl)
{ return uber_Misc.ToString(MasterSpellObject.master_spell_list[63].base_cooldown); }
private static string GetChainLightningDataSpellGCD(int rl)
{ return uber_Misc.ToString(MasterSpellObject.master_spell_list[63].base_global_cooldown); }
	
			
			
/// <summary>
/// Factory for Spell_Miasma; the helpers below read master spell entry 53, master bullet entry 30
/// and master buff entry 31.
/// </summary>
private static Spell Miasma(Updatable owner, bool setup, int unique_id_override)
{ return new Spell_Miasma(owner, setup, unique_id_override); }
/// <summary>
/// Cooldown and global cooldown fall 0.5 per level from 7, so rl 4 gives 5.
/// </summary>
private static float GetMiasmaCD(int rl)
{ return 7f - 0.5f * rl; }
private static float GetMiasmaGCD(int rl)
{ return 7f - 0.5f * rl; }
/// <summary>
/// Both increments grow 0.33 per level from 7; rl 3 gives 7.99.
/// </summary>
private static float GetMiasmaDesctructionIncrement(int rl)
{ return 7f + 0.33f * rl; }
private static float GetMiasmaDestDurInc(int rl)
{ return 7f + 0.33f * rl; }
private static string GetMiasmaDataSpellName(int rl)
{ return MasterSpellObject.master_spell_list[53].name; }
private static string GetMiasmaDataBulletDuration(int rl)
{ return uber_Misc.ToString(MasterSpellObject.master_bullet_list[30].duration); }
private static string GetMiasmaDataBulletSize(int rl)
{ return uber_Misc.ToString(MasterSpellObject.master_bullet_list[30].base_bullet_size); }
/// <summary>
/// The cooldown text here evaluates component 0 for rl instead of reading base_cooldown, so it
/// tracks the rune level where the other spells' cooldown text does not.
/// </summary>
private static string GetMiasmaDataSpellCD(int rl)
{ return uber_Misc.ToString(MasterSpellObject.master_spell_list[53].component_data[0].calculation_function(rl)); }
private static string GetMiasmaDataSpellGCD(int rl)
{ return uber_Misc.ToString(MasterSpellObject.master_spell_list[53].base_global_cooldown); }
private static string GetMiasmaDataSpellDamageMod(int rl)
{ return uber_Misc.ToString(MasterSpellObject.master_spell_list[53].component_data[1].calculation_function(rl)); }
/// <summary>
/// Shows the stored duration of master buff entry 31, which does not depend on rl.
/// </summary>
private static string GetMiasmaDataBuffDef(int rl)
{ return uber_Misc.ToString(MasterSpellObject.master_buff_list[31].buff_duration); }
	
			
			
/// <summary>
/// Factory for Spell_Chaos_Will; the helpers below read master spell entry 73 and master buff entry
/// 32.
/// </summary>
private static Spell Chaos_Will(Updatable owner, bool setup, int unique_id_override)
{ return new Spell_Chaos_Will(owner, setup, unique_id_override); }
/// <summary>
/// Rebuilds the buff's single icon and description from the first nonzero slot among its first ten
/// rune levels, so only one changed rune is ever shown even if several slots are nonzero.
/// </summary>
private static void ChaosWillBuffEffect(Buff b)
{
  string rune_name = "";
  // Declared outside the loop so the index survives the break and later selects both the level and
  // the rune icon.
  int i = 0;
  for (i = 0; i < 10; i++)
  {
    if (b.rune_levels[i] != 0)
    {
      rune_name = Rune.GetRuneName(i);
      break;
    }
  }
  // When no slot is nonzero the loop runs to 10, so an error is reported and the buff's existing
  // icons and descriptions are kept unchanged.
  if (i >= 10)
  {
    Globals.ERROR("Chaos Will did not modify a rune level");
    return;
  }
  // Both lists are cleared before adding, so calling this again replaces the entry instead of
  // stacking a second icon and description.
  b.buff_data.icons.Clear();
  b.buff_data.icon_descriptions.Clear();
  b.buff_data.icon_descriptions.Add(String.Format(GameText.SpellChaosWillBuff, rune_name, b.rune_levels[i]));
  // The slot index is cast directly to Enums.Runes, which treats the rune_levels slot order and
  // the enum order as the same.
  b.buff_data.icons.Add(InventoryScreen.GetRuneBuffIcon((Enums.Runes)i));
}
/// <summary>
/// Gives 2 per level as a float, so rl 5 gives 10.
/// </summary>
private static float GetChaosWillReducedDamageBonus(int rl)
{ return 2 * rl; }
private static float GetChaosWillReducedCooldownBonus(int rl)
{ return 0; }
/// <summary>
/// rl / 3 is integer division, so the bonus rises only every third level: rl 7 gives 7 / 3 = 2, so
/// 4 + 2 = 6, and rl 8 also gives 6.
/// </summary>
private static float GetChaosWillChanceToRevert(int rl)
{ return 4f + 1f * int.Parse((rl / 3).ToString()); }
private static float GetChaosWillReductionDurationReduction(int rl)
{ return 4f + 1f * int.Parse((rl / 3).ToString()); }
private static string GetChaosWillDataSpellName(int rl)
{ return MasterSpellObject.master_spell_list[73].name; }
private static string GetChaosWillDataSpellCD(int rl)
{ return uber_Misc.ToString(MasterSpellObject.master_spell_list[73].base_cooldown); }
private static string GetChaosWillDataSpellGCD(int rl)
{ return uber_Misc.ToString(MasterSpellObject.master_spell_list[73].base_global_cooldown); }
private static string GetChaosWillDataSpellDamageMod(int rl)
{ return uber_Misc.ToString(MasterSpellObject.master_spell_list[73].component_data[1].calculation_function(rl)); }
private static string GetChaosWillDataBuffDuration(int rl)
{ return uber_Misc.ToString(MasterSpellObject.master_buff_list[32].buff_duration); }
/// <summary>
/// The stun duration text comes from component 0, while the damage text above comes from component
/// 1.
/// </summary>
private static string GetChaosWillDataEnemyStunDuration(int rl)
{ return uber_Misc.ToString(MasterSpellObject.master_spell_list[73].component_data[0].calculation_function(rl)); }
			
			
/// <summary>
/// Factory for Spell_Firebrand; the helpers below read master spell entry 46, master bullet entry
/// 31 and master buff entry 33.
/// </summary>
private static Spell Firebrand(Updatable owner, bool setup, int unique_id_override)
{ return new Spell_Firebrand(owner, setup, unique_id_override); }
private static float GetFirebrandCD(int rl)
{ return 6f + 0.5f * rl; }
private static float GetFirebrandGCD(int rl)
{ return 6f + 0.5f * rl; }
/// <summary>
/// Radius and size increase share 10 + 1 per level; rl 5 gives 15.
/// </summary>
private static float GetFirebrandRadiusInc(int rl)
{ return 10f + 1f * rl; }
private static float GetFirebrandSizeInc(int rl)
{ return 10f + 1f * rl; }
private static string GetFirebrandDataSpellName(int rl)
{ return MasterSpellObject.master_spell_list[46].name; }
private static string GetFirebrandDataBulletDamageModifier(int rl)
{ return uber_Misc.ToString(MasterSpellObject.master_spell_list[46].component_data[0].calculation_function(rl)); }
private static string GetFirebrandDataBulletSpeed(int rl)
{ return uber_Misc.ToString(MasterSpellObject.master_bullet_list[31].base_bullet_speed); }
private static string GetFirebrandDataBulletDuration(int rl)
{ return uber_Misc.ToString(MasterSpellObject.master_bullet_list[31].duration); }
private static string GetFirebrandDataBulletKnockback(int rl)
{ return uber_Misc.ToString(MasterSpellObject.master_bullet_list[31].base_knockback); }
private static string GetFirebrandDataBulletSize(int rl)
{ return uber_Misc.ToString(MasterSpellObject.master_bullet_list[31].base_bullet_size); }
private static string GetFirebrandDataSpellCD(int rl)
{ return uber_Misc.ToString(MasterSpellObject.master_spell_list[46].base_cooldown); }
private static string GetFirebrandDataSpellGCD(int rl)
{ return uber_Misc.ToString(MasterSpellObject.master_spell_list[46].base_global_cooldown); }
private static string GetFirebrandDataSpellDamageMod(int rl)
{ return uber_Misc.ToString(MasterSpellObject.master_spell_list[46].component_data[1].calculation_function(rl)); }
private static string GetFirebrandDataBuffDuration(int rl)
{ return uber_Misc.ToString(MasterSpellObject.master_buff_list[33].buff_duration); }

			
			
/// <summary>
/// Factory for Spell_Ice_Sword; the helpers below read master spell entry 33 and master bullet
/// entry 32.
/// </summary>
private static Spell Ice_Sword(Updatable owner, bool setup, int unique_id_override)
{ return new Spell_Ice_Sword(owner, setup, unique_id_override); }
private static float GetIceSwordCD(int rl)
{ return 6f + 0.7f * rl; }
private static float GetIceSwordGCD(int rl)
{ return 6f + 0.3f * rl; }
/// <summary>
/// The two back-swing values shorten at different rates from 0.9: at rl 10 the animation value is
/// 0.75 and the spell value is 0.8.
/// </summary>
private static float GetIceSwordBackSwingAnim(int rl)
{ return 0.9f - 0.015f * rl; }
private static float GetIceSwordBackSwingSpell(int rl)
{ return 0.9f - 0.01f * rl; }
private static string GetIceSwordDataSpellName(int rl)
{ return MasterSpellObject.master_spell_list[33].name; }
private static string GetIceSwordDataBulletDamageModifier(int rl)
{ return uber_Misc.ToString(MasterSpellObject.master_spell_list[33].component_data[0].calculation_function(rl)); }
private static string GetIceSwordDataBulletSpeed(int rl)
{ return uber_Misc.ToString(MasterSpellObject.master_bullet_list[32].base_bullet_speed); }
private static string GetIceSwordDataBulletDuration(int rl)
{ return uber_Misc.ToString(MasterSpellObject.master_bullet_list[32].duration); }
private static string GetIceSwordDataBulletKnockback(int rl)
{ return uber_Misc.ToString(MasterSpellObject.master_bullet_list[32].base_knockback); }
private static string GetIceSwordDataBulletSize(int rl)
{ return uber_Misc.ToString(MasterSpellObject.master_bullet_list[32].base_bullet_size); }
private static string GetIceSwordDataSpellCD(int rl)
{ return uber_Misc.ToString(MasterSpellObject.master_spell_list[33].base_cooldown); }
private static string GetIceSwordDataSpellGCD(int rl)
{ return uber_Misc.ToString(MasterSpellObject.master_spell_list[33].base_global_cooldown); }
private static string GetIceSwordDataSpellDamageMod(int rl)
{ return uber_Misc.ToString(MasterSpellObject.master_spell_list[33].component_data[1].calculation_function(rl)); }

/// <summary>
/// Factory for Spell_SolarCharge; the data getters below read master spell entry 234 and master
/// bullet entry 168.
/// </summary>
private static Spell Solar_Charge(Updatable owner, bool setup, int unique_id_override)
{ return new Spell_SolarCharge(owner, setup, unique_id_override); }
private static void SolarChargeBuffEffect(Buff b)
{ }
private static float GetSolarChargeCD(int rl)
{ return 6f + 0.3f * rl; }
private static float GetSolarChargeGCD(int rl)
{ return 6f + 0.3f * rl; }
/// <summary>
/// Delay and damage boost share 2 minus 0.1 per level, so rl 5 gives 1.5.
/// </summary>
private static float GetSolarChargeDelayBoltSpawn(int rl)
{ return 2f - 0.1f * rl; }
private static float GetSolarChargeDamageBoost(int rl)
{ return 2f - 0.1f * rl; }
/// <summary>
/// The initial boost grows 5 per level and the charge boost grows 3 per level from 100, so rl 4
/// gives 120 and 112.
/// </summary>
private static float GetSolarChargeInitialBoost(int rl)
{ return 100f + 5f * rl; }
private static float GetSolarChargeChargeBoost(int rl)
{ return 100f + 3f * rl; }
private static string GetSolarChargeSpellName(int rl)
{ return MasterSpellObject.master_spell_list[234].name; }
/// <summary>
/// The numbered getters do not follow component order: Data1 reads component 0, Data0 reads
/// component 2 and Data3 reads component 1. The names set display order, not the source.
/// </summary>
private static string GetSolarChargeData1(int rl)
{ return uber_Misc.ToString(MasterSpellObject.master_spell_list[234].component_data[0].calculation_function(rl)); }
private static string GetSolarChargeData0(int rl)
{ return uber_Misc.ToString(MasterSpellObject.master_spell_list[234].component_data[2].calculation_function(rl)); }
private static string GetSolarChargeData2(int rl)
{ return "2"; }
private static string GetSolarChargeData3(int rl)
{ return uber_Misc.ToString(MasterSpellObject.master_spell_list[234].component_data[1].calculation_function(rl)); }
private static string GetSolarChargeData4(int rl)
{ return uber_Misc.ToString(MasterSpellObject.master_bullet_list[168].duration); }
private static string GetSolarChargeData5(int rl)
{ return uber_Misc.ToString(MasterSpellObject.master_bullet_list[168].base_bullet_size); }
private static string GetSolarChargeData6(int rl)
{ return uber_Misc.ToString(MasterSpellObject.master_spell_list[234].base_cooldown); }
private static string GetSolarChargeData7(int rl)
{ return uber_Misc.ToString(MasterSpellObject.master_spell_list[234].base_global_cooldown); }

			
/// <summary>
/// Factory for Spell_Molten_Hammer; the helpers below read master spell entry 42 and master bullet
/// entry 33.
/// </summary>
private static Spell Molten_Hammer(Updatable owner, bool setup, int unique_id_override)
{ return new Spell_Molten_Hammer(owner, setup, unique_id_override); }
private static float GetMoltenHammerCD(int rl)
{ return 9f + 0.75f * rl; }
private static float GetMoltenHammerGCD(int rl)
{ return 9f + 0.75f * rl; }
/// <summary>
/// Unlike the ice sword, the back-swing values grow with level: 1.05 + 0.05 per level, so rl 4
/// gives 1.25 for both.
/// </summary>
private static float GetMoltenHammerBackSwingAnim(int rl)
{ return 1.05f + 0.05f * rl; }
private static float GetMoltenHammerBackSwingSpell(int rl)
{ return 1.05f + 0.05f * rl; }
private static string GetMoltenHammerDataSpellName(int rl)
{ return MasterSpellObject.master_spell_list[42].name; }
private static string GetMoltenHammerDataBulletDamageModifier(int rl)
{ return uber_Misc.ToString(MasterSpellObject.master_spell_list[42].component_data[0].calculation_function(rl)); }
private static string GetMoltenHammerDataBulletSpeed(int rl)
{ return uber_Misc.ToString(MasterSpellObject.master_bullet_list[33].base_bullet_speed); }
private static string GetMoltenHammerDataBulletDuration(int rl)
{ return uber_Misc.ToString(MasterSpellObject.master_bullet_list[33].duration); }
private static string GetMoltenHammerDataBulletKnockback(int rl)
{ return uber_Misc.ToString(MasterSpellObject.master_bullet_list[33].base_knockback); }
private static string GetMoltenHammerDataBulletSize(int rl)
{ return uber_Misc.ToString(MasterSpellObject.master_bullet_list[33].base_bullet_size); }
private static string GetMoltenHammerDataSpellCD(int rl)
{ return uber_Misc.ToString(MasterSpellObject.master_spell_list[42].base_cooldown); }
private static string GetMoltenHammerDataSpellGCD(int rl)
{ return uber_Misc.ToString(MasterSpellObject.master_spell_list[42].base_global_cooldown); }
private static string GetMoltenHammerDataSpellDamageMod(int rl)
{ return uber_Misc.ToString(MasterSpellObject.master_spell_list[42].component_data[1].calculation_function(rl)); }


        /// <summary>
        /// Builds a Spell_Variant_Burn from the same three arguments; this spell has no formula or
        /// text helpers in this group.
        /// </summary>
        private static Spell Variant_Burn(Updatable owner, bool setup, int unique_id_override)
        {
            return new Spell_Variant_Burn(owner, setup, unique_id_override);
        }
	
    }
}
