/*
 * Spell 352: Setup registers throw and impact sounds and knife trail and impact particles. Shoot
 * fires one knife bullet along the owner's body rotation when CheckReadyAndApplybuffs passes. It
 * returns 0 when the spell isn't ready and the current global cooldown otherwise.
 */
using Runers.Utilities;
using Microsoft.Xna.Framework;

namespace Runers.Objects.Spells
{
    class Spell_Maniacal_Jester_Knife : Spell
    {
        public Spell_Maniacal_Jester_Knife(Updatable owner, bool setup, int unique_id_override)
            : base(352, owner, setup, unique_id_override)
        {
        }
        public override void Setup()
        {
            base.Setup();

            s_fire = screen_source.RegisterSEMSoundEffect("sfx/enemy/mindboss2/jester_knife_throw");
            s_fire_volume = 0.1f;
            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/knife_explode");
            s_explode_volume = 0.18f;
            particle_trail = screen_source.RegisterPEMParticle("particles/xml/knife_trail");
            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/knife_explode");
        }
        public override float Shoot()
        {
            if (!CheckReadyAndApplybuffs(true))
                return 0;

            Spell_Maniacal_Jester_Knife_Bullet bullet = new Spell_Maniacal_Jester_Knife_Bullet(this, owner.body.Rotation, -1, null);
            bullet.FinalizeSetup();
            bullets.Add(bullet);

            return GetCurrentGlobalCooldown();
        }   
    }
}
