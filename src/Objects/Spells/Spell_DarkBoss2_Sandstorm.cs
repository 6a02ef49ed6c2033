/*
 * A boss spell that lays a sandstorm buff placer. The parameterless Shoot uses the owner's body
 * position and rotation and always returns -1. The overload runs the ready check and creates the
 * placer at the given origin and angle. It adds the placer to the screen's objects and returns the
 * global cooldown, or 0 when the spell is not ready.
 */
using FarseerPhysics.Dynamics;
using Runers.Framework;
using Runers.ScreenSystem;
using Runers.Utilities;
using UberLibrary;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;

namespace Runers.Objects.Spells
{
    //Spell_DarkBoss2_Sandstorm
    class Spell_DarkBoss2_Sandstorm : Spell
    {
        public Spell_DarkBoss2_Sandstorm(Updatable owner, bool setup, int unique_id_override)
            : base(452, owner, setup, unique_id_override)
        {
        }

        public override void Setup()
        {
            base.Setup();

            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/sandstorm_shoot");
            s_fire_volume = 0.25f;
            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/magicmissile_explode");
            s_explode_volume = 0.1f;

            // The puddle emitter draws below other objects.
            particle_placer_puddle = screen_source.RegisterPEMParticle("particles/enemies/darkboss2/sandstorm_shoot", ParticleDepth.UnderObjects);
        }

        public override float Shoot()
        {
            // Skipped without an owner body; the overload's return value is dropped.
            if (owner != null && owner.body != null)
            {
                Shoot(owner.body.Position, owner.body.Rotation);
            }
            return -1f;
        }

        public float Shoot(Vector2 origin, float rotation)
        {
            if (!CheckReadyAndApplybuffs(true)) return 0f;
            Spell_DarkBoss2_Sandstorm_Buff_Placer new_bullet
                = new Spell_DarkBoss2_Sandstorm_Buff_Placer(this, origin, rotation, -1, null);
            new_bullet.FinalizeSetup();
            // Unlike the other spells here, the placer goes into screen_source.objects rather than
            // this spell's bullets.
            screen_source.objects.Add(new_bullet);
            return GetCurrentGlobalCooldown();
        }
    }
}
