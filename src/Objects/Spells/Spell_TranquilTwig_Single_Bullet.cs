/*
 * Implements one twig that orbits a guide bullet at radius 2, emitting trail particles and drawing
 * its own sprite. Each update advances its angle and places the body on the circle around the
 * guide's body. It then sets the direction to point from the spell's owner out through the twig.
 * The twig dies as soon as its own body, the owner or the guide's body is gone.
 */
using System;

using UberLibrary;
using Runers.ScreenSystem;
using Runers.Objects.Buffs;
using Runers.Utilities;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using Krypton.Lights;

using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Factories;

namespace Runers.Objects.Spells
{
    class Spell_TranquilTwig_Single_Bullet : Bullet
    {
        float current_angle = 0f;
        float current_radius = 2f;
        Spell_TranquilTwig_Single_GuideBullet host = null;

        FarseerPhysics.SamplesFramework.Sprite sprite;
        float rotation = 0f;

        /// <summary>
        /// Lets the particle_trail2 burst fire once, on the first orbiting update.
        /// </summary>
        bool first = true;

        public Spell_TranquilTwig_Single_Bullet(Spell source, Spell_TranquilTwig_Single_GuideBullet origin, float starting_angle,
            int unique_id_override, SpellCastData cast_data)
            : base(379, unique_id_override, source, cast_data)
        {
            CreateStandardBody(Category.Cat3);
            // The twig starts on the guide's center, and the first orbiting update moves it out
            // onto the circle.
            body.Position = origin.body.Position;

            sprite = new FarseerPhysics.SamplesFramework.Sprite(screen_source.ScreenManager.Content.Load<Texture2D>("SpellSprites/tranquil_twig"));

            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);

            current_angle = starting_angle;
            host = origin;

            use_particle_trail = false;
        }

        public override void Update(RunersTime time)
        {
            base.Update(time);

            rotation -= 0.06f;

            if (body != null && spell_source.owner != null && host.body != null)
            {
                // The orbit advances only while speed is positive; otherwise the twig holds its
                // place but still emits its trail.
                if (current_bullet_speed > 0)
                {
                    // At 0.06 radians per update, one full circle takes about 105 updates (2π /
                    // 0.06).
                    current_angle += 0.06f;

                    // The position is set directly on each update instead of being driven by
                    // forces.
                    this.body.Position = host.body.Position + new Vector2(((float)Math.Cos((double)current_angle)) * current_radius,
                        ((float)Math.Sin((double)current_angle) * current_radius));

                    direction = uber_Misc.GetVectorToVector(spell_source.owner.body.Position, this.body.Position);

                    if (first)
                    {
                        first = false;
                        screen_source.TriggerPEMParticle(spell_source.particle_trail2, MyPositionInPixels);
                    }
                }

                screen_source.TriggerPEMParticle(spell_source.particle_trail, MyPositionInPixels, visual_scale);
            }
            else
            {
                Die(true);
            }
        }

        public override void Draw(RunersTime time)
        {
            base.Draw(time);

            if (body != null)
            {
                screen_source.ScreenManager.SpriteBatch.Begin(SpriteSortMode.Deferred, null, null, null, null, null,
                    Resolution.getTransformationMatrix(screen_source.Camera.View));

                screen_source.ScreenManager.SpriteBatch.Draw(sprite.Texture, MyPositionInPixels, null, Color.White,
                    body.Rotation, sprite.Origin, 1.0f, SpriteEffects.None, 0);

                screen_source.ScreenManager.SpriteBatch.End();
            }
        }
    }
}
