/*
 * Fills the shared master lists with the data for the Ancient Laboratory enemy spells. Each region
 * builds a fresh SpellData with a name, tags, targeting type, icon, cooldowns, undiscovered state,
 * three empty rune slots and a factory delegate. It pairs the spell with a BulletData, or, for
 * Paralyze, a BuffData, and stores both at fixed indices. The spell and buff classes read those
 * indices back, for example Spell_Ancient_Laboratory_Elemental_Mine calls base(344) and the
 * Paralyze buff reads buff slot 240. So LoadSpellData has to run before any of those objects are
 * built.
 */
using System;
using Microsoft.Xna.Framework;

using Runers.Utilities;
using static Runers.Utilities.Enums;
using Runers.Objects.Buffs;
using FarseerPhysics.Dynamics;
using Runers.Objects.Spells;

namespace Runers.Objects
{
    class Enemy_Ancient_Laboratory_SpellData
    {
        public const float BUFFPLACER_BUFF_DURATION = .11f;

        public static void LoadSpellData()
        {
            // The same variable is reused across regions, but each region assigns a new instance
            // first. If one instance were reused, several list slots would point to one object and
            // later settings would overwrite earlier spells.
            SpellData genericspell = new SpellData();

            #region BasicShot1

            genericspell.name = "Ancient Laboratory Shock Devil";
            genericspell.tags = SpellTags.Damage | SpellTags.Beam;
            genericspell.targettingType = TargettingType.World;
            genericspell.icon = DataLoader.spell_icon_shock_devil;
            genericspell.base_global_cooldown = .1f;
            genericspell.base_cooldown = 1f;
            genericspell.discovered = false;
            genericspell.rune1 = Runes.none;
            genericspell.rune2 = Runes.none;
            genericspell.rune3 = Runes.none;
            // The factory passes owner, setup flag and id override straight into a new spell
            // object, so each cast source gets its own instance.
            genericspell.CreateInstance = new SpellData.CreateSpellInstanceFunction(delegate(Updatable owner, bool setup, int unique_id_override)
            {
                return new Spells.Spell_Ancient_Laboratory_Shock_Devil(owner, setup, unique_id_override);
            });

            // Shock Devil bullet: speed 70, lifetime 5, and duration_is_independant set, which
            // none of the other bullets here set.
            BulletData genericbullet = new BulletData();
            genericbullet.base_damage = 4f;
            genericbullet.base_density = .2f;
            genericbullet.base_bullet_speed = 70f;
            genericbullet.base_bullet_size = .3f;
            genericbullet.duration = 5f;
            genericbullet.duration_is_independant = true;

            // Slot pairing for this region: bullet 237 goes with spell 342. The regions write
            // distinct indices, so their order does not matter.
            MasterSpellObject.master_bullet_list[237] = genericbullet;
            MasterSpellObject.master_spell_list[342] = genericspell;

            #endregion

            #region BasicShot2
            
            // Fresh instance so that slot 342 keeps the Shock Devil data.
            genericspell = new SpellData();
            genericspell.name = "Ancient Laboratory Violent Storm";
            genericspell.tags = SpellTags.Damage | SpellTags.Beam;
            genericspell.targettingType = TargettingType.Projectile;
            genericspell.icon = DataLoader.spell_icon_violent_storm;
            genericspell.base_global_cooldown = .1f;
            genericspell.base_cooldown = 4f;
            genericspell.discovered = false;
            genericspell.rune1 = Runes.none;
            genericspell.rune2 = Runes.none;
            genericspell.rune3 = Runes.none;
            genericspell.CreateInstance = new SpellData.CreateSpellInstanceFunction(delegate(Updatable owner, bool setup, int unique_id_override)
            {
                return new Spells.Spell_Ancient_Laboratory_Violent_Storm(owner, setup, unique_id_override);
            });

            // No speed or duration is set here, so those fields keep whatever BulletData starts
            // with. Range is 4.
            genericbullet = new BulletData();
            genericbullet.base_damage = 4f;
            genericbullet.base_density = .3f;
            genericbullet.base_bullet_size = .3f;
            genericbullet.range = 4f;

            // Bullet 238 pairs with spell 343.
            MasterSpellObject.master_bullet_list[238] = genericbullet;
            MasterSpellObject.master_spell_list[343] = genericspell;

            #endregion

            #region BasicAoE1

            genericspell = new SpellData();
            genericspell.name = "Ancient Laboratory Shock Array";
            genericspell.tags = SpellTags.Damage | SpellTags.Beam;
            genericspell.targettingType = TargettingType.World;
            genericspell.icon = DataLoader.spell_icon_shock_array;
            genericspell.base_global_cooldown = .1f;
            genericspell.base_cooldown = 1f;
            genericspell.discovered = false;
            genericspell.rune1 = Runes.none;
            genericspell.rune2 = Runes.none;
            genericspell.rune3 = Runes.none;
            genericspell.CreateInstance = new SpellData.CreateSpellInstanceFunction(delegate(Updatable owner, bool setup, int unique_id_override)
            {
                return new Spells.Spell_Ancient_Laboratory_Shock_Array(owner, setup, unique_id_override);
            });

            // Shock Array bullet: same damage, density and size as Violent Storm, with a shorter
            // range of 2.3.
            genericbullet = new BulletData();
            genericbullet.base_damage = 4f;
            genericbullet.base_density = .3f;
            genericbullet.base_bullet_size = .3f;
            genericbullet.range = 2.3f;

            // Bullet 236 pairs with spell 341. The indices run lower than the region order, which
            // has no effect because each slot is set directly.
            MasterSpellObject.master_bullet_list[236] = genericbullet;
            MasterSpellObject.master_spell_list[341] = genericspell;

            #endregion

            #region BasicAoE2

            genericspell = new SpellData();
            // This entry's name lacks the "Ancient Laboratory" prefix that the other entries use.
            genericspell.name = "Powerbolt";
            genericspell.tags = SpellTags.Damage | SpellTags.Beam;
            genericspell.targettingType = TargettingType.Projectile;
            genericspell.icon = DataLoader.spell_icon_powerbolt;
            genericspell.base_global_cooldown = .5f;
            genericspell.base_cooldown = 1f;
            genericspell.discovered = false;
            genericspell.rune1 = Runes.none;
            genericspell.rune2 = Runes.none;
            genericspell.rune3 = Runes.none;
            genericspell.CreateInstance = new SpellData.CreateSpellInstanceFunction(delegate(Updatable owner, bool setup, int unique_id_override)
            {
                return new Spells.Spell_Ancient_Laboratory_Powerbolt(owner, setup, unique_id_override);
            });

            genericbullet = new BulletData();
            // Powerbolt hits for 25, the largest damage in this loader, has range 100, and may hit
            // the same target more than once.
            genericbullet.base_damage = 25;
            genericbullet.base_density = .3f;
            genericbullet.base_bullet_size = .3f;
            genericbullet.range = 100f;
            genericbullet.can_hit_multiple_times = true;

            // Bullet 235 pairs with spell 340.
            MasterSpellObject.master_bullet_list[235] = genericbullet;
            MasterSpellObject.master_spell_list[340] = genericspell;

            #endregion

            #region Elemental Mine

            genericspell = new SpellData();
            genericspell.name = "Ancient Laboratory Elemental Mine";
            genericspell.tags = SpellTags.Damage;
            genericspell.targettingType = TargettingType.Ground;
            genericspell.icon = DataLoader.spell_icon_elemental_mine;
            genericspell.base_global_cooldown = .1f;
            genericspell.base_cooldown = 15f;
            genericspell.discovered = false;
            // The cast range of 9 matches the mine bullet's range of 9 below.
            genericspell.cast_range = 9f;
            genericspell.rune1 = Runes.none;
            genericspell.rune2 = Runes.none;
            genericspell.rune3 = Runes.none;
            genericspell.CreateInstance = new SpellData.CreateSpellInstanceFunction(delegate(Updatable owner, bool setup, int unique_id_override)
            {
                return new Spells.Spell_Ancient_Laboratory_Elemental_Mine(owner, setup, unique_id_override);
            });

            // The mine has zero speed and zero density and lasts 300. It deals 15 per hit and can
            // hit repeatedly.
            genericbullet = new BulletData();
            genericbullet.base_damage = 15;
            genericbullet.base_density = 0;
            genericbullet.base_bullet_speed = 0;
            genericbullet.base_bullet_size = .5f;
            genericbullet.duration = 300f;
            genericbullet.range = 9;
            genericbullet.can_hit_multiple_times = true;

            // Bullet 239 pairs with spell 344, the index Spell_Ancient_Laboratory_Elemental_Mine
            // passes to its base constructor.
            MasterSpellObject.master_bullet_list[239] = genericbullet;
            MasterSpellObject.master_spell_list[344] = genericspell;
            
            #endregion

            #region Knarktson's Shockjab

            genericspell = new SpellData();
            genericspell.name = "Ancient Laboratory Knarkson's Shock Jabs";
            // No targettingType is assigned, so this spell keeps the SpellData default.
            genericspell.tags = SpellTags.Damage | SpellTags.Beam;
            genericspell.icon = DataLoader.spell_icon_knarksons_shock_jabs;
            genericspell.base_global_cooldown = .1f;
            genericspell.base_cooldown = 2f;
            genericspell.discovered = false;
            genericspell.rune1 = Runes.none;
            genericspell.rune2 = Runes.none;
            genericspell.rune3 = Runes.none;
            genericspell.CreateInstance = new SpellData.CreateSpellInstanceFunction(delegate(Updatable owner, bool setup, int unique_id_override)
            {
                return new Spells.Spell_Ancient_Laboratory_Knarksons_Shock_Jabs(owner, setup, unique_id_override);
            });

            genericbullet = new BulletData();
            genericbullet.base_damage = 2f;
            // Density 200 is a thousand times the .2 used by other bullets here, which makes these
            // shots very heavy physics bodies.
            genericbullet.base_density = 200f;
            genericbullet.base_bullet_size = .1f;
            genericbullet.range = 7f;
            genericbullet.base_bullet_speed = 40f;
            genericbullet.duration = 3f;
            genericbullet.can_hit_multiple_times = true;

            // Bullet slot 240 is in master_bullet_list and is separate from buff slot 240 in
            // master_buff_list used by Paralyze.
            MasterSpellObject.master_bullet_list[240] = genericbullet;
            MasterSpellObject.master_spell_list[345] = genericspell;
            
            #endregion

            #region Cataclysm

            genericspell = new SpellData();
            genericspell.name = "Ancient Laboratory Cataclysm";
            // Global and individual cooldown are both .5, so the spell is never held back longer
            // than its global cooldown.
            genericspell.tags = SpellTags.Damage | SpellTags.Instant;
            genericspell.targettingType = TargettingType.World;
            genericspell.icon = DataLoader.spell_icon_cataclysm;
            genericspell.base_global_cooldown = .5f;
            genericspell.base_cooldown = .5f;
            genericspell.discovered = false;
            genericspell.rune1 = Runes.none;
            genericspell.rune2 = Runes.none;
            genericspell.rune3 = Runes.none;
            genericspell.CreateInstance = new SpellData.CreateSpellInstanceFunction(delegate(Updatable owner, bool setup, int unique_id_override)
            {
                return new Spells.Spell_Ancient_Laboratory_Cataclysm(owner, setup, unique_id_override);
            });

            // Cataclysm bullet: size 2.3, the largest here, a short .5 lifetime, and repeated hits
            // allowed.
            genericbullet = new BulletData();
            genericbullet.base_damage = 3.5f;
            genericbullet.base_bullet_size = 2.3f;
            genericbullet.duration = .5f;
            genericbullet.base_density = .2f;
            genericbullet.can_hit_multiple_times = true;

            MasterSpellObject.master_bullet_list[241] = genericbullet;
            MasterSpellObject.master_spell_list[346] = genericspell;

            #endregion

            #region Paralyze
            genericspell = new SpellData();
            genericspell.name = "Ancient Laboratory Paralyze";
            genericspell.tags = SpellTags.Utility;
            // Paralyze is the only entry that registers a BuffData instead of a BulletData.
            genericspell.targettingType = TargettingType.Instant;
            genericspell.icon = DataLoader.spell_icon_paralyze;
            genericspell.base_global_cooldown = .1f;
            genericspell.base_cooldown = 40;
            genericspell.discovered = false;
            genericspell.rune1 = Runes.none;
            genericspell.rune2 = Runes.none;
            genericspell.rune3 = Runes.none;
            genericspell.CreateInstance = new SpellData.CreateSpellInstanceFunction(delegate(Updatable owner, bool setup, int unique_id_override)
            {
                return new Spells.Spell_Ancient_Laboratory_Paralyze(owner, setup, unique_id_override);
            });

            // A unique three-second Stun. unique_object_id is set to 110, and
            // Spell_Ancient_Laboratory_Paralyze_Buff reads this whole record from slot 240.
            BuffData genericbuff = new BuffData();
            genericbuff.buff_duration = 3f;
            genericbuff.unique = true;
            genericbuff.status_effects = Buff.BuffStatus.Stun;
            genericbuff.unique_object_id = 110;

            MasterSpellObject.master_buff_list[240] = genericbuff;
            MasterSpellObject.master_spell_list[347] = genericspell;
            #endregion

            #region Crystal Shards
            genericspell = new SpellData();
            genericspell.name = "Ancient Laboratory Crystal Shards";
            genericspell.tags = SpellTags.Damage | SpellTags.AoE | SpellTags.Projectile;
            genericspell.targettingType = TargettingType.Projectile;
            genericspell.icon = DataLoader.spell_icon_crystal_shards;
            genericspell.base_global_cooldown = .2f;
            genericspell.base_cooldown = 2f;
            genericspell.discovered = false;
            genericspell.rune1 = Runes.none;
            genericspell.rune2 = Runes.none;
            genericspell.rune3 = Runes.none;
            genericspell.CreateInstance = new SpellData.CreateSpellInstanceFunction(delegate(Updatable owner, bool setup, int unique_id_override)
            {
                return new Spells.Spell_Ancient_Laboratory_Crystal_Shards(owner, setup, unique_id_override);
            });

            // Crystal Shards fly at 133, the fastest bullet in this loader, and last 1.5.
            genericbullet = new BulletData();
            genericbullet.base_damage = 6;
            genericbullet.base_density = .3f;
            genericbullet.base_bullet_speed = 133f;
            genericbullet.base_bullet_size = .6f;
            genericbullet.duration = 1.5f;
            genericbullet.can_hit_multiple_times = true;

            // Bullet 242 pairs with spell 348.
            MasterSpellObject.master_bullet_list[242] = genericbullet;
            MasterSpellObject.master_spell_list[348] = genericspell;
            #endregion
        }


    }
}
