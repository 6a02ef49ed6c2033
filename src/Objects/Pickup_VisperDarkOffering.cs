/*
 * Makes a collectible shard that, when an entity touches it, changes the stats of the dark
 * offering buff that spawned it. Each public float is an amount applied to buff_source.buff_data:
 * an entity in the casting spell's shooter category applies the full amount, and other entities in
 * Cat2 or Cat4 apply half. While it has a body, the shard emits a trail particle, and it dies once
 * duration seconds have passed since construction. Its effects are registered in
 * CreatePhysicalObject, and only when screen_source is set.
 */
using System;


using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Factories;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Runers.ScreenSystem;
using Runers.Utilities;
using Krypton.Lights;
using Microsoft.Xna.Framework.Graphics;
using UberLibrary;
using Runers.Objects.Spells;

//visper's dark offering
namespace Runers.Objects
{
    public class Pickup_VisperDarkOffering : Pickup
    {
        /// <summary>
        /// Amounts moved into the buff on pickup, with mixed signs: move speed, bullet speed, size
        /// and duration, knockback, density and damage output are subtracted, while cooldown,
        /// global cooldown and damage input are added.
        /// </summary>
        public float move_speed = 0f;//percent multiplier
        public float cd = 0f;//adds
        public float gcd = 0f;//adds
        
        public float body_density = 0f;//multipiler obviously
        public float bullet_speed = 0f;//percent multiplier
        public float bullet_duration = 0f;//percent multiplier
        public float bullet_size = 0f;//percent multiplier
        
        public float knockback = 0f;//percent multipliers
        public float damage_input = 0f;//add
        public float damage_output = 0f;//percent multiplier
        
        /// <summary>
        /// Buff whose buff_data receives the changes; its source must be a Spell, because
        /// CollisionEvent reads shooter_category from it.
        /// </summary>
        public Runers.Objects.Buffs.Spell_VispersDarkOffering_Buff buff_source = null;
        
        /// <summary>
        /// Lifetime in seconds, measured from spawn_time; it is not set in this class, so the
        /// creator must assign it.
        /// </summary>
        public float duration;
        TimeSpan spawn_time = TimeSpan.Zero;

        int particle = -1;
        int particle_grab = -1;

        public Pickup_VisperDarkOffering(PhysicsGameScreen source, Runers.Objects.Buffs.Spell_VispersDarkOffering_Buff buff, int unique_id_override)
            : base(unique_id_override)
        {
            updatable_type = UpdatableType.Pickup;//put this here so we don't have to redefine for all sublclasses?
            screen_source = source;

            // The lifetime starts at construction, not when the physical body is created.
            spawn_time = screen_source.time.gameTime;
            
            buff_source = buff;
            spell_pickup = true;
        }

        public override void CreatePhysicalObject(Vector2 position)
        {
            if (screen_source != null)
            {
                base.CreatePhysicalObject(position);
                particle = screen_source.RegisterPEMParticle("particles/xml/vispers_offering_shard", ParticleDepth.OverObjects);
                particle_grab = screen_source.RegisterPEMParticle("particles/xml/vispers_offering_shard_grab", ParticleDepth.OverObjects);
                s_pickup = screen_source.RegisterSEMSoundEffect("sfx/spells/vispers_offering_grab");

            }
        }

        public override bool CollisionEvent(Fixture a, Fixture b, Contact c)
        {
            // Matches the touching fixture against the caster's category, so the caster's own side
            // collects at full strength.
            if (b.CollisionCategories == ((buff_source.source as Spell).shooter_category) )
            {
                Entity e = b.Body.UserData as Entity;
                if (e != null)
                {
                    screen_source.TriggerPEMParticle(particle_grab, MyPositionInPixels);
                    screen_source.PlaySEMSoundEffect(body.Position, s_pickup, 0.1f, 0);
                    Die();
                    // Example: with move_speed 0.1, the caster's pickup lowers
                    // buff_data.move_speed by 0.1.
                    buff_source.buff_data.move_speed -= move_speed;
                    buff_source.buff_data.cooldown += cd;
                    buff_source.buff_data.global_cooldown += gcd;
                   
                    buff_source.buff_data.bullet_speed -= bullet_speed;
                    buff_source.buff_data.bullet_size -= bullet_size;

                    buff_source.buff_data.knockback -= knockback;
                    
                    buff_source.buff_data.density -= body_density;

                    buff_source.buff_data.bullet_duration -= bullet_duration;

                    

                    buff_source.buff_data.damage_input += damage_input;
                    buff_source.buff_data.damage_output -= damage_output;
                }
            }
            else if (FixtureInCategories(b, Category.Cat2, Category.Cat4))
            {
                Entity e = b.Body.UserData as Entity;
                if (e != null)
                {
                    screen_source.TriggerPEMParticle(particle_grab, MyPositionInPixels);
                    screen_source.PlaySEMSoundEffect(body.Position, s_pickup, 0.1f, 0);
                    Die();
                    // The same changes at half strength, so move_speed 0.1 lowers
                    // buff_data.move_speed by only 0.05.
                    buff_source.buff_data.move_speed -= move_speed / 2f;
                    buff_source.buff_data.cooldown += cd / 2f;
                    buff_source.buff_data.global_cooldown += gcd / 2f;

                    buff_source.buff_data.bullet_speed -= bullet_speed / 2f;
                    buff_source.buff_data.bullet_size -= bullet_size / 2f;

                    buff_source.buff_data.knockback -= knockback / 2f;

                    buff_source.buff_data.density -= body_density / 2f;

                    buff_source.buff_data.bullet_duration -= bullet_duration / 2f;
                    buff_source.buff_data.damage_input += damage_input / 2f;
                    buff_source.buff_data.damage_output -= damage_output / 2f;
                }
            }
            // Whatever happened above, a solid contact is reported only for these body categories;
            // against anything else, the shard passes through.
            if(b.Body.CollisionCategories == Category.Cat1 || b.Body.CollisionCategories == Category.Cat5 ||  b.Body.CollisionCategories == Category.All || b.Body.CollisionCategories == Category.Cat7)
            {
                 return true;// wall
            }
            return false;
        }

        public override void Update(RunersTime time)
        {
            if (body != null)
            {
                screen_source.TriggerPEMParticle(particle, MyPositionInPixels);
            }
            if (uber_Misc.has_time_expired(duration, spawn_time, time))//hard stop time
            {
                Die();
            }
        }
    }
}
