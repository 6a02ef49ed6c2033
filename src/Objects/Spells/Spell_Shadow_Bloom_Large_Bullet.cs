/*
 * Stationary bloom that spawns in category 11, moves to its fire position on its first update,
 * then switches to category 3 unless the room bounds check removed it. It hits each standard
 * victim it touches, and its collision handler returns false so Farseer does not resolve the
 * contact physically. It dies once its duration has passed; if it dies other than by expiring, it
 * hits every potential victim within its size once more.
 */
using System;
using ProjectMercury.Emitters;
using Microsoft.Xna.Framework;

using FarseerPhysics.Factories;
using Krypton;
using Microsoft.Xna.Framework.Graphics;
using FarseerPhysics;
using FarseerPhysics.Dynamics;
using FarseerPhysics.SamplesFramework;
using FarseerPhysics.Collision.Shapes;
using UberLibrary;
using Runers.Utilities;

namespace Runers.Objects.Spells
{
    class Spell_Shadow_Bloom_Large_Bullet : Bullet
    {
        public Spell_Shadow_Bloom_Large_Bullet(Spell source, Vector2 position, int unique_id_override, SpellCastData cast_data)
            : base(183, unique_id_override, source, cast_data)
        {

            // The speed debuff's source is the spell, not this bullet.
            applies_on_hit.Add(new Buffs.Spell_Shadow_Bloom_Speed_Debuff(source));
            this.CreateStandardBody(Category.Cat11);
            this.SetDirectionRotationInstant(position);

            screen_source.TriggerPEMParticle(spell_source.particle_trail, ConvertUnits.ToDisplayUnits(position), visual_scale);
            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);
        }

        public override float GetCurrentBulletSize()
        {
            // Size adds component 0 to the base size rather than multiplying it, e.g. a base of 1
            // plus 0.5 gives 1.5.
            return bullet_data.base_bullet_size + base.GetComponent(spell_source, 0);
        }

        public override bool CollisionEvent(Fixture a, Fixture b, FarseerPhysics.Dynamics.Contacts.Contact c)
        {
            if (StandardBulletCollisionVictimCheck(b))
                (b.Body.UserData as Hittable).OnHit(this);

            return false;
        }

        public override void Die(bool expired)
        {

            if (remove_me)
                return;

            if (!expired)
            {

                UberLibrary.uber_Misc.AOEFunction func = delegate(Updatable source, Updatable target)
                    {
                        target.OnHit(this);
                    };

                // Multiple hits are enabled only during the blast, so victims already touched are
                // hit again, then the flag is reset.
                bullet_data.can_hit_multiple_times = true;
                UberLibrary.uber_Misc.AOEHit(screen_source, this, body.Position, GetCurrentBulletSize(), func, GetPotentialAllVictimTypes());
                bullet_data.can_hit_multiple_times = false;
                spell_source.particle_explosion = -1;
            }

            base.Die(expired);
        }

        bool positionSet;
        /// <summary>
        /// Does not call base.Update; positioning and lifetime are handled here.
        /// </summary>
        public override void Update(RunersTime time)
        {
            // Fire time is set on the first update while still zero, since the duration is
            // measured from it.
            if (fire_time == TimeSpan.Zero)
                fire_time = time.gameTime;

            if (!positionSet)
            {
                body.Position = fire_position;
                HandleRoomBounds();
                if (remove_me)
                    return;
                body.CollisionCategories = Category.Cat3;

                positionSet = true;
            }
            
            if (remove_me)
                return;

            if (uber_Misc.has_time_expired(duration, fire_time, time))
                Die();
        }
    }
}
