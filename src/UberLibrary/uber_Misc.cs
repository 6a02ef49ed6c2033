/*
 * Gathers static helpers for the game: vector and angle maths, step timers measured against
 * RunersTime, buff application onto Updatables, nearest-object searches, Farseer ray casts and
 * overlap tests, text drawing with inline [color:#AARRGGBB]...[/color] markup, primitive drawing,
 * key-to-text mapping, config save and load, fixed-width string I/O and random picks. The buff
 * methods share one flow: SetupBuffs binds template buffs to the target, matching existing buffs
 * are removed, status texts appear only for buffs new to the target, and a clone (or the buff
 * itself) is appended with an instance id. The text helpers share one markup: ColorText writes it,
 * ClearColorCodeText strips it for measuring, and DrawText parses it, carrying an unclosed colour
 * to its next call in static state. The wall and area tests create a temporary body with no
 * collision category, compare it fixture by fixture through FixturesCollide, then dispose it.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Globalization;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using FarseerPhysics;
using FarseerPhysics.SamplesFramework;
using FarseerPhysics.Dynamics;
using Runers.Utilities;
using Runers;
using Runers.ScreenSystem;
using Runers.Objects;

namespace UberLibrary
{
    /// <summary>
    /// Every member is static and many are extension methods, so calls read as
    /// vector.GetVectorToVector(other) or batch.DrawText(...). The only mutable state is the static
    /// fields _performance_time, _draw_leftover_color and the _performance_ counters, which every
    /// caller shares.
    /// </summary>
    static class uber_Misc
    {
        /// <summary>
        /// Re-exports MathHelper.PiOver2, a quarter turn in radians, so callers can write
        /// uber_Misc.PiOver2.
        /// </summary>
        public const float PiOver2 = MathHelper.PiOver2;

        /// <summary>
        /// The point at an angle (radians) on a circle round the origin, or round a centre.
        /// </summary>
        public static Vector2 PointOnCircle(float radius, float radians)
        {
            // Cos and sin give a unit direction measured from the +X axis, and scaling by radius
            // places the point. For radius 2 and radians π/2 the result is about (0, 2); on
            // screen, where Y grows downward, positive angles turn clockwise.
            return new Vector2((float)Math.Cos(radians), (float)Math.Sin(radians)) * radius;
        }

        /// <summary>
        /// The argument order differs from the two-argument overload: here radians comes before
        /// radius, and since both are floats, swapping them compiles and silently gives a different
        /// point.
        /// </summary>
        public static Vector2 PointOnCircle(Vector2 center, float radians, float radius)
        {
            return center + PointOnCircle(radius, radians);
        }

        /// <summary>
        /// Signature of the callback AOEHit invokes once per target, receiving the source of the
        /// effect and one Updatable found inside the area.
        /// </summary>
        public delegate void AOEFunction(Updatable source, Updatable target);
        /// <summary>
        /// Filter used by the ray casts: return true to accept a fixture as a hit candidate, false
        /// to let the ray pass through it.
        /// </summary>
        public delegate bool RayCompareCallback(Fixture b);

        /// <summary>
        /// Start timestamp shared by PerfStart, PerfEnd and PerfEndGet(); starting a second
        /// measurement overwrites the first, so these timings cannot be nested.
        /// </summary>
        private static DateTime _performance_time;

        public static float GetRadiansBetweenPoints(Vector2 FromVector, Vector2 DestVector)
        {
            Vector2 FaceN;
            // Builds the offset from FromVector to DestVector and normalises it, so its X is the
            // cosine of the wanted angle.
            FaceN = new Vector2(DestVector.X - FromVector.X, DestVector.Y - FromVector.Y);
            FaceN.Normalize();
            // Acos only yields 0..π, so the sign of Y picks the half-plane and the result spans
            // -π..π like Atan2. Example: from (0,0) to (0,1) gives acos(0) = π/2, to (0,-1) gives
            // -π/2, and to (-1,0) gives π because Y = 0 takes the positive branch.
            if (FaceN.Y >= 0)
            {
                return (float)Math.Acos((double)FaceN.X);
            }
            else
            {
                return -(float)Math.Acos((double)FaceN.X);
            }           
        }

        public static float GetRadiansFromVector(this Vector2 vector)
        {
            // Atan2 handles every quadrant and returns -π..π; for the zero vector Math.Atan2(0, 0)
            // is 0, so a zero vector reads as pointing along +X.
            double angle = Math.Atan2(vector.Y, vector.X);
            return (float)angle;
        }

        public static float GetDegreesBetweenPoints(Vector2 FromVector, Vector2 DestVector)
        {
            // The same angle as GetRadiansBetweenPoints in degrees: from (0,0) to (1,1) gives 45,
            // to (0,-1) gives -90. RayCastRectangle uses this degree form because
            // RotateAboutOrigin takes degrees.
            return MathHelper.ToDegrees(GetRadiansBetweenPoints(FromVector, DestVector));
        }

        public static Vector2 GetVectorToCursor(Vector2 vector)
        {
            Vector2 ret;
            // Reads the mouse position from InputHelper in whatever pixel space it reports, so
            // vector must be in that same space for the direction to mean anything; the difference
            // is then normalised to unit length.
            ret = new Vector2(InputHelper.GetMouseState().X - vector.X, InputHelper.GetMouseState().Y - vector.Y);
            ret.Normalize();
            return ret;
        }

        public static Vector2 GetVectorToVector(this Vector2 vector, Vector2 vectortwo)
        {
            Vector2 ret = new Vector2(vectortwo.X - vector.X, vectortwo.Y - vector.Y);
            // Coincident points have no direction, so instead of normalising a zero vector the
            // method returns Vector2.One, that is (1, 1), which points diagonally and has length
            // about 1.414 rather than 1. VectorToVectorMaximum reaches this path when origin
            // equals target.
            if (ret == Vector2.Zero)
            {
                return Vector2.One;
            }
            else
            {
                ret.Normalize();
                return ret;
            }
        }

        public static Vector2 GetDirectionVectorFromDegrees(float degrees)
        {
            // Cos and sin already form a unit vector, so Normalize only trims rounding error.
            // Example: 90 degrees gives about (0, 1), which on screen points down.
            float rads = MathHelper.ToRadians(degrees);
            Vector2 ret = new Vector2((float)Math.Cos(rads), (float)Math.Sin(rads));
            ret.Normalize();
            return ret;
        }

        public static Vector2 GetDirectionVectorFromRadians(this float radians)
        {
            // Extension on float, so callers can write angle.GetDirectionVectorFromRadians(); the
            // result has length 1 up to float rounding whatever the angle.
            Vector2 ret = new Vector2((float)Math.Cos(radians), (float)Math.Sin(radians));
            ret.Normalize();
            return ret;
        }

        public static void RotateDirectionVector(ref Vector2 vector, float radians)
        {
            // Rotates by reading the angle, adding radians and rebuilding a direction, so the
            // input's length is discarded and the result is always unit length. Example: (3, 0)
            // rotated by π/2 becomes about (0, 1), not (0, 3); RotateVector keeps the length.
            float old_radians = uber_Misc.GetRadiansFromVector(vector);
            old_radians += radians;
            vector = uber_Misc.GetDirectionVectorFromRadians(old_radians);
            vector.Normalize();

        }

        public static void RotateVector(ref Vector2 vector, float radians)
        {
            // The length is captured before the direction is rebuilt so it can be restored at the
            // end. Example: (2, 0) rotated by π/2 gives about (0, 2). A zero vector stays zero
            // because its length 0 scales the new direction away.
            float vector_length = vector.Length();
            float old_radians = uber_Misc.GetRadiansFromVector(vector);
            old_radians += radians;
            vector = uber_Misc.GetDirectionVectorFromRadians(old_radians);
            vector.Normalize();
            vector = vector * vector_length;
        }

        public static void SetVectorDirection(ref Vector2 vector, float radians)
        {
            // Keeps the magnitude and replaces only the heading: a vector of length 5 set to 0
            // radians becomes (5, 0). A zero vector stays zero.
            float vector_length = vector.Length();
            vector = uber_Misc.GetDirectionVectorFromRadians(radians);
            vector.Normalize();
            vector = vector * vector_length;
        }

        public static bool has_time_happened(this float time, TimeSpan span, RunersTime end)
        {
            // time is a delay in seconds counted from span, the start moment, while end supplies
            // the current game time and the length of the current step. A negative delay is
            // reported through Globals.ERROR and treated as not happened.
            if (time < 0)
            {
                Globals.ERROR("Bad time in has_time_happened");
                return false;
            }
            // A zero delay counts as happened on every call, not just once.
            if (time == 0)
                return true;
            // end.gameTime is the time now, since span
            TimeSpan sincetime = end.gameTime.Subtract(span);
            // sincetime is the time elapsed since span now, and differencetime is what it was one
            // step earlier, so the check is true only on the step whose window contains the
            // deadline and a caller polling every step sees it once. Example: delay 2 s, start 10
            // s, now 12.01 s, step 0.016 s gives 2.01 and 1.994, which straddle 2, so true; on the
            // next step 2.026 and 2.01 are both past 2, so false.
            TimeSpan differencetime = sincetime.Subtract(end.stepTime);
            if (TimeSpan.Compare(sincetime, TimeSpan.FromSeconds((double)time)) >= 0 && TimeSpan.Compare(differencetime, TimeSpan.FromSeconds((double)time)) <= 0)
                return true;
            return false;
        }

        public static bool has_time_expired(this float time, TimeSpan span, RunersTime end)
        {
            // Unlike has_time_happened this stays true from the deadline onward, and a negative
            // delay returns false without logging anything.
            if (time < 0)
            {
                return false;
            }

            if (time == 0)
                return true;
            // end.gameTime is the time now, since span
            TimeSpan sincetime = end.gameTime.Subtract(span);
            // For any positive delay, nothing has expired while now is not after span, as at the
            // very start or when span lies in the future.
            if (sincetime.TotalSeconds <= 0)
                return false;

            // Inclusive: with a delay of 2 s, exactly 2 s elapsed already counts as expired.
            if (TimeSpan.Compare(sincetime, TimeSpan.FromSeconds((double)time)) >= 0)
                return true;
            return false;
        }

        public static bool remaining_time_less_than(float time, TimeSpan span, RunersTime end)
        {
            // True only while the time elapsed since span is strictly between 0 and time seconds:
            // a delay of 3 s with 1.5 s elapsed gives true, and 3 s elapsed gives false. A
            // negative delay gives false and a zero delay gives true.
            if (time < 0)
            {
                return false;
            }

            if (time == 0)
                return true;

            // end.gameTime is the time now, since span
            TimeSpan sincetime = end.gameTime.Subtract(span);
            if (sincetime.TotalSeconds <= 0)
                return false;

            if (sincetime.TotalSeconds < time)
                return true;
            return false;
        }

        public static Color RandomColor()
        {
            // Each channel comes from Globals.RandomInt(256), and the three-argument Color
            // constructor leaves alpha fully opaque.
            return new Color(Globals.RandomInt(256), Globals.RandomInt(256), Globals.RandomInt(256));
        }

        public static void ApplyRoomBuffs(Updatable target, List<Buff> apply_from)
        {
            // buff_list aliases target.buffs, so the removals and additions below change the
            // target directly.
            List<Buff> buff_list = target.buffs;

            // An empty room list returns before SetupBuffs, so the target is left untouched.
            if (apply_from.Count <= 0)
                return;

            // Binds each template buff to target and recalculates it before the loop reads its
            // counter and ids; the templates themselves are changed here and then cloned when
            // added.
            uber_Misc.SetupBuffs(apply_from, target);

            for (int i = 0; i < apply_from.Count; i++)
            {
                bool found_previous = false;
                // A non-zero counter in the buff's data resets the template's live counter, so
                // each application starts from the configured count.
                if (apply_from[i].buff_data.counter != 0)
                {
                    apply_from[i].counter = apply_from[i].buff_data.counter;
                }

                // Removes every existing buff with the same unique_object_id, not only the first,
                // and steps j back after RemoveAt so the element that slides into slot j is still
                // checked. Unlike ApplyBuffs, this does not look at the unique flag or the buff
                // source.
                for (int j = 0; j < buff_list.Count; j++)
                {
                    if (!apply_from[i].from_placer && buff_list[j].unique_object_id == apply_from[i].unique_object_id)
                    {
                        buff_list.RemoveAt(j);
                        j--;
                        found_previous = true;
                    }
                }
                // A placer buff replaces at most one existing buff, matched on
                // buff_data.unique_object_id; when none is found the buff is new to the target and
                // its status texts are shown.
                if (apply_from[i].from_placer)
                {
                    int index = buff_list.FindIndex(0, buff_list.Count, (buf => buf.buff_data.unique_object_id == apply_from[i].buff_data.unique_object_id));
                    // If the from_placer buff wasn't found, we need to display the texts
                    if (index >= 0)
                    {
                        buff_list.RemoveAt(index);
                    }
                    else
                    {
                        apply_from[i].CreateStatusTexts(target);
                    }
                }
                // Don't create the status text if the buff already existed
                else if (!found_previous)
                {
                    apply_from[i].CreateStatusTexts(target);
                }
                // The target receives a clone, so the room's list keeps its templates for the next
                // target. The clone is labelled with a fixed source string; unlike ApplyBuffs, no
                // unique_instance_id is assigned and callback_applied is not invoked here.
                Buff the_buff = apply_from[i].Clone();
                the_buff.source_string = "Room Aura";
                buff_list.Add(the_buff);
            }
        }

        public static void ApplyBuffSimple(this Updatable target, Buff b)
        {
            List<Buff> buff_list = target.buffs;
            // The source string is read before anything else so it can fill in b.source_string
            // later if that is empty.
            string save_source_string = b.source.GetSourceString();
            b.afflicted_updatable = target;
            // Binding to the target and recalculating happen before the duration check, so the
            // check sees the values TotalRecalculate leaves on b.
            b.TotalRecalculate();
            bool found_previous = false;
            int found_previous_id = -1;
            // A buff with no positive duration that is not permanent is dropped entirely: no
            // status text, no removal of older buffs and no callback.
            if (b.buff_duration <= 0 && !b.permanent)
                return;

            if (b.buff_data.counter != 0)
            {
                b.counter = b.buff_data.counter;
            }

            for (int j = 0; j < buff_list.Count; j++)
            {
                // Only unique, non-placer buffs replace an earlier copy, and only one that matches
                // both unique_object_id and GetBuffSource(), so the same buff from two different
                // sources stacks. The replaced buff's instance id is kept so the new one can take
                // it over.
                if (b.unique && !b.from_placer && buff_list[j].unique_object_id == b.unique_object_id &&
                    buff_list[j].GetBuffSource() == b.GetBuffSource() )
                {
                    found_previous_id = buff_list[j].unique_instance_id;
                    target.RemoveBuff(j);
                    j--;
                    found_previous = true;
                }
            }
            // A placer buff replaces the first buff whose data has the same unique_object_id,
            // removed here straight from the list rather than through RemoveBuff, and inherits its
            // instance id; if none is found the buff is new and shows its status texts.
            if (b.from_placer)
            {
                int index = buff_list.FindIndex(0, buff_list.Count, (buf => buf.buff_data.unique_object_id == b.buff_data.unique_object_id));
                // If the from_placer buff wasn't found, we need to display the texts
                if (index >= 0)
                {
                    found_previous_id = buff_list[index].unique_instance_id;
                    buff_list.RemoveAt(index);
                }
                else
                {
                    b.CreateStatusTexts(target);
                }
            }
            // Don't create the status text if the buff already existed
            else if (!found_previous)
            {
                b.CreateStatusTexts(target);
            }
            // If we haven't found the unique id before then we need to make one
            if (found_previous_id == -1)
                b.unique_instance_id = Runers.Objects.RoomController.NextBuffUniqueID();
            // This is for when we are casting different lvl buffs on top of each other and we need to preserve the source_string
            //  so we store it before it gets deleted.
            else
                b.unique_instance_id = found_previous_id;
            // An empty source_string is filled from the source read at the start, while a
            // non-empty one is kept; ApplyBuffs, by contrast, always overwrites it.
            if (b.source_string.Equals(""))
                b.source_string = save_source_string;
            // b itself is stored, not a clone, so the same Buff object should not be passed for a
            // second target. callback_applied runs only after the buff is in the list.
            buff_list.Add(b);
            if (b.buff_data.callback_applied != null)
                b.buff_data.callback_applied(b);
        }

        public static void ApplyBuffs(Updatable target, Updatable source, Enums.BuffSourceList source_list)
        {
            // A missing target or source is ignored without any error.
            if (target == null || source == null)
                return;
            List<Buff> buff_list = target.buffs;
            // Read once and stamped on every clone below, so each applied buff records which
            // source placed it.
            string save_source_string = source.GetSourceString();
            List<Buff> apply_from;
            // source_list == 0 selects whichever BuffSourceList member has the value 0; the
            // source's on-hit, on-contact, on-enemy or on-touch list is then chosen from its
            // updatable_type. Any other source type is reported through Globals.ERROR and nothing
            // is applied.
            if (source_list == 0)
            {
                if (source.updatable_type == UpdatableType.Bullet)
                    apply_from = (source as Bullet).applies_on_hit;
                else if (source.updatable_type == UpdatableType.Buffplacer)
                    apply_from = (source as BuffPlacer).applies_on_contact;
                else if (source.updatable_type == UpdatableType.Enemy)
                    apply_from = (source as Enemy).applies_on_hit;
                else if (source.updatable_type == UpdatableType.Spell)
                    apply_from = (source as Spell).applies_on_enemy;
                else if (source.updatable_type == UpdatableType.Destructible)
                    apply_from = (source as Destructible).applies_on_touch;
                else
                {
                    Globals.ERROR("Error with buff types (1)");
                    return;
                }
            }
            else if (source_list == Enums.BuffSourceList.AppliesToCaster)
            {
                // Caster buffs exist only on spells; any other source type is reported as an error
                // and nothing is applied.
                if (source.updatable_type == UpdatableType.Spell)
                    apply_from = (source as Spell).applies_on_caster;
                else
                {
                    Globals.ERROR("Error with buff types (2)");
                    return;
                }

            }
            else
            {
                // Any other list selector is reported as an error and nothing is applied.
                Globals.ERROR("Error with buff types (3)");
                return;
            }
            

            // An empty list returns before SetupBuffs, so the target is left untouched.
            if (apply_from.Count < 1)
                return;

            // Binds the source's template buffs to the target and recalculates them; the templates
            // are changed here and cloned below, so they stay with the source, bound to the most
            // recent target.
            uber_Misc.SetupBuffs(apply_from, target);

            for (int i = 0; i < apply_from.Count; i++)
            {
                bool found_previous = false;
                int found_previous_id = -1;
                // The duration check is per buff: a non-permanent buff with no positive duration
                // is skipped and the remaining buffs still apply.
                if (apply_from[i].buff_duration <= 0 && !apply_from[i].permanent)
                    continue;

                if (apply_from[i].buff_data.counter != 0)
                {
                    apply_from[i].counter = apply_from[i].buff_data.counter;
                }

                for (int j = 0; j < buff_list.Count; j++)
                {
                    // Same replacement rule as ApplyBuffSimple: a unique, non-placer buff removes
                    // earlier buffs with equal unique_object_id and equal GetBuffSource(),
                    // remembering the instance id of the last one removed.
                    if (apply_from[i].unique && !apply_from[i].from_placer && buff_list[j].unique_object_id == apply_from[i].unique_object_id &&
                        buff_list[j].GetBuffSource() == apply_from[i].GetBuffSource() )
                    {
                        found_previous_id = buff_list[j].unique_instance_id;
                        target.RemoveBuff(j);
                        j--;
                        found_previous = true;
                    }
                }
                if (apply_from[i].from_placer)
                {
                    // The lambda captures the loop variable i, and FindIndex runs it at once, so
                    // it compares against the current buff.
                    int index = buff_list.FindIndex(0, buff_list.Count, (buf => buf.buff_data.unique_object_id == apply_from[i].buff_data.unique_object_id));
                    // If the from_placer buff wasn't found, we need to display the texts
                    if (index >= 0)
                    {
                        found_previous_id = buff_list[index].unique_instance_id;
                        buff_list.RemoveAt(index);
                    }
                    else
                    {
                        apply_from[i].CreateStatusTexts(target);
                    }
                }
                // Don't create the status text if the buff already existed
                else if (!found_previous)
                {
                    apply_from[i].CreateStatusTexts(target);
                }
                // Each target receives its own Clone of the template; the clone takes over the
                // instance id of the buff it replaced, or a fresh one from NextBuffUniqueID(), so
                // a re-applied buff keeps its identity.
                Buff the_buff = apply_from[i].Clone();
                // This is for when we are casting different lvl buffs on top of each other and we need to preserve the source_string
                //  so we store it before it gets deleted.
                the_buff.source_string = save_source_string;
                // If we haven't found the unique id before then we need to make one
                if (found_previous_id == -1)
                    the_buff.unique_instance_id = Runers.Objects.RoomController.NextBuffUniqueID();
                else
                    the_buff.unique_instance_id = found_previous_id;

                // The clone is added first and callback_applied, when set, runs afterwards, so the
                // callback sees the buff already in the target's list.
                buff_list.Add(the_buff);
                if (the_buff.buff_data.callback_applied != null)
                    the_buff.buff_data.callback_applied(the_buff);
            }
        }

        /// <summary>
        /// Changes the buffs in list in place: each is pointed at target and recalculated, so
        /// TotalRecalculate runs with afflicted_updatable already set before ApplyBuffs or
        /// ApplyRoomBuffs inspect the buffs.
        /// </summary>
        public static void SetupBuffs(List<Buff> list, Updatable target)
        {
            for (int i = 0; i < list.Count; i++)
            {
                Buff b = list[i];
                b.afflicted_updatable = target;
                b.TotalRecalculate();
            }
        }

        public static Updatable FindNearestUpdatable(Vector2 from, List<Updatable> objects)
        {
            float nearest_distance = float.MaxValue;
            int index_of_nearest = -1;
            for (int i = 0; i < objects.Count; i++)
            {
                // Objects with no body, or with a body that has no fixtures, are skipped and so
                // can never be returned.
                if (objects[i].body == null)
                    continue;
                if (objects[i].body.FixtureList.Count == 0)
                    continue;
                // Strict less-than keeps the earlier object when two are equally far. An empty
                // list, or one with no usable bodies, gives null.
                if (Vector2.Distance(from, objects[i].body.Position) < nearest_distance)
                {
                    index_of_nearest = i;
                    nearest_distance = Vector2.Distance(from, objects[i].body.Position);
                }
            }
            if (index_of_nearest >= 0)
                return objects[index_of_nearest];
            else
                return null;
        }

        public static Enemy FindNearestEnemy(Vector2 from, List<Updatable> updatables)
        {
            float nearest_distance = float.MaxValue;
            int index_of_nearest = -1;
            for (int i = 0; i < updatables.Count; i++)
            {
                if (updatables[i].body == null)
                    continue;
                if (updatables[i].body.FixtureList.Count == 0)
                    continue;
                // Enemies are recognised by their body's CollisionCategories being exactly
                // Category.Cat4, so a body carrying Cat4 together with another category does not
                // match. The cast on return assumes every Cat4 body belongs to an Enemy.
                if (updatables[i].body.CollisionCategories == Category.Cat4)
                {
                    if (Vector2.Distance(from, updatables[i].body.Position) < nearest_distance)
                    {
                        index_of_nearest = i;
                        nearest_distance = Vector2.Distance(from, updatables[i].body.Position);
                    }
                }
            }
            if (index_of_nearest >= 0)
                return (Enemy)updatables[index_of_nearest];
            else
                return null;
        }

        public static Enemy FindNearestEnemyWithinDistance(Vector2 from, List<Updatable> updatables, float distance)
        {
            float nearest_distance = float.MaxValue;
            int index_of_nearest = -1;
            for (int i = 0; i < updatables.Count; i++)
            {
                if (updatables[i].body == null)
                    continue;
                if (updatables[i].body.FixtureList.Count == 0)
                    continue;
                if (updatables[i].body.CollisionCategories == Category.Cat4)
                {
                    // The range test is inclusive, so a body exactly distance away qualifies; null
                    // is returned when no Cat4 body lies within range.
                    if (Vector2.Distance(from, updatables[i].body.Position) <= distance)
                    {
                        if (Vector2.Distance(from, updatables[i].body.Position) < nearest_distance)
                        {
                            index_of_nearest = i;
                            nearest_distance = Vector2.Distance(from, updatables[i].body.Position);
                        }
                    }
                }
            }
            if (index_of_nearest >= 0)
                return (Enemy)updatables[index_of_nearest];
            else
                return null;
        }

        public static Updatable FindNearestPlayer(Vector2 from, List<Updatable> updatables)
        {
            float nearest_distance = float.MaxValue;
            int index_of_nearest = -1;
            for (int i = 0; i < updatables.Count; i++)
            {
                if (updatables[i].body == null)
                    continue;
                if (updatables[i].body.FixtureList.Count == 0)
                    continue;
                // Players are chosen by updatable_type rather than by collision category, and the
                // result is returned as an Updatable without a cast.
                if (updatables[i].updatable_type == UpdatableType.Player)
                {
                    if (Vector2.Distance(from, updatables[i].body.Position) < nearest_distance)
                    {
                        index_of_nearest = i;
                        nearest_distance = Vector2.Distance(from, updatables[i].body.Position);
                    }
                }
            }
            if (index_of_nearest >= 0)
                return updatables[index_of_nearest];
            else
                return null;
        }

        public static Vector2 RotateAboutOrigin(this Vector2 point, Vector2 origin, float rotation)
        {
            // rotation is in degrees. The point is moved so origin sits at zero, rotated with a
            // Z-axis rotation matrix, and moved back. Example: (1, 0) about (0, 0) by 90 gives
            // about (0, 1).
            point -= origin;
            point = Vector2.Transform(point, Matrix.CreateRotationZ(MathHelper.ToRadians(rotation)));
            point += origin;
            return new Vector2(point.X, point.Y);
        }

        public static float SumComponent(float add, Runers.Utilities.Enums.Runes rune, Runers.Objects.Spell spell)
        {
            // Scales add by the spell's total level of the given rune: level 3 with add 0.5 gives
            // 1.5, and level 0 gives 0.
            return spell.GetTotalRuneLevel((int)rune) * add;
        }

        public static void RayCast(Bullet bullet, RayCompareCallback compare_func, ref Fixture target, ref Vector2 target_point)
        {
            // The ray runs from the bullet's body position along direction scaled by
            // bullet_data.range in the bullet's screen world; its end is range units away only
            // when direction has unit length.
            RayCast(bullet.body.Position, bullet.body.Position + Vector2.Multiply(bullet.direction, bullet.bullet_data.range), compare_func, ref target, ref target_point, bullet.screen_source.World);
        }

        public static void RayCast(Vector2 ray_start, Vector2 ray_end, RayCompareCallback compare_func, ref Fixture target, ref Vector2 target_point, FarseerPhysics.Dynamics.World world)
        {
            Fixture hit_fixture = null;
            Vector2 collision_point = Vector2.Zero;
            List<Fixture> fixtures = new List<Fixture>();
            List<float> fractions = new List<float>();
            List<Vector2> collision_points = new List<Vector2>();

            // Cleared first so a ray that hits nothing reports a null target.
            target = null;

            world.RayCast(
                (fixture, point, normal, fraction) =>
                {
                    // Returning the fraction clips the ray at this hit, so only nearer fixtures
                    // can be reported afterwards; returning -1 ignores the fixture and lets the
                    // ray carry on. Every accepted hit is recorded because Farseer does not report
                    // hits in order of distance.
                    if (compare_func(fixture))
                    {
                        hit_fixture = fixture;
                        collision_point = point;
                        Vector2 normal_point = normal;
                        fractions.Add(fraction);
                        fixtures.Add(fixture);
                        collision_points.Add(point);
                        return fraction;
                    }
                    return -1;
                },
                ray_start,
                ray_end);

            // Picks the smallest fraction, which is the accepted hit nearest ray_start; on equal
            // fractions the first one reported wins.
            int index_of_smallest = -1;
            float smallest_fraction = float.MaxValue;
            for (int i = 0; i < fractions.Count; i++)
            {
                if (fractions[i] < smallest_fraction)
                {
                    index_of_smallest = i;
                    smallest_fraction = fractions[i];
                }
            }

            // A miss leaves target_point at Vector2.Zero, which the final check turns into
            // ray_end; a hit lying exactly at the world origin follows the same path and also
            // reports ray_end.
            target_point = Vector2.Zero;
            if (index_of_smallest != -1)
            {
                target = fixtures[index_of_smallest];
                target_point = collision_points[index_of_smallest];
            }
            // If we didn't hit anything with our ray cast, return the ray_end value
            if (target_point == Vector2.Zero)
                target_point = ray_end;
        }

        public static void RayCastRectangle(Vector2 ray_start, Vector2 ray_end, RayCompareCallback compare_func, ref Fixture target, ref Vector2 target_point, float width, FarseerPhysics.Dynamics.World world)
        {
            Fixture center_fixture = null;
            Fixture left_fixture = null;
            Fixture right_fixture = null;
            Vector2 center_point = Vector2.Zero;
            Vector2 left_point = Vector2.Zero;
            Vector2 right_point = Vector2.Zero;
            // Casts three parallel rays: the centre ray and two copies shifted width/2 to each
            // side, perpendicular to the ray.
            RayCast(ray_start, ray_end, compare_func, ref center_fixture, ref center_point, world);
            // Each side ray is built by placing a point width/2 along +X from each endpoint and
            // rotating it about that endpoint by the ray's angle plus or minus 90 degrees.
            // Example: a ray from (0,0) to (10,0) with width 2 has angle 0, so the +90 ray runs
            // from (0,1) to (10,1) and the -90 ray from (0,-1) to (10,-1).
            RayCast(
                uber_Misc.RotateAboutOrigin(ray_start + new Vector2(width / 2, 0), ray_start, uber_Misc.GetDegreesBetweenPoints(ray_start, ray_end) + 90),
                uber_Misc.RotateAboutOrigin(ray_end + new Vector2(width / 2, 0), ray_end, uber_Misc.GetDegreesBetweenPoints(ray_start, ray_end) + 90), compare_func, ref left_fixture, ref left_point, world);
            RayCast(
                uber_Misc.RotateAboutOrigin(ray_start + new Vector2(width / 2, 0), ray_start, uber_Misc.GetDegreesBetweenPoints(ray_start, ray_end) - 90),
                uber_Misc.RotateAboutOrigin(ray_end + new Vector2(width / 2, 0), ray_end, uber_Misc.GetDegreesBetweenPoints(ray_start, ray_end) - 90), compare_func, ref right_fixture, ref right_point, world);

            // If all three rays miss, the method returns without writing target or target_point,
            // so the caller's values stay as they were.
            if (center_fixture == null && left_fixture == null && right_fixture == null)
                return;

            // The winner is the hit nearest to ray_start; on a tie the centre goes before the left
            // and the left before the right. A side ray that missed still holds its ray end in its
            // point, which is why each missed side is also ruled out by its null fixture.
            if (center_fixture != null)
                if (Vector2.Distance(ray_start, center_point) <= Vector2.Distance(ray_start, left_point) || left_fixture == null)
                    if (Vector2.Distance(ray_start, center_point) <= Vector2.Distance(ray_start, right_point) || right_fixture == null)
                    {
                        target = center_fixture;
                        target_point = center_point;
                    }

            if (left_fixture != null)
                if (Vector2.Distance(ray_start, left_point) <= Vector2.Distance(ray_start, right_point) || right_fixture == null)
                    if (Vector2.Distance(ray_start, left_point) < Vector2.Distance(ray_start, center_point) || center_fixture == null)
                    {
                        target = left_fixture;
                        target_point = left_point;
                    }

            if (right_fixture != null)
                if (Vector2.Distance(ray_start, right_point) < Vector2.Distance(ray_start, center_point) || center_fixture == null)
                    if (Vector2.Distance(ray_start, right_point) < Vector2.Distance(ray_start, left_point) || left_fixture == null)
                    {
                        target = right_fixture;
                        target_point = right_point;
                    }
        }

        public static void AOEHit(PhysicsGameScreen screen_source, Updatable source, Vector2 explosion_source, float sim_radius, AOEFunction func, params UpdatableType[] types)
        {
            // sim_radius is in simulation units, like body positions, and types limits which kinds
            // of Updatable are gathered from the current room.
            List<Updatable> updatables = uber_Misc.CollisionCircle(screen_source, explosion_source, sim_radius, types);

            foreach (Updatable o in updatables)
            {
                // Enemies flagged as not targetable are passed over; nothing here excludes source
                // itself, so it reaches func if it is of a listed type and overlaps the circle.
                if (o is Enemy)
                    if (!(o as Enemy).targetable)
                        continue;
                func(source, o);
            }
        }

        public static FarseerPhysics.Dynamics.BreakableBody CreateBreakableBodyFromTexture(Texture2D tex, PhysicsGameScreen screen)
        {

            // Reads the whole texture into one uint per pixel so PolygonTools.CreatePolygon can
            // trace the shape's outline, with tex.Width telling it where each row ends.
            uint[] data = new uint[tex.Width * tex.Height];
            tex.GetData(data);
            
            //Find the vertices that makes up the outline of the shape in the texture
            FarseerPhysics.Common.Vertices textureVertices = FarseerPhysics.Common.PolygonTools.CreatePolygon(data, tex.Width);

            // The outline is shrunk by a fixed factor of 0.07 per pixel before the breakable body
            // is built with density 50 at a fixed position; unlike CreateBodyFromTexture, the
            // outline is not centred on its centroid.
            Vector2 scale = new Vector2(0.07f, 0.07f);
            textureVertices.Scale(ref scale);

            FarseerPhysics.Dynamics.BreakableBody breakable_body = FarseerPhysics.Factories.BodyFactory.CreateBreakableBody(screen.World, textureVertices, 50, new Vector2(-10, 25));

            return breakable_body;
        }

        public static FarseerPhysics.Dynamics.Body CreateBodyFromTexture(Texture2D tex, PhysicsGameScreen screen, float density, float scale_size = 1.0f)
        {

            uint[] data = new uint[tex.Width * tex.Height];
            tex.GetData(data);
            
            //Find the vertices that makes up the outline of the shape in the texture
            FarseerPhysics.Common.Vertices textureVertices = FarseerPhysics.Common.PolygonTools.CreatePolygon(data, tex.Width);

            // A base factor of 0.04 per pixel times scale_size converts pixels to simulation
            // units: a texture 100 pixels wide at scale_size 1 gives a shape 4 units wide.
            Vector2 scale = new Vector2(0.04f, 0.04f) * scale_size;
            textureVertices.Scale(ref scale);

            // Moving the outline so its centroid sits at zero makes the body's position the centre
            // of the shape.
            Vector2 translate = -textureVertices.GetCentroid();
            textureVertices.Translate(ref translate);

            // Farseer polygon fixtures must be convex, so the outline is split into convex pieces
            // by the Bayazit decomposer and attached to one compound body with the given density.
            Body body = FarseerPhysics.Factories.BodyFactory.CreateCompoundPolygon(screen.World, FarseerPhysics.Common.Decomposition.BayazitDecomposer.ConvexPartition(textureVertices), density);

            return body;
        }

        /// <summary>
        /// Uses Bottom vertical alignment; see the full overload for how alignment moves the
        /// anchor.
        /// </summary>
        public static void DrawTextFast(this SpriteBatch batch, SpriteFont font, string text, Vector2 position, Enums.HAlign alignment, Color color, float scale = 1f, bool shadowed = false)
        {
            DrawTextFast(batch, font, text, position, alignment, Enums.VAlign.Bottom, color, scale, shadowed);
        }

        public static void DrawTextFast(this SpriteBatch batch, SpriteFont font, string text, Vector2 position, Enums.HAlign alignment, Enums.VAlign v_alignment, Color color, float scale = 1f, bool shadowed = false)
        {
            // Nothing is drawn for null text or text that is empty once colour tags are stripped.
            // This variant does not parse the tags: any tags are measured and drawn as literal
            // text.
            if (text == null || ClearColorCodeText(text) == "")
                return;

            float x = position.X;
            float y = position.Y;

            #region measurement_instructions
            // Horizontal alignment shifts the anchor left by all or half of the measured width
            // times scale, and Left leaves x unchanged. Example: text 80 pixels wide at scale 1
            // centred at x 200 starts at 160.
            if (alignment != Enums.HAlign.Left)
            {
                if (alignment == Enums.HAlign.Center)
                {
                    x -= (float)(font.MeasureString(text).X / 2.0) * scale;
                }
                else if (alignment == Enums.HAlign.Right)
                {
                    x -= (float)(font.MeasureString(text).X) * scale;
                }
            }
            // Vertically, Bottom leaves y as the text's top edge, Middle moves it up by half the
            // height and Top by the full height, so Top puts the text just above the anchor.
            if (v_alignment != Enums.VAlign.Bottom)
            {
                if (v_alignment == Enums.VAlign.Middle)
                {
                    y -= (float)(font.MeasureString(text).Y / 2.0) * scale;
                }
                else if (v_alignment == Enums.VAlign.Top)
                {
                    y -= (float)(font.MeasureString(text).Y) * scale;
                }
            }
            #endregion

            // The anchor is truncated toward zero to whole pixels, so 159.8 becomes 159.
            Vector2 new_position = new Vector2((int)x, (int)y);

            Color bak;
            Color c = Color.Black;
            // The shadow colour is black carrying the text colour's alpha, and
            // FromNonPremultiplied premultiplies it, so half-transparent text gets a
            // half-transparent shadow.
            bak = Color.FromNonPremultiplied(c.R, Color.Black.G, Color.Black.B, color.A);
            // The shadow is drawn first, 2 pixels right and 2 down, so the main text covers it
            // where they overlap.
            if (shadowed)
                batch.DrawString(font, text, new_position + Vector2.One * 2, bak, 0, Vector2.Zero, scale, SpriteEffects.None, 0);

            batch.DrawString(font, text, new_position, color, 0, Vector2.Zero, scale, SpriteEffects.None, 0);

        }

        /// <summary>
        /// Colour left open by a [color:...] segment with no closing [/color] in one DrawText call;
        /// the next DrawText call, whatever its text, starts in this colour. Transparent means no
        /// colour is pending.
        /// </summary>
        static Color _draw_leftover_color = Color.Transparent;

        public static void DrawText(this SpriteBatch batch, SpriteFont font, string text, Vector2 position, Enums.HAlign alignment, Color color, float scale, float rotation)
        {
            DrawText(batch, font, text, position, alignment, Enums.VAlign.Bottom, color, scale, rotation);
        }

        /// <summary>
        /// Shadowed by default, unlike DrawTextFast, and anchored with Bottom vertical alignment.
        /// </summary>
        public static void DrawText(this SpriteBatch batch, SpriteFont font, string text, Vector2 position, Enums.HAlign alignment, Color color, float scale = 1f, float rotation = 0f, bool shadowed = true)
        {
            DrawText(batch, font, text, position, alignment, Enums.VAlign.Bottom, color, scale, rotation, shadowed);
        }

        public static void DrawText(this SpriteBatch batch, SpriteFont font, string text, Vector2 position, Enums.HAlign alignment, Enums.VAlign v_alignment, Color color, float scale, float rotation = 0f)
        {
            DrawText(batch, font, text, position, alignment, v_alignment, color, scale, rotation, true);
        }

        public static void DrawText(this SpriteBatch batch, SpriteFont font, string text, Vector2 position, Enums.HAlign alignment, Enums.VAlign v_alignment, Color color, float scale, float rotation, bool shadowed)
        {
            if (text == null || ClearColorCodeText(text) == "")
                return;

            float x = position.X;
            float y = position.Y;

            #region measurement_instructions
            if (alignment != Enums.HAlign.Left)
            {
                if (alignment == Enums.HAlign.Center)
                {
                    // Width is measured on the stripped text so tags do not widen the alignment,
                    // while the height below is measured on the raw text.
                    x -= (float)(font.MeasureString(ClearColorCodeText(text)).X / 2.0) * scale;
                }
                else if (alignment == Enums.HAlign.Right)
                {
                    x -= (float)(font.MeasureString(ClearColorCodeText(text)).X) * scale;
                }
            }
            if (v_alignment != Enums.VAlign.Bottom)
            {
                if (v_alignment == Enums.VAlign.Middle)
                {
                    y -= (float)(font.MeasureString(text).Y / 2.0) * scale;
                }
                else if (v_alignment == Enums.VAlign.Top)
                {
                    y -= (float)(font.MeasureString(text).Y) * scale;
                }
            }
            #endregion

            Vector2 new_position = new Vector2((int)x, (int)y);

            Color bak;
            Color c = Color.Black;
            bak = Color.FromNonPremultiplied(c.R, Color.Black.G, Color.Black.B, color.A);
            // The shadow is drawn from the stripped text in one colour, so all tagged segments
            // share a single shadow.
            if (shadowed)
                batch.DrawString(font, ClearColorCodeText(text), new_position + Vector2.One * 2, bak , 0, Vector2.Zero, scale, SpriteEffects.None, 0);

            // The tag parser also runs for text without tags when a colour is still pending from
            // an earlier call.
            if (text.Contains("[color:") || _draw_leftover_color != Color.Transparent || text.Contains("[/color]"))
            {
                int total_so_far = 0;
                // Splitting on the opening tag gives any plain text before the first tag and then
                // one piece per tag, each beginning with a 9-character #AARRGGBB code. Example:
                // "Deal [color:#AARRGGBB]5[/color] dmg" splits into "Deal " and
                // "#AARRGGBB]5[/color] dmg".
                string[] color_split = text.Split(new string[] { "[color:" }, StringSplitOptions.RemoveEmptyEntries);
                foreach (string s in color_split)
                {
                    // A piece is drawn coloured when it begins a tag or when a colour is still
                    // pending.
                    if (s.StartsWith("#") || _draw_leftover_color != Color.Transparent)
                    {
                        string hex_string;
                        Color this_color;
                        string[] strings = { "" };
                        // A pending colour takes precedence: the piece is treated as continuing
                        // that colour and its first characters are not read as a code.
                        if (_draw_leftover_color != Color.Transparent)
                        {
                            hex_string = "";
                            this_color = _draw_leftover_color;
                        }
                        else
                        {
                            // The code fills the first 9 characters, hash included, and
                            // StringToColor parses it.
                            hex_string = s.Substring(0, 9);
                            this_color = uber_Misc.StringToColor(hex_string);
                        }
                        if (_draw_leftover_color != Color.Transparent)
                        {
                                strings = s.Split(new string[] { "[/color]" }, StringSplitOptions.RemoveEmptyEntries);
                        }
                        else if (s.Length > "#FF00FF48]".Length && s.StartsWith("#"))
                        {
                            // The 10 characters of the code and its closing bracket are skipped,
                            // and the rest splits at [/color] into the coloured part and the plain
                            // remainder, which in the example are "5" and " dmg".
                            strings = s.Substring("#FF00FF48]".Length).Split(new string[] { "[/color]" }, StringSplitOptions.RemoveEmptyEntries);
                        }
                        else
                            strings = new string[] { s };
                        // A piece without a closing tag leaves its colour pending for the next
                        // piece and the next DrawText call; a closing tag clears it.
                        if (s.Contains("[/color]"))
                            _draw_leftover_color = Color.Transparent;
                        else
                            _draw_leftover_color = this_color;
                        // Segments are laid out left to right: total_so_far holds the x offset
                        // reached so far and grows by each segment's width.
                        batch.DrawString(font, strings[0], new_position + new Vector2(total_so_far, 0), this_color, 0, Vector2.Zero, scale, SpriteEffects.None, 0);
                        total_so_far += (int)(font.MeasureString(strings[0]).X * scale);
                        if (strings.Length == 2)
                        {
                            // The text after [/color] goes back to the call's own colour.
                            batch.DrawString(font, strings[1], new_position + new Vector2(total_so_far, 0), color, 0, Vector2.Zero, scale, SpriteEffects.None, 0);
                            total_so_far += (int)(font.MeasureString(strings[1]).X);
                        }
                    }
                    else
                    {
                        // Plain text before the first tag is drawn in the call's own colour.
                        batch.DrawString(font, s, new_position + new Vector2(total_so_far, 0), color, 0, Vector2.Zero, scale, SpriteEffects.None, 0);
                        total_so_far += (int)(font.MeasureString(s).X * scale);
                    }
                }
            }
            else
                batch.DrawString(font, text, new_position, color, 0, Vector2.Zero, scale, SpriteEffects.None, 0);
            
        }

        public static void FitTextInABox(SpriteFont font, int pixel_width_max, ref int pixel_height, ref int pixel_width, params string[] stringlines)
        {
            int number_of_lines = 0;
            Vector2 vec = Vector2.Zero;

            for (int i = 0; i < stringlines.Length; i++)
            {
                // StringMultilinePixels inserts Environment.NewLine line breaks and adds to number_of_lines
                // through the ref argument, so the count builds up across every string passed in.
                string s = Globals.StringMultilinePixels(stringlines[i], pixel_width_max, font, ref number_of_lines);
                // Split the string by newlines now since the MeasureString considers it 1 line
                string[] tooltips = s.Split(new string[] { Environment.NewLine }, StringSplitOptions.None);

                foreach (string t in tooltips)
                {
                    // We need to use stripped color code text for font measurements
                    vec = font.MeasureString(ClearColorCodeText(t));
                    // pixel_width is only ever raised, so the caller's starting value acts as a
                    // minimum; it ends as the widest wrapped line, measured without colour tags
                    // and rounded.
                    if (vec.X > pixel_width)
                        pixel_width = uber_Misc.Round(vec.X);
                }
            }
            
            // Height is the accumulated line count times the height of the sample "AG@", which
            // holds both capital and descending glyphs: 3 lines at 20 pixels each give 60.
            pixel_height = uber_Misc.Round((float)number_of_lines * font.MeasureString("AG@").Y);
        }

        public static String ClearColorCodeText(String str)
        {
            String ret = str;
            // Each opening tag is removed as a fixed 17 characters starting at "[color", the
            // length of "[color:" plus a 9-character #AARRGGBB code and "]", so tags must use the
            // 8-digit form ColorText writes.
            while (ret.Contains("[color:"))
            {
                ret = ret.Remove(ret.IndexOf("[color"), "[color:#FF00FF00]".Length);
            }
            // Closing tags are then removed wherever they appear, whether or not an opening tag
            // matched them.
            while (ret.Contains("[/color]"))
            {
                ret = ret.Remove(ret.IndexOf("[/color]"), "[/color]".Length);
            }
            return ret;
        }

        public static void DrawTextInABox(SpriteFont font, int pixel_width_max, Vector2 text_origin, ScreenManager sm, Color color, params string[] stringlines)
        {
            DrawTextInABox(font, pixel_width_max, text_origin, sm, color, Enums.HAlign.Left, stringlines);
        }

        public static void DrawTextInABox(SpriteFont font, int pixel_width_max, Vector2 text_origin, ScreenManager sm, Color color, Enums.HAlign h_alignment, params string[] stringlines)
        {
            int number_of_lines_total = 0;
            // Line height comes from the sample "AG@", the same measure FitTextInABox uses, so
            // text drawn here fills the height that method computed.
            float n = font.MeasureString("AG@").Y;

            int running_lines = 0;

            for (int i = 0; i < stringlines.Length; i++)
            {
                // StringMultilinePixels wraps the string and adds its line count to
                // number_of_lines_total through the ref argument.
                string s = Globals.StringMultilinePixels(stringlines[i], pixel_width_max, font, ref number_of_lines_total);
                string[] tooltips = s.Split(new string[] { Environment.NewLine }, StringSplitOptions.None);
                
                for (int j = 0; j < tooltips.Length; j++)
                {
                    // Tagged text goes to DrawText so colours render, without a shadow; row j of
                    // this string is placed running_lines + j line heights below text_origin.
                    uber_Misc.DrawText(sm.SpriteBatch, font
                        , tooltips[j] // Use color code text here since we need to render it using the DrawText function
                        , text_origin + new Vector2(0, (running_lines + j) * n), h_alignment, color, 1, 0, false);
                }
                // The next string starts on the row after the lines counted so far, which relies
                // on the count added by StringMultilinePixels matching the number of lines
                // produced by the split.
                running_lines = number_of_lines_total;
            }
        }

        public static String ColorText(Color color, String str)
        {
            // Builds markup DrawText understands; StringToHex always gives the 8-digit #AARRGGBB
            // form that DrawText and ClearColorCodeText expect. Example: Color.Red and "hi" give
            // "[color:#FFFF0000]hi[/color]".
            return "[color:" + StringToHex(color, true) + "]" + str + "[/color]";
        }

        #region ColorFormatFunctions
        public static void DrawColorFormattedText(SpriteBatch spriteBatch, SpriteFont font, Vector2 position, String text)
        {
            // A simpler parser than DrawText: no scaling, white for untagged text, no shadow and
            // no colour carried between calls.
            Color defaultColour = Color.White;
            if (text.Contains("[color:"))
            {
                int total_so_far = 0;
                string[] colorsplit = text.Split(new string[] { "[color:" }, StringSplitOptions.RemoveEmptyEntries);
                foreach (string s in colorsplit)
                {                    
                    if (s.StartsWith("#"))
                    {                        
                        // The first 9 characters are the #AARRGGBB code; Substring(10) skips the
                        // code and its closing bracket before splitting at [/color].
                        string errorsafesubstring = s.Substring(0, 9);
                        string[] strings = s.Substring(10).Split(new string[] { "[/color]" }, StringSplitOptions.RemoveEmptyEntries);
                        spriteBatch.DrawString(font, strings[0],
                            position + new Vector2(total_so_far, 0), uber_Misc.StringToColor(errorsafesubstring));
                        total_so_far += (int)font.MeasureString(strings[0]).X;

                        if (strings.Length == 2)
                        {
                            spriteBatch.DrawString(font, strings[1],
                                position + new Vector2(total_so_far, 0), defaultColour);
                            total_so_far += (int)font.MeasureString(strings[1]).X;
                        }
                    }
                    else
                    {
                        spriteBatch.DrawString(font, s,
                            position + new Vector2(total_so_far, 0), defaultColour);
                        total_so_far += (int)font.MeasureString(s).X;
                    }
                }
            }
            else
                spriteBatch.DrawString(font, text, position, defaultColour);
        }

        /// <summary>
        /// Converts hex values into a generic Microsoft Xna Color
        /// </summary>
        public static Color StringToColor(string hexString)
        {
            if (hexString.StartsWith("#"))
                hexString = hexString.Substring(1);

            // uint.Parse with HexNumber accepts hex digits only, so a string with any other
            // character throws a FormatException.
            uint value = uint.Parse(hexString, NumberStyles.HexNumber, CultureInfo.InvariantCulture.NumberFormat);
            Color result = Color.White;
            // Eight digits are read as AARRGGBB and six as RRGGBB with alpha left at 255 from
            // Color.White; any other length throws. Example: "#80FF0000" gives A 128, R 255, G 0,
            // B 0, stored without premultiplying.
            if (hexString.Length == 8)
            {
                result.A = (byte)(value >> 24);
                result.R = (byte)(value >> 16);
                result.G = (byte)(value >> 8);
                result.B = (byte)value;
            }
            else if (hexString.Length == 6)
            {
                result.R = (byte)(value >> 16);
                result.G = (byte)(value >> 8);
                result.B = (byte)value;

            }
            else
                throw new InvalidOperationException("Invald hex representation of an ARGB or RGB color value.");
            return result;
        }

        /// <summary>
        /// Converts a Color into hex values
        /// </summary>
        /// <param name="color">the Color derrived from the Microsoft XNA framework</param>
        /// <param name="includeHash">Whether to insert a hash (#) character at the beginning</param>
        public static string StringToHex(Microsoft.Xna.Framework.Color color, bool includeHash)
        {
            // Each channel becomes two uppercase hex digits in A, R, G, B order, the inverse of
            // StringToColor's eight-digit case: opaque red gives FFFF0000.
            string[] strings = { color.A.ToString("X2"), color.R.ToString("X2"), color.G.ToString("X2"), color.B.ToString("X2") };
            return (includeHash ? "#" : string.Empty) + string.Join(string.Empty, strings);
        }
        #endregion

        public static void DrawStringCentered(SpriteBatch batch, SpriteFont font, string text, Vector2 position, Microsoft.Xna.Framework.Color color)
        {
            Vector2 size = font.MeasureString(text);
            // The text's centre is placed at position, with the top-left corner truncated to whole
            // pixels.
            batch.DrawString(font, text, new Vector2((int)(position.X - (size.X / 2.0f)), (int)(position.Y - (size.Y / 2.0f))), color);
        }

        /// <summary>
        /// The reverse of ConvertRoomScreenToWorld: a world point (simulation units) to the
        /// room's screen coordinates.
        /// </summary>
        public static Vector2 ConvertWorldToRoomScreen(Room r, Vector2 point)
        {
            Vector2 display = ConvertUnits.ToDisplayUnits(point);
            // Converts to display pixels, then subtracts the room map's top-left corner and a
            // fixed 40-pixel horizontal offset; ConvertRoomScreenToWorld adds the same amounts
            // back, so the two undo each other.
            return new Vector2(display.X - r.room_map_topleft.X - 40, display.Y - r.room_map_topleft.Y);
        }

        public static Vector2 ConvertRoomScreenToWorld(Room r, float x, float y)
        {
            // Example: with room_map_topleft (100, 50), the screen point (10, 20) becomes display
            // (150, 70) before conversion to simulation units.
            Vector2 mouse_pt = new Vector2(x + r.room_map_topleft.X + 40, y + r.room_map_topleft.Y);
            return ConvertUnits.ToSimUnits(mouse_pt);
        }

        public static int ClampInt(int value, int min, int max)
        {
            // max is applied before min, so when min is greater than max the result is min:
            // ClampInt(5, 10, 3) first becomes 3, then 10.
            if (value > max)
                value = max;
            if (value < min)
                value = min;
            return value;
        }

        public static String GetKeysAsString(Microsoft.Xna.Framework.Input.Keys k, Enums.KeyboardModifier mod)
        {
            // Modifier keys on their own produce no text.
            if (k == Keys.LeftAlt || k == Keys.RightAlt || k == Keys.LeftShift || k == Keys.RightShift ||
                k == Keys.LeftWindows || k == Keys.RightWindows || k == Keys.LeftControl || k == Keys.RightControl)
                return "";

            String retString;
            switch (k)
            {
                case Keys.A:
                    // Only Shift selects the shifted character; any other KeyboardModifier value
                    // gives the unshifted one.
                    if (mod == Enums.KeyboardModifier.Shift)
                        retString = "A";
                    else
                        retString = "a";
                    break;
                case Keys.B:
                    if (mod == Enums.KeyboardModifier.Shift)
                        retString = "B";
                    else
                        retString = "b";
                    break;
                case Keys.C:
                    if (mod == Enums.KeyboardModifier.Shift)
                        retString = "C";
                    else
                        retString = "c";
                    break;
                case Keys.D:
                    if (mod == Enums.KeyboardModifier.Shift)
                        retString = "D";
                    else
                        retString = "d";
                    break;
                case Keys.E:
                    if (mod == Enums.KeyboardModifier.Shift)
                        retString = "E";
                    else
                        retString = "e";
                    break;
                case Keys.F:
                    if (mod == Enums.KeyboardModifier.Shift)
                        retString = "F";
                    else
                        retString = "f";
                    break;
                case Keys.G:
                    if (mod == Enums.KeyboardModifier.Shift)
                        retString = "G";
                    else
                        retString = "g";
                    break;
                case Keys.H:
                    if (mod == Enums.KeyboardModifier.Shift)
                        retString = "H";
                    else
                        retString = "h";
                    break;
                case Keys.I:
                    if (mod == Enums.KeyboardModifier.Shift)
                        retString = "I";
                    else
                        retString = "i";
                    break;
                case Keys.J:
                    if (mod == Enums.KeyboardModifier.Shift)
                        retString = "J";
                    else
                        retString = "j";
                    break;
                case Keys.K:
                    if (mod == Enums.KeyboardModifier.Shift)
                        retString = "K";
                    else
                        retString = "k";
                    break;
                case Keys.L:
                    if (mod == Enums.KeyboardModifier.Shift)
                        retString = "L";
                    else
                        retString = "l";
                    break;
                case Keys.M:
                    if (mod == Enums.KeyboardModifier.Shift)
                        retString = "M";
                    else
                        retString = "m";
                    break;
                case Keys.N:
                    if (mod == Enums.KeyboardModifier.Shift)
                        retString = "N";
                    else
                        retString = "n";
                    break;
                case Keys.O:
                    if (mod == Enums.KeyboardModifier.Shift)
                        retString = "O";
                    else
                        retString = "o";
                    break;
                case Keys.P:
                    if (mod == Enums.KeyboardModifier.Shift)
                        retString = "P";
                    else
                        retString = "p";
                    break;
                case Keys.Q:
                    if (mod == Enums.KeyboardModifier.Shift)
                        retString = "Q";
                    else
                        retString = "q";
                    break;
                case Keys.R:
                    if (mod == Enums.KeyboardModifier.Shift)
                        retString = "R";
                    else
                        retString = "r";
                    break;
                case Keys.S:
                    if (mod == Enums.KeyboardModifier.Shift)
                        retString = "S";
                    else
                        retString = "s";
                    break;
                case Keys.T:
                    if (mod == Enums.KeyboardModifier.Shift)
                        retString = "T";
                    else
                        retString = "t";
                    break;
                case Keys.U:
                    if (mod == Enums.KeyboardModifier.Shift)
                        retString = "U";
                    else
                        retString = "u";
                    break;
                case Keys.V:
                    if (mod == Enums.KeyboardModifier.Shift)
                        retString = "V";
                    else
                        retString = "v";
                    break;
                case Keys.W:
                    if (mod == Enums.KeyboardModifier.Shift)
                        retString = "W";
                    else
                        retString = "w";
                    break;
                case Keys.X:
                    if (mod == Enums.KeyboardModifier.Shift)
                        retString = "X";
                    else
                        retString = "x";
                    break;
                case Keys.Y:
                    if (mod == Enums.KeyboardModifier.Shift)
                        retString = "Y";
                    else
                        retString = "y";
                    break;
                case Keys.Z:
                    if (mod == Enums.KeyboardModifier.Shift)
                        retString = "Z";
                    else
                        retString = "z";
                    break;
                // The shifted digit row follows the US keyboard layout, so Shift+1 gives "!" and
                // Shift+2 gives "@".
                case Keys.D1:
                    if (mod == Enums.KeyboardModifier.Shift)
                        retString = "!";
                    else
                        retString = "1";
                    break;
                case Keys.D2:
                    if (mod == Enums.KeyboardModifier.Shift)
                        retString = "@";
                    else
                        retString = "2";
                    break;
                case Keys.D3:
                    if (mod == Enums.KeyboardModifier.Shift)
                        retString = "#";
                    else
                        retString = "3";
                    break;
                case Keys.D4:
                    if (mod == Enums.KeyboardModifier.Shift)
                        retString = "$";
                    else
                        retString = "4";
                    break;
                case Keys.D5:
                    if (mod == Enums.KeyboardModifier.Shift)
                        retString = "%";
                    else
                        retString = "5";
                    break;
                case Keys.D6:
                    if (mod == Enums.KeyboardModifier.Shift)
                        retString = "^";
                    else
                        retString = "6";
                    break;
                case Keys.D7:
                    if (mod == Enums.KeyboardModifier.Shift)
                        retString = "&";
                    else
                        retString = "7";
                    break;
                case Keys.D8:
                    if (mod == Enums.KeyboardModifier.Shift)
                        retString = "*";
                    else
                        retString = "8";
                    break;
                case Keys.D9:
                    if (mod == Enums.KeyboardModifier.Shift)
                        retString = "(";
                    else
                        retString = "9";
                    break;
                case Keys.D0:
                    if (mod == Enums.KeyboardModifier.Shift)
                        retString = ")";
                    else
                        retString = "0";
                    break;
                // Number-pad and operator keys ignore the modifier.
                case Keys.NumPad1:
                    retString = "1";
                    break;
                case Keys.NumPad2:
                    retString = "2";
                    break;
                case Keys.NumPad3:
                    retString = "3";
                    break;
                case Keys.NumPad4:
                    retString = "4";
                    break;
                case Keys.NumPad5:
                    retString = "5";
                    break;
                case Keys.NumPad6:
                    retString = "6";
                    break;
                case Keys.NumPad7:
                    retString = "7";
                    break;
                case Keys.NumPad8:
                    retString = "8";
                    break;
                case Keys.NumPad9:
                    retString = "9";
                    break;
                case Keys.NumPad0:
                    retString = "0";
                    break;
                case Keys.Subtract:
                    retString = "-";
                    break;
                case Keys.Add:
                    retString = "+";
                    break;
                case Keys.Multiply:
                    retString = "*";
                    break;
                case Keys.Divide:
                    retString = "/";
                    break;
                case Keys.OemTilde:
                    if (mod == Enums.KeyboardModifier.Shift)
                        retString = "~";
                    else
                        retString = "`";
                    break;
                case Keys.OemPeriod:
                    if (mod == Enums.KeyboardModifier.Shift)
                        retString = ">";
                    else
                        retString = ".";
                    break;
                case Keys.OemComma:
                    if (mod == Enums.KeyboardModifier.Shift)
                        retString = "<";
                    else
                        retString = ",";
                    break;
                case Keys.OemMinus:
                    if (mod == Enums.KeyboardModifier.Shift)
                        retString = "_";
                    else
                        retString = "-";
                    break;
                case Keys.OemOpenBrackets:
                    if (mod == Enums.KeyboardModifier.Shift)
                        retString = "{";
                    else
                        retString = "[";
                    break;
                case Keys.OemCloseBrackets:
                    if (mod == Enums.KeyboardModifier.Shift)
                        retString = "}";
                    else
                        retString = "]";
                    break;
                case Keys.OemSemicolon:
                    if (mod == Enums.KeyboardModifier.Shift)
                        retString = ":";
                    else
                        retString = ";";
                    break;
                case Keys.OemPipe:
                    if (mod == Enums.KeyboardModifier.Shift)
                        retString = "|";
                    else
                        retString = "\\";
                    break;
                case Keys.OemQuestion:
                    if (mod == Enums.KeyboardModifier.Shift)
                        retString = "?";
                    else
                        retString = "/";
                    break;
                case Keys.OemQuotes:
                    if (mod == Enums.KeyboardModifier.Shift)
                        retString = "\"";
                    else
                        retString = "'";
                    break;
                case Keys.OemPlus:
                    if (mod == Enums.KeyboardModifier.Shift)
                        retString = "+";
                    else
                        retString = "=";
                    break;
                case Keys.Decimal:
                    retString = ".";
                    break;
                // Keys with no case here, such as function or arrow keys, give an empty string.
                default:
                    retString = "";
                    break;
            }
            return retString;
        }

        /// <summary>
        ///   Clips a string, or returns the full string if it's not longer than
        ///   the maximum length.
        /// </summary>
        /// <param name="s">The string to clip.</param>
        /// <param name="chars">The number of characters to clip the string to.</param>
        /// <returns>The clipped string.</returns>
        public static string StringClip(string s, int chars)
        {
            // Math.Min lets a shorter string pass through whole; chars must not be negative,
            // because Substring throws for a negative length.
            return s.Substring(0, Math.Min(s.Length, chars));
        }

        public static bool saveConfig(String filename = "Content/config.ini")
        {
            StreamWriter file;
            try
            {
                // Writes one key=value line per setting using the key names loadConfig reads,
                // replacing any existing file.
                file = new StreamWriter(filename);
                file.WriteLine("default_profile=" + Globals.game_filename);
                // Keys are written by their enum names, which getKeysFromString matches again on
                // load.
                file.WriteLine("key_up=" + Globals.key_up.ToString());
                file.WriteLine("key_left=" + Globals.key_left);
                file.WriteLine("key_down=" + Globals.key_down);
                file.WriteLine("key_right=" + Globals.key_right);
                file.WriteLine("key_map=" + Globals.key_map);
                file.WriteLine("key_inventory=" + Globals.key_inventory);
                file.WriteLine("key_swap=" + Globals.key_swap);
                file.WriteLine("key_pause=" + Globals.key_pause);
                file.WriteLine("key_special=" + Globals.key_special);
                file.WriteLine("key_statistics=" + Globals.key_statistics);
                file.WriteLine("music_enabled=" + (Globals.music_enabled ? "true" : "false"));
                file.WriteLine("showRangeIndicator=" + (Globals.showRangeOnSpellHover ? "true" : "false"));
                // The colour is stored as four separate channel values that loadConfig reassembles
                // after reading the whole file.
                file.WriteLine("showRangeIndicatorColorR=" + Globals.showRangeOnSpellHoverColor.R);
                file.WriteLine("showRangeIndicatorColorG=" + Globals.showRangeOnSpellHoverColor.G);
                file.WriteLine("showRangeIndicatorColorB=" + Globals.showRangeOnSpellHoverColor.B);
                file.WriteLine("showRangeIndicatorColorA=" + Globals.showRangeOnSpellHoverColor.A);
                // Volumes are stored multiplied by 10 and divided by 10 on load, so 0.5 is written
                // as 5.
                file.WriteLine("music_volume=" + Globals.music_volume * 10);
                file.WriteLine("sfx_enabled=" + (Globals.sfx_enabled ? "true" : "false"));
                file.WriteLine("sfx_volume=" + Globals.sfx_volume * 10);
                file.WriteLine("combat_text_enabled=" + (Globals.combat_text_enabled ? "true" : "false"));
                file.WriteLine("showEnemyNames=" + (Globals.showEnemyNames ? "true" : "false"));
                file.WriteLine("enemy_health_bars=" + (Globals.enable_enemy_healthbars ? "true" : "false"));
                file.WriteLine("hurt_screen_flash=" + (Globals.hurt_screen_flash ? "true" : "false"));
                file.WriteLine("spellcd_rotary=" + (Globals.spellcd_rotary ? "true" : "false"));
                file.WriteLine("spellcd_number=" + (Globals.spellcd_number ? "true" : "false"));
                file.WriteLine("status_text_enabled=" + (Globals.status_text_enabled ? "true" : "false"));
                file.WriteLine("multiplayer_player_names=" + (Globals.multiplayer_player_names ? "true" : "false"));
                file.WriteLine("fullscreen=" + (Globals.video_fullscreen ? "true" : "false"));
                file.WriteLine("resolution=" + Globals.video_resolution.ToString());
                file.WriteLine("performance_mode=" + Globals.performance_mode.ToString());
                file.WriteLine("send_anonymous_data=" + Globals.send_anonymous_data.ToString());
                // map_mode is written as its integer value, matching the Int32.Parse and cast on
                // load.
                file.WriteLine("map_mode=" + ((int)Globals.map_mode).ToString());
                file.WriteLine("map_opacity=" + Globals.map_opacity.ToString());
                file.WriteLine("map_toggle=" + Globals.map_toggle.ToString());
                file.WriteLine("xp_floating_text=" + Globals.xp_floating_text.ToString());
                file.WriteLine("language=" + Globals.language);
                file.Close();
            }
            catch (Exception)
            {
                // Any exception while opening or writing is reported only as a false result.
                return false;
            }

            return true;
        }

        public static bool loadConfig(String filename = "Content/config.ini")
        {
            // If the file doesn't exist, return
            if (!File.Exists(filename))
                return false;

            StreamReader file = new StreamReader(filename);
            String line;
            while ((line = file.ReadLine()) != null)
            {
                // Every line must contain '=', because keyvalue[1] is read unconditionally; any
                // text after a second '=' is dropped.
                string[] keyvalue = line.Split('=');
                // Every value is converted to a Keys up front, but only the key_ settings use it;
                // for other lines the lookup simply falls back to Keys.Escape.
                Keys k = getKeysFromString(keyvalue[1]);
                // Unknown keys are ignored, and each key is handled on its own, so line order does
                // not matter. Malformed booleans or numbers make Parse throw out of this method,
                // while a resolution text that cannot be parsed makes Enum.TryParse write the
                // enum's default value.
                if (keyvalue[0] == "default_profile")
                    Globals.game_filename = keyvalue[1];
                else if (keyvalue[0] == "key_up")
                    Globals.key_up = k;
                else if (keyvalue[0] == "key_down")
                    Globals.key_down = k;
                else if (keyvalue[0] == "key_left")
                    Globals.key_left = k;
                else if (keyvalue[0] == "key_right")
                    Globals.key_right = k;
                else if (keyvalue[0] == "key_map")
                    Globals.key_map = k;
                else if (keyvalue[0] == "key_inventory")
                    Globals.key_inventory = k;
                else if (keyvalue[0] == "key_swap")
                    Globals.key_swap = k;
                else if (keyvalue[0] == "key_pause")
                    Globals.key_pause = k;
                else if (keyvalue[0] == "key_special")
                    Globals.key_special = k;
                else if (keyvalue[0] == "key_statistics")
                    Globals.key_statistics = k;
                else if (keyvalue[0] == "music_enabled")
                    Globals.music_enabled = Boolean.Parse(keyvalue[1]);
                else if (keyvalue[0] == "music_volume")
                    Globals.music_volume = (float)(Single.Parse(keyvalue[1]) / 10.0);
                else if (keyvalue[0] == "sfx_enabled")
                    Globals.sfx_enabled = Boolean.Parse(keyvalue[1]);
                else if (keyvalue[0] == "sfx_volume")
                    Globals.sfx_volume = ((float)Single.Parse(keyvalue[1]) / 10.0f);
                else if (keyvalue[0] == "showRangeIndicator")
                    Globals.showRangeOnSpellHover = Boolean.Parse(keyvalue[1]);
                else if (keyvalue[0] == "showRangeIndicatorColorR")
                    Globals.showRangeOnSpellHoverColorR = Int32.Parse(keyvalue[1]);
                else if (keyvalue[0] == "showRangeIndicatorColorG")
                    Globals.showRangeOnSpellHoverColorG = Int32.Parse(keyvalue[1]);
                else if (keyvalue[0] == "showRangeIndicatorColorB")
                    Globals.showRangeOnSpellHoverColorB = Int32.Parse(keyvalue[1]);
                else if (keyvalue[0] == "showRangeIndicatorColorA")
                    Globals.showRangeOnSpellHoverColorA = Int32.Parse(keyvalue[1]);
                else if (keyvalue[0] == "map_mode")
                    Globals.map_mode = (Enums.MapMode)Int32.Parse(keyvalue[1]);
                else if (keyvalue[0] == "map_opacity")
                    Globals.map_opacity = Single.Parse(keyvalue[1]);
                else if (keyvalue[0] == "map_toggle")
                    Globals.map_toggle = Boolean.Parse(keyvalue[1]);
                else if (keyvalue[0] == "combat_text_enabled")
                    Globals.combat_text_enabled = Boolean.Parse(keyvalue[1]);
                else if (keyvalue[0] == "enemy_health_bars")
                    Globals.enable_enemy_healthbars = Boolean.Parse(keyvalue[1]);
                else if (keyvalue[0] == "hurt_screen_flash")
                    Globals.hurt_screen_flash = Boolean.Parse(keyvalue[1]);
                else if (keyvalue[0] == "showEnemyNames")
                    Globals.showEnemyNames = Boolean.Parse(keyvalue[1]);
                else if (keyvalue[0] == "multiplayer_player_names")
                    Globals.multiplayer_player_names = Boolean.Parse(keyvalue[1]);
                else if (keyvalue[0] == "spellcd_rotary")
                    Globals.spellcd_rotary = Boolean.Parse(keyvalue[1]);
                else if (keyvalue[0] == "spellcd_number")
                    Globals.spellcd_number = Boolean.Parse(keyvalue[1]);
                else if (keyvalue[0] == "status_text_enabled")
                    Globals.status_text_enabled = Boolean.Parse(keyvalue[1]);
                else if (keyvalue[0] == "xp_floating_text")
                    Globals.xp_floating_text = Boolean.Parse(keyvalue[1]);
                else if (keyvalue[0] == "fullscreen")
                    Globals.video_fullscreen = Boolean.Parse(keyvalue[1]);
                else if (keyvalue[0] == "resolution")
                    Enum.TryParse<Runers.ScreenSystem.OptionsMenuScreen.Resolutions>(keyvalue[1], out Globals.video_resolution);
                else if (keyvalue[0] == "performance_mode")
                    Globals.performance_mode = Boolean.Parse(keyvalue[1]);
                else if (keyvalue[0] == "send_anonymous_data")
                    Globals.send_anonymous_data = Int32.Parse(keyvalue[1]);
                else if (keyvalue[0] == "language")
                    Globals.language = keyvalue[1];
            }
            file.Close();
            // The range-indicator colour is built only after every line is read, from the four
            // channel fields, so the channel lines may appear in any order.
            Globals.showRangeOnSpellHoverColor = new Color(Globals.showRangeOnSpellHoverColorR, Globals.showRangeOnSpellHoverColorG,
                Globals.showRangeOnSpellHoverColorB, Globals.showRangeOnSpellHoverColorA);
            Globals.VolumeUpdate(false);
            Globals.SFXUpdate();
			return false;
        }

        private static Keys getKeysFromString(String kapow)
        {
            // Linear search over every Keys name for an exact, case-sensitive match; an unknown
            // name maps to Keys.Escape.
            foreach (Keys ke in Enum.GetValues(typeof(Keys)))
            {
                if (ke.ToString() == kapow)
                    return ke;
            }
            return Keys.Escape;
        }

        public static Color ApplyAlpha(this Color c, byte alpha_level)
        {
            // Replaces alpha and premultiplies the RGB channels through FromNonPremultiplied, the
            // form SpriteBatch's default alpha blending expects: white with alpha 128 becomes
            // about (128, 128, 128, 128).
            return Color.FromNonPremultiplied(c.R, c.G, c.B, alpha_level);
        }

        public static Color ApplyAlpha(this Color c, int alpha_level)
        {
            return Color.FromNonPremultiplied(c.R, c.G, c.B, alpha_level);
        }

        public static Color ApplyAlpha(this Color c, float alpha_level)
        {
            // alpha_level from 0 to 1 is mapped linearly to 0..255 and the byte cast truncates, so
            // 0.5 gives 127.
            byte level = (byte)MathHelper.Lerp(0f, 255f, alpha_level);
            return Color.FromNonPremultiplied(c.R, c.G, c.B, level);
        }

        public static void drawRotary(ScreenManager sm, Color c, int x, int y, int width, int height, float fill)
        {
            // fill must be in (0, 1]; zero, negative or larger values draw nothing.
            if (fill <= 0 || fill > 1)
                return;

            // 15 vertices form 5 triangles of a fan around (x, y); a triangle whose three corners
            // are all the centre has no area and draws nothing, so each fill band only opens as
            // many triangles as it needs.
            VertexPositionColor[] verts = new VertexPositionColor[15];

            // Box edges in pixels: half_height_negative is the top and half_height the bottom,
            // since Y grows downward.
            int half_height = y + (int)(height / 2f);
            int half_height_negative = y - (int)(height / 2f);
            int half_width_negative = x - (int)(width / 2f);
            int half_width = x + (int)(width / 2f);

            Vector3 center_vec = new Vector3(x, y, 0);

            // The sweep starts at the top centre and runs left along the top, down the left side,
            // across the bottom, up the right side and back along the top to the centre, with the
            // fill split over those five legs as 1/8, 1/4, 1/4, 1/4 and 1/8.
            if (fill <= .125f)
            {
                // Example: x 100 and width 40 give half_width_negative 80; fill 0.0625 is half of
                // the first eighth, so run is 10 and the moving corner sits at (90, top).
                int run = (int)((fill / .125f) * (x - half_width_negative));
                verts[0].Position = new Vector3(x, half_height_negative, 0);
                verts[1].Position = center_vec;
                verts[2].Position = new Vector3(x - run, half_height_negative, 0);
                verts[3].Position = center_vec;
                verts[4].Position = center_vec;
                verts[5].Position = center_vec;
                verts[6].Position = center_vec;
                verts[7].Position = center_vec;
                verts[8].Position = center_vec;
                verts[9].Position = center_vec;
                verts[10].Position = center_vec;
                verts[11].Position = center_vec;
                verts[12].Position = center_vec;
                verts[13].Position = center_vec;
                verts[14].Position = center_vec;
            }
            else if (fill <= .375f)
            {
                // Between 1/8 and 3/8 the top-left triangle is full and the corner moves down the
                // left edge, rise growing from 0 to the full height.
                int rise = (int)(((fill - .125f) / .25f) * (half_height - half_height_negative));
                verts[0].Position = new Vector3(x, half_height_negative, 0);
                verts[1].Position = center_vec;
                verts[2].Position = new Vector3(half_width_negative, half_height_negative, 0);
                verts[3].Position = new Vector3(half_width_negative, half_height_negative, 0);
                verts[4].Position = center_vec;
                verts[5].Position = new Vector3(half_width_negative, half_height_negative + rise, 0);
                verts[6].Position = center_vec;
                verts[7].Position = center_vec;
                verts[8].Position = center_vec;
                verts[9].Position = center_vec;
                verts[10].Position = center_vec;
                verts[11].Position = center_vec;
                verts[12].Position = center_vec;
                verts[13].Position = center_vec;
                verts[14].Position = center_vec;
            }
            else if (fill <= .625f)
            {
                // Between 3/8 and 5/8 the left side is full and the corner moves right along the
                // bottom edge.
                int run = (int)(((fill - .375f) / .25f) * (half_width - half_width_negative));
                verts[0].Position = new Vector3(x, half_height_negative, 0);
                verts[1].Position = center_vec;
                verts[2].Position = new Vector3(half_width_negative, half_height_negative, 0);
                verts[3].Position = new Vector3(half_width_negative, half_height_negative, 0);
                verts[4].Position = center_vec;
                verts[5].Position = new Vector3(half_width_negative, half_height, 0);
                verts[6].Position = new Vector3(half_width_negative, half_height, 0);
                verts[7].Position = center_vec;
                verts[8].Position = new Vector3(half_width_negative + run, half_height, 0);
                verts[9].Position = center_vec;
                verts[10].Position = center_vec;
                verts[11].Position = center_vec;
                verts[12].Position = center_vec;
                verts[13].Position = center_vec;
                verts[14].Position = center_vec;
            }
            else if (fill <= .875)
            {
                // Between 5/8 and 7/8 the bottom is full and the corner climbs the right edge,
                // since half_height - rise moves it upward.
                int rise = (int)(((fill - .625f) / .25f) * (half_height - half_height_negative));
                verts[0].Position = new Vector3(x, half_height_negative, 0);
                verts[1].Position = center_vec;
                verts[2].Position = new Vector3(half_width_negative, half_height_negative, 0);
                verts[3].Position = new Vector3(half_width_negative, half_height_negative, 0);
                verts[4].Position = center_vec;
                verts[5].Position = new Vector3(half_width_negative, half_height, 0);
                verts[6].Position = new Vector3(half_width_negative, half_height, 0);
                verts[7].Position = center_vec;
                verts[8].Position = new Vector3(half_width, half_height, 0);
                verts[9].Position = new Vector3(half_width, half_height, 0);
                verts[10].Position = center_vec;
                verts[11].Position = new Vector3(half_width, half_height - rise, 0);
                verts[12].Position = center_vec;
                verts[13].Position = center_vec;
                verts[14].Position = center_vec;
            }
            else
            {
                // The last eighth moves the corner along the top from the right edge back toward
                // x, so fill 1 closes the fan at the top centre.
                int rise = (int)(((fill - .875) / .125) * (half_width - x));
                verts[0].Position = new Vector3(x, half_height_negative, 0);
                verts[1].Position = center_vec;
                verts[2].Position = new Vector3(half_width_negative, half_height_negative, 0);
                verts[3].Position = new Vector3(half_width_negative, half_height_negative, 0);
                verts[4].Position = center_vec;
                verts[5].Position = new Vector3(half_width_negative, half_height, 0);
                verts[6].Position = new Vector3(half_width_negative, half_height, 0);
                verts[7].Position = center_vec;
                verts[8].Position = new Vector3(half_width, half_height, 0);
                verts[9].Position = new Vector3(half_width, half_height, 0);
                verts[10].Position = center_vec;
                verts[11].Position = new Vector3(half_width, half_height_negative, 0);
                verts[12].Position = new Vector3(half_width, half_height_negative, 0);
                verts[13].Position = center_vec;
                verts[14].Position = new Vector3(half_width - rise, half_height_negative, 0);
            }

            // Every vertex gets the same colour and is mapped from virtual pixels into the -1..1
            // range before drawing.
            for (int i = 0; i <= 14; i++)
            {
                verts[i].Color = c;
                ConvertToPrimitiveCoords(sm, ref verts[i].Position);
            }

            // Selects the effect technique named Pretransformed for vertices that
            // ConvertToPrimitiveCoords has already mapped.
            sm._basicEffect.CurrentTechnique = sm._basicEffect.Techniques["Pretransformed"];


            foreach (EffectPass p in sm._basicEffect.CurrentTechnique.Passes)
            {
                p.Apply();
                // Draws 5 triangles from the list, one for each leg of the sweep.
                sm.GraphicsDevice.DrawUserPrimitives(PrimitiveType.TriangleList, verts, 0, 5, VertexPositionColor.VertexDeclaration);
            }
        }

        public static void DrawPrimitiveCircle(ScreenManager sm, Vector2 origin, float radius, Color c)
        {
            VertexPositionColor[] verts = new VertexPositionColor[300];

            // The loop advances by 3 so each iteration fills one triangle: the centre plus rim
            // points at i/100 and (i + 1)/100 of a full turn, with i running 0, 3, ..., 297 for
            // 100 triangles.
            for (int i = 0; i < 299; i += 3)
            {
                float rad_one = (float)(i / 100.0 * Math.PI * 2.0);
                float rad_two = (float)((i + 1) / 100.0 * Math.PI * 2.0);
                verts[i].Position = new Vector3(origin.X, origin.Y, 0);
                verts[i].Color = c;
                verts[i + 1].Position = new Vector3(origin.X + (float)Math.Cos(rad_one) * radius, origin.Y + (float)Math.Sin(rad_one) * radius, 0);
                verts[i + 1].Color = c;
                verts[i + 2].Position = new Vector3(origin.X + (float)Math.Cos(rad_two) * radius, origin.Y + (float)Math.Sin(rad_two) * radius, 0);
                verts[i + 2].Color = c;
                
                // Positions are converted only after the rim points are computed, so origin and
                // radius are given in virtual pixels.
                ConvertToPrimitiveCoords(sm, ref verts[i].Position);
                ConvertToPrimitiveCoords(sm, ref verts[i + 1].Position);
                ConvertToPrimitiveCoords(sm, ref verts[i + 2].Position);
            }

            sm._basicEffect.CurrentTechnique = sm._basicEffect.Techniques["Pretransformed"];
            foreach (EffectPass p in sm._basicEffect.CurrentTechnique.Passes)
            {
                p.Apply();
                // 100 triangles, matching the 300 vertices filled above.
                sm.GraphicsDevice.DrawUserPrimitives(PrimitiveType.TriangleList, verts, 0, 100, VertexPositionColor.VertexDeclaration);
            }
        }

        private static void ConvertToPrimitiveCoords(ScreenManager sm, ref Vector3 vec)
        {
            // Maps virtual-resolution pixels into the -1..1 range with Y flipped: x 0 becomes -1,
            // half of VWidth becomes 0 and VWidth becomes 1, while y 0 becomes +1 at the top.
            float x = (vec.X / (Runers.Resolution.VWidth / 2) - 1);
            float y = -(vec.Y / (Runers.Resolution.VHeight / 2) - 1);
            vec = new Vector3(x, y, 0);
        }

        public static String ConvertTimeToString(TimeSpan time, int precision = 0)
        {
            // Builds a custom format such as "{0:#.0}" from precision; the # drops a leading zero,
            // so 0.5 seconds at precision 1 shows as ".5" and 12.34 seconds as "12.3". The decimal
            // separator follows the current culture.
            return string.Format("{0:#." + (new String('0', Math.Max(precision, 0))) + "}", time.TotalSeconds);
        }

        public static String ConvertTimeToString(double time, int precision = 0)
        {
            String formatString;

            // Unlike the TimeSpan overload, the 0 placeholder keeps a leading zero: 0.5 at
            // precision 2 gives "0.50", and 12.34 at precision 0 gives "12".
            if (precision == 0)
                formatString = "{0:0}";
            else
            {
                formatString = "{0:0.";
                for (int i = 0; i < precision; i++)
                    formatString += "0";
                formatString += "}";
            }


            return string.Format(formatString, time);
        }

        /// <summary>
        /// Writes exactly max_length bytes: each char is cast to a byte, keeping only its low 8
        /// bits, and the rest is padded with zeros. Example: "abc" with max_length 5 writes 'a',
        /// 'b', 'c', 0, 0; longer strings are cut off and null writes all zeros.
        /// </summary>
        public static void WriteString(BinaryWriter stream, String s, int max_length)
        {
            char[] chars = null;
            if (s != null)
            {
                chars = s.ToCharArray();
            }
            for (int i = 0; i < max_length; i++)
            {
                if (s != null && i < chars.Length)
                {
                    stream.Write((byte)chars[i]);
                }
                else
                {
                    stream.Write((byte)0);
                }
            }
        }

        public static String ReadString(BinaryReader stream, int max_length)
        {
            // Reads exactly max_length bytes, which keeps the stream aligned with WriteString's
            // fixed field, and skips every zero byte wherever it occurs, not just the trailing
            // padding.
            String retval = "";
            for (int i = 0; i < max_length; i++)
            {
                char c = (char)stream.ReadByte();
                if (c != 0)
                {
                    retval += c;
                }
            }
            return retval;
        }

        /// <summary>
        /// Takes in a vector and returns the target if it is within max_distance, otherwise returns the max_distance point along the direction that the target lies in
        /// </summary>
        public static Vector2 VectorToVectorMaximum(Vector2 origin, Vector2 target, float max_distance)
        {
            // A target strictly inside max_distance is returned as is; otherwise the point is
            // clamped to max_distance along the direction. For coincident points with max_distance
            // 0 the direction is Vector2.One scaled by 0, so origin comes back.
            if (Vector2.Distance(origin, target) < max_distance)
                return target;
            else
            {
                Vector2 dir = GetVectorToVector(origin, target);
                return origin + Vector2.Multiply(dir, max_distance);
            }
        }

        /// <summary>
        /// Rounds a Vector3
        /// </summary>
        public static Vector3 Round(this Vector3 v)
        {
            // Each component is rounded with Math.Round's default half-to-even rule and cast to
            // int, so 2.5 becomes 2.
            return new Vector3((int)Math.Round(v.X), (int)Math.Round(v.Y), (int)Math.Round(v.Z));
        }

        /// <summary>
        /// Rounds a Vector2
        /// </summary>
        public static Vector2 Round(this Vector2 v)
        {
            return new Vector2((int)Math.Round(v.X), (int)Math.Round(v.Y));
        }

        /// <summary>
        /// Rounds a float and returns it as an int
        /// </summary>
        public static int Round(this float f)
        {
            // Math.Round rounds halves to the even neighbour by default, so 2.5 gives 2 and 3.5
            // gives 4.
            return (int)Math.Round(f);
        }

        /// <summary>
        /// Converts a float to a string and automatically rounds it
        /// to 2 decimal points if there are any
        /// </summary>
        public static String ToString(float f)
        {
            // Checks the default text for a period: 1.234 gives "1.23" and 3 gives "3". Under a
            // culture whose decimal separator is a comma no period appears, so the unrounded text
            // is returned.
            if (f.ToString().Contains("."))
                return f.ToString("F2");
            return f.ToString();
        }

        public static bool Contains(Rectangle[] rects, Point point)
        {
            foreach (Rectangle r in rects)
            {
                // True as soon as any rectangle contains the point, and false for an empty array;
                // Rectangle.Contains includes the left and top edges but not the right and bottom
                // ones.
                if (r.Contains(point))
                    return true;
            }
            return false;
        }

        public static bool Contains(Rectangle[] rects, Vector2 point)
        {
            // The vector is rounded with the same half-to-even rule as Round(float) before the
            // test.
            Point p = new Point(Round(point.X), Round(point.Y));
            return uber_Misc.Contains(rects, p);
        }

        public static int Distance(int a, int b)
        {
            // Absolute difference of two ints: Distance(3, 7) and Distance(7, 3) are both 4.
            if (a > b)
                return (a - b);
            else
                return (b - a);
        }

        public static Vector2 RandomPointInCircle(float radius)
        {
            return RandomPointInCircle(Vector2.Zero, radius);
        }

        public static Vector2 RandomPointInCircle(this Vector2 origin, float radius)
        {
            // A zero radius returns origin without drawing any random numbers.
            if (radius == 0)
                return origin;

            // Distance and angle are drawn separately from Globals.RandomFloat, the distance up to
            // radius and the angle up to a full turn.
            float distance = Globals.RandomFloat(radius);
            double angle = Globals.RandomFloat(MathHelper.TwoPi);
            return origin + new Vector2((float)Math.Cos(angle), (float)Math.Sin(angle)) * distance;
        }

        public static Vector2 RandomPointInCircleNotInInnerCircle(Vector2 origin, float innerRadius, float totalRadius)
        {
            // Like RandomPointInCircle, but the distance is drawn between innerRadius and
            // totalRadius, leaving a ring-shaped area around origin.
            float distance = Globals.RandomFloatBetween(innerRadius, totalRadius);
            double angle = Globals.RandomFloat(MathHelper.TwoPi);
            return origin + new Vector2((float)Math.Cos(angle), (float)Math.Sin(angle)) * distance;
        }

        public static Vector2 RandomPointOnCircle(float radius)
        {
            return RandomPointOnCircle(Vector2.Zero, radius);
        }

        public static Vector2 RandomPointOnCircle(Vector2 origin, float radius)
        {
            // The distance is always exactly radius, so the point lies on the rim.
            double angle = Globals.RandomFloat(MathHelper.TwoPi);
            return origin + new Vector2((float)Math.Cos(angle) * radius, (float)Math.Sin(angle) * radius);
        }

        public static void ShuffleList<T>(ref List<T> array)
        {
            // Fisher–Yates style: from the last position down, each element is swapped with the
            // one at an index from RandomIntBetween(0, i), shuffling the list in place; lists of 0
            // or 1 element are left unchanged.
            for (int i = array.Count - 1; i > 0; i--)
            {
                int randomInt = Globals.RandomIntBetween(0, i);
                T t = array[randomInt];
                array[randomInt] = array[i];
                array[i] = t;
            }
        }

        /// <summary>
        /// Returns an index value based on the weights given. For instance, if you have
        /// (x).(25), (y).(50), (z).(25) then the return values would have a 25% chance to be 0 and
        /// 50% chance to be 1 and 25% chance to be 2. The weights don't need to add up to 100, but doing so
        /// will make it easier to track mentally.
        /// This returns an index value, not a weight. So in the above example, if z was chosen, the result would be 2.
        /// </summary>
        public static int RandomWeightedIndex(params float[] weights)
        {
            float total = 0;
            int retVal;
            
            // First pass sums all the weights.
            for (retVal = 0; retVal < weights.Length; retVal++)
            {
                total += weights[retVal];
            }

            // randomValue is drawn up to total, then the second pass walks the running sums and
            // returns the first index whose sum exceeds it. Example: weights 25, 50, 25 and
            // randomValue 60 give sums 25 then 75, so index 1.
            float randomValue = Globals.RandomFloat(total);

            total = 0;
            for (int i = 0; i < weights.Length; i++)
            {
                total += weights[i];
                if (randomValue < total)
                    return i;
            }

            // Reached when no running sum exceeds randomValue, as with an empty weights array; the
            // error is logged and -1 returned, so callers must check the result before indexing
            // with it.
            Globals.ERROR("Unable to find random weighted index");
            return -1;
        }

        /// <summary>
        /// Draws an outline (without the inside colored) of a rectangle, of extensible border width
        /// Should work correctly even when converting between room coords and screen coords
        /// </summary>
        public static void DrawBorderAroundRectangle(this SpriteBatch batch, Rectangle r, Color color, int width = 1)
        {
            // Corners are visited clockwise on screen, and DrawLineWidth thickens each line toward
            // its local +Y side, so the border width falls inside the rectangle on every edge.
            // Example: the top edge at angle 0 thickens downward and the right edge at 90 degrees
            // thickens leftward.
            Vector2 top_left = new Vector2(r.X, r.Y);
            Vector2 top_right = new Vector2(r.X + r.Width, r.Y);
            Vector2 bottom_right = new Vector2(r.X + r.Width, r.Y + r.Height);
            Vector2 bottom_left = new Vector2(r.X, r.Y + r.Height);

            uber_Misc.DrawLineWidth(batch, top_left, top_right, color, width);
            uber_Misc.DrawLineWidth(batch, top_right, bottom_right, color, width);
            uber_Misc.DrawLineWidth(batch, bottom_right, bottom_left, color, width);
            uber_Misc.DrawLineWidth(batch, bottom_left, top_left, color, width);
            
        }

        /// <summary>
        /// Wraps the SpriteBatch.Draw() call with a nicer looking function
        /// </summary>
        public static void DrawLineWidth(this SpriteBatch batch, Vector2 start, Vector2 end, Color color, int width = 2)
        {
            Vector2 edge = start;
            Vector2 edge2 = end;

            // The 1-pixel white texture is scaled to length by width and rotated by the line's
            // angle about its top-left corner, so start is a corner of the drawn strip rather than
            // the middle of its thickness.
            float angle = (float)Math.Atan2(edge2.Y - edge.Y, edge2.X - edge.X);
            float length = Vector2.Distance(edge, edge2);

            //since this code is doubled in the slanted texture case be sure to change it there as well
            batch.Draw(DataLoader.UI_white_pixel, edge, null, color, angle, Vector2.Zero, new Vector2(length, width), SpriteEffects.None, 0);


        }

        /// <summary>
        /// Draws a rectangle texture around the given pixel width 
        /// </summary>
        public static void DrawRectangleTexture(SpriteBatch batch, Rectangle rectangle, Texture2D texture) 
        {
            // half_width is half the texture height, by integer division, and offsets the four
            // lines so they meet at the corners.
            int half_width = (texture.Height / 2);

            //This is correct, but formatted stupidly. Keeping it this way for clarity
            DrawLineWidthTexture(batch, texture, new Vector2(rectangle.X, rectangle.Y + half_width), 
                                     new Vector2(rectangle.X, rectangle.Y + rectangle.Height + half_width));
            DrawLineWidthTexture(batch, texture, new Vector2(rectangle.X + rectangle.Width, rectangle.Y + half_width), 
                                     new Vector2(rectangle.X + rectangle.Width, rectangle.Y + rectangle.Height + half_width));
            DrawLineWidthTexture(batch, texture, new Vector2(rectangle.X - half_width, rectangle.Y), 
                                     new Vector2(rectangle.X + rectangle.Width - half_width, rectangle.Y));
            DrawLineWidthTexture(batch, texture, new Vector2(rectangle.X - half_width, rectangle.Y + rectangle.Height), 
                                     new Vector2(rectangle.X + rectangle.Width - half_width, rectangle.Y + rectangle.Height));
        }
        /// <summary>
        /// Draws a line using the given texture
        /// </summary>
        public static void DrawLineWidthTexture(SpriteBatch batch, Texture2D texture, Vector2 start, Vector2 end)
        {
            Vector2 edge = start;
            Vector2 edge2 = end;

            float angle = (float)Math.Atan2(edge2.Y - edge.Y, edge2.X - edge.X);
            float length = Vector2.Distance(edge, edge2);

            // Shifts the start so the texture's thickness is centred on the line. With a texture 8
            // pixels tall, a horizontal line at angle 0 moves up by 4, and a downward vertical
            // line at angle π/2 moves right by 4, because its rotated thickness extends leftward.
            edge += new Vector2((float)Math.Sin(angle) * (texture.Height / 2), 
                                (float)Math.Sin(angle) * (texture.Height / 2) - (texture.Height / 2));
            // Rounded to whole pixels after the shift.
            edge = uber_Misc.Round(edge);
            batch.Draw(texture, edge, null, Color.White, angle, Vector2.Zero, new Vector2(length, 1), SpriteEffects.None, 0);
            
        }

        /// <summary>
        /// Returns whether a circle at the specified position will collide with a wall
        /// </summary>
        public static bool CollisionCircleWalls(Room room, Vector2 origin, float radius)
        {
            bool collided = false;
            // A temporary circle is created in the room's physics world with no collision
            // category, so the simulation's own contact filtering ignores it; it serves only for
            // the manual overlap tests below.
            Body circle_body = FarseerPhysics.Factories.BodyFactory.CreateCircle(room.screen_source.World, radius, 1);
            circle_body.CollisionCategories = Category.None;
            circle_body.Position = origin;
            List<Body> walls = new List<Body>();
            // Both room edges and door bodies count as walls.
            walls.AddRange(room.edges);
            walls.AddRange(room.doors);
            foreach (Body b in walls)
            {
                if (BodiesCollide(circle_body, b))
                {
                    collided = true;
                    break;
                }
            }
            // The probe body is disposed before returning so it does not stay in the world.
            circle_body.Dispose();
            return collided;
        }

        /// <summary>
        /// Returns whether a rectangle at the specified position will collide with a wall
        /// </summary>
        public static bool CollisionRectangleWalls(Room room, Vector2 topleft, Vector2 bottomright)
        {
            bool collided = false;
            // Farseer's CreateRectangle centres the box on the body position, so the position is
            // the midpoint of the two corners. Example: corners (1, 1) and (3, 5) give a 2 by 4
            // box at (2, 3).
            Body rect_body = FarseerPhysics.Factories.BodyFactory.CreateRectangle(room.screen_source.World, bottomright.X - topleft.X, bottomright.Y - topleft.Y, 1);
            rect_body.CollisionCategories = Category.None;
            rect_body.Position = new Vector2(topleft.X + (bottomright.X - topleft.X) / 2, topleft.Y + (bottomright.Y - topleft.Y) / 2);
            List<Body> walls = new List<Body>();
            walls.AddRange(room.edges);
            walls.AddRange(room.doors);
            foreach (Body b in walls)
            {
                if (BodiesCollide(rect_body, b))
                {
                    collided = true;
                    break;
                }
            }
            rect_body.Dispose();
            return collided;
        }


        /// <summary>
        /// Does a circle detection for a single point of origin. Returns all of the Updatables of
        /// the chosen types within the given area
        /// </summary>
        public static List<Updatable> CollisionCircle(PhysicsGameScreen screen, Vector2 origin, float radius, params UpdatableType[] types)
        {
            List<Updatable> updatables = new List<Updatable>();
            Body circle_body = FarseerPhysics.Factories.BodyFactory.CreateCircle(screen.World, radius, 1);
            circle_body.CollisionCategories = Category.None;
            circle_body.Position = origin;
            // Candidates come from the screen's current room filtered by types; each must have a
            // body, since BodiesCollide reads its fixtures. Results keep the room list's order.
            List<Updatable> list = screen.current_room.GetAllObjects(types);
            foreach (Updatable o in list)
            {
                if (BodiesCollide(circle_body, o.body))
                    updatables.Add(o);
            }
            circle_body.Dispose();
            return updatables;
        }

        /// <summary>
        /// Returns whether body a and b collide with each other
        /// </summary>
        public static bool BodiesCollide(FarseerPhysics.Dynamics.Body a, FarseerPhysics.Dynamics.Body b)
        {
            // Handling for compound objects
            for (int i = 0; i < a.FixtureList.Count; i++)
            {
                // Every fixture pair is tested and the first overlap ends the search; a body with
                // no fixtures never collides.
                for (int j = 0; j < b.FixtureList.Count; j++)
                {
                    if (FixturesCollide(a.FixtureList[i], b.FixtureList[j]))
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns whether fixture a and b collide with each other
        /// </summary>
        public static bool FixturesCollide(FarseerPhysics.Dynamics.Fixture a, FarseerPhysics.Dynamics.Fixture b)
        {
            FarseerPhysics.Common.Transform xf1, xf2;

            // Transforms are built from each body's current position and rotation, so a probe body
            // placed just before the call is tested where it now stands.
            xf1 = new FarseerPhysics.Common.Transform();
            xf2 = new FarseerPhysics.Common.Transform();

            xf1.Set(a.Body.Position, a.Body.Rotation);
            xf2.Set(b.Body.Position, b.Body.Rotation);

            FarseerPhysics.Collision.Manifold myManifold;
            myManifold = new FarseerPhysics.Collision.Manifold();

            FarseerPhysics.Collision.Shapes.Shape s1 = a.Shape;
            FarseerPhysics.Collision.Shapes.Shape s2 = b.Shape;

            // Each supported pair of shape types runs Farseer's matching collision routine, with
            // arguments swapped where the routine takes the edge or polygon first. Pairs not
            // handled here, such as two edges, leave the manifold empty and count as no collision.
            if (s1.ShapeType == FarseerPhysics.Collision.Shapes.ShapeType.Polygon && s2.ShapeType == FarseerPhysics.Collision.Shapes.ShapeType.Polygon)
                FarseerPhysics.Collision.Collision.CollidePolygons(ref myManifold, s1 as FarseerPhysics.Collision.Shapes.PolygonShape, ref xf1, s2 as FarseerPhysics.Collision.Shapes.PolygonShape, ref xf2);

            if (s1.ShapeType == FarseerPhysics.Collision.Shapes.ShapeType.Circle && s2.ShapeType == FarseerPhysics.Collision.Shapes.ShapeType.Circle)
                FarseerPhysics.Collision.Collision.CollideCircles(ref myManifold, s1 as FarseerPhysics.Collision.Shapes.CircleShape, ref xf1, s2 as FarseerPhysics.Collision.Shapes.CircleShape, ref xf2);

            if (s1.ShapeType == FarseerPhysics.Collision.Shapes.ShapeType.Polygon && s2.ShapeType == FarseerPhysics.Collision.Shapes.ShapeType.Edge)
                FarseerPhysics.Collision.Collision.CollideEdgeAndPolygon(ref myManifold, s2 as FarseerPhysics.Collision.Shapes.EdgeShape, ref xf2, s1 as FarseerPhysics.Collision.Shapes.PolygonShape, ref xf1);

            if (s1.ShapeType == FarseerPhysics.Collision.Shapes.ShapeType.Edge && s2.ShapeType == FarseerPhysics.Collision.Shapes.ShapeType.Polygon)
                FarseerPhysics.Collision.Collision.CollideEdgeAndPolygon(ref myManifold, s1 as FarseerPhysics.Collision.Shapes.EdgeShape, ref xf1, s2 as FarseerPhysics.Collision.Shapes.PolygonShape, ref xf2);

            if (s1.ShapeType == FarseerPhysics.Collision.Shapes.ShapeType.Polygon && s2.ShapeType == FarseerPhysics.Collision.Shapes.ShapeType.Circle)
                FarseerPhysics.Collision.Collision.CollidePolygonAndCircle(ref myManifold, s1 as FarseerPhysics.Collision.Shapes.PolygonShape, ref xf1, s2 as FarseerPhysics.Collision.Shapes.CircleShape, ref xf2);

            if (s1.ShapeType == FarseerPhysics.Collision.Shapes.ShapeType.Circle && s2.ShapeType == FarseerPhysics.Collision.Shapes.ShapeType.Polygon)
                FarseerPhysics.Collision.Collision.CollidePolygonAndCircle(ref myManifold, s2 as FarseerPhysics.Collision.Shapes.PolygonShape, ref xf2, s1 as FarseerPhysics.Collision.Shapes.CircleShape, ref xf1);

            if (s1.ShapeType == FarseerPhysics.Collision.Shapes.ShapeType.Edge && s2.ShapeType == FarseerPhysics.Collision.Shapes.ShapeType.Circle)
                FarseerPhysics.Collision.Collision.CollideEdgeAndCircle(ref myManifold, s1 as FarseerPhysics.Collision.Shapes.EdgeShape, ref xf1, s2 as FarseerPhysics.Collision.Shapes.CircleShape, ref xf2);

            if (s1.ShapeType == FarseerPhysics.Collision.Shapes.ShapeType.Circle && s2.ShapeType == FarseerPhysics.Collision.Shapes.ShapeType.Edge)
                FarseerPhysics.Collision.Collision.CollideEdgeAndCircle(ref myManifold, s2 as FarseerPhysics.Collision.Shapes.EdgeShape, ref xf2, s1 as FarseerPhysics.Collision.Shapes.CircleShape, ref xf1);

            // Any contact point in the manifold counts as a collision.
            if (myManifold.PointCount > 0)
                return true;
            return false;
        }

        public static void PerfStart()
        {
            // Stores the shared start time read by PerfEnd and PerfEndGet().
            _performance_time = DateTime.UtcNow;
        }

        public static void PerfEnd()
        {
            // Logs the seconds elapsed since the last PerfStart through Globals.DEBUG, without
            // resetting the start time.
            Globals.DEBUG("Performance: " + (DateTime.UtcNow - _performance_time).TotalSeconds.ToString());
        }

        public static double PerfEndGet()
        {
            return (DateTime.UtcNow - _performance_time).TotalSeconds;
        }

        public static double PerfEndGet(DateTime time)
        {
            // Measures from a timestamp the caller holds, independent of the shared one, so these
            // timings can overlap.
            return (DateTime.UtcNow - time).TotalSeconds;
        }

        public static double _performance_update = 0;
        public static double _performance_draw = 0;
        public static double _performance_physics = 0;

        /// <summary>
        /// Finds the Updatable in the list that is closest to the given point.
        /// This point doesn't have to be for an object in the list
        /// </summary>
        public static Updatable FindNearest(Vector2 origin, List<Updatable> potentials)
        {
            // An empty list gives null. Unlike FindNearestUpdatable, bodies are not checked, so
            // every entry must have a body.
            if (potentials.Count == 0)
                return null;

            Updatable ret = potentials[0];
            float distance = Vector2.Distance(origin, potentials[0].body.Position);

            for (int i = 1; i < potentials.Count; i++)
            {
                float new_distance = Vector2.Distance(origin, potentials[i].body.Position);
                // Strict comparison keeps the earlier entry when two are equally far.
                if (distance > new_distance)
                {
                    distance = new_distance;
                    ret = potentials[i];
                }
            }

            return ret;
        }
    }
}
