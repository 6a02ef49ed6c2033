/*
 * A boss spell that drops a poison cloud bullet at the caster's position. Shoot runs the ready
 * check, builds the bullet at the owner's body, finalizes it, adds it to this spell's bullets and
 * returns the global cooldown; it returns 0 when the spell is not ready.
 */
using FarseerPhysics.Factories;
using Runers.Framework;
using Runers.ScreenSystem;
using Runers.Utilities;
using UberLibrary;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using FarseerPhysics.Dynamics;

namespace Runers.Objects.Spells
{
    //Spell_AirBoss1_PoisonCloud
    class Spell_AirBoss1_PoisonCloud : Spell
    {
        public Spell_AirBoss1_PoisonCloud(Updatable owner, bool setup, int unique_id_override)
            : base(423, owner, setup, unique_id_override)
        {
        }

        public override void Setup()
        {
            base.Setup();

            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/miasma_shoot");
            s_fire_volume = 0.33f;

            // The cloud emitter is drawn below other objects.
            particle_placer_puddle = screen_source.RegisterPEMParticle("particles/enemies/airboss1/poison_cloud", ParticleDepth.UnderObjects);
        }

        public override float Shoot()
        {
            if (!CheckReadyAndApplybuffs(true)) return 0f;
            Spell_AirBoss1_PoisonCloud_Bullet new_bullet
                = new Spell_AirBoss1_PoisonCloud_Bullet(this, owner.body.Position, -1, null);
            new_bullet.FinalizeSetup();
            bullets.Add(new_bullet);
            return GetCurrentGlobalCooldown();
        }
    }
}
