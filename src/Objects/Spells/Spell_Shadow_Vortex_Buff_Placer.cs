/*
 * Defines a buff placer that pulls nearby entities toward its centre and spawns a vortex bullet at
 * a random point inside its pull radius once per second of life. Update records its first game
 * time as fire_time and emits the trail particle each frame. Every 0.1 seconds it runs an area hit
 * whose callback applies force toward the centre. The pull radius is the placer data's size, and
 * the force is component 0.
 */
using System;
using System.Collections.Generic;
using Runers.ScreenSystem;
using Runers.Utilities;
using Microsoft.Xna.Framework;

using UberLibrary;
using FarseerPhysics.SamplesFramework;
using FarseerPhysics;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Collision.Shapes;
using FarseerPhysics.Dynamics.Contacts;
using Microsoft.Xna.Framework.Graphics;
using Runers.Objects.Buffs;
using Microsoft.Xna.Framework.Audio;
using ProjectMercury.Emitters;
using Microsoft.Xna.Framework.Input;

namespace Runers.Objects.Spells
{
    class Spell_Shadow_Vortex_Buff_Placer : BuffPlacer
    {
        // AOE List and other data:
        float vacuumSize;
        float force;

        int secondsForBlast;

        private TimeSpan last_tick = TimeSpan.Zero;
        private TimeSpan fire_time = TimeSpan.Zero;

        public Spell_Shadow_Vortex_Buff_Placer(Spell spell_source, Vector2 position, int unique_id_override, SpellCastData cast_data)
            : base(29, spell_source, spell_source.screen_source, unique_id_override, cast_data)
        {
            body.Position = position;
            vacuumSize = this.placer_data.size;
            this.force = GetComponent(spell_source, 0);

            // Starts at 1, so the first bullet appears one second after the first update.
            secondsForBlast = 1;
            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);
        }

        public override void Update(RunersTime time)
        {
            base.Update(time);
            // fire_time comes from the first update, not from construction, and is set even when
            // the placer is already flagged for removal.
            if (fire_time == TimeSpan.Zero)
            {
                fire_time = time.gameTime;
            }
            
            if (remove_me)
                return;

            screen_source.TriggerPEMParticle(spell_source.particle_trail,
                MyPositionInPixels, visual_scale);

            // The area pull runs on a 0.1-second timer, separate from the per-frame particle.
            if (UberLibrary.uber_Misc.has_time_expired(0.1f, last_tick, time))
            {
                UberLibrary.uber_Misc.AOEHit(screen_source, this, this.body.Position, vacuumSize,
                    PerformAOE, spell_source.GetPotentialEntityVictimTypes());
                last_tick = time.gameTime;
            }

            // Vortexes = (1 per second of cast)
            if (time.gameTime.Subtract(fire_time).TotalSeconds >= secondsForBlast)
            {
                Vector2 position = UberLibrary.uber_Misc.RandomPointInCircle(body.Position, vacuumSize);
                Spell_Shadow_Vortex_Bullet cast = new Spell_Shadow_Vortex_Bullet(spell_source, position, -1, null);
                cast.FinalizeSetup();
                spell_source.bullets.Add(cast);

                secondsForBlast++;
            }
        }

        public void PerformAOE(Updatable source, Updatable target)
        {
            Vector2 direction = UberLibrary.uber_Misc.GetVectorToVector(this.body.Position, target.body.Position);
            // The direction runs from the placer to the target, so negating it pulls the target
            // inward.
            target.ApplyForce(-direction, force);
        }

    }

}
