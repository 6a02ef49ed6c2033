/*
 * Moving freezing rain zone that applies its buff on contact, shrinks its circle by 0.01 each
 * update with the drawn scale following, and dies once the radius falls below 0.3. While alive it
 * emits a puddle particle every update and, at most every 0.2 seconds, drops a slow buff placer at
 * its current position, sized to its current radius.
 */
using Microsoft.Xna.Framework;

using FarseerPhysics.Collision.Shapes;
using FarseerPhysics.SamplesFramework;
using Microsoft.Xna.Framework.Graphics;
using UberLibrary;
using Runers.ScreenSystem;
using Runers.Utilities;

namespace Runers.Objects.Spells
{
    internal class Spell_FreezingRain_Buff_Placer : BuffPlacer
    {
        private float base_radius = 1;
        private float base_visual_scale = 1;
        /// <summary>
        /// Game time of the last dropped slow placer; it starts at zero.
        /// </summary>
        private System.TimeSpan last_lay_time = System.TimeSpan.Zero;

        public Spell_FreezingRain_Buff_Placer(Spell spell_source, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base(35, spell_source, spell_source.screen_source, unique_id_override, cast_data)
        {
            applies_on_contact.Add(new Buffs.Spell_FreezingRain_Buff(this));

            SetDirectionRotationStandard(direction_radians);
            SetBodyPosition();
            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);

            apply_force_when_finalized = true;
            // Scale and radius are captured at construction as the reference for later shrinking.
            base_visual_scale = visual_scale;
            base_radius = (body.FixtureList[0].Shape as CircleShape).Radius;
        }

        public override float GetCurrentBulletSize()
        {
            // Size is component 1 times the cast's bullet size.
            return GetComponent(spell_source, 1) * spell_cast_data.bullet_size;
        }

        public override void Update(RunersTime time)
        {
            base.Update(time);
            if (!remove_me)
                if (body != null)
                {
                    (body.FixtureList[0].Shape as CircleShape).Radius -= .01f;
                    // Scale stays proportional to the radius, e.g. a radius shrunk from 2 to 1
                    // halves the starting scale.
                    visual_scale = base_visual_scale * ((body.FixtureList[0].Shape as CircleShape).Radius / base_radius);

                    if ((body.FixtureList[0].Shape as CircleShape).Radius < .3)
                    {
                        // Returning right after Die keeps the dying placer from emitting a
                        // particle or dropping another piece.
                        Die();
                        return;
                    }

                    screen_source.TriggerPEMParticle(spell_source.particle_placer_puddle, MyPositionInPixels, visual_scale);

                    if (uber_Misc.has_time_expired(.2f, last_lay_time, time))
                    {
                        // The lay time is stamped before spawning, so the next drop waits another
                        // 0.2 seconds.
                        last_lay_time = time.gameTime;
                        Spell_FreezingRain_SlowBuff_Placer n = new Spell_FreezingRain_SlowBuff_Placer(spell_source, body.Position, -1, spell_cast_data);
                        // Each trail piece takes the current radius, so later pieces are smaller.
                        n.size = (body.FixtureList[0].Shape as CircleShape).Radius;
                        n.FinalizeSetup();
                        screen_source.objects.Add(n);
                    }
                }
        }
    }
}
