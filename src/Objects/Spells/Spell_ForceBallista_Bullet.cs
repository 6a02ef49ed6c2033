/*
 * Defines a bullet that keeps pushing whatever entity it hits. When it hits an entity, it stores
 * the victim and its own travel direction. Die then drops the body but leaves the object alive, so
 * that Update can apply force to the victim along that direction. The push ends once force_time
 * has passed since the hit. A wall contact, a non-entity hit, or expiry removes the bullet at
 * once. Push time, force and damage come from components 0, 1 and 2.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using FarseerPhysics.Factories;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Common;
using FarseerPhysics.DebugViews;
using FarseerPhysics.SamplesFramework;
using UberLibrary;
using Runers.ScreenSystem;
using Runers.Utilities;
using Runers.Objects.Buffs;
using Runers.Objects;
using static Runers.Utilities.Enums;

namespace Runers.Objects.Spells
{
    class Spell_ForceBallista_Bullet : Bullet
    {
        public Spell_ForceBallista_Bullet(Spell spell_source, float direction_radians, int unique_id_override, SpellCastData cast_data)            
            : base(163,unique_id_override,spell_source, cast_data)
        {
            CreateStandardBody(Category.Cat3);
            SetBodyPosition();
            SetDirectionRotationStandard(direction_radians);
            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);
            apply_force_when_finalized = true;
            force_time = GetComponent(spell_source, 0);
            force = GetComponent(spell_source, 1);
        }

        public override float GetCurrentBulletDamage()
        {
            return GetComponent(spell_source, 2) * spell_cast_data.base_damage_modifier;
        }
        /// <summary>
        /// A zero hit_time means no non-expired death has happened yet, so the push timer has not
        /// started.
        /// </summary>
        TimeSpan hit_time = TimeSpan.Zero;
        Vector2 hit_direction = Vector2.Zero;
        Updatable victim = null;
        float force_time, force;

        public override bool CollisionEvent(Fixture a, Fixture b, FarseerPhysics.Dynamics.Contacts.Contact c)
        {
            if (StandardBulletCollisionVictimCheck(b))
            {
                // This local shadows the field; the field is set only for entities, just below.
                Updatable victim = (Updatable)b.Body.UserData;
                victim.OnHit(this);
                if (victim is Entity)
                {
                    this.victim = victim;
                    // The travel direction is stored now, before CleanBody tears down the body it
                    // comes from.
                    hit_direction = direction;
                }
                Die(false);
                return true;
            }

            if (StandardBulletCollisionWallCheck(b, false))
            {
                Die(false);
                return true;
            }
            return false;
        }

        public override void Die(bool expired)
        {
            if (body != null)
            {
                (screen_source.GetPEMEmitter(spell_source.particle_explosion)[0] as ProjectMercury.Emitters.ConeEmitter).Direction = body.Rotation;
            }
            else
            {
                // Once the body has been cleaned, further Die calls do nothing, so the hit effects
                // cannot repeat.
                return;
            }

            if (!expired)
            {
                screen_source.TriggerPEMParticle(spell_source.particle_explosion, MyPositionInPixels, visual_scale);
                screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_explode, spell_source.s_explode_volume, spell_source.s_explode_pitch, spell_source.s_explode_cooldown);
                // Only a non-expired death stamps hit_time, so only real hits start the push
                // timer.
                hit_time = screen_source.time.gameTime;
            }

            // With a victim and no expiry, the bullet stays alive without a body to carry on the
            // push.
            if(expired || victim == null)
                remove_me = true;

            CleanBody();
        }

        public override void Update(RunersTime time)
        {
            if (body != null)
            {
                ProjectMercury.Emitters.Emitter particle_emitter = screen_source.GetPEMEmitter(spell_source.particle_trail)[0];
                particle_emitter.ReleaseRotation.Value = body.Rotation;
            }
            
            // Removal by the push timer happens before any force is applied this frame.
            if (hit_time != TimeSpan.Zero && uber_Misc.has_time_expired(force_time, hit_time, time))
            {
                remove_me = true;
                return;
            }

            // Force is applied only while the victim's active state includes the Update flag.
            if (victim != null && (victim.active & ActiveState.Update) == ActiveState.Update)
                victim.ApplyForce(hit_direction, force);
            base.Update(time);
        }
    }
}
