/*
 * A boss spell that blows a wind across the room. Shoot toggles the stream on or off. While it is
 * on and strength is above zero, Update lowers strength by 0.06, turns the wind direction slightly
 * in proportion to strength, pushes every object of the victim types along it and emits a trail
 * particle. Strength grows only through AddStrength, which the boss calls each time the player
 * touches it.
 */
using System.Collections.Generic;
using FarseerPhysics.Dynamics;
using Runers.Framework;
using Runers.ScreenSystem;
using Runers.Utilities;
using UberLibrary;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using FarseerPhysics.SamplesFramework;

namespace Runers.Objects.Spells
{
    //Spell_AirBoss1_Flow
    class Spell_AirBoss1_Flow : Spell
    {
        /// <summary>
        /// Starts at 0, so the wind does nothing until AddStrength is called; it can end slightly
        /// below zero, which also stops the effect.
        /// </summary>
        private float current_strength;
        
        public bool currently_active = false;
        /// <summary>
        /// Starts as (1,1), which is not unit length, and is only rotated here, never normalised.
        /// </summary>
        public Vector2 current_direction = Vector2.One;

        public Spell_AirBoss1_Flow(Updatable owner, bool setup, int unique_id_override)
            : base(427, owner, setup, unique_id_override)
        {
        }

        public override void Setup()
        {
            base.Setup();

            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/fatal_attraction");
            s_fire_volume = 0.1f;

            particle_trail = screen_source.RegisterPEMParticle("particles/xml/flow");
        }

        public override void Update(RunersTime time)
        {
            base.Update(time);

            if (currently_active && current_strength > 0f)
            {
                // One boost of 1.3 lasts about 22 updates: after 21 it is 0.04, after 22 it is
                // -0.02 and the block stops.
                current_strength -= 0.06f;
                // The turn per update is 0.001 times the already reduced strength, for example
                // 0.00124 radians right after a 1.3 boost.
                uber_Misc.RotateVector(ref current_direction, 0.001f * current_strength);

                List<Updatable> all_objects = screen_source.GetAllObjects(GetPotentialEntityVictimTypes());

                foreach (Updatable u in all_objects)
                {
                    u.ApplyForce(current_direction, current_strength);
                }

                {
                    Vector2 particle_location = screen_source.current_room.RandomPointInRoom();
                    // The trail spawns at a random room point shifted 10 units against the wind
                    // and converted to display units.
                    particle_location = ConvertUnits.ToDisplayUnits(particle_location - current_direction * 10f);
                    // The emitter's release impulse is rewritten to the wind direction times 500
                    // before every trigger, so each particle follows the current direction.
                    screen_source.GetPEMEmitter(particle_trail)[0].ReleaseImpulse.X = current_direction.X * 500f;
                    screen_source.GetPEMEmitter(particle_trail)[0].ReleaseImpulse.Y = current_direction.Y * 500f;
                    screen_source.TriggerPEMParticle(particle_trail, particle_location);
                }
            }
        }

        public override float Shoot()
        {
            if (!CheckReadyAndApplybuffs(true)) return 0f;

            // Each successful cast flips the state, and Shoot returns 0 either way.
            currently_active = !currently_active;

            screen_source.PlaySEMSoundEffect(owner.body.Position,
                        s_fire, s_fire_volume, s_fire_cooldown);

            return 0f;
        }

        public void AddStrength()
        {
            current_strength += 1.3f;
        }
    }
}
