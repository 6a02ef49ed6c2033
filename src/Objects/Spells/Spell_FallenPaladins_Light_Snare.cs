/*
 * Defines spell 382, which fires one Light Snare bullet along its owner's facing whenever Shoot
 * finds the spell ready.
 */
using Runers.Utilities;
using Microsoft.Xna.Framework;

namespace Runers.Objects.Spells
{
    class Spell_FallenPaladins_Light_Snare : Spell
    {
        public Spell_FallenPaladins_Light_Snare(Updatable owner, bool setup, int unique_id_override)
            : base(382, owner, setup, unique_id_override)
        {

        }

        /// <summary>
        /// After base setup, registers fire and explode sounds at volume 0.1 and the light_snare
        /// trail particle.
        /// </summary>
        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/magicmissile_shoot");
            s_fire_volume = 0.1f;
            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/magicmissile_explode");
            s_explode_volume = 0.1f;
            particle_trail = screen_source.RegisterPEMParticle("particles/xml/light_snare");
        }

        public override float Shoot()
        {
            // A failed ready check returns 0 and creates no bullet; a successful shot returns the
            // global cooldown instead.
            if (!CheckReadyAndApplybuffs())
                return 0;

            // The bullet takes the owner's body rotation, so the owner's body must not be null
            // here. It is finalized before being added to bullets.
            Spell_FallenPaladins_Light_Snare_Bullet sb1 = new Spell_FallenPaladins_Light_Snare_Bullet(this, base.owner.body.Rotation, -1, null);
            sb1.FinalizeSetup();
            base.bullets.Add(sb1);

            return base.GetCurrentGlobalCooldown();
        }
    }
}
