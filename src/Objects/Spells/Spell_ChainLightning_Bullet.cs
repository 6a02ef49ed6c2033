/*
 * Fires an instant lightning ray that can jump from a struck target to the nearest other
 * candidate. BeamBuffer either casts the ray at once or, for a non-player caster's first beam,
 * schedules the cast 0.2 seconds later while Draw shows an aiming line. RayCast hands the first
 * accepted fixture along the ray to RayCollisionEvent. That method hits the victim and, while
 * jumps remain, searches around the hit point and spawns a new bullet of this class aimed at the
 * closest candidate. Each link passes this bullet's unique_instance_id on as its id override, and
 * Draw renders the beam once before removing the bullet.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using FarseerPhysics;
using FarseerPhysics.Factories;
using FarseerPhysics.Common;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Collision;
using FarseerPhysics.Collision.Shapes;
using FarseerPhysics.SamplesFramework;
using ProjectMercury;
using ProjectMercury.Emitters;
using ProjectMercury.Renderers;
using Krypton;
using Krypton.Lights;
using Runers;
using Runers.ScreenSystem;
using UberLibrary;
using Runers.Objects;
using Runers.Objects.Spells;
using Runers.Objects.Buffs;
using Runers.Utilities;

namespace Runers.Objects.Spells
{
    class Spell_ChainLightning_Bullet : Bullet
    {
        Vector2 rayOrigin = Vector2.Zero;
        Vector2 rayDestination = Vector2.Zero;
        /// <summary>
        /// Jumps this link may still spawn. Starting at 2, one cast makes at most three beams (2,
        /// then 1, then 0), and a link at 0 spawns nothing.
        /// </summary>
        int remaining_jumps = 2;

        Fixture target_fixture;
        Vector2 target_point;
        /// <summary>
        /// Filled by AOESearchFunction during the jump search in RayCollisionEvent; each link has
        /// its own list.
        /// </summary>
        List<Updatable> potential_victims;

        /// <summary>
        /// override_origin is where the ray starts: the caster's origin for the first beam, or the
        /// previous hit point for a jump.
        /// </summary>
        public Spell_ChainLightning_Bullet(Spell source, Vector2 override_origin, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base(31, unique_id_override, source, cast_data)
        {
            this.SetDirectionRotationStandard(direction_radians);

            this.rayOrigin = override_origin;

            this.potential_victims = new List<Updatable>();
        }

        public override float GetCurrentBulletDamage()
        {
            return this.GetComponent(this.spell_source, 0) *  this.spell_cast_data.base_damage_modifier;
        }

        public override void BeamBuffer()
        {
            // Only the first beam of a non-player caster (remaining_jumps still 2) is delayed;
            // player casts and jumps go straight to RayCast.
            if (!(this.spell_source.owner is Player) && remaining_jumps == 2)
            {
                Script delay = new Script();
                delay.AddFunction(this.RayCast, 0.2f);
                this.screen_source.objects.Add(delay);

                // While buffered, Draw shows the aiming line instead of the beam.
                this.buffered = true;
            }
            else
            {
                this.RayCast(null, null);
            }
        }

        public override void RayCast(RunersTime time, object data)
        {
            // Skips the whole cast, sound included, if the caster or its body is gone, which can
            // happen during the 0.2 second delay.
            if (this.spell_source.owner != null && this.spell_source.owner.body != null)
            {
                // Destination is origin + direction * range; e.g. origin (0,0), direction (1,0)
                // and range 8 give (8,0).
                this.rayDestination = this.rayOrigin + Vector2.Multiply(this.direction, this.bullet_data.range);

                uber_Misc.RayCast(this.rayOrigin, this.rayDestination, new uber_Misc.RayCompareCallback(RayCollisionCheck), ref this.target_fixture, ref this.target_point, this.screen_source.World);
                if (this.target_fixture != null)
                    this.RayCollisionEvent(this.target_fixture, this.target_point);

                // Plays at target_point whether or not a fixture was hit.
                this.screen_source.PlaySEMSoundEffect(this.target_point, this.spell_source.s_fire, this.spell_source.s_fire_volume, 1);
            }
        }

        /// <summary>
        /// Ray filter: accepts an eligible victim only when its recently_hit_by lacks this bullet's
        /// unique_instance_id, so targets already struck under that id are passed through. Walls
        /// also stop the ray, and anything else is ignored.
        /// </summary>
        public override bool RayCollisionCheck(Fixture b)
        {
            if (this.StandardBulletCollisionVictimCheck(b))
            {
                Updatable victim = b.Body.UserData as Updatable;

                // Only Enemy, Player and Destructible victims are checked against recently_hit_by;
                // any other type that passes the standard check is accepted.
                if ((victim.updatable_type == UpdatableType.Enemy && (victim as Enemy).recently_hit_by.Contains(this.unique_instance_id)) ||
                    (victim.updatable_type == UpdatableType.Player && (victim as Player).recently_hit_by.Contains(this.unique_instance_id)) ||
                    (victim.updatable_type == UpdatableType.Destructible && (victim as Destructible).recently_hit_by.Contains(this.unique_instance_id)))
                    return false;

                return true;
            }
            else if (this.StandardBulletCollisionWallCheck(b, false))
            {
                return true;
            }

            return false;
        }

        public override bool RayCollisionEvent(Fixture b, Vector2 hit_point)
        {
            bool new_beam = false;

            if (this.StandardBulletCollisionVictimCheck(b))
            {
                // Gives the bullet a body at the hit point; Draw later releases it through
                // CleanBody.
                this.body = BodyFactory.CreateBody(this.screen_source.World);
                this.body.Position = hit_point;
                this.destroy_me = true;

                this.screen_source.TriggerPEMParticle(this.spell_source.particle_explosion, ConvertUnits.ToDisplayUnits(hit_point));
                this.screen_source.PlaySEMSoundEffect(hit_point, this.spell_source.s_explode, this.spell_source.s_explode_volume, 1);

                Updatable victim = (Updatable)b.Body.UserData;
                if (!victim.remove_me && victim.body != null)
                {
                    // Knockback impulse along the beam with strength density * 5, applied at
                    // target_point. It is skipped if the victim is already removed or has no body.
                    victim.body.ApplyLinearImpulse(Vector2.Multiply(this.direction, this.GetCurrentBulletDensity() * 5.0f), this.target_point);
                }

                victim.OnHit(this);

                new_beam = true;
            }

            // A wall hit returns here, before the jump search, so the chain ends at walls.
            if (this.StandardBulletCollisionWallCheck(b, false))
            {
                this.destroy_me = true;
                this.screen_source.TriggerPEMParticle(this.spell_source.particle_explosion, ConvertUnits.ToDisplayUnits(hit_point));
                this.screen_source.PlaySEMSoundEffect(hit_point, this.spell_source.s_explode, this.spell_source.s_explode_volume, 1);

                return true;
            }

            if (new_beam && this.remaining_jumps > 0)
            {
                // Searches a radius of half the bullet range around the hit point; e.g. a range of
                // 8 searches 4. Candidates are collected through AOESearchFunction.
                uber_Misc.AOEHit(this.screen_source, this, hit_point, this.bullet_data.range / 2, new uber_Misc.AOEFunction(AOESearchFunction), this.GetPotentialAllVictimTypes());

                if (this.potential_victims.Count > 0)
                {
                    // Starts at 1000, so only candidates nearer than that can set the direction.
                    // The closest wins, and a tie keeps the one found first.
                    float closest_distance = 1000f;
                    float radians = 0.0f;
                    foreach (Updatable u in potential_victims)
                    {
                        float dist = Vector2.Distance(hit_point, u.body.Position);

                        if (dist < closest_distance)
                        {
                            closest_distance = dist;
                            radians = uber_Misc.GetRadiansBetweenPoints(hit_point, u.body.Position);
                        }
                    }

                    // The new link starts at the hit point and passes this bullet's
                    // unique_instance_id as its id override, so the recently_hit_by checks use the
                    // same id down the chain.
                    Spell_ChainLightning_Bullet new_bullet = new Spell_ChainLightning_Bullet(this.spell_source, hit_point, radians, this.unique_instance_id, this.spell_cast_data);
                    new_bullet.remaining_jumps = this.remaining_jumps - 1;
                    // Each jump keeps (1 - component 1) of the previous damage; with 10 damage and
                    // a component of 0.25, the next link deals 7.5 and the one after 5.625.
                    new_bullet.damage = this.damage *(1.0f - this.GetComponent(this.spell_source, 1));
                    new_bullet.FinalizeSetup();
                    // Cleared so the new link draws its beam rather than the aiming line.
                    new_bullet.buffered = false;
                    this.screen_source.objects.Add(new_bullet);
                }
            }

            return new_beam;
        }

        /// <summary>
        /// Adds a target only if it is not removed, has a body, is targetable and its
        /// recently_hit_by lacks this bullet's unique_instance_id. Types other than Enemy, Player
        /// and Destructible are never added.
        /// </summary>
        private void AOESearchFunction(Updatable source, Updatable target)
        {
            if (!target.remove_me && target.body != null)
            {
                if (target.updatable_type == UpdatableType.Enemy && !(target as Enemy).recently_hit_by.Contains(this.unique_instance_id) && (target as Enemy).targetable)
                {
                    this.potential_victims.Add(target);
                }
                else if (target.updatable_type == UpdatableType.Player && !(target as Player).recently_hit_by.Contains(this.unique_instance_id) && (target as Player).targetable)
                {
                    this.potential_victims.Add(target);
                }
                else if (target.updatable_type == UpdatableType.Destructible && !(target as Destructible).recently_hit_by.Contains(this.unique_instance_id) && (target as Destructible).targetable)
                {
                    this.potential_victims.Add(target);
                }
            }
        }

        /// <summary>
        /// Empty override, so base Die behaviour does not run; removal happens in Draw.
        /// </summary>
        public override void Die(bool expired)
        {
        }

        public override void Draw(RunersTime time)
        {
            if (this.remove_me)
                return;

            // The aiming line is drawn from the caster's current position each frame, so it
            // follows the caster during the delay.
            if (this.buffered)
            {
                if (this.spell_source.owner != null && this.spell_source.owner.body != null)
                    LightningDrawer.DrawBufferLine(this.screen_source, this.spell_source.owner.body.Position, this.spell_source.owner.body.Position + Vector2.Multiply(this.direction, this.bullet_data.range));
            }
            else
            {
                // Three overlaid beams, two yellow and one white, are drawn from the ray origin to
                // target_point. The bullet then marks itself removed and frees its body, so the
                // beam is drawn only once.
                LightningDrawer a = new LightningDrawer(this.screen_source, true, true);
                a.AddBeam(this.rayOrigin, this.target_point, 5, 5, 1, Color.Yellow, 128, 10);
                a.AddBeam(this.rayOrigin, this.target_point, 5, 5, 1, Color.Yellow, 128, 10);
                a.AddBeam(this.rayOrigin, this.target_point, 5, 5, 2, Color.White, 255, 20);
                this.screen_source.objects.Add(a);

                this.remove_me = true;
                this.CleanBody();
            }
        }

        public override void Update(RunersTime time)
        {
            this.BeamUpdate();
        }
    }
}
