/*
 * Spell 383: Setup reuses the same sound for firing and for impact, and lowers the impact pitch by
 * 0.5. It also registers a trail particle and a hit particle. Shoot fires one Lightwave bullet
 * along the owner's body rotation when CheckReadyAndApplybuffs passes. It returns 0 when the spell
 * isn't ready and the current global cooldown otherwise.
 */
using Runers.Utilities;
using Microsoft.Xna.Framework;

namespace Runers.Objects.Spells
{
    class Spell_FallenPaladins_Lightwave : Spell
    {
        public Spell_FallenPaladins_Lightwave(Updatable owner, bool setup, int unique_id_override)
            : base(383, owner, setup, unique_id_override)
        {
        }
        public override void Setup()
        {
            base.Setup();

            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/droplet_shoot");
            s_fire_volume = 0.1f;
            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/droplet_shoot");
            s_explode_volume = 0.1f;
            s_explode_pitch = -0.5f;
            particle_trail = screen_source.RegisterPEMParticle("particles/xml/lightwave");
            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/lightwave_hit");
        }
        public override float Shoot()
        {
            if (!CheckReadyAndApplybuffs(true))
                return 0;
            
            Spell_FallenPaladins_Lightwave_Bullet bullet = new Spell_FallenPaladins_Lightwave_Bullet(this, owner.body.Rotation, -1, null);
            bullet.FinalizeSetup();
            bullets.Add(bullet);

            return GetCurrentGlobalCooldown();
        }   
    }
}
