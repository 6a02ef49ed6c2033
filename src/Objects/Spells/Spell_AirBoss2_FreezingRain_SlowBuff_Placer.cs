/*
 * Implements a stationary freezing-rain puddle that applies the slow buff on contact. The creator
 * places it at a point and then sets size. FinalizeSetup writes size into the circle radius and
 * derives the visual scale, so size has to be assigned first. While alive, it re-emits the puddle
 * particle at most once per 0.2 s.
 */
using System;
using UberLibrary;
using Runers.Objects;
using Runers.Utilities;
using Microsoft.Xna.Framework;
using FarseerPhysics.Collision;
using FarseerPhysics.Collision.Shapes;
using FarseerPhysics.Dynamics;
using ProjectMercury.Emitters;
using ProjectMercury.Modifiers;
using ProjectMercury.Renderers;
using Runers.ScreenSystem;
using Runers.Objects.Buffs;



namespace Runers.Objects.Spells
{
    class Spell_AirBoss2_FreezingRain_SlowBuff_Placer : BuffPlacer
    {
        /// <summary>
        /// Defaults to 1 when the creator never assigns it.
        /// </summary>
        public float size = 1;
        TimeSpan last_puddle_time = TimeSpan.Zero;
        public Spell_AirBoss2_FreezingRain_SlowBuff_Placer(Spell spell_source, Vector2 origin, int unique_id_override, SpellCastData cast_data) : base(72, spell_source, spell_source.screen_source, unique_id_override, cast_data) {
            applies_on_contact.Add(new Spell_AirBoss2_FreezingRain_SlowBuff(this));
            body.Position = origin;
        }

        public override void FinalizeSetup()
        {
            ((CircleShape)body.FixtureList[0].Shape).Radius = size;
            // Scale is relative to the configured placer size. For example, size 0.6 with
            // placer_data.size 1.2 gives visual_scale 0.5.
            this.visual_scale = size / placer_data.size;
            base.FinalizeSetup();
        }

        public override void Update(RunersTime time)
        {
            base.Update(time);
            if (remove_me == false && body != null)
            {
                // Throttles the particle rather than the buff, keeping the effect's emission rate
                // independent of frame rate.
                if (UberLibrary.uber_Misc.has_time_expired((float)0.2, last_puddle_time, time))
                {
                    last_puddle_time = time.gameTime;
                    screen_source.TriggerPEMParticle(spell_source.particle_trail2, this.MyPositionInPixels, visual_scale);
                }
            }
        }
    }
}
