/*
 * Registers the final boss's spells in the static tables of MasterSpellObject. Each block builds a
 * SpellData with its name, tags, targeting type, icon, cooldowns and a factory lambda that creates
 * the spell object. Most blocks also build a BulletData, and each object is stored at a fixed
 * index in master_spell_list or master_bullet_list. Vacuum also stores a buff placer and a debuff
 * in their own lists, keyed by their unique_object_id. Assigning to a slot replaces whatever it
 * held, so running LoadSpellData again puts fresh objects in the same slots.
 */
using UberLibrary;
using Runers;
using Runers.Utilities;
using static Runers.Utilities.Enums;
using Runers.Objects.Spells;


namespace Runers.Objects
{
    /// <summary>
    /// Holds no state of its own; its method only writes into MasterSpellObject's shared lists.
    /// </summary>
    class Enemy_FinalBoss_SpellData
    {
        public const float BUFFPLACER_BUFF_DURATION = 0.11f;

        /// <summary>
        /// Fills the tables one spell at a time, in block order, and returns nothing; none of its
        /// values depend on earlier game state.
        /// </summary>
        public static void LoadSpellData()
        {
            // These four locals are reused by every block. Each block assigns a fresh new object
            // before setting fields, so its writes never touch the entry stored by the block
            // before it.
            SpellData spell;
            BulletData bullet;
            BuffPlacerData buffPlacer;
            BuffData buff;

            // Magma Lazer
            spell = new SpellData();
            spell.name = GameText.SpellMagmaLazerName;
            spell.tags = SpellTags.Damage | SpellTags.Projectile;
            spell.targettingType = TargettingType.Projectile;
            spell.icon = DataLoader.spell_icon_magma_lazer;
            // The factory passes owner, setup and unique_id_override through unchanged, and every
            // block uses the same shape. Changing which class it constructs changes the spell
            // object created for that slot.
            spell.CreateInstance = (owner, setup, unique_id_override) => new Spell_FinalBoss_MagmaLazer(owner, setup, unique_id_override);
            // The entry is stored before its components are added at the end of this block. Those
            // later additions only reach the stored entry because the stored entry and spell are
            // the same object.
            MasterSpellObject.master_spell_list[461] = spell;

            bullet = new BulletData();
            bullet.base_damage = 6f;
            bullet.base_knockback = 1f;
            bullet.base_bullet_speed = 100f;
            bullet.base_bullet_size = 1f;
            bullet.duration = 2f;
            bullet.can_hit_multiple_times = true;
            // Bullet slots are numbered separately from spell slots, so this bullet sits at 367
            // while its spell sits at 461.
            MasterSpellObject.master_bullet_list[367] = bullet;

            // Each component pairs a rune with two functions of the rune level rl. At level 10
            // this Fire component gives 2 and 1.5.
            spell.component_data.Add(new SpellData.ComponentData(Runes.Fire, rl => 1f + 0.1f * rl, rl => 1f + 0.05f * rl));
            // Both Earth components share a rune, so only their position in component_data tells
            // them apart. At level 10 they give 19/14 and 170/130.
            spell.component_data.Add(new SpellData.ComponentData(Runes.Earth, rl => 9f + 1f * rl, rl => 9f + 0.5f * rl));
            spell.component_data.Add(new SpellData.ComponentData(Runes.Earth, rl => 100f + 7f * rl, rl => 100f + 3f * rl));

            // Aqua Devils
            spell = new SpellData();
            spell.name = GameText.SpellAquaDevilsName;
            spell.tags = SpellTags.Damage | SpellTags.Projectile;
            spell.targettingType = TargettingType.World;
            spell.icon = DataLoader.spell_icon_aqua_devils;
            spell.base_cooldown = 2.9f;
            spell.base_global_cooldown = 0.8f;
            spell.CreateInstance = (owner, setup, unique_id_override) => new Spell_FinalBoss_AquaDevils(owner, setup, unique_id_override);
            spell.component_data.Add(new SpellData.ComponentData(Runes.Earth, rl => 9f + 0.5f * rl, rl => 9f + 0.5f * rl));
            // Both functions pass their value through uber_Misc.Round. At level 5 the value going
            // in is 8 + 0.4 * 5 = 10.
            spell.component_data.Add(new SpellData.ComponentData(Runes.Earth, rl => uber_Misc.Round(8f + 0.4f * rl), rl => uber_Misc.Round(8f + 0.4f * rl)));
            spell.component_data.Add(new SpellData.ComponentData(Runes.Water, rl => 4f + 0.3f * rl, rl => 4f + 0.2f * rl));
            MasterSpellObject.master_spell_list[463] = spell;

            bullet = new BulletData();
            bullet.base_damage = 6f;
            bullet.base_bullet_speed = 5f;
            bullet.base_knockback = 0.2f;
            bullet.base_bullet_size = 0.3f;
            bullet.duration = 50f;
            // Bullet 369 is the only bullet in this method that sets duration_is_independant.
            bullet.duration_is_independant = true;
            MasterSpellObject.master_bullet_list[369] = bullet;

            // Crystal Sphere
            spell = new SpellData();
            spell.name = GameText.SpellCrystalSphereName;
            spell.tags = SpellTags.Damage | SpellTags.AoE | SpellTags.Projectile;
            spell.targettingType = TargettingType.Projectile;
            spell.icon = DataLoader.spell_icon_crystal_sphere;
            spell.base_global_cooldown = 0.2f;
            spell.base_cooldown = 1f;
            spell.CreateInstance = (owner, setup, unique_id_override) => new Spell_FinalBoss_Crystal_Sphere(owner, setup, unique_id_override);
            spell.component_data.Add(new SpellData.ComponentData(Runes.Light, rl => 18f + 0.5f * rl, rl => 18f + 0.5f * rl));
            spell.component_data.Add(new SpellData.ComponentData(Runes.Fire, rl => 3.5f + 0.3f * rl, rl => 3.5f + 0.1f * rl));
            // This is stored at 462 after Aqua Devils took 463, so slot numbers do not follow
            // block order.
            MasterSpellObject.master_spell_list[462] = spell;

            bullet = new BulletData();
            bullet.base_damage = 6f;
            bullet.base_knockback = 1.2f;
            bullet.base_density = 0.3f;
            bullet.base_bullet_speed = 111f;
            bullet.base_bullet_size = 0.6f;
            bullet.duration = 1.5f;
            bullet.can_hit_multiple_times = true;
            MasterSpellObject.master_bullet_list[368] = bullet;

            // Vacuum
            spell = new SpellData();
            spell.name = GameText.SpellVacuumName;
            spell.tags = SpellTags.Zone | SpellTags.Utility;
            spell.targettingType = TargettingType.Ground;
            spell.icon = DataLoader.spell_icon_vacuum;
            spell.base_global_cooldown = 0.5f;
            spell.base_cooldown = 3f;
            spell.CreateInstance = (owner, setup, unique_id_override) => new Spell_FinalBoss_Vacuum(owner, setup, unique_id_override);

            buffPlacer = new BuffPlacerData();
            // The id is both a field of the placer and its key in master_buff_placer_list. The
            // buff below follows the same pattern with 341, so changing either id moves the entry.
            buffPlacer.unique_object_id = 78;
            // This duration is far larger than any other duration in the method.
            buffPlacer.duration = 2.147e+09f;
            buffPlacer.base_move_speed = 0f;
            buffPlacer.size = 0.3f;
            // Of the four flags, only affects_enemies is true: enemy units are affected, but
            // allies and bullets on either side are not.
            buffPlacer.affects_allies = false;
            buffPlacer.affects_enemies = true;
            buffPlacer.affects_allies_bullets = false;
            buffPlacer.affects_enemies_bullets = false;
            MasterSpellObject.master_buff_placer_list[buffPlacer.unique_object_id] = buffPlacer;
            // Vacuum gets no component_data and no bullet; only the placer and the buff are
            // registered alongside it.
            MasterSpellObject.master_spell_list[464] = spell;

            buff = new BuffData();
            buff.buffType = BuffType.Debuff;
            buff.from_placer = true;
            buff.buff_duration = 0.5f;
            // These factors sit just below 1 for damage dealt, movement, density, knockback and
            // bullet size and duration. They sit just above 1 for damage taken and both cooldowns.
            buff.damage_output = 0.9f;
            buff.damage_input = 1.1f;
            buff.move_speed = 0.9f;
            buff.density = 0.9f;
            buff.knockback = 0.9f;
            buff.global_cooldown = 1.1f;
            buff.cooldown = 1.1f;
            buff.bullet_size = 0.9f;
            buff.bullet_duration = 0.9f;
            // Ten entries, each -1.
            buff.rune_levels = new int[] { -1, -1, -1, -1, -1, -1, -1, -1, -1, -1 };
            buff.unique_object_id = 341;
            MasterSpellObject.master_buff_list[buff.unique_object_id] = buff;

            // Dark Scythe
            spell = new SpellData();
            spell.name = GameText.SpellDarkScytheName;
            spell.tags = SpellTags.Damage | SpellTags.Debuff | SpellTags.Projectile;
            spell.targettingType = TargettingType.Projectile;
            spell.icon = DataLoader.spell_icon_dark_scythe;
            // Both cooldowns are zero here, as they are for Beacon.
            spell.base_global_cooldown = 0f;
            spell.base_cooldown = 0f;
            spell.CreateInstance = (owner, setup, unique_id_override) => new Spell_FinalBoss_DarkScythe(owner, setup, unique_id_override);
            spell.component_data.Add(new SpellData.ComponentData(Runes.Earth, rl => 2f + 0.3f * rl, rl => 2f + 0.3f * rl));
            // At level 10 the first Dark component gives 14/11 and the second gives 16/11.
            spell.component_data.Add(new SpellData.ComponentData(Runes.Dark, rl => 8f + 0.6f * rl, rl => 8f + 0.3f * rl));
            spell.component_data.Add(new SpellData.ComponentData(Runes.Dark, rl => 8f + 0.8f * rl, rl => 8f + 0.3f * rl));
            MasterSpellObject.master_spell_list[465] = spell;

            // Light's Nova
            spell = new SpellData();
            spell.name = GameText.SpellLightsNovaName;
            spell.tags = SpellTags.Damage | SpellTags.Projectile;
            spell.targettingType = TargettingType.Projectile;
            spell.icon = DataLoader.spell_icon_lights_nova;
            spell.base_global_cooldown = 0.3f;
            spell.base_cooldown = 4f;
            spell.CreateInstance = (owner, setup, unique_id_override) => new Spell_FinalBoss_Lights_Nova(owner, setup, unique_id_override);

            bullet = new BulletData();
            bullet.base_bullet_speed = 60f;
            bullet.base_bullet_size = 0.3f;
            bullet.duration = 0.5f;
            bullet.base_damage = 1.5f;
            MasterSpellObject.master_bullet_list[370] = bullet;

            // At level 10 these three components give 3.5/2.5, 0.8/0.5 and 2/1.8.
            spell.component_data.Add(new SpellData.ComponentData(Runes.Shock, rl => 1.5f + 0.2f * rl, rl => 1.5f + 0.1f * rl));
            spell.component_data.Add(new SpellData.ComponentData(Runes.Air, rl => 0.3f + 0.05f * rl, rl => 0.3f + 0.02f * rl));
            spell.component_data.Add(new SpellData.ComponentData(Runes.Light, rl => 1f + 0.1f * rl, rl => 1f + 0.08f * rl));
            MasterSpellObject.master_spell_list[466] = spell;

            // Beacon
            spell = new SpellData();
            spell.name = GameText.SpellBeaconName;
            spell.tags = SpellTags.Damage | SpellTags.Beam;
            spell.targettingType = TargettingType.Ground;
            spell.icon = DataLoader.spell_icon_beacon;
            spell.base_global_cooldown = 0f;
            spell.base_cooldown = 0f;
            spell.CreateInstance = (owner, setup, unique_id_override) => new Spell_FinalBoss_Beacon(owner, setup, unique_id_override);

            bullet = new BulletData();
            bullet.base_damage = 5f;
            bullet.base_knockback = 0.3f;
            bullet.base_bullet_size = 0.3f;
            // This bullet sets range and leaves speed and duration unset, unlike the projectile
            // bullets above.
            bullet.range = 10f;
            MasterSpellObject.master_bullet_list[371] = bullet;

            spell.component_data.Add(new SpellData.ComponentData(Runes.Light, rl => 15f + 0.75f * rl, rl => 15f + 0.75f * rl));
            // At level 10 the Light component gives 22.5 for both functions and the Shock
            // component gives 15 for both.
            spell.component_data.Add(new SpellData.ComponentData(Runes.Shock, rl => 5f + 1f * rl, rl => 5f + 1f * rl));
            MasterSpellObject.master_spell_list[467] = spell;

            // Forked Lightning
            spell = new SpellData();
            spell.name = GameText.SpellForkedLightningName;
            spell.tags = SpellTags.Damage | SpellTags.Beam;
            spell.targettingType = TargettingType.Projectile;
            spell.icon = DataLoader.spell_icon_forked_lightning;
            spell.base_global_cooldown = 0.1f;
            spell.base_cooldown = 1f;
            spell.CreateInstance = (owner, setup, unique_id_override) => new Spell_FinalBoss_ForkedLightning(owner, setup, unique_id_override);

            bullet = new BulletData();
            bullet.base_damage = 2f;
            bullet.base_knockback = 0.3f;
            bullet.base_bullet_size = 0.3f;
            // This bullet is only stored further down, after the components are added. Its stored
            // fields are the ones set up to this line.
            bullet.range = 4f;

            spell.component_data.Add(new SpellData.ComponentData(Runes.Shock, rl => 2f + 0.1f * rl, rl => 2f + 0.1f * rl));
            // Both functions fall as the level rises. At level 10 they give 0.08 - 0.04 = 0.04 and
            // 0.08 - 0.07 = 0.01.
            spell.component_data.Add(new SpellData.ComponentData(Runes.Shock, rl => 0.08f - 0.004f * rl, rl => 0.08f - 0.007f * rl));
            // This value shrinks with level: at level 10 both functions give 50 - 20 = 30.
            spell.component_data.Add(new SpellData.ComponentData(Runes.Fire, rl => 50f - 2f * rl, rl => 50f - 2f * rl));
            MasterSpellObject.master_bullet_list[372] = bullet;
            MasterSpellObject.master_spell_list[468] = spell;

            // Amethyst Guardian
            spell = new SpellData();
            spell.name = GameText.SpellAmethystGuardianName;
            spell.tags = SpellTags.Damage | SpellTags.Projectile | SpellTags.Utility;
            spell.targettingType = TargettingType.Ground;
            spell.icon = DataLoader.spell_icon_amethyst_guardian;
            spell.base_global_cooldown = 0.1f;
            spell.base_cooldown = 7.5f;
            // Amethyst Guardian is the only spell in this method that sets cast_range.
            spell.cast_range = 15f;
            spell.CreateInstance = (owner, setup, unique_id_override) => new Spell_FinalBoss_AmethystGuardian(owner, setup, unique_id_override);
            // At level 10 this gives 45 and 25.
            spell.component_data.Add(new SpellData.ComponentData(Runes.Air, rl => 15f + 3f * rl, rl => 15f + 1f * rl));
            MasterSpellObject.master_spell_list[470] = spell;

            // Amethyst Guardian's spell
            spell = new SpellData();
            spell.name = GameText.SpellAmethystGuardianSpellName;
            spell.tags = SpellTags.Damage | SpellTags.Projectile;
            spell.targettingType = TargettingType.Projectile;
            spell.icon = DataLoader.spell_icon_airwave;
            spell.base_global_cooldown = 0.25f;
            spell.base_cooldown = 1f;
            // The Guardian's spell is the only entry here that sets ignore_smart_cover. Its slot,
            // 469, comes right before the Guardian's own slot, 470.
            spell.ignore_smart_cover = true;
            spell.CreateInstance = (owner, setup, unique_id_override) => new Spell_FinalBoss_AmethystGuardiansPower(owner, setup, unique_id_override);

            bullet = new BulletData();
            bullet.base_damage = 3f;
            bullet.base_bullet_speed = 100f;
            bullet.base_bullet_size = 0.3f;
            bullet.duration = 5f;
            MasterSpellObject.master_bullet_list[373] = bullet;

            spell.component_data.Add(new SpellData.ComponentData(Runes.Shock, rl => 5f + 0.7f * rl, rl => 5f + 0.3f * rl));
            // The second Shock component gives 0.5 and 0.4 at level 10.
            spell.component_data.Add(new SpellData.ComponentData(Runes.Shock, rl => 0.3f + 0.02f * rl, rl => 0.3f + 0.01f * rl));
            MasterSpellObject.master_spell_list[469] = spell;

            // Wispy Splash
            spell = new SpellData();
            spell.name = GameText.SpellSplashName;
            spell.tags = SpellTags.Damage | SpellTags.Projectile;
            spell.targettingType = TargettingType.World;
            spell.icon = DataLoader.spell_icon_splash;
            spell.base_global_cooldown = 0.35f;
            spell.base_cooldown = 3.3f;
            spell.CreateInstance = (owner, setup, unique_id_override) => new Spell_FinalBoss_WispySplash(owner, setup, unique_id_override);
            // Wispy Splash is stored without any component_data; its bullet follows at slot 374.
            MasterSpellObject.master_spell_list[472] = spell;

            bullet = new BulletData();
            bullet.base_damage = 7.5f;
            bullet.base_knockback = 1f;
            bullet.base_bullet_speed = 100f;
            bullet.base_bullet_size = 0.3f;
            bullet.duration = 1.1f;
            MasterSpellObject.master_bullet_list[374] = bullet;

            // Zorphan's Grasp
            spell = new SpellData();
            spell.name = GameText.SpellZorphansGraspName;
            spell.tags = SpellTags.Damage | SpellTags.Projectile | SpellTags.Utility;
            spell.targettingType = TargettingType.Projectile;
            spell.icon = DataLoader.spell_icon_zorphans_grasp;
            spell.base_global_cooldown = 0.05f;
            spell.base_cooldown = 7f;
            spell.CreateInstance = (owner, setup, unique_id_override) => new Spell_FinalBoss_Zorphans_Grasp(owner, setup, unique_id_override);
            spell.component_data.Add(new SpellData.ComponentData(Runes.Dark, rl => 1f + 0.1f * rl, rl => 1f + 0.1f * rl));
            // At level 10 the Light component gives 16 and 12, and the Dark component gives 2 for
            // both.
            spell.component_data.Add(new SpellData.ComponentData(Runes.Light, rl => 6f + 1f * rl, rl => 6f + 0.6f * rl));
            MasterSpellObject.master_spell_list[473] = spell;

            // Light Sphere
            spell = new SpellData();
            spell.name = GameText.SpellLightSphereName;
            spell.tags = SpellTags.Damage | SpellTags.Projectile;
            spell.targettingType = TargettingType.Projectile;
            spell.icon = DataLoader.spell_icon_light_sphere;
            spell.base_global_cooldown = 0.2f;
            spell.base_cooldown = 1f;
            spell.CreateInstance = (owner, setup, unique_id_override) => new Spell_FinalBoss_LightSphere(owner, setup, unique_id_override);

            bullet = new BulletData();
            bullet.base_damage = 7f;
            bullet.base_knockback = 1f;
            bullet.base_bullet_speed = 125f;
            bullet.base_bullet_size = 0.6f;
            bullet.duration = 2.5f;
            bullet.can_hit_multiple_times = true;
            // Light Sphere leaves the run of nearby slots: its bullet takes 411 and its spell
            // takes 511. Like Wispy Splash, the spell is stored with no component_data.
            MasterSpellObject.master_bullet_list[411] = bullet;
            MasterSpellObject.master_spell_list[511] = spell;
        }
    }
}
