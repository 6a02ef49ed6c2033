/*
 * Implements a boomerang projectile that flies outward with a trail until it touches a wall. From
 * then on it homes back toward the spell's owner with a different trail. Enemy contacts never
 * block it: on the way out they do nothing, and on the way back each one calls OnHit and may play
 * an explosion sound. It removes itself once it is within 0.5 units of the owner, or as soon as
 * the owner or the owner's body is gone during the homing phase.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System.Collections.Generic;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Factories;
using ProjectMercury.Emitters;
using ProjectMercury;
using UberLibrary;
using Runers.Utilities;
using Runers.ScreenSystem;

namespace Runers.Objects.Spells
{
    class Spell_FallenPaladins_Homeward_Bound_Spree_Bullet : Bullet
    {

        float original_direction_radians;
        /// <summary>
        /// False while flying out; set on the first wall contact and never cleared.
        /// </summary>
        bool bounding_home = false;

        public Spell_FallenPaladins_Homeward_Bound_Spree_Bullet(Spell source, float direction_radians, int unique_id_override, SpellCastData cast_data) : base(278, unique_id_override, source, cast_data)
        {
            CreateStandardBody(Category.Cat11);
            SetBodyPosition();
            SetDirectionRotationStandard(direction_radians);
            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_pitch, spell_source.s_fire_cooldown);
            apply_force_when_finalized = true;
            original_direction_radians = direction_radians;

        }
        public override bool CollisionEvent(FarseerPhysics.Dynamics.Fixture a, FarseerPhysics.Dynamics.Fixture b, FarseerPhysics.Dynamics.Contacts.Contact c)
        {

            // Victim contacts always return false, so the bullet passes through them; OnHit is
            // called only during the homing phase.
            if (StandardBulletCollisionVictimCheck(b))
            { //Hit enemy check
                if (bounding_home)
                    if (((Updatable)b.Body.UserData).OnHit(this))
                    {
                        screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_explode, spell_source.s_explode_volume, spell_source.s_explode_cooldown);
                       

                    }
               
                return false;
            }

            // Each wall contact returns true and keeps the collision; only the first one switches
            // to homing and plays the effect and sound.
            if (StandardBulletCollisionWallCheck(b, false))
            {
                if (!bounding_home)
                {
                    bounding_home = true;
                    screen_source.TriggerPEMParticle(spell_source.particle_explosion, MyPositionInPixels);
                    screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire2, spell_source.s_fire2_volume, spell_source.s_fire2_cooldown);
                }
                return true;

            }

            return false;
        }

        public override void Die(bool expired)
        {
            if (remove_me)
                return;
            // Marks the bullet for removal and destroys the body directly without calling
            // base.Die; the early return above makes repeated calls do nothing.
            remove_me = true;
            CleanBody();

        }

        public override void Update(RunersTime time)
        {
            base.Update(time);
            // base.Update runs first, and the body may already be gone after it, so all per-frame
            // work is guarded.
            if (body != null)
            {
               
                if (!bounding_home)
                {
                    ((List<Emitter>)screen_source.GetPEMEmitter(spell_source.particle_trail))[0].ReleaseRotation.Value = body.Rotation;
                    screen_source.TriggerPEMParticle(spell_source.particle_trail, MyPositionInPixels);
                }
                else
                {
                    ((List<Emitter>)screen_source.GetPEMEmitter(spell_source.particle_trail2))[0].ReleaseRotation.Value = body.Rotation;
                    screen_source.TriggerPEMParticle(spell_source.particle_trail2, MyPositionInPixels);
                    if (spell_source.owner != null && spell_source.owner.body != null)
                    {
                        // Pulls toward the owner with one third of the base bullet speed and caps
                        // the speed at one sixth. For example, a base speed of 30 gives 10 and a
                        // cap of 5.
                        ApplyForce(uber_Misc.GetVectorToVector(body.Position, spell_source.owner.body.Position), base_bullet_speed/3.0f);
                        EnforceMaxSpeed(base_bullet_speed/6.0f);
                        // Arriving within 0.5 units of the owner ends the bullet as an expiry.
                        if (Vector2.Distance(body.Position, spell_source.owner.body.Position) < 0.5f)
                        {
                            Die(true);
                        }

                    }
                    else
                    {
                        // With no owner body left to home on, the bullet is removed.
                        Die(true);
                    }
                }


            }
        }
    }



}
