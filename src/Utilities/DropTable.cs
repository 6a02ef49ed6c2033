using System.Collections.Generic;
using System.Linq;
using System.Text;
using Rune = Runers.Objects.Rune;
using Runers.Objects;
using Runers.ScreenSystem;
using UberLibrary;
using Microsoft.Xna.Framework;

namespace Runers.Utilities
{
    /// <summary>
    /// Parallel lists: entry i is weights[i], functions[i] and data[i]. The three lists must stay
    /// the same length.
    /// </summary>
    public class DropTable
    {
        public List<DropFunction> functions;
        public List<float> weights;
        public List<object> data;

        public DropTable()
        {
            functions = new List<DropFunction>();
            weights = new List<float>();
            data = new List<object>();
        }

        public void AddEntry(float weight, DropFunction func)
        {
            AddEntry(weight, func, null);
        }

        public void AddEntry(float weight, DropFunction func, object datam)
        {
            weights.Add(weight);
            functions.Add(func);
            data.Add(datam);
        }

        /// <summary>
        /// Returns the spawned object.
        /// </summary>
        public delegate object DropFunction(PhysicsGameScreen source, Vector2 position, object data);

        #region Drop Functions

        /// <summary>
        /// Drops a healthpack.
        /// </summary>
        /// <param name="source">The calling object's source.</param>
        /// <param name="position">The position.</param>
        /// <param name="data">Ignored.</param>
        /// <returns></returns>
        public static object DropHealthpack(PhysicsGameScreen source, Vector2 position, object data)
        {
            Healthpack dropped = new Healthpack(source, -1);
            dropped.CreatePhysicalObject();
            dropped.body.Position = position;

            source.objects.Add(dropped);

            return dropped;
        }

        /// <summary>
        /// Drops a combiner pickup.
        /// </summary>
        /// <param name="source">The calling object's source.</param>
        /// <param name="position">The position.</param>
        /// <param name="data">A param representing how many mods to give... (0 = 2 ranks of 1, 1 = 2 ranks of 2)</param>
        /// <returns></returns>
        public static object DropCombiner(PhysicsGameScreen source, Vector2 position, object data)
        {
            CombinerPickup dropped = null;

            // On level 3 and below, data is ignored and the pickup always uses value 2.
            if (Globals.current_level <= 3)
            {
                dropped = new CombinerPickup(source, 2, -1);
            }
            else
            {
                // data must be a boxed int here, or the cast throws.
                dropped = new CombinerPickup(source, (int)data, -1);
            }

            // With a null source, the item is created but not placed into the world.
            if (source != null)
            {
                dropped.CreatePhysicalObject();
                dropped.body.Position = position;

                source.objects.Add(dropped);
            }

            return dropped;
        }

        /// <summary>
        /// Drops a rune with mods.
        /// </summary>
        /// <param name="source">The calling object's source.</param>
        /// <param name="position">The position.</param>
        /// <param name="data">A value representing how many random mods to add.</param>
        /// <returns></returns>
        public static object DropRune(PhysicsGameScreen source, Vector2 position, object data)
        {
            // Get the data
            RuneDropperData d_data;

            // With null data, you get 0 mods and a random rune type.
            if (data == null)
            {
                d_data = new RuneDropperData();
            }
            else
            {
                d_data = (RuneDropperData)data;
            }

            // Create it
            Rune dropped = new Rune(source, -1);

            // Add mods
            List<RuneMod> mods = RuneModLibrary.SelectMods(Globals.current_level,
                RoomController.MyPlayer() != null && RoomController.MyPlayer().player_race.type == PlayerRace.Wisp ? 2 : d_data.mod_number);

            for (int i = 0; i < mods.Count; i++)
            {
                dropped.mods.Add(mods[i]);
            }

            // Ready the creation of a type..
            if (d_data.specific_rune == Enums.Runes.none)
            {
                dropped.rune = Rune.GetRandomType();
            }
            else
            {
                dropped.rune = d_data.specific_rune;
            }

            if (source != null)
            {
                dropped.CreatePhysicalObject();
                dropped.body.Position = position;

                source.objects.Add(dropped);
            }

            return dropped;
        }

        /// <summary>
        /// The master drop method object.
        /// </summary>
        /// <param name="source">The screen source.</param>
        /// <param name="position">The position.</param>
        /// <param name="table">The drop table to select from.</param>
        /// <returns></returns>
        public static int DropItem(PhysicsGameScreen source, Vector2 position, DropTable table)
        {
            if (table == null)
            {
                return -1;
            }

            // Get the total weights
            float weights = 0;
            table.weights.ForEach(w => weights += w);

            // If there are less than 100, add in a failure
            if (weights < 100)
            {
                table.AddEntry(100 - weights, null);
            }

            // Now select a random value...
            int result = 0;
            float totals = 0;

            for (int i = 0; i < table.weights.Count; i++)
            {
                totals += table.weights[i];
            }

            // Assumes RandomFloat returns a value in [0, totals). With weights 30, 20 and 50, a
            // roll of 42 lands at index 1.
            float current = Globals.RandomFloat(totals);
            totals = 0;

            for (int i = 0; i < table.weights.Count; i++)
            {
                totals += table.weights[i];
                if(current < totals)
                {
                    result = i;
                    break;
                }

            }

            // Now, based on that value, call the respective function

            if (table.functions.Count == 0 || table.functions[result] == null)
            {
                // No function to call...
                return -1;
            }

            // With a null source the index is still returned, but nothing is called.
            if(source != null)
            {
                table.functions[result](source, position, table.data[result]);
            }
            
            return result;

        }


        #endregion
    }

    public class RuneDropperData
    {
        public Enums.Runes specific_rune = Enums.Runes.none;
        public int mod_number = 0;

        public RuneDropperData()
        {
            this.specific_rune = Enums.Runes.none;
            this.mod_number = 0;
        }

        /// <summary>
        /// Leaves specific_rune at none, so the rune type is random.
        /// </summary>
        public RuneDropperData(int num_mods)
        {
            this.mod_number = num_mods;
        }

        public RuneDropperData(Enums.Runes specific_rune_type)
        {
            this.specific_rune = specific_rune_type;
        }

        public RuneDropperData(Enums.Runes specific_rune_type, int num_mods)
        {
            this.specific_rune = specific_rune_type;
            this.mod_number = num_mods;
        }
    }
}
