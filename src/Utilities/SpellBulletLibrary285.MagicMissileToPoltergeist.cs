/*
 * Builds spell instances and the per-level numbers and tooltip strings for a set of spells, as
 * static members of one partial class. Each spell has a factory that passes its arguments straight
 * to that spell's constructor, plus pairs of ComponentN and ComponentNAlt functions that give a
 * float from the integer rl by a linear formula, sometimes rounded. Its text methods read shared
 * master tables in MasterSpellObject by fixed index and format the result with uber_Misc.ToString
 * or RuneModLibrary.ConvertFloatToStringPercentDistance. Each spell keeps one master_spell_list
 * index and one master_bullet_list index across all of its text methods, so reordering those
 * tables changes what every text here reports.
 */
namespace Runers.Utilities
{
    public partial class SpellBulletLibrary285
    {
        /// <summary>
        /// Instances carry no state: every other member is static and reads only its arguments and
        /// the static master lists, so creating an object adds nothing the static methods use.
        /// </summary>
        public SpellBulletLibrary285()
        {
        }

        /// <summary>
        /// Passes owner, setup and unique_id_override unchanged to the Spell_MagicMissile
        /// constructor and returns the new object typed as the base Spell, so callers only see the
        /// Spell interface.
        /// </summary>
        static
        Runers.Objects.Spell CreateMagicMissile( Runers.Objects.Updatable owner, bool setup, int unique_id_override )
        {
            Runers.Objects.Spells.Spell_MagicMissile Magic_Missile = new Runers.Objects.Spells.Spell_MagicMissile( owner, setup, unique_id_override );
            return Magic_Missile;
        }


        /// <summary>
        /// Falls by 0.01 for each rl: rl 0 gives 0.9, rl 10 gives about 0.8, and float arithmetic
        /// can leave the result a little off the decimal value. Nothing limits the range, so the
        /// result reaches zero at rl 90 and is negative beyond that.
        /// </summary>
        static
        float MagicMissileComponent0( int rl )
        {
            return  0.9f - 0.01f * rl;
        }

        /// <summary>
        /// Uses the same formula as MagicMissileComponent0, so both return the same value for any
        /// rl, for example about 0.8 at rl 10.
        /// </summary>
        static
        float MagicMissileComponent0Alt( int rl )
        {
            return  0.9f - 0.01f * rl;
        }

        /// <summary>
        /// Ignores rl and returns the name stored at master_spell_list index 27; the other Magic
        /// Missile spell-level texts (cooldowns and component) read this same index.
        /// </summary>
        static
        string MagicMissileNameText( int rl )
        {
            return  Runers.Objects.MasterSpellObject.master_spell_list[27].name;
        }

        /// <summary>
        /// Ignores rl and formats base_damage from master_bullet_list index 5. The speed, duration,
        /// knockback and size texts below read the same bullet entry, so all of Magic Missile's
        /// bullet statistics come from one table row.
        /// </summary>
        static
        string MagicMissileDamageText( int rl )
        {
            return  UberLibrary.uber_Misc.ToString( Runers.Objects.MasterSpellObject.master_bullet_list[5].base_damage );
        }

        static
        string MagicMissileSpeedText( int rl )
        {
            return  UberLibrary.uber_Misc.ToString( Runers.Objects.MasterSpellObject.master_bullet_list[5].base_bullet_speed );
        }

        static
        string MagicMissileDurationText( int rl )
        {
            return  UberLibrary.uber_Misc.ToString( Runers.Objects.MasterSpellObject.master_bullet_list[5].duration );
        }

        static
        string MagicMissileKnockbackText( int rl )
        {
            return  UberLibrary.uber_Misc.ToString( Runers.Objects.MasterSpellObject.master_bullet_list[5].base_knockback );
        }

        static
        string MagicMissileSizeText( int rl )
        {
            return  UberLibrary.uber_Misc.ToString( Runers.Objects.MasterSpellObject.master_bullet_list[5].base_bullet_size );
        }

        /// <summary>
        /// Cooldown and global cooldown come from the spell entry (index 27), not from the bullet
        /// entry, so they are independent of bullet index 5.
        /// </summary>
        static
        string MagicMissileCooldownText( int rl )
        {
            return  UberLibrary.uber_Misc.ToString( Runers.Objects.MasterSpellObject.master_spell_list[27].base_cooldown );
        }

        static
        string MagicMissileGlobalCooldownText( int rl )
        {
            return  UberLibrary.uber_Misc.ToString( Runers.Objects.MasterSpellObject.master_spell_list[27].base_global_cooldown );
        }

        /// <summary>
        /// Passes rl to whatever function is stored in component slot 0 of spell entry 27, so this
        /// is the only Magic Missile text whose output changes with rl. The value is formatted by
        /// ConvertFloatToStringPercentDistance instead of uber_Misc.ToString. If the slot or its
        /// function is null the call throws NullReferenceException.
        /// </summary>
        static
        string MagicMissileComponent0Text( int rl )
        {
            return  RuneModLibrary.ConvertFloatToStringPercentDistance( Runers.Objects.MasterSpellObject.master_spell_list[27].component_data[0].calculation_function( rl ) );
        }

        /// <summary>
        /// Reads buff_duration from master_buff_list index 17, a third table besides the spell and
        /// bullet lists, and ignores rl.
        /// </summary>
        static
        string MagicMissileBuffDurationText( int rl )
        {
            return  UberLibrary.uber_Misc.ToString( Runers.Objects.MasterSpellObject.master_buff_list[17].buff_duration );
        }

        /// <summary>
        /// Hands its three arguments unchanged to the Spell_PowerPack constructor and returns the
        /// result as a Spell.
        /// </summary>
        static
        Runers.Objects.Spell CreatePowerPack( Runers.Objects.Updatable owner, bool setup, int unique_id_override )
        {
            Runers.Objects.Spells.Spell_PowerPack PowerPack = new Runers.Objects.Spells.Spell_PowerPack( owner, setup, unique_id_override );
            return PowerPack;
        }

        /// <summary>
        /// The body is empty, so a call has no effect on the buff passed in.
        /// </summary>
        static
        void PowerPackBuffCallback( Runers.Objects.Buff b  )
        {
        }


        /// <summary>
        /// Rises by 0.13 per rl while the Alt version rises by 0.09. At rl 10 this gives 1.5 + 1.3
        /// = 2.8 against 1.5 + 0.9 = 2.4 for Alt, and the gap widens by 0.04 per level. Both return
        /// 1.5 at rl 0.
        /// </summary>
        static
        float PowerPackComponent0( int rl )
        {
            return  1.5f + 0.13f * rl;
        }

        static
        float PowerPackComponent0Alt( int rl )
        {
            return  1.5f + 0.09f * rl;
        }

        /// <summary>
        /// Starts at 3 and adds 0.2 per rl; the Alt version adds 0.1. At rl 10 the two give 5 and
        /// 4.
        /// </summary>
        static
        float PowerPackComponent1( int rl )
        {
            return  3f + 0.2f * rl;
        }

        static
        float PowerPackComponent1Alt( int rl )
        {
            return  3f + 0.1f * rl;
        }

        /// <summary>
        /// At rl 10 this returns 0.1 + 0.13 = 0.23 while the Alt version returns 0.1 + 0.09 = 0.19.
        /// Float products mean these are close to, not exactly, the decimal values.
        /// </summary>
        static
        float PowerPackComponent2( int rl )
        {
            return  0.1f + 0.013f * rl;
        }

        static
        float PowerPackComponent2Alt( int rl )
        {
            return  0.1f + 0.009f * rl;
        }

        /// <summary>
        /// Power Pack texts use spell entry 99 for the name, cooldowns and components, and bullet
        /// entry 67 for speed, knockback and size.
        /// </summary>
        static
        string PowerPackNameText( int rl )
        {
            return  Runers.Objects.MasterSpellObject.master_spell_list[99].name;
        }

        /// <summary>
        /// Each component text finds its value by slot number (0, 1, 2) in component_data, so the
        /// order in which these text methods appear has no effect. Only the slot index matters.
        /// </summary>
        static
        string PowerPackComponent0Text( int rl )
        {
            return  UberLibrary.uber_Misc.ToString( Runers.Objects.MasterSpellObject.master_spell_list[99].component_data[0].calculation_function( rl ) );
        }

        /// <summary>
        /// Ignores rl and formats base_bullet_speed of bullet entry 67.
        /// </summary>
        static
        string PowerPackSpeedText( int rl )
        {
            return  UberLibrary.uber_Misc.ToString( Runers.Objects.MasterSpellObject.master_bullet_list[67].base_bullet_speed );
        }

        static
        string PowerPackComponent2Text( int rl )
        {
            return  UberLibrary.uber_Misc.ToString( Runers.Objects.MasterSpellObject.master_spell_list[99].component_data[2].calculation_function( rl ) );
        }

        static
        string PowerPackKnockbackText( int rl )
        {
            return  UberLibrary.uber_Misc.ToString( Runers.Objects.MasterSpellObject.master_bullet_list[67].base_knockback );
        }

        static
        string PowerPackSizeText( int rl )
        {
            return  UberLibrary.uber_Misc.ToString( Runers.Objects.MasterSpellObject.master_bullet_list[67].base_bullet_size );
        }

        static
        string PowerPackCooldownText( int rl )
        {
            return  UberLibrary.uber_Misc.ToString( Runers.Objects.MasterSpellObject.master_spell_list[99].base_cooldown );
        }

        static
        string PowerPackGlobalCooldownText( int rl )
        {
            return  UberLibrary.uber_Misc.ToString( Runers.Objects.MasterSpellObject.master_spell_list[99].base_global_cooldown );
        }

        static
        string PowerPackComponent1Text( int rl )
        {
            return  UberLibrary.uber_Misc.ToString( Runers.Objects.MasterSpellObject.master_spell_list[99].component_data[1].calculation_function( rl ) );
        }

        /// <summary>
        /// Passes owner, setup and unique_id_override to the Spell_DivineGuidance constructor and
        /// returns it as a Spell.
        /// </summary>
        static
        Runers.Objects.Spell CreateDivineGuidance( Runers.Objects.Updatable owner, bool setup, int unique_id_override )
        {
            Runers.Objects.Spells.Spell_DivineGuidance DivineGuidance = new Runers.Objects.Spells.Spell_DivineGuidance( owner, setup, unique_id_override );
            return DivineGuidance;
        }


        /// <summary>
        /// Starts from zero: rl 0 returns 0 and each level adds 0.2, so rl 5 gives 1.0. The Alt
        /// version is identical.
        /// </summary>
        static
        float DivineGuidanceComponent0( int rl )
        {
            return  0f + 0.2f * rl;
        }

        static
        float DivineGuidanceComponent0Alt( int rl )
        {
            return  0f + 0.2f * rl;
        }

        /// <summary>
        /// Falls by 0.03 per rl: rl 10 gives 0.7. With no limit applied, rl 33 gives about 0.01 and
        /// rl 34 gives about -0.02, so the value changes sign between those levels. The Alt version
        /// has the same formula.
        /// </summary>
        static
        float DivineGuidanceComponent1( int rl )
        {
            return  1f - 0.03f * rl;
        }

        static
        float DivineGuidanceComponent1Alt( int rl )
        {
            return  1f - 0.03f * rl;
        }

        /// <summary>
        /// Grows by 0.012 per rl versus 0.008 in the Alt version. At rl 5 this gives 0.09 + 0.06 =
        /// 0.15 against 0.09 + 0.04 = 0.13.
        /// </summary>
        static
        float DivineGuidanceComponent2( int rl )
        {
            return  0.09f + 0.012f * rl;
        }

        static
        float DivineGuidanceComponent2Alt( int rl )
        {
            return  0.09f + 0.008f * rl;
        }

        /// <summary>
        /// Divine Guidance texts read spell entry 101 and bullet entry 69. Only the component texts
        /// pass rl on; the name, bullet and global-cooldown texts ignore it.
        /// </summary>
        static
        string DivineGuidanceNameText( int rl )
        {
            return  Runers.Objects.MasterSpellObject.master_spell_list[101].name;
        }

        static
        string DivineGuidanceDamageText( int rl )
        {
            return  UberLibrary.uber_Misc.ToString( Runers.Objects.MasterSpellObject.master_bullet_list[69].base_damage );
        }

        static
        string DivineGuidanceSpeedText( int rl )
        {
            return  UberLibrary.uber_Misc.ToString( Runers.Objects.MasterSpellObject.master_bullet_list[69].base_bullet_speed );
        }

        static
        string DivineGuidanceDurationText( int rl )
        {
            return  UberLibrary.uber_Misc.ToString( Runers.Objects.MasterSpellObject.master_bullet_list[69].duration );
        }

        static
        string DivineGuidanceKnockbackText( int rl )
        {
            return  UberLibrary.uber_Misc.ToString( Runers.Objects.MasterSpellObject.master_bullet_list[69].base_knockback );
        }

        static
        string DivineGuidanceSizeText( int rl )
        {
            return  UberLibrary.uber_Misc.ToString( Runers.Objects.MasterSpellObject.master_bullet_list[69].base_bullet_size );
        }

        static
        string DivineGuidanceComponent1Text( int rl )
        {
            return  UberLibrary.uber_Misc.ToString( Runers.Objects.MasterSpellObject.master_spell_list[101].component_data[1].calculation_function( rl ) );
        }

        static
        string DivineGuidanceGlobalCooldownText( int rl )
        {
            return  UberLibrary.uber_Misc.ToString( Runers.Objects.MasterSpellObject.master_spell_list[101].base_global_cooldown );
        }

        static
        string DivineGuidanceComponent2Text( int rl )
        {
            return  UberLibrary.uber_Misc.ToString( Runers.Objects.MasterSpellObject.master_spell_list[101].component_data[2].calculation_function( rl ) );
        }

        static
        string DivineGuidanceComponent0Text( int rl )
        {
            return  UberLibrary.uber_Misc.ToString( Runers.Objects.MasterSpellObject.master_spell_list[101].component_data[0].calculation_function( rl ) );
        }

        /// <summary>
        /// Builds a Spell_EagerAssault from the given owner, setup flag and unique id override and
        /// returns it as a Spell.
        /// </summary>
        static
        Runers.Objects.Spell CreateEagerAssault( Runers.Objects.Updatable owner, bool setup, int unique_id_override )
        {
            Runers.Objects.Spells.Spell_EagerAssault EagerAssault = new Runers.Objects.Spells.Spell_EagerAssault( owner, setup, unique_id_override );
            return EagerAssault;
        }


        /// <summary>
        /// Adds exactly 1 per rl to 14, so rl 6 gives 20. Because the terms are whole numbers the
        /// float result stays exact for small levels. The Alt version is identical.
        /// </summary>
        static
        float EagerAssaultComponent0( int rl )
        {
            return  14f + 1f * rl;
        }

        static
        float EagerAssaultComponent0Alt( int rl )
        {
            return  14f + 1f * rl;
        }

        /// <summary>
        /// Falls by 0.2 per rl from 5: rl 10 gives 3, and rl 25 gives about zero (float rounding
        /// may leave a tiny remainder). Higher levels give negative values, and the Alt version
        /// behaves the same.
        /// </summary>
        static
        float EagerAssaultComponent1( int rl )
        {
            return  5f - 0.2f * rl;
        }

        static
        float EagerAssaultComponent1Alt( int rl )
        {
            return  5f - 0.2f * rl;
        }

        /// <summary>
        /// Adds 0.004 per rl to 0.03, so rl 10 gives about 0.07. The Alt version is the same
        /// formula.
        /// </summary>
        static
        float EagerAssaultComponent2( int rl )
        {
            return  0.03f + 0.004f * rl;
        }

        static
        float EagerAssaultComponent2Alt( int rl )
        {
            return  0.03f + 0.004f * rl;
        }

        /// <summary>
        /// Eager Assault texts read spell entry 229 and bullet entry 164. Its bullet texts cover
        /// speed, duration, knockback and size.
        /// </summary>
        static
        string EagerAssaultNameText( int rl )
        {
            return  Runers.Objects.MasterSpellObject.master_spell_list[229].name;
        }

        static
        string EagerAssaultComponent0Text( int rl )
        {
            return  UberLibrary.uber_Misc.ToString( Runers.Objects.MasterSpellObject.master_spell_list[229].component_data[0].calculation_function( rl ) );
        }

        static
        string EagerAssaultSpeedText( int rl )
        {
            return  UberLibrary.uber_Misc.ToString( Runers.Objects.MasterSpellObject.master_bullet_list[164].base_bullet_speed );
        }

        static
        string EagerAssaultDurationText( int rl )
        {
            return  UberLibrary.uber_Misc.ToString( Runers.Objects.MasterSpellObject.master_bullet_list[164].duration );
        }

        static
        string EagerAssaultKnockbackText( int rl )
        {
            return  UberLibrary.uber_Misc.ToString( Runers.Objects.MasterSpellObject.master_bullet_list[164].base_knockback );
        }

        static
        string EagerAssaultSizeText( int rl )
        {
            return  UberLibrary.uber_Misc.ToString( Runers.Objects.MasterSpellObject.master_bullet_list[164].base_bullet_size );
        }

        static
        string EagerAssaultComponent1Text( int rl )
        {
            return  UberLibrary.uber_Misc.ToString( Runers.Objects.MasterSpellObject.master_spell_list[229].component_data[1].calculation_function( rl ) );
        }

        static
        string EagerAssaultGlobalCooldownText( int rl )
        {
            return  UberLibrary.uber_Misc.ToString( Runers.Objects.MasterSpellObject.master_spell_list[229].base_global_cooldown );
        }

        static
        string EagerAssaultComponent2Text( int rl )
        {
            return  UberLibrary.uber_Misc.ToString( Runers.Objects.MasterSpellObject.master_spell_list[229].component_data[2].calculation_function( rl ) );
        }

        /// <summary>
        /// Passes the three arguments to the Spell_Homeward_Bound constructor and returns the
        /// object as a Spell.
        /// </summary>
        static
        Runers.Objects.Spell CreateHomewardBound( Runers.Objects.Updatable owner, bool setup, int unique_id_override )
        {
            Runers.Objects.Spells.Spell_Homeward_Bound Homeward_Bound = new Runers.Objects.Spells.Spell_Homeward_Bound( owner, setup, unique_id_override );
            return Homeward_Bound;
        }


        /// <summary>
        /// Adds 1 per rl while the Alt version adds 0.7. At rl 10 that is 17 against 14.
        /// </summary>
        static
        float HomewardBoundComponent0( int rl )
        {
            return  7f + 1f * rl;
        }

        static
        float HomewardBoundComponent0Alt( int rl )
        {
            return  7f + 0.7f * rl;
        }

        /// <summary>
        /// Falls by 0.03 per rl from 0.8: rl 10 gives 0.5, rl 26 about 0.02, and rl 27 about -0.01,
        /// so levels of 27 and above yield negative values. The Alt version is identical.
        /// </summary>
        static
        float HomewardBoundComponent1( int rl )
        {
            return  0.8f - 0.03f * rl;
        }

        static
        float HomewardBoundComponent1Alt( int rl )
        {
            return  0.8f - 0.03f * rl;
        }

        /// <summary>
        /// The slopes differ sharply: 0.07 per rl here and 0.01 in the Alt version. At rl 10 that
        /// gives 1.0 against 0.4.
        /// </summary>
        static
        float HomewardBoundComponent2( int rl )
        {
            return  0.3f + 0.07f * rl;
        }

        static
        float HomewardBoundComponent2Alt( int rl )
        {
            return  0.3f + 0.01f * rl;
        }

        /// <summary>
        /// Homeward Bound texts read spell entry 104 and bullet entry 66, and pass rl only to the
        /// component texts.
        /// </summary>
        static
        string HomewardBoundNameText( int rl )
        {
            return  Runers.Objects.MasterSpellObject.master_spell_list[104].name;
        }

        static
        string HomewardBoundComponent0Text( int rl )
        {
            return  UberLibrary.uber_Misc.ToString( Runers.Objects.MasterSpellObject.master_spell_list[104].component_data[0].calculation_function( rl ) );
        }

        static
        string HomewardBoundSpeedText( int rl )
        {
            return  UberLibrary.uber_Misc.ToString( Runers.Objects.MasterSpellObject.master_bullet_list[66].base_bullet_speed );
        }

        static
        string HomewardBoundDurationText( int rl )
        {
            return  UberLibrary.uber_Misc.ToString( Runers.Objects.MasterSpellObject.master_bullet_list[66].duration );
        }

        static
        string HomewardBoundKnockbackText( int rl )
        {
            return  UberLibrary.uber_Misc.ToString( Runers.Objects.MasterSpellObject.master_bullet_list[66].base_knockback );
        }

        static
        string HomewardBoundComponent2Text( int rl )
        {
            return  UberLibrary.uber_Misc.ToString( Runers.Objects.MasterSpellObject.master_spell_list[104].component_data[2].calculation_function( rl ) );
        }

        static
        string HomewardBoundComponent1Text( int rl )
        {
            return  UberLibrary.uber_Misc.ToString( Runers.Objects.MasterSpellObject.master_spell_list[104].component_data[1].calculation_function( rl ) );
        }

        static
        string HomewardBoundGlobalCooldownText( int rl )
        {
            return  UberLibrary.uber_Misc.ToString( Runers.Objects.MasterSpellObject.master_spell_list[104].base_global_cooldown );
        }

        /// <summary>
        /// Builds a Spell_DustDrone with the given owner, setup flag and id override and returns it
        /// as a Spell.
        /// </summary>
        static
        Runers.Objects.Spell CreateDustDrone( Runers.Objects.Updatable owner, bool setup, int unique_id_override )
        {
            Runers.Objects.Spells.Spell_DustDrone DustDrone = new Runers.Objects.Spells.Spell_DustDrone( owner, setup, unique_id_override );
            return DustDrone;
        }


        /// <summary>
        /// Adds 0.4 per rl to 6: rl 5 gives 8. The Alt version is identical.
        /// </summary>
        static
        float DustDroneComponent0( int rl )
        {
            return  6f + 0.4f * rl;
        }

        static
        float DustDroneComponent0Alt( int rl )
        {
            return  6f + 0.4f * rl;
        }

        /// <summary>
        /// 8 * rl is an int product, converted to float only when added to 120f. So rl 5 gives 40
        /// and then 160. A very large rl overflows the int multiplication before the conversion
        /// happens. The Alt version uses the same expression.
        /// </summary>
        static
        float DustDroneComponent1( int rl )
        {
            return  120f + 8 * rl;
        }

        static
        float DustDroneComponent1Alt( int rl )
        {
            return  120f + 8 * rl;
        }

        /// <summary>
        /// Computes 3 + 0.2 * rl and then passes it through uber_Misc.Round, so the result follows
        /// that method's rounding rules. At rl 3 the value before rounding is 3.6; the Alt version
        /// would give 3.3 before rounding.
        /// </summary>
        static
        float DustDroneComponent2( int rl )
        {
            return  UberLibrary.uber_Misc.Round( 3f + 0.2f * rl );
        }

        static
        float DustDroneComponent2Alt( int rl )
        {
            return  UberLibrary.uber_Misc.Round( 3f + 0.1f * rl );
        }

        /// <summary>
        /// Dust Drone texts read spell entry 304 and bullet entry 224. The bullet entry supplies
        /// only duration and knockback here.
        /// </summary>
        static
        string DustDroneNameText( int rl )
        {
            return  Runers.Objects.MasterSpellObject.master_spell_list[304].name;
        }

        static
        string DustDroneComponent0Text( int rl )
        {
            return  UberLibrary.uber_Misc.ToString( Runers.Objects.MasterSpellObject.master_spell_list[304].component_data[0].calculation_function( rl ) );
        }

        static
        string DustDroneComponent1Text( int rl )
        {
            return  UberLibrary.uber_Misc.ToString( Runers.Objects.MasterSpellObject.master_spell_list[304].component_data[1].calculation_function( rl ) );
        }

        static
        string DustDroneDurationText( int rl )
        {
            return  UberLibrary.uber_Misc.ToString( Runers.Objects.MasterSpellObject.master_bullet_list[224].duration );
        }

        static
        string DustDroneKnockbackText( int rl )
        {
            return  UberLibrary.uber_Misc.ToString( Runers.Objects.MasterSpellObject.master_bullet_list[224].base_knockback );
        }

        static
        string DustDroneCooldownText( int rl )
        {
            return  UberLibrary.uber_Misc.ToString( Runers.Objects.MasterSpellObject.master_spell_list[304].base_cooldown );
        }

        static
        string DustDroneGlobalCooldownText( int rl )
        {
            return  UberLibrary.uber_Misc.ToString( Runers.Objects.MasterSpellObject.master_spell_list[304].base_global_cooldown );
        }

        static
        string DustDroneComponent2Text( int rl )
        {
            return  UberLibrary.uber_Misc.ToString( Runers.Objects.MasterSpellObject.master_spell_list[304].component_data[2].calculation_function( rl ) );
        }

        /// <summary>
        /// Passes owner, setup and unique_id_override to the Spell_Icebolt constructor and returns
        /// it as a Spell.
        /// </summary>
        static
        Runers.Objects.Spell CreateIcebolt( Runers.Objects.Updatable owner, bool setup, int unique_id_override )
        {
            Runers.Objects.Spells.Spell_Icebolt Icebolt = new Runers.Objects.Spells.Spell_Icebolt( owner, setup, unique_id_override );
            return Icebolt;
        }


        /// <summary>
        /// Adds 0.03 per rl to 0.4, so rl 10 gives 0.7. The Alt version is identical.
        /// </summary>
        static
        float IceboltComponent0( int rl )
        {
            return  0.4f + 0.03f * rl;
        }

        static
        float IceboltComponent0Alt( int rl )
        {
            return  0.4f + 0.03f * rl;
        }

        /// <summary>
        /// Falls by 0.03 per rl from 0.6 and reaches about zero at rl 20; higher levels give
        /// negative results. The Alt version is the same.
        /// </summary>
        static
        float IceboltComponent1( int rl )
        {
            return  0.6f - 0.03f * rl;
        }

        static
        float IceboltComponent1Alt( int rl )
        {
            return  0.6f - 0.03f * rl;
        }

        /// <summary>
        /// Icebolt texts read spell entry 35 and bullet entry 7.
        /// </summary>
        static
        string IceboltNameText( int rl )
        {
            return  Runers.Objects.MasterSpellObject.master_spell_list[35].name;
        }

        static
        string IceboltDamageText( int rl )
        {
            return  UberLibrary.uber_Misc.ToString( Runers.Objects.MasterSpellObject.master_bullet_list[7].base_damage );
        }

        static
        string IceboltSpeedText( int rl )
        {
            return  UberLibrary.uber_Misc.ToString( Runers.Objects.MasterSpellObject.master_bullet_list[7].base_bullet_speed );
        }

        static
        string IceboltDurationText( int rl )
        {
            return  UberLibrary.uber_Misc.ToString( Runers.Objects.MasterSpellObject.master_bullet_list[7].duration );
        }

        static
        string IceboltKnockbackText( int rl )
        {
            return  UberLibrary.uber_Misc.ToString( Runers.Objects.MasterSpellObject.master_bullet_list[7].base_knockback );
        }

        static
        string IceboltSizeText( int rl )
        {
            return  UberLibrary.uber_Misc.ToString( Runers.Objects.MasterSpellObject.master_bullet_list[7].base_bullet_size );
        }

        static
        string IceboltCooldownText( int rl )
        {
            return  UberLibrary.uber_Misc.ToString( Runers.Objects.MasterSpellObject.master_spell_list[35].base_cooldown );
        }

        static
        string IceboltGlobalCooldownText( int rl )
        {
            return  UberLibrary.uber_Misc.ToString( Runers.Objects.MasterSpellObject.master_spell_list[35].base_global_cooldown );
        }

        static
        string IceboltComponent0Text( int rl )
        {
            return  UberLibrary.uber_Misc.ToString( Runers.Objects.MasterSpellObject.master_spell_list[35].component_data[0].calculation_function( rl ) );
        }

        /// <summary>
        /// Slot 1 is formatted with ConvertFloatToStringPercentDistance, while slot 0 above uses
        /// uber_Misc.ToString. The two Icebolt component values are therefore shown in different
        /// forms.
        /// </summary>
        static
        string IceboltComponent1Text( int rl )
        {
            return  RuneModLibrary.ConvertFloatToStringPercentDistance( Runers.Objects.MasterSpellObject.master_spell_list[35].component_data[1].calculation_function( rl ) );
        }

        /// <summary>
        /// Builds a Spell_LiquidFire from the given arguments and returns it as a Spell.
        /// </summary>
        static
        Runers.Objects.Spell CreateLiquidFire( Runers.Objects.Updatable owner, bool setup, int unique_id_override )
        {
            Runers.Objects.Spells.Spell_LiquidFire LiquidFire = new Runers.Objects.Spells.Spell_LiquidFire( owner, setup, unique_id_override );
            return LiquidFire;
        }


        /// <summary>
        /// Adds 0.022 per rl to 0.22, so rl 5 gives 0.33. The Alt version is identical.
        /// </summary>
        static
        float LiquidFireComponent0( int rl )
        {
            return  0.22f + 0.022f * rl;
        }

        static
        float LiquidFireComponent0Alt( int rl )
        {
            return  0.22f + 0.022f * rl;
        }

        /// <summary>
        /// Adds 0.4 per rl while the Alt version adds 0.35. At rl 10 that is 7.5 against 7.
        /// </summary>
        static
        float LiquidFireComponent1( int rl )
        {
            return  3.5f + 0.4f * rl;
        }

        static
        float LiquidFireComponent1Alt( int rl )
        {
            return  3.5f + 0.35f * rl;
        }

        /// <summary>
        /// Falls by 0.2 per rl while the Alt version falls by 0.12. At rl 10 that is 3 against 3.8.
        /// The primary reaches zero at rl 25 and the Alt version near rl 42 (41.67), and neither is
        /// clamped.
        /// </summary>
        static
        float LiquidFireComponent2( int rl )
        {
            return  5f - 0.2f * rl;
        }

        static
        float LiquidFireComponent2Alt( int rl )
        {
            return  5f - 0.12f * rl;
        }

        /// <summary>
        /// Liquid Fire texts read spell entry 299 and bullet entry 219.
        /// </summary>
        static
        string LiquidFireNameText( int rl )
        {
            return  Runers.Objects.MasterSpellObject.master_spell_list[299].name;
        }

        static
        string LiquidFireSpeedText( int rl )
        {
            return  UberLibrary.uber_Misc.ToString( Runers.Objects.MasterSpellObject.master_bullet_list[219].base_bullet_speed );
        }

        static
        string LiquidFireDurationText( int rl )
        {
            return  UberLibrary.uber_Misc.ToString( Runers.Objects.MasterSpellObject.master_bullet_list[219].duration );
        }

        static
        string LiquidFireKnockbackText( int rl )
        {
            return  UberLibrary.uber_Misc.ToString( Runers.Objects.MasterSpellObject.master_bullet_list[219].base_knockback );
        }

        static
        string LiquidFireSizeText( int rl )
        {
            return  UberLibrary.uber_Misc.ToString( Runers.Objects.MasterSpellObject.master_bullet_list[219].base_bullet_size );
        }

        static
        string LiquidFireComponent2Text( int rl )
        {
            return  UberLibrary.uber_Misc.ToString( Runers.Objects.MasterSpellObject.master_spell_list[299].component_data[2].calculation_function( rl ) );
        }

        static
        string LiquidFireGlobalCooldownText( int rl )
        {
            return  UberLibrary.uber_Misc.ToString( Runers.Objects.MasterSpellObject.master_spell_list[299].base_global_cooldown );
        }

        /// <summary>
        /// Multiplies the slot 0 value by 10 before formatting and appends "/" and the second
        /// abbreviation from GameText. If slot 0 holds LiquidFireComponent0, rl 0 gives 0.22 × 10 =
        /// 2.2, which becomes 2.2 plus the per-second suffix.
        /// </summary>
        static
        string LiquidFireComponent0PerSecondText( int rl )
        {
            return  UberLibrary.uber_Misc.ToString( Runers.Objects.MasterSpellObject.master_spell_list[299].component_data[0].calculation_function( rl ) * 10f ) + "/" + GameText.StringSecondAbbreviation;
        }

        static
        string LiquidFireComponent1Text( int rl )
        {
            return  UberLibrary.uber_Misc.ToString( Runers.Objects.MasterSpellObject.master_spell_list[299].component_data[1].calculation_function( rl ) );
        }

        /// <summary>
        /// Passes the three arguments to the Spell_BouncingBoulder constructor and returns it as a
        /// Spell.
        /// </summary>
        static
        Runers.Objects.Spell CreateBouncingBoulder( Runers.Objects.Updatable owner, bool setup, int unique_id_override )
        {
            Runers.Objects.Spells.Spell_BouncingBoulder BouncingBoulder = new Runers.Objects.Spells.Spell_BouncingBoulder( owner, setup, unique_id_override );
            return BouncingBoulder;
        }


        /// <summary>
        /// Adds 0.1 per rl while the Alt version adds 0.05. At rl 10 that is 2 against 1.5.
        /// </summary>
        static
        float BouncingBoulderComponent0( int rl )
        {
            return  1f + 0.1f * rl;
        }

        static
        float BouncingBoulderComponent0Alt( int rl )
        {
            return  1f + 0.05f * rl;
        }

        /// <summary>
        /// Adds 0.04 per rl to 0.4 while the Alt version adds 0.02. At rl 5 that is 0.6 against
        /// 0.5.
        /// </summary>
        static
        float BouncingBoulderComponent1( int rl )
        {
            return  0.4f + 0.04f * rl;
        }

        static
        float BouncingBoulderComponent1Alt( int rl )
        {
            return  0.4f + 0.02f * rl;
        }

        /// <summary>
        /// Computes 7 + 0.5 * rl and then passes it through uber_Misc.Round, so odd levels produce
        /// a half step before rounding. For example, rl 3 gives 8.5, and the Alt version gives 7.6.
        /// </summary>
        static
        float BouncingBoulderComponent2( int rl )
        {
            return  UberLibrary.uber_Misc.Round( 7f + 0.5f * rl );
        }

        static
        float BouncingBoulderComponent2Alt( int rl )
        {
            return  UberLibrary.uber_Misc.Round( 7f + 0.2f * rl );
        }

        /// <summary>
        /// Adds 0.04 per rl to 0.2, so rl 5 gives 0.4. It is the only Bouncing Boulder component
        /// with a fourth slot (index 3).
        /// </summary>
        static
        float BouncingBoulderComponent3( int rl )
        {
            return  0.2f + 0.04f * rl;
        }

        /// <summary>
        /// Returns a fixed literal whatever rl is, so this Alt value does not scale with level
        /// while the primary does.
        /// </summary>
        static
        float BouncingBoulderComponent3Alt( int rl )
        {
            return  0.21000001f;
        }

        /// <summary>
        /// Bouncing Boulder texts read spell entry 270 for name, cooldowns and components, and
        /// bullet entry 194 for the main bullet statistics.
        /// </summary>
        static
        string BouncingBoulderNameText( int rl )
        {
            return  Runers.Objects.MasterSpellObject.master_spell_list[270].name;
        }

        static
        string BouncingBoulderDamageText( int rl )
        {
            return  UberLibrary.uber_Misc.ToString( Runers.Objects.MasterSpellObject.master_bullet_list[194].base_damage );
        }

        static
        string BouncingBoulderSpeedText( int rl )
        {
            return  UberLibrary.uber_Misc.ToString( Runers.Objects.MasterSpellObject.master_bullet_list[194].base_bullet_speed );
        }

        static
        string BouncingBoulderDurationText( int rl )
        {
            return  UberLibrary.uber_Misc.ToString( Runers.Objects.MasterSpellObject.master_bullet_list[194].duration );
        }

        static
        string BouncingBoulderKnockbackText( int rl )
        {
            return  UberLibrary.uber_Misc.ToString( Runers.Objects.MasterSpellObject.master_bullet_list[194].base_knockback );
        }

        static
        string BouncingBoulderSizeText( int rl )
        {
            return  UberLibrary.uber_Misc.ToString( Runers.Objects.MasterSpellObject.master_bullet_list[194].base_bullet_size );
        }

        static
        string BouncingBoulderComponent0Text( int rl )
        {
            return  UberLibrary.uber_Misc.ToString( Runers.Objects.MasterSpellObject.master_spell_list[270].component_data[0].calculation_function( rl ) );
        }

        /// <summary>
        /// The Secondary texts read bullet entry 195 instead of 194, so they describe a second
        /// bullet row that is separate from the main one.
        /// </summary>
        static
        string BouncingBoulderSecondarySpeedText( int rl )
        {
            return  UberLibrary.uber_Misc.ToString( Runers.Objects.MasterSpellObject.master_bullet_list[195].base_bullet_speed );
        }

        static
        string BouncingBoulderComponent3Text( int rl )
        {
            return  UberLibrary.uber_Misc.ToString( Runers.Objects.MasterSpellObject.master_spell_list[270].component_data[3].calculation_function( rl ) );
        }

        static
        string BouncingBoulderSecondaryKnockbackText( int rl )
        {
            return  UberLibrary.uber_Misc.ToString( Runers.Objects.MasterSpellObject.master_bullet_list[195].base_knockback );
        }

        static
        string BouncingBoulderSecondarySizeText( int rl )
        {
            return  UberLibrary.uber_Misc.ToString( Runers.Objects.MasterSpellObject.master_bullet_list[195].base_bullet_size );
        }

        static
        string BouncingBoulderComponent1Text( int rl )
        {
            return  UberLibrary.uber_Misc.ToString( Runers.Objects.MasterSpellObject.master_spell_list[270].component_data[1].calculation_function( rl ) );
        }

        static
        string BouncingBoulderCooldownText( int rl )
        {
            return  UberLibrary.uber_Misc.ToString( Runers.Objects.MasterSpellObject.master_spell_list[270].base_cooldown );
        }

        static
        string BouncingBoulderGlobalCooldownText( int rl )
        {
            return  UberLibrary.uber_Misc.ToString( Runers.Objects.MasterSpellObject.master_spell_list[270].base_global_cooldown );
        }

        static
        string BouncingBoulderComponent2Text( int rl )
        {
            return  UberLibrary.uber_Misc.ToString( Runers.Objects.MasterSpellObject.master_spell_list[270].component_data[2].calculation_function( rl ) );
        }

        /// <summary>
        /// Builds a Spell_Poltergeist with the given owner, setup flag and id override and returns
        /// it as a Spell.
        /// </summary>
        static
        Runers.Objects.Spell CreatePoltergeist( Runers.Objects.Updatable owner, bool setup, int unique_id_override )
        {
            Runers.Objects.Spells.Spell_Poltergeist Poltergeist = new Runers.Objects.Spells.Spell_Poltergeist( owner, setup, unique_id_override );
            return Poltergeist;
        }


        /// <summary>
        /// Adds 0.3 per rl while the Alt version adds 0.15. At rl 10 that is 10 against 8.5.
        /// </summary>
        static
        float PoltergeistComponent0( int rl )
        {
            return  7f + 0.3f * rl;
        }

        static
        float PoltergeistComponent0Alt( int rl )
        {
            return  7f + 0.15f * rl;
        }

        /// <summary>
        /// Adds 0.15 per rl to 1.5, so rl 10 gives 3. The Alt version is identical.
        /// </summary>
        static
        float PoltergeistComponent1( int rl )
        {
            return  1.5f + 0.15f * rl;
        }

        static
        float PoltergeistComponent1Alt( int rl )
        {
            return  1.5f + 0.15f * rl;
        }

        /// <summary>
        /// Falls by 0.01 per rl from 0.3 and reaches about zero at rl 30. Nothing bounds it, so
        /// higher levels yield negative values in both this and the identical Alt version.
        /// </summary>
        static
        float PoltergeistComponent2( int rl )
        {
            return  0.3f - 0.01f * rl;
        }

        static
        float PoltergeistComponent2Alt( int rl )
        {
            return  0.3f - 0.01f * rl;
        }
    }
}
