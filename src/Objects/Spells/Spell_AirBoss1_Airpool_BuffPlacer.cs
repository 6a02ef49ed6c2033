/*
 * Runs a stationary swirl that spins its particle effect and pushes every player and enemy
 * touching it sideways around its center. On every update that passes the 0.1-second tick, it also
 * applies the Airpool buff to each contact whose updatable type differs from the caster's.
 * Touching updatables of the caster's own type still feel the push. The push weakens with distance
 * from the center.
 */
using FarseerPhysics.Dynamics;
using Microsoft.Xna.Framework;
using ProjectMercury.Modifiers;
using Runers.Objects.Buffs;
using Runers.Utilities;
using System.Collections.Generic;
using UberLibrary;

namespace Runers.Objects.Spells
{
    class Spell_AirBoss1_Airpool_BuffPlacer : BuffPlacer
    {
        private float current_rot;
        /// <summary>
        /// Push strength at the center; it falls to half at a distance of current_bullet_size.
        /// </summary>
        private float force;

        public Spell_AirBoss1_Airpool_BuffPlacer(Spell spell_source, Vector2 position, int unique_id_override, SpellCastData cast_data)
            : base(68, spell_source, spell_source.screen_source, unique_id_override, cast_data)
        {
            body.Position = position;
            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume,
                spell_source.s_fire_cooldown);
            force = 5.0f;
        }

        public override void Update(RunersTime time)
        {
            bool apply = false;
            // The tick is read before base.Update runs, so it uses last_tick_time as it stood on
            // entry.
            if (uber_Misc.has_time_expired(0.1f, last_tick_time, time))
            {
                apply = true;
            }

            base.Update(time);
            if (!remove_me && !buffering)
            {
                // Lowering the rotation by 0.1 each update turns the emitter's release angle
                // steadily; the emitter's final scale follows visual_scale at 460 times its value.
                current_rot -= 0.1f;
                ((ProjectMercury.Emitters.Emitter)((List<ProjectMercury.Emitters.Emitter>)screen_source.GetPEMEmitter(spell_source.particle_placer_puddle))[0])
                    .ReleaseRotation.Value = current_rot;
                (((List<ProjectMercury.Emitters.Emitter>)screen_source.GetPEMEmitter(spell_source.particle_placer_puddle))[0].Modifiers[0] as ScaleModifier).UltimateScale =
                    460 * visual_scale;
                screen_source.TriggerPEMParticle(spell_source.particle_placer_puddle, MyPositionInPixels);

                // Players and enemies are merged so both receive the push.
                List<Updatable> total_contacts = new List<Updatable>();
                total_contacts.AddRange(player_contacts);
                total_contacts.AddRange(enemy_contacts);

                foreach (Updatable up in total_contacts)
                {
                    if (up.body != null)
                    {
                        if (apply && up.updatable_type != spell_source.owner.updatable_type)
                        {

                            Spell_AirBoss1_Airpool_Buff spellbuff = new Spell_AirBoss1_Airpool_Buff(this);
                            uber_Misc.ApplyBuffSimple(up, spellbuff);
                        }
                        float distance = Vector2.Distance(body.Position, up.body.Position);
                        // With force 5, a contact at the center gets 5, one at half of
                        // current_bullet_size gets 3.75, and one at current_bullet_size gets 2.5;
                        // Lerp is not clamped, so farther contacts get less still.
                        float new_force = MathHelper.Lerp(force, force / 2f, distance / current_bullet_size);
                        Vector2 wind = uber_Misc.GetVectorToVector(up.body.Position, body.Position);
                        // Rotating the vector between the two bodies by about 1.17 radians (π/2 −
                        // 0.4) makes the push mostly sideways, which swirls contacts around the
                        // center.
                        uber_Misc.RotateVector(ref wind, MathHelper.PiOver2 - 0.4f);
                        up.ApplyForce(wind, new_force);
                    }
                }
            }
        }
    }
}
