/*
 * Registers the speed boss's content in the shared master tables: spell entries for Triple and
 * Double Icebolt, Maze Explosion, Time Bubble, Kinetic Bolt Trident and Creation Shot, plus their
 * bullet, buff and buff placer data. Every entry is a fresh data object written by index, so
 * running LoadSpellData again replaces those slots instead of adding to them. Spell entries link
 * to their runtime classes through a CreateInstance delegate, while bullet, buff and placer
 * entries are plain data keyed by number. The boss handler calls this before it creates spell 364,
 * which must already be registered by then.
 */
using FarseerPhysics.Dynamics;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input.Touch;
using Runers.Objects.Spells;
using Runers.Utilities;
using static Runers.Utilities.Enums;
using UberLibrary;
using Runers.Objects.Buffs;
using ProjectMercury.Emitters;

namespace Runers.Objects
{
    /// <summary>
    /// Holds no state of its own; its one method fills the static MasterSpellObject tables.
    /// </summary>
    class Enemy_SpeedBoss1_SpellData
    {
        /// <summary>
        /// Several buff entries below write 0.11 as a literal instead of using this constant, so
        /// changing it does not change them.
        /// </summary>
        public const float BUFFPLACER_BUFF_DURATION = 0.11f;

        /// <summary>
        /// Each bracketed block builds one entry in its own scope so the same local names can be
        /// reused. No block reads another's result, and no slot is written twice in this method.
        /// </summary>
        public static void LoadSpellData()
        {
            #region Triple IceBolt
            {
                SpellData spell_data = new SpellData();
                spell_data.name = "Triple Icebolt";
                spell_data.icon = DataLoader.spell_icon_icebolt;
                spell_data.base_global_cooldown = 0.4f;
                spell_data.base_cooldown = 1;
                spell_data.discovered = false;
                spell_data.rune1 = Runes.none;
                spell_data.rune2 = Runes.none;
                spell_data.rune3 = Runes.none;
                // CreateInstance is the factory that turns this data entry into a spell object for
                // a given owner; the setup flag and id override are passed through unchanged.
                spell_data.CreateInstance = delegate(Updatable owner, bool setup, int unique_id_override) { return new Spell_SpeedBoss1_TripleIcebolt(owner, setup, unique_id_override); };
                // Each component maps a rune level rl to a value: Water gives 0.4 + 0.03 × rl, so
                // rl 2 yields 0.46, and Speed gives 0.3 − 0.03 × rl, so rl 2 yields 0.24 and rl 10
                // reaches 0.
                spell_data.component_data.Add(new SpellData.ComponentData(Runes.Water, delegate(int rl) { return 0.4f + 0.03f * rl; }));
                spell_data.component_data.Add(new SpellData.ComponentData(Runes.Speed, delegate(int rl) { return 0.3f - 0.03f * rl; }));
                // Slot 325 is the number other code uses to find this spell. The Double Icebolt
                // below reuses the same icon, cooldowns and component formulas under slot 326.
                MasterSpellObject.master_spell_list[325] = spell_data;
            }
            #endregion

            #region Double IceBolt
            {
                SpellData spell_data = new SpellData();
                spell_data.name = "Double Icebolt";
                spell_data.icon = DataLoader.spell_icon_icebolt;
                spell_data.base_global_cooldown = 0.4f;
                spell_data.base_cooldown = 1;
                spell_data.discovered = false;
                spell_data.rune1 = Runes.none;
                spell_data.rune2 = Runes.none;
                spell_data.rune3 = Runes.none;
                spell_data.CreateInstance = delegate(Updatable owner, bool setup, int unique_id_override) { return new Spell_SpeedBoss1_DoubleIcebolt(owner, setup, unique_id_override); };
                spell_data.component_data.Add(new SpellData.ComponentData(Runes.Water, delegate(int rl) { return 0.4f + 0.03f * rl; }));
                spell_data.component_data.Add(new SpellData.ComponentData(Runes.Speed, delegate(int rl) { return 0.3f - 0.03f * rl; }));
                MasterSpellObject.master_spell_list[326] = spell_data;
            }

            {
                // Bullet entries are found only by slot number, so bullet 75 has no link to spell
                // 326 beyond sitting in its region here.
                BulletData bullet_data = new BulletData();
                bullet_data.base_damage = 5;
                bullet_data.base_density = 1;
                bullet_data.base_bullet_speed = 100;
                bullet_data.base_bullet_size = 0.3f;
                bullet_data.duration = 2;
                MasterSpellObject.master_bullet_list[75] = bullet_data;
            }

            {
                BuffData buff_data = new BuffData();
                buff_data.buffType = BuffType.Debuff;
                buff_data.from_placer = true;
                buff_data.buff_duration = 0.1f;
                // The id repeats the slot number 88 as a separate literal, so both must be changed
                // together. This debuff lasts 0.1, not the 0.11 used by later placer debuffs.
                buff_data.unique_object_id = 88;
                MasterSpellObject.master_buff_list[88] = buff_data;
            }

            {
                BuffPlacerData bpd = new BuffPlacerData();

                // Placer 12 lasts 3 and, of all the affects flags, reaches only enemies, not their
                // bullets, allies or destructibles.
                bpd.unique_object_id = 12;
                bpd.duration = 3;
                bpd.size = 0.3f;
                bpd.affects_allies = false;
                bpd.affects_enemies = true;
                bpd.affects_allies_bullets = false;
                bpd.affects_enemies_bullets = false;
                bpd.affects_destructibles = false;

                MasterSpellObject.master_buff_placer_list[12] = bpd;
            }
            #endregion

            #region Maze Explosion
            {
                SpellData spell_data = new SpellData();
                spell_data.name = "Maze Explosion";
                spell_data.base_global_cooldown = 0;
                spell_data.base_cooldown = 0;
                spell_data.CreateInstance = delegate(Updatable owner, bool setup, int unique_id_override) { return new Spell_SpeedBoss1_MazeExplosion(owner, setup, unique_id_override); };
                // Maze Explosion gets bullet slot 76 with every field left at its BulletData
                // default. Unlike the icebolt entries, it sets no icon, discovered flag or runes,
                // and both cooldowns are 0.
                BulletData bullet_data = new BulletData();
                MasterSpellObject.master_bullet_list[76] = bullet_data;
                spell_data.component_data.Add(new SpellData.ComponentData(Runes.Water, delegate(int rl) { return 0.4f + 0.03f * rl; }));
                spell_data.component_data.Add(new SpellData.ComponentData(Runes.Speed, delegate(int rl) { return 0.3f - 0.03f * rl; }));
                MasterSpellObject.master_spell_list[327] = spell_data;
            }

            {
                BuffPlacerData bpd = new BuffPlacerData();

                // Placer 13 has the same settings as placer 12; only its slot differs.
                bpd.unique_object_id = 13;
                bpd.duration = 3;
                bpd.size = 0.3f;
                bpd.affects_allies = false;
                bpd.affects_enemies = true;
                bpd.affects_allies_bullets = false;
                bpd.affects_enemies_bullets = false;
                bpd.affects_destructibles = false;

                MasterSpellObject.master_buff_placer_list[13] = bpd;
            }

            {
                BuffData buff_data = new BuffData();
                buff_data.buffType = BuffType.Debuff;

                buff_data.icons.Add(DataLoader.buff_icon_water_dot);
                buff_data.icon_descriptions.Add("Burns for 10 dam/sec");
                buff_data.dot_damage = 2;
                buff_data.dot_duration = 0.11f;

                buff_data.from_placer = true;
                // buff_duration matches dot_duration at 0.11, the same short window used by the
                // Time Bubble debuffs below.
                buff_data.buff_duration = 0.11f;
                buff_data.unique_object_id = 89;
                MasterSpellObject.master_buff_list[89] = buff_data;
            }
            #endregion

            #region Time Bubble
            {
                SpellData spell_data = new SpellData();
                spell_data.name = "Time Bubble";
                // Tags are a flag set combined with bitwise OR, so this spell counts as both
                // Debuff and Zone. It targets the ground with a cast_range of 25.
                spell_data.tags = SpellTags.Debuff | SpellTags.Zone;
                spell_data.targettingType = TargettingType.Ground;
                spell_data.icon = DataLoader.spell_icon_time_bubble;
                spell_data.base_global_cooldown = 0.3f;
                spell_data.base_cooldown = 15;
                // demo_cooldown is kept apart from base_cooldown, and this is the only entry in
                // this method that sets it.
                spell_data.demo_cooldown = 4;
                spell_data.cast_range = 25;
                spell_data.discovered = false;
                spell_data.rune1 = Runes.none;
                spell_data.rune2 = Runes.none;
                spell_data.rune3 = Runes.none;
                spell_data.CreateInstance = delegate(Updatable owner, bool setup, int unique_id_override) { return new Spell_SpeedBoss1_TimeBubble(owner, setup, unique_id_override); };
                MasterSpellObject.master_spell_list[364] = spell_data;
            }

            {
                // Buffs 249 and 250 mirror each other: this one sets bullet_speed 0.6 with
                // move_speed 1.4, and the next swaps them to 1.4 and 0.6.
                BuffData buff_data = new BuffData();
                buff_data.buffType = BuffType.Debuff;
                buff_data.buff_duration = 0.11f;
                buff_data.from_placer = true;

                buff_data.bullet_speed = 0.6f;
                buff_data.move_speed = 1.4f;
                buff_data.unique_object_id = 249;
                MasterSpellObject.master_buff_list[249] = buff_data;
            }

            {
                BuffData buff_data = new BuffData();
                buff_data.buffType = BuffType.Debuff;
                buff_data.buff_duration = 0.11f;
                buff_data.from_placer = true;

                buff_data.bullet_speed = 1.4f;
                buff_data.move_speed = 0.6f;
                buff_data.unique_object_id = 250;
                MasterSpellObject.master_buff_list[250] = buff_data;
            }

            {
                // Buffs 279 and 280 repeat the mirrored pattern with the milder pair 0.8 and 1.2.
                // These take their slot from unique_object_id, so the id and the slot cannot drift
                // apart.
                BuffData buff_data = new BuffData();
                buff_data.buffType = BuffType.Debuff;
                buff_data.buff_duration = 0.11f;
                buff_data.from_placer = true;

                buff_data.bullet_speed = 0.8f;
                buff_data.move_speed = 1.2f;
                buff_data.unique_object_id = 279;
                MasterSpellObject.master_buff_list[buff_data.unique_object_id] = buff_data;
            }

            {
                BuffData buff_data = new BuffData();
                buff_data.buffType = BuffType.Debuff;
                buff_data.buff_duration = 0.11f;
                buff_data.from_placer = true;

                buff_data.bullet_speed = 1.2f;
                buff_data.move_speed = 0.8f;
                buff_data.unique_object_id = 280;
                MasterSpellObject.master_buff_list[buff_data.unique_object_id] = buff_data;
            }

            //Create placers for speed boss
            {
                BuffPlacerData bpd = new BuffPlacerData();

                // int.MaxValue is stored so the placer does not run out during a fight. The
                // handler's Destroy removes these placers by searching for ids 57 and 61, so those
                // ids must stay in step with it.
                bpd.duration = int.MaxValue;//endless
                bpd.size = 4;
                // Placer 57 reaches allies, enemies and both sides' bullets, everything except
                // destructibles.
                bpd.affects_allies = true;
                bpd.affects_enemies = true;
                bpd.affects_allies_bullets = true;
                bpd.affects_enemies_bullets = true;
                bpd.affects_destructibles = false;

                bpd.unique_object_id = 57;
                MasterSpellObject.master_buff_placer_list[bpd.unique_object_id] = bpd;
            }

            {
                BuffPlacerData bpd = new BuffPlacerData();

                bpd.duration = int.MaxValue;//endless
                bpd.size = 4;
                // Placer 61 narrows that to enemies and enemy bullets only.
                bpd.affects_allies = false;
                bpd.affects_enemies = true;
                bpd.affects_allies_bullets = false;
                bpd.affects_enemies_bullets = true;
                bpd.affects_destructibles = false;

                bpd.unique_object_id = 61;
                MasterSpellObject.master_buff_placer_list[bpd.unique_object_id] = bpd;
            }
            #endregion

            #region Kinetic Bolt Trident
            {
                SpellData spell_data = new SpellData();
                spell_data.name = "Kinetic Bolt Trident";

                spell_data.tags = SpellTags.Damage | SpellTags.Projectile;
                spell_data.targettingType = TargettingType.Projectile;

                spell_data.icon = DataLoader.spell_icon_kineticbolt;
                spell_data.base_global_cooldown = 0.1f;
                spell_data.base_cooldown = 0.4f;
                spell_data.discovered = true;
                spell_data.rune1 = Runes.none;
                spell_data.rune2 = Runes.none;
                spell_data.rune3 = Runes.none;
                spell_data.CreateInstance = delegate(Updatable owner, bool setup, int unique_id_override) { return new Spell_SpeedBoss1_KineticBoltTrident(owner, setup, unique_id_override); };

                {
                    BulletData bullet_data = new BulletData();
                    bullet_data.base_damage = 3.5f;
                    bullet_data.base_density = 0.2f;
                    // Trident bullets are fast and short-lived: speed 400 for a duration of 0.7,
                    // with low density 0.2 and damage 3.5.
                    bullet_data.base_bullet_speed = 400;
                    bullet_data.base_bullet_size = 0.3f;
                    bullet_data.duration = 0.7f;
                    MasterSpellObject.master_bullet_list[258] = bullet_data;
                }

                // This ComponentData form takes two delegates, here with the same formula 4.5 +
                // 0.4 × rl, so rl 3 gives 5.7 from both.
                spell_data.component_data.Add(new SpellData.ComponentData(Runes.Speed, delegate(int rl) { return 4.5f + 0.4f * rl; }, delegate(int rl) { return 4.5f + 0.4f * rl; }));
                MasterSpellObject.master_spell_list[365] = spell_data;
            }
            #endregion

            #region Creation Shot
            {
                SpellData spell_data = new SpellData();
                spell_data.name = "Creation Shot";

                spell_data.tags = SpellTags.Damage | SpellTags.Projectile;
                spell_data.targettingType = TargettingType.Projectile;

                spell_data.icon = DataLoader.spell_icon_creation_shot;
                spell_data.base_global_cooldown = 0.1f;
                spell_data.base_cooldown = 0.3f;
                spell_data.discovered = false;
                spell_data.rune1 = Runes.none;
                spell_data.rune2 = Runes.none;
                spell_data.rune3 = Runes.none;
                spell_data.CreateInstance = delegate(Updatable owner, bool setup, int unique_id_override) { return new Spell_SpeedBoss1_CreationShot(owner, setup, unique_id_override); };

                {
                    // No base_damage is set on bullet 259, so it keeps the BulletData default.
                    BulletData bullet_data = new BulletData();
                    //bullet-specific properties
                    bullet_data.base_density = 0.1f;
                    bullet_data.base_bullet_speed = 300;
                    bullet_data.base_bullet_size = 0.3f;
                    bullet_data.duration = 1;
                    MasterSpellObject.master_bullet_list[259] = bullet_data;
                }

                spell_data.component_data.Add(new SpellData.ComponentData(Runes.Speed, delegate(int rl) { return 5f + 0.4f * rl; }, delegate(int rl) { return 5f + 0.4f * rl; }));
                // Speed rises from 5 by 0.4 per level while Entropy falls from 7.5 by 0.6 per
                // level. At rl 5 they give 7 and 4.5, and Entropy is still 0.3 at rl 12.
                spell_data.component_data.Add(new SpellData.ComponentData(Runes.Entropy, delegate(int rl) { return 7.5f - 0.6f * rl; }, delegate(int rl) { return 7.5f - 0.6f * rl; }));
                MasterSpellObject.master_spell_list[366] = spell_data;
            }
            #endregion

            #region Speed Increased/Decreased
            {
                BuffData buff_data = new BuffData();
                buff_data.buffType = BuffType.Buff;
                buff_data.icon_descriptions.Add("Movement increased by 5%");
                buff_data.icons.Add(DataLoader.buff_icon_movespeed_increase);
                buff_data.buff_duration = 5;
                buff_data.unique = false;

                // move_speed 1.05 here and 0.95 on slot 277 are the values the icon texts describe
                // as plus and minus 5%. Both entries last 5 and have unique set to false.
                buff_data.move_speed = 1.05f;
                buff_data.unique_object_id = 278;
                MasterSpellObject.master_buff_list[buff_data.unique_object_id] = buff_data;
            }

            {
                BuffData buff_data = new BuffData();
                buff_data.buffType = BuffType.Debuff;
                buff_data.icon_descriptions.Add("Movement reduced by 5%");
                buff_data.icons.Add(DataLoader.buff_icon_movespeed_decrease);
                buff_data.buff_duration = 5;
                buff_data.unique = false;

                buff_data.move_speed = 0.95f;
                // The decrease takes slot 277, one below the increase at 278, and like the entries
                // above it takes its slot from its id.
                buff_data.unique_object_id = 277;
                MasterSpellObject.master_buff_list[buff_data.unique_object_id] = buff_data;
            }
            #endregion
        }
    }
}
