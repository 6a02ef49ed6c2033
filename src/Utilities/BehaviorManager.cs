/*
 * Drives an AI host from a list of behaviors and a list of weighted spells. ApplyBehaviors runs
 * once per frame: it stamps start times, decides whether direction and target must be
 * re-evaluated, then picks a target, an aim point and a direction. BM_EndAndSkip may then switch
 * behavior and restart the loop before the host is moved, turned and possibly made to cast.
 * GetNextBehavior is the switch point, and an inserted behavior overrides the current one until it
 * ends. Collision and health-loss events set flags that the next step acts on, and FinishInit must
 * run after configuration.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Runers.Objects;
using Runers.ScreenSystem;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Common;
using UberLibrary;
using FarseerPhysics.SamplesFramework;

namespace Runers.Utilities
{
    public class BehaviorManager
    {
        /// <summary>
        /// Return code built up by ApplyBehaviors during one step. It is reset to None at the start
        /// of every pass of its loop and OR-ed with flags such as ShootASpell.
        /// </summary>
        public Enums.BehaviorRetCode retcode = Enums.BehaviorRetCode.None;

        /// <summary>
        /// Behaviors are addressed by the index AddBehavior returns. current_behavior,
        /// inserted_behavior, next_behavior links and the random possible/omitted lists all hold
        /// these indices.
        /// </summary>
        public List<Behavior> behaviors = null;

        /// <summary>
        /// Index of the acting behavior while no insertion is in force. It starts at 0.
        /// </summary>
        public int current_behavior;
        /// <summary>
        /// -1 means no insertion. Any other value is the index GetCurrentBehavior returns in place
        /// of current_behavior, until the next GetNextBehavior call clears it.
        /// </summary>
        public int inserted_behavior = -1;

        /// <summary>
        /// Game time at which the active insertion began. Zero means not yet stamped, and BM_Init
        /// fills it on the first step of the insertion.
        /// </summary>
        public TimeSpan insertion_time = TimeSpan.Zero;

        /// <summary>
        /// Shared by all behaviors. This is the game time of the last cast, or of the first step.
        /// next_fire_time seconds are counted from it before another spell may fire.
        /// </summary>
        public TimeSpan last_fire_time = TimeSpan.Zero;
        /// <summary>
        /// Delay in seconds before the next cast. ShootSpellOverride sets it from the spell's own
        /// cooldown or from the options' cooldown. The starting 1 holds the first cast back one
        /// second after the first step.
        /// </summary>
        public float next_fire_time = 1.0f;

        /// <summary>
        /// Spell options addressed by the index AddSpell returns. Each behavior's can_shoot_spells
        /// and ends_on_specific_spell_shoot hold these indices.
        /// </summary>
        public List<BehaviorSpellOptions> spells = null;
        /// <summary>
        /// When true, a behavior with an empty can_shoot_spells list casts nothing, instead of
        /// choosing from every spell.
        /// </summary>
        public bool spells_defined_per_behavior = false;

        /// <summary>
        /// Set by HealthLostEvent for behaviors that end on getting hurt. BM_EndAndSkip consumes it
        /// and clears it on the next step.
        /// </summary>
        public bool got_hurt_override = false;

        /// <summary>
        /// Fallback omit list for GetNewRandomBehavior. It is used only when the current behavior's
        /// own omitted_random_behaviors is empty.
        /// </summary>
        public List<int> global_omitted_random_behaviors = null;

        /// <summary>
        /// Picked once per manager from Globals.RandomInt(2). It fixes which way hazard avoidance
        /// turns: value 0 rotates the direction by +65 and value 1 by -65, on every ray hit.
        /// </summary>
        int hazard_avoid_dir = Globals.RandomInt(2);

        #region Configuration
        /// <summary>
        /// Starts with empty lists. Behaviors and spells are added afterwards through AddBehavior
        /// and AddSpell, and FinishInit must follow.
        /// </summary>
        public BehaviorManager()
        {
            behaviors = new List<Behavior>();
            global_omitted_random_behaviors = new List<int>();
            spells = new List<BehaviorSpellOptions>();
        }

        /// <summary>
        /// Gives the new behavior empty lists, so that later Count checks and FindIndex calls never
        /// meet a null list. Returns the behavior's index; the third call, for example, returns 2.
        /// </summary>
        public int AddBehavior()
        {
            Behavior behavior = new Behavior();

            behavior.collision_end_categories = new List<Category>();
            behavior.omitted_random_behaviors = new List<int>();
            behavior.possible_random_behaviors = new List<int>();
            behavior.can_shoot_spells = new List<int>();
            behavior.travels_on_path_points = new List<Point>();

            behaviors.Add(behavior);
            return behaviors.Count - 1;
        }

        /// <summary>
        /// Overrides the acting behavior without leaving it, and runs no callbacks. insertion_time
        /// is cleared only when no insertion was active, so a second insertion keeps the first
        /// start time. The resumed behavior is then shifted by the whole interruption. The inserted
        /// behavior's begin time is zeroed so that BM_Init stamps it with the time of its first
        /// step.
        /// </summary>
        public void InsertBehavior(int x)
        {
            if (inserted_behavior == -1)
                insertion_time = TimeSpan.Zero;
            inserted_behavior = x;
            behaviors[inserted_behavior].expire_me = false;
            behaviors[inserted_behavior].behavior_begin_time = TimeSpan.Zero;
        }

        /// <summary>
        /// Switches through the normal path, so callbacks run. It passes a newly built RunersTime
        /// rather than the frame's time. While an insertion is active, GetNextBehavior only ends
        /// the insertion, and x is ignored.
        /// </summary>
        public void SetBehavior(int x)
        {
            GetNextBehavior(new RunersTime(), x);
        }

        /// <summary>
        /// USE CAUTIOUSLY. Bypasses departing/arriving callbacks for next behavior, sets the next behavior without calling GetNextBehavior().
        /// </summary>
        /// <param name="x"></param>
        public void SetBehaviorNoCallbacks(int x)
        {
            // The begin time is zeroed so BM_Init stamps it with the next step's time.
            // inserted_behavior is left untouched, so an active insertion still acts first.
            current_behavior = x;
            behaviors[current_behavior].behavior_begin_time = TimeSpan.Zero;
            behaviors[current_behavior].expire_me = false;
            behaviors[current_behavior].current_path_target = 0;
            behaviors[current_behavior].life_lost_since_behavior_started = 0;
        }

        /// <summary>
        /// A min_distance or max_distance of -1 disables that bound in RandomWeightChanceSpell.
        /// weight only matters relative to the other eligible spells. cooldown feeds next_fire_time
        /// in ShootSpellOverride, unless the options use the spell's own cooldown. Returns the new
        /// spell's index.
        /// </summary>
        public int AddSpell(Spell s, float weight = 1.0f, float cooldown = 0.0f, float min_distance = -1.0f, float max_distance = -1.0f, float random_target_radius = 0.0f, float cooldown_multiplier = 1.0f, BehaviorSpellOptions.SpellCastCallback cast_callback = null)
        {
            BehaviorSpellOptions b = new BehaviorSpellOptions(s);
            b.chance_weight = weight;
            b.cooldown = cooldown;
            b.min_distance_for_firing = min_distance;
            b.max_distance_for_firing = max_distance;
            b.random_targeting_radius = random_target_radius;
            b.cooldown_multiplier = cooldown_multiplier;
            b.cast_callback = cast_callback;
            spells.Add(b);

            return spells.Count - 1;
        }

        /// <summary>
        /// Holds back the next spell for the given seconds, counted from now; 0 lets it fire at
        /// once.
        /// </summary>
        public void SetInternalSpellCD(float seconds, TimeSpan now)
        {
            // Both fields are shared by every behavior, so this delays casting for whichever
            // behavior is acting.
            next_fire_time = seconds;
            last_fire_time = now;
        }

        public List<Spell> GetSpellsAsList()
        {
            // Built fresh, in the same order as spells, so each list position equals the spell
            // index.
            List<Spell> list = new List<Spell>();

            foreach (BehaviorSpellOptions opt in spells)
                list.Add(opt.spell);

            return list;
        }
        #endregion

        #region Main

        /* --------------------------------------------------------
         * Get Next Behavior
         *
         * Handles the process of switching the current behavior to the next behavior.
         * This is called in ApplyBehaviors.
         * -------------------------------------------------------- */

        /// <summary>
        /// Gets the next behavior from this behavior's next_behavior property, or random if not enabled.
        /// </summary>
        /// <param name="specific">A specific behavior index, or -1 for automatic (i.e. random or follow chain).</param>
        public void GetNextBehavior(RunersTime time, int specific)
        {
            // While an insertion is active, ending it is the whole switch. specific is ignored,
            // the resumed behavior gets no arriving or init callback, and its counters are not
            // reset.
            if (inserted_behavior != -1)
            {
                if (behaviors[inserted_behavior].departing_callback != null)
                    behaviors[inserted_behavior].departing_callback.Invoke(behaviors[inserted_behavior]);
                // The resumed behavior's timers are shifted by the time spent in the inserted one.
                behaviors[current_behavior].behavior_begin_time = behaviors[current_behavior].behavior_begin_time.Add(time.gameTime.Subtract(insertion_time));
                // Worked example: an insertion starts at 10 s and ends at 13 s. A begin time of 8
                // s becomes 11 s, so timers counted from it, such as ends_at_time, run three
                // seconds later.
                behaviors[current_behavior].last_direction_check = behaviors[current_behavior].last_direction_check.Add(time.gameTime.Subtract(insertion_time));
                inserted_behavior = -1;
                return;
            }

            // Departing runs on the old behavior before current_behavior changes.
            if (behaviors[current_behavior].departing_callback != null)
                behaviors[current_behavior].departing_callback.Invoke(behaviors[current_behavior]);

            // Priority order: an explicit index first, then the behavior's next_behavior chain,
            // then a weighted random pick.
            if (specific != -1)
                current_behavior = specific;
            else if (behaviors[current_behavior].next_behavior != -1)
                current_behavior = behaviors[current_behavior].next_behavior;
            else
                GetNewRandomBehavior();

            // Arriving and then init run before the field resets below. Any change a callback
            // makes to the begin time, expire_me, path target or life-loss counter is therefore
            // overwritten.
            if (behaviors[current_behavior].arriving_callback != null)
                behaviors[current_behavior].arriving_callback.Invoke(behaviors[current_behavior]);
            if (behaviors[current_behavior].init_callback != null)
                behaviors[current_behavior].init_callback.Invoke(behaviors[current_behavior]);

            // The begin time comes from the passed time here, so BM_Init does not stamp it again.
            behaviors[current_behavior].behavior_begin_time = time.gameTime;
            behaviors[current_behavior].expire_me = false;
            behaviors[current_behavior].current_path_target = 0;
            behaviors[current_behavior].life_lost_since_behavior_started = 0;
        }

        /// <summary>
        /// Applies the current AI behavior into action.
        /// </summary>
        /// <returns></returns>

        /* -------------------------------------------------------
         * Apply Behaviors Function (Primary for AI)
         *     - Primary function for applying a given behavior to an entity for AI implementation.
         *     - Currently supports only enemy entity derivatives as the retcode system will not work for
         *          a player entity.
         * -------------------------------------------------------*/

        public Enums.BehaviorRetCode ApplyBehaviors(RunersTime time, bool player = false)
        {
            // Returns None without acting in three cases: there are no behaviors, the behavior
            // still has no target after BM_FindTarget, or the host's body is null.
            bool restart = false;
            if (behaviors.Count == 0)
                return Enums.BehaviorRetCode.None;

            Behavior b;
            bool force_direction_check;
            bool force_new_target;
            Vector2 target_point;

            // Repeats until a pass finds no reason to switch. Each switch in BM_EndAndSkip sets
            // restart, and the next pass re-reads GetCurrentBehavior, so the new behavior is
            // judged in the same frame. The other helpers always report restart as false. The loop
            // exits only through the break or a return.
            while (true)
            {
                restart = false;
                retcode = Enums.BehaviorRetCode.None;
                b = GetCurrentBehavior();

                retcode |= BM_Init(b, time, out restart);

                // Both flags are computed before targeting, from timers left by earlier steps.
                force_direction_check = BM_CheckDirectionCheck(b, time, out restart);

                force_new_target = BM_CheckTargetCheck(b, time, out restart);

                if (!restart)
                {
                    retcode |= BM_FindTarget(b, time, out restart, force_new_target);
                    // Any behavior still without a target stops the whole step here, movement and
                    // casting included.
                    if (b.target == null)
                        return Enums.BehaviorRetCode.None;

                    target_point = BM_FindTargetPoint(b, time, out restart);

                    BM_FindDirection(b, time, out restart, force_direction_check);

                    // The helpers below dereference the host's body, so the step ends if it is
                    // gone.
                    if (b.host.body == null)
                        return Enums.BehaviorRetCode.None;

                    // End conditions are tested after targeting, so range checks use the freshly
                    // chosen target. When one fires, GetNextBehavior has already switched and the
                    // loop starts over.
                    retcode |= BM_EndAndSkip(b, time, out restart);
                    if (!restart)
                        break;
                }
            }

            // Movement, turning and casting happen once per step, for the behavior that survived
            // the loop.
            BM_MoveAndLook(b, time, out restart, target_point);

            if (b.host.body == null)
                return Enums.BehaviorRetCode.None;

            retcode |= BM_ShootSpell(b, time, out restart, target_point);

            // Runs last, so that first_time stays true through every helper during a behavior's
            // first step.
            BM_EndStep(b, time);
            return retcode;
        }

        #region ApplyBehaviors: Supporting Subfunctions

        /// <summary>
        /// Makes a weighted random choice of the next behavior. A non-empty possible list acts as a
        /// whitelist, and the omit list acts as a blacklist on top of it. Example: valid indices 0
        /// and 2 with weights 1 and 3 give a total of 4. A roll of 2.5 is not below 0's running
        /// total of 1, but is below 2's running total of 4, so index 2 is chosen.
        /// </summary>
        public void GetNewRandomBehavior()
        {
            // With a single behavior, the lists are not consulted.
            if (behaviors.Count == 1)
            {
                current_behavior = 0;
                return;
            }

            List<int> validnums = new List<int>();
            List<int> omit;
            if (behaviors[current_behavior].omitted_random_behaviors.Count > 0)
                omit = behaviors[current_behavior].omitted_random_behaviors;
            else
                omit = global_omitted_random_behaviors;

            List<int> possible;
            if (behaviors[current_behavior].possible_random_behaviors.Count > 0)
                possible = behaviors[current_behavior].possible_random_behaviors;
            else
                possible = new List<int>();

            // Reset to -1 only after both lists have been read from the old behavior. -1 marks
            // "nothing picked yet" for the check at the end.
            current_behavior = -1;

            for (int i = 0; i < behaviors.Count; ++i)
            {
                if (possible.Count > 0)
                    if (possible.FindIndex(0, possible.Count, x => x == i) < 0)
                        continue;
                if (omit.FindIndex(0, omit.Count, x => x == i) < 0)
                {
                    validnums.Add(i);
                }
            }

            float total_chance_weights = 0;
            for (int i = 0; i < validnums.Count; ++i)
            {
                total_chance_weights += behaviors[validnums[i]].random_chance_weight;
            }

            // Lerp maps the random fraction onto the range 0 to total.
            float rand = MathHelper.Lerp(0.0f, total_chance_weights, Globals.RandomFloat());

            total_chance_weights = 0;

            for (int i = 0; i < validnums.Count; ++i)
            {
                total_chance_weights += behaviors[validnums[i]].random_chance_weight;
                // The comparison is strict, so a zero-weight behavior is never chosen. If every
                // weight is zero, nothing is picked.
                if (rand < total_chance_weights)
                {
                    current_behavior = validnums[i];
                    break;
                }
            }

            // Reached when the lists leave no candidates or no weight is positive. The error is
            // reported and index 0 is used.
            if (current_behavior == -1)
            {
                Globals.ERROR("Behavior unable to return a valid next behavior. Omitted list and Possible list may be conflicting.");
                current_behavior = 0;
            }
        }

        /// <summary>
        /// Returns a spell index for the acting behavior, or -1. Candidates are the behavior's
        /// can_shoot_spells, or every spell unless spells_defined_per_behavior is set. Spells whose
        /// distance bounds exclude the current range are dropped, then spells not ready. A single
        /// survivor is returned without a roll; otherwise the same running-total pick as
        /// GetNewRandomBehavior is used.
        /// </summary>
        protected int RandomWeightChanceSpell(Vector2 target_point)
        {
            List<int> validnums = new List<int>();
            if (GetCurrentBehavior().can_shoot_spells.Count > 0)
                for (int i = 0; i < GetCurrentBehavior().can_shoot_spells.Count; ++i)
                    validnums.Add(GetCurrentBehavior().can_shoot_spells[i]);
            else
            {
                if (spells_defined_per_behavior)
                    return -1;
                for (int i = 0; i < spells.Count; ++i)
                    validnums.Add(i);
            }

            // Example: a spell with min 2 and max 8 is dropped at distance 10 and kept at distance
            // 5. A -1 bound is never checked.
            float distance = Vector2.Distance(GetCurrentBehavior().host.body.Position, target_point);
            for (int i = 0; i < validnums.Count; ++i)
            {
                if ((spells[validnums[i]].min_distance_for_firing != -1f && spells[validnums[i]].min_distance_for_firing > distance) ||
                        (spells[validnums[i]].max_distance_for_firing != -1f && spells[validnums[i]].max_distance_for_firing < distance))
                {
                    validnums.RemoveAt(i);
                    // Stepping back keeps the loop on the element that the removal shifted into
                    // this slot.
                    --i;
                }
            }

            validnums.RemoveAll(l => !spells[l].spell.ready);

            if (validnums.Count <= 0)
                return -1;
            else if (validnums.Count == 1)
                return validnums[0];

            float total_chance_weights = 0;
            for (int i = 0; i < validnums.Count; ++i)
            {
                total_chance_weights += spells[validnums[i]].chance_weight;
            }

            float rand = MathHelper.Lerp(0.0f, total_chance_weights, Globals.RandomFloat());

            total_chance_weights = 0;

            for (int i = 0; i < validnums.Count; ++i)
            {
                total_chance_weights += spells[validnums[i]].chance_weight;
                if (rand < total_chance_weights)
                {
                    return validnums[i];
                }
            }

            // Reached only when no candidate has a positive weight.
            Globals.ERROR("Unable to select spell in RandomWeightChanceSpell()");
            return -1;
        }

        /// <summary>
        /// Ray filter for hazard avoidance. A fixture counts only if its body's category is exactly
        /// Cat6 and its UserData, read as a BuffPlacer, has shooter_category Cat6 too.
        /// </summary>
        private bool RayCollisionCheckForHazards(Fixture b)
        {
            FarseerPhysics.Dynamics.Category hazard = FarseerPhysics.Dynamics.Category.Cat6;
            if (b.Body.CollisionCategories == hazard
                && (b.Body.UserData as BuffPlacer).shooter_category == hazard)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Reads current_behavior directly rather than GetCurrentBehavior, so during an insertion
        /// the underlying behavior is the one tested. Categories must match exactly. expire_me
        /// takes effect in BM_EndAndSkip on the next step.
        /// </summary>
        public void CollisionEvent(Fixture f)
        {
            if (behaviors.Count == 0) return;
            Category match = f.Body.CollisionCategories;
            int i = behaviors[current_behavior].collision_end_categories.FindIndex(0, behaviors[current_behavior].collision_end_categories.Count, c => c == match);
            if (i >= 0)
            {
                behaviors[current_behavior].expire_me = true;
                if (behaviors[current_behavior].collision_callback != null)
                    behaviors[current_behavior].collision_callback.Invoke(behaviors[current_behavior]);
            }
        }

        /// <summary>
        /// The hurt callback, the hurt flag and the life counter all use GetCurrentBehavior.
        /// ends_on_getting_hurt only sets a flag for the next step, whereas the flat-loss end
        /// switches immediately, using a new RunersTime.
        /// </summary>
        public void HealthLostEvent(float amount, Hittable.RemoveHealthType type)
        {
            if (behaviors.Count == 0) return;

            if (GetCurrentBehavior().on_hurt_callback != null)
                GetCurrentBehavior().on_hurt_callback.Invoke(amount, type);

            if (GetCurrentBehavior().ends_on_getting_hurt)
                got_hurt_override = true;

            GetCurrentBehavior().life_lost_since_behavior_started += amount;

            // The comparison is strict. With an amount of 50, a total loss of exactly 50 does not
            // end the behavior; anything above it does.
            if (GetCurrentBehavior().ends_at_flat_life_loss
                && GetCurrentBehavior().ends_at_flat_life_loss_amount
                    < behaviors[current_behavior].life_lost_since_behavior_started)
            {
                GetNextBehavior(new RunersTime(), -1);
            }
        }
        #endregion

        /// <summary>
        /// Run after every AddBehavior and AddSpell call, once the host is on a screen. It sets up
        /// each spell, attaches the host to every behavior and picks an initial target. Unlike
        /// BM_FindTarget, it searches the whole screen_source rather than current_room and skips
        /// new_target_override_function. A behavior with neither targeting mode is reported as
        /// invalid.
        /// </summary>
        public void FinishInit(Updatable d)
        {
            foreach (BehaviorSpellOptions s in spells)
            {
                s.spell.Setup();
            }

            for (int i = 0; i < behaviors.Count; ++i)
            {
                Behavior b = behaviors[i];
                b.host = d;

                if (b.new_target_random_hostile)
                {
                    if (b.new_target_is_class_type == null)
                    {
                        // Bullet in new_target_override_affiliation stands for the host's own
                        // type. The search takes the opposite side: a Player affiliation looks at
                        // Enemy objects, and every other affiliation looks at Player objects.
                        UpdatableType t = b.new_target_override_affiliation == UpdatableType.Bullet ? b.host.updatable_type : b.new_target_override_affiliation;
                        List<Updatable> l = b.host.screen_source.GetAllObjects(t == UpdatableType.Player ? UpdatableType.Enemy : UpdatableType.Player);
                        if (l.Count > 0)
                            b.target = l[Globals.RandomInt(l.Count)];
                    }
                    else
                    {
                        // Class-type mode ignores affiliation. It keeps active objects from all
                        // six listed categories whose runtime type is the given type or derives
                        // from it.
                        List<Updatable> l = b.host.screen_source.GetAllObjects(UpdatableType.Player, UpdatableType.Enemy, UpdatableType.Destructible, UpdatableType.Bullet, UpdatableType.Buffplacer, UpdatableType.Pickup);
                        Type t = b.new_target_is_class_type;
                        l = l.FindAll(pot => pot.active == Enums.ActiveState.Active);
                        l = l.FindAll(u => t.IsAssignableFrom(u.GetType()));
                        if (l.Count > 0)
                            b.target = l[Globals.RandomInt(l.Count)];
                    }
                }
                else if (b.new_target_closest_hostile)
                {
                    if (b.new_target_is_class_type == null)
                    {
                        UpdatableType t = b.new_target_override_affiliation == UpdatableType.Bullet ? b.host.updatable_type : b.new_target_override_affiliation;
                        // Nearest opposite-side object within a search radius of 500000 around the
                        // host.
                        b.target = b.host.screen_source.FindNearestUpdatable(b.host.body.Position, 500000.0f, t == UpdatableType.Player ? UpdatableType.Enemy : UpdatableType.Player);
                    }
                    else
                    {
                        List<Updatable> l = b.host.screen_source.GetAllObjects(UpdatableType.Player, UpdatableType.Enemy, UpdatableType.Destructible, UpdatableType.Bullet, UpdatableType.Buffplacer, UpdatableType.Pickup);
                        Type t = b.new_target_is_class_type;
                        l = l.FindAll(pot => pot.active == Enums.ActiveState.Active);
                        l = l.FindAll(u => t.IsAssignableFrom(u.GetType()));
                        b.target = uber_Misc.FindNearest(b.host.body.Position, l);
                    }
                }
                else
                {
                    Globals.ERROR("Invalid behavior for " + b.host.name + ": No target mode defined for behavior '" + b.title + "'.");
                }
            }
        }

        public Behavior GetCurrentBehavior()
        {
            // This is the one place that decides which behavior acts. An inserted behavior wins
            // over the current one.
            return inserted_behavior != -1 ? behaviors[inserted_behavior] : behaviors[current_behavior];
        }

        #region Debug
        /// <summary>
        /// Debug overlay for the acting behavior: range circles, markers, the title and path
        /// indices, all drawn in one SpriteBatch Begin/End. The beams are LightningDrawer objects
        /// added to gs.objects rather than drawn in this batch.
        /// </summary>
        public void DrawDebug()
        {
            Behavior b = GetCurrentBehavior();
            PhysicsGameScreen gs = b.host.screen_source;

            gs.ScreenManager.SpriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, SamplerState.LinearClamp, DepthStencilState.Default, RasterizerState.CullNone, null, Resolution.getTransformationMatrix());

            // Distances are stored in world units and converted to pixels for the circle radius.
            if (b.preferred_distance > 0f && b.target != null)
            {
                uber_Misc.DrawPrimitiveCircle(gs.ScreenManager, b.host.MyPositionInPixels, ConvertUnits.ToDisplayUnits(b.preferred_distance), Color.Green.ApplyAlpha(100));
            }

            if (b.maximum_distance > 0f)
            {
                uber_Misc.DrawPrimitiveCircle(gs.ScreenManager, b.host.MyPositionInPixels, ConvertUnits.ToDisplayUnits(b.maximum_distance), Color.Red.ApplyAlpha(100));
            }

            if (b.minimum_distance > 0f)
            {
                uber_Misc.DrawPrimitiveCircle(gs.ScreenManager, b.host.MyPositionInPixels, ConvertUnits.ToDisplayUnits(b.minimum_distance), Color.SkyBlue.ApplyAlpha(100));
            }
            // Appears once direction_check_cooldown minus 0.1 s has passed since the last check,
            // which is just before the next periodic re-check.
            if ((b.direction_check_cooldown - 0.1f).has_time_expired(b.last_direction_check, gs.time))
            {
                LightningDrawer.DrawIndicatorCircle(gs, b.host.body.Position, 2f, Color.Yellow);
            }

            if (b.target != null)
            {
                if (b.target.body != null)
                    if (b.strafes
                        || (b.strafe_if_in_preffered_distance
                           && Vector2.Distance(b.host.body.Position, b.target.body.Position) < b.preferred_distance))
                    { 
                        LightningDrawer l = new LightningDrawer(gs, true, false);
                        // Red side beams at right angles to the body mark a behavior that strafes,
                        // or that would strafe inside its preferred distance.
                        l.AddBeamCentered(b.host.body.Position, b.host.body.Position + (b.host.body.Rotation + MathHelper.PiOver2).GetDirectionVectorFromRadians() * 1.0f, 5f, 0f, 4, Color.Red, 128, 50);
                        l.AddBeamCentered(b.host.body.Position, b.host.body.Position + (b.host.body.Rotation - MathHelper.PiOver2).GetDirectionVectorFromRadians() * 1.0f, 5f, 0f, 4, Color.Red, 128, 50);
                        gs.objects.Add(l);
                    }
            }

            if (b.zigs)
            {
                LightningDrawer l = new LightningDrawer(gs, true, false);
                // Cyan beams lie zig_degrees to either side of the current direction, the two
                // angles a zig can produce.
                l.AddBeamCentered(b.host.body.Position, b.host.body.Position + (b.direction.GetRadiansFromVector() + MathHelper.ToRadians(b.zig_degrees)).GetDirectionVectorFromRadians() * 1.0f, 5f, 0f, 4, Color.Cyan, 128, 50);
                l.AddBeamCentered(b.host.body.Position, b.host.body.Position + (b.direction.GetRadiansFromVector() - MathHelper.ToRadians(b.zig_degrees)).GetDirectionVectorFromRadians() * 1.0f, 5f, 0f, 4, Color.Cyan, 128, 50);
                gs.objects.Add(l);
            }

            if (b.target != null)
                gs.ScreenManager.SpriteBatch.Draw(DataLoader.UI_cursor_subtarget, b.target.MyPositionInPixels
                                                                                    - new Vector2(DataLoader.UI_cursor_subtarget.Width / 2, DataLoader.UI_cursor_subtarget.Height / 2), Color.White);
            else if (b.new_direction_is_random_direction)
            {
                LightningDrawer l = new LightningDrawer(gs, true, false);
                // Without a target, a random-direction behavior shows target_direction, treated as
                // degrees, as a pink beam.
                l.AddBeamCentered(b.host.body.Position, b.host.body.Position + MathHelper.ToRadians(b.target_direction).GetDirectionVectorFromRadians() * 1.0f, 5f, 0f, 4, Color.Pink, 100, 50);
                gs.objects.Add(l);
            }

            if (b.hugs_walls_destructibles)
                uber_Misc.DrawPrimitiveCircle(gs.ScreenManager, b.host.MyPositionInPixels, ConvertUnits.ToDisplayUnits(Math.Max(2f, (b.host as Hittable).body_size * 4f)), Color.Orange.ApplyAlpha(100));

            LightningDrawer lz = new LightningDrawer(gs, true, false);
            // The red beam shows the stored movement direction; the yellow beam below shows where
            // the body faces.
            lz.AddBeamCentered(b.host.body.Position, b.host.body.Position + b.direction * 1.4f, 5f,
                0f, 4, Color.Red, 100, 50);
            gs.objects.Add(lz);

            lz = new LightningDrawer(gs, true, false);
            lz.AddBeamCentered(b.host.body.Position, b.host.body.Position + (b.host.body.Rotation).GetDirectionVectorFromRadians() * 1.0f, 5f,
                0f, 4, Color.Yellow, 128, 50);
            gs.objects.Add(lz);

            // Throughout this class, a Zero target_point means no stored aim point.
            if (b.target_point != Vector2.Zero)
                gs.ScreenManager.SpriteBatch.Draw(DataLoader.UI_silence_spellicon, gs.Camera.ConvertWorldToScreen(b.target_point) - new Vector2(DataLoader.UI_silence_spellicon.Width / 2, DataLoader.UI_silence_spellicon.Height / 2), Color.White);

            gs.ScreenManager.SpriteBatch.DrawTextFast(gs.ScreenManager.Fonts.GenericFont, b.title, gs.Camera.ConvertWorldToScreen(b.host.body.Position + new Vector2(0f, 1.3f)), Enums.HAlign.Center, Color.White, 2f, true);
            
            // Draw path indices
            for (int i = 0; i < b.travels_on_path_points.Count; ++i)
            {
                // Path points are stored in room screen coordinates, converted to world and then
                // to screen. Each is labelled with its index so it can be matched against
                // current_path_target.
                Vector2 pos = uber_Misc.ConvertRoomScreenToWorld(gs.current_room, b.travels_on_path_points[i].X, b.travels_on_path_points[i].Y);
                pos = gs.Camera.ConvertWorldToScreen(pos);
                gs.ScreenManager.SpriteBatch.DrawText(gs.ScreenManager.Fonts.DefaultFont, i.ToString(), pos, Enums.HAlign.Center, Enums.VAlign.Middle, Color.Black.ApplyAlpha(140), 0.5f, 0f, false);
            }

            gs.ScreenManager.SpriteBatch.End();
        }
        #endregion

        #endregion

        #region Sub Functions for ApplyBehaviors()

        /// <summary>
        /// Zero in any of these timestamps means "not yet stamped". The first step after a switch
        /// or insertion fills them with the current game time, so timers count from that step.
        /// InsertBehavior and SetBehaviorNoCallbacks rely on this by zeroing the begin time.
        /// </summary>
        private Enums.BehaviorRetCode BM_Init(Behavior b, RunersTime time, out bool restart)
        {
            restart = false;

            if (b.behavior_begin_time == TimeSpan.Zero)
                b.behavior_begin_time = time.gameTime;
            if (inserted_behavior != -1 && insertion_time == TimeSpan.Zero)
                insertion_time = time.gameTime;
            if (last_fire_time == TimeSpan.Zero)
                last_fire_time = time.gameTime;
            if (b.last_move_command_time == TimeSpan.Zero)
                b.last_move_command_time = time.gameTime;

            return Enums.BehaviorRetCode.None;
        }

        /// <summary>
        /// Tests end conditions in a fixed order and stops at the first that switches behavior,
        /// setting restart. The order is: elapsed ends_at_time, expire_me, life percent, getting
        /// hurt, range bounds, then arrival at a point or path point.
        /// </summary>
        private Enums.BehaviorRetCode BM_EndAndSkip(Behavior b, RunersTime time, out bool restart)
        {
            restart = false;

            // A value of -1 disables the timed end.
            if (b.ends_at_time != -1.0f
                && b.ends_at_time.has_time_expired(b.behavior_begin_time, time))
            {
                GetNextBehavior(time, -1);
                restart = true;
                return Enums.BehaviorRetCode.None;
            }

            if (b.expire_me)
            {
                GetNextBehavior(time, -1);
                restart = true;
                return Enums.BehaviorRetCode.None;
            }

            // Fires when the ratio current_hp / max_hp falls below ends_at_life_percent. A host at
            // zero hp does not trigger it. Clearing inserted_behavior first makes GetNextBehavior
            // take the normal path to the given behavior, instead of just resuming.
            if (b.ends_at_life_percent > 0.0f
                && (b.host as Entity).current_hp > 0
                && (b.host as Entity).current_hp / (b.host as Entity).max_hp < b.ends_at_life_percent)
            {
                inserted_behavior = -1;
                GetNextBehavior(time, b.ends_at_life_percent_next_behavior);
                restart = true;
                return Enums.BehaviorRetCode.None;
            }

            if (got_hurt_override)
            {
                // The flag is consumed here, so one hurt event causes at most one switch.
                got_hurt_override = false;
                inserted_behavior = -1;
                GetNextBehavior(time, b.ends_on_getting_hurt_next_behavior);
                restart = true;
                return Enums.BehaviorRetCode.None;
            }

            #region Check distance to target
            if (b.target != null)
            {
                if (b.ends_if_outside_range_bound && b.target.body != null)
                {
                    float dist = Vector2.Distance(b.host.body.Position, b.target.body.Position);
                    // Outside means below min or above max, with -1 bounds left open. Example: min
                    // -1 and max 10 at distance 12 counts as outside and switches.
                    if (BoundCheck(false, b.minimum_distance, b.maximum_distance, dist))
                    {
                        GetNextBehavior(time, -1);
                        restart = true;
                        return Enums.BehaviorRetCode.None;
                    }
                }

                if (b.ends_if_inside_range_bound && b.target.body != null)
                {
                    float dist = Vector2.Distance(b.host.body.Position, b.target.body.Position);
                    if (BoundCheck(true, b.minimum_distance, b.maximum_distance, dist))
                    {
                        GetNextBehavior(time, -1);
                        restart = true;
                        return Enums.BehaviorRetCode.None;
                    }
                }
            }
            #endregion

            #region Check distance to point
            // Unlike the other checks, this one neither sets restart nor returns. The path check
            // below still runs, and ApplyBehaviors continues this step with the behavior it
            // already holds. The reached callback runs on every step in which the host is within
            // range.
            if (b.move_to_point != Vector2.Zero)
            {
                if (Vector2.Distance(b.host.body.Position, b.move_to_point) < b.move_to_point_distance_to_trigger)
                {
                    if (b.move_to_point_reached_callback != null)
                        b.move_to_point_reached_callback(b);

                    if (b.move_to_point_reached_next_behavior != -1)
                    {
                        GetNextBehavior(time, b.move_to_point_reached_next_behavior);
                    }
                }
            }
            #endregion

            #region Check distance to path point
            // Advances current_path_target once the host is within path_distance_to_trigger_point
            // of it. The callback receives the point just reached and its index. After the last
            // point it switches to travels_on_path_next_behavior; otherwise it may turn the
            // velocity toward the next point at once. restart is set either way.
            if (b.travels_on_path)
            {
                Vector2 dest_point = uber_Misc.ConvertRoomScreenToWorld(b.host.screen_source.current_room, b.travels_on_path_points[b.current_path_target].X, b.travels_on_path_points[b.current_path_target].Y);
                if (Vector2.Distance(b.host.body.Position, dest_point) < b.path_distance_to_trigger_point)
                {
                    ++b.current_path_target;
                    if (b.path_point_callback != null)
                    {
                        Vector2 p2 = uber_Misc.ConvertRoomScreenToWorld(b.host.screen_source.current_room, b.travels_on_path_points[b.current_path_target - 1].X, b.travels_on_path_points[b.current_path_target - 1].Y);
                        b.path_point_callback(p2, b.current_path_target - 1);
                    }
                    if (b.current_path_target >= b.travels_on_path_points.Count)
                    {
                        GetNextBehavior(time, b.travels_on_path_next_behavior);
                    }
                    else if (b.path_point_reached_instant_direction_change)
                    {
                        Vector2 v = b.host.body.LinearVelocity;
                        uber_Misc.SetVectorDirection(ref v, uber_Misc.GetRadiansBetweenPoints(b.host.body.Position,
                            uber_Misc.ConvertRoomScreenToWorld(b.host.screen_source.current_room, b.travels_on_path_points[b.current_path_target].X, b.travels_on_path_points[b.current_path_target].Y)));
                        b.host.body.LinearVelocity = v;

                    }
                    restart = true;
                    return Enums.BehaviorRetCode.None;
                }
            }
            #endregion

            return Enums.BehaviorRetCode.None;
        }

        /// <summary>
        /// Runs only on the first step or when BM_CheckTargetCheck forces it. A random
        /// move_to_point is chosen independently of the target. With
        /// new_target_requires_null_target set, a target that still has a body and is not marked
        /// for removal is kept. Modes are tried in order: override function, random, then closest.
        /// Unlike FinishInit, the search is in current_room.
        /// </summary>
        private Enums.BehaviorRetCode BM_FindTarget(Behavior b, RunersTime time, out bool restart, bool force_new_target)
        {
            restart = false;
            
            if (force_new_target || b.first_time)
            {
                if (b.new_target_random_point)
                {
                    b.move_to_point = b.host.screen_source.current_room.RandomPointInRoom();
                }

                if (!b.new_target_requires_null_target || b.target == null || b.target.body == null || b.target.remove_me)
                {
                    #region Target New: Not from Point
                    if (b.new_target_override_function != null)
                    {
                        b.target = b.new_target_override_function(b);
                    }
                    else if (b.new_target_random_hostile)
                    {
                        if (b.new_target_is_class_type == null)
                        {
                            UpdatableType t = b.new_target_override_affiliation == UpdatableType.Bullet ? b.host.updatable_type : b.new_target_override_affiliation;
                            List<Updatable> l = b.host.screen_source.current_room.GetAllObjects(t == UpdatableType.Player ? UpdatableType.Enemy : UpdatableType.Player);
                            // If the list is empty, the previous target stays in place.
                            if (l.Count > 0)
                                b.target = l[Globals.RandomInt(l.Count)];
                        }
                        else
                        {
                            List<Updatable> l = b.host.screen_source.current_room.GetAllObjects(UpdatableType.Player, UpdatableType.Enemy, UpdatableType.Destructible, UpdatableType.Bullet, UpdatableType.Buffplacer, UpdatableType.Pickup);
                            Type t = b.new_target_is_class_type;
                            l = l.FindAll(pot => pot.active == Enums.ActiveState.Active);
                            l = l.FindAll(u => t.IsAssignableFrom(u.GetType()));
                            if (l.Count > 0)
                                b.target = l[Globals.RandomInt(l.Count)];
                        }
                    }
                    else if (b.new_target_closest_hostile)
                    {
                        if (b.new_target_is_class_type == null)
                        {
                            UpdatableType t = b.new_target_override_affiliation == UpdatableType.Bullet ? b.host.updatable_type : b.new_target_override_affiliation;
                            b.target = b.host.screen_source.current_room.FindNearestUpdatable(b.host.body.Position, 500000.0f, t == UpdatableType.Player ? UpdatableType.Enemy : UpdatableType.Player);
                        }
                        else
                        {
                            List<Updatable> l = b.host.screen_source.current_room.GetAllObjects(UpdatableType.Player, UpdatableType.Enemy, UpdatableType.Destructible, UpdatableType.Bullet, UpdatableType.Buffplacer, UpdatableType.Pickup);
                            Type t = b.new_target_is_class_type;
                            l = l.FindAll(pot => pot.active == Enums.ActiveState.Active);
                            l = l.FindAll(u => t.IsAssignableFrom(u.GetType()));
                            b.target = uber_Misc.FindNearest(b.host.body.Position, l);
                        }
                    }
                    #endregion
                }
            }

            return Enums.BehaviorRetCode.None;
        }

        /// <summary>
        /// Decides whether BM_FindDirection must recompute the direction this step. With move_wait
        /// above zero the host alternates: still for move_wait seconds, moving for move_move
        /// seconds, with a re-check at each flip. For example, 1 and 2 give 1 s still and 2 s
        /// moving, repeating. Otherwise re-checks follow direction_check_cooldown and the host
        /// always moves.
        /// </summary>
        private bool BM_CheckDirectionCheck(Behavior b, RunersTime time, out bool restart)
        {
            restart = false;
            bool force_direction_check = false;
            if (b.move_wait > 0f)
            {
                if (!b.moving && b.move_wait.has_time_expired(b.last_move_command_time, time))
                {
                    force_direction_check = true;
                    b.moving = true;
                    b.last_move_command_time = time.gameTime;
                }
                else if (b.moving && b.move_move.has_time_expired(b.last_move_command_time, time))
                {
                    force_direction_check = true;
                    b.moving = false;
                    b.last_move_command_time = time.gameTime;
                }
            }
            else
            {
                if (b.direction_check_cooldown.has_time_expired(b.last_direction_check, time))
                {
                    force_direction_check = true;
                }
                b.moving = true;
            }

            // Wall huggers also re-check 0.1 s after the last check, whatever their cooldown.
            if (b.hugs_walls_destructibles)
                if ((0.1f).has_time_expired(b.last_direction_check, time))
                {
                    force_direction_check = true;
                }

            if (b.direction_check_every_step)
                force_direction_check = true;

            return force_direction_check;
        }

        /// <summary>
        /// Forces a new target on the first step, when there is no target, when the target has no
        /// body, or when target_check_cooldown has passed. Each forced check records the time.
        /// Forcing alone does not replace a kept target; see new_target_requires_null_target in
        /// BM_FindTarget.
        /// </summary>
        private bool BM_CheckTargetCheck(Behavior b, RunersTime time, out bool restart)
        {
            restart = false;
            bool force_new_target = false;

            if (b.first_time || b.target == null || b.target.body == null
                || b.target_check_cooldown.has_time_expired(b.last_target_check, time))
            {
                force_new_target = true;
                b.last_target_check = time.gameTime;
            }

            return force_new_target;
        }

        private Vector2 BM_FindTargetPoint(Behavior b, RunersTime time, out bool restart)
        {
            restart = false;
            Vector2 target_point = Vector2.Zero;
            // The target body's position is preferred over the stored target_point. A Zero result
            // disables looking at the aim point in BM_MoveAndLook.
            if (b.target != null && b.target.body != null)
                target_point = b.target.body.Position;
            else
                target_point = b.target_point;

            return target_point;
        }

        /// <summary>
        /// First chooses a destination point by priority: path point, override function,
        /// move_to_point, target body, target_direction. Then, when a re-check is due, on the first
        /// step, or every step with find_direction_every_step, it turns that point into a direction
        /// using distance rules, strafing, zigs and wall hugging. Finally hazard avoidance may
        /// rotate the stored direction.
        /// </summary>
        private void BM_FindDirection(Behavior b, RunersTime time, out bool restart, bool force_direction_check)
        {
            restart = false;
            Vector2 after_direction = Vector2.Zero;
            Vector2 point = Vector2.Zero;

            if (b.travels_on_path)
            {
                point = uber_Misc.ConvertRoomScreenToWorld(b.host.screen_source.current_room, b.travels_on_path_points[b.current_path_target].X, b.travels_on_path_points[b.current_path_target].Y);
                // This runs every step, not only on re-checks. It keeps the current speed and
                // points the velocity at the path point.
                if (b.path_point_reached_instant_direction_change)
                {
                    // Instant direction change.
                    float magnitude = b.host.body.LinearVelocity.Length();
                    b.host.body.LinearVelocity = uber_Misc.GetVectorToVector(b.host.body.Position, point) * magnitude;
                }
            }
            else if (b.move_to_point_override_function != null)
                point = b.move_to_point_override_function(b);
            else if (b.move_to_point != Vector2.Zero)
                point = b.move_to_point;
            else if (b.moves_regarding_target && b.target != null && b.target.body != null)
                point = b.target.body.Position;
            else if (b.target_direction != -1)
                point = b.host.body.Position + uber_Misc.GetDirectionVectorFromDegrees(180 - b.target_direction);

            if (force_direction_check
                || b.first_time
                || b.find_direction_every_step)
            {
                if (force_direction_check
                || b.first_time)
                {
                    // find_direction_every_step alone does not move last_direction_check, so
                    // cooldown re-checks keep their own timing.
                    b.last_direction_check = time.gameTime;
                }

                bool strafe = false;

                if (b.travels_on_path)
                {
                    after_direction = uber_Misc.GetVectorToVector(b.host.body.Position, point);
                }
                else
                {
                    if (b.new_direction_is_random_direction)
                    {
                        after_direction = (uber_Misc.GetDirectionVectorFromRadians(Globals.RandomFloat(MathHelper.TwoPi)));
                    }
                    else if (b.target != null && b.moves_regarding_target)
                    {
                        after_direction = uber_Misc.GetVectorToVector(b.host.body.Position, point);
                        bool move_to_target = true;

                        // When preferred_distance is set, min and max are not consulted here.
                        // Beyond it the host heads for the point; inside it, the host strafes if
                        // allowed and otherwise stands still.
                        if (b.preferred_distance != -1f)
                        {
                            move_to_target = false;
                            if (Vector2.Distance(point, b.host.body.Position) > b.preferred_distance)
                            {
                                after_direction = uber_Misc.GetVectorToVector(b.host.body.Position, point);
                            }
                            else if (b.strafe_if_in_preffered_distance)
                            {
                                after_direction = uber_Misc.GetVectorToVector(b.host.body.Position, point);
                                strafe = true;
                            }
                            else
                            {
                                // Inside the preferred distance without strafing, the host holds still.
                                after_direction = Vector2.Zero;
                                retcode = Enums.BehaviorRetCode.None;
                            }
                        }
                        else if (b.minimum_distance != -1f || b.maximum_distance != -1f)
                        {
                            if (Vector2.Distance(point, b.host.body.Position) < b.minimum_distance)
                            {
                                move_to_target = false;
                                after_direction = uber_Misc.GetVectorToVector(point, b.host.body.Position);
                            }
                            else if (Vector2.Distance(point, b.host.body.Position) > b.maximum_distance)
                            {
                                move_to_target = false;
                                after_direction = uber_Misc.GetVectorToVector(b.host.body.Position, point);
                            }
                            else // Within both bounds
                            {
                                move_to_target = false;
                                // Just move in a random direction.
                                if (Globals.RandomInt(2) == 0)
                                {
                                    after_direction = uber_Misc.GetVectorToVector(point, b.host.body.Position);
                                }
                                else
                                {
                                    after_direction = uber_Misc.GetVectorToVector(b.host.body.Position, point);
                                }
                            }
                        }

                        // move_to_target is still true only when neither preferred_distance nor
                        // any bound is set.
                        if (move_to_target && b.strafes)
                        {
                            after_direction = uber_Misc.GetVectorToVector(b.host.body.Position, point);
                            strafe = true;
                        }
                    }
                    else if (point != Vector2.Zero)
                    {
                        after_direction = uber_Misc.GetVectorToVector(b.host.body.Position, point);
                    }
                    // A strafe turns the direction 45 degrees. strafe_direction -1 always adds, 0
                    // picks a side at random, and any other value subtracts.
                    if (strafe)
                    {
                        float rads = after_direction.GetRadiansFromVector();
                        if (b.strafe_direction == -1 || (b.strafe_direction == 0 && Globals.RandomInt(2) == 0))
                            rads += MathHelper.ToRadians(45);
                        else
                            rads -= MathHelper.ToRadians(45);
                        after_direction = rads.GetDirectionVectorFromRadians();
                    }
                    // A zig turns by zig_degrees to a random side on each re-check, on top of any
                    // strafe.
                    if (b.zigs)
                    {
                        float rads = after_direction.GetRadiansFromVector();
                        if (Globals.RandomInt(2) == 0)
                            rads += MathHelper.ToRadians(b.zig_degrees);
                        else
                            rads -= MathHelper.ToRadians(b.zig_degrees);
                        after_direction = rads.GetDirectionVectorFromRadians();
                    }
                }
                // Wall hugging replaces whatever direction was computed above.
                if (b.hugs_walls_destructibles)
                {
                    after_direction = b.GetHuggingDirection();
                }
                b.direction = after_direction;
            }

            if (b.host.body != null)
            {
                // Hazard Detection
                if (b.can_move
                    && b.avoids_hazards
                    && b.direction != Vector2.Zero
                    && point != Vector2.Zero
                    && !float.IsNaN(b.host.body.Position.X)
                    && !float.IsNaN(b.host.body.Position.Y))
                {
                    Fixture f = null;
                    while (true)
                    {
                        Vector2 start = b.host.body.Position;
                        Vector2 end = start + Vector2.Multiply(b.direction, b.host.GetCurrentMoveSpeed() * 0.5f);

                        if (start == end)
                            return;

                        f = null;

                        Vector2 normal = Vector2.Zero;
                        uber_Misc.RayCast(start, end, RayCollisionCheckForHazards, ref f, ref normal, b.host.screen_source.World);

                        if (f == null)
                            break;

                        if (hazard_avoid_dir == 0)
                            b.direction = b.direction.RotateAboutOrigin(Vector2.Zero, 65f);
                        else if (hazard_avoid_dir == 1)
                            b.direction = b.direction.RotateAboutOrigin(Vector2.Zero, -65f);
                    }
                }
            }
        }

        /// <summary>
        /// Pushes the host along direction when allowed, then turns the body toward the aim point
        /// (if look_at_target) or along the direction, at look_speed radians per second.
        /// </summary>
        private void BM_MoveAndLook(Behavior b, RunersTime time, out bool restart, Vector2 target_point)
        {
            restart = false;

            if (b.host.body == null)
                return;

            if (b.can_move
                && b.moving
                && b.direction != Vector2.Zero)
            {
                // A behavior that moves regarding its target needs one to push.
                if (!b.moves_regarding_target || b.target != null)
                {
                    if (b.host is Entity)
                        (b.host as Entity).ApplyForce(b.direction, b.host.GetCurrentMoveSpeed(), true);
                    else
                        b.host.ApplyForce(b.direction, b.host.GetCurrentMoveSpeed());

                    // Path travellers keep at least a fifth of their move speed.
                    if (b.travels_on_path)
                        b.host.EnforceMinSpeed(b.host.GetCurrentMoveSpeed() / 5f);
                }
            }
            float after_rotation;
            if (b.look_at_target && target_point != Vector2.Zero)
            {
                after_rotation = (-uber_Misc.GetVectorToVector(b.host.body.Position, target_point)).GetRadiansFromVector();
            }
            else
                after_rotation = (-b.direction).GetRadiansFromVector();

            float rotation = -b.host.body.Rotation;

            // Both angles are brought to the same sign convention and wrapped into 0 to 2π.
            // Example: current 0.1 and wanted 6.2 differ by 6.1, more than π, so 2π is added to
            // the current. That gives 6.38 against 6.2, a turn of only 0.18.
            after_rotation = MathHelper.Pi - after_rotation;

            for (; after_rotation < 0; after_rotation += MathHelper.TwoPi) ;
            for (; after_rotation > MathHelper.TwoPi; after_rotation -= MathHelper.TwoPi) ;
            for (; rotation < 0; rotation += MathHelper.TwoPi) ;
            for (; rotation > MathHelper.TwoPi; rotation -= MathHelper.TwoPi) ;

            if (MathHelper.Distance(rotation, after_rotation) > MathHelper.Pi)
            {
                // turning the long way
                if (rotation < after_rotation)
                    rotation += MathHelper.TwoPi;
                else
                    after_rotation += MathHelper.TwoPi;
            }

            // Outside 0.02 radians the body turns by one step's worth; within it, the body snaps
            // to the exact angle.
            if (MathHelper.Distance(rotation, after_rotation) > 0.02)
            {
                float change = b.look_speed * (float)time.stepTime.TotalSeconds;

                // The stored rotation was negated above, so a lower current value means
                // subtracting from the body's real rotation.
                if (rotation < after_rotation)
                    b.host.body.Rotation -= change;
                else
                    b.host.body.Rotation += change;
            }
            else
            {
                if (b.look_at_target && b.target != null && b.target.body != null)
                    b.host.body.Rotation = uber_Misc.GetRadiansFromVector(uber_Misc.GetVectorToVector(b.host.body.Position, b.target.body.Position));
                else
                    b.host.body.Rotation = b.direction.GetRadiansFromVector();
            }
        }

        /// <summary>
        /// Casts only if the behavior may shoot, the host is not banished, stunned or asleep, and
        /// next_fire_time has passed since last_fire_time. A locked spell or a blocked projectile
        /// casts nothing and leaves the fire timer unchanged, so casting is tried again next step.
        /// </summary>
        private Enums.BehaviorRetCode BM_ShootSpell(Behavior b, RunersTime time, out bool restart, Vector2 target_point)
        {
            restart = false;
            Enums.BehaviorRetCode retcode = Enums.BehaviorRetCode.None;

            if (b.can_shoot && spells.Count > 0 && !b.host.IsBanished() && !b.host.IsStunned() && !b.host.IsSleeped()
                && next_fire_time.has_time_expired(last_fire_time, time))
            {
                int bs = RandomWeightChanceSpell(target_point);
                if (-1 != bs)
                {
                    if (b.host is Enemy && (b.host as Enemy).IsSpellLocked(bs))
                    {
                        // pass
                    }
                    else
                    {
                        // The cursor point is a random spot within random_targeting_radius of the
                        // aim point. It is set even if smart cover then blocks the cast.
                        b.cursor_point = uber_Misc.RandomPointInCircle(target_point, spells[bs].random_targeting_radius);

                        // Projectile spells that honour smart cover fire only when
                        // b.CheckSmartCover(target_point) returns true.
                        if (spells[bs].spell.spell_data.targettingType == Enums.TargettingType.Projectile
                        && !spells[bs].spell.spell_data.ignore_smart_cover && !b.CheckSmartCover(target_point))
                        {
                            // pass. Do nothing.
                        }
                        else
                        {
                            retcode |= ShootSpellOverride(b, bs);
                        }
                    }
                }
            }

            return retcode;
        }

        private void BM_EndStep(Behavior b, RunersTime time)
        {
            // -1 disables the timed callback. The condition is evaluated on every step.
            if (b.time_elapsed_callback_time != -1
                && b.time_elapsed_callback_time.has_time_happened(b.behavior_begin_time, time)
                && b.time_elapsed_callback != null)
            {
                b.time_elapsed_callback.Invoke(b);
            }

            // A one-shot behavior switches after a single step. first_time is then cleared on the
            // behavior that just ran.
            if (b.one_shot)
            {
                GetNextBehavior(time, -1);
            }

            b.first_time = false;
        }

        /// <summary>
        /// Public, and it skips the readiness, distance, lock and cover checks, so any caller casts
        /// directly. After the cast it applies buff reactions, the cast callback and the shared
        /// fire timer. Example: cooldown 2 with a random extra of 0.6 and a host cooldown factor of
        /// 0.5 gives (2 + 0.6) * 0.5 = 1.3 s.
        /// </summary>
        public Enums.BehaviorRetCode ShootSpellOverride(Behavior b, int index)
        {
            Enums.BehaviorRetCode retcode = Enums.BehaviorRetCode.None;

            float res = spells[index].spell.Shoot();

            // The multiplier scales whatever current_cooldown holds right after Shoot.
            spells[index].spell.current_cooldown *= spells[index].cooldown_multiplier;

            // The cast object's id is recorded only when Shoot returns a non-zero value.
            if (res != 0f)
                if (b.host is Entity)
                    (b.host as Entity).last_spell_shot_object_id = spells[index].spell.unique_object_id;

            for (int i = 0; i < b.host.buffs.Count; ++i)
            {
                if (b.host.buffs[i].buff_data.reaction_type == Buff.BuffReactionType.OnShoot)
                {
                    if (b.host.buffs[i].buff_data.reaction != null)
                    {
                        Updatable u = spells[index].spell;
                        b.host.buffs[i].buff_data.reaction(b.host.buffs[i], b.host, ref u);
                    }
                    if (b.host.buffs[i].buff_data.reaction_expires)
                        if (b.host.buffs[i].applied)
                        {
                            b.host.RemoveBuff(i);
                            // Stepping back keeps the loop on the buff that the removal shifted
                            // into this slot.
                            --i;
                        }
                }
            }

            if (spells[index].cast_callback != null)
                spells[index].cast_callback();

            // Uses the screen's time rather than a time passed in, since this method takes none.
            last_fire_time = b.host.screen_source.time.gameTime;
            if (spells[index].bm_cooldown_is_spells_cooldown)
                next_fire_time = spells[index].spell.current_cooldown;
            else
                next_fire_time = (spells[index].cooldown + Globals.RandomFloat(spells[index].cooldown)) * b.host.GetCurrentCooldown();
            retcode |= Enums.BehaviorRetCode.ShootASpell;

            // This switches mid-step without a restart. BM_EndStep still runs on the behavior that
            // cast.
            if (b.ends_on_spell_shoot || b.ends_on_specific_spell_shoot == index)
            {
                GetNextBehavior(b.host.screen_source.time, b.ends_on_spell_shoot_next_behavior);
            }
            return retcode;
        }
        #endregion

        #region Misc
        /// <summary>
        /// -1 opens either bound: max becomes unlimited and min becomes 0. Inside is inclusive and
        /// outside is strict. Example: min 2 and max -1 at distance 1 is outside; at distance 2 it
        /// is inside.
        /// </summary>
        private bool BoundCheck(bool inside, float min, float max, float distance)
        {
            if (max == -1.0f)
                max = float.MaxValue;
            if (min == -1.0f)
                min = 0;
            if (inside)
            {
                if (distance <= max && distance >= min)
                    return true;
            }
            else
            {
                if (distance > max || distance < min)
                {
                    return true;
                }
            }
            return false;
        }
        #endregion
    }
}
