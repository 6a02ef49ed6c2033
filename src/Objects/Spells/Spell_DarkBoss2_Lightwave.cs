/*
 * A boss spell that fires a lightwave bullet. The parameterless Shoot uses the owner's body
 * position and rotation and returns -1 regardless of the outcome. The overload takes an explicit
 * origin and angle, checks readiness and adds the bullet to this spell's bullets. It returns the
 * global cooldown on success and 0 otherwise.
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
    //Spell_DarkBoss2_Lightwave
    class Spell_DarkBoss2_Lightwave : Spell
    {
        public Spell_DarkBoss2_Lightwave(Updatable owner, bool setup, int unique_id_override)
            : base(451, owner, setup, unique_id_override)
        {
        }

        public override void Setup()
        {
            base.Setup();

            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/lightwave_shoot");
            s_fire_volume = 0.1f;
            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/lightwave_explode");
            s_explode_volume = 0.1f;

            particle_trail = screen_source.RegisterPEMParticle("particles/enemies/darkboss2/lightwave");
            particle_explosion = screen_source.RegisterPEMParticle("particles/enemies/darkboss2/lightwave_hit");
        }

        public override float Shoot()
        {
            // Only fires while the owner still has a body; -1 is returned in every case.
            if (owner != null && owner.body != null)
            {
                Shoot(owner.body.Position, owner.body.Rotation);
            }
            return -1f;
        }

        public float Shoot(Vector2 origin, float rotation)
        {
            // When not ready, 0 is returned and no bullet is made.
            if (!CheckReadyAndApplybuffs(true)) return 0f;
            Spell_DarkBoss2_Lightwave_Bullet new_bullet
                = new Spell_DarkBoss2_Lightwave_Bullet(this, origin, rotation, -1, null);
            new_bullet.FinalizeSetup();
            bullets.Add(new_bullet);
            return GetCurrentGlobalCooldown();
        }
    }
}
