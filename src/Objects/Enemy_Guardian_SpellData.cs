/*
 * Registers the Guardian's spell, bullet and buff data in the shared master lists by fixed index.
 * Each entry is built from three reused locals, each time as a new object, and is then stored by
 * plain index assignment. The spells are not built here: each entry's CreateInstance lambda builds
 * the matching spell class from owner, setup and id override whenever a spell is made from that
 * entry. Writing index 377 of the spell list means that list must already exist and reach that
 * index, or the assignment throws.
 */
using Runers.Utilities;
using static Runers.Utilities.Enums;
using Runers.Objects.Spells;

namespace Runers.Objects
{
    /// <summary>
    /// Fills the master lists with the Guardian's spells (367 to 377), their bullets (260 to
    /// 270) and buffs (251 to 256), at the indices their classes read. The handler runs it before
    /// the Guardian and its minions create these spells.
    /// </summary>
    class Enemy_Guardian_SpellData
    {
        /// <summary>
        /// Storing into a slot replaces whatever it held, so a second call puts fresh objects with
        /// the same values into the same slots.
        /// </summary>
        public static void LoadSpellData()
        {
            // Every block below assigns a new object to these locals before setting fields, so
            // filling one entry never changes an entry stored earlier.
            SpellData spell;
            BulletData bullet;
            BuffData buff;

            // Electrified Earth Ball: a weaving ball that slows what it hits.
            spell = new SpellData();
            spell.name = GameText.SpellElectrifiedEarthBallName;
            spell.tags = SpellTags.Damage | SpellTags.Debuff | SpellTags.Projectile;
            spell.targettingType = TargettingType.Projectile;
            spell.icon = DataLoader.spell_icon_electrified_earth_ball;
            spell.base_global_cooldown = 0.3f;
            spell.base_cooldown = 2f;
            // The lambda captures no locals, so each call builds a new, separate spell object from
            // its three arguments.
            spell.CreateInstance = (owner, setup, unique_id_override) => new Spell_Guardian_ElectrifiedEarthBall(owner, setup, unique_id_override);
            MasterSpellObject.master_spell_list[367] = spell;

            bullet = new BulletData();
            // Only this ball and the large boulder bullet set base_knockback; every other bullet
            // here keeps the BulletData default.
            bullet.base_damage = 6f;
            bullet.base_knockback = 1f;
            bullet.base_bullet_speed = 40f;
            bullet.base_bullet_size = 0.5f;
            bullet.duration = 4f;
            MasterSpellObject.master_bullet_list[260] = bullet;

            buff = new BuffData();
            buff.buffType = BuffType.Debuff;
            // Stat multipliers treat 1 as no change, so 0.7 cuts the target's move speed by 30%
            // for the two seconds of buff_duration.
            buff.move_speed = 0.7f;
            buff.buff_duration = 2f;
            // The slot index is read back from unique_object_id, so the id and the slot in
            // master_buff_list always match.
            buff.unique_object_id = 251;
            MasterSpellObject.master_buff_list[buff.unique_object_id] = buff;

            // Mini and Large Solar Charge: after a two second charge, four beams sweep around
            // the caster; the beam's length is the bullet size. The caster is slowed (the large
            // one rooted) while it charges.
            spell = new SpellData();
            spell.name = GameText.SpellSolarChargeName;
            spell.tags = SpellTags.Damage | SpellTags.Projectile;
            spell.targettingType = TargettingType.Projectile;
            spell.icon = DataLoader.spell_icon_solar_charge;
            spell.base_global_cooldown = 0.5f;
            spell.base_cooldown = 6f;
            spell.CreateInstance = (owner, setup, unique_id_override) => new Spell_Guardian_Mini_SolarCharge(owner, setup, unique_id_override);
            MasterSpellObject.master_spell_list[368] = spell;

            // The mini and large charges differ only in numbers: cooldown 6 against 12, damage 2
            // against 4, beam size 4 against 12, and slow 0.5 against 0.
            bullet = new BulletData();
            bullet.base_damage = 2f;
            bullet.base_bullet_size = 4f;
            bullet.duration = 2f;
            MasterSpellObject.master_bullet_list[261] = bullet;

            buff = new BuffData();
            buff.buffType = BuffType.Debuff;
            buff.move_speed = 0.5f;
            buff.buff_duration = 2f;
            buff.unique_object_id = 252;
            MasterSpellObject.master_buff_list[buff.unique_object_id] = buff;

            spell = new SpellData();
            spell.name = GameText.SpellSolarChargeName;
            spell.tags = SpellTags.Damage | SpellTags.Projectile;
            spell.targettingType = TargettingType.Projectile;
            spell.icon = DataLoader.spell_icon_solar_charge;
            spell.base_global_cooldown = 0.5f;
            spell.base_cooldown = 12f;
            spell.CreateInstance = (owner, setup, unique_id_override) => new Spell_Guardian_Large_SolarCharge(owner, setup, unique_id_override);
            MasterSpellObject.master_spell_list[369] = spell;

            bullet = new BulletData();
            bullet.base_damage = 4f;
            bullet.base_bullet_size = 12f;
            bullet.duration = 2f;
            MasterSpellObject.master_bullet_list[262] = bullet;

            buff = new BuffData();
            buff.buffType = BuffType.Debuff;
            // A move speed multiplier of zero stops the caster entirely, which is the root of the
            // large charge.
            buff.move_speed = 0f;
            buff.buff_duration = 2f;
            buff.unique_object_id = 253;
            MasterSpellObject.master_buff_list[buff.unique_object_id] = buff;

            // Earth Spike and its mass forms: a spike that rises under the target after half a
            // second.
            spell = new SpellData();
            spell.name = GameText.SpellEarthSpikeName;
            spell.tags = SpellTags.Damage | SpellTags.Instant;
            spell.targettingType = TargettingType.Instant;
            spell.icon = DataLoader.spell_icon_earth_spike;
            spell.base_global_cooldown = 0.2f;
            spell.base_cooldown = 1.5f;
            spell.CreateInstance = (owner, setup, unique_id_override) => new Spell_Guardian_Earth_Spike(owner, setup, unique_id_override);
            MasterSpellObject.master_spell_list[370] = spell;

            // This entry and the next have the same values; only their CreateInstance classes
            // differ. Compared with entry 370, both have a longer global cooldown (0.5 against
            // 0.2) and cooldown (8 against 1.5).
            spell = new SpellData();
            spell.name = GameText.SpellEarthSpikeName;
            spell.tags = SpellTags.Damage | SpellTags.Instant;
            spell.targettingType = TargettingType.Instant;
            spell.icon = DataLoader.spell_icon_earth_spike;
            spell.base_global_cooldown = 0.5f;
            spell.base_cooldown = 8f;
            spell.CreateInstance = (owner, setup, unique_id_override) => new Spell_Guardian_Mass_Earth_Spike(owner, setup, unique_id_override);
            MasterSpellObject.master_spell_list[375] = spell;

            spell = new SpellData();
            spell.name = GameText.SpellEarthSpikeName;
            spell.tags = SpellTags.Damage | SpellTags.Instant;
            spell.targettingType = TargettingType.Instant;
            spell.icon = DataLoader.spell_icon_earth_spike;
            spell.base_global_cooldown = 0.5f;
            spell.base_cooldown = 8f;
            spell.CreateInstance = (owner, setup, unique_id_override) => new Spell_Guardian_MassMaze_Earth_Spike(owner, setup, unique_id_override);
            MasterSpellObject.master_spell_list[376] = spell;

            // Three slots get equal values, but each one gets its own BulletData, so a later
            // change to one slot leaves the other two unchanged.
            foreach (int id in new[] { 263, 268, 270 })
            {
                bullet = new BulletData();
                bullet.base_damage = 8f;
                bullet.base_bullet_size = 0.5f;
                bullet.duration = 1f;
                MasterSpellObject.master_bullet_list[id] = bullet;
            }

            // Bouncing Boulder: the boulder slows what it hits and bursts into small shards that
            // slow a little.
            spell = new SpellData();
            spell.name = "Bouncing Boulder";
            spell.tags = SpellTags.Damage | SpellTags.Projectile;
            spell.targettingType = TargettingType.Projectile;
            spell.icon = DataLoader.spell_icon_bouncing_boulder;
            spell.base_global_cooldown = 0.3f;
            spell.base_cooldown = 4f;
            spell.CreateInstance = (owner, setup, unique_id_override) => new Spell_Guardian_BouncingBoulder(owner, setup, unique_id_override);
            MasterSpellObject.master_spell_list[371] = spell;

            bullet = new BulletData();
            bullet.base_damage = 8f;
            bullet.base_knockback = 2f;
            bullet.base_bullet_speed = 50f;
            bullet.base_bullet_size = 0.7f;
            bullet.duration = 2f;
            MasterSpellObject.master_bullet_list[264] = bullet;

            // The shard is a weaker, shorter bullet than the boulder: damage 3 against 8 and
            // duration 0.6 against 2. It has no knockback.
            bullet = new BulletData();
            bullet.base_damage = 3f;
            bullet.base_bullet_speed = 40f;
            bullet.base_bullet_size = 0.3f;
            bullet.duration = 0.6f;
            MasterSpellObject.master_bullet_list[265] = bullet;

            buff = new BuffData();
            buff.buffType = BuffType.Debuff;
            buff.move_speed = 0.6f;
            buff.buff_duration = 1.5f;
            buff.unique_object_id = 254;
            MasterSpellObject.master_buff_list[buff.unique_object_id] = buff;

            // This slow and the meteor burn (256) are the only buffs here that set unique to
            // false. The other buffs keep the BuffData default.
            buff = new BuffData();
            buff.buffType = BuffType.Debuff;
            buff.move_speed = 0.85f;
            buff.buff_duration = 1f;
            buff.unique = false;
            buff.unique_object_id = 255;
            MasterSpellObject.master_buff_list[buff.unique_object_id] = buff;

            // Mini Meteor: lands a second after the cast; the blast (three times the bullet
            // size) hurts and the core (the bullet size) burns. The overcharged one is one big
            // blast.
            spell = new SpellData();
            spell.name = GameText.SpellMiniMeteorName;
            spell.tags = SpellTags.Damage | SpellTags.AoE;
            spell.targettingType = TargettingType.World;
            spell.icon = DataLoader.spell_icon_mini_meteor;
            spell.base_global_cooldown = 0.1f;
            spell.base_cooldown = 0.5f;
            spell.CreateInstance = (owner, setup, unique_id_override) => new Spell_Guardian_MiniMeteor(owner, setup, unique_id_override);
            MasterSpellObject.master_spell_list[372] = spell;

            bullet = new BulletData();
            bullet.base_damage = 6f;
            bullet.base_bullet_size = 1f;
            bullet.duration = 2f;
            MasterSpellObject.master_bullet_list[266] = bullet;

            buff = new BuffData();
            buff.buffType = BuffType.Debuff;
            // The burn's dot_duration and buff_duration are both 2 s, so the buff lasts exactly as
            // long as its damage over time.
            buff.dot_damage = 3f;
            buff.dot_duration = 2f;
            buff.buff_duration = 2f;
            buff.unique = false;
            buff.unique_object_id = 256;
            MasterSpellObject.master_buff_list[buff.unique_object_id] = buff;

            spell = new SpellData();
            spell.name = GameText.SpellMiniMeteorName;
            spell.tags = SpellTags.Damage | SpellTags.AoE;
            spell.targettingType = TargettingType.World;
            spell.icon = DataLoader.spell_icon_mini_meteor;
            spell.base_global_cooldown = 0.1f;
            spell.base_cooldown = 3f;
            spell.CreateInstance = (owner, setup, unique_id_override) => new Spell_Guardian_Overcharged_MiniMeteor(owner, setup, unique_id_override);
            MasterSpellObject.master_spell_list[373] = spell;

            // Against bullet 266, the overcharged bullet doubles the damage (12 against 6) and
            // triples the size (3 against 1). Its spell's cooldown rises from 0.5 to 3 s.
            bullet = new BulletData();
            bullet.base_damage = 12f;
            bullet.base_bullet_size = 3f;
            bullet.duration = 2f;
            MasterSpellObject.master_bullet_list[267] = bullet;

            // Stone Line: raises a line of stones at a random spot of the room.
            spell = new SpellData();
            spell.name = GameText.SpellStoneName;
            spell.tags = SpellTags.Utility;
            spell.targettingType = TargettingType.Ground;
            spell.icon = DataLoader.spell_icon_stone;
            spell.base_global_cooldown = 0.2f;
            spell.base_cooldown = 3f;
            spell.CreateInstance = (owner, setup, unique_id_override) => new Spell_Guardian_StoneLine(owner, setup, unique_id_override);
            MasterSpellObject.master_spell_list[374] = spell;

            // Fusion: component 0 is the cooldown, 1 the damage and 2 the size of its bullets.
            spell = new SpellData();
            spell.name = GameText.SpellFusionName;
            spell.tags = SpellTags.Damage | SpellTags.Projectile;
            spell.targettingType = TargettingType.Projectile;
            spell.icon = DataLoader.spell_icon_fusion;
            spell.base_global_cooldown = 0.3f;
            spell.base_cooldown = 4f;
            spell.CreateInstance = (owner, setup, unique_id_override) => new Spell_Guardian_Fusion(owner, setup, unique_id_override);
            // Each component holds two functions of the rune level rl. At rl 10 the Speed pair
            // gives 4 − 1 = 3 and 4 − 0.5 = 3.5, so the cooldown drops as the level rises. At rl 0
            // both functions give the base 4.
            spell.component_data.Add(new SpellData.ComponentData(Runes.Speed, rl => 4f - 0.1f * rl, rl => 4f - 0.05f * rl));
            // Both Fire functions are the same, so the damage is 7 at rl 0 and 12 at rl 10,
            // whichever function is used.
            spell.component_data.Add(new SpellData.ComponentData(Runes.Fire, rl => 7f + 0.5f * rl, rl => 7f + 0.5f * rl));
            // At rl 10 the Earth pair gives a bullet size of 0.7 and 0.6, up from 0.5 at rl 0.
            spell.component_data.Add(new SpellData.ComponentData(Runes.Earth, rl => 0.5f + 0.02f * rl, rl => 0.5f + 0.01f * rl));
            MasterSpellObject.master_spell_list[377] = spell;

            // No base_damage is set on this bullet, unlike every other bullet in this method.
            // Fusion's damage is carried by its Fire component instead.
            bullet = new BulletData();
            bullet.base_bullet_speed = 40f;
            bullet.base_bullet_size = 0.5f;
            bullet.duration = 3f;
            // This slot is found through the MasterBulletList enum rather than a literal index, so
            // it stays in line with whatever value that enum member holds.
            MasterSpellObject.master_bullet_list[(int)MasterBulletList.GuardianFusionBullet] = bullet;
        }
    }
}
