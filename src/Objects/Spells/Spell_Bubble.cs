/*
 * Spell with config id 111 that registers its fire and explode sounds and a bubble trail particle
 * in Setup. Each successful Shoot fires one Spell_Bubble_Bullet along the owner's body rotation
 * and returns the global cooldown.
 */
using Runers.Utilities;
using Runers.ScreenSystem;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Factories;
using UberLibrary;
using FarseerPhysics.SamplesFramework;

namespace Runers.Objects.Spells
{
    class Spell_Bubble : Spell
    {
        public Spell_Bubble(Updatable owner, bool setup, int unique_id_override)
            : base(111, owner, setup, unique_id_override)
        {
        }

        public override void Setup()
        {
            base.Setup();
            //sfx
            s_fire =
                screen_source.RegisterSEMSoundEffect("sfx/spells/bubble_shoot");
            s_fire_volume = 0.5f;
            s_explode =
                screen_source.RegisterSEMSoundEffect("sfx/spells/bubble_explode");
            s_explode_volume = 0.5f;
            particle_trail = screen_source.RegisterPEMParticle("particles/xml/bubble_trail", ParticleDepth.UnderObjects);
         }

        public override float Shoot()
        {
            // When the spell is not ready, it returns 0 and fires nothing.
            if (CheckReadyAndApplybuffs() == false)
            {
                return 0;
            }

            Spell_Bubble_Bullet temp_bullet =
                new Spell_Bubble_Bullet(this, owner.body.Rotation, -1, null);
            // FinalizeSetup runs once construction is complete, before the bullet is tracked in
            // bullets.
            temp_bullet.FinalizeSetup();
            bullets.Add(temp_bullet);

            return GetCurrentGlobalCooldown();
        }
    }
}
