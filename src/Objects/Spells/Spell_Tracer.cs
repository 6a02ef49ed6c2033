/*
 * Implements a two-stage shot with data 60. The spell fires a tracer bullet in the owner's facing
 * direction. When the tracer hits a victim or a wall it dies and spawns a real bullet from the
 * owner's current position, aimed at the point where the tracer stopped, and only that real bullet
 * deals damage and explodes. A tracer that simply times out spawns nothing. Both stages share
 * Spell_Tracer_Bullet and are told apart by its tracer flag.
 */
using FarseerPhysics.Factories;
using Microsoft.Xna.Framework;
using ProjectMercury.Emitters;
using Runers.ScreenSystem;
using FarseerPhysics.Dynamics;
using UberLibrary;
using FarseerPhysics.SamplesFramework;
using Microsoft.Xna.Framework.Graphics;
using Runers.Utilities;

namespace Runers.Objects.Spells
{
    class Spell_Tracer : Spell
    {
        public Spell_Tracer(Updatable owner, bool setup, int unique_id_override)
            : base(60, owner, setup, unique_id_override)
        {
        }

        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/tracer_shoot");
            s_fire_volume = 0.03f;

            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/tracer_explode");
            s_explode_volume = 0.23f;
            particle_trail = screen_source.RegisterPEMParticle("particles/xml/tracer_tracer");
            particle_trail2 = screen_source.RegisterPEMParticle("particles/xml/tracer_trail");
            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/tracer_explosion");
        }

        public override float Shoot()
        {
            if (CheckReadyAndApplybuffs() == false)
            {
                return 0f;
            }

            // The tracer is aimed along the owner's body rotation and passes no cast data.
            Spell_Tracer_Bullet temp = new Spell_Tracer_Bullet(this, owner.body.Rotation,-1,null);
            temp.FinalizeSetup();
            bullets.Add(temp);
            return GetCurrentGlobalCooldown();
        }
    }

    /// <summary>
    /// One class serves both stages: tracer is true for the scouting shot and is cleared for the
    /// damaging shot made in SpawnRealBullet.
    /// </summary>
    class Spell_Tracer_Bullet : Bullet
    {
        /// <summary>
        /// Kept so the real bullet can fall back to the tracer's direction when the target point
        /// equals the owner's position.
        /// </summary>
        float original_direction_radians;
        bool tracer = true;

        public Spell_Tracer_Bullet(Spell source, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base(48, unique_id_override, source, cast_data)
        {
            CreateStandardBody(Category.Cat3);
            SetBodyPosition();
            SetDirectionRotationStandard(direction_radians);
            this.screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);
            // The push is applied in FinalizeSetup, which is after SpawnRealBullet has cleared
            // tracer and set the collision category.
            apply_force_when_finalized = true;
            use_particle_trail = false;
            original_direction_radians = direction_radians;
        }

        /// <summary>
        /// The constructor plays the fire sound for every instance; a real bullet has tracer
        /// cleared before this call, so only tracers play it here as well.
        /// </summary>
        public override void FinalizeSetup()
        {
            if (tracer == true)
            {
                this.screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);
            }
            base.FinalizeSetup();
        }

        /// <summary>
        /// Damage is component 0 times the cast's base damage modifier; it matters only for the
        /// real bullet, since tracers never call OnHit.
        /// </summary>
        public override float GetCurrentBulletDamage()
        {
            return GetComponent(spell_source, 0) * this.spell_cast_data.base_damage_modifier;
        }

        /// <summary>
        /// Duration is component 2 times the spell's own bullet duration; 0.5 against 4 gives 2.
        /// </summary>
        public override float GetCurrentBulletDuration()
        {
            return GetComponent(spell_source, 2) * this.spell_source.GetCurrentBulletDuration();
        }

        /// <summary>
        /// Speed is component 1 times the cast's bullet speed.
        /// </summary>
        public override float GetCurrentBulletSpeed()
        {
            return GetComponent(spell_source, 1) * this.spell_cast_data.bullet_speed;
        }


        /// <summary>
        /// Returning !tracer makes a tracer's contacts ghostly (false), while the real bullet's
        /// contacts resolve physically (true).
        /// </summary>
        public override bool CollisionEvent(Fixture a, Fixture b, FarseerPhysics.Dynamics.Contacts.Contact c)
        {
            if (StandardBulletCollisionVictimCheck(b))
            {
                // Only the real bullet damages the victim; the tracer just marks where the shot
                // should go.
                if (tracer == false)
                {
                    ((Updatable)b.Body.UserData).OnHit(this);
                }
                // A non-expired death of a tracer is what triggers SpawnRealBullet inside Die.
                Die(false);
                return !tracer;
            }
            else if (StandardBulletCollisionWallCheck(b, false))
            {
                // Wall hits also end both stages, so a tracer that hits a wall still sends a real
                // bullet toward that wall point.
                Die(false);
                return !tracer;
            }
            return false;
        }

        /// <summary>
        /// Builds the real bullet from the owner's position toward the given point in simulation
        /// units; with no owner, nothing is spawned.
        /// </summary>
        private void SpawnRealBullet(Vector2 target_sim_units)
        {
            if (spell_source.owner != null)
            {
                float dir;
                // Equal points give no usable angle, so the original firing direction is used
                // instead.
                if (target_sim_units == spell_source.owner.body.Position)
                {
                    dir = original_direction_radians;
                }
                else
                {
                    dir = uber_Misc.GetRadiansBetweenPoints(spell_source.owner.body.Position, target_sim_units);
                }
                // The real bullet reuses this tracer's instance id and cast data, so both stages
                // count as the same cast.
                Spell_Tracer_Bullet real_bullet = new Spell_Tracer_Bullet(spell_source, dir,this.unique_instance_id,this.spell_cast_data);
                // Cleared before FinalizeSetup so the real bullet skips the extra fire sound and
                // behaves as the damaging stage.
                real_bullet.tracer = false;
                real_bullet.body.CollisionCategories = Category.Cat3;
                real_bullet.FinalizeSetup();
                spell_source.bullets.Add(real_bullet);
            }
        }

        /// <summary>
        /// A second call does nothing because remove_me is already set.
        /// </summary>
        public override void Die(bool expired)
        {
            if (remove_me)
            {
                return;
            }
            // Reads body.Position, so it has to run before CleanBody.
            if (tracer == true && expired == false)
            {
                SpawnRealBullet(body.Position);
            }
            // Only a real bullet that hit something explodes; a real bullet that timed out
            // disappears without a sound or particle.
            if (expired == false && tracer == false)
            {
                screen_source.TriggerPEMParticle(spell_source.particle_explosion, MyPositionInPixels,visual_scale);
                this.screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_explode, spell_source.s_explode_volume,0);
            }
            remove_me = true;
            CleanBody();
        }

        public override void Update(RunersTime time)
        {
            base.Update(time);
            if (body != null)
            {
                if (tracer)
                {
                    // The emitter's release rotation is set before each trigger so the particles
                    // line up with the bullet's heading; tracers use particle_trail and real
                    // bullets particle_trail2.
                    screen_source.GetPEMEmitter(spell_source.particle_trail)[0].ReleaseRotation.Value = body.Rotation;
                    screen_source.TriggerPEMParticle(spell_source.particle_trail, MyPositionInPixels);
                }
                else
                {
                    screen_source.GetPEMEmitter(spell_source.particle_trail2)[0].ReleaseRotation.Value = body.Rotation;
                    screen_source.TriggerPEMParticle(spell_source.particle_trail2, MyPositionInPixels);
                }
            }
        }
    }
}
