using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Media;
using FarseerPhysics;
using FarseerPhysics.Dynamics;

namespace Runers.Utilities
{
    /// <summary>
    /// A trait, be it from a sub-level, or rune mix, primarily handled by PlayerData
    /// </summary>
    public class RunersTrait
    {
        public string title;
        public string description;
        public string lore;
        public Texture2D icon;
        public Enums.MasterTraitList type;
        public CreateInstanceFunc func_create_instance;
        /// <summary>
        /// At least one trait must stay enabled for the demo.
        /// </summary>
        public bool demo_enabled; // Rather or not the trait is usable in the demo (if all of them happen to be disabled we could have a bit of an issue. Keep track of it!) 
    }
}
