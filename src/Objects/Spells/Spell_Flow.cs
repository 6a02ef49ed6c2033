/*
 * Creates a room-wide wind for a set time. Shoot fixes the strength, the direction toward the
 * mouse and the duration, marks the spell active and shows a buff icon on the owner. Update then
 * pushes every bullet in the room on each update, spawning wind particles, until the duration has
 * passed since fire_time.
 */
using System.Collections.Generic;
using Runers.Utilities;
using Runers.Objects.Buffs;
using UberLibrary;
using FarseerPhysics.SamplesFramework;
using Microsoft.Xna.Framework;
using misc = UberLibrary.uber_Misc;

namespace Runers.Objects.Spells
{
    class Spell_Flow : Spell
    {
        float current_strength;
        float current_duration;
        bool currently_active;
        Vector2 current_direction = Vector2.Zero;

        public Spell_Flow(Updatable owner, bool setup, int unique_id_override)
            :base(286, owner, setup, unique_id_override)
        {
        }

        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect(@"sfx/spells/fatal_attraction");
            s_fire_volume = 0.1f;
            particle_trail = screen_source.RegisterPEMParticle("particles/xml/flow");
        }

        public override void Update(RunersTime time)
        {
            base.Update(time);
            if (currently_active)
            {
                List<Bullet> bullets = screen_source.GetAllBulletsInRoom();
                foreach (Bullet b in bullets)
                {
                    // Force is applied once per update, so the total push depends on how many
                    // updates fall within the duration.
                    b.ApplyForce(current_direction, current_strength);
                }
                if (misc.has_time_expired(current_duration, fire_time, time))
                {
                    currently_active = false;
                }
                {
                    // Particles start at a random room point set back 10 units against the wind.
                    // Their release impulse is the direction × 500, so they travel with it.
                    Vector2 position = screen_source.current_room.RandomPointInRoom();
                    position = ConvertUnits.ToDisplayUnits(position - current_direction * 10);
                    screen_source.GetPEMEmitter(particle_trail)[0].ReleaseImpulse.X = current_direction.X * 500;
                    screen_source.GetPEMEmitter(particle_trail)[0].ReleaseImpulse.Y = current_direction.Y * 500;
                    screen_source.TriggerPEMParticle(particle_trail, position);
                }
            }

        }

        public override float Shoot()
        {
            if (!CheckReadyAndApplybuffs(true))
                return 0;

            current_strength = GetComponent(this, 1);
            // Direction from the owner's body to the mouse position, both in meters.
            current_direction = misc.GetVectorToVector(owner.body.Position, GetMousePositionMeters());
            current_duration = GetComponent(this, 2);
            currently_active = true;

            screen_source.PlaySEMSoundEffect(owner.body.Position, s_fire, s_fire_volume, s_fire_cooldown);
            owner.buffs.Add(Buff.CreateBuffIcon(current_duration, DataLoader.spell_icon_flow, "Causing a wind on the room", owner.name, name));
            return GetCurrentGlobalCooldown();
        }

        public override float GetCurrentCooldown()
        {
            // Component 0 scaled by the owner's cooldown factor, for example 10 × 0.8 = 8; without
            // an owner it is unscaled.
            return GetComponent(this, 0) * (owner == null ? 1 : owner.GetCurrentCooldown());
        }

    }
}
