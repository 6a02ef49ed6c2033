/*
 * Defines a small shadow bullet that appears at a position, hits victims on contact without
 * resolving contacts, and does an area hit when it dies other than by expiry. On its first update
 * it moves to its fire position and turns on collision. When its duration runs out, it removes
 * itself directly and skips the area hit.
 */
using System;
using Microsoft.Xna.Framework;
using FarseerPhysics;
using FarseerPhysics.SamplesFramework;
using FarseerPhysics.Factories;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Dynamics.Joints;
using Runers.Utilities;
using Runers.ScreenSystem;
using Runers.Objects.Buffs;
using UberLibrary;

namespace Runers.Objects.Spells
{
    class Spell_Shadow_Bloom_Small_Bullet : Bullet
    {
        bool positionSet = false;

        public Spell_Shadow_Bloom_Small_Bullet(Spell source, Vector2 position, int unique_id_override, SpellCastData cast_data) : base(182, unique_id_override, source, cast_data)
        {
            CreateStandardBody(Category.Cat11);
            SetDirectionRotationInstant(position);

            // The spawn particle is triggered at once in pixel units, scaled by visual_scale.
            screen_source.TriggerPEMParticle(spell_source.particle_explosion2, ConvertUnits.ToDisplayUnits(position), visual_scale);
            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);
        }
        /// <summary>
        /// The size is additive: base size plus component 0, so a base of 0.5 and a component of
        /// 0.3 give 0.8. This value is also the radius of the death area hit.
        /// </summary>
        public override float GetCurrentBulletSize()
        {
            return bullet_data.base_bullet_size + GetComponent(spell_source, 0);
        }
        public override bool CollisionEvent(Fixture a, Fixture b, Contact c)
        {
            // A victim's body UserData is used as a Hittable, and false is returned so the contact
            // is cancelled.
            if (StandardBulletCollisionVictimCheck(b))
                (b.Body.UserData as Hittable).OnHit(this);
            return false;
        }

        public override void Die(bool expired)
        {
            uber_Misc.AOEFunction a;
            if (!remove_me)
            {
                // Only a non-expired death sets off the area hit; expiry goes straight to
                // base.Die.
                if (!expired)
                {
                    a = delegate(Updatable source, Updatable target) { target.OnHit(this); };
                    // can_hit_multiple_times is turned on only for the length of AOEHit, so
                    // targets already struck on contact can be hit again by the burst.
                    bullet_data.can_hit_multiple_times = true;
                    uber_Misc.AOEHit(screen_source, this, body.Position, GetCurrentBulletSize(), a, GetPotentialAllVictimTypes());
                    bullet_data.can_hit_multiple_times = false;
                    // Writing -1 into the shared spell's particle_explosion before base.Die leaves
                    // it at -1 for later bullets of this spell too.
                    spell_source.particle_explosion = -1;
                }
                base.Die(expired);
            }
        }

        public override void Update(RunersTime time)
        {
            if (fire_time == TimeSpan.Zero)
                fire_time = time.gameTime;

            // The placement runs once on the first update; a room bounds removal returns before
            // collision is switched on.
            if (!positionSet)
            {
                body.Position = fire_position;
                HandleRoomBounds(); if (remove_me) { return; }

                body.OnCollision += new OnCollisionEventHandler(CollisionEvent);
                body.CollisionCategories = Category.Cat11;
                positionSet = true;
            }

            if (remove_me)
                return;

            // On expiry the bullet removes itself without calling Die, so no area hit happens. Its
            // collision category is cleared before CleanBody.
            if (uber_Misc.has_time_expired(duration, fire_time, time))
            {
                remove_me = true;
                body.CollisionCategories = Category.None;
                CleanBody();
            }
        }

    }
}
