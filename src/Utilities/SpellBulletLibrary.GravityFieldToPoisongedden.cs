/*
 * Supplies, for a run of spells, three kinds of static helpers: factories that build a new spell
 * object for an owner, float functions that change linearly with the integer rl argument, and
 * string functions that format one value from the shared master tables through
 * UberLibrary.uber_Misc.ToString. The string functions look entries up by fixed index in
 * master_spell_list, master_bullet_list, master_buff_list and master_buff_placer_list, so those
 * tables must be filled before any text is asked for, and each index must keep pointing at the
 * entry its spell expects. Component texts pass rl on to the calculation_function stored in a
 * spell entry's component_data, so their output varies with rl. The other texts read fixed base
 * fields and ignore rl. Nothing here holds state of its own; every call reads the tables afresh.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Runers.Utilities
{
    public partial class SpellBulletLibrary
    {

        /// <summary>
        /// GravityField_Value1 and Value2 share the base 1 but grow at different rates: at rl 5,
        /// Value1 gives 1 + 1.5 = 2.5 and Value2 gives 1 + 0.5 = 1.5. There is no range check on
        /// rl, so a negative rl pushes both below 1.
        /// </summary>
        private static float GravityField_Value1(int rl) { return 1f + (0.3f * rl); }
        private static float GravityField_Value2(int rl) { return 1f + (0.1f * rl); }

        /// <summary>
        /// Value3 falls as rl rises: at rl 10 it gives 15 - 7 = 8, and from rl 22 on the result is
        /// below zero, since 0.7 × 22 = 15.4.
        /// </summary>
        private static float GravityField_Value3(int rl) { return 15f - (0.7f * rl); }

        /// <summary>
        /// Same formula as Value3, so the two agree for every rl, but they are separate methods and
        /// editing one leaves the other unchanged.
        /// </summary>
        private static float GravityField_Value4(int rl) { return 15f - (0.7f * rl); }

        /// <summary>
        /// Value5 and Value6 also agree: rl 5 gives 2.5 + 0.5 = 3. Because 0.1f has no exact binary
        /// form, a product such as 0.1f × 3 can come out a hair away from the decimal 0.3.
        /// </summary>
        private static float GravityField_Value5(int rl) { return (2.5f + (0.1f * rl)); }

        private static float GravityField_Value6(int rl) { return (2.5f + (0.1f * rl)); }

        /// <summary>
        /// These texts read bullet 141 and spell 212 by fixed index. The damage text formats the
        /// bullet's base_damage, a fixed field, so rl is ignored and the string is the same for
        /// every rl.
        /// </summary>
        private static string ZappyBrain_DamageText(int rl) { return (UberLibrary.uber_Misc.ToString((Objects.MasterSpellObject.master_bullet_list[141].base_damage))); }
        /// <summary>
        /// The one text in this group that varies with rl: rl goes to the calculation_function in
        /// the first component_data slot of spell 212, and the float it returns is formatted.
        /// </summary>
        private static string ZappyBrain_Component0Text(int rl)
        { return (UberLibrary.uber_Misc.ToString((Objects.MasterSpellObject.master_spell_list[212].component_data[0].calculation_function(rl)))); }
        /// <summary>
        /// Cooldown and global cooldown are separate fields on the spell entry. Each text reads one
        /// of them directly and ignores rl.
        /// </summary>
        private static string ZappyBrain_CooldownText(int rl)
        { return (UberLibrary.uber_Misc.ToString((Objects.MasterSpellObject.master_spell_list[212].base_cooldown))); }
        private static string ZappyBrain_GlobalCooldownText(int rl) { return (UberLibrary.uber_Misc.ToString(Objects.MasterSpellObject.master_spell_list[212].base_global_cooldown)); }
        #region Gravity_Field
        /// <summary>
        /// Each call builds a new Spell_Gravity_Field from owner, setup and unique_id_override,
        /// passed through unchanged, and returns it typed as the base Objects.Spell.
        /// </summary>
        private static Objects.Spell Create_Gravity_Field(Objects.Updatable owner, bool setup, int unique_id_override)
        { return new Objects.Spells.Spell_Gravity_Field(owner, setup, unique_id_override); }

        #endregion


        /// <summary>
        /// ZorphansGrasp_Value1 and Value2 are the same formula: rl 4 gives 1 + 0.4 = 1.4 for both.
        /// </summary>
        private static float ZorphansGrasp_Value1(int rl) { return 1f + (0.1f * rl); }
        private static float ZorphansGrasp_Value2(int rl) { return 1f + (0.1f * rl); }

        /// <summary>
        /// Value3 and Value4 start together at 6 and then part: at rl 5, Value3 gives 6 + 5 = 11
        /// while Value4 gives 6 + 3 = 9.
        /// </summary>
        private static float ZorphansGrasp_Value3(int rl) { return 6f + (1f * rl); }

        private static float ZorphansGrasp_Value4(int rl) { return 6f + (0.6f * rl); }

        /// <summary>
        /// Every GravityField text reads spell entry 216, and its placer texts read buff placer
        /// entry 34. These indices have to stay paired if the tables are reordered.
        /// </summary>
        private static string GravityField_NameText(int rl)
        {
            // The name is returned as stored, without the formatting call, so it does not depend
            // on rl.
            return Objects.MasterSpellObject.master_spell_list[216].name;
        }
        /// <summary>
        /// Components are picked by position in component_data. Because slots 0, 1 and 2 are all
        /// read in this group, spell 216 needs at least three component entries.
        /// </summary>
        private static string GravityField_Component1Text(int rl)
        {
            return (UberLibrary.uber_Misc.ToString((Objects.MasterSpellObject.master_spell_list[216].component_data[1].calculation_function(rl))));
        }
        private static string GravityField_GlobalCooldownText(int rl)
        {
            return (UberLibrary.uber_Misc.ToString((Objects.MasterSpellObject.master_spell_list[216].base_global_cooldown)));
        }
        /// <summary>
        /// Duration and size come from a different table, master_buff_placer_list, at index 34.
        /// Both are fixed fields, so neither text changes with rl.
        /// </summary>
        private static string GravityField_PlacerDurationText(int rl)
        {
            return (UberLibrary.uber_Misc.ToString(Objects.MasterSpellObject.master_buff_placer_list[34].duration));
        }

        private static string GravityField_PlacerSizeText(int rl)
        {
            return (UberLibrary.uber_Misc.ToString((Objects.MasterSpellObject.master_buff_placer_list[34].size)));
        }
        /// <summary>
        /// Unlike the placer texts, this one varies with rl because it calls the third component's
        /// calculation_function.
        /// </summary>
        private static string GravityField_Component2Text(int rl)
        {
            return (UberLibrary.uber_Misc.ToString(Objects.MasterSpellObject.master_spell_list[216].component_data[2].calculation_function(rl)));
        }
        private static string GravityField_Component0Text(int rl)
        {
            return (UberLibrary.uber_Misc.ToString(Objects.MasterSpellObject.master_spell_list[216].component_data[0].calculation_function(rl)));
        }
        #region Zorphans_Grasp
        /// <summary>
        /// Builds a new Spell_Zorphans_Grasp for the given owner and returns it as Objects.Spell.
        /// setup and unique_id_override are forwarded unchanged.
        /// </summary>
        private static Objects.Spell Create_Zorphans_Grasp(Objects.Updatable owner, bool setup, int unique_id_override)
        { return new Objects.Spells.Spell_Zorphans_Grasp(owner, setup, unique_id_override); }

        #endregion

        /// <summary>
        /// Every ZorphansGrasp text reads spell 220 and bullet 145.
        /// </summary>
        private static string ZorphansGrasp_NameText(int rl) { return Objects.MasterSpellObject.master_spell_list[220].name; }

        /// <summary>
        /// rl is passed to component 1's calculation_function. The result is whatever that function
        /// computes for this rl, formatted as a string.
        /// </summary>
        private static string ZorphansGrasp_Component1Text(int rl)
        {
            return (UberLibrary.uber_Misc.ToString((Objects.MasterSpellObject.master_spell_list[220].component_data[1].calculation_function(rl))));
        }

        /// <summary>
        /// Speed, duration, density and size are base fields of bullet 145. They are not scaled by
        /// rl here, so these texts show the table values even when the spell's component texts
        /// change with rl.
        /// </summary>
        private static string ZorphansGrasp_BulletSpeedText(int rl)
        {
            return (UberLibrary.uber_Misc.ToString(Objects.MasterSpellObject.master_bullet_list[145].base_bullet_speed));
        }

        private static string ZorphansGrasp_DurationText(int rl)
        {
            return (UberLibrary.uber_Misc.ToString(Objects.MasterSpellObject.master_bullet_list[145].duration));
        }
        private static string ZorphansGrasp_DensityText(int rl)
        { return (UberLibrary.uber_Misc.ToString((Objects.MasterSpellObject.master_bullet_list[145].base_density))); }

        private static string ZorphansGrasp_BulletSizeText(int rl)
        {
            return (UberLibrary.uber_Misc.ToString((Objects.MasterSpellObject.master_bullet_list[145].base_bullet_size)));
        }

        /// <summary>
        /// Reads the spell's own cooldown rather than the bullet table.
        /// </summary>
        private static string ZorphansGrasp_CooldownText(int rl)
        {
            return (UberLibrary.uber_Misc.ToString(Objects.MasterSpellObject.master_spell_list[220].base_cooldown));
        }
        private static string ZorphansGrasp_GlobalCooldownText(int rl)
        {
            return (UberLibrary.uber_Misc.ToString((Objects.MasterSpellObject.master_spell_list[220].base_global_cooldown)));
        }
        private static string ZorphansGrasp_Component0Text(int rl)
        {
            return (UberLibrary.uber_Misc.ToString((Objects.MasterSpellObject.master_spell_list[220].component_data[0].calculation_function(rl))));
        }
        #region Speechlessness
        /// <summary>
        /// Builds a new Spell_Speechlessness with the caller's owner, setup flag and id override.
        /// </summary>
        private static Objects.Spell Create_Speechlessness(Objects.Updatable owner, bool setup, int unique_id_override)
        { return new Objects.Spells.Spell_Speechlessness(owner, setup, unique_id_override); }

        #endregion


        /// <summary>
        /// Value1 rises and Value2 falls from the same base 5: at rl 5, Value1 gives 6 and Value2
        /// gives 4. Value2 reaches 0 at rl 25.
        /// </summary>
        private static float Speechlessness_Value1(int rl) { return 5f + (0.2f * rl); }

        private static float Speechlessness_Value2(int rl) { return 5f - (0.2f * rl); }

        /// <summary>
        /// Value3 and Value4 agree: rl 10 gives 5 + 1 = 6.
        /// </summary>
        private static float Speechlessness_Value3(int rl) { return 5f + (0.1f * rl); }
        private static float Speechlessness_Value4(int rl) { return 5f + (0.1f * rl); }

        /// <summary>
        /// Every Speechlessness text reads spell 227.
        /// </summary>
        private static string Speechlessness_NameText(int rl) { return Objects.MasterSpellObject.master_spell_list[227].name; }

        /// <summary>
        /// Speechlessness has two component texts, for slots 0 and 1, plus name and global
        /// cooldown. None of its texts read the bullet or buff tables.
        /// </summary>
        private static string Speechlessness_Component0Text(int rl)
        {
            return (UberLibrary.uber_Misc.ToString((Objects.MasterSpellObject.master_spell_list[227].component_data[0].calculation_function(rl))));
        }

        private static string Speechlessness_GlobalCooldownText(int rl)
        {
            return (UberLibrary.uber_Misc.ToString((Objects.MasterSpellObject.master_spell_list[227].base_global_cooldown)));
        }
        private static string Speechlessness_Component1Text(int rl)
        {
            return (UberLibrary.uber_Misc.ToString((Objects.MasterSpellObject.master_spell_list[227].component_data[1].calculation_function(rl))));
        }
        #region Will of the Silent
        /// <summary>
        /// Builds a new Spell_Will_of_the_Silent with the caller's arguments passed through.
        /// </summary>
        private static Objects.Spell Create_Will_of_the_Silent(Objects.Updatable owner, bool setup, int unique_id_override)
        { return new Objects.Spells.Spell_Will_of_the_Silent(owner, setup, unique_id_override); }

        #endregion


        /// <summary>
        /// WillOfTheSilent_Value1 and Value2 agree: rl 3 gives 3 + 0.9 = 3.9.
        /// </summary>
        private static float WillOfTheSilent_Value1(int rl) { return 3f + (0.3f * rl); }

        private static float WillOfTheSilent_Value2(int rl) { return 3f + (0.3f * rl); }

        /// <summary>
        /// Value3 and Value4 agree: rl 5 gives 1 + 0.5 = 1.5.
        /// </summary>
        private static float WillOfTheSilent_Value3(int rl) { return 1f + (0.1f * rl); }
        private static float WillOfTheSilent_Value4(int rl) { return 1f + (0.1f * rl); }

        /// <summary>
        /// Every WillOfTheSilent text reads spell 238 and bullet 161.
        /// </summary>
        private static string WillOfTheSilent_NameText(int rl) { return Objects.MasterSpellObject.master_spell_list[238].name; }

        /// <summary>
        /// Slot 0's calculation_function gets rl, so this text can differ between rl values, unlike
        /// the bullet texts below.
        /// </summary>
        private static string WillOfTheSilent_Component0Text(int rl)
        {
            return (UberLibrary.uber_Misc.ToString((Objects.MasterSpellObject.master_spell_list[238].component_data[0].calculation_function(rl))));
        }

        /// <summary>
        /// The four bullet texts read bullet 161 and ignore rl.
        /// </summary>
        private static string WillOfTheSilent_BulletSpeedText(int rl)
        {
            return (UberLibrary.uber_Misc.ToString(Objects.MasterSpellObject.master_bullet_list[161].base_bullet_speed));
        }

        private static string WillOfTheSilent_DurationText(int rl)
        {
            return (UberLibrary.uber_Misc.ToString(Objects.MasterSpellObject.master_bullet_list[161].duration));
        }
        private static string WillOfTheSilent_DensityText(int rl)
        { return (UberLibrary.uber_Misc.ToString((Objects.MasterSpellObject.master_bullet_list[161].base_density))); }

        private static string WillOfTheSilent_BulletSizeText(int rl)
        {
            return (UberLibrary.uber_Misc.ToString((Objects.MasterSpellObject.master_bullet_list[161].base_bullet_size)));
        }

        /// <summary>
        /// Cooldown and global cooldown both come from spell 238 and ignore rl.
        /// </summary>
        private static string WillOfTheSilent_CooldownText(int rl)
        {
            return (UberLibrary.uber_Misc.ToString(Objects.MasterSpellObject.master_spell_list[238].base_cooldown));
        }
        private static string WillOfTheSilent_GlobalCooldownText(int rl)
        {
            return (UberLibrary.uber_Misc.ToString((Objects.MasterSpellObject.master_spell_list[238].base_global_cooldown)));
        }
        /// <summary>
        /// Slot 1 needs to exist in spell 238's component_data for this text to resolve.
        /// </summary>
        private static string WillOfTheSilent_Component1Text(int rl)
        {
            return (UberLibrary.uber_Misc.ToString((Objects.MasterSpellObject.master_spell_list[238].component_data[1].calculation_function(rl))));
        }
        #region Arcane Watchers
        /// <summary>
        /// Builds a new Spell_Arcane_Watchers from the caller's arguments.
        /// </summary>
        private static Objects.Spell Create_Arcane_Watchers(Objects.Updatable owner, bool setup, int unique_id_override)
        { return new Objects.Spells.Spell_Arcane_Watchers(owner, setup, unique_id_override); }

        #endregion




        /// <summary>
        /// ArcaneWatchers_Value1 grows twice as fast as Value2: at rl 5, Value1 gives 4 + 4 = 8 and
        /// Value2 gives 4 + 2 = 6.
        /// </summary>
        private static float ArcaneWatchers_Value1(int rl) { return 4f + (0.8f * rl); }

        private static float ArcaneWatchers_Value2(int rl) { return 4f + (0.4f * rl); }

        /// <summary>
        /// Value3 and Value4 differ the same way: at rl 4, Value3 gives 5 + 4 = 9 and Value4 gives
        /// 5 + 2 = 7.
        /// </summary>
        private static float ArcaneWatchers_Value3(int rl) { return 5f + (1f * rl); }
        private static float ArcaneWatchers_Value4(int rl) { return 5f + (0.5f * rl); }

        /// <summary>
        /// Every ArcaneWatchers text reads spell 239 and bullet 162.
        /// </summary>
        private static string ArcaneWatchers_NameText(int rl) { return Objects.MasterSpellObject.master_spell_list[239].name; }

        /// <summary>
        /// Formats component 0's result for rl. It is the first of two rl-dependent texts for spell
        /// 239.
        /// </summary>
        private static string ArcaneWatchers_Component0Text(int rl)
        {
            return (UberLibrary.uber_Misc.ToString((Objects.MasterSpellObject.master_spell_list[239].component_data[0].calculation_function(rl))));
        }

        /// <summary>
        /// Bullet 162 supplies speed, duration, density and size. All are fixed fields, independent
        /// of rl.
        /// </summary>
        private static string ArcaneWatchers_BulletSpeedText(int rl)
        {
            return (UberLibrary.uber_Misc.ToString(Objects.MasterSpellObject.master_bullet_list[162].base_bullet_speed));
        }

        private static string ArcaneWatchers_DurationText(int rl)
        {
            return (UberLibrary.uber_Misc.ToString(Objects.MasterSpellObject.master_bullet_list[162].duration));
        }
        private static string ArcaneWatchers_DensityText(int rl)
        { return (UberLibrary.uber_Misc.ToString((Objects.MasterSpellObject.master_bullet_list[162].base_density))); }

        private static string ArcaneWatchers_BulletSizeText(int rl)
        {
            return (UberLibrary.uber_Misc.ToString((Objects.MasterSpellObject.master_bullet_list[162].base_bullet_size)));
        }

        /// <summary>
        /// Reads spell 239's cooldown field as stored.
        /// </summary>
        private static string ArcaneWatchers_CooldownText(int rl)
        {
            return (UberLibrary.uber_Misc.ToString(Objects.MasterSpellObject.master_spell_list[239].base_cooldown));
        }
        private static string ArcaneWatchers_GlobalCooldownText(int rl)
        {
            return (UberLibrary.uber_Misc.ToString((Objects.MasterSpellObject.master_spell_list[239].base_global_cooldown)));
        }
        private static string ArcaneWatchers_Component1Text(int rl)
        {
            return (UberLibrary.uber_Misc.ToString((Objects.MasterSpellObject.master_spell_list[239].component_data[1].calculation_function(rl))));
        }

        #region Gaias Protection
        /// <summary>
        /// Builds a new Spell_GaiasProtection, passing through owner, setup and unique_id_override.
        /// </summary>
        private static Objects.Spell Create_Gaias_Protection(Objects.Updatable owner, bool setup, int unique_id_override)
        { return new Objects.Spells.Spell_GaiasProtection(owner, setup, unique_id_override); }

        #endregion




        /// <summary>
        /// GaiasProtection_Value1 and Value2 compute the same result, falling by 0.5 per step of
        /// rl: rl 6 gives 13 - 3 = 10 for both.
        /// </summary>
        private static float GaiasProtection_Value1(int rl) { return 13f - (0.5f * rl); }

        private static float GaiasProtection_Value2(int rl) { return 13f -(0.5f * rl); }

        /// <summary>
        /// Value3 and Value4 rise at different rates: at rl 5, Value3 gives 4 + 2.5 = 6.5 and
        /// Value4 gives 4 + 1 = 5.
        /// </summary>
        private static float GaiasProtection_Value3(int rl) { return 4f + (0.5f * rl); }
        private static float GaiasProtection_Value4(int rl) { return 4f + (0.2f * rl); }

        /// <summary>
        /// Every GaiasProtection text reads spell 281 and bullet 193. There is no cooldown text here,
        /// only the global cooldown.
        /// </summary>
        private static string GaiasProtection_NameText(int rl) { return Objects.MasterSpellObject.master_spell_list[281].name; }

        /// <summary>
        /// Bullet 193 fields are read as stored. These four texts ignore rl.
        /// </summary>
        private static string GaiasProtection_BulletSpeedText(int rl)
        {
            return (UberLibrary.uber_Misc.ToString(Objects.MasterSpellObject.master_bullet_list[193].base_bullet_speed));
        }

        private static string GaiasProtection_DurationText(int rl)
        {
            return (UberLibrary.uber_Misc.ToString(Objects.MasterSpellObject.master_bullet_list[193].duration));
        }
        private static string GaiasProtection_DensityText(int rl)
        { return (UberLibrary.uber_Misc.ToString((Objects.MasterSpellObject.master_bullet_list[193].base_density))); }

        private static string GaiasProtection_BulletSizeText(int rl)
        {
            return (UberLibrary.uber_Misc.ToString((Objects.MasterSpellObject.master_bullet_list[193].base_bullet_size)));
        }

        /// <summary>
        /// Component 0 and component 1 are the only texts for spell 281 that vary with rl.
        /// </summary>
        private static string GaiasProtection_Component0Text(int rl)
        {
            return (UberLibrary.uber_Misc.ToString(Objects.MasterSpellObject.master_spell_list[281].component_data[0].calculation_function(rl)));
        }
        private static string GaiasProtection_GlobalCooldownText(int rl)
        {
            return (UberLibrary.uber_Misc.ToString((Objects.MasterSpellObject.master_spell_list[281].base_global_cooldown)));
        }
        private static string GaiasProtection_Component1Text(int rl)
        {
            return (UberLibrary.uber_Misc.ToString((Objects.MasterSpellObject.master_spell_list[281].component_data[1].calculation_function(rl))));
        }
        #region Rainy Brain
        /// <summary>
        /// Builds a new Spell_Rainy_Brain from the caller's arguments.
        /// </summary>
        private static Objects.Spell Create_Rainy_Brain(Objects.Updatable owner, bool setup, int unique_id_override)
        { return new Objects.Spells.Spell_Rainy_Brain(owner, setup, unique_id_override); }

        #endregion



        /// <summary>
        /// RainyBrain_Value1 and Value2 agree: rl 6 gives 1.3 + 0.3 = 1.6. Because 0.05f is
        /// inexact, the float sum may differ slightly from the decimal.
        /// </summary>
        private static float RainyBrain_Value1(int rl) { return 1.3f + (0.05f * rl); }

        private static float RainyBrain_Value2(int rl) { return 1.3f + (0.05f * rl); }

        /// <summary>
        /// Value3 and Value4 drop by one per step of rl: rl 15 gives 25, and rl 40 gives 0.
        /// </summary>
        private static float RainyBrain_Value3(int rl) { return 40f - (1f * rl); }
        private static float RainyBrain_Value4(int rl) { return 40f - (1f * rl); }

        /// <summary>
        /// Every RainyBrain text reads spell 249, and its duration text reads buff 159 from
        /// the buff table.
        /// </summary>
        private static string RainyBrain_NameText(int rl) { return Objects.MasterSpellObject.master_spell_list[249].name; }

        private static string RainyBrain_Component1Text(int rl)
        {
            return (UberLibrary.uber_Misc.ToString((Objects.MasterSpellObject.master_spell_list[249].component_data[1].calculation_function(rl))));
        }

        private static string RainyBrain_GlobalCooldownText(int rl)
        {
            return (UberLibrary.uber_Misc.ToString((Objects.MasterSpellObject.master_spell_list[249].base_global_cooldown)));
        }

        /// <summary>
        /// Reads buff_duration from master_buff_list, which is a third table after the spell list.
        /// It is a fixed field and does not vary with rl.
        /// </summary>
        private static string RainyBrain_BuffDurationText(int rl)
        {
            return (UberLibrary.uber_Misc.ToString(Objects.MasterSpellObject.master_buff_list[159].buff_duration));
        }
        /// <summary>
        /// Formats slot 0's result for rl from spell 249.
        /// </summary>
        private static string RainyBrain_Component0Text(int rl)
        { return (UberLibrary.uber_Misc.ToString((Objects.MasterSpellObject.master_spell_list[249].component_data[0].calculation_function(rl)))); }
        #region Arctic Creatures
        /// <summary>
        /// Builds a new Spell_Arctic_Creatures from the caller's arguments.
        /// </summary>
        private static Objects.Spell Create_Arctic_Creatures(Objects.Updatable owner, bool setup, int unique_id_override)
        { return new Objects.Spells.Spell_Arctic_Creatures(owner, setup, unique_id_override); }

        #endregion



        /// <summary>
        /// ArcticCreatures_Value1 and Value2 agree: rl 4 gives 5 + 2 = 7.
        /// </summary>
        private static float ArcticCreatures_Value1(int rl) { return 5f + (0.5f * rl); }

        private static float ArcticCreatures_Value2(int rl) { return 5f + (0.5f * rl); }

        /// <summary>
        /// Value3 and Value4 agree and grow by 10 per step of rl: rl 3 gives 130.
        /// </summary>
        private static float ArcticCreatures_Value3(int rl) { return 100f + (10f * rl); }
        private static float ArcticCreatures_Value4(int rl) { return 100f + (10f * rl); }

        /// <summary>
        /// Value5 and Value6 agree: rl 5 gives 5 + 2 = 7.
        /// </summary>
        private static float ArcticCreatures_Value5(int rl) { return 5f + (0.4f * rl); }
        private static float ArcticCreatures_Value6(int rl) { return 5f + (0.4f * rl); }

        /// <summary>
        /// Spell texts read spell 255 and bullet texts read bullet 174. The move speed and buff
        /// duration texts read buff 32 from the buff table.
        /// </summary>
        private static string ArcticCreatures_NameText(int rl) { return Objects.MasterSpellObject.master_spell_list[255].name; }

        private static string ArcticCreatures_Component0Text(int rl)
        {
            return (UberLibrary.uber_Misc.ToString((Objects.MasterSpellObject.master_spell_list[255].component_data[0].calculation_function(rl))));
        }

        private static string ArcticCreatures_Component1Text(int rl)
        {
            return (UberLibrary.uber_Misc.ToString((Objects.MasterSpellObject.master_spell_list[255].component_data[1].calculation_function(rl))));
        }

        /// <summary>
        /// Only duration and density are read from bullet 174. This group has no speed or size
        /// text.
        /// </summary>
        private static string ArcticCreatures_DurationText(int rl)
        {
            return (UberLibrary.uber_Misc.ToString(Objects.MasterSpellObject.master_bullet_list[174].duration));
        }

        private static string ArcticCreatures_DensityText(int rl)
        {
            return (UberLibrary.uber_Misc.ToString((Objects.MasterSpellObject.master_bullet_list[174].base_density)));
        }

        /// <summary>
        /// Cooldown and global cooldown are fixed fields of spell 255.
        /// </summary>
        private static string ArcticCreatures_CooldownText(int rl)
        {
            return (UberLibrary.uber_Misc.ToString((Objects.MasterSpellObject.master_spell_list[255].base_cooldown)));
        }
        private static string ArcticCreatures_GlobalCooldownText(int rl)
        {
            return (UberLibrary.uber_Misc.ToString((Objects.MasterSpellObject.master_spell_list[255].base_global_cooldown)));
        }
        /// <summary>
        /// Buff 32 has to be the buff Arctic Creatures applies, or the move speed text describes an
        /// unrelated buff.
        /// </summary>
        private static string ArcticCreatures_MoveSpeedText(int rl)
        {
            return (UberLibrary.uber_Misc.ToString((Objects.MasterSpellObject.master_buff_list[32].move_speed)));
        }
        /// <summary>
        /// Slot 2 is the third component, so spell 255 needs at least three component entries.
        /// </summary>
        private static string ArcticCreatures_Component2Text(int rl)
        {
            return (UberLibrary.uber_Misc.ToString((Objects.MasterSpellObject.master_spell_list[255].component_data[2].calculation_function(rl))));
        }
        /// <summary>
        /// Reads the same buff entry as the move speed text, so the two texts describe one buff.
        /// </summary>
        private static string ArcticCreatures_BuffDurationText(int rl)
        {
            return (UberLibrary.uber_Misc.ToString((Objects.MasterSpellObject.master_buff_list[32].buff_duration)));
        }
        #region Violent_Storm
        /// <summary>
        /// Builds a new Spell_Violent_Storm from the caller's arguments.
        /// </summary>
        private static Objects.Spell Create_Violent_Storm(Objects.Updatable owner, bool setup, int unique_id_override)
        { return new Objects.Spells.Spell_Violent_Storm(owner, setup, unique_id_override); }

        #endregion


        /// <summary>
        /// ViolentStorm_Value1 and Value2 agree: rl 10 gives 4 + 1 = 5.
        /// </summary>
        private static float ViolentStorm_Value1(int rl) { return 4f + (0.1f * rl); }

        private static float ViolentStorm_Value2(int rl) { return 4f + (0.1f * rl); }

        /// <summary>
        /// Value3 and Value4 fall slowly: rl 10 gives 15 - 1 = 14.
        /// </summary>
        private static float ViolentStorm_Value3(int rl) { return 15f - (0.1f * rl); }
        private static float ViolentStorm_Value4(int rl) { return 15f - (0.1f * rl); }

        /// <summary>
        /// Value5 and Value6 differ in slope: at rl 4, Value5 gives 75 + 6 = 81 and Value6 gives 75
        /// + 10 = 85.
        /// </summary>
        private static float ViolentStorm_Value5(int rl) { return 75f + (1.5f * rl); }
        private static float ViolentStorm_Value6(int rl) { return 75f + (2.5f * rl); }

        /// <summary>
        /// Every ViolentStorm text reads spell 258. It has component texts and a global cooldown
        /// text but no table values from other lists.
        /// </summary>
        private static string ViolentStorm_NameText(int rl) { return Objects.MasterSpellObject.master_spell_list[258].name; }

        /// <summary>
        /// Three of the four ViolentStorm texts depend on rl, through slots 0, 1 and 2 of spell
        /// 258.
        /// </summary>
        private static string ViolentStorm_Component0Text(int rl)
        {
            return (UberLibrary.uber_Misc.ToString((Objects.MasterSpellObject.master_spell_list[258].component_data[0].calculation_function(rl))));
        }

        private static string ViolentStorm_Component1Text(int rl)
        {
            return (UberLibrary.uber_Misc.ToString((Objects.MasterSpellObject.master_spell_list[258].component_data[1].calculation_function(rl))));
        }
        private static string ViolentStorm_GlobalCooldownText(int rl)
        { return (UberLibrary.uber_Misc.ToString((Objects.MasterSpellObject.master_spell_list[258].base_global_cooldown))); }

        private static string ViolentStorm_Component2Text(int rl)
        {
            return (UberLibrary.uber_Misc.ToString((Objects.MasterSpellObject.master_spell_list[258].component_data[2].calculation_function(rl))));
        }
        #region ShadowBloom
        /// <summary>
        /// Builds a new Spell_Shadow_Bloom from the caller's arguments.
        /// </summary>
        private static Objects.Spell Create_Shadow_Bloom(Objects.Updatable owner, bool setup, int unique_id_override)
        { return new Objects.Spells.Spell_Shadow_Bloom(owner, setup, unique_id_override); }

        #endregion


        /// <summary>
        /// ShadowBloom_Value1 and Value2 agree: rl 0 gives 0.01 and rl 9 gives 0.01 + 0.09 = 0.1.
        /// </summary>
        private static float ShadowBloom_Value1(int rl) { return 0.01f + (0.01f * rl); }

        private static float ShadowBloom_Value2(int rl) { return 0.01f + (0.01f * rl); }

        /// <summary>
        /// Value3 and Value4 agree: rl 3 gives 1.15 + 0.15 = 1.3.
        /// </summary>
        private static float ShadowBloom_Value3(int rl) { return 1.15f + (0.05f * rl); }
        private static float ShadowBloom_Value4(int rl) { return 1.15f + (0.05f * rl); }

        /// <summary>
        /// Value5 and Value6 start at 0.5 but use different slopes: at rl 2, Value5 gives 0.48 and
        /// Value6 gives 0.3.
        /// </summary>
        private static float ShadowBloom_Value5(int rl) { return 0.5f - (0.01f * rl); }

        private static float ShadowBloom_Value6(int rl) { return 0.5f - (0.1f * rl); }

        /// <summary>
        /// ShadowBloom reads spell 263, bullets 181 to 183, and buffs 169 and 170.
        /// </summary>
        private static string ShadowBloom_NameText(int rl) { return Objects.MasterSpellObject.master_spell_list[263].name; }

        /// <summary>
        /// Damage texts exist only for bullets 181 and 182. Both read the fixed base_damage field.
        /// </summary>
        private static string ShadowBloom_Bullet1DamageText(int rl)
        {
            return (UberLibrary.uber_Misc.ToString(Objects.MasterSpellObject.master_bullet_list[181].base_damage));
        }
        private static string ShadowBloom_Bullet2DamageText(int rl)
        {
            return (UberLibrary.uber_Misc.ToString(Objects.MasterSpellObject.master_bullet_list[182].base_damage));
        }

        private static string ShadowBloom_Bullet3SizeText(int rl)
        {
            // The displayed size is the bullet table's base size plus whatever component 0 of
            // spell 263 returns for this rank, so the text tracks any change to either source. If
            // component 0 is bound to a ShadowBloom value function, rank 4 adds 0.01 + 0.04 =
            // 0.05 to the base size.
            return (UberLibrary.uber_Misc.ToString((Objects.MasterSpellObject.master_bullet_list[183].base_bullet_size + (Objects.MasterSpellObject.master_spell_list[263].component_data[0].calculation_function(rl)))));
        }

        /// <summary>
        /// Same sum as the bullet 3 size text, using bullet 181's base size. All three size texts
        /// add the same component 0 result, so a change to component 0 shifts all three together.
        /// </summary>
        private static string ShadowBloom_Bullet1SizeText(int rl)
        {
            return (UberLibrary.uber_Misc.ToString((Objects.MasterSpellObject.master_bullet_list[181].base_bullet_size + (Objects.MasterSpellObject.master_spell_list[263].component_data[0].calculation_function(rl)))));
        }
        /// <summary>
        /// Bullet 182's base size plus component 0 for rl.
        /// </summary>
        private static string ShadowBloom_Bullet2SizeText(int rl)
        {
            return (UberLibrary.uber_Misc.ToString((Objects.MasterSpellObject.master_bullet_list[182].base_bullet_size + (Objects.MasterSpellObject.master_spell_list[263].component_data[0].calculation_function(rl)))));
        }
        /// <summary>
        /// Fixed cooldown of spell 263; it does not depend on rl.
        /// </summary>
        private static string ShadowBloom_CooldownText(int rl)
        {
            return (UberLibrary.uber_Misc.ToString(Objects.MasterSpellObject.master_spell_list[263].base_cooldown));
        }
        private static string ShadowBloom_GlobalCooldownText(int rl)
        {
            return (UberLibrary.uber_Misc.ToString((Objects.MasterSpellObject.master_spell_list[263].base_global_cooldown)));
        }
        /// <summary>
        /// Formats slot 2's result for rl. Spell 263 therefore needs at least three components,
        /// because slot 0 is also read by the size texts.
        /// </summary>
        private static string ShadowBloom_Component2Text(int rl)
        {
            return (UberLibrary.uber_Misc.ToString((Objects.MasterSpellObject.master_spell_list[263].component_data[2].calculation_function(rl))));
        }
        private static string ShadowBloom_Component1Text(int rl)
        {
            return (UberLibrary.uber_Misc.ToString((Objects.MasterSpellObject.master_spell_list[263].component_data[1].calculation_function(rl))));
        }
        /// <summary>
        /// Buff 169 and buff 170 each have their own duration text. Both read the fixed
        /// buff_duration field.
        /// </summary>
        private static string ShadowBloom_Buff1DurationText(int rl)
        {
            return (UberLibrary.uber_Misc.ToString(Objects.MasterSpellObject.master_buff_list[169].buff_duration));
        }
        private static string ShadowBloom_Buff2DurationText(int rl)
        {
            return (UberLibrary.uber_Misc.ToString(Objects.MasterSpellObject.master_buff_list[170].buff_duration));
        }
        #region Poisoned
        /// <summary>
        /// Builds a new Spell_Poisongedden from the caller's arguments.
        /// </summary>
        private static Objects.Spell Create_Poisongedden(Objects.Updatable owner, bool setup, int unique_id_override)
        { return new Objects.Spells.Spell_Poisongedden(owner, setup, unique_id_override); }

        #endregion


        /// <summary>
        /// Poisongedden_Value1 and Value2 agree: rl 5 gives 5 + 1.5 = 6.5.
        /// </summary>
        private static float Poisongedden_Value1(int rl) { return 5f + (0.3f * rl); }

        private static float Poisongedden_Value2(int rl) { return 5f + (0.3f * rl); }

        /// <summary>
        /// Value3 and Value4 agree: rl 4 gives 3.2 + 0.2 = 3.4.
        /// </summary>
        private static float Poisongedden_Value3(int rl) { return 3.2f + (0.05f * rl); }
        private static float Poisongedden_Value4(int rl) { return 3.2f + (0.05f * rl); }

        /// <summary>
        /// Every Poisongedden text reads spell 267 and bullet 185, and its DoT duration text
        /// reads buff 173.
        /// </summary>
        private static string Poisongedden_NameText(int rl) { return Objects.MasterSpellObject.master_spell_list[267].name; }

        /// <summary>
        /// The damage text formats bullet 185's base_damage as stored, with no rl scaling.
        /// </summary>
        private static string Poisongedden_DamageText(int rl)
        {
            return (UberLibrary.uber_Misc.ToString(Objects.MasterSpellObject.master_bullet_list[185].base_damage));
        }

        /// <summary>
        /// Speed and duration come from bullet 185. Both are fixed fields.
        /// </summary>
        private static string Poisongedden_BulletSpeedText(int rl)
        {
            return (UberLibrary.uber_Misc.ToString((Objects.MasterSpellObject.master_bullet_list[185].base_bullet_speed)));
        }

        private static string Poisongedden_DurationText(int rl)
        {
            return (UberLibrary.uber_Misc.ToString(Objects.MasterSpellObject.master_bullet_list[185].duration));
        }
        private static string Poisongedden_Component1Text(int rl)
        {
            return (UberLibrary.uber_Misc.ToString((Objects.MasterSpellObject.master_spell_list[267].component_data[1].calculation_function(rl))));
        }

        private static string Poisongedden_CooldownText(int rl)
        {
            return (UberLibrary.uber_Misc.ToString(Objects.MasterSpellObject.master_spell_list[267].base_cooldown));
        }

        private static string Poisongedden_GlobalCooldownText(int rl)
        {
            return (UberLibrary.uber_Misc.ToString((Objects.MasterSpellObject.master_spell_list[267].base_global_cooldown)));
        }
        /// <summary>
        /// Slot 0's result for rl from spell 267, formatted.
        /// </summary>
        private static string Poisongedden_Component0Text(int rl)
        {
            return (UberLibrary.uber_Misc.ToString((Objects.MasterSpellObject.master_spell_list[267].component_data[0].calculation_function(rl))));
        }
        /// <summary>
        /// Reads the dot_duration field, which is a different field from buff_duration used by the
        /// other buff texts in this file.
        /// </summary>
        private static string Poisongedden_DotDurationText(int rl)
        {
            return (UberLibrary.uber_Misc.ToString((Objects.MasterSpellObject.master_buff_list[173].dot_duration)));
        }

    }

}
