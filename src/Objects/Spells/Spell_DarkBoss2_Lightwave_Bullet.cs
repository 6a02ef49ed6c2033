/*
 * Fires a bullet along a preset wavy path. The constructor builds a Cat11 body at the origin, aims
 * it, plays the spell's fire sound, adds a white light and appends 100 path points. Collisions go
 * to CollisionEventSoundOnHit.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Runers.ScreenSystem;
using Runers.Utilities;
using System;
using UberLibrary;
using Runers.Objects.Buffs;

using FarseerPhysics.Dynamics;
using FarseerPhysics;
using FarseerPhysics.Factories;
using Microsoft.Xna.Framework.Content;
using Krypton.Lights;

namespace Runers.Objects.Spells
{
    class Spell_DarkBoss2_Lightwave_Bullet : Bullet
    {
        public Spell_DarkBoss2_Lightwave_Bullet(Spell source, Vector2 origin, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base(360, unique_id_override, source, cast_data)
        {

            CreateStandardBody(Category.Cat11);
            body.Position = origin;

            SetDirectionRotationStandard(direction_radians);

            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);

            LoadLight(screen_source, screen_source.mLightTexture, 20, Color.White, 5f, 3, ShadowType.Illuminated, true, true);

            apply_force_when_finalized = true;

            // The first 10 points ease the first coordinate from 0 (i = 0: -cos 0 + 1) to about
            // 1.95 (i = 9), while the second falls by 2/7 per point.
            for (int i = 0; i < 10; i++)
            {
                AddPathPoint((float)Math.Cos(((float)i / 10) * (Math.PI)) * -1 + 1, (-((float)i / 7)) * 2, 1f);
            }

            // From i = 10 the first coordinate is 2·sin(iπ/10 − π/2) = −2·cos(iπ/10): 2 at i = 10,
            // −2 at i = 20 and 2 again at i = 30, a 20-point period that continues from where the
            // easing stopped; the second coordinate keeps falling to about −28.3 at i = 99.
            for (int i = 10; i < 100; i++)
            {
                AddPathPoint((float)Math.Sin(((float)i / 10) * (Math.PI) - MathHelper.PiOver2) * 2, (-((float)i / 7)) * 2, 1f);
            }
        }

        public override bool CollisionEvent(Fixture a, Fixture b, FarseerPhysics.Dynamics.Contacts.Contact c)
        {
            return CollisionEventSoundOnHit(a, b, c);
        }
    }
}
