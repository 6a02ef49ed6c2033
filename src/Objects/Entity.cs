/*
 * Holds an entity's base combat and physics stats and combines them with its active buffs into
 * current values for movement, damage, cooldowns, bullets, runes and crits. Getters fold every
 * buff's matching field into an accumulator, multiplying for scale stats and adding for rune
 * levels and crit chance, then combine it with the base field. When debuff_immune is set, the buff
 * fold is skipped in every getter except the crit ones. HandleBuffs is the per-call buff driver:
 * it stamps new buffs, runs their step callbacks, applies placer and timed damage-over-time, shows
 * batched damage text, expires buffs and fires status particles. Removing a buff or changing the
 * collision override triggers RecalculateStats, which subclasses override.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Runers.Utilities;
using Microsoft.Xna.Framework.Content;
using static Runers.Utilities.Enums;
using Runers.ScreenSystem;
using Microsoft.Xna.Framework.Graphics;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Collision.Shapes;

namespace Runers.Objects
{
    public abstract class Entity : Hittable
    {
        public float base_mass;

        public float base_move_speed;
        public float base_move_speed_multiplier = 1f;
        public float base_density = 1f;
        public float base_density_multiplier = 1f;
        public float base_cooldown = 1f;
        public float base_damage_output = 1f;
        public float base_damage_input = 1f;
        public float base_bullet_size = 1f;
        public float base_bullet_density = 1f;
        public float base_accuracy = 1f;
        public float base_global_cooldown = 1f;
        public float base_bullet_duration = 1f;
        public float base_buff_duration = 1f;
        public float base_bullet_speed = 1f;
        public float base_crit_chance;
        public float base_crit_damage_input = 1f;
        public float base_crit_damage_output = 1f;

        public float damage;
        public bool debuff_immune = false;

        /// <summary>
        /// Setting the override immediately reruns RecalculateStats so subclasses can apply the new
        /// category; reading it returns the stored value unchanged.
        /// </summary>
        public FarseerPhysics.Dynamics.Category collision_category_override {
            get { return cco; }
            set { cco = value; RecalculateStats(); }
        }

        /// <summary>
        /// The default is Int32.MaxValue cast to a Category, which sets every flag bit below the
        /// sign bit.
        /// </summary>
        private FarseerPhysics.Dynamics.Category cco = (FarseerPhysics.Dynamics.Category)Int32.MaxValue;

        public float current_density;

        /// <summary>
        /// Base rune levels, one slot for each rune index from 0 to 9; GetCurrentRuneLevel indexes
        /// this directly, so any other index throws IndexOutOfRangeException.
        /// </summary>
        public int[] rune_levels = new int[10];
        public List<Trait> traits;

        /// <summary>
        /// Parallel lists: the tick time at a given index belongs to the placer id at the same
        /// index. HandleBuffs appends to both together and keeps one 0.1 second timer per placer
        /// id, so a second buff with the same placer id waits on the timer the first one just
        /// reset.
        /// </summary>
        public List<int> buff_placer_ids;
        public List<TimeSpan> buff_placer_tick_times;

        public List<int> recently_hit_by;

        public int stunned_particle, banished_particle, sleeped_particle, fizzle_particle;
        public TimeSpan last_sleep_particle_time = TimeSpan.Zero;

        public int last_spell_shot_object_id = -1;
        public TimeSpan last_dot_text_time = TimeSpan.Zero;
        /// <summary>
        /// Damage-over-time accumulated since the last damage text; HandleBuffs drains whole units
        /// from it every half second and keeps the fractional remainder.
        /// </summary>
        private float dot_damage_taken = 0f;

        public bool is_champion = false;
        public bool is_boss = false;

        /// <summary>
        /// HandleBuffs raises this by 5 when it shows DoT text and the value is below 5.
        /// </summary>
        public int red_flash = 5;
        public bool dead = false;
        public bool destructible_eating = false;

        public bool immune_to_forces = false;

        public EntityType entity_type;

        protected int texture_up;
        protected int texture_right;
        protected int texture_down;
        protected int texture_left;

        protected int texture_upright;
        protected int texture_upleft;
        protected int texture_downright;
        protected int texture_downleft;

        protected int texture_cast_up;
        protected int texture_cast_right;
        public int texture_cast_down;
        protected int texture_cast_left;

        protected int texture_hurt_up;
        protected int texture_hurt_right;
        protected int texture_hurt_down;
        protected int texture_hurt_left;

        /// <summary>
        /// Starts with empty traits and placer-id lists, so FindTrait and the placer lookup in
        /// HandleBuffs work before anything is added.
        /// </summary>
        public Entity()
            : base()
        {
            traits = new List<Trait>();
            buff_placer_ids = new List<int>();
        }

        /// <summary>
        /// Base method. Buffs won't be factored in.
        /// </summary>
        public virtual void RecalculateStats()
        {

        }

        /// <summary>
        /// Registers the status particles after base content loads; HandleBuffs triggers them by
        /// these ids while the matching status holds.
        /// </summary>
        public override void LoadContent()
        {
            base.LoadContent();
            stunned_particle = screen_source.RegisterPEMParticle(@"particles/xml/stunned_particle");
            banished_particle = screen_source.RegisterPEMParticle(@"particles/xml/banish_particle");
            sleeped_particle = screen_source.RegisterPEMParticle(@"particles/non_spell_xml/sleep_zzz");
        }

        /// <summary>
        /// Stats are recalculated after every removal so the getters reflect the buff list without
        /// this buff.
        /// </summary>
        public override void RemoveBuff(int index)
        {
            base.RemoveBuff(index);
            RecalculateStats();
        }

        /// <summary>
        /// A buff locks a spell index when its spell_lock contains that index, and a -1 entry locks
        /// every index. Returns false when there are no buffs.
        /// </summary>
        public bool IsSpellLocked(int index)
        {
            foreach (Buff b in buffs)
            {
                if (b.spell_lock.Contains(index) || b.spell_lock.Contains(-1))
                {
                    return true;
                }
            }

            return false;
        }

        public override void ApplyForce(Vector2 direction, float amplitude)
        {
            ApplyForce(direction, amplitude, false);
        }

        /// <summary>
        /// The direction is normalized and the force is scaled by body mass times 1.3, so the
        /// resulting acceleration depends on amplitude but not on mass. Nothing happens without a
        /// body, or when immune_to_forces is set unless ignore_immune_to_forces is true; the
        /// two-argument overload always passes false.
        /// </summary>
        public void ApplyForce(Vector2 direction, float amplitude, bool ignore_immune_to_forces)
        {
            if (body != null)
            {
                if (ignore_immune_to_forces || !immune_to_forces)
                {
                    direction.Normalize();
                    body.ApplyForce(Vector2.Multiply(direction, amplitude * body.Mass * 1.3f));
                }
            }
        }

        public bool IgnoreCollisionSpecial()
        {
            // Looks up the owned spell whose unique_object_id is 264. Returns false only while
            // that spell exists and has at least one live bullet; otherwise it returns true,
            // including when the entity has no such spell.
            var p = spells.Find(sp => { return sp != null && sp.unique_object_id == 264; });

            if (p != null && p.bullets.Count > 0)
                return false;

            return true;
        }

        #region Grab current stats

        /// <summary>
        /// Example: base_move_speed 4, multiplier 1 and buffs with move_speed 0.5 and 1.5 give 4 *
        /// 1 * 0.75 = 3. With debuff_immune set, every buff is skipped and the result is 4.
        /// </summary>
        public override float GetCurrentMoveSpeed()
        {
            float cms = 1;

            for (int i = 0; i < buffs.Count; i++)
                if (!debuff_immune)
                    cms *= buffs[i].move_speed;

            return base_move_speed * base_move_speed_multiplier * cms;
        }

        /// <summary>
        /// Uses the same fold as GetCurrentMoveSpeed but leaves out base_move_speed, so it yields
        /// only the combined scale.
        /// </summary>
        public float GetCurrentMoveSpeedMultiplier()
        {
            float cms = 1;

            for (int i = 0; i < buffs.Count; i++)
                if (!debuff_immune)
                    cms *= buffs[i].move_speed;

            return base_move_speed_multiplier * cms;
        }

        public override float GetCurrentDamageOutput()
        {
            float cms = 1;

            for (int i = 0; i < buffs.Count; i++)
                if (!debuff_immune)
                    cms *= buffs[i].damage_output;

            return base_damage_output * cms;
        }

        public override float GetCurrentDamageInput()
        {
            float cms = 1;

            for (int i = 0; i < buffs.Count; i++)
                if (!debuff_immune)
                    cms *= buffs[i].damage_input;

            return base_damage_input * cms;
        }

        public override float GetCurrentCooldown()
        {
            float cms = 1;

            for (int i = 0; i < buffs.Count; i++)
                if (!debuff_immune)
                    cms *= buffs[i].cooldown;

            return base_cooldown * cms;
        }

        public override float GetCurrentGlobalCooldown()
        {
            float cms = 1;

            for (int i = 0; i < buffs.Count; i++)
                if (!debuff_immune)
                    cms *= buffs[i].global_cooldown;

            return base_global_cooldown * cms;
        }

        public override float GetCurrentBulletSize()
        {
            float cms = 1;

            for (int i = 0; i < buffs.Count; i++)
                if (!debuff_immune)
                    cms *= buffs[i].bullet_size;

            return base_bullet_size * cms;
        }

        /// <summary>
        /// Adds each buff's level for this rune to the base level, so negative buff values lower
        /// it. rune must be a valid index into both arrays.
        /// </summary>
        public override int GetCurrentRuneLevel(int rune)
        {
            int cms = rune_levels[rune];

            for (int i = 0; i < buffs.Count; i++)
                if (!debuff_immune)
                    cms += buffs[i].rune_levels[rune];

            return cms;
        }

        /// <summary>
        /// Only the buffs' unclamped modifiers are summed and base rune levels are left out, so the
        /// result is 0 when there are no buffs.
        /// </summary>
        public override int GetCurrentUnclampedRuneMod(int rune)
        {
            int cms = 0;

            for (int i = 0; i < buffs.Count; i++)
                if (!debuff_immune)
                    cms += buffs[i].unclamped_rune_levels[rune];

            return cms;
        }

        public override float GetCurrentBulletSpeed()
        {
            float cms = 1;

            for (int i = 0; i < buffs.Count; i++)
                if (!debuff_immune)
                    cms *= buffs[i].bullet_speed;

            return base_bullet_speed * cms;
        }

        public override float GetCurrentAccuracy()
        {
            float cms = 1;

            for (int i = 0; i < buffs.Count; i++)
                if(!debuff_immune)
                    cms *= buffs[i].accuracy;

            return base_accuracy * cms;
        }

        public override float GetCurrentBulletDensity()
        {
            float cms = 1;

            for (int i = 0; i < buffs.Count; i++)
                if (!debuff_immune)
                    cms *= buffs[i].bullet_density;

            return base_bullet_density * cms;
        }

        public override float GetCurrentDensityMultiplier()
        {
            float cms = 1;

            for (int i = 0; i < buffs.Count; i++)
                if (!debuff_immune)
                    cms *= buffs[i].density;

            return base_density_multiplier * cms;
        }

        /// <summary>
        /// Example: base_density 2, base_density_multiplier 1 and one buff with density 0.5 give 2
        /// * (1 * 0.5) = 1.
        /// </summary>
        public float GetCurrentDensity()
        {
            return base_density * GetCurrentDensityMultiplier();
        }

        public override float GetCurrentBulletDuration()
        {
            float cms = 1;

            for (int i = 0; i < buffs.Count; i++)
                if (!debuff_immune)
                    cms *= buffs[i].bullet_duration;

            return base_bullet_duration * cms;
        }

        public override float GetCurrentBuffDuration()
        {
            float cms = 1;

            for (int i = 0; i < buffs.Count; i++)
                if (!debuff_immune)
                    cms *= buffs[i].buff_duration_multiplier;

            return base_buff_duration * cms;
        }

        /// <summary>
        /// The three crit getters fold in every buff even when debuff_immune is set.
        /// </summary>
        public override float GetCurrentCritDamageInput()
        {
            float cms = 1;

            for (int i = 0; i < buffs.Count; i++)
                cms *= buffs[i].crit_damage_input;

            return base_crit_damage_input * cms;
        }

        public override float GetCurrentCritDamageOutput()
        {
            float cms = 1;

            for (int i = 0; i < buffs.Count; i++)
                cms *= buffs[i].crit_damage_output;

            return base_crit_damage_output * cms;
        }

        /// <summary>
        /// Additive rather than multiplicative: a base of 0.05 plus buffs of 0.1 and 0.05 gives
        /// 0.2.
        /// </summary>
        public override float GetCurrentCritChance()
        {
            float cms = 0;

            for (int i = 0; i < buffs.Count; i++)
                cms += buffs[i].crit_chance;

            return base_crit_chance + cms;
        }

        #endregion

        /// <summary>
        /// Runs each OnHit reaction with this entity and the hitting source passed by reference, so
        /// a reaction can replace source for the caller. Buffs whose reaction expires are removed,
        /// and the index is stepped back so the next buff is not skipped.
        /// </summary>
        public void OnHitBuffReaction(ref Updatable source)
        {
            for (int i = 0; i < buffs.Count; i++)
            {
                if (buffs[i].buff_data.reaction_type == Buff.BuffReactionType.OnHit)
                {
                    buffs[i].buff_data.reaction(buffs[i], this, ref source);

                    if (buffs[i].buff_data.reaction_expires)
                    {
                        RemoveBuff(i);
                        i--;
                    }
                }
            }
        }

        /// <summary>
        /// Updates the buffs for this entity, and removes expired buffs.
        /// </summary>
        public bool HandleBuffs(RunersTime time)
        {
            // Set whenever any damage-over-time is applied during this call, and returned so the
            // caller knows buffs dealt damage.
            bool reapply_buffs = false;

            float damage_to_apply = 0;
            int damage_ticks = 0;
            int found_slot = 0;
            for (int i = 0; i < buffs.Count; i++)
            {
                #region Initial buff stuff

                // A buff not yet applied is stamped with its start time here. applied becomes true
                // only once the buff survives the expiry check below, so the stamp happens on its
                // first pass.
                if (!buffs[i].applied)
                {
                    buffs[i].time_applied = time.gameTime;
                    RecalculateStats();
                }

                if (buffs[i].buff_data.callback_step != null)
                    buffs[i].buff_data.callback_step(buffs[i]);

                // The step callback or earlier damage can remove the entity or empty the buff
                // list; returning at once avoids indexing a list that has changed.
                if (remove_me || buffs.Count == 0)
                    return false;

                #endregion

                #region DoT Upkeep

                // A placer buff deals its full dot_damage, scaled by damage input, the first time
                // its placer id is seen, then again every 0.1 seconds on the timer stored for that
                // id.
                if (buffs[i].from_placer)
                {
                    damage_to_apply = buffs[i].dot_damage * GetCurrentDamageInput();
                    found_slot = buff_placer_ids.FindIndex(c => { return c == buffs[i].buff_data.unique_object_id; });

                    if (found_slot < 0)
                    {
                        RemoveHealth(damage_to_apply, RemoveHealthType.Buffplacer);
                        dot_damage_taken += damage_to_apply;

                        // Players record the hit with the source spell's unique_object_id, or with
                        // -1 when the source is not a spell.
                        if (this is Player)
                            (this as Player).statistics.PlayerHit(-1, buffs[i].source_type == UpdatableType.Spell ? (buffs[i].source as Spell).unique_object_id : -1, damage_to_apply, this as Player);

                        if (buffs.Count == 0 || remove_me)
                            return false;

                        buff_placer_ids.Add(buffs[i].buff_data.unique_object_id);
                        buff_placer_tick_times.Add(time.gameTime);

                        reapply_buffs = true;
                    }
                    else if (UberLibrary.uber_Misc.has_time_expired(.1f, buff_placer_tick_times[found_slot], time))
                    {
                        RemoveHealth(damage_to_apply, RemoveHealthType.Buffplacer);
                        dot_damage_taken += damage_to_apply;

                        buff_placer_tick_times[found_slot] = time.gameTime;

                        if (this is Player)
                            (this as Player).statistics.PlayerHit(-1, buffs[i].source_type == UpdatableType.Spell ? (buffs[i].source as Spell).unique_object_id : -1, damage_to_apply, this as Player);

                        if (buffs.Count == 0 || remove_me)
                            return false;

                        reapply_buffs = true;
                    }
                }
                else if (buffs[i].damage_applied < buffs[i].dot_damage && buffs[i].dot_damage > 0 && buffs[i].dot_duration > 0
                    && (!buffs[i].applied || UberLibrary.uber_Misc.has_time_expired(.25f, buffs[i].last_tick_time, time)))
                {
                    if (!buffs[i].applied)
                        buffs[i].last_tick_time = time.gameTime;

                    // Example: dot_damage 40 and dot_duration 2 give 8 ticks of 5, each scaled by
                    // damage input. While elapsed seconds divided by 4 stay below the tick count,
                    // one even share is applied. Otherwise the whole unpaid remainder is applied
                    // at once and damage_applied is set to dot_damage.
                    if ((time.gameTime.Subtract(buffs[i].time_applied)).TotalSeconds / 4 < (int)(buffs[i].dot_duration / .25f))
                    {
                        damage_ticks = (int)(buffs[i].dot_duration / .25f);
                        damage_to_apply = buffs[i].dot_damage / damage_ticks * GetCurrentDamageInput();

                        RemoveHealth(damage_to_apply, RemoveHealthType.DoT);

                        if (buffs.Count == 0 || remove_me)
                            return false;

                        dot_damage_taken += damage_to_apply;

                        // damage_applied counts unscaled damage, so changes in damage input do not
                        // alter how many ticks it takes to finish.
                        buffs[i].damage_applied += buffs[i].dot_damage / damage_ticks;
                        buffs[i].last_tick_time = time.gameTime;

                        if (this is Player)
                            (this as Player).statistics.PlayerHit(-1, buffs[i].source_type == UpdatableType.Spell ? (buffs[i].source as Spell).unique_object_id : -1, damage_to_apply, this as Player);

                        reapply_buffs = true;
                    }
                    else
                    {
                        damage_to_apply = (buffs[i].dot_damage - buffs[i].damage_applied) * GetCurrentDamageInput();

                        RemoveHealth(damage_to_apply, RemoveHealthType.DoT);

                        if (this is Player)
                            (this as Player).statistics.PlayerHit(-1, buffs[i].source_type == UpdatableType.Spell ? (buffs[i].source as Spell).unique_object_id : -1, damage_to_apply, this as Player);

                        if (buffs.Count == 0 || remove_me)
                            return false;

                        buffs[i].damage_applied = buffs[i].dot_damage;
                        buffs[i].last_tick_time = time.gameTime;

                        reapply_buffs = true;

                        dot_damage_taken += damage_to_apply;
                    }

                    // The tick callback runs after either branch, once per tick.
                    if (buffs[i].buff_data.callback_tick != null)
                        buffs[i].buff_data.callback_tick(buffs[i]);
                }

                #endregion

                #region DoT Text

                // Every 0.5 seconds, whole points are moved from dot_damage_taken into one
                // displayed number. Example: 3.4 shows 3 and keeps 0.4. The loop stops at 1 or
                // below, so 2.0 shows 1 and keeps 1.0.
                if (UberLibrary.uber_Misc.has_time_expired(.5f, last_dot_text_time, time))
                {
                    last_dot_text_time = time.gameTime;

                    if (dot_damage_taken > 1)
                    {
                        int damage_to_show = 0;

                        while (dot_damage_taken > 1)
                        {
                            dot_damage_taken--;
                            damage_to_show++;
                        }

                        GenerateDoTDamageText(body.Position, damage_to_show, screen_source);

                        if (red_flash < 5)
                            red_flash += 5;
                    }
                }

                #endregion

                #region Upkeep

                // Expiry uses buff_duration, which is shortened for bosses and champions below.
                float time_left = buffs[i].buff_duration;

                #region Adjust time for boss/champion stuff

                // The scales multiply, so a stun on an entity flagged as both boss and champion
                // lasts 0.2 * 0.5 = 0.1 of its duration; for example, a 5 second stun on a boss
                // lasts 1 second. Placer buffs are not shortened.
                if (!buffs[i].from_placer)
                {
                    if ((buffs[i].status_effects & Buff.BuffStatus.Stun) == Buff.BuffStatus.Stun && is_boss)
                        time_left *= .2f;
                    if ((buffs[i].status_effects & Buff.BuffStatus.Stun) == Buff.BuffStatus.Stun && is_champion)
                        time_left *= .5f;

                    if ((buffs[i].status_effects & Buff.BuffStatus.Banish) == Buff.BuffStatus.Banish && is_boss)
                        time_left *= .1f;
                    if ((buffs[i].status_effects & Buff.BuffStatus.Banish) == Buff.BuffStatus.Banish && is_champion)
                        time_left *= .8f;

                    if ((buffs[i].status_effects & Buff.BuffStatus.Sleep) == Buff.BuffStatus.Sleep && is_boss)
                        time_left *= .3f;
                    if ((buffs[i].status_effects & Buff.BuffStatus.Sleep) == Buff.BuffStatus.Sleep && is_champion)
                        time_left *= .9f;
                }
                #endregion

                // Permanent buffs never expire. After a removal, i is stepped back so the buff
                // shifted into slot i is processed in this pass.
                if (!buffs[i].permanent && UberLibrary.uber_Misc.has_time_expired(time_left, buffs[i].time_applied, time))
                {
                    RemoveBuff(i);
                    i--;

                    RecalculateStats();
                }
                else
                {
                    if (buffs[i].buff_data.particle_update >= 0)
                        screen_source.TriggerPEMParticle(buffs[i].buff_data.particle_update, MyPositionInPixels);

                    buffs[i].applied = true;
                }

                #endregion
            }

            // Status particles fire after the loop: stun and banish on every call, sleep at most
            // once every 0.2 seconds.
            if (IsStunned())
            {
                screen_source.TriggerPEMParticle(stunned_particle, MyPositionInPixels);
            }

            if (IsBanished())
            {
                screen_source.TriggerPEMParticle(banished_particle, MyPositionInPixels);
            }

            if (IsSleeped() && UberLibrary.uber_Misc.has_time_expired(.2f, last_sleep_particle_time, screen_source.time))
            {
                last_sleep_particle_time = screen_source.time.gameTime;
                screen_source.TriggerPEMParticle(sleeped_particle, MyPositionInPixels);
            }


            return reapply_buffs;
        }

        /// <summary>
        /// Returns the first trait of the given type, or null when none matches.
        /// </summary>
        public Trait FindTrait(MasterTraitList trait)
        {
            return traits.Find(t => { return t.type == trait; });
        }
    }
}
