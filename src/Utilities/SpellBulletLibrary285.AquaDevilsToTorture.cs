/*
 * Supplies per-level numbers and tooltip strings for a run of spells. Factory methods build a
 * Spell subclass around an owner. Linear formulas map a level rl to a component value. Text
 * methods turn stored values into strings, but compute nothing themselves: they index the static
 * master spell, bullet, buff placer and buff lists by enum, then either read a base field or call
 * the calculation_function stored in a component slot, and format the result with
 * uber_Misc.ToString. Those lists must therefore be filled, with formulas registered in their
 * slots, before any text method runs.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Runers.Collision;
using Runers.Enums;
using Runers.Objects;
using Runers.Objects.Bullets;
using Runers.Objects.Buffs;
using Runers.Objects.Creatures;
using Runers.Objects.Particles;
using Runers.Objects.Spells;
using Runers.Utilities;
using UberLibrary;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Media;
using UberLibrary.Physics;

namespace Runers.Utilities {
    public partial class SpellBulletLibrary285 {
        /// <summary>
        /// Calls back through component slot 2 of the FrozenIcicle spell entry instead of a formula
        /// in this file, so the shown number follows whatever function is registered there for
        /// level rl.
        /// </summary>
        static string Spell180Component2Text(int rl) {
 return uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellList.FrozenIcicle].component_data[2].calculation_function(rl)); ;}
        /// <summary>
        /// Reads only the bullet's base size, so rl does not change the result.
        /// </summary>
        static string Spell180SizeText(int rl) {
 return uber_Misc.ToString(MasterSpellObject.master_bullet_list[(int)BulletList.FrozenIcicle].base_bullet_size); ;}
        static string Spell180Component0Text(int rl) {
 return uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellList.FrozenIcicle].component_data[0].calculation_function(rl)); ;}
        /// <summary>
        /// Reads the base global cooldown field directly, so no level-dependent function is
        /// involved, unlike the component texts.
        /// </summary>
        static string Spell180GlobalCooldownText(int rl) {
 return uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellList.FrozenIcicle].base_global_cooldown); ;}
        /// <summary>
        /// Returns a constant string for every rl and reads no stored value, so it does not follow
        /// changes to any related number.
        /// </summary>
        static string Spell180FixedText(int rl) {
 return "4"; ;}
        /// <summary>
        /// Passes owner, setup and unique_id_override unchanged to the Spell_AquaDevils constructor
        /// and returns the object typed as the base Spell; the constructor decides what setup and
        /// the id override mean.
        /// </summary>
        static Spell CreateAquaDevils(Updatable owner, bool setup, int unique_id_override) {
 return new Spell_AquaDevils(owner, setup, unique_id_override); ;}
        /// <summary>
        /// Linear in rl, starting at 9 and adding 0.5 per level: rl 0 gives 9 and rl 4 gives 11.
        /// Nothing clamps the input, so a negative rl would drive it below 9.
        /// </summary>
        static float AquaDevilsComponent0(int rl) {
 return 9f + 0.5f * (float)(rl); ;}
        /// <summary>
        /// Uses the same formula as the primary version, so both return identical values at every
        /// level.
        /// </summary>
        static float AquaDevilsComponent0Alt(int rl) {
 return 9f + 0.5f * (float)(rl); ;}
        /// <summary>
        /// These are the only formulas here that pass through uber_Misc.Round. The unrounded value
        /// is 8 + 0.4·rl, e.g. rl 3 gives 9.2 before rounding, so neighbouring levels can collapse
        /// to the same whole number.
        /// </summary>
        static float AquaDevilsComponent1(int rl) {
 return uber_Misc.Round(8f + 0.4f * (float)(rl)); ;}
        static float AquaDevilsComponent1Alt(int rl) {
 return uber_Misc.Round(8f + 0.4f * (float)(rl)); ;}
        static float AquaDevilsComponent2(int rl) {
 return 7f + 0.5f * (float)(rl); ;}
        static float AquaDevilsComponent2Alt(int rl) {
 return 7f + 0.5f * (float)(rl); ;}
        /// <summary>
        /// Takes the name from the IceShards spell entry; the AquaDevils texts that follow likewise
        /// read the IceShards spell and IceShard bullet entries.
        /// </summary>
        static string AquaDevilsNameText(int rl) {
 return MasterSpellObject.master_spell_list[(int)SpellList.IceShards].name; ;}
        static string AquaDevilsComponent0Text(int rl) {
 return uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellList.IceShards].component_data[0].calculation_function(rl)); ;}
        static string AquaDevilsComponent2Text(int rl) {
 return uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellList.IceShards].component_data[2].calculation_function(rl)); ;}
        /// <summary>
        /// Indexes the bullet list with BulletList, an enum separate from the SpellList used for
        /// spell entries, and reads the base knockback.
        /// </summary>
        static string AquaDevilsKnockbackText(int rl) {
 return uber_Misc.ToString(MasterSpellObject.master_bullet_list[(int)BulletList.IceShard].base_knockback); ;}
        static string AquaDevilsSizeText(int rl) {
 return uber_Misc.ToString(MasterSpellObject.master_bullet_list[(int)BulletList.IceShard].base_bullet_size); ;}
        /// <summary>
        /// base_cooldown and base_global_cooldown are separate fields on the same spell entry, read
        /// by this method and the next one.
        /// </summary>
        static string AquaDevilsCooldownText(int rl) {
 return uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellList.IceShards].base_cooldown); ;}
        static string AquaDevilsGlobalCooldownText(int rl) {
 return uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellList.IceShards].base_global_cooldown); ;}
        static string AquaDevilsComponent1Text(int rl) {
 return uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellList.IceShards].component_data[1].calculation_function(rl)); ;}
        /// <summary>
        /// Forwards its three arguments unchanged to the Spell_PrismaticDevil constructor.
        /// </summary>
        static Spell CreatePrismaticDevil(Updatable owner, bool setup, int unique_id_override) {
 return new Spell_PrismaticDevil(owner, setup, unique_id_override); ;}
        /// <summary>
        /// Has an empty body, so invoking it on a buff leaves that buff unchanged.
        /// </summary>
        static void PrismaticDevilBuffCallback(Buff b) {
}
        /// <summary>
        /// Also empty; calling it has no effect on b.
        /// </summary>
        static void PrismaticDevilBuffCallback2(Buff b) {
}
        /// <summary>
        /// Starts at 2 and grows 0.3 per level, so rl 5 gives 3.5. The Alt version grows only 0.2
        /// per level (rl 5 gives 3), so the two drift apart by 0.1 per level.
        /// </summary>
        static float PrismaticDevilComponent0(int rl) {
 return 2f + 0.3f * (float)(rl); ;}
        static float PrismaticDevilComponent0Alt(int rl) {
 return 2f + 0.2f * (float)(rl); ;}
        /// <summary>
        /// Reads the name from the ElementalStoneSpell entry, while the following damage, speed,
        /// duration, knockback and size texts read the ElementalStone bullet entry.
        /// </summary>
        static string PrismaticDevilNameText(int rl) {
 return MasterSpellObject.master_spell_list[(int)SpellList.ElementalStoneSpell].name; ;}
        static string PrismaticDevilDamageText(int rl) {
 return uber_Misc.ToString(MasterSpellObject.master_bullet_list[(int)BulletList.ElementalStone].base_damage); ;}
        static string PrismaticDevilSpeedText(int rl) {
 return uber_Misc.ToString(MasterSpellObject.master_bullet_list[(int)BulletList.ElementalStone].base_bullet_speed); ;}
        /// <summary>
        /// The duration shown here comes from the bullet list, not from a buff placer.
        /// </summary>
        static string PrismaticDevilDurationText(int rl) {
 return uber_Misc.ToString(MasterSpellObject.master_bullet_list[(int)BulletList.ElementalStone].duration); ;}
        static string PrismaticDevilKnockbackText(int rl) {
 return uber_Misc.ToString(MasterSpellObject.master_bullet_list[(int)BulletList.ElementalStone].base_knockback); ;}
        static string PrismaticDevilSizeText(int rl) {
 return uber_Misc.ToString(MasterSpellObject.master_bullet_list[(int)BulletList.ElementalStone].base_bullet_size); ;}
        static string PrismaticDevilCooldownText(int rl) {
 return uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellList.ElementalStoneSpell].base_cooldown); ;}
        static string PrismaticDevilGlobalCooldownText(int rl) {
 return uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellList.ElementalStoneSpell].base_global_cooldown); ;}
        static string PrismaticDevilComponent0Text(int rl) {
 return uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellList.ElementalStoneSpell].component_data[0].calculation_function(rl)); ;}
        /// <summary>
        /// Forwards its arguments to the Spell_Rain constructor.
        /// </summary>
        static Spell CreateRain(Updatable owner, bool setup, int unique_id_override) {
 return new Spell_Rain(owner, setup, unique_id_override); ;}
        /// <summary>
        /// Evaluates in integer arithmetic, then widens to float: rl 0 gives 800 and rl 5 gives
        /// 1000. A very large rl would overflow the int before the conversion.
        /// </summary>
        static float RainComponent0(int rl) {
 return 800 + 40 * rl; ;}
        static float RainComponent0Alt(int rl) {
 return 800 + 40 * rl; ;}
        /// <summary>
        /// Falls by 0.3 per level: rl 10 gives 3, rl 20 reaches about 0, and higher levels go
        /// negative because nothing clamps the result.
        /// </summary>
        static float RainComponent1(int rl) {
 return 6f - 0.3f * (float)(rl); ;}
        static float RainComponent1Alt(int rl) {
 return 6f - 0.3f * (float)(rl); ;}
        /// <summary>
        /// Reads from the SpiritController spell entry, as do all the Rain texts below.
        /// </summary>
        static string RainNameText(int rl) {
 return MasterSpellObject.master_spell_list[(int)SpellList.SpiritController].name; ;}
        static string RainComponent0Text(int rl) {
 return uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellList.SpiritController].component_data[0].calculation_function(rl)); ;}
        static string RainCooldownText(int rl) {
 return uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellList.SpiritController].base_cooldown); ;}
        static string RainGlobalCooldownText(int rl) {
 return uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellList.SpiritController].base_global_cooldown); ;}
        /// <summary>
        /// Produces the same string as RainComponent0Text, because both call component slot 0 of
        /// the SpiritController entry with the same rl.
        /// </summary>
        static string RainComponent0Text2(int rl) {
 return uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellList.SpiritController].component_data[0].calculation_function(rl)); ;}
        static string RainComponent1Text(int rl) {
 return uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellList.SpiritController].component_data[1].calculation_function(rl)); ;}
        static Spell CreateSpiritSorcerer(Updatable owner, bool setup, int unique_id_override) {
 return new Spell_SpiritSorcerer(owner, setup, unique_id_override); ;}
        /// <summary>
        /// Falls by 0.6 per level from 16: rl 10 gives 10, and the value crosses zero between rl 26
        /// (0.4) and rl 27 (-0.2).
        /// </summary>
        static float SpiritSorcererComponent0(int rl) {
 return 16f - 0.6f * (float)(rl); ;}
        static float SpiritSorcererComponent0Alt(int rl) {
 return 16f - 0.6f * (float)(rl); ;}
        /// <summary>
        /// Reads from the Sandstorm spell entry.
        /// </summary>
        static string SpiritSorcererNameText(int rl) {
 return MasterSpellObject.master_spell_list[(int)SpellList.Sandstorm].name; ;}
        /// <summary>
        /// Returns the fixed string "7.5" whatever rl is.
        /// </summary>
        static string SpiritSorcererFixedText(int rl) {
 return "7.5"; ;}
        static string SpiritSorcererComponent0Text(int rl) {
 return uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellList.Sandstorm].component_data[0].calculation_function(rl)); ;}
        static string SpiritSorcererGlobalCooldownText(int rl) {
 return uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellList.Sandstorm].base_global_cooldown); ;}
        /// <summary>
        /// Returns an empty string at every rl.
        /// </summary>
        static string SpiritSorcererEmptyText(int rl) {
 return ""; ;}
        /// <summary>
        /// Forwards its arguments to the Spell_Sandstorm constructor.
        /// </summary>
        static Spell CreateSandstorm(Updatable owner, bool setup, int unique_id_override) {
 return new Spell_Sandstorm(owner, setup, unique_id_override); ;}
        /// <summary>
        /// rl 0 gives 2.2 and rl 8 gives 3.0, the same in both forms.
        /// </summary>
        static float SandstormComponent0(int rl) {
 return 2.2f + 0.1f * (float)(rl); ;}
        static float SandstormComponent0Alt(int rl) {
 return 2.2f + 0.1f * (float)(rl); ;}
        /// <summary>
        /// rl 0 gives 0.75 and rl 5 gives 1.0, the same in both forms.
        /// </summary>
        static float SandstormComponent1(int rl) {
 return 0.75f + 0.05f * (float)(rl); ;}
        static float SandstormComponent1Alt(int rl) {
 return 0.75f + 0.05f * (float)(rl); ;}
        /// <summary>
        /// The Sandstorm texts read the Exclamation spell entry and the Exclamation buff placer
        /// entry.
        /// </summary>
        static string SandstormNameText(int rl) {
 return MasterSpellObject.master_spell_list[(int)SpellList.Exclamation].name; ;}
        /// <summary>
        /// The buff placer list, indexed by BuffPlacerList, holds its own duration, separate from
        /// the spell and bullet entries.
        /// </summary>
        static string SandstormBuffPlacerDurationText(int rl) {
 return uber_Misc.ToString(MasterSpellObject.master_buff_placer_list[(int)BuffPlacerList.Exclamation].duration); ;}
        static string SandstormComponent0Text(int rl) {
 return uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellList.Exclamation].component_data[0].calculation_function(rl)); ;}
        static string SandstormCooldownText(int rl) {
 return uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellList.Exclamation].base_cooldown); ;}
        static string SandstormGlobalCooldownText(int rl) {
 return uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellList.Exclamation].base_global_cooldown); ;}
        static string SandstormBuffPlacerMoveSpeedText(int rl) {
 return uber_Misc.ToString(MasterSpellObject.master_buff_placer_list[(int)BuffPlacerList.Exclamation].base_move_speed); ;}
        /// <summary>
        /// Multiplies the component 1 value by 10 before formatting, then appends a slash and
        /// GameText.StringSecondAbbreviation. A component value of 0.75, for example, shows as 7.5
        /// followed by the slash and the abbreviation. uber_Misc.ToString only ever sees the scaled
        /// number, because concatenation happens after formatting.
        /// </summary>
        static string SandstormComponent1PerSecondText(int rl) {
 return uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellList.Exclamation].component_data[1].calculation_function(rl) * 10f) + "/" + GameText.StringSecondAbbreviation; ;}
        /// <summary>
        /// Forwards its arguments to the Spell_FleetingFortune constructor.
        /// </summary>
        static Spell CreateFleetingFortune(Updatable owner, bool setup, int unique_id_override) {
 return new Spell_FleetingFortune(owner, setup, unique_id_override); ;}
        /// <summary>
        /// Falls 1.2 per level from 40: rl 10 gives 28, and the value crosses zero between rl 33
        /// (0.4) and rl 34 (-0.8).
        /// </summary>
        static float FleetingFortuneComponent0(int rl) {
 return 40f - 1.2f * (float)(rl); ;}
        static float FleetingFortuneComponent0Alt(int rl) {
 return 40f - 1.2f * (float)(rl); ;}
        /// <summary>
        /// The primary form grows 0.05 per level and the Alt form 0.01, so at rl 10 they give 1.6
        /// and 1.2.
        /// </summary>
        static float FleetingFortuneComponent1(int rl) {
 return 1.1f + 0.05f * (float)(rl); ;}
        static float FleetingFortuneComponent1Alt(int rl) {
 return 1.1f + 0.01f * (float)(rl); ;}
        /// <summary>
        /// Same formulas as component 1 in both primary and Alt forms, so components 1 and 2 carry
        /// equal values at each level.
        /// </summary>
        static float FleetingFortuneComponent2(int rl) {
 return 1.1f + 0.05f * (float)(rl); ;}
        static float FleetingFortuneComponent2Alt(int rl) {
 return 1.1f + 0.01f * (float)(rl); ;}
        /// <summary>
        /// The FleetingFortune texts read the Evasion spell, buff placer and buff entries.
        /// </summary>
        static string FleetingFortuneNameText(int rl) {
 return MasterSpellObject.master_spell_list[(int)SpellList.Evasion].name; ;}
        static string FleetingFortuneBuffPlacerDurationText(int rl) {
 return uber_Misc.ToString(MasterSpellObject.master_buff_placer_list[(int)BuffPlacerList.Evasion].duration); ;}
        /// <summary>
        /// Reads the placer's size field, whereas the size texts above read base_bullet_size from
        /// the bullet list.
        /// </summary>
        static string FleetingFortuneBuffPlacerSizeText(int rl) {
 return uber_Misc.ToString(MasterSpellObject.master_buff_placer_list[(int)BuffPlacerList.Evasion].size); ;}
        static string FleetingFortuneCooldownText(int rl) {
 return uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellList.Evasion].base_cooldown); ;}
        static string FleetingFortuneGlobalCooldownText(int rl) {
 return uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellList.Evasion].base_global_cooldown); ;}
        static string FleetingFortuneComponent0Text(int rl) {
 return uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellList.Evasion].component_data[0].calculation_function(rl)); ;}
        static string FleetingFortuneComponent1Text(int rl) {
 return uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellList.Evasion].component_data[1].calculation_function(rl)); ;}
        static string FleetingFortuneComponent2Text(int rl) {
 return uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellList.Evasion].component_data[2].calculation_function(rl)); ;}
        /// <summary>
        /// Reads damage_output, and in the next method knockback, from the buff list. This is the
        /// fourth master list used here, distinct from the buff placer entries that share the
        /// Evasion name.
        /// </summary>
        static string FleetingFortuneBuffDamageOutputText(int rl) {
 return uber_Misc.ToString(MasterSpellObject.master_buff_list[(int)BuffList.Evasion].damage_output); ;}
        static string FleetingFortuneBuffKnockbackText(int rl) {
 return uber_Misc.ToString(MasterSpellObject.master_buff_list[(int)BuffList.Evasion].knockback); ;}
        /// <summary>
        /// Forwards its arguments to the Spell_DarkFront constructor.
        /// </summary>
        static Spell CreateDarkFront(Updatable owner, bool setup, int unique_id_override) {
 return new Spell_DarkFront(owner, setup, unique_id_override); ;}
        /// <summary>
        /// rl 0 gives 20, and each level adds 1 in both forms.
        /// </summary>
        static float DarkFrontComponent0(int rl) {
 return 20f + 1f * (float)(rl); ;}
        static float DarkFrontComponent0Alt(int rl) {
 return 20f + 1f * (float)(rl); ;}
        /// <summary>
        /// rl 0 gives 1 and rl 10 gives 2 in both forms.
        /// </summary>
        static float DarkFrontComponent1(int rl) {
 return 1f + 0.1f * (float)(rl); ;}
        static float DarkFrontComponent1Alt(int rl) {
 return 1f + 0.1f * (float)(rl); ;}
        /// <summary>
        /// The primary form falls 1 per level and reaches 0 at rl 50. The Alt form falls 2 per
        /// level, reaches 0 at rl 25, and goes negative beyond that.
        /// </summary>
        static float DarkFrontComponent2(int rl) {
 return 50f - 1f * (float)(rl); ;}
        static float DarkFrontComponent2Alt(int rl) {
 return 50f - 2f * (float)(rl); ;}
        /// <summary>
        /// The DarkFront texts read the Rest spell entry and the Rest buff placer entry.
        /// </summary>
        static string DarkFrontNameText(int rl) {
 return MasterSpellObject.master_spell_list[(int)SpellList.Rest].name; ;}
        static string DarkFrontBuffPlacerDurationText(int rl) {
 return uber_Misc.ToString(MasterSpellObject.master_buff_placer_list[(int)BuffPlacerList.Rest].duration); ;}
        static string DarkFrontBuffPlacerSizeText(int rl) {
 return uber_Misc.ToString(MasterSpellObject.master_buff_placer_list[(int)BuffPlacerList.Rest].size); ;}
        static string DarkFrontCooldownText(int rl) {
 return uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellList.Rest].base_cooldown); ;}
        static string DarkFrontGlobalCooldownText(int rl) {
 return uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellList.Rest].base_global_cooldown); ;}
        static string DarkFrontComponent2Text(int rl) {
 return uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellList.Rest].component_data[2].calculation_function(rl)); ;}
        /// <summary>
        /// Uses the same ×10 scaling and per-second suffix as the other PerSecond texts; a
        /// component value of 1.5, for example, shows as 15 followed by the slash and abbreviation.
        /// </summary>
        static string DarkFrontComponent1PerSecondText(int rl) {
 return uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellList.Rest].component_data[1].calculation_function(rl) * 10f) + "/" + GameText.StringSecondAbbreviation; ;}
        static string DarkFrontComponent0Text(int rl) {
 return uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellList.Rest].component_data[0].calculation_function(rl)); ;}
        /// <summary>
        /// Forwards its arguments to the Spell_SteamBlast constructor.
        /// </summary>
        static Spell CreateSteamBlast(Updatable owner, bool setup, int unique_id_override) {
 return new Spell_SteamBlast(owner, setup, unique_id_override); ;}
        /// <summary>
        /// The primary form adds 0.3 per level and the Alt form 0.2, so rl 10 gives 7 and 6.
        /// </summary>
        static float SteamBlastComponent0(int rl) {
 return 4f + 0.3f * (float)(rl); ;}
        static float SteamBlastComponent0Alt(int rl) {
 return 4f + 0.2f * (float)(rl); ;}
        /// <summary>
        /// rl 5 gives 11 in both forms.
        /// </summary>
        static float SteamBlastComponent1(int rl) {
 return 7f + 0.8f * (float)(rl); ;}
        static float SteamBlastComponent1Alt(int rl) {
 return 7f + 0.8f * (float)(rl); ;}
        /// <summary>
        /// The primary form adds 0.4 per level and the Alt form 0.2, so rl 10 gives 10 and 8.
        /// </summary>
        static float SteamBlastComponent2(int rl) {
 return 6f + 0.4f * (float)(rl); ;}
        static float SteamBlastComponent2Alt(int rl) {
 return 6f + 0.2f * (float)(rl); ;}
        /// <summary>
        /// The SteamBlast texts read the Gust spell entry.
        /// </summary>
        static string SteamBlastNameText(int rl) {
 return MasterSpellObject.master_spell_list[(int)SpellList.Gust].name; ;}
        static string SteamBlastComponent2Text(int rl) {
 return uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellList.Gust].component_data[2].calculation_function(rl)); ;}
        static string SteamBlastComponent0Text(int rl) {
 return uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellList.Gust].component_data[0].calculation_function(rl)); ;}
        static string SteamBlastCooldownText(int rl) {
 return uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellList.Gust].base_cooldown); ;}
        static string SteamBlastGlobalCooldownText(int rl) {
 return uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellList.Gust].base_global_cooldown); ;}
        /// <summary>
        /// Reads move speed from the EcplipseThroWind buff placer, while the surrounding SteamBlast
        /// texts read the Gust spell entry.
        /// </summary>
        static string SteamBlastBuffPlacerMoveSpeedText(int rl) {
 return uber_Misc.ToString(MasterSpellObject.master_buff_placer_list[(int)BuffPlacerList.EcplipseThroWind].base_move_speed); ;}
        static string SteamBlastComponent1Text(int rl) {
 return uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellList.Gust].component_data[1].calculation_function(rl)); ;}
        /// <summary>
        /// Forwards its arguments to the Spell_FreezingRain constructor.
        /// </summary>
        static Spell CreateFreezingRain(Updatable owner, bool setup, int unique_id_override) {
 return new Spell_FreezingRain(owner, setup, unique_id_override); ;}
        /// <summary>
        /// rl 0 gives 0.8 and rl 10 gives 1.6 in both forms.
        /// </summary>
        static float FreezingRainComponent0(int rl) {
 return 0.8f + 0.08f * (float)(rl); ;}
        static float FreezingRainComponent0Alt(int rl) {
 return 0.8f + 0.08f * (float)(rl); ;}
        /// <summary>
        /// The primary form adds 0.2 per level and the Alt form 0.1, so rl 10 gives 5 and 4.
        /// </summary>
        static float FreezingRainComponent1(int rl) {
 return 3f + 0.2f * (float)(rl); ;}
        static float FreezingRainComponent1Alt(int rl) {
 return 3f + 0.1f * (float)(rl); ;}
        /// <summary>
        /// The primary form adds 0.8 per level and the Alt form 0.4, so rl 5 gives 11 and 9.
        /// </summary>
        static float FreezingRainComponent2(int rl) {
 return 7f + 0.8f * (float)(rl); ;}
        static float FreezingRainComponent2Alt(int rl) {
 return 7f + 0.4f * (float)(rl); ;}
        /// <summary>
        /// The FreezingRain texts read the Swiftness spell, buff placer and buff entries.
        /// </summary>
        static string FreezingRainNameText(int rl) {
 return MasterSpellObject.master_spell_list[(int)SpellList.Swiftness].name; ;}
        static string FreezingRainComponent1Text(int rl) {
 return uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellList.Swiftness].component_data[1].calculation_function(rl)); ;}
        static string FreezingRainCooldownText(int rl) {
 return uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellList.Swiftness].base_cooldown); ;}
        static string FreezingRainGlobalCooldownText(int rl) {
 return uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellList.Swiftness].base_global_cooldown); ;}
        static string FreezingRainBuffPlacerMoveSpeedText(int rl) {
 return uber_Misc.ToString(MasterSpellObject.master_buff_placer_list[(int)BuffPlacerList.Swiftness].base_move_speed); ;}
        static string FreezingRainComponent0PerSecondText(int rl) {
 return uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellList.Swiftness].component_data[0].calculation_function(rl) * 10f) + "/" + GameText.StringSecondAbbreviation; ;}
        /// <summary>
        /// Reads move_speed from the buff list, while FreezingRainBuffPlacerMoveSpeedText reads
        /// base_move_speed from the placer list, so the two texts can differ.
        /// </summary>
        static string FreezingRainBuffMoveSpeedText(int rl) {
 return uber_Misc.ToString(MasterSpellObject.master_buff_list[(int)BuffList.Swiftness].move_speed); ;}
        static string FreezingRainComponent2Text(int rl) {
 return uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellList.Swiftness].component_data[2].calculation_function(rl)); ;}
        /// <summary>
        /// Forwards its arguments to the Spell_MagmaPit constructor.
        /// </summary>
        static Spell CreateMagmaPit(Updatable owner, bool setup, int unique_id_override) {
 return new Spell_MagmaPit(owner, setup, unique_id_override); ;}
        /// <summary>
        /// The primary form adds 0.3 per level and the Alt form 0.1, so rl 4 gives 3.4 and 2.6.
        /// </summary>
        static float MagmaPitComponent0(int rl) {
 return 2.2f + 0.3f * (float)(rl); ;}
        static float MagmaPitComponent0Alt(int rl) {
 return 2.2f + 0.1f * (float)(rl); ;}
        /// <summary>
        /// rl 7 gives 1.0 in both forms.
        /// </summary>
        static float MagmaPitComponent1(int rl) {
 return 0.65f + 0.05f * (float)(rl); ;}
        static float MagmaPitComponent1Alt(int rl) {
 return 0.65f + 0.05f * (float)(rl); ;}
        /// <summary>
        /// Reads the name from the RebuildInternalOrgans spell entry, while the duration text below
        /// reads the TearyEyes buff placer.
        /// </summary>
        static string MagmaPitNameText(int rl) {
 return MasterSpellObject.master_spell_list[(int)SpellList.RebuildInternalOrgans].name; ;}
        static string MagmaPitBuffPlacerDurationText(int rl) {
 return uber_Misc.ToString(MasterSpellObject.master_buff_placer_list[(int)BuffPlacerList.TearyEyes].duration); ;}
        static string MagmaPitComponent0Text(int rl) {
 return uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellList.RebuildInternalOrgans].component_data[0].calculation_function(rl)); ;}
        static string MagmaPitCooldownText(int rl) {
 return uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellList.RebuildInternalOrgans].base_cooldown); ;}
        static string MagmaPitGlobalCooldownText(int rl) {
 return uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellList.RebuildInternalOrgans].base_global_cooldown); ;}
        /// <summary>
        /// Scales component 1 by 10 and appends the per-second suffix; a component value of 1.0
        /// shows as 10 followed by the slash and abbreviation.
        /// </summary>
        static string MagmaPitComponent1PerSecondText(int rl) {
 return uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellList.RebuildInternalOrgans].component_data[1].calculation_function(rl) * 10f) + "/" + GameText.StringSecondAbbreviation; ;}
        /// <summary>
        /// Forwards its arguments to the Spell_Howl constructor.
        /// </summary>
        static Spell CreateHowl(Updatable owner, bool setup, int unique_id_override) {
 return new Spell_Howl(owner, setup, unique_id_override); ;}
        /// <summary>
        /// The primary form adds 0.7 per level and the Alt form 0.3, so rl 10 gives 16 and 12.
        /// </summary>
        static float HowlComponent0(int rl) {
 return 9f + 0.7f * (float)(rl); ;}
        static float HowlComponent0Alt(int rl) {
 return 9f + 0.3f * (float)(rl); ;}
        /// <summary>
        /// rl 10 gives 1.0 in both forms.
        /// </summary>
        static float HowlComponent1(int rl) {
 return 0.5f + 0.05f * (float)(rl); ;}
        static float HowlComponent1Alt(int rl) {
 return 0.5f + 0.05f * (float)(rl); ;}
        /// <summary>
        /// The primary form adds 0.04 per level and the Alt form 0.02, so rl 10 gives 1.7 and 1.5.
        /// </summary>
        static float HowlComponent2(int rl) {
 return 1.3f + 0.04f * (float)(rl); ;}
        static float HowlComponent2Alt(int rl) {
 return 1.3f + 0.02f * (float)(rl); ;}
        /// <summary>
        /// The Howl texts read the Execution spell entry and the Revelation buff placer entry.
        /// </summary>
        static string HowlNameText(int rl) {
 return MasterSpellObject.master_spell_list[(int)SpellList.Execution].name; ;}
        /// <summary>
        /// This reads the Revelation placer's duration. HowlBuffPlacerDurationText2 below returns the same field, so the
        /// two texts always match.
        /// </summary>
        static string HowlBuffPlacerDurationText(int rl) {
 return uber_Misc.ToString(MasterSpellObject.master_buff_placer_list[(int)BuffPlacerList.Revelation].duration); ;}
        static string HowlComponent0Text(int rl) {
 return uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellList.Execution].component_data[0].calculation_function(rl)); ;}
        static string HowlCooldownText(int rl) {
 return uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellList.Execution].base_cooldown); ;}
        static string HowlGlobalCooldownText(int rl) {
 return uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellList.Execution].base_global_cooldown); ;}
        /// <summary>
        /// Applies the same ×10 scaling and seconds suffix; a component value of 0.5 shows as 5
        /// followed by the slash and abbreviation.
        /// </summary>
        static string HowlComponent1PerSecondText(int rl) {
 return uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellList.Execution].component_data[1].calculation_function(rl) * 10f) + "/" + GameText.StringSecondAbbreviation; ;}
        static string HowlComponent2Text(int rl) {
 return uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellList.Execution].component_data[2].calculation_function(rl)); ;}
        static string HowlBuffPlacerDurationText2(int rl) {
 return uber_Misc.ToString(MasterSpellObject.master_buff_placer_list[(int)BuffPlacerList.Revelation].duration); ;}
        /// <summary>
        /// Forwards its arguments to the Spell_Torture constructor.
        /// </summary>
        static Spell CreateTorture(Updatable owner, bool setup, int unique_id_override) {
 return new Spell_Torture(owner, setup, unique_id_override); ;}
        /// <summary>
        /// The primary form adds 6 per level from 70 and the Alt form 3, so rl 10 gives 130 and
        /// 100.
        /// </summary>
        static float TortureComponent0(int rl) {
 return 70f + 6f * (float)(rl); ;}
        static float TortureComponent0Alt(int rl) {
 return 70f + 3f * (float)(rl); ;}
        /// <summary>
        /// The primary form adds 0.3 per level from 1.5 and the Alt form 0.1, so rl 5 gives 3.0 and
        /// 2.0.
        /// </summary>
        static float TortureComponent1(int rl) {
 return 1.5f + 0.3f * (float)(rl); ;}
        static float TortureComponent1Alt(int rl) {
 return 1.5f + 0.1f * (float)(rl); ;}
    }
}
