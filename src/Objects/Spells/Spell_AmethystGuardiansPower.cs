/*
 * Fires a single bullet in the owner's facing direction. Setup registers the sounds and the
 * particle effects the bullet uses. Shoot returns 0 when the spell is not ready; otherwise it
 * creates the bullet with no cast data, finalizes it, adds it to the spell's bullet list and
 * returns the global cooldown.
 */
using Microsoft.Xna.Framework;
using Runers.Utilities;
using FarseerPhysics.Common;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Collision.Shapes;
using FarseerPhysics.Factories;
using UberLibrary;

namespace Runers.Objects.Spells
{
    class Spell_AmethystGuardiansPower : Spell
    {
        public Spell_AmethystGuardiansPower(Updatable owner, bool setup, int unique_id_override)
            :base(243, owner, setup, unique_id_override)
        {
        }

        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect(@"sfx/spells/air_wave_shoot");
            s_fire_volume = 0.07f;
            s_fire_pitch = 1;
            s_explode = screen_source.RegisterSEMSoundEffect(@"sfx/spells/magicmissile_explode");
            s_explode_volume = .1f;
            particle_trail = screen_source.RegisterPEMParticle("particles/xml/airwave_shoot");
            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/airwave_explode");
        }

        public override float Shoot()
        {
            if (!CheckReadyAndApplybuffs(true))
                return 0;

            Spell_AmethystGuardiansPower_Bullet bullet = new Spell_AmethystGuardiansPower_Bullet(this, owner.body.Rotation, -1, null);
            bullet.FinalizeSetup();
            bullets.Add(bullet);

            return GetCurrentGlobalCooldown();
        }
    }
}
