/*
 * Spell that registers the magic missile fire and explode sounds, both at volume 0.1, plus a mind
 * spike trail particle. On each ready cast it fires one Mind_Spike bullet along the owner's body
 * rotation.
 */
using Runers.Utilities;
using Runers.ScreenSystem;

namespace Runers.Objects.Spells
{
    class Spell_Maniacal_Jester_Mind_Spike : Spell
    {
        public Spell_Maniacal_Jester_Mind_Spike(Updatable owner, bool setup, int unique_id_override)
            : base(349, owner, setup, unique_id_override)
        {
        }

        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/magicmissile_shoot");
            s_fire_volume = .1f;

            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/magicmissile_explode");
            s_explode_volume = .1f;

            particle_trail = screen_source.RegisterPEMParticle("particles/xml/mind_spike");
        }

        public override float Shoot()
        {
            // When CheckReadyAndApplybuffs fails, 0 is returned and no bullet is made.
            if (!CheckReadyAndApplybuffs(true))
            {
                return 0;
            }

            Spell_Maniacal_Jester_Mind_Spike_Bullet next = new Spell_Maniacal_Jester_Mind_Spike_Bullet(this, owner.body.Rotation, -1, null);

            // FinalizeSetup runs before the bullet joins bullets; the global cooldown is returned
            // as the delay.
            next.FinalizeSetup();
            bullets.Add(next);

            return GetCurrentGlobalCooldown();
        }
    }
}
