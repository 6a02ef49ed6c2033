/*
 * A spell that creates a meteor bullet at a spot within cast range instead of at the caster. Setup
 * registers its sounds and particles. Shoot returns 0 when nothing was cast; otherwise it creates,
 * finalizes and tracks the bullet and returns the global cooldown.
 */
using Microsoft.Xna.Framework;
using Runers.Utilities;

namespace Runers.Objects.Spells
{
    class Spell_MiniMeteor : Spell
    {
        public Spell_MiniMeteor(Updatable owner, bool setup, int unique_id_override)
            : base(58, owner, setup, unique_id_override)
        {

        }

        public override void Setup()
        {
 	        base.Setup();

            s_fire              = screen_source.RegisterSEMSoundEffect("sfx/spells/mini_meteor_shoot");
            s_fire_volume       = 0.1f;

            s_explode           = screen_source.RegisterSEMSoundEffect("sfx/spells/mini_meteor_explode");
            s_explode_volume    = 0.1f;
            s_explode_cooldown  = 1;

            particle_trail2     = screen_source.RegisterPEMParticle("particles/xml/mini_meteor_shadow", ScreenSystem.ParticleDepth.UnderObjects);
            particle_explosion  = screen_source.RegisterPEMParticle("particles/enemies/earthboss3/mini_meteor_explosion");
        }

        public override float Shoot()
        {
            // A return of 0 means no cast happened.
            if (!CheckReadyAndApplybuffs(false)) { return 0; }

            Vector2 position = GetInstantCastPosition(spell_data.cast_range);
            // Vector2.Zero is read as "no position found", so a target exactly at the origin also
            // cancels the cast.
            if (position == Vector2.Zero) { return 0; }

            Spell_MiniMeteor_Bullet b = new Spell_MiniMeteor_Bullet(this, position, -1, null);
            // The bullet is finalized before it is added to the tracked list.
            b.FinalizeSetup();
            bullets.Add(b);

            return GetCurrentGlobalCooldown();
        }
    }
}
