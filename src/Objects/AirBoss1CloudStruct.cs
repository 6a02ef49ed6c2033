/*
 * Holds one cloud buff placer together with a target position that starts at Vector2.Zero until it
 * is assigned.
 */
using Runers.Objects.Spells;
using Microsoft.Xna.Framework;
using Runers.Utilities;
using UberLibrary;
using Runers.ScreenSystem;
using Runers.Framework;


namespace Runers.Objects
{
    class AirBoss1CloudStruct
    {
        public Spell_AirBoss1_Clouds_BuffPlacer cloud;
        public Vector2 target = Vector2.Zero;
    }
}
