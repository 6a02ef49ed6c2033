/*
 * Fills MasterSpellObject's global tables with the Phoenix spells and the bullets, buffs and buff
 * placers they use, each at a fixed slot, when LoadSpellData is called. Each block fills a new
 * SpellData and gives it a CreateInstance delegate. The delegate builds the matching Spell
 * subclass from an owner, a setup flag and an id override, and the block then stores the entry.
 * The related bullets, buffs and placers go into their own tables next to it. Buffs flagged
 * from_placer take their duration from the shared BUFFPLACER_BUFF_DURATION constant.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Audio;

using Runers.ScreenSystem;
using Runers.Utilities;
using static Runers.Utilities.Enums;

using UberLibrary;

namespace Runers.Objects
{
    class Enemy_Phoenix_Matriarch_SpellData
    {
        /// <summary>
        /// Shared buff_duration of the from_placer buffs 235, 236 and 239, and also the
        /// dot_duration of 236 and 239; changing it changes all of them at once.
        /// </summary>
        public const float BUFFPLACER_BUFF_DURATION = 0.11f;

        /// <summary>
        /// Every slot is written by index assignment, so calling this again replaces the stored
        /// entries with new objects rather than adding copies.
        /// </summary>
        public static void LoadSpellData()
        {
            // spell, bullet, heatPlacer and buffFromMedPhoenix are reused variable names only.
            // Each block assigns a new instance before filling it, because filling the previous
            // object would alter the entry already stored in the table.
            SpellData spell = new SpellData();
            BulletData bullet;

            spell.name = "Phoenix Fractals";
            spell.tags = SpellTags.Damage | SpellTags.Projectile;
            spell.targettingType = TargettingType.Projectile;
            spell.icon = DataLoader.spell_icon_fractals;
            spell.base_global_cooldown = 0.25f;
            spell.base_cooldown = 3.00f;
            spell.discovered = false;
            spell.cast_range = 15.00f;
            spell.rune1 = Runes.none;
            spell.rune2 = Runes.none;
            spell.rune3 = Runes.none;
            // The delegate lets the table create spell objects when needed; this entry builds
            // Spell_Mini_Phoenix_Mid_Fractals.
            spell.CreateInstance = delegate (Updatable owner, bool setup, int unique_id_override) { return new Objects.Spells.Spell_Mini_Phoenix_Mid_Fractals(owner, setup, unique_id_override); };

            bullet = new BulletData();
            bullet.base_damage = 6f;
            bullet.base_bullet_speed = 100f;
            bullet.base_bullet_size = 0.5f;
            bullet.base_density = 0.1f;
            bullet.duration = 2;
            // Bullet slot 77 and spell slot 328 belong to separate tables, so their numbers are
            // independent.
            MasterSpellObject.master_bullet_list[77] = bullet;

            MasterSpellObject.master_spell_list[328] = spell;

            #region Medium Phoenix
            // Magma Pit is ground-targeted with base_cooldown 2.5 and a separate demo_cooldown of
            // 4. It is stored at spell slot 333, with its buff at 235 and its placer at 52.
            spell = new SpellData();
            spell.name = "Phoenix Matariarch Magma Pit";
            spell.tags = SpellTags.Damage | SpellTags.Zone;
            spell.targettingType = TargettingType.Ground;
            spell.icon = DataLoader.spell_icon_magma_pit;
            spell.base_global_cooldown = 0.10f;
            spell.base_cooldown = 2.50f;
            spell.demo_cooldown = 4.00f;
            spell.discovered = false;
            spell.rune1 = Runes.none;
            spell.rune2 = Runes.none;
            spell.rune3 = Runes.none;
            spell.CreateInstance = delegate (Updatable owner, bool setup, int unique_id_override) { return new Objects.Spells.Spell_Phoenix_Matriarch_Magma_Pit(owner, setup, unique_id_override); };

            // Buff 235 is a from_placer debuff with dot_damage 0.5 over dot_duration 1, while its
            // own buff_duration is the 0.11 placer constant.
            BuffData buffFromMedPhoenix = new BuffData();
            buffFromMedPhoenix.buffType = BuffType.Debuff;
            buffFromMedPhoenix.icons.Add(DataLoader.buff_icon_fire_dot);
            buffFromMedPhoenix.icon_descriptions.Add("Taking fire damage over time");
            buffFromMedPhoenix.dot_damage = 0.50f;
            buffFromMedPhoenix.dot_duration = 1.00f;
            buffFromMedPhoenix.buff_duration = Enemy_Phoenix_Matriarch_SpellData.BUFFPLACER_BUFF_DURATION;
            buffFromMedPhoenix.from_placer = true;
            buffFromMedPhoenix.unique_object_id = 235;
            MasterSpellObject.master_buff_list[buffFromMedPhoenix.unique_object_id] = buffFromMedPhoenix;

            // Placer 52 has duration 5 and size 2.2 and affects only enemies, not allies, bullets
            // of either side or destructibles.
            BuffPlacerData heatPlacer = new BuffPlacerData();
            heatPlacer.unique_object_id = 52;
            heatPlacer.duration = 5.00f;
            heatPlacer.size = 2.2f;
            heatPlacer.affects_allies = false;
            heatPlacer.affects_enemies = true;
            heatPlacer.affects_allies_bullets = false;
            heatPlacer.affects_enemies_bullets = false;
            heatPlacer.affects_destructibles = false;
            // The slot literal 52 repeats the unique_object_id set above, so the two must change
            // together; other blocks index by unique_object_id to keep them in step.
            MasterSpellObject.master_buff_placer_list[52] = heatPlacer;

            MasterSpellObject.master_spell_list[333] = spell;

            spell = new SpellData();
            spell.name = "Phoenix Matriarch Dinixia's Stars";
            // Dinixia's Stars combines five tags with bitwise OR. It stores bullet 231 with
            // can_hit_multiple_times, placer 53 with duration 5 and size 1.66, and buffs 237 and
            // 236.
            spell.tags = SpellTags.Damage | SpellTags.AoE | SpellTags.Zone | SpellTags.Projectile | SpellTags.DoT;
            spell.targettingType = TargettingType.Projectile;
            spell.icon = DataLoader.spell_icon_dinixias_stars;
            spell.base_global_cooldown = 0.40f;
            spell.base_cooldown = 1.00f;
            spell.discovered = false;
            spell.rune1 = Runes.none;
            spell.rune2 = Runes.none;
            spell.rune3 = Runes.none;
            spell.CreateInstance = delegate (Updatable owner, bool setup, int unique_id_override) { return new Objects.Spells.Spell_Phoenix_Matriarch_Dinixias_Stars(owner, setup, unique_id_override); };

            bullet = new BulletData();
            bullet.base_damage = 3.00f;
            bullet.base_density = 1f;
            bullet.base_bullet_speed = 120;
            bullet.base_bullet_size = 0.3f;
            bullet.duration = 1.00f;
            bullet.can_hit_multiple_times = true;
            MasterSpellObject.master_bullet_list[231] = bullet;

            heatPlacer = new BuffPlacerData();
            heatPlacer.duration = 5.00f;
            // base_move_speed is set explicitly only on this placer; the other placers here leave
            // it unset.
            heatPlacer.base_move_speed = 0; 
            heatPlacer.size = 1.66f;
            heatPlacer.affects_allies = false;
            heatPlacer.affects_enemies = true;
            heatPlacer.affects_allies_bullets = false;
            heatPlacer.affects_enemies_bullets = false;
            heatPlacer.affects_destructibles = false;
            heatPlacer.unique_object_id = 53;
            MasterSpellObject.master_buff_placer_list[heatPlacer.unique_object_id] = heatPlacer;

            // Buff 237 has dot_damage 3 with dot_duration and buff_duration both 5. Buff 236 below
            // has dot_damage 0.1, with both durations at the 0.11 constant.
            buffFromMedPhoenix = new BuffData();
            buffFromMedPhoenix.icons.Add(DataLoader.buff_icon_fire_dot);
            buffFromMedPhoenix.icon_descriptions.Add("Taking fire damage");
            buffFromMedPhoenix.dot_damage = 3.00f;
            buffFromMedPhoenix.dot_duration = 5.00f;
            buffFromMedPhoenix.buff_duration = 5.00f;
            buffFromMedPhoenix.unique_object_id = 237;
            MasterSpellObject.master_buff_list[buffFromMedPhoenix.unique_object_id] = buffFromMedPhoenix;

            buffFromMedPhoenix = new BuffData();
            buffFromMedPhoenix.icons.Add(DataLoader.buff_icon_fire_dot);
            buffFromMedPhoenix.icon_descriptions.Add("Taking fire damage");
            buffFromMedPhoenix.dot_damage = 0.10f;
            buffFromMedPhoenix.dot_duration = Enemy_Phoenix_Matriarch_SpellData.BUFFPLACER_BUFF_DURATION;
            buffFromMedPhoenix.buff_duration = Enemy_Phoenix_Matriarch_SpellData.BUFFPLACER_BUFF_DURATION;
            buffFromMedPhoenix.from_placer = true;
            buffFromMedPhoenix.unique_object_id = 236;
            MasterSpellObject.master_buff_list[buffFromMedPhoenix.unique_object_id] = buffFromMedPhoenix;

            // The spell is stored after its parts, but each store is an independent assignment, so
            // the order between tables does not matter.
            MasterSpellObject.master_spell_list[334] = spell;

            spell = new SpellData();
            // Magma Lazer, which the boss registers only in phase three, stores bullet 232 (size
            // 1, damage 6, speed 100, duration 2, can hit multiple times) and spell slot 335.
            spell.name = "Phoenix Matriarch Magma Lazer";
            spell.tags = SpellTags.Damage | SpellTags.Projectile;
            spell.targettingType = TargettingType.Projectile;
            spell.icon = DataLoader.spell_icon_magma_lazer;
            spell.base_global_cooldown = 0.10f;
            spell.base_cooldown = 2.00f;
            spell.discovered = false;
            spell.rune1 = Runes.none;
            spell.rune2 = Runes.none;
            spell.rune3 = Runes.none;
            spell.CreateInstance = delegate (Updatable owner, bool setup, int unique_id_override) { return new Objects.Spells.Spell_Phoenix_Matriarch_Magma_Lazer(owner, setup, unique_id_override); };

            bullet = new BulletData();
            bullet.base_damage = 6f;
            bullet.base_density = 1f;
            bullet.base_bullet_speed = 100;
            bullet.base_bullet_size = 1f;
            bullet.duration = 2.00f;
            bullet.can_hit_multiple_times = true;
            MasterSpellObject.master_bullet_list[232] = bullet;

            MasterSpellObject.master_spell_list[335] = spell;

            spell = new SpellData();
            // Firebrand Spree stores a short-lived bullet 233 (duration 0.7, speed 100, damage 3),
            // debuff 238 with dot_damage 10 over dot_duration 5, and spell slot 336.
            spell.name = "Phoenix Matriarch Firebrand Spree";
            spell.tags = SpellTags.Damage | SpellTags.Debuff | SpellTags.Projectile;
            spell.targettingType = TargettingType.Projectile;
            spell.icon = DataLoader.spell_icon_firebrand;
            spell.base_global_cooldown = 0.10f;
            spell.base_cooldown = 1.00f;
            spell.discovered = false;
            spell.rune1 = Runes.none;
            spell.rune2 = Runes.none;
            spell.rune3 = Runes.none;
            spell.CreateInstance = delegate (Updatable owner, bool setup, int unique_id_override) { return new Objects.Spells.Spell_Phoenix_Matriarch_Firebrand_Spree(owner, setup, unique_id_override); };

            bullet = new BulletData();
            bullet.base_damage = 3.00f;
            bullet.base_density = 1f;
            bullet.base_bullet_speed = 100;
            bullet.base_bullet_size = 0.3f;
            bullet.duration = 0.7f;
            MasterSpellObject.master_bullet_list[233] = bullet;

            buffFromMedPhoenix = new BuffData();
            buffFromMedPhoenix.buffType = BuffType.Debuff;
            buffFromMedPhoenix.icon_descriptions.Add("Taking fire damage over time");
            buffFromMedPhoenix.icons.Add(DataLoader.buff_icon_fire_dot);
            buffFromMedPhoenix.dot_damage = 10.00f;
            buffFromMedPhoenix.dot_duration = 5f;
            buffFromMedPhoenix.buff_duration = 5f;
            buffFromMedPhoenix.unique_object_id = 238;
            // Here the slot literal 238 repeats unique_object_id, as 239 does below, so both must
            // change together.
            MasterSpellObject.master_buff_list[238] = buffFromMedPhoenix;

            MasterSpellObject.master_spell_list[336] = spell;

            spell = new SpellData();
            // Blazing Dash targets Self with base_cooldown 5 and demo_cooldown 3. It stores
            // from_placer buff 239 and placer 54 with duration 1.5 and size 0.5.
            spell.name = "Phoenix Matriarch Blazing Dash";
            spell.tags = SpellTags.Buff | SpellTags.Zone | SpellTags.DoT ;
            spell.targettingType = TargettingType.Self;
            spell.icon = DataLoader.spell_icon_blazing_dash;
            spell.base_global_cooldown = 0.4f;
            spell.base_cooldown = 5f;
            spell.demo_cooldown = 3.00f;
            spell.discovered = false;
            spell.rune1 = Runes.none;
            spell.rune2 = Runes.none;
            spell.rune3 = Runes.none;
            spell.CreateInstance = delegate (Updatable owner, bool setup, int unique_id_override) { return new Objects.Spells.Spell_Phoenix_Matriarch_Blazing_Dash(owner, setup, unique_id_override); };

            buffFromMedPhoenix = new BuffData();
            buffFromMedPhoenix.buffType = BuffType.Debuff;
            buffFromMedPhoenix.icons.Add(DataLoader.buff_icon_water_dot);
            buffFromMedPhoenix.icon_descriptions.Add("Burns for 10 dam/sec");
            buffFromMedPhoenix.dot_damage = 1f;
            buffFromMedPhoenix.dot_duration = Enemy_Phoenix_Matriarch_SpellData.BUFFPLACER_BUFF_DURATION;
            buffFromMedPhoenix.from_placer = true;
            buffFromMedPhoenix.buff_duration = Enemy_Phoenix_Matriarch_SpellData.BUFFPLACER_BUFF_DURATION;
            buffFromMedPhoenix.unique_object_id = 239;
            MasterSpellObject.master_buff_list[239] = buffFromMedPhoenix;

            heatPlacer = new BuffPlacerData();
            heatPlacer.unique_object_id = 54;
            heatPlacer.duration = 1.50f;
            heatPlacer.size = 0.5f;
            heatPlacer.affects_allies = false;
            heatPlacer.affects_enemies = true;
            heatPlacer.affects_allies_bullets = false;
            heatPlacer.affects_enemies_bullets = false;
            heatPlacer.affects_destructibles = false;
            MasterSpellObject.master_buff_placer_list[54] = heatPlacer;

            MasterSpellObject.master_spell_list[337] = spell;

            spell = new SpellData();
            // Brimstone is ground-targeted with cast_range 15 and base_cooldown 10, and this
            // method stores no bullet, buff or placer for it.
            spell.name = "Phoenix Matriarch Brimstone";
            spell.tags = SpellTags.Damage | SpellTags.Utility;
            spell.targettingType = TargettingType.Ground;
            spell.icon = DataLoader.spell_icon_brimstone;
            spell.base_global_cooldown = 0.10f;
            spell.base_cooldown = 10f;
            spell.cast_range = 15f;
            spell.discovered = false;
            spell.rune1 = Runes.none;
            spell.rune2 = Runes.none;
            spell.rune3 = Runes.none;
            spell.CreateInstance = delegate (Updatable owner, bool setup, int unique_id_override) { return new Objects.Spells.Spell_Phoenix_Matriarch_Brimstone(owner, setup, unique_id_override); };
            MasterSpellObject.master_spell_list[338] = spell;

            spell = new SpellData();
            // Entry 339 is targeted Instant and its delegate creates
            // Spell_Phoenix_Matriarch_Hellfire_Enchantment_Trigger.
            spell.name = "Phoenix Matriarch Hellfire Enchantment Victim";
            spell.tags = SpellTags.Damage | SpellTags.Projectile | SpellTags.Utility;
            spell.targettingType = TargettingType.Instant;
            spell.icon = DataLoader.spell_icon_hellfire_enchantment;
            spell.base_global_cooldown = 0.20f;
            spell.base_cooldown = 5f;
            spell.discovered = false;
            spell.rune1 = Runes.none;
            spell.rune2 = Runes.none;
            spell.rune3 = Runes.none;
            spell.CreateInstance = delegate (Updatable owner, bool setup, int unique_id_override) { return new Objects.Spells.Spell_Phoenix_Matriarch_Hellfire_Enchantment_Trigger(owner, setup, unique_id_override); };
            MasterSpellObject.master_spell_list[339] = spell;

            // Bullet 234 is stored after spell 339, with speed 83, size 0.8 and damage 8.
            bullet = new BulletData();
            bullet.base_density = 1f;
            bullet.base_bullet_speed = 83f;
            bullet.base_bullet_size = 0.8f;
            bullet.base_damage = 8f;
            MasterSpellObject.master_bullet_list[234] = bullet;
            #endregion
        }
    }
}
