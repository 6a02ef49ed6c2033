/*
 * Fires one master bullet per ready cast, aimed along the owner's current body rotation. Shoot
 * passes through CheckReadyAndApplybuffs, adds the bullet to the inherited bullets list and
 * returns GetCurrentGlobalCooldown, or 0 if the gate fails. Setup only registers the fire and
 * explode sounds and the trail and explosion particles.
 */
using Runers.Utilities;

namespace Runers.Objects.Spells
{
    internal class Spell_MasterSpell : Spell
    {
        public Spell_MasterSpell(Updatable owner, bool setup, int unique_id_override)
            : base(477, owner, setup, unique_id_override)
        {
        }

        public override void Setup()
        {
            base.Setup();

            //sounds
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/master_shoot");
            s_fire_volume = .1f;

            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/master_explode");
            s_explode_volume = .2f;

            //particles
            particle_trail = screen_source.RegisterPEMParticle("particles/xml/master_trail");
            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/master_explode");
        }

        public override float Shoot()
        {
            //check if we're ready to shoot and apply buffs to the numberOfBullets and bullet_speed variable
            if (!CheckReadyAndApplybuffs()) return 0;

            // No cast data is passed; the direction is the owner's rotation at the moment of the
            // cast.
            Spell_MasterSpell_Bullet bullet = new Spell_MasterSpell_Bullet(this, owner.body.Rotation, -1, null);
            bullet.FinalizeSetup();
            bullets.Add(bullet);

            return GetCurrentGlobalCooldown();
        }
    }
}
