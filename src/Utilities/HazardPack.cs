/*
 * Plain data record that ties a buff-placer hazard to a difficulty, level range and allowed
 * tilesets; unlike DestructiblePack it has no weight.
 */
using FarseerPhysics.SamplesFramework;
using static Runers.Utilities.Enums;
using Microsoft.Xna.Framework;
using System.Xml.Serialization;

namespace Runers.Utilities
{
    public class HazardPack
    {
        public MasterBuffPlacerList hazard;
        public int difficulty;
        public Point level_range;
        public Tilesets available_tilesets;

        public HazardPack()
        {
        }
    }
}
