/*
 * Registers the air boss's spell definitions in the static MasterSpellObject tables, each under a
 * fixed index, along with the bullet, buff placer and buff records they use. Each block builds a
 * fresh SpellData, sets its tags, targeting and cooldowns, and gives it a CreateInstance factory
 * that builds the matching Spell_AirBoss1_* object. The block then stores any companion records
 * and finally puts the spell in master_spell_list. These entries exist only after LoadSpellData
 * has run.
 */
using UberLibrary;
using FarseerPhysics.Dynamics;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Krypton.Lights;

using Runers.Utilities;
using static Runers.Utilities.Enums;
using Runers.Objects;
using Runers.Objects.Spells;
using Runers.ScreenSystem;

namespace Runers.Objects
{
    class Enemy_AirBoss1_SpellData
    {
        /// <summary>
        /// Used for both buff_duration and dot_duration of the whirlpool debuff, so its
        /// damage-over-time window ends with the buff itself, 0.11 seconds after it was last
        /// applied.
        /// </summary>
        public const float BUFFPLACER_BUFF_DURATION = 0.11f;

        public static void LoadSpellData()
        {
            // This one variable is reused for every spell, but each block assigns a new SpellData
            // first, so entries already stored in master_spell_list are never changed by later
            // blocks.
            SpellData spelldata = new SpellData();

            spelldata.name = "AirBoss1 Powerbolt";
            spelldata.tags = SpellTags.Damage | SpellTags.Beam;
            spelldata.targettingType = TargettingType.Projectile;
            spelldata.base_global_cooldown = 0.5f;
            spelldata.base_cooldown = 1f;
            
            // Stores only a factory; the spell object is built later, when something calls
            // CreateInstance with an owner, the setup flag and an id override.
            spelldata.CreateInstance = (Updatable owner, bool setup, int unique_id_override) => new Spell_AirBoss1_Powerbolt(owner, setup, unique_id_override);

            // effect as bullet
            BulletData bulletdata = new BulletData();
            bulletdata.base_damage = 8;
            bulletdata.base_knockback = 0.3f;
            bulletdata.base_bullet_size = 0.3f;
            bulletdata.range = 100;
            bulletdata.can_hit_multiple_times = true;
            // Powerbolt's bullet goes in slot 339, separate from its spell slot 422; the bullet
            // can damage the same target more than once.
            MasterSpellObject.master_bullet_list[339] = bulletdata;

            MasterSpellObject.master_spell_list[422] = spelldata;

            spelldata = new SpellData();
            spelldata.name = "Clouds";
            spelldata.tags = SpellTags.Zone | SpellTags.Utility;
            spelldata.targettingType = TargettingType.World;
            spelldata.base_global_cooldown = 0.1f;
            spelldata.base_cooldown = 15;
            // demo_cooldown is set separately, so this spell has a 4 second cooldown in demo use
            // and 15 otherwise.
            spelldata.demo_cooldown = 4;
            spelldata.CreateInstance = (Updatable owner, bool setup, int unique_id_override) => new Spell_AirBoss1_Clouds(owner, setup, unique_id_override);

            // First assigned in the whirlpool block below; the Clouds block uses a placer and a
            // bullet but no buff.
            BuffData databuff;

            // placer
            BuffPlacerData placerdata = new BuffPlacerData();
            // int.MaxValue turns into a float of about 2.1 billion, so this placer's duration does
            // not run out during play.
            placerdata.duration = int.MaxValue;
            placerdata.size = 1.6f;
            placerdata.affects_allies = false;
            placerdata.affects_enemies = true;
            placerdata.affects_allies_bullets = false;
            placerdata.affects_enemies_bullets = false;
            placerdata.affects_destructibles = false;
            // The placer's own id is used as its table key, so the id and the index always match;
            // change them together.
            placerdata.unique_object_id = 69;
            MasterSpellObject.master_buff_placer_list[placerdata.unique_object_id] = placerdata;

            // bullet (cloud)
            bulletdata = new BulletData();
            bulletdata.base_damage = 0.5f;
            // Only the damage is set, so the cloud bullet keeps every other BulletData default.
            MasterSpellObject.master_bullet_list[342] = bulletdata;

            MasterSpellObject.master_spell_list[425] = spelldata;

            spelldata = new SpellData();
            spelldata.name = GameText.SpellKarinsWhirlpoolName;
            spelldata.tags = SpellTags.Damage | SpellTags.Zone | SpellTags.Utility;
            spelldata.targettingType = TargettingType.Ground;
            spelldata.base_global_cooldown = 0.1f;
            spelldata.base_cooldown = 15;
            spelldata.demo_cooldown = 4;
            spelldata.CreateInstance = (Updatable owner, bool setup, int unique_id_override) => new Spell_AirBoss1_Airpool(owner, setup, unique_id_override);

            // placer
            placerdata = new BuffPlacerData();
            placerdata.duration = 8.5f;
            placerdata.size = 8f;
            placerdata.affects_allies = true;
            placerdata.affects_enemies = true;
            placerdata.affects_allies_bullets = false;
            placerdata.affects_enemies_bullets = false;
            placerdata.affects_destructibles = false;
            placerdata.unique_object_id = 68;
            // The whirlpool placer is 8 units across and lasts 8.5, and it affects both allies and
            // enemies, unlike the Clouds placer.
            MasterSpellObject.master_buff_placer_list[placerdata.unique_object_id] = placerdata;

            // buff on player
            databuff = new BuffData();
            databuff.buffType = BuffType.Debuff;
            databuff.buff_duration = BUFFPLACER_BUFF_DURATION;
            databuff.dot_duration = BUFFPLACER_BUFF_DURATION;
            databuff.dot_damage = 0.07f;
            // Marks the debuff as one applied by a buff placer rather than by a bullet.
            databuff.from_placer = true;
            databuff.unique_object_id = 319;
  
            MasterSpellObject.master_buff_list[databuff.unique_object_id] = databuff;

            MasterSpellObject.master_spell_list[424] = spelldata;

            spelldata = new SpellData();
            spelldata.name = GameText.StringPoison;
            spelldata.tags = SpellTags.Damage | SpellTags.AoE | SpellTags.DoT;
            // Self targeting: the poison cloud is cast at the caster's own position.
            spelldata.targettingType = TargettingType.Self;
            spelldata.base_global_cooldown = 0.1f;
            spelldata.base_cooldown = 2.8f;
            spelldata.CreateInstance = (Updatable owner, bool setup, int unique_id_override) => new Spell_AirBoss1_PoisonCloud(owner, setup, unique_id_override);

            // give it a bullet
            bulletdata = new BulletData();
            bulletdata.base_damage = 3f;
            bulletdata.base_knockback = 1f;
            bulletdata.base_bullet_size = 0.3f;
            bulletdata.duration = 5;
            bulletdata.can_hit_multiple_times = true; // <- for DOT
            MasterSpellObject.master_bullet_list[340] = bulletdata;

            // off-bullet buff for DoTs
            databuff = new BuffData();
            databuff.buffType = BuffType.Debuff;
            databuff.buff_duration = 3;
            databuff.dot_duration = 3;
            databuff.dot_damage = 4;
            databuff.unique_object_id = 318;
            // unique is set on the DoT buff, unlike the whirlpool debuff.
            databuff.unique = true;
            // The key is written as a literal, so it must be kept equal to unique_object_id on the
            // line above.
            MasterSpellObject.master_buff_list[318] = databuff;

            MasterSpellObject.master_spell_list[423] = spelldata;

            spelldata = new SpellData();
            spelldata.name = "Flow";
            spelldata.tags = SpellTags.Utility | SpellTags.Global;
            spelldata.targettingType = TargettingType.Projectile;
            spelldata.icon = DataLoader.spell_icon_flow;
            // Flow sets no cooldowns here, so its cooldowns are the SpellData defaults.
            spelldata.CreateInstance = (Updatable owner, bool setup, int unique_id_override) => new Spell_AirBoss1_Flow(owner, setup, unique_id_override);

            MasterSpellObject.master_spell_list[427] = spelldata;

            spelldata = new SpellData();
            spelldata.name = "Flame Cloud";
            spelldata.tags = SpellTags.Utility | SpellTags.Global;
            spelldata.targettingType = TargettingType.Projectile;
            // Flame Cloud copies Flow's tags, targeting and icon, and also sets no cooldowns or
            // companion records.
            spelldata.icon = DataLoader.spell_icon_flow;
            spelldata.CreateInstance = (Updatable owner, bool setup, int unique_id_override) => new Spell_AirBoss1_FlameCloud(owner, setup, unique_id_override);

            MasterSpellObject.master_spell_list[428] = spelldata;
        }
    }
}
