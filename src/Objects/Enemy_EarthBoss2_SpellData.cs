/*
 * Fills the static master tables with the templates for five boss spells. Each block builds a
 * SpellData, its BulletData and, for three of them, a BuffData, and stores them under fixed ids.
 * The spell classes pass the same spell ids to their base constructors, and the sand spray buff
 * reads slot 309 when it is constructed, so LoadSpellData must run before any of them are created.
 */
using Runers.Utilities;
using FarseerPhysics.Dynamics;
using Microsoft.Xna.Framework;
using UberLibrary;
using Runers.Objects.Spells;
using Runers.Objects.Buffs;

namespace Runers.Objects
{
    class Enemy_EarthBoss2_SpellData
    {
        public const float BUFFPLACER_BUFF_DURATION = 0.11f;

        /// <summary>
        /// spell_data, b and buff_data are reassigned to new objects before each block. The tables
        /// keep references, so changing an object that is already registered instead of a new one
        /// would change the earlier entry.
        /// </summary>
        public static void LoadSpellData()
        {
            //WALL SPELL
            SpellData spell_data = new SpellData();
            spell_data.name = "Wall Spell";
            spell_data.tags = Utilities.Enums.SpellTags.Damage | Utilities.Enums.SpellTags.Projectile;
            spell_data.targettingType = Utilities.Enums.TargettingType.Projectile;
            spell_data.icon = DataLoader.spell_icon_hasty_glow;
            spell_data.base_global_cooldown = 0.35f;
            spell_data.base_cooldown = 0.5f;
            // Factory that constructs the spell class; Spell_EarthBoss2_Wall_Spell passes 410 to
            // its base constructor, the slot this entry is stored in.
            spell_data.CreateInstance = (owner, setup, unique_id_override) => new Spell_EarthBoss2_Wall_Spell(owner, setup, unique_id_override);

            BulletData b = new BulletData();
            b.base_damage = 6;
            b.base_knockback = 1.0f;
            b.base_bullet_speed = 3.0f;
            b.base_bullet_size = 0.3f;
            b.duration = 10.0f;

            MasterSpellObject.master_bullet_list[319] = b;
            MasterSpellObject.master_spell_list[410] = spell_data;



            //STONE DEVIL
            spell_data = new SpellData();
            spell_data.name = "Stone Devil";
            spell_data.tags = Utilities.Enums.SpellTags.Damage | Utilities.Enums.SpellTags.Projectile;
            spell_data.targettingType = Utilities.Enums.TargettingType.Projectile;
            spell_data.icon = DataLoader.default_error;
            spell_data.base_global_cooldown = 0.3f;
            spell_data.base_cooldown = 4f;
            spell_data.CreateInstance = (owner, setup, unique_id_override) => new Spell_EarthBoss2_Stone_Devil(owner, setup, unique_id_override);

            b = new BulletData();
            b.base_damage = 6;
            b.base_knockback = 1.0f;
            b.base_bullet_speed = 133f;
            b.base_bullet_size = 0.3f;
            b.duration = 10.0f;

            MasterSpellObject.master_bullet_list[320] = b;
            MasterSpellObject.master_spell_list[411] = spell_data;



            // POISONGEDDEN
            spell_data = new SpellData();
            spell_data.name = GameText.SpellPoisongeddenName;
            spell_data.tags = Utilities.Enums.SpellTags.Damage | Utilities.Enums.SpellTags.AoE | Utilities.Enums.SpellTags.Ultimate;
            spell_data.targettingType = Utilities.Enums.TargettingType.World;
            spell_data.icon = DataLoader.spell_icon_poisongedden;
            spell_data.base_global_cooldown = 0.35f;
            spell_data.base_cooldown = 10f;
            spell_data.CreateInstance = (owner, setup, unique_id_override) => new Spell_EarthBoss2_Poisongedden(owner, setup, unique_id_override);

            b = new BulletData();
            // The bullet's own base_damage is 0; the only damage figure in this block is the
            // dot_damage of 5 on buff 311.
            b.base_damage = 0;
            b.base_bullet_size = 3.2f;
            // int.MaxValue stored in the float duration, far beyond the 10 s and 0.25 s lifetimes
            // used by the other bullets here.
            b.duration = int.MaxValue;
            b.can_hit_multiple_times = true;
            MasterSpellObject.master_bullet_list[321] = b;

            BuffData buff_data = new BuffData();
            buff_data.buffType = Utilities.Enums.BuffType.Debuff;
            buff_data.dot_damage = 5;
            buff_data.dot_duration = 5f;
            buff_data.buff_duration = 5;
            buff_data.unique = true;
            buff_data.unique_object_id = 311;
            // Stored under its own unique_object_id, so the id field and the table slot agree.
            MasterSpellObject.master_buff_list[buff_data.unique_object_id] = buff_data;

            MasterSpellObject.master_spell_list[471] = spell_data;



            /*
             * Large Sandspray
             */
            spell_data = new SpellData();
            spell_data.name = GameText.SpellSandSprayName;
            spell_data.tags = Utilities.Enums.SpellTags.Damage | Utilities.Enums.SpellTags.Instant | Utilities.Enums.SpellTags.Utility;
            spell_data.targettingType = Utilities.Enums.TargettingType.Projectile;
            spell_data.icon = DataLoader.spell_icon_sand_spray;
            spell_data.base_global_cooldown = 0.1f;
            spell_data.base_cooldown = 1.0f;
            spell_data.CreateInstance = (owner, setup, unique_id_override) => new Spell_EarthBoss2_Large_SandSpray(owner, setup, unique_id_override);

            b = new BulletData();
            b.base_damage = 4;
            b.base_knockback = 0.5f;
            b.base_bullet_speed = 100f;
            // Size 20 with a 0.25 s lifetime and a speed of 100 gives a broad, short burst, with
            // can_hit_multiple_times set for the bullet.
            b.base_bullet_size = 20;
            b.duration = 0.25f;
            b.can_hit_multiple_times = true;
            MasterSpellObject.master_bullet_list[322] = b;

            buff_data = new BuffData();
            buff_data.buffType = Utilities.Enums.BuffType.Debuff;
            buff_data.icons.Add(spell_data.icon);
            buff_data.icon_descriptions.Add(GameText.SpellSandSprayBuffDescription);
            buff_data.buff_duration = 5.0f;
            buff_data.unique = false;
            // StepCB drives the repeating 0.2 s stun pulse; over the 5 s buff_duration that is
            // roughly 5 / 0.6 ≈ 8 cycles.
            buff_data.callback_step = Spell_EarthBoss2_SandSpray_Buff.StepCB;
            // Must stay 309, because the Spell_EarthBoss2_SandSpray_Buff constructor reads
            // master_buff_list[309].
            buff_data.unique_object_id = 309;
            // A no-op, so nothing rewrites the description added above.
            buff_data.update_descriptions = (buff) => { };
            MasterSpellObject.master_buff_list[buff_data.unique_object_id] = buff_data;

            MasterSpellObject.master_spell_list[484] = spell_data;

            /*
             * Fairy Explosion
             */
            spell_data = new SpellData();
            spell_data.name = "Fairy Explosion";
            spell_data.tags = Utilities.Enums.SpellTags.Damage | Utilities.Enums.SpellTags.Projectile;
            spell_data.targettingType = Utilities.Enums.TargettingType.World;
            spell_data.icon = DataLoader.default_error;
            spell_data.base_global_cooldown = 0.35f;
            spell_data.base_cooldown = 0.8f;
            spell_data.CreateInstance = (owner, setup, unique_id_override) => new Spell_EarthBoss2_FairyExplosion(owner, setup, unique_id_override);

            b = new BulletData();
            b.base_knockback = 1.0f;
            b.base_bullet_speed = 83;
            b.base_bullet_size = 0.45f;
            b.base_damage = 3f;

            MasterSpellObject.master_bullet_list[323] = b;

            MasterSpellObject.master_spell_list[412] = spell_data;


            buff_data = new BuffData();
            buff_data.buffType = Utilities.Enums.BuffType.Debuff;
            buff_data.dot_damage = 3f;
            buff_data.dot_duration = 5f;
            buff_data.buff_duration = 5;
            buff_data.unique = false;
            buff_data.unique_object_id = 310;
            MasterSpellObject.master_buff_list[buff_data.unique_object_id] = buff_data;

        }
    }
}
