using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;

namespace Runers.Utilities
{
    /// <summary>
    /// Holds all the tilesets.
    /// </summary>
    public partial class TilesetLibrary
    {
        static public List<Tileset> tilesets;

        static public Tileset GetRandomTileset(int level)
        {
            // Find the tilesets for this level
            List<Tileset> ts = tilesets.FindAll(delegate(Tileset t)
            {
                return (t.level_min <= level && t.level_max >= level);
            });

            // No tileset covers this level: report it and fall back to the first one rather than
            // return null.
            if (ts.Count <= 0)
            { 
                Globals.ERROR("Unable to find random tileset for level " + level.ToString());
                return tilesets[0];
            }

            return ts[Globals.RandomInt(ts.Count)];
        }

        static public Tileset GetSpecificTileset(Enums.Tilesets tileset)
        {
            Array a = Enum.GetValues(typeof(Enums.Tilesets));

            for (int i = 0; i < a.Length; i++)
            {
                // Flag test: the first value whose bits include all of the requested ones matches,
                // so a combined flag returns its lowest-indexed member.
                if (((Enums.Tilesets)a.GetValue(i) & tileset) == tileset)
                {
                    // Enum values and the list share one order, with the first enum value ('None')
                    // having no tileset, so enum index i maps to tileset i - 1.
                    return tilesets[i - 1]; /* Rememmer: -1 because we don't count 'None' */
                }
            }

            return tilesets[0]; /* Should never happen */
        }

        /// <summary>
        /// Return a random 16x16 destructible rectanglefrom the current tileset
        /// </summary>
        /// <returns>A rectangle from the tileset. Unity = 32x32 = XNA = 16x16</returns>
        static public Rectangle GetRandomDestructible16(Tileset t)
        {
            if (t.destructible_16_list != null && t.destructible_16_list.Count > 0)
            {
                Tileset.Tileset_Definition d = t.destructible_16_list[Globals.RandomInt(t.destructible_16_list.Count)];

                // Definitions are in 16-pixel tile units, e.g. X=2, Width=3 gives x=32, width=48.
                return new Rectangle(d.X * 16, d.Y * 16, d.Width * 16, d.Height * 16);
            }

            // Empty rectangle when the tileset has no destructibles.
            return Rectangle.Empty;
        }
    }
}
