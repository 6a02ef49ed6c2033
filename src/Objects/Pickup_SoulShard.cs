/*
 * Implements a pickup that grants a soul breach buff to any entity touching it and removes itself
 * when has_time_expired reports 30 elapsed since spawn. The constructor records the spawn time,
 * CreatePhysicalObject builds the circle body and registers its effects, the collision handler
 * applies the buff and kills the pickup, and Update emits the trail particle while the body
 * exists. Die is guarded by remove_me, so the body is disposed only once however many times Die is
 * called.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using Runers.Objects.Spells;
using Runers.ScreenSystem;
using Runers.Utilities;
using UberLibrary;

namespace Runers.Objects
{
    public class Pickup_SoulShard : Pickup
    {

        /// <summary>
        /// Game time at construction; Update measures the lifetime against it.
        /// </summary>
        System.TimeSpan spawn_time = TimeSpan.Zero;

        public Pickup_SoulShard(PhysicsGameScreen source, int unique_id_override)
            :base(unique_id_override)
        {
            updatable_type = UpdatableType.Pickup;
            screen_source = source;
            // screen_source must be assigned before this line because time is read from it.
            spawn_time = screen_source.time.gameTime;
            spell_pickup = true;

        }

        /// <summary>
        /// Both handles stay -1 until CreatePhysicalObject registers the particles.
        /// </summary>
        int particle = -1;
        int particle_grab = -1;

        /// <summary>
        /// Must be called after construction; with a null screen_source nothing is created, and the
        /// body starts at the fixed point (2,4).
        /// </summary>
        public void CreatePhysicalObject()
        {
            if (screen_source != null)
            {
                
                body = FarseerPhysics.Factories.BodyFactory.CreateCircle(screen_source.World, 0.3f, 1f);
                body.IsStatic = false;
                body.Position = new Vector2(2f, 4f);
                body.OnCollision += new FarseerPhysics.Dynamics.OnCollisionEventHandler(CollisionEvent);
                body.FixedRotation = true;
                // Cat5 is one of the categories the collision handler accepts, so two shards keep
                // their contact with each other.
                body.CollisionCategories = Category.Cat5;

                particle = screen_source.RegisterPEMParticle("particles/xml/soul_breach_shard", ScreenSystem.ParticleDepth.OverObjects);
                particle_grab = screen_source.RegisterPEMParticle("particles/xml/soul_breach_shard_grab", ScreenSystem.ParticleDepth.OverObjects);
                s_pickup = screen_source.RegisterSEMSoundEffect("sfx/spells/soul_breach_pickup");
            }
        }

        public bool CollisionEvent(Fixture a, Fixture b, Contact c)
        {
            // The type check gates the whole pickup and lets the cast below succeed.
            if (b.Body.UserData is Entity)
            {
                var entity = b.Body.UserData as Entity;

                // Effects read body.Position before Die disposes the body and sets it to null, so
                // this order matters.
                screen_source.TriggerPEMParticle(particle_grab, MyPositionInPixels);
                screen_source.PlaySEMSoundEffect(body.Position, s_pickup, 0.1f, 0);
                this.Die();

                // The buff is recalculated with the pickup as its source before it is attached to
                // the entity.
                var temp = new Runers.Objects.Buffs.Spell_SoulBreach_Buff(this);
                temp.TotalRecalculate();
                temp.afflicted_updatable = entity;

                entity.buffs.Add(temp);
            }

            // Matches exact category values, so a body in Cat1 alone keeps the contact, while one
            // in Cat1 and Cat2 together falls through to false and passes through.
            if (b.Body.CollisionCategories == Category.Cat1 || 
                b.Body.CollisionCategories == Category.Cat5 ||
                b.Body.CollisionCategories == Category.All ||
                b.Body.CollisionCategories == Category.Cat7)
            return true;

            return false;
        }

        public override void Die()
        {
            if (!remove_me)
            {
                // Clearing categories then disposing and nulling the body also tells Update to
                // stop emitting the trail.
                if (body != null)
                {
                    body.CollisionCategories = Category.None;
                    body.Dispose();
                    body = null;
                }
                remove_me = true;
            }
        }

        public override void Update(RunersTime time)
        {
            if (body != null)
            {
                screen_source.TriggerPEMParticle(particle, MyPositionInPixels);
            }

            // Runs every frame even after pickup; the remove_me guard in Die makes the repeat call
            // do nothing.
            if (UberLibrary.uber_Misc.has_time_expired(30f, spawn_time, time))
            {
                Die();
            }

        }
    }
}
