/*
 * Holds static factory, scaling and tooltip-text functions for a set of spells, kept in one part
 * of a partial class. Each Create method builds one Spell subclass and passes owner, setup and
 * unique_id_override through unchanged. The float functions map a level value rl to a stat by a
 * straight-line formula, and each has an Alt twin with the same signature. The string functions
 * never call those formulas by name. They index MasterSpellObject's static spell, bullet or buff
 * lists by casting an ID enum to int, then either call the stored calculation_function with rl or
 * read a base field. Those lists must therefore be filled, in enum order, before any text is
 * built.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Runers.Levels;
using Runers.Objects;
using Runers.Objects.Spells;
using Runers.Utilities;
using Runers.Constants;
using Steamworks;
using Runers.Objects.Attributes.Buffs;
using Runers.Objects.Components;
using Runers.Objects.Components.Particles;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Collision;
using FarseerPhysics.Dynamics;
using Microsoft.Xna.Framework.Graphics.PackedVector;
using Runers.Screens;
using Runers.IO;
using RuneControls;

namespace Runers.Utilities
{
    public partial class SpellBulletLibrary285
    {
        // SPELLS 2.8.5: SOUL


        #region Lights

        // Lights
        private static string Spell91Component0Text(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellID.Lights].component_data[0].calculation_function(rl)); }
        /// <summary>
        /// Gives Spell_Lights a creator with the same (owner, setup, unique_id_override) shape as
        /// every other Create method here; all three arguments go straight to the constructor and
        /// nothing is checked.
        /// </summary>
        private static Spell CreateLights(Updatable owner, bool setup, int unique_id_override) { return new Spell_Lights(owner, setup, unique_id_override); }

        // Lights of Noc
        private static float LightsComponent0(int rl) { return 3f + 0.5f * rl; }
        /// <summary>
        /// Keeps the 3f base of LightsComponent0 but adds 0.2f per rl instead of 0.5f. At rl = 4
        /// the main formula gives 3 + 2 = 5 and this one gives 3 + 0.8 = 3.8. Nothing clamps rl, so
        /// a negative rl pushes both below 3.
        /// </summary>
        private static float LightsComponent0Alt(int rl) { return 3f + 0.2f * rl; }
        /// <summary>
        /// Falls as rl rises: rl = 5 gives 125 - 35 = 90. No lower bound is applied, so the result
        /// stays positive only through rl = 17 (125 - 119 = 6) and is -1 at rl = 18.
        /// </summary>
        private static float LightsComponent1(int rl) { return 125f - 7f * rl; }
        /// <summary>
        /// Same 125 base with a gentler slope of 5 per rl. At rl = 5 this gives 100 against 90 from
        /// LightsComponent1, and it does not reach zero until rl = 25.
        /// </summary>
        private static float LightsComponent1Alt(int rl) { return 125f - 5f * rl; }
        /// <summary>
        /// Starts at exactly 1 when rl = 0, and rl = 5 gives 1.5. 0.1f is not exactly one tenth in
        /// binary float, so some levels give values a hair off the decimal sum.
        /// </summary>
        private static float LightsComponent2(int rl) { return 1f + 0.1f * rl; }
        /// <summary>
        /// Alt slope of 0.08 per rl: rl = 5 gives 1.4 instead of 1.5.
        /// </summary>
        private static float LightsComponent2Alt(int rl) { return 1f + 0.08f * rl; }

        // Lights of Illo
        private static string LightsNameText(int rl) { return MasterSpellObject.master_spell_list[(int)SpellID.Lights_of_Illo].name; }
        /// <summary>
        /// Reads component 0's formula from the master entry for Lights_of_Illo rather than calling
        /// LightsComponent0 directly. The text therefore shows whatever function is stored in that
        /// entry's component_data. Spell91Component0Text above reads the SpellID.Lights entry
        /// instead, so the two can differ.
        /// </summary>
        private static string LightsComponent0Text(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellID.Lights_of_Illo].component_data[0].calculation_function(rl)); }
        /// <summary>
        /// Same lookup for index 1, so component_data must hold at least two entries. rl is handed
        /// to the stored function unchanged, so the text follows the level exactly as the stat
        /// does.
        /// </summary>
        private static string LightsComponent1Text(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellID.Lights_of_Illo].component_data[1].calculation_function(rl)); }
        /// <summary>
        /// Index 2 needs a third component_data entry. An entry with fewer throws when this text is
        /// built, not when the list is filled.
        /// </summary>
        private static string LightsComponent2Text(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellID.Lights_of_Illo].component_data[2].calculation_function(rl)); }
        /// <summary>
        /// Knockback comes from master_bullet_list, indexed by BulletID rather than SpellID. It is
        /// a fixed base value: rl is ignored, so the text is identical at every level.
        /// </summary>
        private static string LightsKnockbackText(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_bullet_list[(int)BulletID.Lights_of_Illo].base_knockback); }
        /// <summary>
        /// Base bullet size from the same BulletID entry; the level has no effect on it.
        /// </summary>
        private static string LightsSizeText(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_bullet_list[(int)BulletID.Lights_of_Illo].base_bullet_size); }
        /// <summary>
        /// Base cooldown of the spell entry, read as stored. No level scaling is applied even
        /// though rl is passed in.
        /// </summary>
        private static string LightsCooldownText(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellID.Lights_of_Illo].base_cooldown); }
        /// <summary>
        /// Reads base_global_cooldown, a separate field from base_cooldown, from the same spell
        /// entry.
        /// </summary>
        private static string LightsGlobalCooldownText(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellID.Lights_of_Illo].base_global_cooldown); }

        #endregion


        // SPELLS 2.8.5: POWER

        #region Lights Nova

        // Lights Nova
        private static Spell CreateLightsNova(Updatable owner, bool setup, int unique_id_override) { return new Spell_Lights_Nova(owner, setup, unique_id_override); }

        // Lights Nova of Noc
        private static float LightsNovaComponent0(int rl) { return 3.2f + 0.3f * rl; }
        /// <summary>
        /// Identical to LightsNovaComponent0: both give 3.2 + 0.3 * rl, e.g. 4.7 at rl = 5, so
        /// either function yields the same number.
        /// </summary>
        private static float LightsNovaComponent0Alt(int rl) { return 3.2f + 0.3f * rl; }
        /// <summary>
        /// Grows by 0.05 per rl from 0.3: rl = 4 gives 0.5.
        /// </summary>
        private static float LightsNovaComponent1(int rl) { return 0.3f + 0.05f * rl; }
        /// <summary>
        /// Alt slope of 0.02 per rl: rl = 4 gives 0.38 instead of 0.5.
        /// </summary>
        private static float LightsNovaComponent1Alt(int rl) { return 0.3f + 0.02f * rl; }
        /// <summary>
        /// Same expression as LightsComponent2, 1 + 0.1 * rl, but written separately, so changing
        /// one does not change the other.
        /// </summary>
        private static float LightsNovaComponent2(int rl) { return 1f + 0.1f * rl; }
        /// <summary>
        /// Matches LightsComponent2Alt: rl = 10 gives 1.8, against 2.0 from the main version.
        /// </summary>
        private static float LightsNovaComponent2Alt(int rl) { return 1f + 0.08f * rl; }

        // Lights Nova of Illo
        private static string LightsNovaNameText(int rl) { return MasterSpellObject.master_spell_list[(int)SpellID.Lights_Nova_of_Illo].name; }
        /// <summary>
        /// Formats the component 0 function stored in the Lights_Nova_of_Illo spell entry at the
        /// given rl.
        /// </summary>
        private static string LightsNovaComponent0Text(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellID.Lights_Nova_of_Illo].component_data[0].calculation_function(rl)); }
        /// <summary>
        /// Base bullet speed of the Lights_Nova_of_Illo bullet entry. It is fixed, so the text is
        /// the same at every rl.
        /// </summary>
        private static string LightsNovaSpeedText(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_bullet_list[(int)BulletID.Lights_Nova_of_Illo].base_bullet_speed); }
        /// <summary>
        /// Component 2 of the spell entry; needs three component_data entries.
        /// </summary>
        private static string LightsNovaComponent2Text(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellID.Lights_Nova_of_Illo].component_data[2].calculation_function(rl)); }
        /// <summary>
        /// Fixed knockback from the bullet entry; rl is ignored.
        /// </summary>
        private static string LightsNovaKnockbackText(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_bullet_list[(int)BulletID.Lights_Nova_of_Illo].base_knockback); }
        /// <summary>
        /// Declared after the bullet texts, but which component is read depends only on the literal
        /// index 1, not on declaration order.
        /// </summary>
        private static string LightsNovaComponent1Text(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellID.Lights_Nova_of_Illo].component_data[1].calculation_function(rl)); }
        /// <summary>
        /// Base cooldown of the spell entry, unscaled by rl.
        /// </summary>
        private static string LightsNovaCooldownText(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellID.Lights_Nova_of_Illo].base_cooldown); }
        /// <summary>
        /// Base global cooldown of the spell entry, unscaled by rl.
        /// </summary>
        private static string LightsNovaGlobalCooldownText(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellID.Lights_Nova_of_Illo].base_global_cooldown); }

        #endregion

        #region Bubble

        // Bubble
        private static Spell CreateBubble(Updatable owner, bool setup, int unique_id_override) { return new Spell_Bubble(owner, setup, unique_id_override); }

        // Bubble of Noc
        private static float BubbleComponent0(int rl) { return 10f + 1f * rl; }
        /// <summary>
        /// Alt gains 0.5 per rl instead of 1: at rl = 6 this gives 13 against 16 from
        /// BubbleComponent0.
        /// </summary>
        private static float BubbleComponent0Alt(int rl) { return 10f + 0.5f * rl; }
        /// <summary>
        /// Small fractional stat: rl = 5 gives 0.05 + 0.02 = 0.07.
        /// </summary>
        private static float BubbleComponent1(int rl) { return 0.05f + 0.004f * rl; }
        /// <summary>
        /// Alt step of 0.003: rl = 5 gives 0.065.
        /// </summary>
        private static float BubbleComponent1Alt(int rl) { return 0.05f + 0.003f * rl; }
        /// <summary>
        /// rl = 4 gives 4 + 2 = 6.
        /// </summary>
        private static float BubbleComponent2(int rl) { return 4f + 0.5f * rl; }
        /// <summary>
        /// Alt slope of 0.3: rl = 4 gives 5.2.
        /// </summary>
        private static float BubbleComponent2Alt(int rl) { return 4f + 0.3f * rl; }

        // Bubble of Illo
        private static string BubbleNameText(int rl) { return MasterSpellObject.master_spell_list[(int)SpellID.Bubble_of_Illo].name; }
        /// <summary>
        /// Formats the stored component 0 function of the Bubble_of_Illo spell entry at rl.
        /// </summary>
        private static string BubbleComponent0Text(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellID.Bubble_of_Illo].component_data[0].calculation_function(rl)); }
        /// <summary>
        /// Same for component 1; the entry needs at least two components.
        /// </summary>
        private static string BubbleComponent1Text(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellID.Bubble_of_Illo].component_data[1].calculation_function(rl)); }
        /// <summary>
        /// Converts duration with plain ToString rather than uber_Misc.ToString, so it follows the
        /// default conversion of its type. Its format can therefore differ from the other Bubble
        /// texts. rl is ignored.
        /// </summary>
        private static string BubbleDurationText(int rl) { return MasterSpellObject.master_bullet_list[(int)BulletID.Bubble_of_Illo].duration.ToString(); }
        /// <summary>
        /// Fixed knockback of the Bubble_of_Illo bullet entry.
        /// </summary>
        private static string BubbleKnockbackText(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_bullet_list[(int)BulletID.Bubble_of_Illo].base_knockback); }
        /// <summary>
        /// Also plain ToString, here of the base bullet size, so it is formatted like the duration
        /// text and not through uber_Misc.
        /// </summary>
        private static string BubbleSizeText(int rl) { return MasterSpellObject.master_bullet_list[(int)BulletID.Bubble_of_Illo].base_bullet_size.ToString(); }
        /// <summary>
        /// Base cooldown, independent of rl.
        /// </summary>
        private static string BubbleCooldownText(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellID.Bubble_of_Illo].base_cooldown); }
        /// <summary>
        /// Base global cooldown, independent of rl.
        /// </summary>
        private static string BubbleGlobalCooldownText(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellID.Bubble_of_Illo].base_global_cooldown); }
        /// <summary>
        /// Component 2 text, declared last; it reads the third component_data entry.
        /// </summary>
        private static string BubbleComponent2Text(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellID.Bubble_of_Illo].component_data[2].calculation_function(rl)); }

        #endregion

        #region Waves of Discord

        // Waves of Discord
        private static Spell CreateWavesOfDischord(Updatable owner, bool setup, int unique_id_override) { return new Spell_WavesOfDischord(owner, setup, unique_id_override); }

        // Waves of Discord of Noc
        private static float WavesOfDischordComponent0(int rl) { return 4.5f + 0.5f * rl; }
        /// <summary>
        /// Alt gain of 0.3 per rl: rl = 5 gives 6.0 against 7.0.
        /// </summary>
        private static float WavesOfDischordComponent0Alt(int rl) { return 4.5f + 0.3f * rl; }
        /// <summary>
        /// 0.2 + 0.014 * rl: rl = 10 gives 0.34.
        /// </summary>
        private static float WavesOfDischordComponent1(int rl) { return 0.2f + 0.014f * rl; }
        /// <summary>
        /// Alt slope of 0.005: rl = 10 gives 0.25.
        /// </summary>
        private static float WavesOfDischordComponent1Alt(int rl) { return 0.2f + 0.005f * rl; }
        /// <summary>
        /// Unlike the other formulas here, this one passes the linear value through uber_Misc.Round
        /// before returning it. For example, rl = 3 gives 5.6 before rounding.
        /// </summary>
        private static float WavesOfDischordComponent2(int rl) { return UberLibrary.uber_Misc.Round(5f + 0.2f * rl); }
        /// <summary>
        /// Same expression and the same rounding as WavesOfDischordComponent2, so both return the
        /// same number for any rl.
        /// </summary>
        private static float WavesOfDischordComponent2Alt(int rl) { return UberLibrary.uber_Misc.Round(5f + 0.2f * rl); }

        // Waves of Discord of Illo
        private static string WavesOfDischordNameText(int rl) { return MasterSpellObject.master_spell_list[(int)SpellID.Waves_of_Discord_of_Illo].name; }
        /// <summary>
        /// Formats the stored component 0 function of the Waves_of_Discord_of_Illo entry.
        /// </summary>
        private static string WavesOfDischordComponent0Text(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellID.Waves_of_Discord_of_Illo].component_data[0].calculation_function(rl)); }
        /// <summary>
        /// Same lookup for component index 1.
        /// </summary>
        private static string WavesOfDischordComponent1Text(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellID.Waves_of_Discord_of_Illo].component_data[1].calculation_function(rl)); }
        /// <summary>
        /// Plain ToString of the bullet duration, unaffected by rl.
        /// </summary>
        private static string WavesOfDischordDurationText(int rl) { return MasterSpellObject.master_bullet_list[(int)BulletID.Waves_of_Discord_of_Illo].duration.ToString(); }
        /// <summary>
        /// Fixed knockback from the bullet entry.
        /// </summary>
        private static string WavesOfDischordKnockbackText(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_bullet_list[(int)BulletID.Waves_of_Discord_of_Illo].base_knockback); }
        /// <summary>
        /// Plain ToString of the base bullet size.
        /// </summary>
        private static string WavesOfDischordSizeText(int rl) { return MasterSpellObject.master_bullet_list[(int)BulletID.Waves_of_Discord_of_Illo].base_bullet_size.ToString(); }
        /// <summary>
        /// Base cooldown of the spell entry.
        /// </summary>
        private static string WavesOfDischordCooldownText(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellID.Waves_of_Discord_of_Illo].base_cooldown); }
        /// <summary>
        /// Base global cooldown of the spell entry.
        /// </summary>
        private static string WavesOfDischordGlobalCooldownText(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellID.Waves_of_Discord_of_Illo].base_global_cooldown); }
        /// <summary>
        /// Component 2 text. If the stored function is one of the Round formulas above, the rounded
        /// value is what gets formatted.
        /// </summary>
        private static string WavesOfDischordComponent2Text(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellID.Waves_of_Discord_of_Illo].component_data[2].calculation_function(rl)); }

        #endregion

        #region Telebolt

        // Telebolt
        private static Spell CreateTelebolt(Updatable owner, bool setup, int unique_id_override) { return new Spell_Telebolt(owner, setup, unique_id_override); }

        // Telebolt of Noc
        private static float TeleboltComponent0(int rl) { return 6f + 0.8f * rl; }
        /// <summary>
        /// Alt: 6 + 0.4 * rl, e.g. 8 at rl = 5 against 10 from TeleboltComponent0.
        /// </summary>
        private static float TeleboltComponent0Alt(int rl) { return 6f + 0.4f * rl; }
        /// <summary>
        /// Decreases by a quarter per rl: rl = 4 gives 2. It reaches 0 at rl = 12 and goes negative
        /// after that, with no floor.
        /// </summary>
        private static float TeleboltComponent1(int rl) { return 3f - 0.25f * rl; }
        /// <summary>
        /// Same formula as TeleboltComponent1, so the pair agree at every rl.
        /// </summary>
        private static float TeleboltComponent1Alt(int rl) { return 3f - 0.25f * rl; }
        /// <summary>
        /// rl = 5 gives 8 + 4 = 12.
        /// </summary>
        private static float TeleboltComponent2(int rl) { return 8f + 0.8f * rl; }
        /// <summary>
        /// Differs in base as well as slope: 6 + 0.2 * rl, so rl = 5 gives 7 against 12 from
        /// TeleboltComponent2.
        /// </summary>
        private static float TeleboltComponent2Alt(int rl) { return 6f + 0.2f * rl; }

        // Telebolt of Illo
        private static string TeleboltNameText(int rl) { return MasterSpellObject.master_spell_list[(int)SpellID.Telebolt_of_Illo].name; }
        /// <summary>
        /// Uses plain ToString on the float result instead of uber_Misc.ToString, so the text
        /// follows default float formatting. The component 1 and 2 texts below do the same, while
        /// speed, knockback and global cooldown go through uber_Misc.
        /// </summary>
        private static string TeleboltComponent0Text(int rl) { return MasterSpellObject.master_spell_list[(int)SpellID.Telebolt_of_Illo].component_data[0].calculation_function(rl).ToString(); }
        /// <summary>
        /// Fixed base speed from the Telebolt_of_Illo bullet entry.
        /// </summary>
        private static string TeleboltSpeedText(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_bullet_list[(int)BulletID.Telebolt_of_Illo].base_bullet_speed); }
        /// <summary>
        /// Plain ToString of the bullet duration.
        /// </summary>
        private static string TeleboltDurationText(int rl) { return MasterSpellObject.master_bullet_list[(int)BulletID.Telebolt_of_Illo].duration.ToString(); }
        /// <summary>
        /// Fixed knockback from the bullet entry.
        /// </summary>
        private static string TeleboltKnockbackText(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_bullet_list[(int)BulletID.Telebolt_of_Illo].base_knockback); }
        /// <summary>
        /// Plain ToString of the base bullet size.
        /// </summary>
        private static string TeleboltSizeText(int rl) { return MasterSpellObject.master_bullet_list[(int)BulletID.Telebolt_of_Illo].base_bullet_size.ToString(); }
        /// <summary>
        /// Plain float ToString of component 1 at rl.
        /// </summary>
        private static string TeleboltComponent1Text(int rl) { return MasterSpellObject.master_spell_list[(int)SpellID.Telebolt_of_Illo].component_data[1].calculation_function(rl).ToString(); }
        /// <summary>
        /// Base global cooldown, formatted through uber_Misc.
        /// </summary>
        private static string TeleboltGlobalCooldownText(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellID.Telebolt_of_Illo].base_global_cooldown); }
        /// <summary>
        /// Plain float ToString of component 2 at rl; needs a third component entry.
        /// </summary>
        private static string TeleboltComponent2Text(int rl) { return MasterSpellObject.master_spell_list[(int)SpellID.Telebolt_of_Illo].component_data[2].calculation_function(rl).ToString(); }

        #endregion

        #region Hex Blast

        // Hex Blast
        private static Spell CreateHexBlast(Updatable owner, bool setup, int unique_id_override) { return new Spell_HexBlast(owner, setup, unique_id_override); }

        // Hex Blast of Noc
        private static float HexBlastComponent0(int rl) { return 6f - 0.5f * rl; }
        /// <summary>
        /// Same as HexBlastComponent0: falls 0.5 per rl from 6, e.g. 3.5 at rl = 5, and hits 0 at
        /// rl = 12.
        /// </summary>
        private static float HexBlastComponent0Alt(int rl) { return 6f - 0.5f * rl; }
        /// <summary>
        /// rl = 5 gives 3.
        /// </summary>
        private static float HexBlastComponent1(int rl) { return 2f + 0.2f * rl; }
        /// <summary>
        /// Same formula as HexBlastComponent1.
        /// </summary>
        private static float HexBlastComponent1Alt(int rl) { return 2f + 0.2f * rl; }
        /// <summary>
        /// Steepest slope in this group: rl = 5 gives 7.5 + 6 = 13.5.
        /// </summary>
        private static float HexBlastComponent2(int rl) { return 7.5f + 1.2f * rl; }
        /// <summary>
        /// Alt slope of 0.7: rl = 5 gives 11.
        /// </summary>
        private static float HexBlastComponent2Alt(int rl) { return 7.5f + 0.7f * rl; }

        // Hex Blast of Illo
        private static string HexBlastNameText(int rl) { return MasterSpellObject.master_spell_list[(int)SpellID.Hex_Blast_of_Illo].name; }
        /// <summary>
        /// Component 2 text comes first in this group; the index literal, not the order, decides
        /// what is read.
        /// </summary>
        private static string HexBlastComponent2Text(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellID.Hex_Blast_of_Illo].component_data[2].calculation_function(rl)); }
        /// <summary>
        /// Fixed base speed of the Hex_Blast_of_Illo bullet.
        /// </summary>
        private static string HexBlastSpeedText(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_bullet_list[(int)BulletID.Hex_Blast_of_Illo].base_bullet_speed); }
        /// <summary>
        /// Here the duration goes through uber_Misc.ToString, whereas the Bubble, Waves of Discord
        /// and Telebolt duration texts use plain ToString.
        /// </summary>
        private static string HexBlastDurationText(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_bullet_list[(int)BulletID.Hex_Blast_of_Illo].duration); }
        /// <summary>
        /// Fixed knockback of the bullet entry.
        /// </summary>
        private static string HexBlastKnockbackText(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_bullet_list[(int)BulletID.Hex_Blast_of_Illo].base_knockback); }
        /// <summary>
        /// Base bullet size, formatted through uber_Misc.
        /// </summary>
        private static string HexBlastSizeText(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_bullet_list[(int)BulletID.Hex_Blast_of_Illo].base_bullet_size); }
        /// <summary>
        /// Component 0 at rl from the stored function.
        /// </summary>
        private static string HexBlastComponent0Text(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellID.Hex_Blast_of_Illo].component_data[0].calculation_function(rl)); }
        /// <summary>
        /// Base global cooldown of the spell entry.
        /// </summary>
        private static string HexBlastGlobalCooldownText(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellID.Hex_Blast_of_Illo].base_global_cooldown); }
        /// <summary>
        /// Component 1 at rl from the stored function.
        /// </summary>
        private static string HexBlastComponent1Text(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellID.Hex_Blast_of_Illo].component_data[1].calculation_function(rl)); }

        #endregion

        // SPELLS 2.8.5: THE BALANCE

        #region Entropic Teleport

        // Entropic Teleport
        private static Spell CreateEntropicTeleport(Updatable owner, bool setup, int unique_id_override) { return new Spell_EntropicTeleport(owner, setup, unique_id_override); }

        // Entropic Teleport of Noc
        private static float EntropicTeleportComponent0(int rl) { return 4f + 1f * rl; }
        /// <summary>
        /// Alt gain of 0.4: rl = 5 gives 6 against 9 from the main formula.
        /// </summary>
        private static float EntropicTeleportComponent0Alt(int rl) { return 4f + 0.4f * rl; }
        /// <summary>
        /// Drops 0.01 per rl: rl = 10 gives 0.7, and it reaches 0 only at rl = 80.
        /// </summary>
        private static float EntropicTeleportComponent1(int rl) { return 0.8f - 0.01f * rl; }
        /// <summary>
        /// Same formula as EntropicTeleportComponent1.
        /// </summary>
        private static float EntropicTeleportComponent1Alt(int rl) { return 0.8f - 0.01f * rl; }

        // Entropic Teleport of Illo
        private static string EntropicTeleportNameText(int rl) { return MasterSpellObject.master_spell_list[(int)SpellID.Entropic_Teleport_of_Illo].name; }
        /// <summary>
        /// Only indexes 0 and 1 of component_data are read in this group, so its entry needs just
        /// two components.
        /// </summary>
        private static string EntropicTeleportCooldownText(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellID.Entropic_Teleport_of_Illo].base_cooldown); }
        /// <summary>
        /// Base global cooldown of the spell entry.
        /// </summary>
        private static string EntropicTeleportGlobalCooldownText(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellID.Entropic_Teleport_of_Illo].base_global_cooldown); }
        /// <summary>
        /// Component 1 at rl from the stored function.
        /// </summary>
        private static string EntropicTeleportComponent1Text(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellID.Entropic_Teleport_of_Illo].component_data[1].calculation_function(rl)); }
        /// <summary>
        /// Component 0 at rl from the stored function.
        /// </summary>
        private static string EntropicTeleportComponent0Text(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellID.Entropic_Teleport_of_Illo].component_data[0].calculation_function(rl)); }

        #endregion

        #region Cardinal Transection

        // Cardinal Transection
        private static Spell CreateCardinalTransection(Updatable owner, bool setup, int unique_id_override) { return new Spell_CardinalTransection(owner, setup, unique_id_override); }

        // Cardinal Transection of Noc
        private static float CardinalTransectionComponent0(int rl) { return 5f - 0.3f * rl; }
        /// <summary>
        /// Same as CardinalTransectionComponent0: rl = 10 gives 2. The value goes below 0 from rl =
        /// 17 (5 - 5.1 = -0.1).
        /// </summary>
        private static float CardinalTransectionComponent0Alt(int rl) { return 5f - 0.3f * rl; }
        /// <summary>
        /// rl = 5 gives 7.8 + 3 = 10.8.
        /// </summary>
        private static float CardinalTransectionComponent1(int rl) { return 7.8f + 0.6f * rl; }
        /// <summary>
        /// Same formula as CardinalTransectionComponent1.
        /// </summary>
        private static float CardinalTransectionComponent1Alt(int rl) { return 7.8f + 0.6f * rl; }
        /// <summary>
        /// rl = 5 gives 19.
        /// </summary>
        private static float CardinalTransectionComponent2(int rl) { return 14f + 1f * rl; }
        /// <summary>
        /// Same formula as CardinalTransectionComponent2; every pair in this group is identical.
        /// </summary>
        private static float CardinalTransectionComponent2Alt(int rl) { return 14f + 1f * rl; }

        // Cardinal Transection of Illo
        private static string CardinalTransectionNameText(int rl) { return MasterSpellObject.master_spell_list[(int)SpellID.Cardinal_Transection_of_Illo].name; }
        /// <summary>
        /// Component 1 at rl from the Cardinal_Transection_of_Illo spell entry.
        /// </summary>
        private static string CardinalTransectionComponent1Text(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellID.Cardinal_Transection_of_Illo].component_data[1].calculation_function(rl)); }
        /// <summary>
        /// Fixed base speed of the matching bullet entry.
        /// </summary>
        private static string CardinalTransectionSpeedText(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_bullet_list[(int)BulletID.Cardinal_Transection_of_Illo].base_bullet_speed); }
        /// <summary>
        /// Bullet duration, formatted through uber_Misc.
        /// </summary>
        private static string CardinalTransectionDurationText(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_bullet_list[(int)BulletID.Cardinal_Transection_of_Illo].duration); }
        /// <summary>
        /// Fixed knockback of the bullet entry.
        /// </summary>
        private static string CardinalTransectionKnockbackText(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_bullet_list[(int)BulletID.Cardinal_Transection_of_Illo].base_knockback); }
        /// <summary>
        /// Base bullet size of the bullet entry.
        /// </summary>
        private static string CardinalTransectionSizeText(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_bullet_list[(int)BulletID.Cardinal_Transection_of_Illo].base_bullet_size); }
        /// <summary>
        /// Component 0 at rl.
        /// </summary>
        private static string CardinalTransectionComponent0Text(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellID.Cardinal_Transection_of_Illo].component_data[0].calculation_function(rl)); }
        /// <summary>
        /// Base global cooldown of the spell entry.
        /// </summary>
        private static string CardinalTransectionGlobalCooldownText(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellID.Cardinal_Transection_of_Illo].base_global_cooldown); }
        /// <summary>
        /// Component 2 at rl; needs three component entries.
        /// </summary>
        private static string CardinalTransectionComponent2Text(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellID.Cardinal_Transection_of_Illo].component_data[2].calculation_function(rl)); }

        #endregion

        #region Current

        // Current of Noc
        private static Spell CreateCurrent(Updatable owner, bool setup, int unique_id_override) { return new Spell_Current(owner, setup, unique_id_override); }
        /// <summary>
        /// Falls 0.4 per rl from 9: rl = 5 gives 7. It is still positive at rl = 22 (0.2) and
        /// negative from rl = 23 (-0.2).
        /// </summary>
        private static float CurrentComponent0(int rl) { return 9f - 0.4f * rl; }
        /// <summary>
        /// Same formula as CurrentComponent0.
        /// </summary>
        private static float CurrentComponent0Alt(int rl) { return 9f - 0.4f * rl; }
        /// <summary>
        /// rl = 5 gives 7.5.
        /// </summary>
        private static float CurrentComponent1(int rl) { return 5f + 0.5f * rl; }
        /// <summary>
        /// Alt slope of 0.4: rl = 5 gives 7.
        /// </summary>
        private static float CurrentComponent1Alt(int rl) { return 5f + 0.4f * rl; }
        /// <summary>
        /// rl = 5 gives 4.
        /// </summary>
        private static float CurrentComponent2(int rl) { return 2f + 0.4f * rl; }
        /// <summary>
        /// Alt slope of 0.2: rl = 5 gives 3.
        /// </summary>
        private static float CurrentComponent2Alt(int rl) { return 2f + 0.2f * rl; }

        // Current of Illo
        private static string CurrentNameText(int rl) { return MasterSpellObject.master_spell_list[(int)SpellID.Current_of_Illo].name; }
        /// <summary>
        /// Component 1 at rl from the Current_of_Illo spell entry.
        /// </summary>
        private static string CurrentComponent1Text(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellID.Current_of_Illo].component_data[1].calculation_function(rl)); }
        /// <summary>
        /// Fixed base speed of the Current_of_Illo bullet.
        /// </summary>
        private static string CurrentSpeedText(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_bullet_list[(int)BulletID.Current_of_Illo].base_bullet_speed); }
        /// <summary>
        /// Bullet duration, formatted through uber_Misc.
        /// </summary>
        private static string CurrentDurationText(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_bullet_list[(int)BulletID.Current_of_Illo].duration); }
        /// <summary>
        /// Fixed knockback of the bullet entry.
        /// </summary>
        private static string CurrentKnockbackText(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_bullet_list[(int)BulletID.Current_of_Illo].base_knockback); }
        /// <summary>
        /// Base bullet size of the bullet entry.
        /// </summary>
        private static string CurrentSizeText(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_bullet_list[(int)BulletID.Current_of_Illo].base_bullet_size); }
        /// <summary>
        /// Component 0 at rl.
        /// </summary>
        private static string CurrentComponent0Text(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellID.Current_of_Illo].component_data[0].calculation_function(rl)); }
        /// <summary>
        /// Base global cooldown of the spell entry.
        /// </summary>
        private static string CurrentGlobalCooldownText(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellID.Current_of_Illo].base_global_cooldown); }
        /// <summary>
        /// Component 2 at rl.
        /// </summary>
        private static string CurrentComponent2Text(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellID.Current_of_Illo].component_data[2].calculation_function(rl)); }

        #endregion

        #region Disembolden

        // Disembolden of Noc
        private static Spell CreateDisembolden(Updatable owner, bool setup, int unique_id_override) { return new Spell_Disembolden(owner, setup, unique_id_override); }
        /// <summary>
        /// rl = 4 gives 15; the Alt below is identical.
        /// </summary>
        private static float DisemboldenComponent0(int rl) { return 11f + 1f * rl; }
        /// <summary>
        /// Same formula as DisemboldenComponent0.
        /// </summary>
        private static float DisemboldenComponent0Alt(int rl) { return 11f + 1f * rl; }
        /// <summary>
        /// Drops by one per rl: rl = 4 gives 26, and it reaches zero at rl = 30.
        /// </summary>
        private static float DisemboldenComponent1(int rl) { return 30f - 1f * rl; }
        /// <summary>
        /// Same formula as DisemboldenComponent1.
        /// </summary>
        private static float DisemboldenComponent1Alt(int rl) { return 30f - 1f * rl; }

        // Disembolden of Illo
        private static string DisemboldenNameText(int rl) { return MasterSpellObject.master_spell_list[(int)SpellID.Disembolden_of_Illo].name; }
        /// <summary>
        /// Component 1 at rl from the Disembolden_of_Illo spell entry.
        /// </summary>
        private static string DisemboldenComponent1Text(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellID.Disembolden_of_Illo].component_data[1].calculation_function(rl)); }
        /// <summary>
        /// Base global cooldown of the spell entry.
        /// </summary>
        private static string DisemboldenGlobalCooldownText(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellID.Disembolden_of_Illo].base_global_cooldown); }
        /// <summary>
        /// Component 0 at rl.
        /// </summary>
        private static string DisemboldenComponent0Text(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellID.Disembolden_of_Illo].component_data[0].calculation_function(rl)); }
        /// <summary>
        /// Reads the cooldown of the Destabilized buff from master_buff_list, naming BuffID by its
        /// full namespace. rl is ignored, so the value is the same at every level.
        /// </summary>
        private static string DisemboldenBuffCooldownText(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_buff_list[(int)Runers.Objects.Buffs.BuffID.Destabilized].cooldown); }
        /// <summary>
        /// Reads bullet_speed from a different buff entry, Growing_Void rather than Destabilized,
        /// so the two buff texts come from separate list entries.
        /// </summary>
        private static string DisemboldenBuffBulletSpeedText(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_buff_list[(int)Runers.Objects.Buffs.BuffID.Growing_Void].bullet_speed); }

        #endregion

        // SPELLS 2.8.5: CATACLYSM

        #region Implosion

        // Implosion
        private static Spell CreateImplosion(Updatable owner, bool setup, int unique_id_override) { return new Spell_Implosion(owner, setup, unique_id_override); }

        // Implosion of Noc
        private static float ImplosionComponent0(int rl) { return 40f + 2f * rl; }
        /// <summary>
        /// Same as ImplosionComponent0: rl = 5 gives 50.
        /// </summary>
        private static float ImplosionComponent0Alt(int rl) { return 40f + 2f * rl; }
        /// <summary>
        /// Falls one per rl: rl = 5 gives 35. It stays positive through rl = 39 and is 0 at rl =
        /// 40.
        /// </summary>
        private static float ImplosionComponent1(int rl) { return 40f - 1f * rl; }
        /// <summary>
        /// Same formula as ImplosionComponent1.
        /// </summary>
        private static float ImplosionComponent1Alt(int rl) { return 40f - 1f * rl; }
        /// <summary>
        /// rl = 4 gives 1.2 + 0.2 = 1.4.
        /// </summary>
        private static float ImplosionComponent2(int rl) { return 1.2f + 0.05f * rl; }
        /// <summary>
        /// Alt slope of 0.02: rl = 4 gives 1.28.
        /// </summary>
        private static float ImplosionComponent2Alt(int rl) { return 1.2f + 0.02f * rl; }

        // Implosion of Illo
        private static string ImplosionNameText(int rl) { return MasterSpellObject.master_spell_list[(int)SpellID.Implosion_of_Illo].name; }
        /// <summary>
        /// The Implosion texts cover only the three components; none of them reads a bullet or
        /// cooldown field.
        /// </summary>
        private static string ImplosionComponent0Text(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellID.Implosion_of_Illo].component_data[0].calculation_function(rl)); }
        /// <summary>
        /// Component 2 at rl; needs a third component entry.
        /// </summary>
        private static string ImplosionComponent2Text(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellID.Implosion_of_Illo].component_data[2].calculation_function(rl)); }
        /// <summary>
        /// Component 1 at rl from the stored function.
        /// </summary>
        private static string ImplosionComponent1Text(int rl) { return UberLibrary.uber_Misc.ToString(MasterSpellObject.master_spell_list[(int)SpellID.Implosion_of_Illo].component_data[1].calculation_function(rl)); }

        #endregion

    }
}
