/*
 * Instant area spell. At the instant-cast position for its cast range, it applies its on-hit buffs
 * to every living victim within 2.5 physics units, then shows a particle scaled to that radius.
 * The cooldown is component 1 times the owner's cooldown factor.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Runers;
using Runers.Utilities;
using Runers.ScreenSystem;
using ProjectMercury.Emitters;
using Microsoft.Xna.Framework.Graphics;
using Runers.Objects.Buffs;

namespace Runers.Objects.Spells
{
    class Spell_Geocurse : Spell
    {
        public Spell_Geocurse(Updatable owner, bool setup, int unique_id_override) :
            base(301, owner, setup, unique_id_override)
        {
        }

        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/geocurse_shoot");
            s_fire_volume = .15f;
            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/geocurse");
            if (BuffsNotSetup())
            {
                applies_on_enemy.Add(new Buffs.Spell_Geocurse_Buff(this));
            }
        }

        public override float Shoot()
        {
            if (!CheckReadyAndApplybuffs(false))
            {
                return 0;
            }
            // Radius in the same units as body.Position, not pixels.
            float max_distance = 2.5f;
            Vector2 position = GetInstantCastPosition(spell_data.cast_range);
            List<Updatable> victims = screen_source.current_room.GetAllObjects(GetPotentialEntityVictimTypes());
            foreach (Updatable victim in victims)
            {
                // The comparison is strict less-than, so a victim exactly 2.5 away is not
                // affected.
                if (!victim.remove_me && Vector2.Distance(position, victim.body.Position) < max_distance)
                {
                    UberLibrary.uber_Misc.ApplyBuffs(victim, this, Enums.BuffSourceList.AppliesOnHit);
                }
            }
            // Particle scale is max_distance over component 2 evaluated at 0, e.g. 2.5 / 1.25
            // gives 2.
            screen_source.TriggerPEMParticle(particle_explosion, FarseerPhysics.SamplesFramework.ConvertUnits.ToDisplayUnits(position), max_distance / spell_data.component_data[2].calculation_function(0));
            screen_source.PlaySEMSoundEffect(position, s_fire, s_fire_volume, s_fire_cooldown);
            return GetCurrentGlobalCooldown();
        }

        public override float GetCurrentCooldown()
        {
            // Without an owner the factor is 1; e.g. component 4 and an owner factor of 0.5 give
            // 2.
            return GetComponent(this, 1) * (owner == null ? 1 : owner.GetCurrentCooldown());
        }
    }
}
