/*
 * Implements a random lightning storm whose bolts are instant ray-cast segments that fork after a
 * short delay. Shoot picks a bolt count and schedules one bolt every 0.3 seconds through a Script.
 * Each scheduled bolt builds a bullet, whose FinalizeSetup casts the ray and draws the beam. On a
 * later update, a bullet with forks left spawns one child segment from its end point with one
 * fewer fork, then removes itself.
 */
using System;
using UberLibrary;
using Runers.Utilities;
using Microsoft.Xna.Framework;
using FarseerPhysics.Collision;
using Microsoft.Xna.Framework.Graphics;
using Runers.ScreenSystem;
using FarseerPhysics.Dynamics;
using FarseerPhysics;

namespace Runers.Objects.Spells
{
   class Spell_Ancient_Laboratory_Violent_Storm_Bullet : Bullet
   {

      private Fixture target_fixture;
      private Vector2 target_point;

      private Vector2 rayOrigin = Vector2.Zero;
      private Vector2 rayDestination = Vector2.Zero;

      public float delay_time = 0.1f;
      public float fan_amount = 50;
      /// <summary>
      /// The default of 2 gives a chain of three segments: the first spawns a child with 1, that
      /// child spawns one with 0, and a segment with 0 removes itself on its first update.
      /// </summary>
      public int forks_remaining = 2;

      public Spell_Ancient_Laboratory_Violent_Storm_Bullet(Spell source, Vector2 origin, float direction_radians, int unique_id_override, SpellCastData cast_data)
         : base(238, unique_id_override, source, cast_data)
      {
         SetDirectionRotationStandard(direction_radians);

         // No physics body is made here; the segment exists only as the ray starting at this
         // origin.
         rayOrigin = origin;
      }

      public override void FinalizeSetup()
      {
         // The ray spans the full bullet range along the current direction, and the ray cast fills
         // target_fixture and target_point.
         rayDestination = rayOrigin + Vector2.Multiply(direction, bullet_data.range);
         uber_Misc.RayCast(rayOrigin, rayDestination, RayCollisionCheck, ref target_fixture, ref target_point, screen_source.World);

         LightningDrawer ld = new LightningDrawer(screen_source, true, true);
         ld.AddBeam(rayOrigin, target_point, 5, 5, 1, Color.LightSalmon, 255, 20);
         screen_source.objects.Add(ld);

         // Only a hit that RayCollisionEvent accepts ends the segment at once; otherwise it waits
         // in Update to fork or expire.
         if (target_fixture != null && RayCollisionEvent(target_fixture, target_point))
         {
            Die(false);
         }
      }

      public override void Die(bool expired)
      {
         // Returning early lets Die be reached more than once without repeating CleanBody, since
         // both FinalizeSetup and Update call it.
         if (remove_me)
            return;

         remove_me = true;

         CleanBody();
      }

      public override void Update(RunersTime time)
      {
         if (remove_me)
            return;

         // The fire time is stamped on the first update, so delay_time counts from then rather
         // than from construction.
         if (fire_time == TimeSpan.Zero)
         {
            fire_time = time.gameTime;
         }

         if (forks_remaining > 0)
         {
            if (uber_Misc.has_time_expired(delay_time, fire_time, time))
            {
               // The child starts at this segment's end point and turns by 0 to fan_amount/2
               // degrees, always in the positive direction. Facing 90° with fan 50 gives 90° to
               // 115°.
               Spell_Ancient_Laboratory_Violent_Storm_Bullet new_bullet = new Spell_Ancient_Laboratory_Violent_Storm_Bullet(
                  spell_source, target_point, uber_Misc.GetRadiansFromVector(direction) + MathHelper.ToRadians(Globals.RandomFloatBetween(0, fan_amount / 2.0f)), -1, spell_cast_data);

               new_bullet.delay_time = delay_time;
               new_bullet.fan_amount = fan_amount;
               new_bullet.damage = damage;
               new_bullet.forks_remaining = forks_remaining - 1;
               // The child casts its ray as soon as it is finalized, then joins the spell's bullet
               // list so it gets updated.
               new_bullet.FinalizeSetup();
               spell_source.bullets.Add(new_bullet);

               Die(true);
            }
         }
         else
            Die(true);
      }
   }

   class Spell_Ancient_Laboratory_Violent_Storm : Spell
   {
      /// <summary>
      /// A cast fires between startBolts and maxBolts bolts.
      /// </summary>
      private int maxBolts = 20;
      private int startBolts = 8;

      public Spell_Ancient_Laboratory_Violent_Storm(Updatable owner, bool setup, int unique_id_override)
         : base(343, owner, setup, unique_id_override)
      { }

      public override void Setup()
      {
         base.Setup();

         s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/spark_shoot");
         s_fire_volume = 0.07f;

         s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/forked_lightning_explode");
         s_explode_volume = 0.1f;
         s_explode_cooldown = 1;

         particle_explosion = screen_source.RegisterPEMParticle("particles/xml/spark_hit");
      }

      public override float Shoot()
      {
         if (!CheckReadyAndApplybuffs(true))
            return 0.0f;

         screen_source.PlaySEMSoundEffect(owner.body.Position, s_fire, s_fire_volume, 0);
         

         bool additionalBolt;
         int bolts = startBolts;

         // Each pass adds a bolt when the roll is below 40 and repeats; the first roll of 40 or
         // more, or reaching maxBolts, stops it. Rolls 12, 35, 71 give 8 + 2 = 10 bolts.
         do
         {
            additionalBolt = false;
            int roll = Globals.RandomInt(100);

            if (roll < 40)
            {
               bolts++;
               additionalBolt = true;
            }
            if (bolts >= maxBolts)
               additionalBolt = false;
         } while (additionalBolt);

         // One SpellCastData is shared by every bolt of this cast.
         SpellCastData cast_data = CreateSpellCastData();

         ScriptFunction ScriptAction = (RunersTime timer, object data) =>
         {
            // Direction in degrees is RandomInt(360) plus one.
            int direction = Globals.RandomInt(360) + 1;

            // Each bolt starts from the caster's position at the moment it fires. The position
            // captured at cast time is used only when owner is null.
            Spell_Ancient_Laboratory_Violent_Storm_Bullet new_bullet = new Spell_Ancient_Laboratory_Violent_Storm_Bullet(this,
               owner == null ? (Vector2)data : owner.body.Position, MathHelper.ToRadians(direction), -1, cast_data);
            new_bullet.FinalizeSetup();
            bullets.Add(new_bullet);
         };

         Script script = new Script();

         float timeJump = 0;

         // Bolts are spaced 0.3 seconds apart starting at 0, so 10 bolts end 2.7 seconds after the
         // cast.
         for(float i = 0; i < bolts; i++)
         {
            script.AddFunction(ScriptAction, timeJump, owner.body.Position, false);
            timeJump += 0.3f;
         }

         screen_source.objects.Add(script);

         // The cooldown is returned right away while the scheduled bolts keep firing.
         return GetCurrentGlobalCooldown();
      }
   }
}
