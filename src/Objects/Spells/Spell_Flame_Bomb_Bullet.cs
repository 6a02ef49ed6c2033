/*
 * The constructor builds a sensor-category body, plays the fire sound, decides whether the throw
 * gets force, and adds a random spin and an orange light. Collisions defer to the standard victim
 * and wall checks. Die spawns the four beam bullets once and then drops the body, and Draw renders
 * the sprite only while the body lives.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using Krypton.Lights;
using Runers.Utilities;

namespace Runers.Objects.Spells
{
    /// <summary>
    /// Rolling flame bomb, the fire sibling of the ice and shock bombs: when it dies it bursts
    /// into four flame beams along the four axes.
    /// </summary>
    class Spell_Flame_Bomb_Bullet : Bullet
    {
        public Spell_Flame_Bomb_Bullet(Spell source, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base(331, unique_id_override, source, cast_data)
        {
            CreateStandardBody(Category.Cat3);
            // Low restitution and full linear damping make the bomb bounce little and roll to a
            // stop.
            body.Restitution = 0.1f;
            body.LinearDamping = 1.0f;
            SetBodyPosition();
            SetDirectionRotationStandard(direction_radians);

            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);

            // As with the other bombs, a Bombadier only throws it while wandering; otherwise it is
            // set down where the Bombadier stands.
            if (!(spell_source.owner is Enemy_Bombadier) || (spell_source.owner as Enemy_Bombadier).bm.current_behavior == (spell_source.owner as Enemy_Bombadier).behavior_0_Wander)
            {
                // Without this flag the bomb keeps no launch force and stays where it was placed.
                apply_force_when_finalized = true;
            }

            // The random start angle and a torque between -30 and 30 make each bomb spin
            // differently.
            body.Rotation = Globals.RandomFloat((float)Math.PI * 2);
            body.ApplyTorque(Globals.RandomFloatBetween(-30.0f, 30.0f));

            LoadLight(screen_source, screen_source.mLightTexture, 20, Color.Orange, 2, 1, ShadowType.Illuminated, true, true);
        }

        public override bool CollisionEvent(Fixture a, Fixture b, Contact c)
        {
            // Victims are checked before walls, so a contact that passes the victim check never
            // reaches the wall check.
            if (StandardBulletCollisionVictimCheck(b))
            {
                return true;
            }

            if (StandardBulletCollisionWallCheck(b, true))
            {
                return true;
            }

            return false;
        }

        public override void Die(bool expired)
        {
            // remove_me is set below, so a second Die call spawns no more beams.
            if (!remove_me)
            {
                screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_explode, spell_source.s_explode_volume);

                for (int i = 0; i < 4; i++)
                {
                    // Angles 0, π/2, π and 3π/2 send one beam along each axis from the bomb's last
                    // position, and all four share its cast data.
                    Spell_Flame_Bomb_Bullet_Explosion_Bullet b = new Spell_Flame_Bomb_Bullet_Explosion_Bullet(spell_source, body.Position, i * MathHelper.PiOver2, -1, spell_cast_data);
                    b.FinalizeSetup();
                    spell_source.bullets.Add(b);
                }

                remove_me = true;
                // CleanBody runs after the beams are created because they read body.Position.
                CleanBody();
            }
        }

        public override void Draw(RunersTime time)
        {
            base.Draw(time);
            if (body != null && !destroy_me && !remove_me)
            {
                screen_source.ScreenManager.SpriteBatch.Begin(SpriteSortMode.Deferred, null, null, null, null, null, Resolution.getTransformationMatrix(screen_source.Camera.View));

                // The origin is the texture's centre, for example (16, 16) for a 32×32 texture, so
                // the sprite spins about its middle.
                screen_source.ScreenManager.SpriteBatch.Draw(spell_source.texture1, MyPositionInPixels, null, Color.White, body.Rotation,
                    new Vector2((float)(spell_source.texture1.Width / 2), (float)(spell_source.texture1.Height / 2)), visual_scale, SpriteEffects.None, 0);

                screen_source.ScreenManager.SpriteBatch.End();
            }
        }
    }
}
