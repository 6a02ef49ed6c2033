/*
 * Fills the shared MasterSpellObject tables with the Maniacal Jester's spells, bullets and buffs,
 * each at a fixed slot. LoadSpellData runs once as a static loader, and it must run before
 * anything reads these slots. Each spell section builds a SpellData, sets its CreateInstance
 * factory to the matching Spell_Maniacal_Jester_* class, and stores it in master_spell_list. It
 * stores that spell's bullet and buff data beside it. The slot numbers are the only link between
 * these entries and the code that reads them, so changing a slot here means changing every reader
 * of it.
 */
using Microsoft.Xna.Framework;
using Runers.Objects.Buffs;
using Runers.Objects.Spells;
using Runers.Utilities;
using static Runers.Utilities.Enums;

namespace Runers.Objects
{
    class Enemy_Maniacal_Jester_SpellData
    {
        public const float BUFFPLACER_BUFF_DURATION = 0.11f;
        

        #region SpellDataLoaderFunctions
        /// <summary>
        /// Reuses the locals sd, bd and bdata for every section, but each section assigns a fresh
        /// instance before setting fields. Dropping one of those `new` calls would overwrite the
        /// entry already stored in a table slot.
        /// </summary>
        public static void LoadSpellData()
        {
            #region Maniacal Jester Juggling Ball
            #region Spell Bullet
            // All seven spells set every rune slot to Runes.none, and only the first two are
            // marked discovered.
            SpellData sd = new SpellData();
            sd.name = "Maniacal Jester Juggling Ball";
            sd.tags = SpellTags.Damage | SpellTags.Projectile;
            sd.targettingType = TargettingType.Projectile;
            sd.icon = DataLoader.spell_icon_fusion;
            sd.base_global_cooldown = 0f;
            sd.base_cooldown = 0f;
            sd.discovered = true;

            sd.rune1 = Runes.none;
            sd.rune2 = Runes.none;
            sd.rune3 = Runes.none;
            
            // The factory passes owner, setup and the id override straight to the spell
            // constructor, so the table entry never holds a live spell, only a way to make one.
            sd.CreateInstance = (owner, setup, unique_id_override) =>
                {
                    return new Spell_Maniacal_Jester_Ball(owner, setup, unique_id_override);
                };

            // Slot 355 is the one spell that owns three bullet entries (248, 249 and 250), each
            // stored right after it is configured.
            MasterSpellObject.master_spell_list[355] = sd;

            // The three juggling-ball bullets differ only in speed and size: slot 248 is 180 at
            // size 0.8, slot 249 is 80 at size 1, and slot 250 is 100 at size 1.2.
            BulletData bd = new BulletData();
            bd.base_damage = 4f;
            bd.base_density = 1f;
            bd.base_bullet_speed = 180;
            bd.base_bullet_size = 0.8f;
            // int.MaxValue is far beyond every other duration in this loader, which range from 0.5
            // to 22.
            bd.duration = int.MaxValue;
            bd.can_hit_multiple_times = true;

            MasterSpellObject.master_bullet_list[248] = bd;

            bd = new BulletData();
            bd.base_damage = 4f;
            bd.base_density = 1f;
            bd.base_bullet_speed = 80f;
            bd.base_bullet_size = 1f;
            bd.duration = int.MaxValue;
            bd.can_hit_multiple_times = true;

            MasterSpellObject.master_bullet_list[249] = bd;

            bd = new BulletData();
            bd.base_damage = 4f;
            bd.base_density = 1f;
            bd.base_bullet_speed = 100f;
            bd.base_bullet_size = 1.2f;
            bd.duration = int.MaxValue;
            bd.can_hit_multiple_times = true;

            MasterSpellObject.master_bullet_list[250] = bd;
            #endregion
            #region Spell Bullet Buff
            // A 4 second debuff with one icon and the description "Silenced by Tricks!", keyed at
            // slot 245.
            BuffData bdata = new BuffData();
            bdata.buffType = BuffType.Debuff;

            bdata.icons.Add(DataLoader.default_error);
            bdata.icon_descriptions.Add("Silenced by Tricks!");
            bdata.buff_duration = 4f;

            bdata.spell_lock.Add(-1);

            // The table index below is read from unique_object_id, so the buff's own id and its
            // slot cannot drift apart here. The other buffs in this file write the number twice
            // and must be kept equal by hand.
            bdata.unique_object_id = 245;

            MasterSpellObject.master_buff_list[bdata.unique_object_id] = bdata;
            #endregion
            #endregion
            #region Maniacal Jester Mind Spike
            // Mind Spike has a 0.4 cooldown and a 0.1 global cooldown, and sets
            // ignore_smart_cover.
            sd = new SpellData();
            sd.name = "Maniacal Jester Mind Spike";
            sd.tags = SpellTags.Damage | SpellTags.Projectile;
            sd.targettingType = TargettingType.Projectile;
            sd.icon = DataLoader.spell_icon_mind_spike;
            sd.base_global_cooldown = 0.1f;
            sd.base_cooldown = 0.4f;
            sd.ignore_smart_cover = true;
            sd.discovered = true;

            sd.rune1 = Runes.none;
            sd.rune2 = Runes.none;
            sd.rune3 = Runes.none;
            
            sd.CreateInstance = (owner, setup, unique_id_override) =>
                {
                    return new Spell_Maniacal_Jester_Mind_Spike(owner, setup, unique_id_override);
                };

            #region Spell Bullet
            // Slot 243 in the bullet table is a different entry from slot 243 in the buff table,
            // because each kind of data has its own list.
            bd = new BulletData();
            bd.base_damage = 3f;
            bd.base_density = 1f;
            bd.base_bullet_speed = 100f;
            bd.base_bullet_size = 0.3f;
            bd.duration = 0.7f;
            bd.can_hit_multiple_times = true;

            MasterSpellObject.master_bullet_list[243] = bd;
            #endregion
            

            // The spell is stored after its bullet data, but the two are separate slots, so this
            // order is not needed.
            MasterSpellObject.master_spell_list[349] = sd;
            #endregion
            #region Maniacal Jester Mirroring Bullet
            sd = new SpellData();
            sd.name = "Maniacal Jester Mirroring Bullet";
            sd.tags = SpellTags.Damage | SpellTags.Projectile;
            sd.targettingType = TargettingType.Projectile;
            sd.icon = DataLoader.spell_icon_mirroring_bullet;
            sd.base_global_cooldown = 0.25f;
            sd.base_cooldown = 0.5f;
            sd.discovered = false;

            sd.rune1 = Runes.none;
            sd.rune2 = Runes.none;
            sd.rune3 = Runes.none;
            
            sd.CreateInstance = (owner, setup, unique_id_override) =>
                {
                    return new Spell_Maniacal_Jester_Mirroring_Bullet(owner, setup, unique_id_override);
                };

            #region Spell Bullet
            // Sets no base_density and no can_hit_multiple_times, so both keep whatever BulletData
            // starts with.
            bd = new BulletData();
            
            bd.base_damage = 8f;
            bd.base_bullet_speed = 50f;
            bd.base_bullet_size = 0.4f;
            bd.duration = 2f;

            MasterSpellObject.master_bullet_list[244] = bd;
            #endregion
            

            MasterSpellObject.master_spell_list[350] = sd;
            #endregion
            #region Maniacal Jester Remote Devils
            // Remote Devils is the only spell here tagged Ultimate and is aimed at a world point
            // rather than fired as a projectile.
            sd = new SpellData();
            sd.name = "Maniacal Jester Remote Devils";
            sd.tags = SpellTags.Damage | SpellTags.Ultimate | SpellTags.Projectile;
            sd.targettingType = TargettingType.World;
            sd.icon = DataLoader.spell_icon_remote_devils;
            sd.base_global_cooldown = 0.1f;
            // demo_cooldown is set only for this spell, 4 against the normal 25.
            sd.base_cooldown = 25f;
            sd.demo_cooldown = 4f;
            sd.ignore_smart_cover = true;
            sd.discovered = false;

            sd.rune1 = Runes.none;
            sd.rune2 = Runes.none;
            sd.rune3 = Runes.none;
            
            sd.CreateInstance = (owner, setup, unique_id_override) =>
                {
                    return new Spell_Maniacal_Jester_Remote_Devils(owner, setup, unique_id_override);
                };

            #region Spell Bullet
            // A low density of 0.2 and a 15 second life, with duration_is_independant set only on
            // this bullet.
            bd = new BulletData();
            bd.base_damage = 4f;
            bd.base_density = 0.2f;
            bd.base_bullet_speed = 30f;
            bd.base_bullet_size = 0.3f;
            bd.duration = 15f;
            bd.duration_is_independant = true;

            MasterSpellObject.master_bullet_list[245] = bd;
            #endregion
            

            MasterSpellObject.master_spell_list[351] = sd;
            #endregion
            #region Maniacal Jester Knife
            sd = new SpellData();
            sd.name = "Maniacal Jester Knife";
            sd.tags = SpellTags.Damage | SpellTags.Projectile;
            sd.targettingType = TargettingType.Projectile;
            sd.icon = DataLoader.spell_icon_knife;
            sd.base_global_cooldown = 0.12f;
            sd.base_cooldown = 12f;
            sd.discovered = false;

            sd.rune1 = Runes.none;
            sd.rune2 = Runes.none;
            sd.rune3 = Runes.none;
            
            sd.CreateInstance = (owner, setup, unique_id_override) =>
                {
                    return new Spell_Maniacal_Jester_Knife(owner, setup, unique_id_override);
                };

            #region Spell Bullet
            // Like the Mirroring Bullet, the knife leaves density and multi-hit at their
            // BulletData defaults.
            bd = new BulletData();
            
            bd.base_damage = 11f;
            bd.base_bullet_speed = 133f;
            bd.base_bullet_size = 0.6f;
            bd.duration = 0.5f;

            MasterSpellObject.master_bullet_list[246] = bd;
            #region Buff Player Spell Lock Debuff
            // Buff slot 243 lasts 7 seconds and has no icon, description, status effect or spell
            // lock.
            bdata = new BuffData();
            bdata.buffType = BuffType.Buff;

            bdata.buff_duration = 7f;

            // The id and the table index are written as the same literal and must stay equal.
            bdata.unique_object_id = 243;
            MasterSpellObject.master_buff_list[243] = bdata;
            
            #endregion
           

            #endregion

            MasterSpellObject.master_spell_list[352] = sd;
            #endregion
            #region Maniacal Jester Arcane Watchers
            // Arcane Watchers bullets last 22, the longest finite duration in this loader, and
            // move at 222, the fastest speed here.
            sd = new SpellData();
            sd.name = "Maniacal Jester Arcane Watchers";
            sd.tags = SpellTags.Damage | SpellTags.Projectile;
            sd.targettingType = TargettingType.Projectile;
            sd.icon = DataLoader.spell_icon_arcane_watchers;
            sd.base_global_cooldown = 0.3f;
            sd.base_cooldown = 0.8f;
            sd.discovered = false;

            sd.rune1 = Runes.none;
            sd.rune2 = Runes.none;
            sd.rune3 = Runes.none;
            
            sd.CreateInstance = (owner, setup, unique_id_override) =>
                {
                    return new Spell_Maniacal_Jester_Arcane_Watchers(owner, setup, unique_id_override);
                };

            #region Spell Bullet
            bd = new BulletData();

            bd.base_density = 1f;
            bd.base_bullet_speed = 222;
            bd.base_bullet_size = 0.3f;
            bd.base_damage = 4f;
            // Written as the int literal 22, which the compiler converts to the same value as 22f.
            bd.duration = 22;

            MasterSpellObject.master_bullet_list[247] = bd;
            #endregion
           

            MasterSpellObject.master_spell_list[353] = sd;
            #endregion
            #region Maniacal Jester Reality Shift
            // Reality Shift is the only spell here tagged Instant and Utility and it deals no
            // damage by its tags.
            sd = new SpellData();
            sd.name = "Maniacal Jester Reality Shift";
            sd.tags = SpellTags.Instant | SpellTags.Utility;
            sd.targettingType = TargettingType.World;
            sd.icon = DataLoader.spell_icon_reality_shift;
            sd.base_global_cooldown = 0.5f;
            sd.base_cooldown = 15f;
            sd.discovered = false;

            sd.rune1 = Runes.none;
            sd.rune2 = Runes.none;
            sd.rune3 = Runes.none;
            
            sd.CreateInstance = (owner, setup, unique_id_override) =>
                {
                    return new Spell_Maniacal_Jester_Reality_Shift(owner, setup, unique_id_override);
                };

            #region Buff for Physical Location

            // Slot 242 and slot 244 below are both 6 second Confused debuffs. They differ only in
            // icon: the speed-down icon here, the confused icon there.
            bdata = new BuffData();
            bdata.buffType = BuffType.Debuff;

            bdata.icons.Add(DataLoader.buff_icon_speed_down);
            bdata.icon_descriptions.Add("Confused");
            bdata.buff_duration = 6f;

            bdata.status_effects = Buff.BuffStatus.Confused;

            bdata.unique_object_id = 242;

            MasterSpellObject.master_buff_list[242] = bdata;
           
            

            #endregion 

            MasterSpellObject.master_spell_list[354] = sd;

            // This second Confused buff is stored after spell 354 but still inside the Reality
            // Shift section.
            bdata = new BuffData();
            bdata.buffType = BuffType.Debuff;

            bdata.icons.Add(DataLoader.buff_icon_confused);
            bdata.icon_descriptions.Add("Confused");
            bdata.buff_duration = 6f;

            bdata.status_effects = Buff.BuffStatus.Confused;

            bdata.unique_object_id = 244;

            MasterSpellObject.master_buff_list[244] = bdata;
            #endregion

        }

        #endregion
    }
}
