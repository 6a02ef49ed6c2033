/*
 * Implements a challenge bullet with data id 389 that flies along a wavy helix path. It starts 0.9
 * units off the start position, shifted by a rotation, and queues 300 path points whose side
 * offset swings with a cosine while the other axis steadily decreases.
 */
using System;
using Microsoft.Xna.Framework;
using Runers.ScreenSystem;
using Runers.Utilities;
using Krypton;
using Krypton.Lights;
using FarseerPhysics.Collision;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using Microsoft.Xna.Framework.Media;
using ProjectMercury.Emitters;
using UberLibrary;
using Microsoft.Xna.Framework.Graphics;
using ProjectMercury;
using ProjectMercury.Renderers;
using Microsoft.Xna.Framework.Input;
using FarseerPhysics.Common;
namespace Runers.Objects.Spells
{
    class Challenge_Hallway_Helix_Spell_Bullet : Bullet
    {
        public Challenge_Hallway_Helix_Spell_Bullet(Spell source, float direction_radians, Vector2 startPosition, int unique_id_override, SpellCastData cast_data)
            : base(389, unique_id_override, source, cast_data)
        {
            CreateStandardBody(Category.Cat3);
            SetDirectionRotationStandard(direction_radians);

            float distance = .9f;
            // The start is first pushed 0.9 along the firing direction and then rotated by -90
            // about startPosition. It therefore stays 0.9 from startPosition but is turned away
            // from straight ahead.
            body.Position = uber_Misc.RotateAboutOrigin(startPosition + distance * direction, startPosition, -90);
            LoadLight(screen_source, screen_source.mLightTexture, 13, Color.LightBlue, 1.0f, 1.3f, ShadowType.Illuminated, true, true);
            for (int i = 0; i < 300; i++)
            {
                // For point i, x = 0.9 - 0.9·cos(i·π/10) and y = -2i/7. At i = 0 this gives (0,
                // 0). At i = 10 it gives (1.8, about -2.86). At i = 20 x is back to 0, so x swings
                // between 0 and 1.8 every 20 points while y keeps falling.
                AddPathPoint((float)Math.Cos(((float)i / 10) * Math.PI) * -distance + distance, -(float)i / 7 * 2, 1);
            }


        }
    }
}
