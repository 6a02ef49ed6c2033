/*
 * A spray bullet whose particles and extra damage, density and speed are supplied by the caller
 * and added to the values the spell would give. It runs its own update without calling the base
 * update: it handles buffs and path points, expires after its duration, triggers its own particle
 * and checks room bounds. Only a death that is not an expiry shows the explosion.
 */
using System;
using Runers.Utilities;
using Microsoft.Xna.Framework;
using FarseerPhysics;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Factories;
using FarseerPhysics.SamplesFramework;
using UberLibrary;

namespace Runers.Objects.Spells
{
    class Spell_Prismatic_Spray_Bullet : Bullet
    {
        public Spell_Prismatic_Spray_Bullet(Spell source, float direction_radians, int unique_id_override, SpellCastData cast_data,
            int particleBullet, int explode, float extraDamage, float extraDensity, float extraSpeed)
            : base(109, unique_id_override, source, cast_data)
        {
            this.bulletParticle = particleBullet;
            this.explodeParticle = explode;

            this.CreateStandardBody(Category.Cat3);
            this.SetBodyPosition();
            this.SetDirectionRotationStandard(direction_radians);

            this.apply_force_when_finalized = true;

            // The extras must be stored before the getters below run, because each getter adds its
            // extra.
            this.extraBulletDamage = extraDamage;
            this.extraBulletDensity = extraDensity;
            this.extraBulletSpeed = extraSpeed;

            // These values are computed once here; later changes to the extras are not picked up.
            this.base_bullet_speed = this.GetCurrentBulletSpeed();
            this.current_density = this.GetCurrentBulletDensity();
            this.damage = this.GetCurrentBulletDamage();
        }

        public override float GetCurrentBulletDamage()
        {
            // Example: component 2 = 10, damage modifier 1.5 and extra 2 give 10 * 1.5 + 2 = 17.
            return (this.GetComponent(this.spell_source, 2) * this.spell_cast_data.base_damage_modifier) + this.extraBulletDamage;
        }
        public override float GetCurrentBulletDensity()
        {
            return base.GetCurrentBulletDensity() + this.extraBulletDensity;
        }
        public override float GetCurrentBulletSpeed()
        {
            return base.GetCurrentBulletSpeed() + this.extraBulletSpeed;
        }
        public override void Die(bool expired)
        {
            if (this.remove_me) return;
            // Expiry removes the bullet quietly; any other death plays the explosion particle and
            // sound.
            if (!expired)
            {
                this.screen_source.TriggerPEMParticle(this.explodeParticle, this.MyPositionInPixels, this.visual_scale);
                this.screen_source.PlaySEMSoundEffect(this.body.Position, this.spell_source.s_explode, this.spell_source.s_explode_volume, this.spell_source.s_explode_pitch, this.spell_source.s_explode_cooldown);
            }

            this.remove_me = true;
            this.CleanBody();
        }
        public override void Update(RunersTime time)
        {
            if (this.fire_time == TimeSpan.Zero) this.fire_time = time.gameTime; //Hack; can't set in the constructor
            // A bullet already marked for removal does nothing further.
            if (this.remove_me) return;
            this.HandleBuffs(time);
            this.HandlePathPoints();

            // Duration is measured from the first update, not from construction.
            if (uber_Misc.has_time_expired(this.duration, this.fire_time, time))
            {
                this.Die(true);
                return;
            }

            this.screen_source.TriggerPEMParticle(this.bulletParticle, this.MyPositionInPixels, this.visual_scale);

            this.HandleRoomBounds();
        }

        /// <summary>
        /// Particle handles taken from the constructor, used instead of the spell's own particle
        /// fields.
        /// </summary>
        int bulletParticle;
        int explodeParticle;
        float extraBulletDamage;
        float extraBulletDensity;
        float extraBulletSpeed;
    }
}
