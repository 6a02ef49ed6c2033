/*
 * Defines the Icebolt spell. Setup registers its firing and explosion sounds, their volumes and
 * three particle effects on the screen source. Shoot fires one bullet along the owner's body
 * rotation and returns the cooldown.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using Runers.ScreenSystem;

using FarseerPhysics.Dynamics;

using ProjectMercury;
using ProjectMercury.Emitters;

namespace Runers.Objects.Spells
{
    class Spell_Icebolt : Spell
    {
        public Spell_Icebolt(Updatable owner, bool setup, int unique_id_override)
            : base((int)Utilities.Enums.MasterSpellList.Icebolt, owner, setup, unique_id_override) //setup = false if spell is used only to preview its stats and particles/sound
        {
        }

        public override void Setup()
        {
            base.Setup();

            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/icebolt_shoot");
            s_fire_volume = 0.4f;

            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/icebolt_explode");
            s_explode_volume = 0.4f;

            particle_trail = screen_source.RegisterPEMParticle("particles/xml/icebolt");
            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/icebolt_explode");
            // The puddle placer is the only effect here given a depth, so it draws beneath
            // objects.
            particle_placer_puddle = screen_source.RegisterPEMParticle("particles/xml/icebolt_slow_placer", ParticleDepth.UnderObjects);
        }

        public override float Shoot()
        {
            // If the readiness check fails, no bullet is made and 0 is returned instead of a
            // cooldown.
            if (!CheckReadyAndApplybuffs(true))
                return 0;

            Spell_Icebolt_Bullet bullet = new Spell_Icebolt_Bullet(this, owner.body.Rotation, -1, null);
            // FinalizeSetup runs before the bullet joins the bullets list, so the list only
            // receives finalized bullets.
            bullet.FinalizeSetup();
            bullets.Add(bullet);

            return GetCurrentGlobalCooldown();
        }
    }
}
