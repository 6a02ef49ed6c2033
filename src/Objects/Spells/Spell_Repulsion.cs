/*
 * Implements a timed field with no bullet. A successful Shoot snapshots radius, strength and
 * duration from components 0, 1 and 2 and marks the spell active. Each later Update of the spell
 * pushes every player and enemy away from every other one within that radius, and triggers a
 * scaled particle on each. The effect stops once the duration measured from fire_time has passed.
 * The owner gets a buff icon for the same duration.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Runers.ScreenSystem;
using Runers.Utilities;
using UberLibrary;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using ProjectMercury.Modifiers;

namespace Runers.Objects.Spells
{
    class Spell_Repulsion : Spell
    {
        private float current_radius;
        private float current_strength;
        private float current_duration;
        /// <summary>
        /// While this flag is set, the spell's own Update applies the effect, so the spell must
        /// keep being updated for the field to work.
        /// </summary>
        private bool currently_active;
        
        public Spell_Repulsion(Updatable owner, bool setup, int unique_id_override)
            : base(170, owner, setup, unique_id_override)
	    {

	    }

        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/fatal_attraction");
            s_fire_volume = 0.1f;
            particle_trail = screen_source.RegisterPEMParticle("particles/xml/repulsion");
        }

        public override void Update(RunersTime time)
        {
            base.Update(time);
            if (currently_active)
            {
                List<Updatable> entities = screen_source.current_room.GetAllObjects(UpdatableType.Player, UpdatableType.Enemy);
                foreach (Updatable e1 in entities)
                {
                    // Every ordered pair is checked, so each close pair is pushed apart from both
                    // sides.
                    for (int k = 0; k < entities.Count; k++)
                    {
                        if (entities[k] != e1 && Vector2.Distance(entities[k].body.Position, e1.body.Position) < current_radius)
                        {
                            // Negating the vector toward the neighbour turns it into a push away
                            // from it.
                            e1.ApplyForce(-uber_Misc.GetVectorToVector(e1.body.Position, entities[k].body.Position), current_strength);
                        }
                    }
                    // Dividing by component 0's function evaluated at 0 gives the radius relative
                    // to that base. A radius of 6 over a base of 3 is 2, so the particle scale
                    // becomes 400.
                    float real_radius = current_radius / spell_data.component_data[0].calculation_function(0);
                    (screen_source.GetPEMEmitter(particle_trail)[0].Modifiers[0] as ScaleModifier).UltimateScale = 200f * real_radius;
                    screen_source.TriggerPEMParticle(particle_trail, e1.MyPositionInPixels);
                }

                // Once the duration since fire_time has passed, the field turns itself off.
                if (uber_Misc.has_time_expired(current_duration, fire_time, time))
                {
                    currently_active = false;
                }
            }
        }

        public override float Shoot()
        {
            if (CheckReadyAndApplybuffs(true))
            {
                // The values are captured at cast time, so component changes mid-effect do not
                // alter a field already running.
                current_strength = GetComponent(this, 1);
                current_radius = GetComponent(this, 0);
                current_duration = GetComponent(this, 2);
                currently_active = true;
                screen_source.PlaySEMSoundEffect(owner.body.Position, s_fire, s_fire_volume, s_fire_cooldown);
                owner.buffs.Add(Buff.CreateBuffIcon(current_duration, DataLoader.spell_icon_repulsion, "Causing entities to repel eachother.", owner.name, name));
                return GetCurrentGlobalCooldown();
            }
            return 0;
        }
    }
}
