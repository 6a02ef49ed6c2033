/*
 * Runs timed callbacks as an updatable object. Each entry pairs a ScriptFunction with a time in
 * seconds and an optional data object. Update calls the entries once their time has passed since
 * the script first updated. Entries are ordered by time through ScriptSortFunction, and the script
 * flags itself for removal once its list is empty.
 */
using System;
using System.Collections.Generic;
using Runers.ScreenSystem;
using Microsoft.Xna.Framework;
using Runers.Objects;

namespace Runers.Utilities
{
    public class Script : Updatable
    {
        public List<ScriptStructure> functions;
        public TimeSpan script_start_time = TimeSpan.Zero;
        /// <summary>
        /// Sorts the list in place before reading, so the last entry holds the largest time; the
        /// list must hold at least one entry or the index is out of range.
        /// </summary>
        public float EndTime
        {
            get
            {
                functions.Sort(ScriptSortFunction);
                return functions[functions.Count - 1].time;
            }
        }

        public Script()
        {
            functions = new List<ScriptStructure>();
            updatable_type = UpdatableType.Script;
        }
        public Script(PhysicsGameScreen screen)
        {
            functions = new List<ScriptStructure>();
            updatable_type = UpdatableType.Script;
            screen.objects.Add(this);
        }

        /// <summary>
        /// Without sort the new entry stays at the end, and because Update checks only the first
        /// entry, an earlier-timed entry can wait behind it until Sort is called.
        /// </summary>
        public void AddFunction(ScriptFunction func,float time_arg,object data_arg=null,bool sort=false)
        {
            ScriptStructure ss = new ScriptStructure();
            ss.function = func;
            ss.time = time_arg;
            ss.data = data_arg;

            functions.Add(ss);

            if(sort)
            functions.Sort(ScriptSortFunction);
        }

        /// <summary>
        /// Adds offset_seconds to every entry timed at or after time_arg before adding the new one;
        /// with time_arg 5 and offset 2, an entry at 5 moves to 7 and the new entry runs at 5.
        /// </summary>
        public void InsertFunction(ScriptFunction func, float time_arg, object data_arg = null,int offset_seconds=0)
        {

            functions.Sort(ScriptSortFunction);
            functions.FindAll(funcs => funcs.time >= time_arg).ForEach(f => f.time += offset_seconds);

            ScriptStructure ss = new ScriptStructure();
            ss.function = func;
            ss.time = time_arg;
            ss.data = data_arg;

            functions.Add(ss);
            functions.Sort(ScriptSortFunction);
        }
        /// <summary>
        /// Does the same shift as InsertFunction without adding an entry, which leaves a gap of
        /// offset_seconds starting at time_arg.
        /// </summary>
        public void InsertTime(float time_arg,int offset_seconds)
        {
            functions.Sort(ScriptSortFunction);
            functions.FindAll(funcs => funcs.time >= time_arg).ForEach(f => f.time += offset_seconds);
        }

        /// <summary>
        /// Puts the queued functions in time order, for entries added out of order.
        /// </summary>
        public void Sort()
        {
            functions.Sort(ScriptSortFunction);
        }

        private static int ScriptSortFunction(ScriptStructure x, ScriptStructure y)
        {

            if (x.time < y.time)
                return -1;
            else if (x.time > y.time)
                return 1;
            else
                return 0;
        }

        public override void Update(RunersTime time)
        {
            // A zero start time marks a script that has not run yet, so the first Update sets the
            // point that entry times are measured from.
            if (script_start_time == TimeSpan.Zero)
            {
                script_start_time = time.gameTime;
            }

            while (functions.Count > 0 && UberLibrary.uber_Misc.has_time_expired(functions[0].time, script_start_time, time))
            {
                functions[0].function(time, functions[0].data);
                functions.RemoveAt(0);
            }
            if(functions.Count==0)remove_me = true;
        }

        public static void CallIn(PhysicsGameScreen screen, float call_in_seconds, ScriptFunction func, object data = null)
        {
            Script s = new Script();
            s.AddFunction(func, call_in_seconds, data);

            screen.objects.Add(s);
        }
    }
}
