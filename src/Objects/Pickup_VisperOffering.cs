/*
 * Physical pickup tied to a Spell_VispersOffering_Buff. The constructor records the spawn time and
 * the buff but creates no body, particles or sound; CreatePhysicalObject adds them afterwards. A
 * touch from an entity whose fixture is in the source spell's shooter category plays a grab
 * effect, calls Die and writes the stat amounts stored in the public fields back into the buff's
 * data. Update triggers the shard particle while a body exists and calls Die once duration has
 * passed since spawn.
 */
using System;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Factories;
using Microsoft.Xna.Framework;
using FarseerPhysics.Collision.Shapes;
using Runers.ScreenSystem;
using Runers.Utilities;
using FarseerPhysics.Common;
using FarseerPhysics.DebugViews;
using FarseerPhysics.SamplesFramework;
using UberLibrary;
using Krypton.Lights;
using Krypton;
using ProjectMercury.Emitters;
using ProjectMercury.Renderers;
using Microsoft.Xna.Framework.Graphics;
using Runers.Objects.Spells;
using Microsoft.Xna.Framework.Audio;
using Runers.Objects.Buffs;

namespace Runers.Objects
{
    public class Pickup_VisperOffering : Pickup
    {
        /// <summary>
        /// Stat amounts written into buff_source.buff_data on a grab. Each is subtracted from the
        /// matching field, except cd, gcd and damage_input, which are added. Fields left at their
        /// default of zero change nothing.
        /// </summary>
        public float move_speed, cd, gcd, body_density, bullet_speed, bullet_duration, bullet_size, bullet_density, damage_input, damage_output;
        public Spell_VispersOffering_Buff buff_source;

        /// <summary>
        /// Lifetime compared against spawn_time in Update.
        /// </summary>
        public float duration;
        /// <summary>
        /// Particle handles stay -1 until CreatePhysicalObject registers them.
        /// </summary>
        private int particle = -1, particle_grab = -1;
        private TimeSpan spawn_time = TimeSpan.Zero;

        public Pickup_VisperOffering(PhysicsGameScreen source, Spell_VispersOffering_Buff buff, int unique_id_override)
            : base(unique_id_override)
        {
            this.updatable_type = UpdatableType.Pickup;
            this.screen_source = source;

            // Spawn time comes from the screen's game clock at construction, so any delay before
            // CreatePhysicalObject counts toward duration.
            this.spawn_time = screen_source.time.gameTime;
            this.buff_source = buff;

            this.spell_pickup = true;
        }

        public void CreatePhysicalObject()
        {
            if (this.screen_source != null)
            {
                // Dynamic circle with radius 0.3 and density 1.0, created in the screen's physics
                // world.
                this.body = BodyFactory.CreateCircle(screen_source.World, .3f, 1.0f);
                this.body.IsStatic = false;
                this.body.Position = new Vector2(2f, 4f);

                // CollisionEvent decides both whether a touch grabs the pickup and whether the
                // contact is kept.
                this.body.OnCollision += new OnCollisionEventHandler(CollisionEvent);
                this.body.FixedRotation = true;
                this.body.CollisionCategories = Category.Cat5;

                // The shard effect is triggered every Update; the grab effect fires once when the
                // pickup is taken.
                this.particle = screen_source.RegisterPEMParticle("particles/xml/vispers_offering_shard", ParticleDepth.OverObjects);
                this.particle_grab = screen_source.RegisterPEMParticle("particles/xml/vispers_offering_shard_grab", ParticleDepth.OverObjects);

                this.s_pickup = screen_source.RegisterSEMSoundEffect("sfx/spells/vispers_offering_grab");
            }
        }

        public bool CollisionEvent(Fixture a, Fixture b, Contact c)
        {
            // Only a fixture in the same category as the shooter of the spell that owns
            // buff_source can grab. The code casts that source to Spell.
            if (b.CollisionCategories == (this.buff_source.source as Spell).shooter_category)
            {
                // A body whose UserData is not an Entity gets no grab, but the category check
                // below still runs.
                Entity ent = b.Body.UserData as Entity;

                if (ent != null)
                {
                    screen_source.TriggerPEMParticle(particle_grab, this.MyPositionInPixels);
                    screen_source.PlaySEMSoundEffect(body.Position, this.s_pickup, .1f);
                    // Die is called before the stat edits below, which write straight into
                    // buff_source.buff_data.
                    Die();

                    // Example: with move_speed 0.5 the buff's move_speed drops by 0.5, and with cd
                    // 0.2 its cooldown rises by 0.2.
                    this.buff_source.buff_data.move_speed -= move_speed;
                    this.buff_source.buff_data.cooldown += cd;
                    this.buff_source.buff_data.global_cooldown += gcd;
                    this.buff_source.buff_data.bullet_speed -= bullet_speed;
                    this.buff_source.buff_data.bullet_size -= bullet_size;
                    this.buff_source.buff_data.bullet_density -= bullet_density;
                    this.buff_source.buff_data.density -= body_density;
                    this.buff_source.buff_data.bullet_duration -= bullet_duration;
                    this.buff_source.buff_data.damage_input += damage_input;
                    this.buff_source.buff_data.damage_output -= damage_output;
                }
            }

            // Returning false cancels the contact in Farseer. Contact is kept only against bodies
            // in Cat1, Cat5, Cat7 or All, whether or not a grab happened above. This test reads
            // the body's categories, whereas the grab test reads the fixture's.
            if (b.Body.CollisionCategories == Category.Cat1 || b.Body.CollisionCategories == Category.Cat5 || b.Body.CollisionCategories == Category.All || b.Body.CollisionCategories == Category.Cat7)
                return true;
            else
                return false;
        }

        public override void Update(RunersTime time)
        {
            if (this.body != null)
            {
                // The shard particle follows the pickup's current position each frame.
                screen_source.TriggerPEMParticle(particle, this.MyPositionInPixels);
            }

            // Expiry is checked even without a body, so a pickup that never got one still dies
            // after duration.
            if (uber_Misc.has_time_expired((this.duration), this.spawn_time, time))
            {
                this.Die();
            }
        }
    }
}
