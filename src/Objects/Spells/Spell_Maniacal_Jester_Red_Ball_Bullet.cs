/*
 * Implements a red bouncing ball that homes on the local player, applies a silence buff on hit and
 * flashes the screen red. The constructor gives it a random heading and a bouncy body. Update
 * clamps its speed, turns it to face its velocity and pulls it toward the player. CollisionEvent
 * handles victims and walls. Draw, Die and hits read the texture and particle from the spell
 * source cast to Spell_Maniacal_Jester_Ball.
 */
using System;
using System.Text;
using Runers.ScreenSystem;
using FarseerPhysics.Dynamics;
using UberLibrary;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Runers.Utilities;
using FarseerPhysics;
using Runers.Objects.Buffs;

namespace Runers.Objects.Spells
{
   class Spell_Maniacal_Jester_Red_Ball_Bullet : Bullet
   {
      private float homing_force = 0.6f;
      /// <summary>
      /// One timestamp is shared by all victims, so a hit on anyone blocks hits on everyone for one
      /// second.
      /// </summary>
      private TimeSpan last_hit_time = TimeSpan.Zero;

      public Spell_Maniacal_Jester_Red_Ball_Bullet(Spell source, int unique_id_override, SpellCastData cast_data)
         : base(249, unique_id_override, source, cast_data)
      {
         applies_on_hit.Add(new Spell_Maniacal_Jester_Silence_Buff(this));

         CreateStandardBody(Category.Cat3);

         // A restitution of 0.5 makes the ball bounce with reduced speed.
         body.Restitution = 0.5f;

         SetBodyPosition();
         // The starting heading is random, between 0 and 2π radians.
         SetDirectionRotationStandard(Globals.RandomFloat((float)Math.PI * 2.0f));

         screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);

         // this needs to be at the bottom.
         apply_force_when_finalized = true;
      }

      public override bool CollisionEvent(Fixture A, Fixture B, FarseerPhysics.Dynamics.Contacts.Contact contact)
      {
         // Fixtures in Cat4 are excluded even when they pass the victim check.
         if (StandardBulletCollisionVictimCheck(B) && B.CollisionCategories != Category.Cat4)
         {
            if (uber_Misc.has_time_expired(1.0f, last_hit_time, screen_source.time))
            {
               last_hit_time = screen_source.time.gameTime;
               Updatable victim = (Updatable)B.Body.UserData;

               // After a hit that OnHit accepts, the ball flashes the screen red at alpha 128 and
               // reverses its velocity, bouncing straight back.
               if (victim.OnHit(this))
               {
                  victim.RemoveFromRecentlyHitBy(unique_instance_id);
                  screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_explode, spell_source.s_explode_volume, spell_source.s_explode_cooldown);
                  screen_source.TriggerPEMParticle((spell_source as Spell_Maniacal_Jester_Ball).particleRedTrigger, MyPositionInPixels);
                  screen_source.TriggerScreenFade(GameScreen.FadeModes.fade_in, 10, Runers.Utilities.DataLoader.UI_white_pixel, uber_Misc.ApplyAlpha(Color.Red, 128), 0);
                  body.LinearVelocity = -body.LinearVelocity;
                  return true;
               }
            }

            // A hit blocked by the timer or refused by OnHit returns false.
            return false;
         }
         else if (StandardBulletCollisionWallCheck(B, true))
         {
            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_explode2, spell_source.s_explode_volume, spell_source.s_explode_cooldown);
            return true;
         }

         return false;
      }

      public override void Update(RunersTime time)
      {
         base.Update(time);

         // Speed is held between base/12.4 and base/6.4. A base_bullet_speed of 64 gives about
         // 5.16 to 10.
         EnforceMaxSpeed(base_bullet_speed / 6.4f);
         EnforceMinSpeed(base_bullet_speed / 12.4f);

         if(body != null && body.LinearVelocity != Vector2.Zero)
         {
            // Skipped at zero velocity, which has no heading.
            body.Rotation = uber_Misc.GetRadiansFromVector(body.LinearVelocity);
         }

         if (!remove_me && body != null && RoomController.MyPlayer() != null && RoomController.MyPlayer().body != null)
         {
            // The homing force is base_bullet_speed/40 times 0.6, e.g. 0.96 at speed 64. It is
            // applied only while the ball and the player both have bodies.
            ApplyForce(uber_Misc.GetVectorToVector(body.Position, RoomController.MyPlayer().body.Position), (base_bullet_speed / 40f) * homing_force);
         }
      }

      public override void Draw(RunersTime time)
      {
         if (body != null && !destroy_me && !remove_me)
         {
            // Each ball opens and closes its own sprite batch with the camera transform, drawing
            // its texture centered on the body.
            screen_source.ScreenManager.SpriteBatch.Begin(SpriteSortMode.Deferred, null, null, null, null, null, Resolution.getTransformationMatrix(screen_source.Camera.View));
            screen_source.ScreenManager.SpriteBatch.Draw((spell_source as Spell_Maniacal_Jester_Ball).textureRed, MyPositionInPixels, null, Color.White, body.Rotation, new Vector2(
               (spell_source as Spell_Maniacal_Jester_Ball).textureRed.Width / 2, (spell_source as Spell_Maniacal_Jester_Ball).textureRed.Height / 2), visual_scale, SpriteEffects.None, 0.0f);
            screen_source.ScreenManager.SpriteBatch.End();
         }
      }

      public override void Die(bool expired)
      {
         // The red burst plays only on expiry and only before removal; base.Die runs either way.
         if (remove_me == false)
         {
            if (expired)
            {
               screen_source.TriggerPEMParticle((spell_source as Spell_Maniacal_Jester_Ball).particleRedTrigger, MyPositionInPixels);
            }
         }

         base.Die(expired);
      }
   }
}
