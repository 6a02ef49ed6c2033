/*
 * A projectile spell that registers its sounds and particles in Setup. On each successful Shoot it
 * fires one bullet along the owner's rotation and tracks that bullet in its bullet list.
 */
using ProjectMercury.Emitters;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Factories;
using FarseerPhysics.SamplesFramework;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Runers.ScreenSystem;
using Runers.Utilities;
using UberLibrary;
using Krypton.Lights;

namespace Runers.Objects.Spells
{
    class Spell_Firebrand : Spell
    {
        public Spell_Firebrand(Updatable owner, bool setup, int unique_id_override)
            : base(63, owner, setup, unique_id_override) { }
        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/firebrand_shoot");
            s_fire_volume = 0.1f;
            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/firebrand_explode");
            s_explode_volume = 0.1f;

            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/firebrand_explode");
            particle_trail = screen_source.RegisterPEMParticle("particles/xml/firebrand");
        }
        public override float Shoot()
        {
            // Returns 0 when the cast check fails, so the caller gets no cooldown.
            if (!CheckReadyAndApplybuffs(true))
                return 0;

            Spell_Firebrand_Bullet b = new Spell_Firebrand_Bullet(this, owner.body.Rotation, -1, null);
            // FinalizeSetup is called before the bullet is added, so the list only holds bullets
            // that have finished setup.
            b.FinalizeSetup();

            bullets.Add(b);

            // Reports the global cooldown for a cast that fired.
            return GetCurrentGlobalCooldown();
        }
    }
}
