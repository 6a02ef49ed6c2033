/*
 * Defines an invisible area that applies the Blazing Dash buff to whatever touches it and emits a
 * puddle particle every 0.1 seconds. The base BuffPlacer is built with id 13 and the spell's
 * screen. The constructor sets its position and gives it an Int32.MaxValue duration. Update runs
 * the base logic first, then emits particles while the object has not been marked for removal.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using Runers.Utilities;
using Runers.Objects.Buffs;
using Runers.ScreenSystem;

using UberLibrary;

namespace Runers.Objects.Spells
{
    class Spell_SpeedBoss1_FlameMaze_Buff_Placer : BuffPlacer
    {
        int particle_puddle;
        /// <summary>
        /// Game time of the last particle emission. It starts at zero, so the first Update emits at
        /// once.
        /// </summary>
        TimeSpan last_particle_tick = TimeSpan.Zero;

        public Spell_SpeedBoss1_FlameMaze_Buff_Placer(Spell spell_source, Vector2 position, int unique_id_override, SpellCastData cast_data)
            :base(13, spell_source, spell_source.screen_source, unique_id_override, cast_data)
        {
            applies_on_contact.Add(new Spell_SpeedBoss1_BlazingDash_Buff(this));

            body.Position = position;

            particle_puddle = screen_source.RegisterPEMParticle(@"particles/xml/blazing_dash");

            // Int32.MaxValue is used as the duration.
            duration = Int32.MaxValue;
        }

        public override float GetCurrentBulletSize()
        {
            // Fixed size of .51 for this placer.
            return .51f;
        }

        public override void Update(RunersTime time)
        {
            base.Update(time);

            // Checking remove_me after base.Update stops particles on the frame the base logic
            // marks it for removal.
            if (!remove_me && uber_Misc.has_time_expired(.1f, last_particle_tick, time))
            {
                screen_source.TriggerPEMParticle(particle_puddle, MyPositionInPixels);

                last_particle_tick = time.gameTime;
            }
        }

    }
}
