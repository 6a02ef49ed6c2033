/*
 * A twig bullet that circles a Tranquil Twigs guide bullet at radius 2. While its speed is
 * positive, each update advances it 0.06 rad around the guide and recomputes its direction from
 * the owner's position and its own. It triggers particle_trail2 once on its first step and
 * particle_trail on every update, and it dies as soon as its body, the owner or the guide's body
 * is gone. Draw renders its twig sprite in its own SpriteBatch pass using the camera's view
 * transform.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using UberLibrary;
using FarseerPhysics;
using FarseerPhysics.Common;
using FarseerPhysics.Collision;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Factories;
using FarseerPhysics.SamplesFramework;
using Runers.Utilities;
using Runers.Objects.Buffs;

namespace Runers.Objects.Spells
{
    class Spell_TranquilTwigs_Bullet : Bullet
    {
        float current_angle;
        /// <summary>
        /// Orbit radius around the host body, in the same units as body positions.
        /// </summary>
        float current_radius = 2F;

        Spell_TranquilTwigs_GuideBullet host;

        Sprite sprite;
        /// <summary>
        /// True until the first orbit step, so particle_trail2 fires only once.
        /// </summary>
        bool first = true;

        public Spell_TranquilTwigs_Bullet(Spell source, Spell_TranquilTwigs_GuideBullet origin, float starting_angle, int unique_id_override,
            SpellCastData cast_data)
            : base(213, unique_id_override, source, cast_data)
        {
            CreateStandardBody(Category.Cat3);
            body.Position = origin.body.Position;

            sprite = new Sprite(screen_source.ScreenManager.Content.Load<Texture2D>("SpellSprites/tranquil_twig"));

            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);

            current_angle = starting_angle;

            host = origin;
            // The base trail is switched off because Update emits particle_trail itself.
            use_particle_trail = false;
        }
        public override float GetCurrentBulletDamage()
        {
            return GetComponent(spell_source, 0) * spell_cast_data.base_damage_modifier;
        }
        public override void Update(RunersTime time)
        {
            base.Update(time);

            if (body != null)
            {
                // The twig survives only while both the caster and the guide bullet still have a
                // body. Otherwise control falls through to Die.
                if (spell_source.owner != null && host.body != null)
                {
                    // At zero speed the twig holds its place on the orbit but still emits its
                    // trail.
                    if (current_bullet_speed > 0)
                    {
                        // At 0.06 rad per update, a full circle takes about 105 updates (2π /
                        // 0.06).
                        current_angle += .06F;
                        // Example: an angle of 0 with radius 2 puts the twig 2 units along +X from
                        // the host.
                        body.Position = host.body.Position + new Vector2((float)Math.Cos(current_angle) * current_radius, (float)Math.Sin(current_angle) * current_radius);
                        direction = uber_Misc.GetVectorToVector(spell_source.owner.body.Position, body.Position);

                        if (first)
                        {
                            first = false;
                            screen_source.TriggerPEMParticle(spell_source.particle_trail2, MyPositionInPixels);
                        }
                    }
                    screen_source.TriggerPEMParticle(spell_source.particle_trail, MyPositionInPixels, visual_scale);
                    // Returning here skips the Die call below. Only the missing-body cases reach
                    // it.
                    return;
                }
            }
            Die();
        }
        public override void Draw(RunersTime time)
        {
            if (body != null)
            {
                // A separate Begin and End with the camera's view matrix draws the sprite at its
                // world pixel position.
                screen_source.ScreenManager.SpriteBatch.Begin(SpriteSortMode.Deferred,
                                        null, null, null, null, null,
                                        Resolution.getTransformationMatrix(screen_source.Camera.View));

                // The sprite turns with the body and is drawn at scale 1 around the sprite's
                // origin.
                screen_source.ScreenManager.SpriteBatch.Draw(sprite.Texture, MyPositionInPixels, null, Color.White, body.Rotation, sprite.Origin, 1, SpriteEffects.None, 0);

                screen_source.ScreenManager.SpriteBatch.End();
            }
        }
    }
}
