/*
 * A bullet that throws sideways lightning jabs while it travels. Every punch_period seconds it
 * switches sides, raycasts forward from a point beside itself, and on a victim hit applies an
 * impulse and OnHit, then forgets the hit so the next jab can land again. Its own body keeps no
 * contact, and touching a wall or victim kills it. Update also adds two short decorative beams on
 * every call, and MakeDeathLightning draws the burst used by both ray hit paths.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using ProjectMercury.Emitters;
using UberLibrary;
using FarseerPhysics.Factories;
using Runers.Utilities;

namespace Runers.Objects.Spells
{
    class Spell_Ancient_Laboratory_Knarksons_Shock_Jabs_Bullet : Bullet
    {
		Vector2 rayOrigin = Vector2.Zero;
		Vector2 rayDestination = Vector2.Zero;
        Fixture target_fixture = null;
        Vector2 target_point;
        TimeSpan last_punch_time = TimeSpan.Zero;
        float punch_period;
        int direction_multiplier = 1;

        public Spell_Ancient_Laboratory_Knarksons_Shock_Jabs_Bullet(Spell spell_source, float direction_radians, int unique_id_override, SpellCastData cast_data):
            base(240, unique_id_override, spell_source, cast_data)
        {
            CreateStandardBody(Category.Cat3);
            SetBodyPosition();
            SetDirectionRotationStandard(direction_radians);
            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);

            apply_force_when_finalized = true;

            // The jab interval shrinks as speed grows: a bullet_speed of 2 gives 0.05 seconds
            // between jabs, and 0.5 gives 0.2 seconds.
            punch_period = 0.1f / spell_cast_data.bullet_speed;
        }

		public override bool CollisionEvent(Fixture a, Fixture b, Contact c)
		{
			if (StandardBulletCollisionWallCheck(b, false) || StandardBulletCollisionVictimCheck(b))
			{
				this.Die(true);
			}
			// Returning false cancels every physical contact, so the bullet passes through what it
			// touches while Die handles the hit.
			return false;
		}

        public override void Update(RunersTime time)
		{
			base.Update(time);

			if (!this.remove_me)
            {
                if (uber_Misc.has_time_expired(punch_period, last_punch_time, time))
                {
					// The multiplier starts at 1, so the first jab uses -1 and later jabs
					// alternate sides.
					direction_multiplier *= -1;

                    last_punch_time = time.gameTime;

                    // The point 0.25 ahead of the body is turned 90 degrees one way or the other
                    // about the body, so the ray starts to one side. It then runs parallel to the
                    // heading for the bullet's full range.
                    rayOrigin = uber_Misc.RotateAboutOrigin(
                        body.Position + direction * 0.25f, body.Position, 90 * direction_multiplier);
                    rayDestination = rayOrigin + (Vector2.Multiply(direction, this.bullet_data.range));

                    // RayCast writes its result into the two ref fields; the beam below ends at
                    // target_point as RayCast left it, whether or not a fixture was hit.
                    uber_Misc.RayCast(rayOrigin, rayDestination, RayCollisionCheck, ref target_fixture, ref target_point, screen_source.World);
                    if (target_fixture != null)
                    {
                        RayCollisionEvent(target_fixture, target_point);
                    }

                    LightningDrawer lightning = new LightningDrawer(this.screen_source, true, true);
					
                    lightning.AddBeam(
						rayOrigin,
						target_point,
                        5,
                        5,
						1,
                        Color.LightBlue,
                        255, 20);

                    screen_source.objects.Add(lightning);
                }

                // These two random beams within 0.3 of the body are added on every Update, not
                // only on jab frames.
                LightningDrawer decorations = new LightningDrawer(screen_source, true, true);

                decorations.AddBeam(
                    uber_Misc.RandomPointOnCircle(body.Position, 0.3f),
                    uber_Misc.RandomPointOnCircle(body.Position, 0.3f),
                    5,
                    5,
                    1,
                    Color.White,
                    255, 20);

                decorations.AddBeam(
                    uber_Misc.RandomPointOnCircle(body.Position, 0.3f),
                    uber_Misc.RandomPointOnCircle(body.Position, 0.3f),
                    5,
                    5,
                    1,
                    Color.White,
                    255, 20);

                screen_source.objects.Add(decorations);
            }
        }

        /// <summary>
        /// Victims are checked before walls; the result is true for either and false for anything
        /// else.
        /// </summary>
        public override bool RayCollisionEvent(Fixture b, Vector2 hit_point)
        {
            if (StandardBulletCollisionVictimCheck(b))
            {
                // The dummy body is created at hit_point and released with CleanBody before
                // returning, so it exists only within this call.
                Body dummy_body = new Body(screen_source.World);
                dummy_body.Position = hit_point;
                this.MakeDeathLightning(hit_point);

                screen_source.PlaySEMSoundEffect(hit_point, spell_source.s_explode, spell_source.s_explode_volume, spell_source.s_explode_cooldown);

                Updatable victim = (Updatable)b.Body.UserData;
                // The impulse pushes the victim along the bullet's heading at the hit point; with
                // a current_density of 2 it is direction times 10.
                b.Body.ApplyLinearImpulse(
                    Vector2.Multiply(direction, current_density * 5),
                    hit_point);

                victim.OnHit(this);
                // Removing this bullet's id right after OnHit lets the next jab hit the same
                // victim. Destructibles keep their own recently_hit_by list, which is why there
                // are two casts.
                if (victim.updatable_type != UpdatableType.Destructible)
                {
                    (victim as Entity).recently_hit_by.Remove(this.unique_instance_id);
                }
                else
                {
                    (victim as Destructible).recently_hit_by.Remove(this.unique_instance_id);
                }

                CleanBody(ref dummy_body);
                return true;
            }
            else if (StandardBulletCollisionWallCheck(b, false))
            {
                this.MakeDeathLightning(hit_point);

                screen_source.PlaySEMSoundEffect(hit_point, spell_source.s_explode, spell_source.s_explode_volume, spell_source.s_explode_cooldown);
                return true;
            }

            return false;
		}

        /// <summary>
        /// Adds eight beams from origin to random points 0.6 away, mostly white with yellow and
        /// peach, all in one drawer.
        /// </summary>
        void MakeDeathLightning(Vector2 origin)
        {
            LightningDrawer death_lightning = new LightningDrawer(this.screen_source, true, true);

            death_lightning.AddBeam(origin,
                uber_Misc.RandomPointOnCircle(origin, 0.6f),
                5, 5, 1, Color.White, 255, 20);
            death_lightning.AddBeam(origin,
                uber_Misc.RandomPointOnCircle(origin, 0.6f),
                5, 5, 1, Color.Yellow, 255, 20);
            death_lightning.AddBeam(origin,
                uber_Misc.RandomPointOnCircle(origin, 0.6f),
                5, 5, 1, Color.White, 255, 20);
            death_lightning.AddBeam(origin,
                uber_Misc.RandomPointOnCircle(origin, 0.6f),
                5, 5, 1, Color.White, 255, 20);
            death_lightning.AddBeam(origin,
                uber_Misc.RandomPointOnCircle(origin, 0.6f),
                5, 5, 1, Color.PeachPuff, 255, 20);
            death_lightning.AddBeam(origin,
                uber_Misc.RandomPointOnCircle(origin, 0.6f),
                5, 5, 1, Color.White, 255, 20);
            death_lightning.AddBeam(origin,
                uber_Misc.RandomPointOnCircle(origin, 0.6f),
                5, 5, 1, Color.PeachPuff, 255, 20);
            death_lightning.AddBeam(origin,
                uber_Misc.RandomPointOnCircle(origin, 0.6f),
                5, 5, 1, Color.White, 255, 20);

            screen_source.objects.Add(death_lightning);
        }
    }
}
