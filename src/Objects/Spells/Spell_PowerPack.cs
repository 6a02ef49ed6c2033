/*
 * Self-buff spell. Setup adds a PowerPack buff to applies_on_caster when BuffsNotSetup allows it.
 * After its ready check, Shoot only plays the fire sound and returns the global cooldown.
 */
using Microsoft.Xna.Framework;
using Runers;
using Runers.Utilities;
using Runers.ScreenSystem;
using ProjectMercury.Emitters;
using Microsoft.Xna.Framework.Graphics;
using Runers.Objects.Buffs;

namespace Runers.Objects.Spells
{
    class Spell_PowerPack : Spell
    {
        public Spell_PowerPack(Updatable owner, bool setup, int unique_id_override) :
            base(116, owner, setup, unique_id_override)
        {
        }

        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/kindle_shoot");
            s_fire_volume = .1f;
            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/tracer_explode");
            s_explode_volume = .1f;
            particle_trail = screen_source.RegisterPEMParticle("particles/xml/tracer_tracer");
            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/tracer_explosion");
            if (BuffsNotSetup())
            {
                applies_on_caster.Add(new Buffs.Spell_PowerPack_Buff(this));
            }
        }

        public override float Shoot()
        {
            // Returns 0 instead of a cooldown when the check fails.
            if (!CheckReadyAndApplybuffs())
            {
                return 0;
            }
            screen_source.PlaySEMSoundEffect(owner.body.Position, s_fire, s_fire_volume, s_fire_cooldown);
            return GetCurrentGlobalCooldown();
        }
    }
}
