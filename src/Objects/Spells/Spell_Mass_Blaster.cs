/*
 * Defines a spell that fires one bullet along its owner's facing. Setup registers the spell's
 * shoot and explode sounds and particles. Shoot checks readiness, applies the buffs, and returns
 * the global cooldown.
 */
using Microsoft.Xna.Framework;
using Runers.Utilities;
using Runers.ScreenSystem;
using UberLibrary;
using Runers.Objects.Buffs;

namespace Runers.Objects.Spells
{
    class Spell_Mass_Blaster : Spell
    {
        public Spell_Mass_Blaster(Updatable owner, bool setup, int unique_id_override) : base(280, owner, setup, unique_id_override)
        {
        }

        public override void Setup()
        {
            base.Setup();

            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/mass_blaster_shoot"); s_fire_volume = 0.1f;
            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/mass_blaster_explode"); s_explode_volume = 0.1f;

            particle_trail = screen_source.RegisterPEMParticle("particles/xml/mass_blaster_shoot");
            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/mass_blaster_explode");
        }

        public override float Shoot()
        {
            // When the spell is not ready, Shoot returns 0 instead of a cooldown and creates no
            // bullet.
            if (!CheckReadyAndApplybuffs(true))
                return 0;

            // The bullet follows the owner's current body rotation; FinalizeSetup runs before it
            // joins the spell's bullets list.
            Spell_Mass_Blaster_Bullet a = new Spell_Mass_Blaster_Bullet(this, owner.body.Rotation, -1, null);

            a.FinalizeSetup();
            bullets.Add(a);

            return GetCurrentGlobalCooldown();
        }
    }
}
