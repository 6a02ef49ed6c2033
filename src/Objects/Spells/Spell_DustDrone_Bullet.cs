/*
 * A drone that alternates between a victim and its caster. It flies out, hits one victim, returns
 * to the owner, looks for a new target there and relaunches, repeating until its hits run out.
 * CollisionEvent handles the outbound hit, switches the drone to returning and clears its
 * collision category. Update restores the category 0.1 seconds after the last hit, steers the
 * return through a path point kept on the owner, and on arrival picks the next target. The fields
 * going_out, last_victim, hits_remaining and last_hit_time carry this state between the two
 * methods.
 */
using System;
using Microsoft.Xna.Framework;
using FarseerPhysics;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using Runers.ScreenSystem;
using Runers.Utilities;
using UberLibrary;



namespace Runers.Objects.Spells
{
    class Spell_DustDrone_Bullet : Bullet
    {
        #region basics
        Updatable last_victim = null;
        bool going_out = true;
        /// <summary>
        /// The constructor replaces this with spell component 2, rounded: 2.6 gives 3 hits.
        /// </summary>
        int hits_remaining = 3;
        /// <summary>
        /// The search radius for the next target once the drone reaches its owner.
        /// </summary>
        float seek_radius = 15f;
        /// <summary>
        /// Set on each successful hit; Update compares against it to restore collisions.
        /// </summary>
        TimeSpan last_hit_time = TimeSpan.Zero;
        public Spell_DustDrone_Bullet(Spell source, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base(227, unique_id_override, source, cast_data)
        {
            CreateStandardBody(Category.Cat3);
            SetBodyPosition();
            SetDirectionRotationStandard(direction_radians);
            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);
            apply_force_when_finalized = true;
            hits_remaining = uber_Misc.Round(GetComponent(spell_source, 2));
        }
        #endregion

        #region overrides

        public override float GetCurrentBulletDamage()
        {
            return GetComponent(spell_source, 0) * spell_cast_data.base_damage_modifier;
        }

        public override float GetCurrentBulletSpeed()
        {
            return GetComponent(spell_source, 1) * spell_cast_data.bullet_speed;
        }

        public override bool CollisionEvent(Fixture a, Fixture b, Contact c)
        {
            // The body may already have been freed by Die.
            if (body == null) return false;
            if (StandardBulletCollisionVictimCheck(b))
            {
                // Only an outbound drone with hits left can deal damage.
                if (going_out && hits_remaining > 0)
                {
                    // State changes only if OnHit reports success; a rejected hit leaves the drone
                    // outbound.
                    if ((b.Body.UserData as Updatable).OnHit(this))
                    {
                        last_victim = b.Body.UserData as Updatable;
                        going_out = false;
                        hits_remaining = hits_remaining - 1;
                        screen_source.TriggerPEMParticle(spell_source.particle_explosion, last_victim.MyPositionInPixels);
                        screen_source.PlaySEMSoundEffect(last_victim.body.Position, spell_source.s_explode, spell_source.s_explode_volume, spell_source.s_explode_cooldown);
                        last_hit_time = screen_source.time.gameTime;
                        // With no category, the returning drone passes through things until Update
                        // restores Cat3.
                        body.CollisionCategories = Category.None;
                    }
                    // When the last hit lands, the drone dies on the spot instead of returning.
                    if (hits_remaining == 0)
                        Die(false);
                }
                else
                {
                    // A returning or spent drone that touches a victim dies only once its
                    // collisions have been restored.
                    if(body.CollisionCategories == Category.Cat3)
                        Die(false);
                }
                return true;
            }
            // Any wall contact ends the drone.
            if(StandardBulletCollisionWallCheck(b))
            {
                Die(false);
                return true;
            }
            return false;
        }

        public override void Update(RunersTime time)
        {
            base.Update(time);
            if (body == null || remove_me) return;
            // Collisions come back 0.1 seconds after the last hit, which also applies while the
            // drone is still returning.
            if (uber_Misc.has_time_expired(0.1f, last_hit_time, time))
            {
                body.CollisionCategories = Category.Cat3;
            }
            if (!going_out)
            {
                if (spell_source.owner != null && spell_source.owner.body != null)
                {
                    // The first path point is moved to the owner's current position on each
                    // update, so the return follows a moving owner.
                    if (path_points.Count > 0)
                    {
                        path_points[0].position = spell_source.owner.body.Position;
                    }
                    else AddPathPoint(spell_source.owner.body.Position, 1f);
                    // The drone counts as arrived within 0.3 units of the owner.
                    if (Vector2.Distance(body.Position, spell_source.owner.body.Position) < 0.3f)
                    {
                        going_out = true;
                        // Entity victims are preferred, and the search widens to all victim types
                        // only if none is in range.
                        Updatable target = screen_source.current_room.TargetUpdatable(body.Position, seek_radius, null, false, GetPotentialEntityVictimTypes());
                        if (target == null) target = screen_source.current_room.TargetUpdatable(body.Position, seek_radius, null, false, GetPotentialAllVictimTypes());
                        // If no target is found, the drone expires at its owner.
                        if (target == null) Die(true);
                        else
                        {
                            path_points.Clear();
                            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume/2f, spell_source.s_fire_cooldown);
                            // last_victim cannot be null here, because going_out only becomes
                            // false in the hit branch, which sets it.
                            last_victim.RemoveFromRecentlyHitBy(unique_instance_id);
                            // Dynamics are reset so the return velocity does not carry into the
                            // new launch.
                            body.ResetDynamics();
                            ApplyForce(uber_Misc.GetVectorToVector(body.Position, target.body.Position), current_bullet_speed);
                        }
                    }
                }
                else Die(true);
            }
            else EnforceMinSpeed(current_bullet_speed / 6);
        }
        #endregion
    }
}
