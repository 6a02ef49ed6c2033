/*
 * Casts the sandstorm spell: Setup registers its shoot and explode sounds and its shoot particle,
 * and each successful Shoot spawns a sandstorm buff placer facing the owner's rotation.
 */
using Runers.Utilities;

namespace Runers.Objects.Spells
{
    class Spell_Sandstorm : Spell
    {
        public Spell_Sandstorm(Updatable owner, bool setup, int unique_id_override)
            : base(66, owner, setup, unique_id_override)
        {
        }

        public override void Setup()
        {
            base.Setup();

            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/sandstorm_shoot");
            s_fire_volume = 0.25f;

            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/magicmissile_explode");
            s_explode_volume = 0.1f;

            particle_placer_puddle = screen_source.RegisterPEMParticle("particles/xml/sandstorm_shoot", ScreenSystem.ParticleDepth.UnderObjects);
        }

        public override float Shoot()
        {
            // When CheckReadyAndApplybuffs fails, no placer is made and 0 is returned in place of
            // a cooldown.
            if (!CheckReadyAndApplybuffs())
                return 0;
            Spell_Sandstorm_Buff_Placer bp = new Spell_Sandstorm_Buff_Placer(this, owner.body.Rotation, -1, null);
            // FinalizeSetup runs before the placer is added to the screen's objects, so it is
            // complete before the screen holds it.
            bp.FinalizeSetup();
            screen_source.objects.Add(bp);
            // A successful cast reports the spell's current global cooldown to the caller.
            return GetCurrentGlobalCooldown();
        }
    }
}
