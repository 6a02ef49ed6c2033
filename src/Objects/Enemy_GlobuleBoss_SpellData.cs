/*
 * Fills the shared master tables with the Globule boss spells. For each spell it builds a
 * SpellData and, as needed, a BulletData, BuffData or BuffPlacerData, then stores each one at a
 * fixed index. The same local variables are reused, but each one gets a fresh object before the
 * next entry is built, so no entry is changed after it is stored. LoadSpellData must run before
 * anything reads these indexes; for example, the Ice Trail placer constructor asks for placer 56.
 * Each CreateInstance lambda lets callers build a live spell object from its stored data.
 */
using System.Collections.Generic;

namespace Runers.Objects {
    class Enemy_GlobuleBoss_SpellData {
        /// <summary>
        /// Shared by buffs 246 and 247, the two buffs marked from_placer. The placer reapplies them
        /// for as long as contact lasts, so this very short duration makes them lapse soon after
        /// contact ends.
        /// </summary>
        public const float BUFFPLACER_BUFF_DURATION = .11f;

        public static void LoadSpellData() {
            Utilities.SpellData current_spell = new Utilities.SpellData();
            current_spell.name = "Globule Droplet";
            current_spell.tags = Utilities.Enums.SpellTags.Damage | Utilities.Enums.SpellTags.AoE | Utilities.Enums.SpellTags.Projectile;
            current_spell.targettingType = Utilities.Enums.TargettingType.Projectile;
            current_spell.icon = Utilities.DataLoader.spell_icon_droplet;
            current_spell.base_global_cooldown = .2f;
            current_spell.base_cooldown = .4f;
            current_spell.discovered = false;
            current_spell.rune1 = Utilities.Enums.Runes.none;
            current_spell.rune2 = Utilities.Enums.Runes.none;
            current_spell.rune3 = Utilities.Enums.Runes.none;
            // Passes the owner, the setup flag and the id override unchanged to the spell
            // constructor.
            current_spell.CreateInstance = ((Updatable owner, bool setup, int unique_id_override) => { return new Spells.Spell_GlobuleBoss_Droplet(owner, setup, unique_id_override); });

            Utilities.BulletData current_bullet = new Utilities.BulletData();
            current_bullet.base_damage = 3;
            current_bullet.base_density = 1;
            current_bullet.base_bullet_speed = 100;
            current_bullet.duration = .6f;
            current_bullet.can_hit_multiple_times = true;
            // The bullet and the spell go into separate tables at different indexes (251 and 356).
            // This method only stores them and does not link one to the other.
            MasterSpellObject.master_bullet_list[251] = current_bullet;
            MasterSpellObject.master_spell_list[356] = current_spell;


            current_spell = new Utilities.SpellData();
            current_spell.name = "Globule Splash";
            current_spell.tags = Utilities.Enums.SpellTags.Damage | Utilities.Enums.SpellTags.Projectile;
            // Unlike the other projectile spells here, Splash targets a world position.
            current_spell.targettingType = Utilities.Enums.TargettingType.World;
            current_spell.icon = Utilities.DataLoader.spell_icon_splash;
            current_spell.base_global_cooldown = .35f;
            current_spell.base_cooldown = .8f;
            current_spell.discovered = false;
            current_spell.rune1 = Utilities.Enums.Runes.none;
            current_spell.rune2 = Utilities.Enums.Runes.none;
            current_spell.rune3 = Utilities.Enums.Runes.none;
            current_spell.CreateInstance = ((Updatable owner, bool setup, int unique_id_override) => { return new Spells.Spell_GlobuleBoss_Splash(owner, setup, unique_id_override); });

            // No damage or duration is assigned, so those fields keep whatever a new BulletData
            // starts with.
            current_bullet = new Utilities.BulletData();
            current_bullet.base_density = 1;
            current_bullet.base_bullet_speed = 83;
            current_bullet.base_bullet_size = .3f;
            MasterSpellObject.master_bullet_list[252] = current_bullet;
            MasterSpellObject.master_spell_list[357] = current_spell;


            current_spell = new Utilities.SpellData();
            current_spell.name = "Globule Icebolt";
            current_spell.tags = Utilities.Enums.SpellTags.Damage | Utilities.Enums.SpellTags.Debuff | Utilities.Enums.SpellTags.Zone | Utilities.Enums.SpellTags.Projectile;
            current_spell.targettingType = Utilities.Enums.TargettingType.Projectile;
            current_spell.icon = Utilities.DataLoader.spell_icon_icebolt;
            current_spell.base_global_cooldown = .4f;
            current_spell.base_cooldown = 1;
            current_spell.discovered = false;
            current_spell.rune1 = Utilities.Enums.Runes.none;
            current_spell.rune2 = Utilities.Enums.Runes.none;
            current_spell.rune3 = Utilities.Enums.Runes.none;
            current_spell.CreateInstance = ((Updatable owner, bool setup, int unique_id_override) => { return new Spells.Spell_GlobuleBoss_Icebolt(owner, setup, unique_id_override); });

            // Icebolt fills four tables: bullet 253, buff 246, placer 55 and spell 358.
            current_bullet = new Utilities.BulletData();
            current_bullet.base_damage = 5;
            current_bullet.base_density = 1;
            current_bullet.base_bullet_speed = 100;
            current_bullet.base_bullet_size = .3f;
            current_bullet.duration = 2;
            MasterSpellObject.master_bullet_list[253] = current_bullet;

            Utilities.BuffData current_buff = new Utilities.BuffData();
            current_buff.buffType = Utilities.Enums.BuffType.Debuff;
            current_buff.icons.Add(Utilities.DataLoader.buff_icon_movespeed_decrease);
            // The description list is replaced with a new one before adding. The icons list, and
            // the description list at buff 248, are used as BuffData provides them.
            current_buff.icon_descriptions = new List<string>();
            current_buff.icon_descriptions.Add("Slows movement by 30%");
            // Movement is multiplied by this factor, so 0.7 matches the 30 percent slow named in
            // the description.
            current_buff.move_speed = .7f;
            current_buff.from_placer = true;
            current_buff.buff_duration = BUFFPLACER_BUFF_DURATION;
            // The unique_object_id is kept equal to the table index; renumber both together.
            current_buff.unique_object_id = 246;
            MasterSpellObject.master_buff_list[246] = current_buff;

            Utilities.BuffPlacerData current_placer = new Utilities.BuffPlacerData();
            current_placer.unique_object_id = 55;
            current_placer.duration = 3f;
            current_placer.size = .3f;
            // Of the five target flags, only enemies are affected.
            current_placer.affects_allies = false;
            current_placer.affects_enemies = true;
            current_placer.affects_allies_bullets = false;
            current_placer.affects_enemies_bullets = false;
            current_placer.affects_destructibles = false;
            MasterSpellObject.master_buff_placer_list[55] = current_placer;
            MasterSpellObject.master_spell_list[358] = current_spell;


            current_spell = new Utilities.SpellData();
            current_spell.name = "Globule Ice Trail";
            // Ice Trail has no Damage or Projectile tag and no bullet entry. It uses only buff 247
            // and placer 56.
            current_spell.tags = Utilities.Enums.SpellTags.Debuff | Utilities.Enums.SpellTags.Zone;
            current_spell.targettingType = Utilities.Enums.TargettingType.Self;
            current_spell.icon = Utilities.DataLoader.spell_icon_ice_trail;
            current_spell.base_global_cooldown = .4f;
            current_spell.base_cooldown = 15;
            // Ice Trail is the only spell in this method with a demo_cooldown, 3 seconds against
            // its base of 15.
            current_spell.demo_cooldown = 3;
            current_spell.discovered = false;
            current_spell.rune1 = Utilities.Enums.Runes.none;
            current_spell.rune2 = Utilities.Enums.Runes.none;
            current_spell.rune3 = Utilities.Enums.Runes.none;
            current_spell.CreateInstance = ((Updatable owner, bool setup, int unique_id_override) => { return new Spells.Spell_GlobuleBoss_IceTrail(owner, setup, unique_id_override); });

            // Buff 247 sets no stat factor, icon or description. Only its type, placer origin,
            // duration and id are filled in.
            current_buff = new Utilities.BuffData();
            current_buff.buffType = Utilities.Enums.BuffType.Debuff;
            current_buff.from_placer = true;
            current_buff.buff_duration = BUFFPLACER_BUFF_DURATION;
            current_buff.unique_object_id = 247;
            MasterSpellObject.master_buff_list[247] = current_buff;

            current_placer = new Utilities.BuffPlacerData();
            current_placer.unique_object_id = 56;
            // Placer 56 lasts 2.5 seconds with size 0.5, larger than the Icebolt placer's 0.3.
            current_placer.duration = 2.5f;
            current_placer.size = .5f;
            current_placer.affects_allies = false;
            current_placer.affects_enemies = true;
            current_placer.affects_allies_bullets = false;
            current_placer.affects_enemies_bullets = false;
            current_placer.affects_destructibles = false;
            MasterSpellObject.master_buff_placer_list[56] = current_placer;
            MasterSpellObject.master_spell_list[359] = current_spell;


            current_spell = new Utilities.SpellData();
            current_spell.name = "Globule Hail";
            current_spell.tags = Utilities.Enums.SpellTags.Damage | Utilities.Enums.SpellTags.Projectile;
            current_spell.targettingType = Utilities.Enums.TargettingType.Projectile;
            current_spell.icon = Utilities.DataLoader.spell_icon_hail;
            current_spell.base_global_cooldown = .35f;
            current_spell.base_cooldown = 1;
            current_spell.discovered = false;
            current_spell.rune1 = Utilities.Enums.Runes.none;
            current_spell.rune2 = Utilities.Enums.Runes.none;
            current_spell.rune3 = Utilities.Enums.Runes.none;
            current_spell.CreateInstance = ((Updatable owner, bool setup, int unique_id_override) => { return new Spells.Spell_GlobuleBoss_Hail(owner, setup, unique_id_override); });

            current_bullet = new Utilities.BulletData();
            current_bullet.base_damage = 8;
            current_bullet.base_density = 2;
            current_bullet.base_bullet_speed = 110;
            current_bullet.base_bullet_size = .8f;
            current_bullet.duration = 1.2f;
            MasterSpellObject.master_bullet_list[254] = current_bullet;
            MasterSpellObject.master_spell_list[360] = current_spell;


            current_spell = new Utilities.SpellData();
            current_spell.name = "Globule Waterfall";
            current_spell.tags = Utilities.Enums.SpellTags.Damage | Utilities.Enums.SpellTags.Projectile;
            current_spell.targettingType = Utilities.Enums.TargettingType.Projectile;
            current_spell.icon = Utilities.DataLoader.spell_icon_waterfall;
            current_spell.base_global_cooldown = .3f;
            current_spell.base_cooldown = .8f;
            current_spell.discovered = false;
            current_spell.rune1 = Utilities.Enums.Runes.none;
            current_spell.rune2 = Utilities.Enums.Runes.none;
            current_spell.rune3 = Utilities.Enums.Runes.none;
            current_spell.CreateInstance = ((Updatable owner, bool setup, int unique_id_override) => { return new Spells.Spell_GlobuleBoss_Waterfall(owner, setup, unique_id_override); });

            current_bullet = new Utilities.BulletData();
            current_bullet.base_density = 1;
            current_bullet.base_bullet_speed = 133;
            current_bullet.base_bullet_size = .3f;
            current_bullet.duration = 1.2f;
            current_bullet.base_damage = 5;
            current_bullet.can_hit_multiple_times = true;
            MasterSpellObject.master_bullet_list[255] = current_bullet;

            // Each rune entry has two functions of the rune level rl, and here both give the same
            // value. For Water, rl 0 gives 4 and rl 10 gives 7. For Mind, rl 0 gives 50 and rl 10
            // gives 0, and the value turns negative above 10, for example -5 at rl 11.
            current_spell.component_data.Add(new Utilities.SpellData.ComponentData(Utilities.Enums.Runes.Water, (rl) => 4 + .3f * rl, (rl) => 4 + .3f * rl));
            current_spell.component_data.Add(new Utilities.SpellData.ComponentData(Utilities.Enums.Runes.Mind, (rl) => 50 - 5 * rl, (rl) => 50 - 5 * rl));
            MasterSpellObject.master_spell_list[361] = current_spell;


            current_spell = new Utilities.SpellData();
            current_spell.name = "Globule Bubble";
            current_spell.tags = Utilities.Enums.SpellTags.Damage | Utilities.Enums.SpellTags.Projectile;
            current_spell.targettingType = Utilities.Enums.TargettingType.Projectile;
            current_spell.icon = Utilities.DataLoader.spell_icon_bubble;
            current_spell.base_global_cooldown = .3f;
            current_spell.base_cooldown = .8f;
            current_spell.discovered = false;
            current_spell.rune1 = Utilities.Enums.Runes.none;
            current_spell.rune2 = Utilities.Enums.Runes.none;
            current_spell.rune3 = Utilities.Enums.Runes.none;
            current_spell.CreateInstance = ((Updatable owner, bool setup, int unique_id_override) => { return new Spells.Spell_GlobuleBoss_Bubble(owner, setup, unique_id_override); });

            // Bubble sets no base_density, unlike the other bullets here.
            current_bullet = new Utilities.BulletData();
            current_bullet.base_bullet_speed = 60;
            current_bullet.base_bullet_size = .3f;
            current_bullet.duration = 2;
            current_bullet.base_damage = 4.5f;
            MasterSpellObject.master_bullet_list[256] = current_bullet;
            MasterSpellObject.master_spell_list[362] = current_spell;


            current_spell = new Utilities.SpellData();
            current_spell.name = "Globule Biting Echoes";
            // This is the only spell in this method tagged Ultimate.
            current_spell.tags = Utilities.Enums.SpellTags.Damage | Utilities.Enums.SpellTags.Ultimate | Utilities.Enums.SpellTags.Projectile;
            current_spell.targettingType = Utilities.Enums.TargettingType.Projectile;
            current_spell.icon = Utilities.DataLoader.spell_icon_biting_echoes;
            current_spell.base_global_cooldown = .5f;
            current_spell.base_cooldown = 1;
            current_spell.discovered = false;
            current_spell.rune1 = Utilities.Enums.Runes.none;
            current_spell.rune2 = Utilities.Enums.Runes.none;
            current_spell.rune3 = Utilities.Enums.Runes.none;
            current_spell.CreateInstance = ((Updatable owner, bool setup, int unique_id_override) => { return new Spells.Spell_GlobuleBoss_BitingEchoes(owner, setup, unique_id_override); });

            current_bullet = new Utilities.BulletData();
            current_bullet.base_damage = 5;
            current_bullet.base_density = 1;
            current_bullet.base_bullet_speed = 80;
            current_bullet.base_bullet_size = 1;
            current_bullet.duration = 5;
            current_bullet.can_hit_multiple_times = true;
            MasterSpellObject.master_bullet_list[257] = current_bullet;
            MasterSpellObject.master_spell_list[363] = current_spell;

            // Buff 248 is stored after spell 363 and is not from a placer. It lasts a fixed 15
            // seconds instead of using BUFFPLACER_BUFF_DURATION.
            current_buff = new Utilities.BuffData();
            current_buff.buffType = Utilities.Enums.BuffType.Debuff;
            current_buff.icons.Add(Utilities.DataLoader.buff_icon_movespeed_decrease);
            current_buff.icon_descriptions.Add("Slows movement by 10%");
            // Movement is scaled by 0.9, which matches the 10 percent slow in the description.
            current_buff.move_speed = .9f;
            current_buff.buff_duration = 15;
            current_buff.unique_object_id = 248;
            MasterSpellObject.master_buff_list[248] = current_buff;
        }
    }
}
