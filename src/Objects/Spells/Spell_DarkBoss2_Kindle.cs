/*
 * A boss spell that fires a kindle bullet. The parameterless Shoot takes origin and angle from the
 * owner's body and returns -1 whatever happens. The overload accepts any origin and rotation, runs
 * the ready check and adds the bullet to this spell's bullets. It then returns the global
 * cooldown, or 0 when the spell is not ready.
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
    //Spell_DarkBoss2_Kindle
    class Spell_DarkBoss2_Kindle : Spell
    {
        public Spell_DarkBoss2_Kindle(Updatable owner, bool setup, int unique_id_override)
            : base(453, owner, setup, unique_id_override)
        {
        }

        public override void Setup()
        {
            base.Setup();

            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/Kindle_shoot");
            s_fire_volume = 0.1f;
            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/Kindle_explode");
            s_explode_volume = 0.1f;

            particle_trail = screen_source.RegisterPEMParticle("particles/enemies/darkboss2/kindle_trail");
            particle_explosion = screen_source.RegisterPEMParticle("particles/enemies/darkboss2/kindle_explode");
        }

        public override float Shoot()
        {
            // Skipped when the owner or its body is missing; the overload's return value is not
            // passed on.
            if (owner != null && owner.body != null)
            {
                Shoot(owner.body.Position, owner.body.Rotation);
            }
            return -1f;
        }

        public float Shoot(Vector2 origin, float rotation)
        {
            // A failed ready check creates no bullet.
            if (!CheckReadyAndApplybuffs(true)) return 0f;
            Spell_DarkBoss2_Kindle_Bullet new_bullet
                = new Spell_DarkBoss2_Kindle_Bullet(this, origin, rotation, -1, null);
            new_bullet.FinalizeSetup();
            bullets.Add(new_bullet);
            return GetCurrentGlobalCooldown();
        }
    }
}
