/*
 * Fires a single Petrify projectile in the caster's facing direction. Setup registers the cast
 * sound and a spray particle. The cooldown is component 1 scaled by the owner's cooldown factor.
 */
using Microsoft.Xna.Framework;
using Runers.Utilities;
using Runers.ScreenSystem;

namespace Runers.Objects.Spells
{
    class Spell_Petrify : Spell
    {
        public Spell_Petrify(Updatable owner, bool setup, int unique_id_override) : base(257, owner, setup, unique_id_override)
        {
        }

        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/flash_chill");
            s_fire_volume = 0.07f;
            particle_trail = screen_source.RegisterPEMParticle("particles/xml/sand_spray");
        }

        /// <summary>
        /// Returns 0 when not ready; otherwise it finalizes the bullet, tracks it and returns the
        /// global cooldown.
        /// </summary>
        public override float Shoot()
        {
            if (!CheckReadyAndApplybuffs())
                return 0;

            Spell_Petrify_Bullet bullet = new Spell_Petrify_Bullet(this, owner.body.Rotation, -1, null);
            bullet.FinalizeSetup();
            bullets.Add(bullet);

            return GetCurrentGlobalCooldown();
        }

        public override float GetCurrentCooldown()
        {
            // Example: component 1 of 6 with an owner factor of 0.5 gives 3. With no owner the
            // factor is 1.
            return GetComponent(this, 1) * (owner == null ? 1 : owner.GetCurrentCooldown());
        }
    }
}
