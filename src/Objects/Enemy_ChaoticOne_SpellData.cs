/*
 * Registers the Chaotic One's spells in the shared MasterSpellObject tables at fixed indices:
 * master_spell_list 397–407, bullet templates 288–297, buff templates 281–283 and 285, and buff
 * placer template 62. LoadSpellData fills one SpellData per spell, each with a CreateInstance
 * factory that builds the matching Spell subclass. Beside each spell it stores the BulletData,
 * BuffData or BuffPlacerData that the spell's objects use. Other code reaches these entries only
 * by index, and writing to a slot needs that slot to exist; a second call replaces each slot with
 * fresh objects.
 */
using Runers.Utilities;
using static Runers.Utilities.Enums;
using Microsoft.Xna.Framework;
using Runers.Objects;
using Runers.Objects.Spells;
using Runers.Objects.Buffs;

namespace Runers.Objects
{
    class Enemy_ChaoticOne_SpellData
    {
        #region Spells

        //Buffs
        public const float BUFFPLACER_BUFF_DURATION = 0.11f;


        /// <summary>
        /// Each block builds a spell, sets its factory, registers its supporting templates and then
        /// stores the spell. The spelldata and bulletdata locals are reused, but every block
        /// allocates a new object, so entries stored earlier keep their values.
        /// </summary>
        public static void LoadSpellData()
        {
            SpellData spelldata;
            BulletData bulletdata;


            //-----------------------------------------------------------------------------
            // The Chaotic One
            //-----------------------------------------------------------------------------

            // Chaos Bolt
            spelldata = new SpellData();
            spelldata.name = "Chaotic One Chaos Bolt";
            spelldata.tags = SpellTags.Damage | SpellTags.Projectile;
            spelldata.targettingType = TargettingType.Projectile;
            spelldata.icon = DataLoader.spell_icon_chaos_bolt;
            spelldata.base_global_cooldown = 0.1f;
            spelldata.base_cooldown = 0.6f;
            // Only Chaos Bolt and Eye Switch start discovered; the other spells set false, except
            // GRUDGE Poison, which keeps the SpellData default.
            spelldata.discovered = true;
            spelldata.rune1 = Runers.Utilities.Enums.Runes.none;
            spelldata.rune2 = Runers.Utilities.Enums.Runes.none;
            spelldata.rune3 = Runers.Utilities.Enums.Runes.none;
            // The factory passes owner, the setup flag and the unique id override unchanged to the
            // spell constructor; every block below follows this pattern, so a wrong constructor
            // here makes slot 397 spawn a different spell.
            spelldata.CreateInstance = delegate(Updatable owner, bool setup, int unique_id_override)
            {
                return new Spell_ChaoticOne_ChaosBolt(owner, setup, unique_id_override);
            };

            bulletdata = new BulletData();
            bulletdata.base_damage = 4f;
            bulletdata.base_density = 1f;
            bulletdata.base_bullet_speed = 133f;
            bulletdata.base_bullet_size = 0.3f;
            bulletdata.duration = 0.5f;
            // The bullet template goes into its own slot, and the SpellData does not hold the
            // pairing of spell 397 with bullet 288, so the spell class and this index have to
            // agree.
            MasterSpellObject.master_bullet_list[288] = bulletdata;

            MasterSpellObject.master_spell_list[397] = spelldata;

            // Elemental Trident
            spelldata = new SpellData();
            spelldata.name = "Chaotic One Elemental Trident";
            spelldata.tags = SpellTags.Damage | SpellTags.Projectile;
            spelldata.targettingType = TargettingType.Projectile;
            spelldata.icon = DataLoader.spell_icon_elemental_trident;
            spelldata.base_global_cooldown = 0.2f;
            spelldata.base_cooldown = 4f;
            spelldata.discovered = false;
            spelldata.rune1 = Runers.Utilities.Enums.Runes.none;
            spelldata.rune2 = Runers.Utilities.Enums.Runes.none;
            spelldata.rune3 = Runers.Utilities.Enums.Runes.none;
            spelldata.CreateInstance = delegate(Updatable owner, bool setup, int unique_id_override)
            {
                return new Spell_ElementalTrident(owner, setup, unique_id_override);
            };

            bulletdata = new BulletData();
            bulletdata.base_damage = 5f;
            bulletdata.base_density = 1f;
            bulletdata.base_bullet_speed = 100f;
            bulletdata.base_bullet_size = 0.3f;
            bulletdata.duration = 2f;
            MasterSpellObject.master_bullet_list[289] = bulletdata;

            MasterSpellObject.master_spell_list[398] = spelldata;

            // Mystic Devil
            spelldata = new SpellData();
            spelldata.name = "Chaotic One Mystic Devil";
            spelldata.tags = SpellTags.Damage | SpellTags.Projectile;
            spelldata.targettingType = TargettingType.World;
            spelldata.icon = DataLoader.spell_icon_mystic_devil;
            spelldata.base_global_cooldown = 0.2f;
            spelldata.base_cooldown = 2f;
            spelldata.discovered = false;
            spelldata.rune1 = Runers.Utilities.Enums.Runes.none;
            spelldata.rune2 = Runers.Utilities.Enums.Runes.none;
            spelldata.rune3 = Runers.Utilities.Enums.Runes.none;
            spelldata.CreateInstance = delegate(Updatable owner, bool setup, int unique_id_override)
            {
                return new Spell_ChaoticOne_MysticDevil(owner, setup, unique_id_override);
            };

            bulletdata = new BulletData();
            bulletdata.base_damage = 3f;
            bulletdata.base_density = 0.3f;
            bulletdata.base_bullet_speed = 180f;
            bulletdata.base_bullet_size = 0.3f;
            bulletdata.duration = 3f;
            // Only this bullet sets duration_is_independant; every other template here keeps the
            // BulletData default.
            bulletdata.duration_is_independant = true;
            MasterSpellObject.master_bullet_list[290] = bulletdata;

            MasterSpellObject.master_spell_list[399] = spelldata;

            // Warlock Blast
            spelldata = new SpellData();
            spelldata.name = "Chaotic One Warlock Blast";
            spelldata.tags = SpellTags.Damage | SpellTags.Projectile;
            spelldata.targettingType = TargettingType.World;
            spelldata.icon = DataLoader.spell_icon_divine_guidance;
            spelldata.base_global_cooldown = 0.05f;
            spelldata.base_cooldown = 9f;
            spelldata.discovered = false;
            spelldata.rune1 = Runers.Utilities.Enums.Runes.none;
            spelldata.rune2 = Runers.Utilities.Enums.Runes.none;
            spelldata.rune3 = Runers.Utilities.Enums.Runes.none;
            spelldata.CreateInstance = delegate(Updatable owner, bool setup, int unique_id_override)
            {
                return new Spell_ChaoticOne_WarlockBlast(owner, setup, unique_id_override);
            };

            bulletdata = new BulletData();
            // Warlock Blast's bullet deals no base damage.
            bulletdata.base_damage = 0f;
            bulletdata.base_density = 1f;
            bulletdata.base_bullet_speed = 70f;
            bulletdata.base_bullet_size = 0.3f;
            bulletdata.duration = 5f;
            MasterSpellObject.master_bullet_list[291] = bulletdata;

            MasterSpellObject.master_spell_list[400] = spelldata;

            // GRUDGE Poison
            spelldata = new SpellData();
            spelldata.name = "The Chaotic One GRUDGE Poison";
            spelldata.tags = SpellTags.Damage | SpellTags.Zone;
            // GRUDGE Poison sets no cooldowns and no discovered flag, so those fields keep their
            // SpellData defaults. It registers no bullet; its effect data is buff 281 together
            // with placer 62.
            spelldata.targettingType = TargettingType.Self;
            spelldata.icon = DataLoader.spell_icon_magma_pit;
            spelldata.rune1 = Runers.Utilities.Enums.Runes.none;
            spelldata.rune2 = Runers.Utilities.Enums.Runes.none;
            spelldata.rune3 = Runers.Utilities.Enums.Runes.none;
            spelldata.CreateInstance = delegate(Updatable owner, bool setup, int unique_id_override)
            {
                return new Spell_ChaoticOne_TheGrudgeSnake(owner, setup, unique_id_override);
            };

            BuffData tempbuff;

            tempbuff = new BuffData();
            tempbuff.buffType = BuffType.Debuff;
            tempbuff.icons.Add(DataLoader.buff_icon_fire_dot);
            tempbuff.icon_descriptions.Add("Taking damage over time");
            tempbuff.dot_damage = 0.5f;
            tempbuff.dot_duration = 1f;
            // The shared 0.11-second constant is the buff's whole duration, and from_placer marks
            // it as a buff applied by a placer.
            tempbuff.buff_duration = BUFFPLACER_BUFF_DURATION;
            tempbuff.from_placer = true;
            // Here the buff's unique_object_id doubles as its list key on the next line, so the id
            // and the slot cannot drift apart. Buffs 282, 283 and 285 follow the same pattern,
            // while bullets and spells use literal indices.
            tempbuff.unique_object_id = 281;
            MasterSpellObject.master_buff_list[tempbuff.unique_object_id] = tempbuff;

            BuffPlacerData placerdata;

            // Placer 62 lasts 5 seconds with size 2.2 and touches allied and enemy units, but not
            // bullets or destructibles. Nothing in the spell refers to it, so its only link to the
            // spell is this index.
            placerdata = new BuffPlacerData();
            placerdata.duration = 5f;
            placerdata.size = 2.2f;
            placerdata.affects_allies = true;
            placerdata.affects_enemies = true;
            placerdata.affects_allies_bullets = false;
            placerdata.affects_enemies_bullets = false;
            placerdata.affects_destructibles = false;
            placerdata.unique_object_id = 62;
            MasterSpellObject.master_buff_placer_list[placerdata.unique_object_id] = placerdata;

            MasterSpellObject.master_spell_list[401] = spelldata;

            // Shifting Sands
            spelldata = new SpellData();
            spelldata.name = "Chaotic One Shifting Sands";
            spelldata.tags = SpellTags.Damage | SpellTags.Buff | SpellTags.Debuff | SpellTags.Utility;
            spelldata.targettingType = TargettingType.Self;
            spelldata.icon = DataLoader.spell_icon_shifting_sands;
            spelldata.base_global_cooldown = 0.3f;
            spelldata.base_cooldown = 11f;
            spelldata.discovered = false;
            spelldata.rune1 = Runers.Utilities.Enums.Runes.none;
            spelldata.rune2 = Runers.Utilities.Enums.Runes.none;
            spelldata.rune3 = Runers.Utilities.Enums.Runes.none;
            spelldata.CreateInstance = delegate(Updatable owner, bool setup, int unique_id_override)
            {
                return new Spell_ChaoticOne_Shifting_Sands(owner, setup, unique_id_override);
            };

            // Only size, duration, damage and multi-hit are set, so speed and density keep the
            // BulletData defaults; can_hit_multiple_times lets one target be hit again during the
            // 1.2 seconds.
            bulletdata = new BulletData();
            bulletdata.base_bullet_size = 4f;
            bulletdata.duration = 1.2f;
            bulletdata.base_damage = 1f;
            bulletdata.can_hit_multiple_times = true;
            MasterSpellObject.master_bullet_list[292] = bulletdata;

            tempbuff = new BuffData();
            tempbuff.buffType = BuffType.Buff;
            tempbuff.buff_duration = 7f;
            tempbuff.reaction_type = Buff.BuffReactionType.OnHit;
            // The buff wires a static handler as its OnHit reaction. unique is cleared here and on
            // buff 285 but left at its default on the others.
            tempbuff.reaction = Spell_ChaoticOne_Shifting_Sands_Buff.OnHitReaction;
            tempbuff.unique_object_id = 282;
            tempbuff.unique = false;
            MasterSpellObject.master_buff_list[tempbuff.unique_object_id] = tempbuff;

            tempbuff = new BuffData();
            tempbuff.buffType = BuffType.Debuff;
            tempbuff.icons.Add(DataLoader.buff_icon_stunned);
            tempbuff.icon_descriptions.Add("Stunned");
            tempbuff.buff_duration = 0.7f;
            // The stun comes from the status_effects flag and lasts 0.7 seconds.
            tempbuff.status_effects = Buff.BuffStatus.Stun;
            tempbuff.unique_object_id = 283;
            MasterSpellObject.master_buff_list[tempbuff.unique_object_id] = tempbuff;

            MasterSpellObject.master_spell_list[402] = spelldata;

            // Particle Spray
            spelldata = new SpellData();
            spelldata.name = "Chaotic One Particle Spray";
            spelldata.tags = SpellTags.Damage | SpellTags.Projectile;
            spelldata.targettingType = TargettingType.Projectile;
            spelldata.icon = DataLoader.spell_icon_particle_spray;
            // With no global cooldown and a 0.1-second cooldown, the base rate allows up to 1 /
            // 0.1 = 10 casts per second.
            spelldata.base_global_cooldown = 0f;
            spelldata.base_cooldown = 0.1f;
            spelldata.discovered = false;
            spelldata.rune1 = Runers.Utilities.Enums.Runes.none;
            spelldata.rune2 = Runers.Utilities.Enums.Runes.none;
            spelldata.rune3 = Runers.Utilities.Enums.Runes.none;
            spelldata.CreateInstance = delegate(Updatable owner, bool setup, int unique_id_override)
            {
                return new Spell_ChaoticOne_ParticleSpray(owner, setup, unique_id_override);
            };

            bulletdata = new BulletData();
            bulletdata.base_damage = 0.9f;
            bulletdata.base_density = 0.1f;
            bulletdata.base_bullet_speed = 133f;
            bulletdata.base_bullet_size = 0.1f;
            bulletdata.duration = 0.35f;
            MasterSpellObject.master_bullet_list[293] = bulletdata;

            MasterSpellObject.master_spell_list[403] = spelldata;

            // Chaotic Rain
            spelldata = new SpellData();
            spelldata.name = "Chaotic One Chaotic Rain";
            spelldata.tags = SpellTags.Damage | SpellTags.AoE | SpellTags.Ultimate;
            spelldata.targettingType = TargettingType.World;
            spelldata.icon = DataLoader.spell_icon_phoenix_rain;
            spelldata.base_global_cooldown = 0.35f;
            spelldata.base_cooldown = 20f;
            spelldata.discovered = false;
            spelldata.rune1 = Runers.Utilities.Enums.Runes.none;
            spelldata.rune2 = Runers.Utilities.Enums.Runes.none;
            spelldata.rune3 = Runers.Utilities.Enums.Runes.none;
            spelldata.CreateInstance = delegate(Updatable owner, bool setup, int unique_id_override)
            {
                return new Spell_ChaoticOne_ChaoticRain(owner, setup, unique_id_override);
            };

            bulletdata = new BulletData();
            bulletdata.base_damage = 6f;
            bulletdata.base_bullet_size = 3.2f;
            // int.MaxValue converts to the float 2147483648 seconds, so this timer will not end
            // the bullet in practice.
            bulletdata.duration = int.MaxValue;
            bulletdata.can_hit_multiple_times = true;
            MasterSpellObject.master_bullet_list[294] = bulletdata;

            MasterSpellObject.master_spell_list[404] = spelldata;

            // Buff 285 is stored after spell 404. Order inside this method does not matter,
            // because nothing here reads the tables. This buff sets only a 10-second duration,
            // with no icon or effect fields.
            tempbuff = new BuffData();
            tempbuff.buffType = BuffType.Debuff;
            tempbuff.buff_duration = 10f;
            tempbuff.unique = false;
            tempbuff.unique_object_id = 285;
            MasterSpellObject.master_buff_list[tempbuff.unique_object_id] = tempbuff;

            // Eye Switch
            spelldata = new SpellData();
            spelldata.name = "Chaotic One Eye Switch";
            spelldata.tags = SpellTags.Damage | SpellTags.Buff | SpellTags.Projectile;
            spelldata.targettingType = TargettingType.Projectile;
            spelldata.icon = DataLoader.spell_icon_magicmissile;
            spelldata.base_global_cooldown = 0.1f;
            spelldata.base_cooldown = 0.4f;
            spelldata.discovered = true;
            spelldata.rune1 = Runers.Utilities.Enums.Runes.none;
            spelldata.rune2 = Runers.Utilities.Enums.Runes.none;
            spelldata.rune3 = Runers.Utilities.Enums.Runes.none;
            spelldata.CreateInstance = delegate(Updatable owner, bool setup, int unique_id_override)
            {
                return new Spell_ChaoticOne_EyeSwitch(owner, setup, unique_id_override);
            };

            bulletdata = new BulletData();
            bulletdata.base_damage = 3f;
            bulletdata.base_density = 1f;
            bulletdata.base_bullet_speed = 100f;
            // Eye Switch's bullet is ten times the 0.3 size used by the other projectiles in this
            // method.
            bulletdata.base_bullet_size = 3f;
            bulletdata.duration = 0.7f;
            MasterSpellObject.master_bullet_list[295] = bulletdata;

            MasterSpellObject.master_spell_list[405] = spelldata;

            // Eye Laser
            spelldata = new SpellData();
            spelldata.name = "Chaotic One Eye Laser";
            spelldata.tags = SpellTags.Damage | SpellTags.Debuff | SpellTags.Beam;
            spelldata.targettingType = TargettingType.World;
            spelldata.icon = DataLoader.spell_icon_solar_charge;
            spelldata.base_global_cooldown = 0.2f;
            spelldata.base_cooldown = 4f;
            spelldata.discovered = false;
            spelldata.rune1 = Runers.Utilities.Enums.Runes.none;
            spelldata.rune2 = Runers.Utilities.Enums.Runes.none;
            spelldata.rune3 = Runers.Utilities.Enums.Runes.none;
            spelldata.CreateInstance = delegate(Updatable owner, bool setup, int unique_id_override)
            {
                return new Spell_ChaoticOne_EyeLaser(owner, setup, unique_id_override);
            };

            bulletdata = new BulletData();
            bulletdata.base_damage = 7f;
            bulletdata.base_density = 1f;
            bulletdata.base_bullet_speed = 100f;
            // The beam bullet's size is 50, far above every other template in this method.
            bulletdata.base_bullet_size = 50f;
            bulletdata.duration = 2f;
            bulletdata.can_hit_multiple_times = true;
            MasterSpellObject.master_bullet_list[296] = bulletdata;

            // Each component entry pairs a rune with two functions of rune level rl. In this first
            // Light entry both functions agree: at rl = 10 each gives 6 + 3 = 9.
            spelldata.component_data.Add(new SpellData.ComponentData(Utilities.Enums.Runes.Light, delegate(int rl) { return 6 + 0.3f * rl; }, delegate(int rl) { return 6 + 0.3f * rl; }));
            // This entry falls by 0.1 per level: rl = 10 gives 1, rl = 20 gives 0, and higher
            // levels give negative values.
            spelldata.component_data.Add(new SpellData.ComponentData(Utilities.Enums.Runes.Earth, delegate(int rl) { return 2 - 0.1f * rl; }, delegate(int rl) { return 2 - 0.1f * rl; }));
            // This second Light entry is told apart from the first only by its position in the
            // list. Its two functions diverge as the level rises: at rl = 10 they give 150 and
            // 130.
            spelldata.component_data.Add(new SpellData.ComponentData(Utilities.Enums.Runes.Light, delegate(int rl) { return 100 + 5f * rl; }, delegate(int rl) { return 100 + 3f * rl; }));

            MasterSpellObject.master_spell_list[406] = spelldata;

            // Connecting Beam
            spelldata = new SpellData();
            spelldata.name = "Chaotic One Connecting Beam";
            spelldata.tags = SpellTags.Damage | SpellTags.AoE | SpellTags.Ultimate;
            spelldata.targettingType = TargettingType.World;
            spelldata.icon = DataLoader.spell_icon_supernova;
            spelldata.base_global_cooldown = 0.4f;
            spelldata.base_cooldown = 5f;
            spelldata.discovered = false;
            spelldata.rune1 = Runers.Utilities.Enums.Runes.none;
            spelldata.rune2 = Runers.Utilities.Enums.Runes.none;
            spelldata.rune3 = Runers.Utilities.Enums.Runes.none;
            spelldata.CreateInstance = delegate(Updatable owner, bool setup, int unique_id_override)
            {
                return new Spell_ChaoticOne_ConnectingBeam(owner, setup, unique_id_override);
            };

            bulletdata = new BulletData();
            // Bullet 297 sets only damage and multi-hit, so its other fields keep the BulletData
            // defaults.
            bulletdata.base_damage = 20f;
            bulletdata.can_hit_multiple_times = true;
            spelldata.component_data.Add(new SpellData.ComponentData(Utilities.Enums.Runes.Earth, delegate(int rl) { return 3 + 0.6f * rl; }, delegate(int rl) { return 3 + 0.3f * rl; }));
            spelldata.component_data.Add(new SpellData.ComponentData(Utilities.Enums.Runes.Light, delegate(int rl) { return 12 + 1f * rl; }, delegate(int rl) { return 12 + 0.3f * rl; }));
            // Worked at rl = 5: Earth gives 6 and 4.5, Light gives 17 and 13.5, and Fire gives 30
            // and 25.
            spelldata.component_data.Add(new SpellData.ComponentData(Utilities.Enums.Runes.Fire, delegate(int rl) { return 20 + 2f * rl; }, delegate(int rl) { return 20 + 1f * rl; }));
            MasterSpellObject.master_bullet_list[297] = bulletdata;
            
            MasterSpellObject.master_spell_list[407] = spelldata;

            #endregion
        }
    }
}
