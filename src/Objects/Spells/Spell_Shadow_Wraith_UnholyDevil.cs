/*
 * Spell that fires one projectile along its owner's rotation. Setup registers fire and hit sounds,
 * both at volume 0.1, plus three particle effects after base setup. Shoot checks readiness, then
 * spawns, finalizes and stores a bullet and returns the cooldown.
 */
#region Using Statements
using Microsoft.Xna.Framework;
#endregion

namespace Runers.Objects.Spells
{
    class Spell_Shadow_Wraith_UnholyDevil : Spell
    {

        public Spell_Shadow_Wraith_UnholyDevil(Updatable owner, bool setup, int unique_id_override):base(391, owner, setup, unique_id_override)
        {
        }

        public override void Setup()
        {
            base.Setup();

            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/unholy_devil_shoot");
            s_fire_volume = 0.1f;
            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/unholy_devil_hit");
            s_explode_volume = 0.1f;
            particle_trail2 = screen_source.RegisterPEMParticle("particles/xml/unholy_devil_corporeal");
            particle_explosion2 = screen_source.RegisterPEMParticle("particles/xml/unholy_devil_ethereal");
            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/unholy_devil_explode");
        }
        
        public override float Shoot()
        {

            // A failed readiness check returns 0 and spawns nothing.
            if (!CheckReadyAndApplybuffs(true))
                return 0;

            Spell_Shadow_Wraith_UnholyDevil_Bullet a = new Spell_Shadow_Wraith_UnholyDevil_Bullet(this, owner.body.Rotation, -1, null);
            // The bullet is finalized before joining bullets, so the list only receives set-up
            // bullets.
            a.FinalizeSetup();
            bullets.Add(a);

            return GetCurrentGlobalCooldown();
        }
    }
}
