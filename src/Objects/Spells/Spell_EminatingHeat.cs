/*
 * Spell that fires one heat bullet along the owner's rotation, using sound and particle handles
 * that Setup registers and stores on the spell. Setup must run before Shoot so these handles
 * exist.
 */
using Microsoft.Xna.Framework;
using Runers;
using Runers.Utilities;
using Runers.ScreenSystem;
using ProjectMercury.Emitters;
using Microsoft.Xna.Framework.Graphics;

namespace Runers.Objects.Spells
{
    class Spell_EminatingHeat : Spell
    {
        public Spell_EminatingHeat(Updatable owner, bool setup, int unique_id_override)
            : base(185, owner, setup, unique_id_override)
        {
        }

        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/eminating_heat_shoot");
            s_fire_volume = .06f;
            s_fire_pitch = 1;
            s_explode2 = screen_source.RegisterSEMSoundEffect("sfx/spells/eminating_heat_trigger");
            s_explode_volume = .37f;
            particle_trail = screen_source.RegisterPEMParticle("particles/xml/eminating_heat_trail");
            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/eminating_heat_explosion");
            // The puddle particle is drawn beneath objects, while the other effects here use the
            // default depth.
            particle_placer_puddle = screen_source.RegisterPEMParticle("particles/xml/eminating_heat_puddle", ParticleDepth.UnderObjects);
        }

        public override float Shoot()
        {
            if (!CheckReadyAndApplybuffs())
            {
                return 0;
            }
            // The fire sound uses a cooldown of 0 rather than s_fire_cooldown.
            screen_source.PlaySEMSoundEffect(owner.body.Position, s_fire, s_fire_volume, 0);
            Spell_EminatingHeat_Bullet new_bullet = new Spell_EminatingHeat_Bullet(this, owner.body.Rotation, -1, null);
            new_bullet.FinalizeSetup();
            bullets.Add(new_bullet); 
            return GetCurrentGlobalCooldown();
        }
    }
}
