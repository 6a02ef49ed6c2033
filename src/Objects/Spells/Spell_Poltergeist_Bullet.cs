/*
 * A seeking bullet that, each seek interval, picks a victim in range from the room and aims far
 * past it along that line. If no victim is in range, it dies without effect. Its collision handler
 * cancels every contact. When its duration runs out, it bursts into 16 small bullets spread evenly
 * around its position. Range, damage and seek interval come from components 0, 1 and 2 of the
 * spell.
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
using Runers.Objects.Buffs;

namespace Runers.Objects.Spells
{
    class Spell_Poltergeist_Bullet : Bullet
    {
        private float seek_cd;
        private TimeSpan last_direction_time = TimeSpan.Zero;
        /// <summary>
        /// The default of 3 is replaced in the constructor by component 0.
        /// </summary>
        private float max_range = 3;

        public Spell_Poltergeist_Bullet(Spell source, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base(207, unique_id_override, source, cast_data)
        {
            // Carries the bouncing boulder buff as its on-hit effect.
            this.applies_on_hit.Add(new Spell_BouncingBoulder_Buff(this));
            this.CreateStandardBody(Category.Cat11);
            this.SetBodyPosition();
            this.SetDirectionRotationStandard(direction_radians);
            this.screen_source.PlaySEMSoundEffect(this.body.Position, this.spell_source.s_fire, this.spell_source.s_fire_volume, this.spell_source.s_fire_cooldown);
            this.apply_force_when_finalized = true;
            this.handles_room_bounds = false;
            this.max_range = this.GetComponent(this.spell_source, 0);
            this.seek_cd = this.GetComponent(this.spell_source, 2);
            // Starting the seek timer at creation makes the first retarget wait one full seek
            // interval.
            this.last_direction_time = this.screen_source.time.gameTime;
        }

        public override float GetCurrentBulletDamage()
        {
            // Damage is component 1 times the cast's damage modifier, in place of the base
            // calculation.
            return this.GetComponent(this.spell_source, 1) * this.spell_cast_data.base_damage_modifier;
        }

        public override bool CollisionEvent(Fixture a, Fixture b, Contact c)
        {
            // Returning false from a Farseer collision handler disables the contact, so this
            // bullet never physically collides.
            return false;
        }

        public override void Die(bool expired)
        {
            if (this.remove_me) return;
            // Only expiry spawns the burst; a death from finding no target just removes the
            // bullet.
            if (expired)
            {
                int count = 16;
                for (int i=0;i<count;i++)
                {
                    // Angles step by 360 / 16 = 22.5, from 0 up to 337.5, spreading the small
                    // bullets evenly around a full circle.
                    Spell_Poltergeist_SmallBullet sb = new Spell_Poltergeist_SmallBullet(this.spell_source, this.body.Position, i * 360f / count, -1, this.spell_cast_data);
                    sb.FinalizeSetup();
                    this.spell_source.bullets.Add(sb);
                }

                this.screen_source.PlaySEMSoundEffect(this.body.Position, this.spell_source.s_explode, this.spell_source.s_explode_volume, this.spell_source.s_explode_cooldown);
            }
            // Set after the burst so the early return at the top stops a second call from spawning
            // again.
            this.remove_me = true;
            this.CleanBody();
        }

        public override void Update(RunersTime time)
        {
            // Retargets only once seek_cd has passed since the last direction change.
            if (this.body != null && uber_Misc.has_time_expired(this.seek_cd, this.last_direction_time, time))
            {
                this.last_direction_time = time.gameTime;

                Updatable target = this.screen_source.current_room.TargetUpdatable(this.body.Position, this.max_range, null, false, this.GetPotentialEntityVictimTypes());
                if (target == null)
                {
                    // With no victim in range, the bullet dies without the burst.
                    this.Die(false);
                    return;
                }
                Vector2 new_direction = uber_Misc.GetVectorToVector(this.body.Position, target.body.Position);
                // Scaling by 100 puts the new path point far out along the line toward the target.
                new_direction *= 100;
                // Old path points are dropped so only the new heading is followed.
                this.path_points.Clear();
                this.AddPathPoint(this.body.Position + new_direction, 1);
            }

            base.Update(time);
        }
    }
}
