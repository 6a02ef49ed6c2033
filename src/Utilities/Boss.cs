/*
 * Tracks counted game-event conditions in three layers: a ConditionalHandler owns
 * ConditionalManagers, each owning Conditional entries, and both are addressed by the list index
 * returned when they are added. EnemyKilled and SpellsFired bump the counters of matching entries,
 * and the per-frame Update re-evaluates every entry against its thresholds. A manager is fulfilled
 * when all its non-removed entries are, either at any earlier point (IsSatisfied) or as of the
 * latest update (IsSatisfiedCurrently).
 */
namespace Runers.Utilities
{
    using Runers.ScreenSystem;
    using System;
    using System.Collections.Generic;
    using UberLibrary;

    public class ConditionalHandler
    {
        public List<ConditionalManager> managers;
        private PhysicsGameScreen screen_source;

        public ConditionalHandler(PhysicsGameScreen source)
        {
            this.managers = new List<ConditionalManager>();
            this.screen_source = source;
        }

        public int AddManager()
        {
            this.managers.Add(new ConditionalManager());
            return (this.managers.Count - 1);
        }

        /// <summary>
        /// Removed entries are visited too; Conditional.Update ignores them itself.
        /// </summary>
        public void Update(RunersTime time)
        {
            foreach (ConditionalManager manager in this.managers)
            {
                foreach (Conditional conditional in manager.conditionals)
                {
                    conditional.Update(time);
                }
            }
        }

        /// <summary>
        /// An id of -1 on the conditional matches any enemy. Each kill's game time is stored so
        /// Update can count kills inside a rolling window; removed entries still get counted here.
        /// </summary>
        public void EnemyKilled(int enemy_object_id)
        {
            foreach (ConditionalManager manager in this.managers)
            {
                foreach (Conditional conditional in manager.conditionals)
                {
                    if (conditional.type == Conditional.ConditionalSubtype.EnemyKilled)
                    {
                        if ((conditional.ek_enemy_object_id == enemy_object_id) || (conditional.ek_enemy_object_id == -1))
                        {
                            conditional.ek_num_killed++;
                            conditional.ek_time_killed.Add(this.screen_source.time.gameTime);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Matches ids the same way as EnemyKilled, but keeps only the latest cast time, which
        /// restarts the delay that Update waits for.
        /// </summary>
        public void SpellsFired(int spell_object_id)
        {
            foreach (ConditionalManager manager in this.managers)
            {
                foreach (Conditional conditional in manager.conditionals)
                {
                    if (conditional.type == Conditional.ConditionalSubtype.SpellsFired)
                    {
                        if ((conditional.sf_spell_object_id == spell_object_id) || (conditional.sf_spell_object_id == -1))
                        {
                            conditional.sf_num_fired++;
                            conditional.sf_time_fired = this.screen_source.time.gameTime;
                        }
                    }
                }
            }
        }
    }

    public class ConditionalManager
    {
        public List<Conditional> conditionals;

        public ConditionalManager()
        {
            this.conditionals = new List<Conditional>();
        }

        public int AddCondition()
        {
            this.conditionals.Add(new Conditional());
            return (this.conditionals.Count - 1);
        }

        /// <summary>
        /// Flags rather than deletes, so indices handed out by AddCondition keep naming the same
        /// entries.
        /// </summary>
        public void RemoveCondition(int i)
        {
            this.conditionals[i].removed = true;
        }

        /// <summary>
        /// An empty manager, or one whose entries are all removed, counts as satisfied.
        /// </summary>
        public bool IsSatisfied()
        {
            for (int i = 0; i < this.conditionals.Count; i++)
            {
                if (!this.conditionals[i].removed && !this.conditionals[i].satisfied_once)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Unlike IsSatisfied this can turn false again, for example when the kill window empties
        /// or a new cast restarts the delay.
        /// </summary>
        public bool IsSatisfiedCurrently()
        {
            for (int i = 0; i < this.conditionals.Count; i++)
            {
                if (!this.conditionals[i].removed && !this.conditionals[i].satisfied_currently)
                {
                    return false;
                }
            }
            return true;
        }
    }

    public class Conditional
    {
        public int achievement_id = -1;
        public bool satisfied_once;
        public bool satisfied_currently;
        public ConditionalSubtype type;
        public bool removed;
        public int ek_enemy_object_id = -1;
        public int ek_num_killed;
        /// <summary>
        /// Thresholds default to -1, which lets the count checks in Update pass for any count.
        /// </summary>
        public int ek_c_num_killed = -1;
        public List<TimeSpan> ek_time_killed;
        public float ek_c_time_for_num_killed;
        /// <summary>
        /// Only values above zero enable the rolling-window check.
        /// </summary>
        public int ek_c_num_killed_in_time = -1;
        public int sf_spell_object_id = -1;
        public int sf_num_fired;
        public int sf_c_num_fired = -1;
        public TimeSpan sf_time_fired;
        public float sf_c_time_after_fire_before_success;

        public Conditional()
        {
            this.ek_time_killed = new List<TimeSpan>();
        }

        /// <summary>
        /// Starts from satisfied and clears the flag on any unmet threshold; satisfied_once latches
        /// true and is never reset here, while removed entries keep their last flags.
        /// </summary>
        public void Update(RunersTime time)
        {
            bool flag = true;
            if (!this.removed)
            {
                if (this.type == ConditionalSubtype.EnemyKilled)
                {
                    if (this.ek_c_num_killed_in_time > 0)
                    {
                        // Times are appended in order, so expired kills sit at the front and are
                        // dropped until the oldest one left is still inside the window.
                        while ((this.ek_time_killed.Count > 0) && uber_Misc.has_time_expired(this.ek_c_time_for_num_killed, this.ek_time_killed[0], time))
                        {
                            this.ek_time_killed.RemoveAt(0);
                        }
                        if (this.ek_time_killed.Count < this.ek_c_num_killed_in_time)
                        {
                            flag = false;
                        }
                    }
                    // Example: ek_c_num_killed 3 with two kills counted clears the flag. With all
                    // defaults a new conditional, whose type defaults to EnemyKilled, is satisfied
                    // on its first update.
                    if (this.ek_num_killed < this.ek_c_num_killed)
                    {
                        flag = false;
                    }
                }
                else if (this.type == ConditionalSubtype.SpellsFired)
                {
                    // Needs enough casts and then for sf_c_time_after_fire_before_success to have
                    // passed since the latest cast, as judged by uber_Misc.has_time_expired.
                    if (this.sf_num_fired < this.sf_c_num_fired)
                    {
                        flag = false;
                    }
                    else if (!uber_Misc.has_time_expired(this.sf_c_time_after_fire_before_success, this.sf_time_fired, time))
                    {
                        flag = false;
                    }
                }
                if (flag)
                {
                    this.satisfied_once = true;
                }
                this.satisfied_currently = flag;
            }
        }

        public enum ConditionalSubtype
        {
            EnemyKilled,
            SpellsFired
        }
    }
}
