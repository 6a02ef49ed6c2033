/*
 * Two bullets that together lay a spiral of bone spikes. The token follows a long spiral path. At
 * an interval that shrinks as it goes, it drops a Spell_BoneSpike_Bullet at its current position
 * into the spell's bullet list. Each spike stays invisible for one second. It then animates and
 * draws at its fire position, and 0.4 seconds later gains a physics body and plays its particle
 * and sound. It keeps that body for duration seconds, then drops it, fades out over 0.2 seconds
 * and marks itself for removal. Spikes call OnHit on victims they touch and die on walls.
 */
using Runers.Objects.Spells;
using Runers.Utilities;
using FarseerPhysics.Dynamics;
using Krypton.Lights;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System;
using System.Linq;
using UberLibrary;
using Runers.ScreenSystem;
using Runers.Framework;
using FarseerPhysics.SamplesFramework;

namespace Runers.Objects.Spells
{
    class Spell_BoneSpikeCircle_Bullet_Token : Bullet
    {
        /// <summary>
        /// Number of spikes placed so far. It shortens the interval between placements.
        /// </summary>
        int num_placed=0;

        TimeSpan last_place_time = TimeSpan.Zero;

        public Spell_BoneSpikeCircle_Bullet_Token(Spell source, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base(303, unique_id_override, source, cast_data)
        {
            CreateStandardBody(Category.Cat11);
            SetDirectionRotationStandard(direction_radians);
            // The start point is 4 units from the owner along the direction. That point is then
            // passed to RotateAboutOrigin about the owner's position with an angle of 90.
            body.Position = uber_Misc.RotateAboutOrigin(source.owner.body.Position + direction * 4, source.owner.body.Position, 90);

            apply_force_when_finalized = true;

            handles_room_bounds = false;

            // Builds 790 path points on a spiral with angle π - k/3 and radius k/20, with X
            // shifted by -1. For k = 10 the radius is 0.5 and the third value is 1.2. For k = 799
            // the radius is about 39.95 and the third value about 16.98.
            for (int k = 10; k < 800; k++)
            {
                AddPathPoint((float)Math.Cos(-k / 3f + Math.PI) * k / 20-1, (float)Math.Sin(-k / 3f + Math.PI) * k / 20, 1 + k * 0.02f);
            }
        }

        public override bool CollisionEvent(Fixture a, Fixture b, FarseerPhysics.Dynamics.Contacts.Contact c)
        {
            //does damage automatically
            return false;
        }

        /// <summary>
        /// Calling Die again after remove_me is set does nothing, so the body is cleaned only once.
        /// </summary>
        public void Die()
        {
            if (!remove_me)
            {
                CleanBody();
                remove_me = true;
            }
        }

        public override void Update(RunersTime time)
        {
            base.Update(time);

            if (body != null)
            {
                // The interval is max(0, 0.05 - 0.001 * num_placed). It is 0.05 s at first, 0.04 s
                // after 10 spikes and 0 from the 50th spike on.
                if (uber_Misc.has_time_expired(Math.Max(0,0.05f - .001f * num_placed), last_place_time, time))
                {
                    last_place_time = time.gameTime;
                    num_placed++;

                    // Each spike shares the token's cast data and copies its direction.
                    // FinalizeSetup runs before the spike joins the bullet list.
                    Spell_BoneSpike_Bullet sbsb = new Spell_BoneSpike_Bullet(spell_source, body.Position, -1, spell_cast_data);
                    sbsb.direction = direction;
                    sbsb.FinalizeSetup();
                    spell_source.bullets.Add(sbsb);
                }
            }
        }
    }

    class Spell_BoneSpike_Bullet : Bullet
    {
        /// <summary>
        /// Becomes true once the delayed body has been created at fire_position.
        /// </summary>
        bool positionSet = false;

        /// <summary>
        /// Seconds between the end of the rumble and the body appearing. With rumble_delay_time =
        /// 1, the body appears 1.4 s after fire_time.
        /// </summary>
        float delay_time;

        float rumble_delay_time;

        /// <summary>
        /// Each spike has its own texture manager, so its animation and fade are independent of
        /// other spikes.
        /// </summary>
        uber_TextureManager utm;

        public Spell_BoneSpike_Bullet(Spell source, Vector2 position, int unique_id_override, SpellCastData cast_data)
            : base(300, unique_id_override, source, cast_data)
        {
            fire_position = position;

            rumble_delay_time = 1;

            delay_time = 0.4f;

            utm = new UberLibrary.uber_TextureManager();
            // Four frames from row 0 of the bone spike sheet, with the origin at (16, 20). Index 0
            // is then given speed, pause, a scale of 1.5 * visual_scale and set as the standard
            // animation.
            utm.RegisterAnimation(screen_source.ScreenManager, "enemies/big_skeleton/bone_spike", 32, 0, 32, 0, 4, 1, new Vector2(16, 20),
                new Point(0, 0), new Point(1, 0), new Point(2, 0), new Point(3, 0));
            utm.SetSpeed(0, 0.16f);
            utm.SetPause(0, 60);
            utm.SetScale(0, 1.5f * visual_scale);
            utm.SetStandardAnimation(0);

            LoadLight(screen_source, screen_source.mLightTexture, 15, Color.SaddleBrown, 1, 1, ShadowType.Illuminated, true, true);
        }

        public override bool CollisionEvent(Fixture a, Fixture b, FarseerPhysics.Dynamics.Contacts.Contact c)
        {
            // A victim receives OnHit and the handler returns false. A wall ends the spike through
            // Die(false) and the handler returns true.
            if (StandardBulletCollisionVictimCheck(b))
            {
                Updatable u = (Updatable)b.Body.UserData;

                u.OnHit(this);
                
                return false;
            }
            else if (StandardBulletCollisionWallCheck(b, false))
            {
                Die(false);
                return true;
            }

            return false;
        }

        public override void Draw(RunersTime time)
        {
            base.Draw(time);

            // Nothing is drawn during the first second. After that the sprite is drawn at
            // fire_position, not at the body, in its own Begin/End with the camera transform.
            if (time.gameTime.Subtract(fire_time).TotalSeconds > rumble_delay_time)
            {
                screen_source.ScreenManager.SpriteBatch.Begin(SpriteSortMode.Immediate, null, null, null, null, null, Resolution.getTransformationMatrix(screen_source.Camera.View));

                utm.Draw(screen_source.ScreenManager.SpriteBatch, ConvertUnits.ToDisplayUnits(fire_position), null, Color.White, 0f, SpriteEffects.None, 0f, 1f);

                screen_source.ScreenManager.SpriteBatch.End();
            }
        }

        public override void Update(RunersTime time)
        {
            // fire_time is stamped on the first Update, and every delay in this method is measured
            // from it.
            if (fire_time == TimeSpan.Zero)
            {
                fire_time = time.gameTime;
            }

            TimeSpan ts = time.gameTime.Subtract(fire_time);

            // The animation only advances once the rumble delay has passed, matching when Draw
            // starts showing it.
            if (ts.TotalSeconds>rumble_delay_time)
            {
                utm.Update();
            }

            if (!positionSet)
            {
                TimeSpan ts2 = time.gameTime.Subtract(fire_time);
                
                // HandleRoomBounds can set remove_me. In that case the method returns before a
                // body is created.
                if (ts2.TotalSeconds>delay_time + rumble_delay_time)
                {
                    if (light != null && body != null)
                    {
                        light.X = MyPositionInPixels.X;
                        light.Y = MyPositionInPixels.Y;
                    }
                    HandleRoomBounds();
                    if (remove_me)
                    {
                        return;
                    }

                    // Turning the trail off stops PostPhysicsUpdate from emitting trail particles
                    // for this spike.
                    use_particle_trail = false;
                    CreateStandardBodyExt(Category.Cat11, fire_position);
                    SetDirectionRotationInstant(fire_position);
                    positionSet = true;
                    screen_source.TriggerPEMParticle(spell_source.particle_trail2, MyPositionInPixels, visual_scale);

                    screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume,
                        spell_source.s_fire_cooldown);
                }
            }
            else if(body!=null && positionSet)
            {
                TimeSpan ts2 = time.gameTime.Subtract(fire_time);

                // Example with duration 2: the body is dropped after 3.4 s. The later branch then
                // sets remove_me after 3.6 s, once the 0.2 s fade has had time to run.
                if (ts2.TotalSeconds> delay_time + rumble_delay_time + duration)
                {
                    CleanBody();
                    utm.FadeOut(0.2f);
                }
            }
            else if (positionSet)
            {
                if (time.gameTime.Subtract(fire_time).TotalSeconds > delay_time + rumble_delay_time + duration + 0.2f)
                {
                    remove_me = true;
                }
            }

            // Once removed, the spike skips buff handling.
            if (remove_me)
            {
                return;
            }
            HandleBuffs(time);
        }

        TimeSpan last_particle = TimeSpan.Zero;

        public override void PostPhysicsUpdate(RunersTime time)
        {
            if (body != null && use_particle_trail)
            {
                // While a body exists and the trail is on, at most one trail particle is emitted
                // every 0.15 s.
                if (uber_Misc.has_time_expired(0.15f, last_particle, time))
                {
                    last_particle = time.gameTime;

                    screen_source.TriggerPEMParticle(spell_source.particle_trail, MyPositionInPixels, visual_scale);
                }
            }
        }
    }
}
