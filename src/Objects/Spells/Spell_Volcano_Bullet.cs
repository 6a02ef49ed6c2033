/*
 * Implements a bullet that flies without colliding while its trail particle grows, then shrinks
 * and fades with distance from the start. At a random distance between 3 and 7 it switches to a
 * colliding category, triggers the explosion particle and is removed at the start of the next
 * Update. Collisions go through the shared sound-on-hit handler, and damage is component 2 of the
 * spell times the cast's base damage modifier.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Factories;
using ProjectMercury.Emitters;
using Runers.Utilities;


namespace Runers.Objects.Spells
{
    class Spell_Volcano_Bullet : Bullet
    {
        /// <summary>
        /// Random travel distance in [3,7], chosen once in the constructor.
        /// </summary>
        float distance_to_hit;
        /// <summary>
        /// Set on the burst frame so Die runs at the start of the following Update, not in the same
        /// one.
        /// </summary>
        bool expire_me;
        Vector2 origin = Vector2.Zero;

        public Spell_Volcano_Bullet(Spell source, Vector2 position, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base(173, unique_id_override, source, cast_data)
        {
            CreateStandardBody(Category.Cat3);
            // Category None keeps the bullet from colliding during its flight.
            body.CollisionCategories = Category.None;
            body.Position = position;
            SetDirectionRotationStandard(direction_radians);
            
            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);

            apply_force_when_finalized = true;

            distance_to_hit = Globals.RandomFloatBetween(3f, 7f);
            // A very large duration, so reaching distance_to_hit is what ends the bullet.
            duration = 2147000000f;
            // The spawn point, used for every distance measurement in Update.
            origin = body.Position;
        }

        public override float GetCurrentBulletDamage()
        {
            return GetComponent(spell_source, 2) * spell_cast_data.base_damage_modifier;
        }

        public override bool CollisionEvent(Fixture a, Fixture b, Contact c)
        {
            return CollisionEventSoundOnHit(a, b, c);
        }

        public override void Update(RunersTime time)
        {
            if (expire_me)
            {
                Die(false); return;
            }

            // fire_time is recorded only on the first Update.
            if (fire_time == TimeSpan.Zero) { fire_time = time.gameTime; }

            //grow/shrink particle effect
            float size_mult = 1f;
            float difference = Vector2.Distance(origin, body.Position);
            // The size rises from 0.5 to 2 over the first half of the trip, then falls to 1. For
            // distance_to_hit 6: at 0 it is 0.5, at 1.5 it is 1.25, at 3 it is 2, at 4.5 it is
            // 1.5, at 6 it is 1.
            if (difference <= distance_to_hit/2f)
            {
                size_mult = MathHelper.Lerp(.5f, 2f, difference / (distance_to_hit / 2f));
            }
            else
            {
                size_mult = MathHelper.Lerp(2f, 1f, (difference - distance_to_hit / 2f) / (distance_to_hit / 2f));
            }

            (screen_source.GetPEMEmitter(spell_source.particle_trail2) as List<Emitter>)[0].ReleaseScale.Value = 70f * size_mult;
             
            (
                (
                    (screen_source.GetPEMEmitter(spell_source.particle_trail2) as List<Emitter>)[0] as Emitter)
                    .Modifiers[0] as ProjectMercury.Modifiers.OpacityModifier
                    ).Initial = MathHelper.Clamp((0.5f/size_mult), 0f,1f); 


            // The emitter is shared for this particle, so its scale (70 × size) and its opacity
            // (0.5 / size, clamped to [0,1], e.g. 1 at size 0.5 and 0.25 at size 2) are set right
            // before each trigger.
            screen_source.TriggerPEMParticle(spell_source.particle_trail2, this.MyPositionInPixels, visual_scale);

            // The base update runs before the burst check, so it may already have marked the
            // bullet for removal.
            base.Update(time);
            
           //explode and go across the room
            if (!remove_me && body != null)
            {
                // Past the chosen distance the bullet starts colliding in Cat11 and shows the
                // explosion, then Die follows on the next update.
                if (difference > distance_to_hit)
                {
                    body.CollisionCategories = Category.Cat11;
                    body.Position = body.Position;

                    screen_source.TriggerPEMParticle(spell_source.particle_explosion, MyPositionInPixels, visual_scale);
                    expire_me = true;
                }
            }
        }
    }
}
