/*
 * Spawns a pink-lit fire bullet for the Hallway Helix challenge that follows a precomputed wavy
 * path instead of being pushed by a force. The constructor moves the start point 0.9 along the
 * aim, rotated about the start point, and fills in 300 path points. Each update, after the base
 * step, emits a trail particle at the bullet while its body exists.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Runers.ScreenSystem;
using Runers.Utilities;
using UberLibrary;

namespace Runers.Objects.Spells
{
    class Challenge_Hallway_Helix_Spell_FireBullet : Bullet
    {

        public Challenge_Hallway_Helix_Spell_FireBullet(Spell source, float direction_radians, Vector2 startPosition, int unique_id_override, SpellCastData cast_data) :
            base(390, unique_id_override, source, cast_data)
        {
            CreateStandardBody(FarseerPhysics.Dynamics.Category.Cat3);
            SetDirectionRotationStandard(direction_radians);
            float radius = 0.9f;
            body.Position = uber_Misc.RotateAboutOrigin(startPosition + radius * direction, startPosition, 90f);
            LoadLight(screen_source, screen_source.mLightTexture, 13f, Color.LightPink, 1.0f, 1.3f, Krypton.Lights.ShadowType.Illuminated, true, true);
            for (int i = 0; i < 300; i++)
            {
                // Each point's x follows a cosine between 0 and -1.8 that repeats every 20 points,
                // while y falls by 2/7 per point. For example, i=0 gives (0, 0), i=5 gives (-0.9,
                // about -1.43) and i=10 gives (-1.8, about -2.86).
                AddPathPoint((float)Math.Cos(((float)i)/10f * Math.PI) * radius - radius, -((float)i) / 7f * 2f, 1);
            }
            // The built-in trail is off because Update emits particle_trail2 itself.
            use_particle_trail = false;
        }

        public override void Update(RunersTime time)
        {
            base.Update(time);
            if (this.body != null)
            {
                this.screen_source.TriggerPEMParticle(spell_source.particle_trail2, MyPositionInPixels, visual_scale);
            }
        }
    }
}
