/*
 * Builds the data records for the metal boss's spells and stores them in the shared
 * MasterSpellObject tables. The one method fills the spell, bullet and buff tables at fixed
 * indices. Each spell class passes its own spell index to its Spell base constructor, and each
 * bullet class passes its own bullet index to its Bullet base constructor. Those numbers must
 * match the slots written here; for example, Spell_Ninja_Static_Arrow uses 494 and its bullet uses
 * 398. The method has to run before any of these spells or bullets is built from its index.
 */
using Microsoft.Xna.Framework;

using Runers.Utilities;
using Runers.Objects.Spells;
using static Runers.Utilities.Enums;

using UberLibrary;

namespace Runers.Objects
{
    class Enemy_MetalBoss_SpellData
    {
        public const float BUFFPLACER_BUFF_DURATION = 0.11f;

        /// <summary>
        /// Three locals, spell, bullet and buff, are reused by every region. Each region starts
        /// with a fresh new object because the table keeps a reference to the object. If a region
        /// skipped its new, it would change the entry already stored by the region before it.
        /// </summary>
        public static void LoadSpellData()
        {
            SpellData spell;
            BulletData bullet;
            BuffData buff;

            #region Spell_Ninja_ElecroWeb_Bullet

            // Electro Web gets a spell record at 490 and a bullet record at 397, but no component
            // data, so it has no rune-scaled values.
            spell = new SpellData();
            spell.name = "Ninja Electro Web";
            spell.tags = SpellTags.Damage | SpellTags.Projectile;
            spell.targettingType = TargettingType.Projectile;
            spell.icon = DataLoader.spell_icon_Kindle;
            spell.base_global_cooldown = 0.3f;
            spell.base_cooldown = 7f;
            // CreateInstance is the factory stored with the record. It forwards owner, setup and
            // unique_id_override unchanged to the spell class's constructor.
            spell.CreateInstance = delegate(Updatable owner, bool setup, int unique_id_override)
            {
                return new Spell_Electro_Web(owner, setup, unique_id_override);
            };

            bullet = new BulletData();
            bullet.base_damage = 6f;
            bullet.base_knockback = 1f;
            bullet.base_bullet_speed = 133.0f;
            bullet.base_bullet_size = 0.3f;
            bullet.duration = 0.9f;
            MasterSpellObject.master_bullet_list[397] = bullet;
            MasterSpellObject.master_spell_list[490] = spell;
            #endregion

            ////////////////////////////////////////////////////////////

            #region Spell_Metal_Chakram_Sweep

            spell = new SpellData();
            spell.name = GameText.SpellChakramSweepName;
            spell.tags = SpellTags.Damage | SpellTags.Projectile;
            spell.targettingType = TargettingType.Projectile;
            spell.icon = DataLoader.spell_icon_chakram_sweep;
            spell.base_global_cooldown = 0.3f;
            spell.base_cooldown = 10f;
            spell.CreateInstance = delegate(Updatable owner, bool setup, int unique_id_override)
            {
                return new Spell_Metal_Chakram_Sweep(owner, setup, unique_id_override);
            };

            bullet = new BulletData();
            bullet.base_damage = 3f;
            bullet.base_knockback = 1f;
            bullet.base_bullet_speed = 70f;
            bullet.base_bullet_size = 0.7f;
            bullet.duration = 5f;
            MasterSpellObject.master_bullet_list[393] = bullet;

            // Each ComponentData pairs a rune with two functions of rl, and both functions here
            // have the same form. For rl = 2, the first component gives 3 + 0.34 = 3.34 from both
            // functions.
            spell.component_data.Add(new SpellData.ComponentData(Runes.Earth, delegate(int rl) { return 3f + 0.17f * rl; }, delegate(int rl) { return 3f + 0.17f * rl; }));
            // The two functions of this component fall at different rates. For rl = 1 they give
            // 0.2 and 0.28.
            spell.component_data.Add(new SpellData.ComponentData(Runes.Earth, delegate(int rl) { return 0.3f - 0.1f * rl; }, delegate(int rl) { return 0.3f - 0.02f * rl; }));
            // Both results pass through uber_Misc.Round. For rl = 2 the inputs are 7.0 and 6.4
            // before rounding.
            spell.component_data.Add(new SpellData.ComponentData(Runes.Earth, delegate(int rl) { return uber_Misc.Round(6f + 0.5f * rl); }, delegate(int rl) { return uber_Misc.Round(6f + 0.2f * rl); }));
            // The spell is stored only after its three components are added, although the stored
            // reference would also see later additions.
            MasterSpellObject.master_spell_list[492] = spell;
            #endregion

            ///////////////////////////////////////////////////////////////////

            #region Spell_Ninja_Master_Bullet
            
            spell = new SpellData();
            spell.name = "Ninja Master Spell";
            spell.tags = SpellTags.Damage | SpellTags.Projectile;
            spell.targettingType = TargettingType.Projectile;
            spell.icon = DataLoader.spell_icon_master;
            spell.base_global_cooldown = 0.1f;
            spell.base_cooldown = 5f;
            spell.CreateInstance = delegate (Updatable owner, bool setup, int unique_id_override)
            {
                return new Spell_Ninja_Master_Spell(owner, setup, unique_id_override);
            };

            bullet = new BulletData();
            bullet.base_damage = 6f;
            bullet.base_knockback = 0.2f;
            bullet.base_bullet_speed = 200.0f;
            bullet.base_bullet_size = 0.7f;
            bullet.duration = 2f;
            MasterSpellObject.master_bullet_list[395] = bullet;
            MasterSpellObject.master_spell_list[495] = spell;
            #endregion

            ////////////////////////////////////////////////////////////////

            #region Spell_Ninja_Star_Fan
            spell = new SpellData();
            spell.name = GameText.SpellNinjaStarFan;
            spell.tags = SpellTags.Damage | SpellTags.Projectile;
            spell.targettingType = TargettingType.Projectile;
            spell.icon = DataLoader.spell_icon_Kindle;
            spell.base_global_cooldown = 0.3f;
            spell.base_cooldown = 4f;
            spell.CreateInstance = delegate(Updatable owner, bool setup, int unique_id_override)
            {
                return new Spell_Ninja_Star_Fan(owner, setup, unique_id_override);
            };
            // This spell is stored before its bullet, which is harmless because the spell and
            // bullet tables are separate and indexed independently.
            MasterSpellObject.master_spell_list[491] = spell;

            bullet = new BulletData();
            bullet.base_damage = 6f;
            bullet.base_knockback = 1f;
            bullet.base_bullet_speed = 133.0f;
            bullet.base_bullet_size = 0.3f;
            // This bullet and the static arrow bullet are the only records in this method that set
            // can_hit_multiple_times.
            bullet.can_hit_multiple_times = true;
            bullet.duration = 0.9f;
            MasterSpellObject.master_bullet_list[394] = bullet;
            #endregion

            ////////////////////////////////////////////////////////////

            #region NinjaStunBuff
            buff = new BuffData();
            buff.buffType = BuffType.Debuff;
            buff.status_effects = Buff.BuffStatus.Stun;
            buff.buff_duration = 1f;
            // unique is false for this debuff.
            buff.unique = false;
            buff.unique_object_id = 294;
            MasterSpellObject.master_buff_list[buff.unique_object_id] = buff;
            #endregion

            ////////////////////////////////////////////////////////////

            #region Spell_Static_Arrow
            spell = new SpellData();
            spell.name = "Robot Static Arrow";
            spell.tags = SpellTags.Damage | SpellTags.Debuff | SpellTags.Projectile | SpellTags.Utility;
            spell.targettingType = TargettingType.Projectile;
            spell.icon = DataLoader.spell_icon_static_arrow;
            spell.base_global_cooldown = 0.1f;
            spell.base_cooldown = 2f;
            spell.CreateInstance = delegate (Updatable owner, bool setup, int unique_id_override)
            {
                return new Spell_Ninja_Static_Arrow(owner, setup, unique_id_override);
            };

            bullet = new BulletData();
            // Spell_Ninja_Static_Arrow_Bullet overrides GetCurrentBulletDamage to use component 0
            // instead of this base damage.
            bullet.base_damage = 3;
            bullet.base_knockback = 4f;
            bullet.base_bullet_speed = 180f;
            bullet.base_bullet_size = 0.3f;
            bullet.duration = 2f;
            bullet.can_hit_multiple_times = true;
            MasterSpellObject.master_bullet_list[398] = bullet;

            // The static arrow bullet asks GetComponent for index 0, and in add order that is this
            // first entry. For rl = 10 its two functions give 7 and 5.5.
            spell.component_data.Add(new SpellData.ComponentData(Runes.Shock, delegate(int rl) { return 4f + 0.30f * rl; }, delegate(int rl) { return 4f + 0.15f * rl; }));
            // For rl = 10 both functions give 1 - 0.3 = 0.7.
            spell.component_data.Add(new SpellData.ComponentData(Runes.Shock, delegate(int rl) { return 1f - 0.03f * rl; }, delegate(int rl) { return 1f - 0.03f * rl; }));
            // For rl = 10 both functions give 1.1 + 0.1 = 1.2.
            spell.component_data.Add(new SpellData.ComponentData(Runes.Shock, delegate(int rl) { return 1.1f + 0.01f * rl; }, delegate(int rl) { return 1.1f + 0.01f * rl; }));
            MasterSpellObject.master_spell_list[494] = spell;
            #endregion

            ////////////////////////////////////////////////////////////

            #region Spell_Ninja_Wall_Spear
            spell = new SpellData();
            spell.name = "Ninja Wall Spear";
            spell.tags = SpellTags.Damage | SpellTags.Projectile;
            spell.targettingType = TargettingType.Projectile;
            spell.icon = DataLoader.spell_icon_hasty_glow;
            spell.base_global_cooldown = 0.35f;
            spell.base_cooldown = 9f;
            spell.CreateInstance = delegate(Updatable owner, bool setup, int unique_id_override)
            {
                return new Spell_Ninja_Wall_Spear(owner, setup, unique_id_override);
            };
            

            bullet = new BulletData();
            bullet.base_damage = 6f;
            bullet.base_knockback = 1f;
            // This bullet speed is far below the 15 to 200 range of the other bullets, while its
            // 10-second duration is among the longest.
            bullet.base_bullet_speed = 2.4f;
            bullet.base_bullet_size = 0.3f;
            bullet.duration = 10f;
            MasterSpellObject.master_bullet_list[396] = bullet;
            MasterSpellObject.master_spell_list[493] = spell;
            #endregion

            ////////////////////////////////////////////////////////////

            #region Spell_Entropy_Teleport
            spell = new SpellData();
            // The teleport is the only spell in this method registered with no bullet record. Its
            // tags are Instant and Utility instead of Damage.
            spell.name = "Ninja Teleport";
            spell.tags = SpellTags.Instant | SpellTags.Utility;
            spell.targettingType = TargettingType.World;
            spell.icon = DataLoader.spell_icon_entropic_teleport;
            spell.base_global_cooldown = 0.5f;
            spell.base_cooldown = 5f;
            spell.CreateInstance = delegate(Updatable owner, bool setup, int unique_id_override)
            {
                return new Spell_MetalBoss_EntropicTeleport(owner, setup, unique_id_override);
            };
            MasterSpellObject.master_spell_list[496] = spell;
            #endregion

            ////////////////////////////////////////////////////////////

            #region Spell_Metal_Shocker
            spell = new SpellData();
            spell.name = "Metal Shocker";
            spell.tags = SpellTags.Damage | SpellTags.Projectile;
            // Metal Shocker has the Projectile tag but uses World targeting, unlike the other
            // projectile spells here.
            spell.targettingType = TargettingType.World;
            spell.icon = DataLoader.spell_icon_divine_guidance;
            spell.base_global_cooldown = 0.05f;
            spell.base_cooldown = 1f;
            spell.CreateInstance = delegate(Updatable owner, bool setup, int unique_id_override)
            {
                return new Spell_Metal_Shocker(owner, setup, unique_id_override);
            };
            MasterSpellObject.master_spell_list[497] = spell;

            bullet = new BulletData();
            bullet.base_damage = 3f;
            bullet.base_knockback = 1f;
            bullet.base_bullet_speed = 15f;
            bullet.base_bullet_size = 0.3f;
            bullet.duration = 10f;
            MasterSpellObject.master_bullet_list[399] = bullet;
            #endregion

        }
    }
}
