/*
 * A bullet that orbits its caster and turns intangible for a short time after each hit. It starts
 * at the owner's position at a random angle, and HandleDevilPosition moves it around the owner at
 * radius 2 every update. A hit calls OnHit, clears the victim's recently-hit record, stamps the
 * hit time and plays the explosion effects. Once phase_time (0.3) has passed since that hit, the
 * bullet can strike again.
 */
using System;
using UberLibrary;
using Runers.Utilities;

namespace Runers.Objects.Spells
{
    class Spell_Shadow_Wraith_UnholyDevil_Bullet: Bullet
    {
        float current_angle;

        float current_radius = 2f;
        float phase_time;
        /// <summary>
        /// Gates CollisionEvent: a hit sets it false, and Update sets it true again once phase_time
        /// has elapsed since hit_time.
        /// </summary>
        bool corporeal = true;

        TimeSpan hit_time = TimeSpan.Zero;

        public Spell_Shadow_Wraith_UnholyDevil_Bullet(Spell source, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base(283, unique_id_override, source, cast_data)
        {
            CreateStandardBody(FarseerPhysics.Dynamics.Category.Cat11);
            body.Position = source.owner.body.Position;
            

            current_angle = Globals.RandomFloat((float)Math.PI * 2);

            phase_time = .3f;

            handles_room_bounds = false;

            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);
        }


        public override bool CollisionEvent(FarseerPhysics.Dynamics.Fixture a, FarseerPhysics.Dynamics.Fixture b, FarseerPhysics.Dynamics.Contacts.Contact c)
        {
            if (corporeal && StandardBulletCollisionVictimCheck(b))
            {
                Updatable obj = b.Body.UserData as Updatable;
                obj.OnHit(this);
                // Clearing this bullet from the victim's recently-hit list lets a later pass hit
                // the same target again; the intangible window is what spaces those hits out.
                obj.RemoveFromRecentlyHitBy(unique_instance_id);

                corporeal = false;
                hit_time = screen_source.time.gameTime;

                screen_source.TriggerPEMParticle(spell_source.particle_explosion, MyPositionInPixels);
                screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_explode, spell_source.s_explode_volume, spell_source.s_explode_pitch + Globals.RandomFloatBetween(-.1f, .1f), spell_source.s_explode_cooldown);
            }



            return false;
        }

        public override void Update(RunersTime time)
        {
            if (corporeal)
            {
                // particle_trail belongs to the spell, so every bullet of that spell shares this
                // assignment, and the last one updated in a frame decides the trail for all of
                // them.
                spell_source.particle_trail = spell_source.particle_trail2;
            }
            else
            {
                spell_source.particle_trail = spell_source.particle_explosion2;
            }

            base.Update(time);
            HandleDevilPosition(ref current_angle, current_radius);

            // hit_time starts at TimeSpan.Zero, so before the first hit this check only keeps
            // corporeal true.
            if (uber_Misc.has_time_expired(phase_time, hit_time, time))
                corporeal = true;

        }
    }
}
