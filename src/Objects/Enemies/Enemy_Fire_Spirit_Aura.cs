/*
 * Declares a standalone class with only an empty parameterless constructor and no state or
 * behavior; unlike Enemy_MasterEarthMage, it does not derive from Enemy.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Runers.ScreenSystem;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Factories;
using FarseerPhysics.Common;
using Runers.Objects.Spells;
using Runers.Utilities;
using UberLibrary;
using FarseerPhysics.Common.Decomposition;

namespace Runers.Objects.Enemies
{
    class Enemy_Fire_Spirit_Aura
    {
        public Enemy_Fire_Spirit_Aura()
        {
        }
    }
}
