/*
 * A bullet that is moved by HandleDevilPosition and strikes through periodic ray casts rather than
 * contacts. Every 0.15 seconds, Update casts from the last trigger position to the current body
 * position and draws lightning along that segment. A hit applies RayCollisionEvent, kills the
 * bullet and spawns a burst of lightning at the hit point. A miss moves the trigger position
 * forward, so the next segment starts where this one ended.
 */
using System;
using Microsoft.Xna.Framework;
using FarseerPhysics.Dynamics;
using Runers.Utilities;
using UberLibrary;
using Runers.ScreenSystem;
using Microsoft.Xna.Framework.Audio;

namespace Runers.Objects.Spells
{
    class Spell_Ancient_Laboratory_Shock_Devil_Bullet : Bullet
    {
        /// <summary>
        /// Radius passed to HandleDevilPosition on each update; nothing in this class changes it
        /// from 3.
        /// </summary>
        float current_radius = 3.0f;
        /// <summary>
        /// Starts at a random angle between 0 and 2pi and is updated by HandleDevilPosition through
        /// its ref parameter.
        /// </summary>
        float current_angle;

        Fixture target_fixture;
        Vector2 target_point;
        /// <summary>
        /// Time of the last ray cast, checked against the 0.15-second interval in Update.
        /// </summary>
        TimeSpan last_trigger_time = TimeSpan.Zero;

        /// <summary>
        /// Start of the next swept segment; set to the spawn point and advanced only on misses.
        /// </summary>
        Vector2 last_trigger_position = Vector2.Zero;

        public Spell_Ancient_Laboratory_Shock_Devil_Bullet(Spell source, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base((int)Utilities.Enums.MasterBulletList.AncientLaboratoryShockDevilBullet, unique_id_override, source, cast_data)
        {
            CreateStandardBody(Category.Cat11);
            body.Position = source.owner.body.Position; //Start it off at the owner! We need this otherwise we'll have a weird pause as it flys over.
            last_trigger_position = body.Position;

            current_angle = Globals.RandomFloat(MathHelper.TwoPi);
            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);           
            handles_room_bounds = false;
        }

        /// <summary>
        /// Reports no collision for any contact; hits in this class go through the ray casts in
        /// Update.
        /// </summary>
        public override bool CollisionEvent(Fixture a, Fixture b, FarseerPhysics.Dynamics.Contacts.Contact c)
        {
            return false;
        }

        public override void Update(RunersTime time)
        {
            base.Update(time);

            HandleDevilPosition(ref current_angle, current_radius);

            // Skipped once the body is gone or the bullet is marked for removal.
            if (body != null && remove_me == false)
            {
                if (uber_Misc.has_time_expired(0.15f, last_trigger_time, time) == true)//Shoot damn you!
                {
                    // Reset before the cast, so the 0.15-second interval counts from this trigger.
                    last_trigger_time = time.gameTime;
                    
                    uber_Misc.RayCast(last_trigger_position, body.Position, RayCollisionCheck, ref target_fixture, ref target_point, screen_source.World);
                    // Lightning is drawn up to target_point as the ray cast reports it.
                    LightningDrawer lightning = new LightningDrawer(this.screen_source);
                    lightning.AddBeam(last_trigger_position, target_point, 5, 2, 1, Color.Yellow, 255, 20);
                    lightning.AddBeam(last_trigger_position, target_point, 5, 2, 1, Color.Lime, 255, 20);
                    lightning.AddBeam(last_trigger_position, target_point, 5, 2, 1, Color.AntiqueWhite, 255, 10);

                    screen_source.objects.Add(lightning);

                    if (target_fixture != null)
                    {
                        // The hit is applied first, then the bullet dies and leaves its burst at
                        // the hit point.
                        RayCollisionEvent(target_fixture, target_point);
                        this.Die(true);
                        this.MakeDeathLightning(target_point);
                    }
                    else
                        last_trigger_position = body.Position;
                }
            }
        }

        /// <summary>
        /// Six beams from origin to random points on a 0.6-radius circle around it, two each in
        /// yellow, lime and antique white.
        /// </summary>
        void MakeDeathLightning(Vector2 origin)
        {
            LightningDrawer lightning = new LightningDrawer(this.screen_source, true, true);
            lightning.AddBeam(origin, uber_Misc.RandomPointOnCircle(origin, 0.6f), 5, 5, 1, Color.Yellow, 255, 20);
            lightning.AddBeam(origin, uber_Misc.RandomPointOnCircle(origin, 0.6f), 5, 5, 1, Color.Lime, 255, 20);
            lightning.AddBeam(origin, uber_Misc.RandomPointOnCircle(origin, 0.6f), 5, 5, 1, Color.AntiqueWhite, 255, 20);
            lightning.AddBeam(origin, uber_Misc.RandomPointOnCircle(origin, 0.6f), 5, 5, 1, Color.Yellow, 255, 20);
            lightning.AddBeam(origin, uber_Misc.RandomPointOnCircle(origin, 0.6f), 5, 5, 1, Color.AntiqueWhite, 255, 20);
            lightning.AddBeam(origin, uber_Misc.RandomPointOnCircle(origin, 0.6f), 5, 5, 1, Color.Lime, 255, 20);

            screen_source.objects.Add(lightning);
        }
    }
}
