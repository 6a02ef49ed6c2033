/*
 * Implements a bouncing bullet that locks onto the first victim it strikes and keeps hitting only
 * that one. Each hit removes the bullet from the victim's recently-hit list so later bounces on
 * the same victim register again. The bullet dies after three hits, on touching a different
 * victim, or once the target is lost. While the target has a body, Update pulls the bullet toward
 * it and caps its speed. Speed comes from component 2, damage from component 0 and bounciness from
 * component 1.
 */
using System.Collections.Generic;
using Runers.Utilities;
using Microsoft.Xna.Framework;
using UberLibrary;
using FarseerPhysics.Dynamics;
using static Runers.Utilities.Enums;
using FarseerPhysics.Dynamics.Contacts;

namespace Runers.Objects.Spells
{
    class Spell_Rebound_Bullet : Bullet
    {
        /// <summary>
        /// The first victim hit; stays set for the bullet's life.
        /// </summary>
        private Updatable target;
        private int hits;
        /// <summary>
        /// Stays true after the target is gone, which lets Update tell "never found" from "lost".
        /// </summary>
        private bool target_found = false;

        public Spell_Rebound_Bullet(Spell source, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base(151, unique_id_override, source, cast_data)
	    {
            CreateStandardBody(Category.Cat3);
            SetDirectionRotationStandard(direction_radians);
            // Restitution sets how much speed survives each bounce off other bodies.
            this.body.Restitution = GetComponent(source, 1);
            this.body.Position = source.owner.body.Position;
            this.screen_source.PlaySEMSoundEffect(this.body.Position, source.s_fire, source.s_fire_volume, source.s_fire_cooldown);
            this.apply_force_when_finalized = true;
	    }

        public override float GetCurrentBulletSpeed()
        {
            return GetComponent(spell_source, 2) * spell_cast_data.bullet_speed;
        }

        public override float GetCurrentBulletDamage()
        {
            return GetComponent(spell_source, 0) * spell_cast_data.base_damage_modifier;
        }

        public override bool CollisionEvent(Fixture a, Fixture b, Contact c)
        {
            if (StandardBulletCollisionVictimCheck(b))
            {
                Updatable victim = b.Body.UserData as Updatable;
                // Once a target exists, contact with any other victim kills the bullet without
                // damage.
                if (target != null)
                {
                    if (victim != target)
                    {
                        Die(true);
                        return false;
                    }
                }
                else
                {
                    target = victim;
                    target_found = true;
                }
                // A victim whose active flags lack Update ends the bullet through base.Die(false)
                // without being hit.
                if ((victim.active & ActiveState.Update) != ActiveState.Update)
                {
                    base.Die(false);
                    return false;
                }
                victim.OnHit(this);
                // Removing this bullet's id from recently_hit_by after OnHit lets a later bounce
                // register against the same victim. Any victim that is not a destructible is
                // treated as an Entity.
                if (victim.updatable_type == UpdatableType.Destructible)
                {
                    (victim as Destructible).recently_hit_by.Remove(this.unique_instance_id);
                }
                else
                {
                    (victim as Entity).recently_hit_by.Remove(this.unique_instance_id);
                }
                screen_source.TriggerPEMParticle(spell_source.particle_explosion, this.MyPositionInPixels);
                screen_source.PlaySEMSoundEffect(this.body.Position, spell_source.s_explode, spell_source.s_explode_volume, spell_source.s_explode_pitch + Globals.RandomFloatBetween(-0.1f, 0.1f), spell_source.s_explode_cooldown);
                this.duration++;
                hits++;
                // The third hit ends the bullet.
                if (hits >= 3)
                {
                    Die(true);
                }
                // Returning true keeps the physical contact, so the bullet rebounds off the
                // victim.
                return true;
            }
            // A wall contact ends the bullet but still lets the contact proceed.
            if (StandardBulletCollisionWallCheck(b, false))
            {
                base.Die(false);
                return true;
            }
            return false;
        }

        public override void Update(RunersTime time)
        {
            base.Update(time);
            if (target != null && this.body != null && target.body != null)
            {
                // The pull toward the target is 2% of current speed per update, and the cap is
                // speed over 3.5. At speed 35 that gives a pull of 0.7 and a cap of 10.
                this.ApplyForce(uber_Misc.GetVectorToVector(body.Position, target.body.Position), this.current_bullet_speed * 0.02f);
                this.EnforceMaxSpeed(this.current_bullet_speed / 3.5f);
            }
            else if (target_found)
            {
                // Reached when the target or its body is gone after a lock, so the bullet dies
                // instead of flying on.
                Die(true);
            }
        }
    }
}
