/*
 * A boss spell that fires a kinetic bolt bullet. The parameterless Shoot aims from the owner's
 * body position along its rotation and always returns -1. The overload can fire from any origin
 * and angle, runs the ready check, adds the bullet to this spell's bullets and returns the global
 * cooldown. When the spell is not ready, the overload returns 0.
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
    //Spell_DarkBoss2_KineticBolt
    class Spell_DarkBoss2_KineticBolt : Spell
    {
        public Spell_DarkBoss2_KineticBolt(Updatable owner, bool setup, int unique_id_override)
            : base(454, owner, setup, unique_id_override)
        {
        }

        public override void Setup()
        {
            base.Setup();

            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/kinetic_bolt_shoot");
            s_fire_volume = 0.2f;
            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/kinetic_bolt_explode");
            s_explode_volume = 0.2f;

            particle_trail = screen_source.RegisterPEMParticle("particles/enemies/darkboss2/kinetic_bolt");
            particle_explosion = screen_source.RegisterPEMParticle("particles/enemies/darkboss2/kinetic_bolt_explode");
        }

        public override float Shoot()
        {
            // Nothing fires without an owner body, and the overload's cooldown is discarded.
            if (owner != null && owner.body != null)
            {
                Shoot(owner.body.Position, owner.body.Rotation);
            }
            return -1f;
        }

        public float Shoot(Vector2 origin, float rotation)
        {
            // The bullet is finalized before it joins the bullets list.
            if (!CheckReadyAndApplybuffs(true)) return 0f;
            Spell_DarkBoss2_KineticBolt_Bullet new_bullet
                = new Spell_DarkBoss2_KineticBolt_Bullet(this, origin, rotation, -1, null);
            new_bullet.FinalizeSetup();
            bullets.Add(new_bullet);
            return GetCurrentGlobalCooldown();
        }
    }
}
