/*
 * Spell that fires one bullet at a point chosen by GetInstantCastPosition within the spell's cast
 * range, rather than along a facing. Setup registers its sounds and an explosion particle but no
 * trail. Its cooldown is scaled from component 1.
 */
using Runers.Utilities;
using Microsoft.Xna.Framework;

namespace Runers.Objects.Spells
{
    internal class Spell_ElectronShift : Spell
    {
        public Spell_ElectronShift(Updatable owner, bool setup, int unique_id_override)
            : base(264, owner, setup, unique_id_override)
        {
        }

        public override void Setup()
        {
            base.Setup();

            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/electron_shift_shoot");
            s_fire_volume = 0.1f;
            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/electron_shift_explode");
            s_explode_volume = 0.1f;
            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/electron_shift_Explode");
        }

        public override float Shoot()
        {
            if (!CheckReadyAndApplybuffs())
                return 0;

            // The bullet receives a destination point instead of a direction.
            Vector2 destination = GetInstantCastPosition(spell_data.cast_range);
            Spell_ElectronShift_Bullet bullet = new Spell_ElectronShift_Bullet(this, destination, -1, null);
            bullet.FinalizeSetup();
            bullets.Add(bullet);
            return GetCurrentGlobalCooldown();
        }

        public override float GetCurrentCooldown()
        {
            // Component 1 times the owner's GetCurrentCooldown value, or times 1 with no owner;
            // for example, 8 × 0.75 = 6. Shoot still returns the global cooldown, not this value.
            return GetComponent(this,1) * (owner == null ? 1 : owner.GetCurrentCooldown());
        }
    }
}
