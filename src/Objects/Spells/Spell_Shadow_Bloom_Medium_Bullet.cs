/*
 * Defines the medium shadow bloom bullet, which applies an armor debuff and grows with component
 * 0. On the first update it moves its body to fire_position and arms its collision handler. It
 * hits victims it touches without any physical response, and a death that is not an expiry deals
 * an area hit over its size. Timing out through Update removes it without that explosion.
 */
using Microsoft.Xna.Framework;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Factories;
using FarseerPhysics.Dynamics.Joints;
using FarseerPhysics.Common;
using FarseerPhysics.Collision;
using FarseerPhysics.SamplesFramework;
using Runers.Utilities;
using Runers.ScreenSystem;

using UberLibrary;

namespace Runers.Objects.Spells
{
    class Spell_Shadow_Bloom_Medium_Bullet : Bullet
    {
        /// <summary>
        /// For creating a new bullet.
        /// </summary>
        /// <param name="source">The originating spell.</param>
        /// <param name="position">The position it appears at.</param>
        public Spell_Shadow_Bloom_Medium_Bullet(Spell source, Vector2 position, int unique_id_override, SpellCastData cast_data)
            : base((int)Utilities.Enums.MasterBulletList.ShadowBloomMediumBullet, unique_id_override, source, cast_data)
        {
            applies_on_hit.Add(new Buffs.Spell_Shadow_Bloom_Armor_Debuff(source));

            CreateStandardBody(Category.Cat11);
            SetDirectionRotationInstant(position);

            screen_source.TriggerPEMParticle(spell_source.particle_trail2, ConvertUnits.ToDisplayUnits(position), visual_scale);
            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);
        }

        public override float GetCurrentBulletSize()
        {
            // Size adds component 0 to the base size: 1 plus 0.5 gives 1.5, which is also the size
            // passed to the area hit.
            return bullet_data.base_bullet_size + GetComponent(spell_source, 0);
        }

        public override bool CollisionEvent(Fixture a, Fixture b, FarseerPhysics.Dynamics.Contacts.Contact c)
        {
            if (StandardBulletCollisionVictimCheck(b))
            {
                (b.Body.UserData as Hittable).OnHit(this);
            }

            // Returning false cancels the contact, so the bloom passes through whatever it
            // touches.
            return false;
        }

        public override void Die(bool expired)
        {
            if (!remove_me)
            {
                if (!expired)
                {
                    //Create Explostion 
                    uber_Misc.AOEFunction damage_function = (a, b) => b.OnHit(this);
                    // The flag is raised only for the area hit, so earlier hits on the same
                    // victims do not block it, and is lowered again afterwards.
                    bullet_data.can_hit_multiple_times = true;
                    uber_Misc.AOEHit(screen_source, this, body.Position, this.GetCurrentBulletSize(), damage_function, GetPotentialAllVictimTypes());
                    bullet_data.can_hit_multiple_times = false;

                    this.spell_source.particle_explosion = -1;
                }

                base.Die(expired);
            }
        }

        private bool positionSet = false;
        public override void Update(RunersTime time)
        {
            if (fire_time == System.TimeSpan.Zero)
                fire_time = time.gameTime;

            if (!positionSet)
            {
                body.Position = fire_position;
                HandleRoomBounds();

                if (remove_me)
                    return;

                // The collision handler and category are set only after the body reaches
                // fire_position and passes the room-bounds check, so nothing is hit from the
                // starting position.
                body.OnCollision += new OnCollisionEventHandler(CollisionEvent);
                body.CollisionCategories = Category.Cat11;
                positionSet = true;
            }

            if (remove_me)
                return;

            // On expiry this sets remove_me directly instead of calling Die, so no area hit
            // happens on timeout.
            if (uber_Misc.has_time_expired(duration, fire_time, time))
            {
                remove_me = true;
                CleanBody();
            }
        }
    }
}
