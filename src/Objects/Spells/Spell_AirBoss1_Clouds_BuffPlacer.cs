/*
 * A cloud placed in the room that shoves away anything in contact with it. Each Update, while the
 * placer is not marked for removal, it emits a cloud particle at most every 0.1 seconds. For each
 * player and enemy contact with a body, it applies a push of 800 along the negated vector between
 * them, plays the trigger sound and emits a burst. Hittable contacts are also hit with a new cloud
 * bullet. All sounds and particles come from the owning spell.
 */
using System;
using System.Collections.Generic;
using Runers.Framework;
using Runers.ScreenSystem;
using Runers.Utilities;
using UberLibrary;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using FarseerPhysics.Dynamics;

namespace Runers.Objects.Spells
{
    //Spell_AirBoss1_Clouds_BuffPlacer
    class Spell_AirBoss1_Clouds_BuffPlacer : BuffPlacer
    {
        /// <summary>
        /// Magnitude of the push, fixed at 800 in the constructor.
        /// </summary>
        private float force;

        /// <summary>
        /// Game time of the last cloud particle, which limits emission to one every 0.1 seconds.
        /// </summary>
        private TimeSpan last_particle_time = TimeSpan.Zero;

        public Spell_AirBoss1_Clouds_BuffPlacer(Spell spell_source, Vector2 position, int unique_id_override, SpellCastData cast_data)
            : base(69, spell_source, spell_source.screen_source, unique_id_override, cast_data)
        {
            // The position passed by the caster is applied straight to the body created by the
            // base constructor.
            body.Position = position;

            force = 800f;
        }

        public override void Update(RunersTime time)
        {
            base.Update(time);

            if (!remove_me)
            {
                if (uber_Misc.has_time_expired((float)0.1f,
                    last_particle_time, time))
                {
                    last_particle_time = time.gameTime;

                    screen_source.TriggerPEMParticle(spell_source.particle_placer_puddle,
                        MyPositionInPixels);
                }

                // Players and enemies are merged into one new list each frame, so both get the
                // same push, sound, burst and hit.
                List<Updatable> objects = new List<Updatable>();
                objects.AddRange(player_contacts);
                objects.AddRange(enemy_contacts);

                foreach (Updatable u in objects)
                {
                    if (u.body != null)
                    {
                        Vector2 add_vector = uber_Misc.GetVectorToVector(u.body.Position, body.Position);
                        // Force is applied on every frame a contact persists, not only once when
                        // it enters.
                        u.ApplyForce(-add_vector, force);

                        screen_source.PlaySEMSoundEffect(u.body.Position,
                            spell_source.s_fire2, spell_source.s_fire2_volume, spell_source.s_fire2_cooldown);

                        screen_source.TriggerPEMParticle(spell_source.particle_explosion,
                            u.MyPositionInPixels);

                        if (u is Hittable)
                        {
                            // A new bullet is built for each hittable contact on each frame,
                            // finalized and added to the spell's bullets before OnHit receives it;
                            // it carries this placer's cast data.
                            Bullet b = new Spell_AirBoss1_Clouds_Bullet(spell_source,
                            -1, spell_cast_data);
                            b.FinalizeSetup();
                            spell_source.bullets.Add(b);

                            (u as Hittable).OnHit(b);
                        }
                    }
                }
            }
        }
    }
}
