/*
 * A pickup that belongs to a Fallen Paladins handler. CreatePhysicalObject has to be called to
 * build its sensor-like circle body, register its sparkle and sound, and record its spawn time. A
 * grab by a non-enemy Cat2 body or any Cat4 body carrying an Entity kills the pickup, notifies the
 * handler and buffs the grabber. If the grabber is the player, the handler's current paladin is
 * also debuffed. If no one grabs it, Update expires the pickup through the same Die-and-notify
 * path.
 */
using System;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.SamplesFramework;
using FarseerPhysics.Factories;
using Runers.Utilities;
using Microsoft.Xna.Framework;
using Runers.ScreenSystem;
using Runers.Objects.Buffs;
using UberLibrary;
using TimeSpan = System.TimeSpan;

namespace Runers.Objects
{
    public class Pickup_FallenPaladins : Pickup
    {
        public int glow_particle;
        Enemy_FallenPaladins_Handler handler;
        /// <summary>
        /// Stays Zero if CreatePhysicalObject found no screen, because the time stamp is set only
        /// there.
        /// </summary>
        TimeSpan spawn_time = TimeSpan.Zero;

        public Pickup_FallenPaladins(Enemy_FallenPaladins_Handler source, int unique_id_override) : base(unique_id_override)
        {
            this.updatable_type = UpdatableType.Pickup;
            this.screen_source = source.screen_source;
            spell_pickup = true;
            this.handler = source;
        }

        public void CreatePhysicalObject()
        {
            if (screen_source != null)
            {
                // A circle of radius 0.3 and density 1.
                body = BodyFactory.CreateCircle(screen_source.World, .3f, 1.0f);
                body.IsStatic = false;
                body.OnCollision += new OnCollisionEventHandler(CollisionEvent);
                body.FixedRotation = true;

                body.CollisionCategories = Category.Cat5;

                pickup_sparkle = screen_source.RegisterPEMParticle("particles/enemies/lightboss2/paladin_pickup", ParticleDepth.OverObjects);
                s_pickup = screen_source.RegisterSEMSoundEffect("sfx/enemy/lightboss2/paladin_pickup_grab");

                // The expiry check in Update measures from this moment.
                spawn_time = screen_source.time.gameTime;
            }
        }

        public bool CollisionEvent(Fixture a, Fixture b, Contact c)
        {
            // Cat2 bodies count only if they are not enemies; Cat4 bodies count whatever they
            // carry, as long as they are an Entity.
            if ((b.Body.CollisionCategories == Category.Cat2 && !(b.Body.UserData is Enemy))
                || b.Body.CollisionCategories == Category.Cat4)
            {
                Entity hit = b.Body.UserData as Entity;
                if (hit != null)
                {
                    // Captured before Die so the grab sound is placed where the pickup was.
                    Vector2 grab_position = body.Position;
                    Die();
                    // The handler is told on a grab as well as on expiry, so it hears about every
                    // pickup that leaves play.
                    handler.PickupExpired();
                    Spell_FallenPaladins_Buff buff = new Spell_FallenPaladins_Buff(this);
                    uber_Misc.ApplyBuffSimple(hit, buff);
                    // The debuff goes to the handler's current paladin, not to the grabber, and
                    // only when a player grabs.
                    if (hit.updatable_type == UpdatableType.Player)
                    {
                        Spell_FallenPaladins_Debuff debuff = new Spell_FallenPaladins_Debuff(this);
                        debuff.SetParticle(screen_source.RegisterPEMParticle("particles/enemies/lightboss2/paladin_debuff", ParticleDepth.OverObjects));;
                        uber_Misc.ApplyBuffSimple(handler.current_paladin, debuff);
                    }
                    screen_source.PlaySEMSoundEffect(grab_position, s_pickup, 0.05f, 0);
                }

            }
            // In Farseer, returning true keeps the contact and false ignores it. The body
            // physically collides only with Cat1, Cat5, Cat7 or All bodies, and it passes through
            // grabbers.
            if (b.Body.CollisionCategories == Category.Cat1 ||
                b.Body.CollisionCategories == Category.Cat5 ||
                b.Body.CollisionCategories == Category.All ||
                b.Body.CollisionCategories == Category.Cat7)
            {
                return true;   
            }
            return false;
        }

       public override void Update(RunersTime time)
       {
            // The sparkle is drawn only while a body exists, offset by 3 px right and 3 px up.
            if (body != null)
            {
                screen_source.TriggerPEMParticle(pickup_sparkle, MyPositionInPixels + new Vector2(3, -3));
            }
            //Despawn
            if (uber_Misc.has_time_expired(10, spawn_time, time))
            {
                Die();
                handler.PickupExpired();
            }
       }
    }
}
