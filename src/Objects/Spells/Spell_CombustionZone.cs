/*
 * Casts a zone that appears as a ring of burning puddles and then explodes at its center. Shoot
 * builds a Script that spawns Spell_CombustionZone_Buff_Placer blobs in opposite pairs around the
 * target over the duration from component 1. The script then runs one area explosion that hits
 * every victim within the radius and knocks survivors back. All blobs and the explosion share one
 * SpellCastData, and Setup registers the puddle and explosion particles and sounds.
 */
using Runers.ScreenSystem;
using FarseerPhysics.Dynamics;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using FarseerPhysics.Factories;
using FarseerPhysics.Collision.Shapes;
using Runers.Utilities;
using UberLibrary;
using FarseerPhysics.SamplesFramework;

namespace Runers.Objects.Spells
{
    class Spell_CombustionZone : Spell
    {
        /// <summary>
        /// Used both as the ring's distance from the target and as the explosion's hit radius.
        /// </summary>
        float radius = 3.0f;

        public Spell_CombustionZone(Updatable owner, bool setup, int unique_id_override) : base(251, owner, setup, unique_id_override)
        {
        }

        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/combustion_zone_shoot");
            s_fire_volume = 0.1f;

            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/combustion_zone_explode");
            s_explode_volume = 0.1f;

            particle_placer_puddle = screen_source.RegisterPEMParticle("particles/xml/combustion_zone_puddle", ParticleDepth.UnderObjects);
            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/combustion_zone_explosion");
        }

        public override float Shoot()
        {
            if (!CheckReadyAndApplybuffs(true)) return 0.0f;
            Vector2 destination = GetInstantCastPosition(spell_data.cast_range);
            float total_time = GetComponent(this, 1);
            // Despite its name, this is a sixteenth of the duration and is the gap between blob
            // pairs: 2 s gives 0.125 s, and pair 16 lands at exactly 2 s.
            float half_time = total_time / 16.0f;
            // Non-player casters wait an extra 0.66 s after the ring completes before the
            // explosion.
            float delay = owner.updatable_type == UpdatableType.Player ? 0.0f : 0.66f;

            var cast_data = CreateSpellCastData();

            var spawn_blob = new ScriptFunction(delegate(RunersTime time, object data) 
                {
                    var blob = new Spell_CombustionZone_Buff_Placer(this, (Vector2)data, -1, cast_data);
                    blob.FinalizeSetup();
                    screen_source.objects.Add(blob);
                }
            );

            var spawn_bullet = new ScriptFunction(delegate(RunersTime time, object data)
                {
                    var position = (Vector2)data;
                    // The bullet is finalized but not added to objects; it acts as the hit source
                    // and supplies current_density for the knockback.
                    var bullet = new Spell_CombustionZone_Bullet(this, -1, cast_data);
                    bullet.FinalizeSetup();
                    screen_source.TriggerPEMParticle(particle_explosion, ConvertUnits.ToDisplayUnits(position));
                    screen_source.PlaySEMSoundEffect(position, s_explode, s_explode_volume, s_explode_cooldown);

                    uber_Misc.AOEFunction hit_function = delegate(Updatable source, Updatable target)
                    {
                        target.OnHit(bullet);
                        // Knockback applies only to targets that the hit left alive and that still
                        // have a body; the impulse points away from the center and is scaled by
                        // density times 5.
                        if (!target.remove_me && target.body != null)
                        {
                            var direction = uber_Misc.GetVectorToVector(position, target.body.Position);
                            target.body.ApplyLinearImpulse(Vector2.Multiply(direction, bullet.current_density * 5.0f), position);
                        }
                    };
                    uber_Misc.AOEHit(screen_source, this, position, radius, hit_function, GetPotentialAllVictimTypes());
                }
            );

            var cast_script = new Script();
            // The loop runs 17 times, for i = 0 to 16 inclusive, and adds 34 blobs.
            for (int i = 0; i <= 16; i++)
            {
                // This is integer arithmetic: i = 1 gives 5 and i = 16 gives 90, never fractional
                // degrees.
                float angle = i * 90 / 16;
                cast_script.AddFunction(spawn_blob, half_time * i, uber_Misc.RotateAboutOrigin(destination + (uber_Misc.GetDirectionVectorFromDegrees(angle) * radius), destination, angle));
                // The same point is rotated a further 180 degrees, which places the opposite blob
                // of the pair.
                cast_script.AddFunction(spawn_blob, half_time * i, uber_Misc.RotateAboutOrigin(destination + (uber_Misc.GetDirectionVectorFromDegrees(angle) * radius), destination, angle + 180.0f));
            }
            cast_script.AddFunction(spawn_bullet, delay + total_time, destination);
            screen_source.objects.Add(cast_script);
            screen_source.PlaySEMSoundEffect(destination, s_fire, s_fire_volume);
            return GetCurrentGlobalCooldown();
        }
    }
}
