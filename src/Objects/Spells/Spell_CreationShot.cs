/*
 * Setup registers the sounds and particles the bullet reads from the spell. Shoot passes the
 * cursor point to a new bullet, launches it and keeps it in the spell's bullet list.
 */
using Microsoft.Xna.Framework;
using Runers.Utilities;

namespace Runers.Objects.Spells
{
    /// <summary>
    /// Fires one bullet at the cursor; it appears at a random spot near the caster (component 1
    /// sets how near) and deals component 0.
    /// </summary>
    class Spell_CreationShot : Spell
    {
        public Spell_CreationShot(Updatable owner, bool setup, int unique_id_override)
            : base((int)Enums.MasterSpellList.CreationShot, owner, setup, unique_id_override)
        {
        }

        public override void Setup()
        {
            base.Setup();

            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/magicmissile_shoot");
            s_fire_volume = .1f;
            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/magicmissile_explode");
            s_explode_volume = .1f;

            particle_trail = screen_source.RegisterPEMParticle("particles/xml/kinetic_bolt");
            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/magic_missile_explode");
            particle_trail2 = screen_source.RegisterPEMParticle("particles/xml/creation_shot_bullet_spawn");
        }

        public override float Shoot()
        {
            // A failed readiness check returns 0 and creates no bullet.
            if (!CheckReadyAndApplybuffs(true))
                return 0;

            // The target is the cursor in world meters, not pixels, and no cast data is passed.
            Spell_CreationShot_Bullet bullet = new Spell_CreationShot_Bullet(this, GetMousePositionMeters(), -1, null);
            bullet.FinalizeSetup();
            // The bullet is added only after FinalizeSetup, so the list never holds one that was
            // not set up.
            bullets.Add(bullet);

            return GetCurrentGlobalCooldown();
        }
    }
}
