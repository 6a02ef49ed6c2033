/*
 * Fires a lit bullet from a given start point along a precomputed path: a half-cosine sweep for 10
 * points, then a sine wave of amplitude 2 for 990 more. Hits go through the shared hit-sound
 * routine.
 */
using System;
using FarseerPhysics.Dynamics.Contacts;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using Runers.Utilities;

namespace Runers.Objects.Spells
{
    class Challenge_Hallway_Lightwave_Spell_Bullet : Bullet
    {
        public Challenge_Hallway_Lightwave_Spell_Bullet(Spell source, float direction_radians, int unique_id_override, SpellCastData cast_data, Vector2 startPosition)
            : base(387, unique_id_override, source, cast_data)
        {
            CreateStandardBody(FarseerPhysics.Dynamics.Category.Cat11);
            body.Position = startPosition;
            SetDirectionRotationStandard(direction_radians);
            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);
            LoadLight(screen_source, screen_source.mLightTexture, 20, Color.White, 5, 3, Krypton.Lights.ShadowType.Illuminated);
            apply_force_when_finalized = true;
            for (int i = 0; i < 10; i++)
            {
                // For i = 0 to 9, x = 1 − cos(iπ/10) rises from 0 to about 1.95 while y drops 2/7
                // per point, e.g. i = 7 gives x ≈ 1.59, y = −2.
                AddPathPoint((float)Math.Cos(i / 10f * Math.PI) * -1 + 1, -(i) / 7f * 2, 1);
            }


            for (int i = 10; i < 1000; i++)
            {
                // x = 2·sin(iπ/10 − π/2) is −2·cos(iπ/10): it starts at 2 for i = 10, joining the
                // first curve, then swings between −2 and 2 every 20 points. By i = 999, y is
                // about −285.
                AddPathPoint((float)Math.Sin(i / 10f * Math.PI - MathHelper.PiOver2) * 2, -(i)/7f * 2, 1);
            }

        }

        public override bool CollisionEvent(FarseerPhysics.Dynamics.Fixture a, FarseerPhysics.Dynamics.Fixture b, FarseerPhysics.Dynamics.Contacts.Contact c)
        {
            return CollisionEventSoundOnHit(a, b, c);
        }
    }
}
