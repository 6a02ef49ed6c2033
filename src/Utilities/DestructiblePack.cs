/*
 * Plain data record that ties a destructible entry to a difficulty, level range, allowed tilesets
 * and weight; it has a public parameterless constructor, which XmlSerializer requires.
 */
using FarseerPhysics.SamplesFramework;
using static Runers.Utilities.Enums;
using Microsoft.Xna.Framework;
using System.Xml.Serialization;

namespace Runers.Utilities
{
    public class DestructiblePack
    {
        public MasterDestructibleList destructible;
        public int difficulty;
        public Point level_range;
        public Tilesets available_tilesets;
        public float weight;

        public DestructiblePack()
        {
            
        }
    }
}
