/*
 * Fills the shared tables in MasterSpellObject with the Shadow Wraith's spells. Spell definitions
 * go into master_spell_list, projectile stats into master_bullet_list, status effects into
 * master_buff_list and area zones into master_buff_placer_list, each under a fixed integer key.
 * Nothing here links a bullet, buff or zone to its spell except the slot number it is stored
 * under. LoadSpellData has to run before anything reads these slots. Calling it again replaces
 * each entry with a new object.
 */
using Runers.Objects.Spells;
using Microsoft.Xna.Framework;
using System.Collections.Generic;
using Runers.Utilities;
using Runers.ScreenSystem;

namespace Runers.Objects
{
    class Enemy_Shadow_Wraith_SpellData
    {
        /// <summary>
        /// Lifetime for the Obsidian Cloud buff, which is marked from_placer below. It is short
        /// compared with the other buff durations, which run from 1 to 5.
        /// </summary>
        public const float BUFFPLACER_BUFF_DURATION = 0.11f;

        /// <summary>
        /// Static and stateless: each block builds a fresh definition object and writes it into a
        /// fixed slot. A later write to the same key silently replaces the earlier entry, so keys
        /// must stay distinct within each table.
        /// </summary>
        public static void LoadSpellData()
        {

            // The locals s, b, buff and bpd are reused by every block. Each block starts with new
            // so that the entries already stored are not changed. Setting fields without first
            // calling new would rewrite the previous spell's registered data.
            SpellData s = new SpellData();
            s.name = "Shadow Wraith Chaos Slumber";
            s.tags = Enums.SpellTags.Damage | Enums.SpellTags.Debuff | Enums.SpellTags.Projectile;
            // Self targeting even though the tags include Projectile, so the caster supplies no
            // aim point.
            s.targettingType = Enums.TargettingType.Self;
            s.icon = Runers.Utilities.DataLoader.spell_icon_chaos_slumber;
            s.base_global_cooldown = 0.4f;
            s.base_cooldown = 7f;
            s.discovered = false;
            s.rune1 = Enums.Runes.none;
            s.rune2 = Enums.Runes.none;
            s.rune3 = Enums.Runes.none;
            // Factory the spell table uses to build a live instance; it passes the owner, the
            // setup flag and the id override straight to the concrete spell's constructor.
            s.CreateInstance = (Updatable owner, bool setup, int unique_id_override) => { return new Spell_Shadow_Wraith_ChaosSlumber(owner, setup, unique_id_override); };
            BulletData b = new BulletData();
            b.base_damage = 5f;
            b.base_density = 1f;
            b.base_bullet_speed = 180f;
            b.base_bullet_size = 0.3f;
            b.duration = 0.6f;
            // Bullet stats for Chaos Slumber, kept in slot 280. Slumber bullets fill 280 and 281,
            // and the following spells use 282 to 287.
            MasterSpellObject.master_bullet_list[280] = b;
            BuffData buff = new BuffData();
            buff.buffType = Enums.BuffType.Debuff;
            buff.icons.Add(DataLoader.buff_icon_sleep);
            buff.icon_descriptions.Add("Sleeping... empowering...");
            buff.buff_duration = 4f;
            buff.status_effects = Buff.BuffStatus.Sleep;
            // A static method of the matching buff class runs when this sleep debuff is removed,
            // which is the only difference from the Wraith Slumber buff besides the id.
            buff.callback_removed = Runers.Objects.Buffs.Spell_Shadow_Wraith_ChaosSlumber_Buff.CallbackRemoved;
            // The id is written into the buff and then used as its key, so the buff's own id and
            // its slot always agree; blocks that use a literal key must change both together.
            buff.unique_object_id = 269;
            MasterSpellObject.master_buff_list[buff.unique_object_id] = buff;
            MasterSpellObject.master_spell_list[388] = s;






            // Same as Chaos Slumber, including the icon and the buff text. It has a 6 s cooldown
            // instead of 7 and a slower (60) but longer-lived (4) bullet, and it uses its own
            // removal callback.
            s = new SpellData();
            s.name = "Shadow Wraith Wraith Slumber";
            s.tags = Enums.SpellTags.Damage | Enums.SpellTags.Debuff | Enums.SpellTags.Projectile;
            s.targettingType = Enums.TargettingType.Self;
            s.icon = Runers.Utilities.DataLoader.spell_icon_chaos_slumber;
            s.base_global_cooldown = 0.4f;
            s.base_cooldown = 6f;
            s.discovered = false;
            s.rune1 = Enums.Runes.none;
            s.rune2 = Enums.Runes.none;
            s.rune3 = Enums.Runes.none;
            s.CreateInstance = (Updatable owner, bool setup, int unique_id_override) => { return new Spell_Shadow_Wraith_WraithSlumber(owner, setup, unique_id_override); };
            b = new BulletData();
            b.base_damage = 5f;
            b.base_density = 1f;
            b.base_bullet_speed = 60f;
            b.base_bullet_size = 0.3f;
            b.duration = 4f;
            MasterSpellObject.master_bullet_list[281] = b;
            buff = new BuffData();
            buff.buffType = Enums.BuffType.Debuff;
            buff.icons.Add(DataLoader.buff_icon_sleep);
            buff.icon_descriptions.Add("Sleeping... empowering...");
            buff.buff_duration = 4f;
            buff.status_effects = Buff.BuffStatus.Sleep;
            buff.callback_removed = Runers.Objects.Buffs.Spell_Shadow_Wraith_WraithSlumber_Buff.CallbackRemoved;
            buff.unique_object_id = 270;
            MasterSpellObject.master_buff_list[buff.unique_object_id] = buff;
            MasterSpellObject.master_spell_list[389] = s;




            s = new SpellData();
            s.name = "Shadow Wraith Obsidian Cloud";
            s.tags = Enums.SpellTags.Damage | Enums.SpellTags.AoE | Enums.SpellTags.Zone | Enums.SpellTags.Instant;
            // Ground targeting limited by cast_range 10; demo_cooldown is set only here and on
            // Unholy Devil.
            s.targettingType = Enums.TargettingType.Ground;
            s.icon = Runers.Utilities.DataLoader.spell_icon_obsidian_cloud;
            s.base_global_cooldown = 0.4f;
            s.base_cooldown = 15f;
            s.demo_cooldown = 4f;
            s.discovered = false;
            s.cast_range = 10f;
            s.rune1 = Enums.Runes.none;
            s.rune2 = Enums.Runes.none;
            s.rune3 = Enums.Runes.none;
            s.CreateInstance = (Updatable owner, bool setup, int unique_id_override) => { return new Spell_Shadow_Wraith_ObsidianCloud(owner, setup, unique_id_override); };

            buff = new BuffData();
            buff.buffType = Enums.BuffType.Debuff;
            buff.icons.Add(DataLoader.buff_icon_movespeed_decrease);
            buff.icon_descriptions.Add("Movement slowed by 25%");
            buff.icons.Add(DataLoader.buff_icon_defense_down);
            buff.icon_descriptions.Add("Defense lowered by 25%");
            // Short lifetime from BUFFPLACER_BUFF_DURATION together with from_placer ties this
            // slow and defense debuff to the placer below.
            buff.buff_duration = BUFFPLACER_BUFF_DURATION;
            buff.from_placer = true;
            // The factors multiply the stats. A move_speed of 0.75 keeps 75% of speed, which
            // matches "slowed by 25%". A damage_input of 1.25 means 25% more damage taken. The
            // description strings are written by hand, so they must be updated whenever a factor
            // changes.
            buff.move_speed = 0.75f;
            buff.damage_input = 1.25f;
            buff.unique_object_id = 271;
            MasterSpellObject.master_buff_list[buff.unique_object_id] = buff;

            

            // Zone of size 3.3 lasting 10 that affects only enemy units, not allies, bullets or
            // destructibles. Its id 59 is also written as a literal key two lines down.
            BuffPlacerData bpd = new BuffPlacerData();
            bpd.unique_object_id = 59;
            bpd.duration = 10f;
            bpd.size = 3.3f;
            bpd.affects_allies = false;
            bpd.affects_enemies = true;
            bpd.affects_allies_bullets = false;
            bpd.affects_enemies_bullets = false;
            bpd.affects_destructibles = false;
            MasterSpellObject.master_buff_placer_list[59] = bpd;

            // Only damage and can_hit_multiple_times are set; every other bullet field keeps its
            // BulletData default.
            b = new BulletData();
            b.base_damage = 6f;
            b.can_hit_multiple_times = true;
            MasterSpellObject.master_bullet_list[282] = b;





            // The spell is stored last, after the buff, placer and bullet it uses have been
            // registered.
            MasterSpellObject.master_spell_list[390] = s;


















            s = new SpellData();
            s.name = "Shadow Wraith Unholy Devil";
            s.tags = Enums.SpellTags.Damage | Enums.SpellTags.Projectile;
            s.targettingType = Enums.TargettingType.World;
            s.icon = Runers.Utilities.DataLoader.spell_icon_unholy_devil;
            s.base_global_cooldown = 0.1f;
            s.base_cooldown = 10f;
            s.demo_cooldown = 4f;
            s.discovered = false;
            s.rune1 = Enums.Runes.none;
            s.rune2 = Enums.Runes.none;
            s.rune3 = Enums.Runes.none;
            s.CreateInstance = (Updatable owner, bool setup, int unique_id_override) => { return new Spell_Shadow_Wraith_UnholyDevil(owner, setup, unique_id_override); };
            b = new BulletData();
            b.base_damage = 4f;
            b.base_density = 0.2f;
            b.base_bullet_speed = 70f;
            b.base_bullet_size = 0.3f;
            b.duration = 10f;
            // duration_is_independant is set here and on Wandering Spirit, both on bullets with
            // long durations (10 and 16).
            b.duration_is_independant = true;
            b.can_hit_multiple_times = true;
            MasterSpellObject.master_bullet_list[283] = b;
            MasterSpellObject.master_spell_list[391] = s;

            s = new SpellData();
            s.name = "Shadow Wraith Dash";
            s.tags = Enums.SpellTags.Buff | Enums.SpellTags.Utility;
            s.targettingType = Enums.TargettingType.Self;
            s.icon = Runers.Utilities.DataLoader.spell_icon_sprint;
            s.base_global_cooldown = 0.1f;
            s.base_cooldown = 0.4f;
            s.discovered = false;
            s.rune1 = Enums.Runes.none;
            s.rune2 = Enums.Runes.none;
            s.rune3 = Enums.Runes.none;
            s.CreateInstance = (Updatable owner, bool setup, int unique_id_override) => { return new Spell_Shadow_Wraith_Dash(owner, setup, unique_id_override); };
            // No buffType is set, so this buff keeps BuffData's default. move_speed 2 doubles
            // speed, which matches "by 100%".
            buff = new BuffData();
            buff.buff_duration = 2f;
            buff.move_speed = 2f;
            buff.icons.Add(DataLoader.buff_icon_movespeed_increase);
            buff.icon_descriptions.Add("Increases move speed by 100%");
            buff.unique_object_id = 272;
            MasterSpellObject.master_buff_list[272] = buff;
            MasterSpellObject.master_spell_list[392] = s;





            s = new SpellData();
            s.name = "Shadow Wraith Dark Scythe";
            s.tags = Enums.SpellTags.Damage | Enums.SpellTags.Debuff | Enums.SpellTags.Projectile;
            s.targettingType = Enums.TargettingType.Projectile;
            s.icon = Runers.Utilities.DataLoader.spell_icon_dark_scythe;
            s.base_global_cooldown = 0.1f;
            s.base_cooldown = 1f;
            s.discovered = false;
            s.rune1 = Enums.Runes.none;
            s.rune2 = Enums.Runes.none;
            s.rune3 = Enums.Runes.none;
            s.CreateInstance = (Updatable owner, bool setup, int unique_id_override) => { return new Spell_Shadow_Wraith_DarkScythe(owner, setup, unique_id_override); };
            b = new BulletData();
            b.base_damage = 6f;
            b.base_density = 0.1f;
            b.base_bullet_speed = 20f;
            b.base_bullet_size = 0.6f;
            b.duration = 10f;
            MasterSpellObject.master_bullet_list[284] = b;
            buff = new BuffData();
            buff.buffType = Enums.BuffType.Debuff;
            buff.buff_duration = 5f;
            // Ten rune slots. The first five are lowered by 1 and the last five are left at 0,
            // which matches "Primary runes lowered by 1". Wandering Spirit's description code
            // below walks the same ten slots and uses each index as an Enums.Runes value.
            buff.rune_levels = new int[] {-1, -1, -1, -1, -1,      0, 0, 0, 0, 0};
            // The buff shows the spell's icon rather than a buff icon.
            buff.icons.Add(DataLoader.spell_icon_dark_scythe);
            buff.icon_descriptions.Add("Primary runes lowered by 1");
            buff.unique_object_id = 273;
            MasterSpellObject.master_buff_list[buff.unique_object_id] = buff;
            MasterSpellObject.master_spell_list[393] = s;



            s = new SpellData();
            s.name = "Shadow Wraith Black Wind";
            s.tags = Enums.SpellTags.Damage | Enums.SpellTags.Projectile;
            s.targettingType = Enums.TargettingType.Projectile;
            s.icon = Runers.Utilities.DataLoader.spell_icon_black_wind;
            s.base_global_cooldown = 0.3f;
            s.base_cooldown = 8f;
            s.discovered = false;
            s.rune1 = Enums.Runes.none;
            s.rune2 = Enums.Runes.none;
            s.rune3 = Enums.Runes.none;
            s.CreateInstance = (Updatable owner, bool setup, int unique_id_override) => { return new Spell_Shadow_Wraith_BlackWind(owner, setup, unique_id_override); };
            b = new BulletData();
            b.base_damage = 6f;
            b.base_density = 1.0f;
            b.base_bullet_speed = 76f;
            b.base_bullet_size = 0.7f;
            b.duration = 9f;
            MasterSpellObject.master_bullet_list[285] = b;

            buff = new BuffData();
            buff.buffType = Enums.BuffType.Debuff;
            buff.icons.Add(DataLoader.buff_icon_defense_down);
            buff.icon_descriptions.Add("Damage taken increased by 20%");
            // Integer literal 1, converted to float 1.0 on assignment.
            buff.buff_duration = 1;
            buff.damage_input = 1.2f;
            buff.unique_object_id = 274;
            MasterSpellObject.master_buff_list[buff.unique_object_id] = buff;

            MasterSpellObject.master_spell_list[394] = s;

            s = new SpellData();
            s.name = "Shadow Wraith Agony";
            s.tags = Enums.SpellTags.Damage | Enums.SpellTags.Debuff | Enums.SpellTags.Projectile;
            s.targettingType = Enums.TargettingType.Projectile;
            s.icon = Runers.Utilities.DataLoader.spell_icon_agony;
            s.base_global_cooldown = 0.1f;
            s.base_cooldown = 1f;
            s.discovered = false;
            s.rune1 = Enums.Runes.none;
            s.rune2 = Enums.Runes.none;
            s.rune3 = Enums.Runes.none;
            s.CreateInstance = (Updatable owner, bool setup, int unique_id_override) => { return new Spell_Shadow_Wraith_Agony(owner, setup, unique_id_override); };
            b = new BulletData();
            b.base_damage = 3f;
            b.base_density = 1f;
            b.base_bullet_speed = 120f;
            b.base_bullet_size = 0.3f;
            b.duration = 0.5f;
            MasterSpellObject.master_bullet_list[286] = b;
            buff = new BuffData();
            buff.buffType = Enums.BuffType.Debuff;
            buff.icons.Add(DataLoader.buff_icon_cooldown_increase);
            buff.icons.Add(DataLoader.buff_icon_fizzle);
            // Replaces the description list with a new one. The other blocks Add to the list the
            // BuffData already holds. Icons and descriptions are paired by position, so both lists
            // must be added to in the same order.
            buff.icon_descriptions = new List<string>();
            buff.icon_descriptions.Add("Increase cooldowns");
            buff.icon_descriptions.Add("Fizzle");
            // cooldown 1.05 lengthens cooldowns by 5%, so a 1 s cooldown becomes 1.05 s.
            // fizzle_chance 0.05 reads as a 5% chance; the description strings give neither
            // figure.
            buff.cooldown = 1.05f;
            buff.fizzle_chance = 0.05f;
            buff.buff_duration = 4f;
            buff.unique = false;
            buff.unique_object_id = 275;
            MasterSpellObject.master_buff_list[275] = buff;

            MasterSpellObject.master_spell_list[395] = s;






            s = new SpellData();
            s.name = "Shadow Wraith Corruption";
            s.tags = Enums.SpellTags.Damage | Enums.SpellTags.Debuff | Enums.SpellTags.Projectile;
            s.targettingType = Enums.TargettingType.Projectile;
            s.icon = Runers.Utilities.DataLoader.spell_icon_corruption;
            s.base_global_cooldown = 0.1f;
            // At 0.12 this cooldown is only slightly above the 0.1 global cooldown. It is also the
            // only spell registered here with discovered set to true.
            s.base_cooldown = 0.12f;
            s.discovered = true;
            s.rune1 = Enums.Runes.none;
            s.rune2 = Enums.Runes.none;
            s.rune3 = Enums.Runes.none;
            s.CreateInstance = (Updatable owner, bool setup, int unique_id_override) => { return new Spell_Shadow_Wraith_Corruption(owner, setup, unique_id_override); };
            b = new BulletData();
            b.base_damage = 2.5f;
            b.base_density = 1f;
            b.base_bullet_speed = 30f;
            b.base_bullet_size = 0.27f;
            // int.MaxValue converted to float (about 2.147e9), which in practice means no time
            // limit; the placer below uses the same value.
            b.duration = int.MaxValue;
            MasterSpellObject.master_bullet_list[287] = b;
            buff = new BuffData();
            buff.buffType = Enums.BuffType.Debuff;
            buff.icons.Add(DataLoader.buff_icon_movespeed_decrease);
            buff.icon_descriptions.Add("Lowers move speed by 15%");
            buff.move_speed = 0.85f;
            buff.buff_duration = 5f;
            buff.unique = false;
            buff.unique_object_id = 276;
            MasterSpellObject.master_buff_list[276] = buff;
            MasterSpellObject.master_spell_list[396] = s;

            bpd = new BuffPlacerData();
            bpd.duration = int.MaxValue;
            bpd.size = 1.8f;
            bpd.affects_allies = false;
            bpd.affects_enemies = true;
            bpd.affects_allies_bullets = false;
            bpd.affects_enemies_bullets = false;
            bpd.affects_destructibles = false;
            // Placer 60 follows Obsidian Cloud's 59. A 1.8-sized zone that affects enemy units
            // only.
            bpd.unique_object_id = 60;
            MasterSpellObject.master_buff_placer_list[bpd.unique_object_id] = bpd;






            s = new SpellData();
            s.name = "Shadow Wraith Wandering Spirit";
            s.tags = Enums.SpellTags.Damage | Enums.SpellTags.Projectile;
            s.targettingType = Enums.TargettingType.Projectile;
            s.icon = Runers.Utilities.DataLoader.spell_icon_wandering_spirit;
            s.base_global_cooldown = 0.25f;
            s.base_cooldown = 4f;
            s.discovered = false;
            s.rune1 = Enums.Runes.none;
            s.rune2 = Enums.Runes.none;
            s.rune3 = Enums.Runes.none;
            s.CreateInstance = (Updatable owner, bool setup, int unique_id_override) => { return new Spell_Shadow_Wraith_WanderingSpirit(owner, setup, unique_id_override); };
            b = new BulletData();
            b.base_damage = 9f;
            b.base_bullet_speed = 25f;
            b.base_bullet_size = 0.3f;
            b.duration = 16f;
            b.duration_is_independant = true;
            // This bullet breaks the run of 280 to 287 and uses slot 298. Its buff uses 284 and
            // its spell uses 408.
            MasterSpellObject.master_bullet_list[298] = b;
            buff = new BuffData();
            buff.buffType = Enums.BuffType.Debuff;
            buff.icons.Add(DataLoader.buff_icon_movespeed_decrease);
            buff.icon_descriptions.Add("Movement slowed by 25%");
            buff.buff_duration = 5f;
            buff.unique = false;
            buff.move_speed = 0.75f;
            // Rebuilds the buff's icon and description lists from the live rune_levels. The loop
            // finds the first of the ten slots with a nonzero level and uses that index's
            // Enums.Runes name. For example, if rune_levels[3] is 2, the text reads "Increases
            // <name of rune 3> rune levels by 2". A negative level prints as "by -1".
            buff.update_descriptions = (Buff active_buff) =>
            {
                string rune_name = "";
                int i;
                for (i = 0; i < 10; ++i)
                {
                    if (active_buff.rune_levels[i] != 0)
                    {
                        rune_name = ((Enums.Runes)i).ToString();
                        break;
                    }
                }

                // If no slot was nonzero, the loop ends with i equal to 10. Returning here stops
                // the rune_levels[i] lookup below from reading past the ten slots.
                if (i >= 10) { Globals.ERROR("Wandering Spirit did not modify a rune level"); return; }
                // Clearing first means that repeated calls replace the entries instead of piling
                // them up. The slow entry is added back first so that the rune entry is always
                // second.
                active_buff.buff_data.icons.Clear();
                active_buff.buff_data.icon_descriptions.Clear();
                active_buff.buff_data.icons.Add(DataLoader.buff_icon_movespeed_decrease);
                active_buff.buff_data.icon_descriptions.Add("Movement slowed by 25%");

                active_buff.buff_data.icon_descriptions.Add("Increases " + rune_name + " rune levels by " + active_buff.rune_levels[i]);
                active_buff.buff_data.icons.Add(InventoryScreen.GetRuneBuffIcon((Enums.Runes)i));
            };
            buff.unique_object_id = 284;
            MasterSpellObject.master_buff_list[buff.unique_object_id] = buff;

            MasterSpellObject.master_spell_list[408] = s;
        }

        public Enemy_Shadow_Wraith_SpellData() { }
    }
}
