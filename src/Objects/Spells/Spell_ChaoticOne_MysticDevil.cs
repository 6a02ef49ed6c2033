/*
 * Spell that registers its firing and explosion sounds and its trail and explosion particles
 * during setup. When it is fired and ready, it spawns a single bullet aimed along the owner's body
 * rotation.
 */
using Microsoft.Xna.Framework;

namespace Runers.Objects.Spells
{
    class Spell_ChaoticOne_MysticDevil : Spell
    {
        public Spell_ChaoticOne_MysticDevil(Updatable owner, bool setup, int unique_id_override)
            : base(399, owner, setup, unique_id_override)
        {
        }

        public override void Setup()
        {
            base.Setup();

            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/mystic_devil_shoot");
            s_fire_volume = 0.1f;
            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/mystic_devil_explode");
            s_explode_volume = 0.1f;
            particle_trail = screen_source.RegisterPEMParticle("particles/xml/mystic_devil_trail");
            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/mystic_devil_explode");
        }

        public override float Shoot()
        {
            // If the readiness check fails, no bullet is created and a zero cooldown is returned.
            if (CheckReadyAndApplybuffs(true) == false)
                return 0f;

            Spell_ChaoticOne_MysticDevil_Bullet new_bullet =
                new Spell_ChaoticOne_MysticDevil_Bullet(this, owner.body.Rotation, -1, null);

            // The bullet is finalized before it is added to the spell's bullet list.
            new_bullet.FinalizeSetup();
            bullets.Add(new_bullet);
            // Only a successful shot reaches this line and reports the current global cooldown.
            return GetCurrentGlobalCooldown();
        }
    }
}
