/*
 * A spell that, when ready, fires one Magic Missile bullet in the direction its owner's body faces
 * and reports the global cooldown back to the caller.
 */
using Runers.Utilities;
using Microsoft.Xna.Framework;

namespace Runers.Objects.Spells
{
    // Spell id: 378
    class Spell_FallenPaladins_Magic_Missile : Spell
    {
        public Spell_FallenPaladins_Magic_Missile(Updatable owner, bool setup, int unique_id_override)
            : base(378, owner, setup, unique_id_override)
        {

        }

        /// <summary>
        /// Runs base.Setup first, then registers fire and explode sounds at volume 0.1 plus the
        /// trail and explosion particles.
        /// </summary>
        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/magicmissile_shoot");
            s_fire_volume = 0.1f;
            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/magicmissile_explode");
            s_explode_volume = 0.1f;
            particle_trail = screen_source.RegisterPEMParticle("particles/xml/magic_missile");
            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/magic_missile_explode");
        }

        public override float Shoot()
        {
            // A failed ready check returns 0 and creates no bullet.
            if (!CheckReadyAndApplybuffs())
                return 0;

            // The rotation is read from owner.body, so the owner must have a body when Shoot runs.
            // FinalizeSetup comes before the bullet is added to bullets.
            Spell_FallenPaladins_Magic_Missile_Bullet sb1 = new Spell_FallenPaladins_Magic_Missile_Bullet(this, base.owner.body.Rotation, -1, null);
            sb1.FinalizeSetup();
            base.bullets.Add(sb1);

            return base.GetCurrentGlobalCooldown();
        }
    }
}
