/*
 * Fires a tumbling ice bomb that bursts into four explosion bullets when it dies. The constructor
 * builds a Cat3 body with heavy damping, a random spin and a light, and plays the spell's fire
 * sound. CollisionEvent defers to the standard victim and wall checks, and Die spawns the
 * explosion pieces along the diagonals before removing the bomb. Draw renders the spell texture
 * rotated with the body.
 */
using System;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using ProjectMercury.Emitters;
using ProjectMercury.Modifiers;
using ProjectMercury.Renderers;
using ProjectMercury;
using Krypton.Lights;
using UberLibrary;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;
using UberLibrary;
using Runers.ScreenSystem;
using Runers.Utilities;

namespace Runers.Objects.Spells
{
    class Spell_Ice_Bomb_Bullet : Bullet
    {
        public Spell_Ice_Bomb_Bullet(Spell source, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base(333, unique_id_override, source, cast_data)
        {

            CreateStandardBody(Category.Cat3);
            body.Restitution = 0.1f;
            body.LinearDamping = 1.00f;
            SetBodyPosition();
            SetDirectionRotationStandard(direction_radians);

            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);

            // Force is applied on finalize for any owner that is not an Enemy_Bombadier, and for a
            // Bombadier only while its current behavior is its wander behavior.
            if (!(spell_source.owner is Enemy_Bombadier) || (spell_source.owner as Enemy_Bombadier).bm.current_behavior == (spell_source.owner as Enemy_Bombadier).behavior_0_Wander)
            {
                apply_force_when_finalized = true;
            }
            // A random start rotation and a torque between -30 and 30 make each bomb tumble
            // differently.
            body.Rotation = Globals.RandomFloat((float)Math.PI * 2);
            body.ApplyTorque(Globals.RandomFloatBetween(-30.0f, 30.0f));

            LoadLight(screen_source, screen_source.mLightTexture, 20, Color.LightBlue, 2, 1, ShadowType.Illuminated, true, true);
        }



        /// <summary>
        /// Returns true when the victim or wall check handles the contact; in Farseer a false
        /// return disables the contact, so other fixtures pass through the bomb.
        /// </summary>
        public override bool CollisionEvent(Fixture a, Fixture b, Contact c)
        {
            //-Victim case
            if (StandardBulletCollisionVictimCheck(b))
            {
                return true;
            }

            //-Wall case
            if (StandardBulletCollisionWallCheck(b, true))
            {
                return true;
            }

            return false;
        }

        public void PerformAOE(Updatable source, Updatable target)
        {
            target.OnHit(this);
            // OnHit may remove the target or its body, so force is applied only when both remain.
            if (!target.remove_me && target.body != null)
            {
                ApplyForceToTarget(target, true);
            }
        }

        /// <summary>
        /// The remove_me guard makes the explosion happen only once, even if Die is called again.
        /// </summary>
        public override void Die(bool expired)
        {
            //Death, on not expired
            if (!remove_me)
            {
                screen_source.TriggerPEMParticle(spell_source.particle_explosion, MyPositionInPixels);
                screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_explode, spell_source.s_explode_volume); //sound
                for (int i = 0; i < 4; ++i )
                {
                    // Angles are i·90° + 45°, giving 45°, 135°, 225° and 315°, so the four pieces
                    // fly out along the diagonals, each sharing the bomb's cast data.
                    Spell_Ice_Bomb_Bullet_Explosion_Bullet b = new Spell_Ice_Bomb_Bullet_Explosion_Bullet(spell_source, body.Position, i * (float)Math.PI / 2.0f + MathHelper.ToRadians(45.0f), -1, spell_cast_data);
                    b.FinalizeSetup();
                    spell_source.bullets.Add(b);
                }

                // The explosion pieces read body.Position, so they are created before CleanBody
                // runs.
                remove_me = true;
                CleanBody();
            }
        }

        public override void Draw(RunersTime time)
        {
            base.Draw(time);
            // Drawn only while the body exists and the bullet is neither destroyed nor removed,
            // since position and rotation come from the body.
            if (body != null && !destroy_me && !remove_me)
            {

                screen_source.ScreenManager.SpriteBatch.Begin(SpriteSortMode.Deferred, null, null, null, null, null, Resolution.getTransformationMatrix(screen_source.Camera.View));

                // The origin is the texture centre computed with integer division before the cast,
                // so a texture 33 pixels wide gets an origin x of 16.
                screen_source.ScreenManager.SpriteBatch.Draw(spell_source.texture1, MyPositionInPixels, null, Color.White, body.Rotation,
                    new Vector2((float)(spell_source.texture1.Width / 2), (float)(spell_source.texture1.Height / 2)), visual_scale, SpriteEffects.None, 0);

                screen_source.ScreenManager.SpriteBatch.End();
            }
        }
    }
}
