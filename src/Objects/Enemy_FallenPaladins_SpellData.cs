/*
 * Fills the shared master tables at fixed slots with the Fallen Paladins spells, their bullets and
 * buffs, and one buff placer, so that later code finds each definition by its index. Each block
 * builds a SpellData and gives it a factory delegate that creates the live spell. It then fills
 * any BulletData, BuffData or BuffPlacerData and writes each object into master_spell_list,
 * master_bullet_list, master_buff_list or master_buff_placer_list. LoadSpellData has to run before
 * code reads these slots. For example, Spell_FallenPaladins_Debuff reads buff slot 260 in its
 * constructor.
 */
using Runers.Utilities;

namespace Runers.Objects
{
    class Enemy_FallenPaladins_SpellData
    {
        /// <summary>
        /// Lifetime given to the Harting's Radiance buff, which is flagged from_placer. The buff
        /// lapses 0.11 seconds after it is applied.
        /// </summary>
        public const float BUFFPLACER_BUFF_DURATION = 0.11f;

        /// <summary>
        /// Each assignment overwrites its slot, so a second call replaces every entry with new
        /// objects instead of adding duplicates.
        /// </summary>
        public static void LoadSpellData()
        {
            // All blocks reuse these four locals. Each block assigns a fresh object before setting
            // fields, so entries already stored in a table are not changed by later blocks.
            SpellData sd;
            BulletData bd;
            BuffData bd2;
            BuffPlacerData bpd;

            // **************

            sd = new SpellData();
            sd.name = "Fallen Paladins Magic Missile";
            // Tags are flags combined with bitwise OR, so this spell counts as damage, buff and
            // projectile at once.
            sd.tags = Utilities.Enums.SpellTags.Damage | Utilities.Enums.SpellTags.Buff | Utilities.Enums.SpellTags.Projectile;
            sd.targettingType = Utilities.Enums.TargettingType.Projectile;
            sd.icon = Utilities.DataLoader.spell_icon_magicmissile;
            sd.base_global_cooldown = 0.1f;
            sd.base_cooldown = 0.4f;
            // Magic Missile and Last Chance are the only spells here that start discovered. Every
            // other block sets false.
            sd.discovered = true;
            // All three rune slots are empty for every spell in this method.
            sd.rune1 = Utilities.Enums.Runes.none;
            sd.rune2 = Utilities.Enums.Runes.none;
            sd.rune3 = Utilities.Enums.Runes.none;
            // The factory is stored on the definition. Each call builds a new spell instance from
            // the owner, the setup flag and the id override.
            sd.CreateInstance = (Updatable owner, bool setup, int unique_id_override) => { return new Spells.Spell_FallenPaladins_Magic_Missile(owner, setup, unique_id_override); };

            bd = new BulletData();
            bd.base_damage = 3;
            bd.base_density = 1;
            bd.base_bullet_speed = 100.0f;
            bd.base_bullet_size = 0.3f;
            // A duration of 0.7 together with a speed of 100 limits how far the missile travels
            // before it expires.
            bd.duration = 0.7f;
            // Bullet slots 271 to 278 go with spell slots 378 to 385 in order. Harting's Radiance
            // has no bullet, so Last Chance pairs bullet 279 with spell 387.
            MasterSpellObject.master_bullet_list[271] = bd;

            MasterSpellObject.master_spell_list[378] = sd;

            // *************

            sd = new SpellData();
            sd.name = "Fallen Paladins Splash";
            sd.tags = Utilities.Enums.SpellTags.Damage | Utilities.Enums.SpellTags.Projectile;
            sd.targettingType = Runers.Utilities.Enums.TargettingType.World;
            sd.icon = Utilities.DataLoader.spell_icon_splash;
            sd.base_global_cooldown = 0.35f;
            // The integer 7 converts implicitly to the float cooldown.
            sd.base_cooldown = 7;
            sd.discovered = false;
            sd.rune1 = Utilities.Enums.Runes.none;
            sd.rune2 = Utilities.Enums.Runes.none;
            sd.rune3 = Utilities.Enums.Runes.none;
            sd.CreateInstance = (Updatable owner, bool setup, int unique_id_override) => { return new Spells.Spell_FallenPaladins_Magic_Missile_Splash(owner, setup, unique_id_override); };

            // No damage or duration is set here, so the splash bullet keeps whatever defaults
            // BulletData gives those fields.
            bd = new BulletData();
            bd.base_density = 1;
            bd.base_bullet_speed = 83.0f;
            bd.base_bullet_size = 0.3f;
            MasterSpellObject.master_bullet_list[272] = bd;

            MasterSpellObject.master_spell_list[379] = sd;

            // *************

            sd = new SpellData();
            sd.name = "Fallen Paladins Divine Guidance";
            sd.tags = Utilities.Enums.SpellTags.Damage | Utilities.Enums.SpellTags.Projectile;
            sd.targettingType = Runers.Utilities.Enums.TargettingType.World;
            sd.icon = Utilities.DataLoader.spell_icon_divine_guidance;
            sd.base_global_cooldown = 0.05f;
            sd.base_cooldown = 1.0f;
            sd.discovered = false;
            sd.rune1 = Utilities.Enums.Runes.none;
            sd.rune2 = Utilities.Enums.Runes.none;
            sd.rune3 = Utilities.Enums.Runes.none;
            sd.CreateInstance = (Updatable owner, bool setup, int unique_id_override) => { return new Spells.Spell_FallenPaladins_DivineGuidance(owner, setup, unique_id_override); };

            bd = new BulletData();
            bd.base_damage = 3.0f;
            bd.base_density = 1;
            bd.base_bullet_speed = 40.0f;
            bd.base_bullet_size = 0.3f;
            bd.duration = 10.0f;
            MasterSpellObject.master_bullet_list[273] = bd;

            // Each component pairs a rune with two delegates that map a rune level rl to a value.
            // For Entropy at rl 5, both give 0.0 + 0.2 * 5 = 1.0. The components are kept in list
            // order, and the beam bullet reads one by position (index 0).
            sd.component_data.Add(new SpellData.ComponentData(Utilities.Enums.Runes.Entropy, delegate(int rl) { return (0.0f + 0.2f * rl); }, delegate(int rl) { return (0.0f + 0.2f * rl); }));
            // At rl 10 both Light delegates give 1.0 - 0.03 * 10 = 0.7. The value shrinks as the
            // rune level rises.
            sd.component_data.Add(new SpellData.ComponentData(Utilities.Enums.Runes.Light, delegate(int rl) { return (1.0f - 0.03f * rl); }, delegate(int rl) { return (1.0f - 0.03f * rl); }));
            // The two Mind delegates grow at different rates. At rl 10 the first gives 0.09 + 0.12
            // = 0.21 and the second gives 0.09 + 0.08 = 0.17.
            sd.component_data.Add(new SpellData.ComponentData(Utilities.Enums.Runes.Mind, delegate(int rl) { return (0.09f + 0.012f * rl); }, delegate(int rl) { return (0.09f + 0.008f * rl); }));

            MasterSpellObject.master_spell_list[380] = sd;

            // ***********

            sd = new SpellData();
            sd.name = "Fallen Paladins Light Sphere";
            sd.tags = Utilities.Enums.SpellTags.Damage | Utilities.Enums.SpellTags.Projectile;
            sd.targettingType = Utilities.Enums.TargettingType.Projectile;
            sd.icon = Utilities.DataLoader.spell_icon_light_sphere;
            sd.base_global_cooldown = 0.2f;
            sd.base_cooldown = 1.0f;
            sd.discovered = false;
            sd.rune1 = Utilities.Enums.Runes.none;
            sd.rune2 = Utilities.Enums.Runes.none;
            sd.rune3 = Utilities.Enums.Runes.none;
            sd.CreateInstance = (Updatable owner, bool setup, int unique_id_override) => { return new Spells.Spell_FallenPaladins_Triple_LightSphere(owner, setup, unique_id_override); };

            bd = new BulletData();
            bd.base_damage = 6.00f;
            bd.base_density = 1;
            bd.base_bullet_speed = 125;
            bd.base_bullet_size = 0.6f;
            bd.duration = 5f;
            // The sphere may damage the same target more than once during its 5 second life.
            bd.can_hit_multiple_times = true;
            MasterSpellObject.master_bullet_list[274] = bd;

            MasterSpellObject.master_spell_list[381] = sd;

            // ***********

            sd = new SpellData();
            sd.name = "Fallen Paladins Light Snare";
            sd.tags = Utilities.Enums.SpellTags.Damage | Utilities.Enums.SpellTags.Projectile | Utilities.Enums.SpellTags.Utility;
            sd.targettingType = Runers.Utilities.Enums.TargettingType.Projectile;
            sd.icon = Utilities.DataLoader.spell_icon_light_brand;
            sd.base_global_cooldown = 0.1f;
            sd.base_cooldown = 3f;
            sd.discovered = false;
            sd.rune1 = Utilities.Enums.Runes.none;
            sd.rune2 = Utilities.Enums.Runes.none;
            sd.rune3 = Utilities.Enums.Runes.none;
            sd.CreateInstance = (Updatable owner, bool setup, int unique_id_override) => { return new Spells.Spell_FallenPaladins_Light_Snare(owner, setup, unique_id_override); };

            bd = new BulletData();
            bd.base_damage = 3.00f;
            bd.base_density = 1;
            bd.base_bullet_speed = 100;
            bd.base_bullet_size = 0.3f;
            bd.duration = 0.7f;
            MasterSpellObject.master_bullet_list[275] = bd;

            // Snare debuff. The radiance buff below shows that move_speed acts as a multiplier
            // (1.2 means +20%), so 0.0001 cuts movement to 0.01%, which matches the "Cant move"
            // text.
            bd2 = new BuffData();
            bd2.buffType = Utilities.Enums.BuffType.Debuff;
            bd2.icon_descriptions.Add("Cant move");
            bd2.icons.Add(Utilities.DataLoader.buff_icon_movespeed_decrease);
            // The snare holds the target for 2 seconds.
            bd2.buff_duration = 2f;
            bd2.move_speed = 0.0001f;
            bd2.unique_object_id = 40;
            MasterSpellObject.master_buff_list[257] = bd2;

            MasterSpellObject.master_spell_list[382] = sd;

            // ***********

            sd = new SpellData();
            sd.name = "Fallen Paladins Lightwave";
            sd.tags = Utilities.Enums.SpellTags.Damage | Utilities.Enums.SpellTags.Projectile;
            sd.targettingType = Runers.Utilities.Enums.TargettingType.Projectile;
            sd.icon = Utilities.DataLoader.spell_icon_lightwave;
            sd.base_global_cooldown = 0.3f;
            sd.base_cooldown = 0.8f;
            sd.discovered = false;
            sd.rune1 = Utilities.Enums.Runes.none;
            sd.rune2 = Utilities.Enums.Runes.none;
            sd.rune3 = Utilities.Enums.Runes.none;
            sd.CreateInstance = (Updatable owner, bool setup, int unique_id_override) => { return new Spells.Spell_FallenPaladins_Lightwave(owner, setup, unique_id_override); };

            bd = new BulletData();
            bd.base_damage = 5.00f;
            bd.base_density = 1;
            bd.base_bullet_speed = 100;
            bd.base_bullet_size = 0.3f;
            // The Lightwave bullet lasts 2 seconds, against 0.7 for the missile-type bullets.
            bd.duration = 2.0f;
            MasterSpellObject.master_bullet_list[276] = bd;

            MasterSpellObject.master_spell_list[383] = sd;

            // ***********

            sd = new SpellData();
            sd.name = "Fallen Paladins Light Sword";
            sd.tags = Utilities.Enums.SpellTags.Damage | Utilities.Enums.SpellTags.Debuff | Utilities.Enums.SpellTags.Projectile;
            sd.targettingType = Runers.Utilities.Enums.TargettingType.Projectile;
            sd.icon = Utilities.DataLoader.spell_icon_ice_sword;
            sd.base_global_cooldown = 0.1f;
            sd.base_cooldown = 0.5f;
            sd.discovered = false;
            sd.rune1 = Utilities.Enums.Runes.none;
            sd.rune2 = Utilities.Enums.Runes.none;
            sd.rune3 = Utilities.Enums.Runes.none;
            sd.CreateInstance = (Updatable owner, bool setup, int unique_id_override) => { return new Spells.Spell_FallenPaladins_LightSword(owner, setup, unique_id_override); };

            bd = new BulletData();
            bd.base_damage = 3.00f;
            bd.base_density = 1;
            bd.base_bullet_speed = 100;
            bd.base_bullet_size = 0.3f;
            bd.duration = 0.7f;
            // Like the light sphere, the sword bullet can hit the same target repeatedly.
            bd.can_hit_multiple_times = true;
            MasterSpellObject.master_bullet_list[277] = bd;

            MasterSpellObject.master_spell_list[384] = sd;

            // ***********


            sd = new SpellData();
            sd.name = "Fallen Paladins Homeward Bound";
            sd.tags = Utilities.Enums.SpellTags.Damage | Utilities.Enums.SpellTags.Projectile;
            sd.targettingType = Runers.Utilities.Enums.TargettingType.Projectile;
            sd.icon = Utilities.DataLoader.spell_icon_homeward_bound;
            sd.base_global_cooldown = 0.2f;
            sd.base_cooldown = 0.8f;
            sd.discovered = false;
            sd.rune1 = Utilities.Enums.Runes.none;
            sd.rune2 = Utilities.Enums.Runes.none;
            sd.rune3 = Utilities.Enums.Runes.none;
            sd.CreateInstance = (Updatable owner, bool setup, int unique_id_override) => { return new Spells.Spell_FallenPaladins_Homeward_Bound_Spree(owner, setup, unique_id_override); };

            // base_density is not set here, unlike the other bullets, so it keeps its default.
            bd = new BulletData();
            bd.base_damage = 4.00f;
            bd.base_bullet_speed = 100;
            bd.base_bullet_size = 0.3f;
            bd.duration = 5.0f;
            bd.can_hit_multiple_times = true;
            MasterSpellObject.master_bullet_list[278] = bd;

            MasterSpellObject.master_spell_list[385] = sd;

            // ***********

            sd = new SpellData();
            sd.name = "Fallen Paladins Harting's Radiance";
            sd.tags = Utilities.Enums.SpellTags.Buff | Utilities.Enums.SpellTags.Zone;
            // Self-targeted zone spell. Its effect comes from the buff placer registered below,
            // not from a bullet.
            sd.targettingType = Runers.Utilities.Enums.TargettingType.Self;
            sd.icon = Utilities.DataLoader.spell_icon_hartings_radiance_icon;
            sd.base_global_cooldown = 0.5f;
            sd.base_cooldown = 20;
            sd.discovered = false;
            sd.rune1 = Utilities.Enums.Runes.none;
            sd.rune2 = Utilities.Enums.Runes.none;
            sd.rune3 = Utilities.Enums.Runes.none;
            sd.CreateInstance = (Updatable owner, bool setup, int unique_id_override) => { return new Spells.Spell_FallenPaladins_HartingsRadiance(owner, setup, unique_id_override); };

            // The icons and icon_descriptions lists run in parallel: the description at index i
            // explains the icon at index i. The first two icons are identical and are separated
            // only by their texts.
            bd2 = new BuffData();
            bd2.buffType = Utilities.Enums.BuffType.Buff;
            bd2.icons.Add(Utilities.DataLoader.buff_icon_cooldown_decrease);
            bd2.icons.Add(Utilities.DataLoader.buff_icon_cooldown_decrease);
            bd2.icons.Add(Utilities.DataLoader.buff_icon_movespeed_increase);
            bd2.icons.Add(Utilities.DataLoader.buff_icon_bullet_speed_up);
            bd2.icon_descriptions.Add("Cooldown reduced by up to 20%");
            bd2.icon_descriptions.Add("Global cooldown reduced by up to 20%");
            bd2.icon_descriptions.Add("Move speed increased by up to 20%");
            bd2.icon_descriptions.Add("Bullet speed increased by up to 50%");
            bd2.buff_duration = BUFFPLACER_BUFF_DURATION;
            // These fields are multipliers. 0.8 on cooldown and global cooldown gives the 20%
            // reduction, 1.2 on move speed gives +20%, and 1.5 on bullet speed gives +50%, as the
            // descriptions state.
            bd2.cooldown = 0.8f;
            bd2.bullet_speed = 1.5f;
            bd2.move_speed = 1.2f;
            bd2.global_cooldown = 0.8f;
            bd2.from_placer = true;
            // Spell_FallenPaladins_HartingsRadiance_Buff.CallBackApplied is stored as the hook run
            // when this buff is applied.
            bd2.callback_applied = Buffs.Spell_FallenPaladins_HartingsRadiance_Buff.CallBackApplied;
            bd2.unique_object_id = 258;
            // Indexing by unique_object_id keeps the slot and the id equal for this entry.
            MasterSpellObject.master_buff_list[bd2.unique_object_id] = bd2;

            // The zone lasts 10 seconds at size 16. It touches allied and enemy entities but
            // ignores bullets from either side and destructibles.
            bpd = new BuffPlacerData();
            bpd.duration = 10.0f;
            bpd.size = 16.0f;
            bpd.affects_allies = true;
            bpd.affects_enemies = true;
            bpd.affects_allies_bullets = false;
            bpd.affects_enemies_bullets = false;
            bpd.affects_destructibles = false;
            // The placer's id, 58, is also its slot in master_buff_placer_list.
            bpd.unique_object_id = 58;
            MasterSpellObject.master_buff_placer_list[bpd.unique_object_id] = bpd;

            // At rune level 0 these three components give 0.8, 1.2 and 10, the same numbers as the
            // buff's cooldown, its move speed and the placer duration above. At rl 5 they give
            // 0.65, 1.35 and 12.5.
            sd.component_data.Add(new SpellData.ComponentData(Utilities.Enums.Runes.Light, delegate(int rl) { return (0.8f - 0.03f * rl); }, delegate(int rl) { return (0.8f - 0.03f * rl); }));
            sd.component_data.Add(new SpellData.ComponentData(Utilities.Enums.Runes.Light, delegate(int rl) { return (1.2f + 0.03f * rl); }, delegate(int rl) { return (1.2f + 0.03f * rl); }));
            sd.component_data.Add(new SpellData.ComponentData(Utilities.Enums.Runes.Air, delegate(int rl) { return (10.0f + 0.5f * rl); }, delegate(int rl) { return (10.0f + 0.5f * rl); }));
            

            MasterSpellObject.master_spell_list[386] = sd;

            // ***********

            sd = new SpellData();
            sd.name = "Fallen Paladins Last Chance";
            sd.tags = Utilities.Enums.SpellTags.Damage | Utilities.Enums.SpellTags.Buff | Utilities.Enums.SpellTags.Projectile;
            sd.targettingType = Utilities.Enums.TargettingType.Projectile;
            // Last Chance reuses the magic missile icon and the same cooldowns as Magic Missile.
            sd.icon = Utilities.DataLoader.spell_icon_magicmissile;
            sd.base_global_cooldown = 0.1f;
            sd.base_cooldown = 0.4f;
            sd.discovered = true;
            sd.rune1 = Utilities.Enums.Runes.none;
            sd.rune2 = Utilities.Enums.Runes.none;
            sd.rune3 = Utilities.Enums.Runes.none;
            sd.CreateInstance = (Updatable owner, bool setup, int unique_id_override) => { return new Spells.Spell_FallenPaladins_LastChance(owner, setup, unique_id_override); };

            bd = new BulletData();
            bd.base_damage = 3;
            bd.base_density = 1;
            bd.base_bullet_speed = 150.0f;
            bd.base_bullet_size = 0.3f;
            // This is int.MaxValue written as a float (stored as 2147483648), so the bullet's
            // timer never runs out in practice.
            bd.duration = 2147483647f;
            MasterSpellObject.master_bullet_list[279] = bd;

            MasterSpellObject.master_spell_list[387] = sd;

            // Buff 259 is a 10 second buff with the same icon as buff 260 and an empty
            // description.
            bd2 = new BuffData();
            bd2.buffType = Utilities.Enums.BuffType.Buff;
            bd2.icons.Add(Utilities.DataLoader.buff_icon_lightboss2);
            bd2.icon_descriptions.Add("");
            bd2.buff_duration = 10;
            bd2.unique_object_id = 259;
            MasterSpellObject.master_buff_list[bd2.unique_object_id] = bd2;

            bd2 = new BuffData();
            bd2.buffType = Utilities.Enums.BuffType.Buff;
            bd2.icons.Add(Utilities.DataLoader.buff_icon_lightboss2);
            bd2.icon_descriptions.Add("");
            bd2.buff_duration = 10;
            // damage_input is set to 5. This is the only field that sets buff 260 apart from buff
            // 259, and Spell_FallenPaladins_Debuff loads buff 260.
            bd2.damage_input = 5;
            bd2.unique_object_id = 260;
            MasterSpellObject.master_buff_list[bd2.unique_object_id] = bd2;
        }
    }
}
