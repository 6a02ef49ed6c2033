/*
 * Fills the game's static master tables with the definitions for one boss's spells: spell data
 * with a factory that builds the matching Spell subclass, plus bullet data, buff data and
 * buff-placer data, each stored at a fixed integer index. The spell classes pass the same spell
 * indices to their base constructor (Hail uses 435, Flow uses 442, and so on), so LoadSpellData
 * must run before any of those spells is built. Each assignment replaces whatever the slot held,
 * so calling it again swaps in fresh objects. Bullet, buff and placer indices are separate
 * numbering spaces from the spell indices, so a spell and its bullet carry different numbers.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

using Runers.Utilities;
using static Runers.Utilities.Enums;
using Runers.Framework;
using Runers.Objects.Spells;
using Runers.Objects.Buffs;

namespace Runers.Objects
{
    /// <summary>
    /// Holds only the one loader method and the duration constant shared by the FreezingRain buffs;
    /// it keeps no other state.
    /// </summary>
    class Enemy_AirBoss2_SpellData
    {

        /// <summary>
        /// Builds each definition with an object initializer and then writes it into
        /// MasterSpellObject by index. Within a block the spell entry is usually stored last, but
        /// the order does not matter because nothing here reads the tables back. A spell's
        /// CreateInstance lambda simply forwards owner, setup and unique_id_override to the
        /// constructor of its Spell subclass.
        /// </summary>
        public static void LoadSpellData()
        {

            //
            // Hail (Ranged cone)
            //

            SpellData s_Hail = new SpellData
            {
                name = "Hail",
                tags = SpellTags.Damage | SpellTags.Projectile,
                targettingType = TargettingType.Projectile,
                icon = DataLoader.spell_icon_hail,

                base_global_cooldown = 0.35f,
                base_cooldown = 1.0f,
                

                CreateInstance = (owner, setup, unique_id_override) => { return new Spell_AirBoss2_Hail(owner, setup, unique_id_override); },
            };

            // The Hail bullet goes to bullet slot 345 while the Hail spell goes to spell slot 435;
            // both sets of numbers must match what the spell and bullet classes look up.
            BulletData b_Hail = new BulletData
            {
                base_damage = 8f,
                base_knockback = 2f,

                base_bullet_speed = 110f,
                base_bullet_size = 0.7f,
                duration = 0.9f,

                
            };
            MasterSpellObject.master_bullet_list[345] = b_Hail;
            MasterSpellObject.master_spell_list[435] = s_Hail;

            //
            //  Spark (Continious beam)
            //

            SpellData s_Spark = new SpellData
            {
                name = "Spark",
                tags = SpellTags.Damage | SpellTags.Beam,
                targettingType = TargettingType.Projectile,
                icon = DataLoader.spell_icon_spark,

                base_global_cooldown = 0.1f,
                base_cooldown = 0.15f,
                demo_cooldown = 0.5f,
                

                CreateInstance = (owner, setup, unique_id_override) => { return new Spell_AirBoss2_Spark(owner, setup, unique_id_override); },
            };

            // No speed or duration is set, only a range of 4 and a small size, so BulletData's
            // defaults supply the other values.
            BulletData b_Spark = new BulletData
            {
                base_damage = 2.5f,
                base_knockback = 0.3f,

                
                base_bullet_size = 0.3f,
                range = 4f,
                
            };
            MasterSpellObject.master_bullet_list[346] = b_Spark;
            MasterSpellObject.master_spell_list[436] = s_Spark;



            //
            // Pin (Ranged AoE)
            //

            SpellData s_Pin_Splash = new SpellData
            {
                name = GameText.SpellPinName,
                tags = SpellTags.Damage | SpellTags.Debuff | SpellTags.Projectile,
                targettingType = TargettingType.Projectile,
                icon = DataLoader.spell_icon_pin,

                base_global_cooldown = 0.1f,
                base_cooldown = 9f,
                

                CreateInstance = (owner, setup, unique_id_override) => { return new Spell_AirBoss2_Pin_Splash(owner, setup, unique_id_override); },
            };

            // Pin's bullets use slot 347; Spell_AirBoss2_Pin_Splash fires eight of them per cast.
            BulletData b_Pin_Splash = new BulletData
            {
                base_damage = 8f,

                base_bullet_speed = 170f,
                base_bullet_size = 0.3f,
                duration = 0.5f,

                
            };
            MasterSpellObject.master_bullet_list[347] = b_Pin_Splash;

            // A large (size 9), very short-lived (0.05 s) bullet with no damage set. It sits in
            // slot 348, right after Pin's bullet.
            BulletData b_dummy = new BulletData
            {
                base_bullet_size = 9f,
                duration = 0.05f,

                
            };
            MasterSpellObject.master_bullet_list[348] = b_dummy;

            // Stun debuff lasting 5 seconds. It is stored under its own unique_object_id (326), so
            // the table index and the field cannot drift apart.
            BuffData buff_Pin_Splash = new BuffData
            {
                buffType = BuffType.Debuff,
                status_effects = Runers.Objects.Buff.BuffStatus.Stun,

                buff_duration = 5f,

                unique_object_id = 326,
                
            };
            MasterSpellObject.master_buff_list[buff_Pin_Splash.unique_object_id] = buff_Pin_Splash;

            MasterSpellObject.master_spell_list[437] = s_Pin_Splash;



            //
            // SandSpray (Ranged)
            //
            SpellData s_SandSpray_Swirl = new SpellData
            {
                name = GameText.SpellSandSprayName,
                tags = SpellTags.Damage | SpellTags.Instant | SpellTags.Utility,
                targettingType = TargettingType.Projectile,
                icon = DataLoader.spell_icon_sand_spray,

                base_global_cooldown = 0.1f,
                base_cooldown = 6f,
                

                CreateInstance = (owner, setup, unique_id_override) => { return new Spell_AirBoss2_SandSpray_Swirl(owner, setup, unique_id_override); },
            };

            BulletData b_SandSpray_Swirl = new BulletData
            {
                base_damage = 4f,
                base_knockback = 0.5f,

                base_bullet_speed = 100f,
                base_bullet_size = 8f,
                duration = 2f,

                can_hit_multiple_times = true,
            };
            MasterSpellObject.master_bullet_list[349] = b_SandSpray_Swirl;

            // The callback_step set in this initializer is replaced a few lines below, so only
            // Spell_AirBoss2_SandSpray_Swirl_Buff.StepCB is in effect when the buff is stored.
            // unique = false is also set.
            BuffData buff_SandSpray_Swirl = new BuffData
            {
                buffType = BuffType.Debuff,
                icons = { DataLoader.spell_icon_force_pulse },
                icon_descriptions = { GameText.SpellSandSprayBuffDescription },

                buff_duration = 5f,
                callback_step = Runers.Objects.Buffs.Spell_ForcePulse_Buff.StepCallback,

                unique = false,
            };
            buff_SandSpray_Swirl.callback_step = Runers.Objects.Buffs.Spell_AirBoss2_SandSpray_Swirl_Buff.StepCB;
            buff_SandSpray_Swirl.unique_object_id = 327;
            // update_descriptions is given an empty lambda, so this buff's description text is
            // never rewritten.
            buff_SandSpray_Swirl.update_descriptions = (b) => {};

            MasterSpellObject.master_buff_list[buff_SandSpray_Swirl.unique_object_id] = buff_SandSpray_Swirl;

            MasterSpellObject.master_spell_list[438] = s_SandSpray_Swirl;



            //
            // FreezingRain (Ranged ground AoE)
            //
            SpellData s_FreezingRain = new SpellData
            {
                name = GameText.SpellFreezingRainName,
                tags = SpellTags.Damage | SpellTags.Debuff | SpellTags.Zone | SpellTags.Projectile,
                targettingType = TargettingType.Projectile,
                icon = DataLoader.spell_icon_freezing_rain,

                base_global_cooldown = 0.1f,
                base_cooldown = 6f,
                demo_cooldown = 4f,
                

                CreateInstance = (owner, setup, unique_id_override) => { return new Spell_AirBoss2_FreezingRain(owner, setup, unique_id_override); },
            };

            // The variable buff_SandSpray_Swirl is reused for FreezingRain's buffs. Reusing it is
            // harmless because the previous object is already stored in the table. This one deals
            // 0.4 damage over a duration of BUFFPLACER_BUFF_DURATION (0.11 s) and is marked
            // from_placer.
            buff_SandSpray_Swirl = new BuffData
            {
                buffType = BuffType.Debuff,
                dot_damage = 0.4f,
                dot_duration = Enemy_AirBoss2_SpellData.BUFFPLACER_BUFF_DURATION,
                buff_duration = Enemy_AirBoss2_SpellData.BUFFPLACER_BUFF_DURATION,

                from_placer = true,

                unique_object_id = 328,
                
            };

            // The literal 328 here has to be kept equal to unique_object_id by hand; this line
            // does not read the field the way the Pin and SandSpray entries do.
            MasterSpellObject.master_buff_list[328] = buff_SandSpray_Swirl;

            // An 8-second zone of size 4 that moves at 20 and touches only enemies, not allies,
            // bullets or destructibles. It is stored as placer 71.
            BuffPlacerData placer_SandSpray_Swirl = new BuffPlacerData
            {
                duration = 8f,
                base_move_speed = 20f,

                size = 4f,
                affects_allies = false,
                affects_enemies = true,
                affects_allies_bullets = false,
                affects_enemies_bullets = false,
                affects_destructibles = false,

            };
            MasterSpellObject.master_buff_placer_list[71] = placer_SandSpray_Swirl;

            // Second FreezingRain debuff: it sets move_speed to 0.8 for the same 0.11 s placer
            // duration and is stored as buff 329.
            buff_SandSpray_Swirl = new BuffData
            {
                buffType = BuffType.Debuff,

                buff_duration = Enemy_AirBoss2_SpellData.BUFFPLACER_BUFF_DURATION,

                move_speed = 0.8f,

                from_placer = true,
                unique_object_id = 329,
                
            };

            // Same shape as placer 71, but no base_move_speed is set, so this zone uses the
            // default speed.
            placer_SandSpray_Swirl = new BuffPlacerData
            {
                duration = 8f,

                size = 4f,
                affects_allies = false,
                affects_enemies = true,
                affects_allies_bullets = false,
                affects_enemies_bullets = false,
                affects_destructibles = false,

            };

            MasterSpellObject.master_buff_list[329] = buff_SandSpray_Swirl;
            MasterSpellObject.master_buff_placer_list[72] = placer_SandSpray_Swirl;

            // The FreezingRain spell itself is registered only after its two buffs and two
            // placers; no bullet is defined for it here.
            MasterSpellObject.master_spell_list[439] = s_FreezingRain;



            //
            // IceStorm (Ranged Tracking Geyser Field of View)
            // 
            SpellData s_IceStorm = new SpellData
            {
                name = GameText.SpellIceStormName,
                tags = SpellTags.Damage | SpellTags.Debuff | SpellTags.Projectile,
                targettingType = TargettingType.Projectile,
                icon = DataLoader.spell_icon_ice_storm,

                base_global_cooldown = 0.1f,
                base_cooldown = 1.8f,
                

                CreateInstance = (owner, setup, unique_id_override) => { return new Spell_AirBoss2_IceStorm(owner, setup, unique_id_override); },
            };

            // A small, short-lived shot (0.16 s). Spell_AirBoss2_IceStorm fires 25 of them per
            // cast, so the damage of 1.2 per shot adds up to as much as 30 if every shot hits.
            BulletData b_IceStorm = new BulletData
            {
                base_damage = 1.2f,
                base_knockback = 0.2f,

                base_bullet_speed = 160f,
                base_bullet_size = 0.3f,
                duration = 0.16f,
            };
            MasterSpellObject.master_bullet_list[350] = b_IceStorm;

            // Mild slow (move_speed 0.97) lasting 3 s, marked unique = false, stored as buff 330.
            buff_SandSpray_Swirl = new BuffData
            {
                buffType = BuffType.Debuff,
                
                move_speed = 0.97f,

                buff_duration = 3.0f,
                
                unique = false,
                unique_object_id = 330,

               
            };
            MasterSpellObject.master_buff_list[330] = buff_SandSpray_Swirl;

            MasterSpellObject.master_spell_list[440] = s_IceStorm;



            //
            //  PressureBlast (Ranged Cluster of AoE)
            //

            SpellData s_PressureBlast = new SpellData
            {
                name = "Pressure Blast",
                tags = SpellTags.Damage | SpellTags.AoE | SpellTags.Projectile,
                targettingType = TargettingType.Projectile,
                icon = DataLoader.spell_icon_pressure_blast,

                base_global_cooldown = 0.1f,
                base_cooldown = 0.3f,
                

                CreateInstance = (owner, setup, unique_id_override) => { return new Spell_AirBoss2_PressureBlast(owner, setup, unique_id_override); },
            };

            // No bullet size is set, so the default applies. can_hit_multiple_times lets one blast
            // hit the same target more than once.
            BulletData b_PressureBlast = new BulletData
            {
                base_damage = 5f,
                base_knockback = 3f,

                base_bullet_speed = 110f,
                duration = 1.1f,

                can_hit_multiple_times = true,
            };
            MasterSpellObject.master_bullet_list[351] = b_PressureBlast;

            MasterSpellObject.master_spell_list[441] = s_PressureBlast;




            //
            // Flow (Autonomous wind field)
            //

            SpellData s_Flow = new SpellData
            {
                name = "Flow",
                tags = SpellTags.Utility | SpellTags.Global,
                targettingType = TargettingType.Projectile,
                icon = DataLoader.spell_icon_flow,

                base_global_cooldown = 0.2f,
                base_cooldown = 20.0f,
                

                CreateInstance = (owner, setup, unique_id_override) => { return new Spell_AirBoss2_Flow(owner, setup, unique_id_override); },
            };
            // The Flow spell is stored before its bullet (slot 355). That is fine because the
            // tables are only filled here, never read.
            MasterSpellObject.master_spell_list[442] = s_Flow;


            // Each Flow bullet lives 8 s. Flow schedules 16 of them over its first 6 seconds.
            BulletData b_Flow = new BulletData
            {
                base_damage = 6f,
                base_knockback = 1f,

                base_bullet_speed = 90,
                base_bullet_size = 0.4f,
                duration = 8f,

                
            };
            MasterSpellObject.master_bullet_list[355] = b_Flow;




            //
            // Blowout (Ranged Ground AoE Geyser that makes you fly)
            //

            SpellData s_Blowout = new SpellData
            {
                name = GameText.SpellBlowoutName,
                tags = SpellTags.Damage | SpellTags.AoE | SpellTags.Zone | SpellTags.Utility,
                targettingType = TargettingType.Ground,
                icon = DataLoader.spell_icon_blowout,

                base_global_cooldown = 0.5f,
                base_cooldown = 00f,
                
                CreateInstance = (owner, setup, unique_id_override) => { return new Spell_AirBoss2_Blowout(owner, setup, unique_id_override); },
            };

            // Unlike the placers above, this one sets unique_object_id (73), which matches its
            // table index, and leaves affects_destructibles at its default. It does not move
            // (base_move_speed 0) and lasts 1 s.
            BuffPlacerData placer_Blowout = new BuffPlacerData
            {
                unique_object_id = 73,

                duration = 1f,
                base_move_speed = 0f,

                size = 0.3f,
                affects_allies = false,
                affects_enemies = true,
                affects_allies_bullets = false,
                affects_enemies_bullets = false,
            };

            // Only damage and repeated hits are set; speed, size and duration come from
            // BulletData's defaults.
            BulletData b_Blowout = new BulletData
            {
                base_damage = 10f,

                can_hit_multiple_times = true,
            };
            MasterSpellObject.master_bullet_list[353] = b_Blowout;



            MasterSpellObject.master_buff_placer_list[73] = placer_Blowout;
            MasterSpellObject.master_spell_list[443] = s_Blowout;


            //
            // Flickerstorm (Ranged field of view AoE)
            //

            SpellData s_Flicker = new SpellData
            {
                name = "Flickerstorm",
                tags = SpellTags.Damage | SpellTags.AoE | SpellTags.Utility,
                targettingType = TargettingType.Ground,
                icon = DataLoader.spell_icon_flicker,

                base_global_cooldown = 0.2f,
                base_cooldown = 17f,
                

                CreateInstance = (owner, setup, unique_id_override) => { return new Spell_AirBoss2_Flickerstorm(owner, setup, unique_id_override); },
            };

            // No damage is set, so unless BulletData's default supplies some, this bullet only
            // applies knockback of 1.
            BulletData b_Flicker = new BulletData
            {
                base_knockback = 1f,

                base_bullet_speed = 123f,
                base_bullet_size = 0.3f,
                duration = 0.4f,

                
            };
            // Flickerstorm's bullet takes slot 352, between PressureBlast (351) and Blowout (353).
            MasterSpellObject.master_bullet_list[352] = b_Flicker;


            MasterSpellObject.master_spell_list[444] = s_Flicker;
        }

        /// <summary>
        /// Used as both dot_duration and buff_duration for buffs 328 and 329, so both FreezingRain
        /// debuffs last 0.11 s per application.
        /// </summary>
        public const float BUFFPLACER_BUFF_DURATION = 0.11f;
    }

}
