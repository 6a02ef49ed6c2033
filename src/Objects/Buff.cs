/*
 * Holds one applied buff's stat multipliers, rune level changes and status flags, and turns them
 * into timers, icons and floating status text. TotalRecalculate pulls most stats from the shared
 * BuffData, scales the duration along the source chain through GetCurrentBuffDuration, lets a
 * subclass adjust values, then swaps in a deep copy of the BuffData before icons are built on that
 * copy. Rune and component lookups switch on source_type to cast source to Spell, Enemy,
 * BuffPlacer, Destructible or Bullet, so source_type must match the real source object. Static
 * helpers build room buffs by id, information-only icon buffs and a sort order for buff lists.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using UberLibrary;
using Microsoft.Xna.Framework.Graphics;
using Runers.Utilities;
using static Runers.Utilities.Enums;

namespace Runers.Objects
{
    /// <summary>
    /// Buffs, the buff center for all data, operations and validation regarding the application and management of buffs within the game.
    /// </summary>
    public class Buff
    {
        /// <summary>
        /// Bit flags, so several effects can sit in status_effects at once; each value is a
        /// distinct power of two, e.g. Stun | Sleep is 5, and None (0) means no effect.
        /// </summary>
        [Flags]
        public enum BuffStatus
        {
            None = 0,
            Stun = 1,
            Banish = 2,
            Sleep = 4,
            Phase = 8,
            Confused = 16,
            BiteProof = 32
        }

        /// <summary>
        /// Template the stats are read from; TotalRecalculate and SetParticle replace it with a
        /// DeepCopy, so after either call this buff no longer shares the object it was given.
        /// </summary>
        public BuffData buff_data;
        /// <summary>
        /// Decides how source is cast in GetApplicableTotalRuneLevel(s), GetComponent and
        /// GetCurrentBuffDuration; a mismatch with the real type of source makes those casts yield
        /// null.
        /// </summary>
        public UpdatableType source_type = UpdatableType.Spell;
        /// <summary>
        /// Object that produced the buff; FindHittableOrigin and GetBuffSource walk from here back
        /// to an owner or spell, and GetCurrentBuffDuration and TotalRecalculate ask it for
        /// duration and damage scaling.
        /// </summary>
        public Updatable source;
        public Updatable afflicted_updatable;

        public TimeSpan sleep_time;

        //Used for methods that must operate as soon as the buff is applied (usually this is when the source has been found
        //and there is now a valid last target available)
        public bool applied; 
        /// <summary>
        /// Game time of the last periodic tick, kept alongside time_applied and carried over by
        /// Clone and Copy.
        /// </summary>
        public TimeSpan last_tick_time;
        /// <summary>
        /// Start of the buff; GetElapsedTime, GetTimeRemaining and GetTimeRemainingString all
        /// measure from here, and BuffSortFunction uses it as the last tiebreaker.
        /// </summary>
        public TimeSpan time_applied;

        public float damage_applied;

        //The icons to display on the UI for this buff
        public List<Texture2D> icons;

        //Active is for if the buff is currently valid, some are disabled as get and recalculate never cease
        //function calls after the buff is removed from the target
        public bool active = true;

        /// <summary>
        /// Damage over time; TotalRecalculate multiplies it by the source's current damage output,
        /// and any value above 0 adds the damage-over-time icon.
        /// </summary>
        public float dot_damage;
        public float dot_duration;

        /// <summary>
        /// Length in seconds after TotalRecalculate has multiplied the base duration by
        /// GetCurrentBuffDuration.
        /// </summary>
        public float buff_duration;

        /// <summary>
        /// Indexed by casting a Runes value to int; positive entries are shown as rune gains and
        /// negative ones as losses, both in icons and in status texts.
        /// </summary>
        public int[] rune_levels = new int[10]; //final rune levels that are applied after clamping at 10 and having all enemy runes clamp each other's levels
        public int[] unclamped_rune_levels = new int[10]; //unclamped rune levels applied directly from buffs, counters and talents and destructibles etc
        /// <summary>
        /// Additive, unlike the multipliers below: 0 is neutral, and its sign picks the up or down
        /// icon.
        /// </summary>
        public float crit_chance;
        /// <summary>
        /// Folded into buff_duration by GetCurrentBuffDuration; 1 leaves the base duration
        /// unchanged.
        /// </summary>
        public float buff_duration_multiplier = 1;
        /// <summary>
        /// The fields from here to crit_damage_output are multipliers where 1 is neutral, and each
        /// display method compares it against 1 to choose the increase or decrease text and icon.
        /// </summary>
        public float move_speed = 1;
        public float density = 1;
        public float cooldown = 1;
        public float player_size = 1;
        public float damage_output = 1;
        /// <summary>
        /// Damage taken multiplier, so values below 1 are shown as a defense gain and values above
        /// 1 as a defense loss.
        /// </summary>
        public float damage_input = 1;
        public float bullet_size = 1;
        public float bullet_speed = 1;
        public float knockback = 1;
        public float bullet_density = 1;
        public float accuracy = 1;
        public float global_cooldown = 1;
        public float bullet_duration = 1;
        public float crit_damage_input = 1;
        public float crit_damage_output = 1;
        /// <summary>
        /// Additive with 0 as neutral; a negative value is shown as a fizzle reduction.
        /// </summary>
        public float fizzle_chance;

        /// <summary>
        /// Spell entries blocked by this buff; a non-empty list is enough to add the Silenced icon.
        /// </summary>
        public List<int> spell_lock;

        /// <summary>
        /// Combined BuffStatus flags; change them through AddStatusEffect and RemoveStatusEffect so
        /// other bits are kept.
        /// </summary>
        public BuffStatus status_effects = 0;

        /// <summary>
        /// Starts at -1; SetParticle writes its value to the buff's private BuffData copy, not to
        /// this field.
        /// </summary>
        public int particle_update = -1; //Which particle update link to trigger on target when this buff is applied

        public bool from_placer;

        /// <summary>
        /// Stays -1 unless set, e.g. by CreateBuffIcon from RoomController.NextBuffUniqueID; it is
        /// the second key in BuffSortFunction.
        /// </summary>
        public int unique_instance_id = -1;
        public int unique_object_id ; //The unique object id that the source has, each type increments on its own (IE, default = 0, thorns = 1,
        //default.png = 0, thorns.png = 1;

        public bool unique = true; //if a second app can stack or not
        public string source_string = ""; //A string that identifies what object it came from
        /// <summary>
        /// Free counter for subclasses, carried over by Clone and Copy.
        /// </summary>
        public int counter;

        /// <summary>
        /// Signature for reactions that get the buff, the target and the source by ref, so the
        /// reaction can replace the caller's source.
        /// </summary>
        public delegate void BuffReactionFunction(Buff buff, Updatable target, ref Updatable source);
        /// <summary>
        /// Signature for reactions to health loss, given the amount removed and the kind of
        /// removal.
        /// </summary>
        public delegate void BuffReactionFunctionHealthLoss(Buff buff, float amount, Hittable.RemoveHealthType type);

        public enum BuffReactionType
        {
            None,
            OnHit,
            OnCollision,
            OnShoot
        }

        /// <summary>
        /// Carried from BuffData by TotalRecalculate and kept by Clone and Copy.
        /// </summary>
        public bool permanent;

        /// <summary>
        /// Starts both lists empty so the display code and Clone can read them without null checks.
        /// </summary>
        public Buff()
        {
            icons = new List<Texture2D>();
            spell_lock = new List<int>();
        }

        /// <summary>
        /// Seconds since time_applied at the given game time, e.g. applied at 4s and read at 10s
        /// gives 6.
        /// </summary>
        public float GetElapsedTime(RunersTime time)
        {
            return (float)time.gameTime.Subtract(time_applied).TotalSeconds;
        }

        /// <summary>
        /// Can go negative once the buff outlasts buff_duration, e.g. duration 5 applied 7s ago
        /// gives -2; callers must handle that themselves.
        /// </summary>
        public float GetTimeRemaining(RunersTime time)
        {
            return buff_duration - (float)time.gameTime.Subtract(time_applied).TotalSeconds;
        }

        /// <summary>
        /// Text shown under a buff icon, with one decimal place.
        /// </summary>
        public string GetTimeRemainingString(RunersTime time)
        {
            // Placer buffs never show a countdown.
            if (from_placer)
                return "";

            // Same subtraction as GetTimeRemaining, repeated here.
            float time_left = buff_duration - (float)time.gameTime.Subtract(time_applied).TotalSeconds;

            // Blank once expired and also while no time has elapsed yet; e.g. duration 10 and 3.3s
            // elapsed gives 6.7, shown as "6.7".
            if (time_left <= 0 || time_left >= buff_duration)
                return "";
            else
                return time_left.ToString("F1");
        }

        /// <summary>
        /// Sorting function for buffs
        /// From placers go last
        /// Then unique instance id.
        /// Then object id.
        /// Then the source's unique instance id
        /// Then applied time
        /// </summary>
        public static int BuffSortFunction(Buff x, Buff y)
        {
            // Non-placer buffs sort before placer buffs whatever their other keys.
            if (!x.from_placer && y.from_placer)
                return -1;
            else if (x.from_placer && !y.from_placer)
                return 1;

            // Lower instance id first; ids left at the default of -1 sort ahead of any id assigned
            // from RoomController.
            if (x.unique_instance_id < y.unique_instance_id)
                return -1;
            else if (x.unique_instance_id > y.unique_instance_id)
                return 1;

            if (x.unique_object_id < y.unique_object_id)
                return -1;
            else if (x.unique_object_id > y.unique_object_id)
                return 1;

            // With either source null the two buffs count as equal, so the source id and
            // time_applied keys are not reached.
            if (x.source == null || y.source == null)
                return 0;

            if (x.source.unique_instance_id < y.source.unique_instance_id)
                return -1;
            else if (x.source.unique_instance_id > y.source.unique_instance_id)
                return 1;

            // Earlier application first when every other key ties.
            if (x.time_applied < y.time_applied)
                return -1;
            else if (x.time_applied > y.time_applied)
                return 1;

            return 0;
        }

        /// <summary>
        /// Returns a shallow instance of the buff class to be inherited from
        /// </summary>
        public virtual Buff Clone()
        {
            // Lists and rune arrays are freshly allocated so edits on the clone leave this buff's
            // collections alone, while source, afflicted_updatable and buff_data are still shared
            // references.
            return new Buff()
            {
                counter = this.counter,
                afflicted_updatable = this.afflicted_updatable,
                buff_data = this.buff_data,
                applied = this.applied,
                last_tick_time = this.last_tick_time,
                time_applied = this.time_applied,
                damage_applied = this.damage_applied,
                icons = new List<Texture2D>(this.icons),
                rune_levels = (int[])this.rune_levels.Clone(),
                unclamped_rune_levels = (int[])this.unclamped_rune_levels.Clone(),
                spell_lock = new List<int>(this.spell_lock),
                dot_damage = this.dot_damage,
                dot_duration = this.dot_duration,
                bullet_duration = this.bullet_duration,
                move_speed = this.move_speed,
                cooldown = this.cooldown,
                damage_output = this.damage_output,
                damage_input = this.damage_input,
                unique = this.unique,
                from_placer = this.from_placer,
                unique_object_id = this.unique_object_id,
                bullet_size = this.bullet_size,
                bullet_speed = this.bullet_speed,
                bullet_density = this.bullet_density,
                density = this.density,
                accuracy = this.accuracy,
                global_cooldown = this.global_cooldown,
                source = this.source,
                source_type = this.source_type,
                buff_duration = this.buff_duration,
                fizzle_chance = this.fizzle_chance,
                status_effects = this.status_effects,
                crit_damage_input = this.crit_damage_input,
                crit_damage_output = this.crit_damage_output,
                permanent = this.permanent,
            };
        }

        /// <summary>
        /// Writes the same fields as Clone into an existing object, so subclasses can copy the base
        /// state into their own instance.
        /// </summary>
        public virtual void Copy(Buff copy_to)
        {
            copy_to.counter = this.counter;
            copy_to.afflicted_updatable = this.afflicted_updatable;
            copy_to.buff_data = this.buff_data;
            copy_to.applied = this.applied;
            copy_to.last_tick_time = this.last_tick_time;
            copy_to.time_applied = this.time_applied;
            copy_to.damage_applied = this.damage_applied;
            // New list and array instances keep the target from sharing icon, rune and spell lock
            // storage with this buff.
            copy_to.icons = new List<Texture2D>(this.icons);
            copy_to.rune_levels = (int[])this.rune_levels.Clone();
            copy_to.unclamped_rune_levels = (int[])this.unclamped_rune_levels.Clone();
            copy_to.spell_lock = new List<int>(this.spell_lock);

            copy_to.dot_damage = this.dot_damage;
            copy_to.dot_duration = this.dot_duration;
            copy_to.bullet_duration = this.bullet_duration;


            copy_to.move_speed = this.move_speed;
            copy_to.cooldown = this.cooldown;
            copy_to.damage_output = this.damage_output;
            copy_to.damage_input = this.damage_input;
            copy_to.unique = this.unique;
            copy_to.from_placer = this.from_placer;
            copy_to.unique_object_id = this.unique_object_id;

            copy_to.bullet_size = this.bullet_size;
            copy_to.bullet_speed = this.bullet_speed;
            copy_to.bullet_density = this.bullet_density;

            copy_to.density = this.density;
            copy_to.accuracy = this.accuracy;

            copy_to.global_cooldown = this.global_cooldown;
            copy_to.source = this.source;


            copy_to.source_type = this.source_type;
            copy_to.buff_duration = this.buff_duration;

            copy_to.fizzle_chance = this.fizzle_chance;

            copy_to.status_effects = this.status_effects;

            copy_to.crit_damage_input = this.crit_damage_input;
            copy_to.crit_damage_output = this.crit_damage_output;

            copy_to.permanent = this.permanent;
        }

        /// <summary>
        /// The source_type and source parameters hide the fields of the same name, so the caller
        /// picks which object is queried.
        /// </summary>
        public int GetApplicableTotalRuneLevel(UpdatableType source_type, Updatable source, Runes rune)
        {
            // Spells report a total level, enemies a current level, and placers, destructibles and
            // bullets the levels stored when the spell was cast or the destructible was made.
            if (source_type == UpdatableType.Spell)
            {
                Spell spell = source as Spell;
                return spell.GetTotalRuneLevel((int)rune);
            }
            else if (source_type == UpdatableType.Enemy)
            {
                Enemy enemy = source as Enemy;
                return enemy.GetCurrentRuneLevel((int)rune);
            }
            else if (source_type == UpdatableType.Buffplacer)
            {
                BuffPlacer buff = source as BuffPlacer;
                return buff.spell_cast_data.rune_levels[(int)rune];
            }
            else if (source_type == UpdatableType.Destructible)
            {
                Destructible buff = source as Destructible;
                return buff.parent_rune_levels[(int)rune];
            }
            else
            {
                // Every type not matched above is read as a Bullet, so in that case source has to
                // be a Bullet.
                Bullet bullet = source as Bullet;
                return bullet.spell_cast_data.rune_levels[(int)rune];
            }
        }

        /// <summary>
        /// Builds all 10 entries with the same per-type rules as GetApplicableTotalRuneLevel, e.g.
        /// index 3 of the result matches GetApplicableTotalRuneLevel with rune 3.
        /// </summary>
        public int[] GetApplicableTotalRuneLevels(UpdatableType source_type, Updatable source)
        {
            // Size 10 matches rune_levels and the loops over all runes elsewhere in the class.
            int[] total_runes = new int[10];
            for (int x = 0; x < 10; x++)
            {
                // The type check is repeated for every index; the branch taken is the same on
                // every pass.
                if (source_type == UpdatableType.Spell)
                {
                    Spell spell = source as Spell;
                    total_runes[x] = spell.GetTotalRuneLevel(x);
                }

                else if (source_type == UpdatableType.Enemy)
                {
                    Enemy enemy = source as Enemy;
                    total_runes[x] = enemy.GetCurrentRuneLevel(x);
                }
                else if (source_type == UpdatableType.Buffplacer)
                {
                    BuffPlacer buff = source as BuffPlacer;
                    total_runes[x] = buff.spell_cast_data.rune_levels[x];
                }
                else if (source_type == UpdatableType.Destructible)
                {
                    Destructible buff = source as Destructible;
                    total_runes[x] = buff.parent_rune_levels[x];
                }
                else
                {
                    Bullet bullet = source as Bullet;
                    total_runes[x] = bullet.spell_cast_data.rune_levels[x];
                }
            }

            return total_runes;
        }

        //Used to override total recalculate and add custom values to the buff
        public virtual void TotalRecalculateCustom()
        {
        }

        /// <summary>
        /// Returns the calculation for a current component
        /// </summary>
        /// <param name="x"></param>
        /// <returns></returns>
        public float GetComponent(int x) 
        {
            // SpellData supplies the component list and its calculation functions, and the bounds
            // array supplies one clamp range per component index.
            SpellData spell;
            Point[] component_bounds;
            // Each source type keeps its bounds in a different place: the spell's owner, the cast
            // data of a bullet or placer, or the destructible itself.
            if (source_type == UpdatableType.Spell)
            {
                spell = (source as Spell).spell_data;
                component_bounds = (source as Spell).owner.component_bounds;
            }
            else if (source_type == UpdatableType.Bullet)
            {
                spell = (source as Bullet).spell_source.spell_data;
                component_bounds = (source as Bullet).spell_cast_data.component_bounds;
            }
            else if (source_type == UpdatableType.Buffplacer)
            {
                spell = (source as BuffPlacer).spell_source.spell_data;
                component_bounds = (source as BuffPlacer).spell_cast_data.component_bounds;
            }
            else if (source_type == UpdatableType.Destructible)
            {
                spell = (source as Destructible).spell_source.spell_data;
                component_bounds = (source as Destructible).component_bounds;
            }
            else
            {
                // Sources of any other type, Enemy included, cannot give a component value and
                // stop here.
                throw new Exception("Buff source type is not Spell or Bullet. Buffs must originate from a Spell or Bullet.");
            }

            // The source's level in the component's rune is clamped to that component's range
            // before use, e.g. level 7 with bounds (0, 5) passes 5 to the calculation function.
            int rune_calc = uber_Misc.ClampInt(GetApplicableTotalRuneLevel(source_type, source, spell.component_data[x].component_rune), component_bounds[x].X, component_bounds[x].Y); //Calculate the component rune level 
            return spell.component_data[x].calculation_function(rune_calc);
        }

        /// <summary>
        /// Recalculates a buff from the base buff data with one modifier (duration)
        /// </summary>
        public void TotalRecalculate()
        {
            // Every stat is reset from buff_data first, so values set on this buff by earlier
            // calls are overwritten rather than stacked.
            unique = buff_data.unique;
            unique_object_id = buff_data.unique_object_id;
            from_placer = buff_data.from_placer;
            // The rune arrays are assigned as references to the BuffData arrays, not copied.
            rune_levels = buff_data.rune_levels;
            unclamped_rune_levels = buff_data.unclamped_rune_levels;
            dot_damage = buff_data.dot_damage;
            dot_duration = buff_data.dot_duration;
            buff_duration = buff_data.buff_duration;
            // Applies the source chain multiplier, e.g. a base of 5 seconds with a chain value of
            // 1.5 gives 7.5.
            buff_duration *= GetCurrentBuffDuration();
            move_speed = buff_data.move_speed;
            density = buff_data.density;
            cooldown = buff_data.cooldown;
            damage_output = buff_data.damage_output;
            damage_input = buff_data.damage_input;
            bullet_size = buff_data.bullet_size;
            accuracy = buff_data.accuracy;
            global_cooldown = buff_data.global_cooldown;
            bullet_duration = buff_data.bullet_duration;
            bullet_density = buff_data.bullet_density;
            bullet_speed = buff_data.bullet_speed;
            fizzle_chance = buff_data.fizzle_chance;
            spell_lock = new List<int>(buff_data.spell_lock);
            status_effects = buff_data.status_effects;
            crit_damage_input = buff_data.crit_damage_input;
            crit_damage_output = buff_data.crit_damage_output;
            permanent = buff_data.permanent;

            // Subclass adjustments run after the base values are loaded and before the BuffData is
            // copied, so they can build on the fresh stats.
            TotalRecalculateCustom();

            //Deep Copy the buff data (destroy the reference)
            buff_data = buff_data.DeepCopy();


            //Custom description update function
            if (buff_data.update_descriptions != null)
                buff_data.update_descriptions(this);
            else
                CreateIconsFromCurrentStats();


            // Damage over time scales with the source only when a source exists, e.g. 10 with an
            // output of 1.2 becomes 12; this runs after the icons were built.
            if (source != null)
                dot_damage *= source.GetCurrentDamageOutput();
        }


        /// <summary>
        /// Gets the total current buff duration
        /// </summary>
        /// <returns></returns>
        public float GetCurrentBuffDuration()
        {
            // Placer and bullet sources, or no source, contribute nothing beyond this buff's own
            // multiplier.
            if (source == null || source_type == UpdatableType.Buffplacer || source_type == UpdatableType.Bullet)
                return buff_duration_multiplier;
            else
                return buff_duration_multiplier * source.GetCurrentBuffDuration();
        }

 
        /// <summary>
        /// Creates status texts (non printed)
        /// </summary>
        /// <param name="target"></param>
        public void CreateStatusTexts(Updatable target)
        {
            // Floating text is only made for players and enemies, and a particular custom text
            // value turns it off for this buff.
            if ((target.updatable_type != UpdatableType.Player && target.updatable_type != UpdatableType.Enemy ) 
                || buff_data.custom_status_text.Equals("!d#gH8"))
                return;
            
            // A non-empty custom text replaces every generated text below.
            if (!buff_data.custom_status_text.Equals(""))
            {
                target.CreateStatusText(buff_data.custom_status_text, Color.White);
                return;
            }

            // Only Stun, Banish, Sleep and Phase produce a text here; each set flag adds its own
            // line.
            if ((status_effects & BuffStatus.Stun) == BuffStatus.Stun)
            {
                target.CreateStatusText("Stunned", Color.White);
            }
            if ((status_effects & BuffStatus.Banish) == BuffStatus.Banish)
            {
                target.CreateStatusText("Banished", Color.White);
            }
            if ((status_effects & BuffStatus.Sleep) == BuffStatus.Sleep)
            {
                target.CreateStatusText("Sleeped", Color.White);
            }
            if ((status_effects & BuffStatus.Phase) == BuffStatus.Phase)
            {
                target.CreateStatusText("Phased", Color.White);
            }

            // Each stat below adds at most one text; green shades mark an effect good for the
            // target and red shades a bad one, so the sign is reversed for fizzle, cooldown and
            // damage taken.
            if (fizzle_chance < 0)
                target.CreateStatusText("Fizzle -", Color.GreenYellow, Color.LawnGreen);
            if (fizzle_chance > 0)
                target.CreateStatusText("Fizzle +", Color.Red, Color.Crimson);

            if (crit_damage_input > 1)
                target.CreateStatusText("Crit Damage Taken +", Color.Red, Color.Crimson);
            if (crit_damage_input < 1)
                target.CreateStatusText("Crit Damage Taken -", Color.GreenYellow, Color.LawnGreen);

            if (crit_damage_output > 1)
                target.CreateStatusText("Crit Damage Dealt +", Color.GreenYellow, Color.LawnGreen);
            if (crit_damage_output < 1)
                target.CreateStatusText("Crit Damage Dealt -", Color.Red, Color.Crimson);

            // Compared against 1 because buff_duration_multiplier is a multiplier like the stats
            // that follow.
            if (buff_duration_multiplier > 1)
                target.CreateStatusText("Buff Duration +", Color.GreenYellow, Color.LawnGreen);
            if (buff_duration_multiplier < 1)
                target.CreateStatusText("Buff Duration -", Color.Red, Color.Crimson);

            if (move_speed > 1)
                target.CreateStatusText("Move Speed +", Color.GreenYellow, Color.LawnGreen);
            if (move_speed < 1)
                target.CreateStatusText("Move Speed -", Color.Red, Color.Crimson);

            if (density > 1)
                target.CreateStatusText("Body Density +", Color.GreenYellow, Color.LawnGreen);
            if (density < 1)
                target.CreateStatusText("Body Density -", Color.Red, Color.Crimson);

            if (cooldown < 1)
                target.CreateStatusText("Cooldown -", Color.GreenYellow, Color.LawnGreen);
            if (cooldown > 1)
                target.CreateStatusText("Cooldown +", Color.Red, Color.Crimson);

            if (damage_output > 1)
                target.CreateStatusText("Damage +", Color.GreenYellow, Color.LawnGreen);
            if (damage_output < 1)
                target.CreateStatusText("Damage -", Color.Red, Color.Crimson);

            if (damage_input > 1)
                target.CreateStatusText("Defense -", Color.Red, Color.Crimson);
            if (damage_input < 1)
                target.CreateStatusText("Defense +", Color.GreenYellow, Color.LawnGreen);

            if (bullet_size > 1)
                target.CreateStatusText("Bullet Size +", Color.GreenYellow, Color.LawnGreen);
            if (bullet_size < 1)
                target.CreateStatusText("Bullet Size -", Color.Red, Color.Crimson);

            if (bullet_speed > 1)
                target.CreateStatusText("Bullet Speed +", Color.GreenYellow, Color.LawnGreen);
            if (bullet_speed < 1)
                target.CreateStatusText("Bullet Speed -", Color.Red, Color.Crimson);

            if (bullet_density > 1)
                target.CreateStatusText("Bullet Density +", Color.GreenYellow, Color.LawnGreen);
            if (bullet_density < 1)
                target.CreateStatusText("Bullet Density -", Color.Red, Color.Crimson);

            if (accuracy > 1)
                target.CreateStatusText("Accuracy +", Color.GreenYellow, Color.LawnGreen);
            if (accuracy < 1)
                target.CreateStatusText("Accuracy -", Color.Red, Color.Crimson);

            if (global_cooldown < 1)
                target.CreateStatusText("Global Cooldown -", Color.GreenYellow, Color.LawnGreen);
            if (global_cooldown > 1)
                target.CreateStatusText("Global Cooldown +", Color.Red, Color.Crimson);

            if (bullet_duration > 1)
                target.CreateStatusText("Bullet Duration +", Color.GreenYellow, Color.LawnGreen);
            if (bullet_duration < 1)
                target.CreateStatusText("Bullet Duration -", Color.Red, Color.Crimson);

            // Rune changes are compared against 0 since rune_levels holds level offsets, not
            // multipliers.
            if (rune_levels[(int)Runes.Water] > 0)
                target.CreateStatusText("Water +", Color.GreenYellow, Color.LawnGreen);
            if (rune_levels[(int)Runes.Water] < 0)
                target.CreateStatusText("Water -", Color.Red, Color.Crimson);

            if (rune_levels[(int)Runes.Speed] > 0)
                target.CreateStatusText("Speed +", Color.GreenYellow, Color.LawnGreen);
            if (rune_levels[(int)Runes.Speed] < 0)
                target.CreateStatusText("Speed -", Color.Red, Color.Crimson);

            if (rune_levels[(int)Runes.Shock] > 0)
                target.CreateStatusText("Shock +", Color.GreenYellow, Color.LawnGreen);
            if (rune_levels[(int)Runes.Shock] < 0)
                target.CreateStatusText("Shock -", Color.Red, Color.Crimson);

            if (rune_levels[(int)Runes.Mind] > 0)
                target.CreateStatusText("Mind +", Color.GreenYellow, Color.LawnGreen);
            if (rune_levels[(int)Runes.Mind] < 0)
                target.CreateStatusText("Mind -", Color.Red, Color.Crimson);

            if (rune_levels[(int)Runes.Light] > 0)
                target.CreateStatusText("Light +", Color.GreenYellow, Color.LawnGreen);
            if (rune_levels[(int)Runes.Light] < 0)
                target.CreateStatusText("Light -", Color.Red, Color.Crimson);

            if (rune_levels[(int)Runes.Fire] > 0)
                target.CreateStatusText("Fire +", Color.GreenYellow, Color.LawnGreen);
            if (rune_levels[(int)Runes.Fire] < 0)
                target.CreateStatusText("Fire -", Color.Red, Color.Crimson);

            if (rune_levels[(int)Runes.Entropy] > 0)
                target.CreateStatusText("Entropy +", Color.GreenYellow, Color.LawnGreen);
            if (rune_levels[(int)Runes.Entropy] < 0)
                target.CreateStatusText("Entropy -", Color.Red, Color.Crimson);

            if (rune_levels[(int)Runes.Earth] > 0)
                target.CreateStatusText("Earth +", Color.GreenYellow, Color.LawnGreen);
            if (rune_levels[(int)Runes.Earth] < 0)
                target.CreateStatusText("Earth -", Color.Red, Color.Crimson);

            if (rune_levels[(int)Runes.Dark] > 0)
                target.CreateStatusText("Dark +", Color.GreenYellow, Color.LawnGreen);
            if (rune_levels[(int)Runes.Dark] < 0)
                target.CreateStatusText("Dark -", Color.Red, Color.Crimson);

            if (rune_levels[(int)Runes.Air] > 0)
                target.CreateStatusText("Air +", Color.GreenYellow, Color.LawnGreen);
            if (rune_levels[(int)Runes.Air] < 0)
                target.CreateStatusText("Air -", Color.Red, Color.Crimson);
        }

        #region Room Buffs

        /// <summary>
        /// Maps a MasterBuffList id to the matching room buff subclass; an id with no case here
        /// returns null, so callers must check the result.
        /// </summary>
        public static Buff CreateSpecificRoomBuff(int unique_buff_id)
        {
            Buff buff = null;

            switch ((MasterBuffList)(unique_buff_id))
            {
                case MasterBuffList.RoomMoveSlowBuff:
                    buff = new Buffs.Room_Move_Slow_Buff();
                    break;

                case MasterBuffList.RoomWaterRuneBuff:
                    buff = new Buffs.Room_Water_Rune_Buff();
                    break;

                case MasterBuffList.RoomFireRuneBuff:
                    buff = new Buffs.Room_Fire_Rune_Buff();
                    break;

                case MasterBuffList.RoomAirRuneBuff:
                    buff = new Buffs.Room_Air_Rune_Buff();
                    break;

                case MasterBuffList.RoomEarthRuneBuff:
                    buff = new Buffs.Room_Earth_Rune_Buff();
                    break;

                case MasterBuffList.RoomShockRuneBuff:
                    buff = new Buffs.Room_Shock_Rune_Buff();
                    break;

                case MasterBuffList.RoomMindRuneBuff:
                    buff = new Buffs.Room_Mind_Rune_Buff();
                    break;

                case MasterBuffList.RoomSpeedRuneBuff:
                    buff = new Buffs.Room_Speed_Rune_Buff();
                    break;

                case MasterBuffList.RoomDarkRuneBuff:
                    buff = new Buffs.Room_Dark_Rune_Buff();
                    break;

                case MasterBuffList.RoomLightRuneBuff:
                    buff = new Buffs.Room_Light_Rune_Buff();
                    break;

                case MasterBuffList.RoomEntropyRuneBuff:
                    buff = new Buffs.Room_Entropy_Rune_Buff();
                    break;

                case MasterBuffList.RoomMoveFastBuff:
                    buff = new Buffs.Room_Move_Fast_Buff();
                    break;

                case MasterBuffList.RoomCooldownDownBuff:
                    buff = new Buffs.Room_Cooldown_Down_Buff();
                    break;

                case MasterBuffList.RoomCooldownUpBuff:
                    buff = new Buffs.Room_Cooldown_Up_Buff();
                    break;

                case MasterBuffList.RoomUnitDensityDownBuff:
                    buff = new Buffs.Room_UnitDensity_Down_Buff();
                    break;

                case MasterBuffList.RoomUnitDensityUpBuff:
                    buff = new Buffs.Room_UnitDensity_Up_Buff();
                    break;

                case MasterBuffList.RoomBulletDensityDownBuff:
                    buff = new Buffs.Room_BulletDensity_Down_Buff();
                    break;

                case MasterBuffList.RoomBulletDensityUpBuff:
                    buff = new Buffs.Room_BulletDensity_Up_Buff();
                    break;

                case MasterBuffList.RoomBulletDurationDownBuff:
                    buff = new Buffs.Room_BulletDuration_Down_Buff();
                    break;

                case MasterBuffList.RoomBulletDurationUpBuff:
                    buff = new Buffs.Room_BulletDuration_Up_Buff();
                    break;

                case MasterBuffList.RoomBulletSpeedDownBuff:
                    buff = new Buffs.Room_BulletSpeed_Down_Buff();
                    break;

                case MasterBuffList.RoomBulletSpeedUpBuff:
                    buff = new Buffs.Room_BulletSpeed_Up_Buff();
                    break;
            }

            if (buff != null)
                return buff;
            else
                return null;
        }

        /// <summary>
        /// Reads the BuffData registered under the id in MasterSpellObject.master_buff_list.
        /// </summary>
        public static Color GetRoomBuffColor(int buff_data_id)
        {
            BuffData buff_data = MasterSpellObject.master_buff_list[buff_data_id];

            // The first nonzero rune in this fixed order picks the color, e.g. Water 0, Fire 2 and
            // Air 1 gives Yellow; a buff with no rune change falls through to White.
            if (buff_data.rune_levels[(int)Runes.Water] != 0)
                return Color.Aqua;
            else if (buff_data.rune_levels[(int)Runes.Fire] != 0)
                return Color.Yellow;
            else if (buff_data.rune_levels[(int)Runes.Air] != 0)
                return Color.LightCoral;
            else if (buff_data.rune_levels[(int)Runes.Earth] != 0)
                return Color.LightGray;
            else if (buff_data.rune_levels[(int)Runes.Shock] != 0)
                return Color.White;
            else if (buff_data.rune_levels[(int)Runes.Mind] != 0)
                return Color.Red;
            else if (buff_data.rune_levels[(int)Runes.Speed] != 0)
                return Color.Purple;
            else if (buff_data.rune_levels[(int)Runes.Dark] != 0)
                return Color.Brown;
            else if (buff_data.rune_levels[(int)Runes.Light] != 0)
                return Color.Black;
            else if (buff_data.rune_levels[(int)Runes.Entropy] != 0)
                return Color.Gray;
            else
                return Color.White;
        }

        #endregion


        /// <summary>
        /// Sets the particle update on a private copy of the buff data
        /// </summary>
        /// <param name="particle"></param>
        public void SetParticle(int particle)
        {
            // Copying before the write keeps other buffs that share the old BuffData from getting
            // the new particle value.
            buff_data = buff_data.DeepCopy();
            buff_data.particle_update = particle;
        }

        /// <summary>
        /// Shortcut for the full overload with no owner or source text.
        /// </summary>
        public static Buff CreateBuffIcon(float duration, Texture2D icon, string description)
        {
            return CreateBuffIcon(duration, icon, description, "", "");
        }

        /// <summary>
        /// Makes an information-only buff that carries an icon, a description and a duration but no
        /// stat changes, with an instance id so it sorts among other buffs.
        /// </summary>
        public static Buff CreateBuffIcon(float duration, Texture2D icon, string description, string source_owner, string source)
        {
            Buff buff = new Buff();
            buff.unique_instance_id = RoomController.NextBuffUniqueID();
            buff.buff_data = new BuffData();
            // Icon and description go into the paired BuffData lists, not the Buff's own icons
            // field.
            buff.buff_data.icons.Add(icon);
            buff.buff_data.icon_descriptions.Add(description);
            buff.buff_data.buffType = BuffType.Information;

            buff.source_string = "";

            // Builds the label from whichever parts are given, e.g. owner "Goblin" and source
            // "Thorns" give "Goblin's Thorns", and both empty leave it blank.
            if (source_owner != "")
                buff.source_string += source_owner + "'s ";
            if (source != "")
                buff.source_string += source;

            buff.buff_duration = duration;

            return buff;
        }

        public void RemoveStatusEffect(BuffStatus effect)
        {
            // Clears only the bits in effect, e.g. flags 5 (Stun and Sleep) minus Stun leaves 4.
            status_effects = status_effects & ~effect;
        }

        public void AddStatusEffect(BuffStatus effect)
        {
            // Sets the given bits and keeps the rest, so adding a flag already present changes
            // nothing.
            status_effects = status_effects | effect;
        }

        public bool CheckStatusEffect(BuffStatus effect)
        {
            // True only if every bit in effect is set, so a combined value needs all of its flags,
            // and None always gives true.
            if ((status_effects & effect) == effect)
                return true;
            return false;
        }

        public void CreateIconsFromCurrentStats()
        {
            // Both lists are cleared and then grown in step, one icon per description, so index i
            // of one always matches index i of the other.
            buff_data.icon_descriptions.Clear();
            buff_data.icons.Clear();

            ///Move SPeed
            if (move_speed > 1)
            {
                buff_data.icons.Add(DataLoader.buff_icon_movespeed_increase);
                buff_data.icon_descriptions.Add("Movement increased by " + (move_speed).ConvertFloatToStringPercentDistance());
            }
            else if (move_speed < 1)
            {
                buff_data.icons.Add(DataLoader.buff_icon_movespeed_decrease);
                buff_data.icon_descriptions.Add("Movement slowed by " + (move_speed).ConvertFloatToStringPercentDistance());
            }

            //Damage Output
            if (damage_output > 1)
            {
                buff_data.icons.Add(DataLoader.buff_icon_offense_up);
                buff_data.icon_descriptions.Add("Damage increased by " + (damage_output).ConvertFloatToStringPercentDistance());
            }
            else if (damage_output < 1)
            {
                buff_data.icons.Add(DataLoader.buff_icon_offense_down);
                buff_data.icon_descriptions.Add("Damage lowered by " + (damage_output).ConvertFloatToStringPercentDistance());
            }

            //Damage Input
            if (damage_input < 1)
            {
                buff_data.icons.Add(DataLoader.buff_icon_defense_up);
                buff_data.icon_descriptions.Add("Defense increased by " + (damage_input).ConvertFloatToStringPercentDistance());
            }
            else if (damage_input > 1)
            {
                buff_data.icons.Add(DataLoader.buff_icon_defense_down);
                buff_data.icon_descriptions.Add("Defense lowered by " + (damage_input).ConvertFloatToStringPercentDistance());
            }

            //Bullet Duration
            if (bullet_duration > 1)
            {
                buff_data.icons.Add(DataLoader.buff_icon_bullet_duration_up);
                buff_data.icon_descriptions.Add("Bullet duration increased by " + (bullet_duration).ConvertFloatToStringPercentDistance());
            }
            else if (bullet_duration < 1)
            {
                buff_data.icons.Add(DataLoader.buff_icon_bullet_duration_down);
                buff_data.icon_descriptions.Add("Bullet duration lowered by " + (bullet_duration).ConvertFloatToStringPercentDistance());
            }

            //Bullet Size
            if (bullet_size > 1)
            {
                buff_data.icons.Add(DataLoader.buff_icon_bullet_size_up);
                buff_data.icon_descriptions.Add("Bullet size increased by " + (bullet_size).ConvertFloatToStringPercentDistance());
            }
            else if (bullet_size < 1)
            {
                buff_data.icons.Add(DataLoader.buff_icon_bullet_size_down);
                buff_data.icon_descriptions.Add("Bullet size lowered by " + (bullet_size).ConvertFloatToStringPercentDistance());
            }

            //Bullet Density
            if (bullet_density > 1)
            {
                buff_data.icons.Add(DataLoader.buff_icon_bullet_density_up);
                buff_data.icon_descriptions.Add("Bullet density increased by " + (bullet_density).ConvertFloatToStringPercentDistance());
            }
            else if (bullet_density < 1)
            {
                buff_data.icons.Add(DataLoader.buff_icon_bullet_density_down);
                buff_data.icon_descriptions.Add("Bullet density lowered by " + (bullet_density).ConvertFloatToStringPercentDistance());
            }


            //Bullet speed
            if (bullet_speed > 1)
            {
                buff_data.icons.Add(DataLoader.buff_icon_bullet_speed_up);
                buff_data.icon_descriptions.Add("Bullet speed increased by " + (bullet_speed).ConvertFloatToStringPercentDistance());
            }
            else if (bullet_speed < 1)
            {
                buff_data.icons.Add(DataLoader.buff_icon_bullet_speed_down);
                buff_data.icon_descriptions.Add("Bullet speed lowered by " + (bullet_speed).ConvertFloatToStringPercentDistance());
            }

            //Density
            if (density > 1)
            {
                buff_data.icons.Add(DataLoader.buff_icon_density_up);
                buff_data.icon_descriptions.Add("Density increased by " + (density).ConvertFloatToStringPercentDistance());
            }
            else if (density < 1)
            {
                buff_data.icons.Add(DataLoader.buff_icon_density_down);
                buff_data.icon_descriptions.Add("Density lowered by " + (density).ConvertFloatToStringPercentDistance());
            }

            //Cooldown
            if (cooldown < 1)
            {
                buff_data.icons.Add(DataLoader.buff_icon_cooldown_decrease);
                buff_data.icon_descriptions.Add("Cooldown reduced by " + (cooldown).ConvertFloatToStringPercentDistance());
            }
            else if (cooldown > 1)
            {
                buff_data.icons.Add(DataLoader.buff_icon_cooldown_increase);
                buff_data.icon_descriptions.Add("Cooldown increased by " + (cooldown).ConvertFloatToStringPercentDistance());
            }

            //Global Cooldown
            if (global_cooldown < 1)
            {
                buff_data.icons.Add(DataLoader.buff_icon_cooldown_decrease);
                buff_data.icon_descriptions.Add("Global cooldown reduced by " + (global_cooldown).ConvertFloatToStringPercentDistance());
            }
            else if (global_cooldown > 1)
            {
                buff_data.icons.Add(DataLoader.buff_icon_cooldown_increase);
                buff_data.icon_descriptions.Add("Global cooldown increased by " + (global_cooldown).ConvertFloatToStringPercentDistance());
            }

            //Crit Damage Input
            if (crit_damage_input < 1)
            {
                buff_data.icons.Add(DataLoader.buff_icon_crit_damage_input_down);
                buff_data.icon_descriptions.Add("Crit damage taken reduced by " + (crit_damage_input).ConvertFloatToStringPercentDistance());
            }
            else if (crit_damage_input > 1)
            {
                buff_data.icons.Add(DataLoader.buff_icon_crit_damage_input_up);
                buff_data.icon_descriptions.Add("Crit damage taken increased by " + (crit_damage_input).ConvertFloatToStringPercentDistance());
            }

            //Crit Damage Output
            if (crit_damage_output < 1)
            {
                buff_data.icons.Add(DataLoader.buff_icon_crit_damage_output_down);
                buff_data.icon_descriptions.Add("Crit damage dealt reduced by " + (crit_damage_output).ConvertFloatToStringPercentDistance());
            }
            else if (crit_damage_output > 1)
            {
                buff_data.icons.Add(DataLoader.buff_icon_crit_damage_output_up);
                buff_data.icon_descriptions.Add("Crit damage dealt increased by " + (crit_damage_output).ConvertFloatToStringPercentDistance());
            }

            //Crit Chance
            if (crit_chance < 0)
            {
                buff_data.icons.Add(DataLoader.buff_icon_crit_chance_down);
                buff_data.icon_descriptions.Add("Crit chance reduced by " + (crit_chance).ConvertFloatToStringFlatDistance());
            }
            else if (crit_chance > 0)
            {
                buff_data.icons.Add(DataLoader.buff_icon_crit_chance_up);
                buff_data.icon_descriptions.Add("Crit chance increased by " + (crit_chance).ConvertFloatToStringFlatDistance());
            }

            //Fizzle chance
            if (fizzle_chance < 0)
            {
                buff_data.icons.Add(DataLoader.buff_icon_fizzle);
                buff_data.icon_descriptions.Add("Fizzle chance reduced by " + (fizzle_chance + 1).ConvertFloatToStringPercentDistance());
            }
            else if (fizzle_chance > 0)
            {
                buff_data.icons.Add(DataLoader.buff_icon_fizzle);
                buff_data.icon_descriptions.Add("Fizzle chance increased by " + (fizzle_chance + 1).ConvertFloatToStringPercentDistance());
            }

            //Status effects
            if ((status_effects & BuffStatus.Banish) == BuffStatus.Banish)
            {
                buff_data.icons.Add(DataLoader.spell_icon_banish);
                buff_data.icon_descriptions.Add("Banished");
            }

            if ((status_effects & BuffStatus.BiteProof) == BuffStatus.BiteProof)
            {
                buff_data.icons.Add(DataLoader.buff_icon_biteproof);
                buff_data.icon_descriptions.Add("Biteproof");
            }

            if ((status_effects & BuffStatus.Confused) == BuffStatus.Confused)
            {
                buff_data.icons.Add(DataLoader.spell_icon_banish);
                buff_data.icon_descriptions.Add("Confused");
            }

            if ((status_effects & BuffStatus.Phase) == BuffStatus.Phase)
            {
                buff_data.icons.Add(DataLoader.buff_icon_phased);
                buff_data.icon_descriptions.Add("Phased");
            }

            if ((status_effects & BuffStatus.Sleep) == BuffStatus.Sleep)
            {
                buff_data.icons.Add(DataLoader.buff_icon_sleep);
                buff_data.icon_descriptions.Add("Asleep");
            }

            if ((status_effects & BuffStatus.Stun) == BuffStatus.Stun)
            {
                buff_data.icons.Add(DataLoader.buff_icon_stunned);
                buff_data.icon_descriptions.Add("Stunned");
            }

            // Any spell lock at all shows as one Silenced icon, however many entries the list
            // holds.
            if (spell_lock.Count > 0)
            {
                buff_data.icons.Add(DataLoader.UI_silence_spellicon);
                buff_data.icon_descriptions.Add("Silenced");
            }

            //Dot Damage
            if (dot_damage > 0)
            {
                buff_data.icons.Add(DataLoader.buff_icon_fire_dot);
                buff_data.icon_descriptions.Add("Taking damage over time");
            }

            //Runes
            for (int x = 0; x < 10; x++)
            {
                if (rune_levels[x] > 0)
                {
                    buff_data.icons.Add(Rune.GetBuffIcon(x));
                    buff_data.icon_descriptions.Add(Rune.GetRuneName(x) + " rune levels increased by " + Math.Abs(rune_levels[x]).ToString());
                }

                if (rune_levels[x] < 0)
                {
                    buff_data.icons.Add(Rune.GetDebuffIcon(x));
                    buff_data.icon_descriptions.Add(Rune.GetRuneName(x) + " rune levels decreased by " + Math.Abs(rune_levels[x]).ToString());
                }
            }
        }

        /// <summary>
        /// Tries to find a hittable origin attached to any source
        /// </summary>
        /// <returns>Returns the hittable origin or null if not found or not a hittable</returns>
        public Hittable FindHittableOrigin()
        {
            // The checks run in sequence and are not exclusive, so a later match replaces an
            // earlier one.
            Updatable next_source = null;

            if (source is Spell)
            {
                // A spell's owner that is not a Hittable becomes null here and the method then
                // returns null.
                next_source = (source as Spell).owner as Hittable;
            }
            if (source is Hittable)
            {
                next_source = source;
            }
            if (source is BuffPlacer)
            {
                next_source = (source as BuffPlacer).spell_source.owner;
            }

            if (source is Bullet)
            {
                next_source = (source as Bullet).spell_source.owner;
            }

            // The final cast gives null when the owner found is not a Hittable.
            if (next_source != null)
            {
                return (next_source) as Hittable;
            }

            return null;
        }

        /// <summary>
        /// Returns the color of a buff, depending on if it is a buff, debuff or information
        /// </summary>
        /// <returns></returns>
        public Color GetBuffTextColor()
        {
            // Buffs, debuffs and information entries each get their own text color.
            if (buff_data.buffType == BuffType.Buff)
                return Color.YellowGreen;
            else if (buff_data.buffType == BuffType.Debuff)
                return Color.Pink;
            else if (buff_data.buffType == BuffType.Information)
                return Color.White;

            // Any other buff type is logged as an error and drawn transparent.
            Globals.ERROR("Unable to get buff text color");
            return Color.Transparent;
        }

        /// <summary>
        /// Gets the first instance of a spell source to cause this buff
        /// </summary>
        /// <returns></returns>
        public Updatable GetBuffSource()
        {
            // Source is read without a null check, so a buff with no source cannot be passed
            // through here.
            if (source.updatable_type == UpdatableType.Spell)
                return source;
            // Spells, enemies and players are returned as they are, while bullets and placers are
            // traced back to the spell that created them.
            if (source.updatable_type == UpdatableType.Enemy)
                return source;
            if (source.updatable_type == UpdatableType.Player)
                return source;
            else if (source.updatable_type == UpdatableType.Bullet)
                return (source as Bullet).spell_source;
            else if (source.updatable_type == UpdatableType.Buffplacer)
                return (source as BuffPlacer).spell_source;

            // Any other source type has no spell to report and gives null.
            return null;
        }

        /// <summary>
        /// Draws any extra graphic from the current buff
        /// </summary>
        /// <param name="batch"></param>
        public virtual void DrawAura(SpriteBatch batch)
        {
        }
    }
}
