/*
 * Places a whirlpool buff placer at a caller-given position once the spell is ready. Setup
 * registers a fire sound and an under-objects puddle particle. The placer goes into
 * screen_source.objects, not into the spell's bullets list. Shoot returns GetCurrentGlobalCooldown
 * on success, or 0 when the readiness gate fails.
 */
using Microsoft.Xna.Framework;
using Runers.ScreenSystem;
using Runers.Utilities;

namespace Runers.Objects.Spells
{
    internal class Spell_Floor10KarinsWhirlpool : Spell
    {
        public Spell_Floor10KarinsWhirlpool(Updatable owner, bool setup, int unique_id_override)
            : base(459, owner, setup, unique_id_override)
        {
            // The flag stays false; placers never enter bullets, so that list stays empty for this
            // spell.
            remove_if_no_bullets_or_owner = false;
            bullet_size = 2f;
        }

        public override void Setup()
        {
            base.Setup();

            //sounds
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/sandstorm_shoot");
            s_fire_volume = .25f;

            //particles
            particle_placer_puddle = screen_source.RegisterPEMParticle("particles/xml/karins_whirlpool", ParticleDepth.UnderObjects);
        }

        public float Shoot(Vector2 position)
        {
            if (!CheckReadyAndApplybuffs()) return 0;

            // No cast data is handed over; the placer gets null.
            Spell_Floor10KarinsWhirlpool_Buff_Placer placer = new Spell_Floor10KarinsWhirlpool_Buff_Placer(this, position, -1, null);
            placer.FinalizeSetup();
            screen_source.objects.Add(placer);

            return GetCurrentGlobalCooldown();
        }
    }
}
