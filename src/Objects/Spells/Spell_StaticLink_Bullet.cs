/*
 * A bullet that, on hitting a valid non-destructible victim with another target within 50 of it,
 * stops flying and tethers the two. While tethered, Update refreshes a Spell_StaticLink_Buff on
 * both victims each frame, draws a lightning beam and ray-casts along the link. When the cast
 * reports a fixture of the caster, both victims are hit once and the bullet dies. Otherwise the
 * tether ends after tether_duration, taken from component 1. A victim with no second target takes
 * a normal hit instead.
 */
using System;
using Microsoft.Xna.Framework;
using FarseerPhysics;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Factories;
using UberLibrary;
using Runers.ScreenSystem;
using Runers.Utilities;
using Runers.Objects.Buffs;

namespace Runers.Objects.Spells
{
    class Spell_StaticLink_Bullet : Bullet
    {
        Updatable victim;
        Updatable other_victim;
        FarseerPhysics.Dynamics.Fixture target_fixture;
        Microsoft.Xna.Framework.Vector2 target_point;
        float tether_duration;
        /// <summary>
        /// TimeSpan.Zero means no tether yet, so Update runs the expiry check only after a start
        /// time is stored.
        /// </summary>
        System.TimeSpan tether_start_time = TimeSpan.Zero;

        public Spell_StaticLink_Bullet(Spell spell_source, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base(175,unique_id_override, spell_source, cast_data)
        {
            this.CreateStandardBody(FarseerPhysics.Dynamics.Category.Cat11);
            this.SetBodyPosition();
            this.SetDirectionRotationStandard(direction_radians);
            this.screen_source.PlaySEMSoundEffect(this.body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);
            this.apply_force_when_finalized = true;

            this.tether_duration = GetComponent(spell_source, 1);
        }

        public override float GetCurrentBulletDamage()
        {
            // Example: a component 0 of 20 with a base_damage_modifier of 1.5 yields 30.
            return this.GetComponent(this.spell_source, 0) * this.spell_cast_data.base_damage_modifier;
        }

        public override bool CollisionEvent(Fixture a, Fixture b, FarseerPhysics.Dynamics.Contacts.Contact c)
        {
            if (this.body == null || this.remove_me == true)
            {
                return false;
            }
            if (this.StandardBulletCollisionVictimCheck(b) == true)
            {
                Updatable updatable_b = b.Body.UserData as Updatable;
                // Looks within 50 of this bullet for a second target, excluding the one just hit.
                Updatable target_object = this.screen_source.current_room.TargetUpdatable(this.body.Position, 50, updatable_b, true, this.GetPotentialEntityVictimTypes());
                if (target_object != null && (updatable_b is Destructible) == false)
                {
                    this.victim = updatable_b;
                    this.other_victim = target_object;
                    // The large duration keeps the bullet alive during the tether; tether_duration
                    // is what ends it.
                    this.duration = 1000;
                    this.tether_start_time = screen_source.time.gameTime;
                    // From here on, the link works through the two victims' bodies instead of this
                    // bullet's.
                    this.CleanBody();
                    this.screen_source.TriggerPEMParticle(this.spell_source.particle_explosion2, this.victim.MyPositionInPixels);
                    this.screen_source.TriggerPEMParticle(this.spell_source.particle_explosion2, this.other_victim.MyPositionInPixels);
                }
                else
                {
                    (b.Body.UserData as Updatable).OnHit(this);
                    this.Die(false);
                }
                return true;
            }
            if (this.StandardBulletCollisionWallCheck(b, false) == true)
            {
                this.Die(false);
                return true;
            }
            return false;
        }

        public override void Update(RunersTime time)
        {
            base.Update(time);
            if (this.tether_start_time != System.TimeSpan.Zero && uber_Misc.has_time_expired(tether_duration, tether_start_time, time) == true)
            {
                this.Die(true);
            }

            if (other_victim != null && victim != null && victim.body != null && other_victim.body != null)
            {
                this.ApplyTetherBuff(victim);
                this.ApplyTetherBuff(other_victim);
                // Cleared before each cast so that a fixture left over from an earlier frame
                // cannot break the link.
                this.target_fixture = null;
                uber_Misc.RayCast(victim.body.Position, other_victim.body.Position, this.RayCollisionCheck, ref target_fixture, ref target_point, screen_source.World);
                if (target_fixture != null)
                {
                    // Enabled only around these two OnHit calls so both victims can take the hit
                    // even if this bullet struck them before, then switched back off.
                    this.bullet_data.can_hit_multiple_times = true;
                    victim.OnHit(this);
                    other_victim.OnHit(this);
                    this.bullet_data.can_hit_multiple_times = false;
                    this.Die(false);
                }

                // Checked again because the OnHit calls above may have removed a victim's body.
                if (victim.body != null && other_victim.body != null)
                {
                    LightningDrawer beam = new LightningDrawer(this.screen_source, true, false);
                    beam.AddBeam(victim.body.Position, other_victim.body.Position, 10, 2, 1, Color.White, 120, 50);
                    this.screen_source.objects.Add(beam);
                }
            }
        }

        /// <summary>
        /// Ray-cast filter: returns true only for fixtures whose body belongs to the spell's owner.
        /// </summary>
        public override bool RayCollisionCheck(Fixture b)
        {
            Updatable updatable_check = b.Body.UserData as Updatable;
            if (updatable_check == this.spell_source.owner)
            {
                return true;
            }
            return false;
        }

        void ApplyTetherBuff(Updatable person)
        {
            if (person.buffs != null)
            {
                Spell_StaticLink_Buff buff = new Spell_StaticLink_Buff(this);
                buff.afflicted_updatable = person;
                buff.TotalRecalculate();
                // Status texts appear only when the person has no buff from a source with this
                // bullet's unique_object_id, so they show on the first application and not on each
                // refresh.
                if (person.buffs.FindIndex(b => b.source != null && b.source.unique_object_id == this.unique_object_id) < 0)
                {
                    buff.CreateStatusTexts(person);
                }
                // Any earlier buff from this same instance is removed before the new one is added,
                // so each person holds one buff per bullet.
                int index = person.buffs.FindIndex(b => b.source != null && b.source.unique_instance_id == this.unique_instance_id);
                if (index >= 0)
                {
                    person.RemoveBuff(index);
                }
                person.buffs.Add(buff);                
            }
        }

    }
}
