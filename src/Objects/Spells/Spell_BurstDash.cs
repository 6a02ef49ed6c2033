/*
 * A dash spell that pushes its caster in the direction the caster faces. When the readiness check
 * passes, Shoot creates and finalizes a BurstDash bullet at the caster's rotation. It then applies
 * a force of component 2 along that same direction. If the caster has a buff with the BrainInAJar
 * id, the force is first divided by the caster's density multiplier. A failed check returns 0;
 * otherwise Shoot returns the global cooldown.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Runers.Utilities;
using FarseerPhysics.Dynamics;
using FarseerPhysics.SamplesFramework;
using FarseerPhysics.Factories;
using Runers.Objects.Buffs;
using UberLibrary;

namespace Runers.Objects.Spells
{
    /// <summary>
    /// Buff ids that single spells look for. No buff data or class carries BrainInAJar, so its
    /// id is one no buff has and the check for it never succeeds.
    /// </summary>
    enum ObjectSpecificBuffs
    {
        BrainInAJar = -2,
    }

    class Spell_BurstDash : Spell
    {
        public Spell_BurstDash(Updatable owner, bool setup,
            int unique_id_override)
            : base(179, owner, setup, unique_id_override)
        {
        }

        public override void Setup()
        {
            base.Setup();
            // The dash sound and explosion particle are registered in Setup so the bullet can use
            // them later.
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/burst_dash");
            s_fire_volume = 0.07f;
            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/burst_dash_explosion", ScreenSystem.ParticleDepth.UnderObjects);
        }

        public override float Shoot()
        {
            if (!CheckReadyAndApplybuffs(true))
            {
                return 0;
            }

            // The bullet is not added to the bullets list; only FinalizeSetup is called on it
            // here.
            Spell_BurstDash_Bullet bullet = new Spell_BurstDash_Bullet(this, owner.body.Rotation, -1, null);
            bullet.FinalizeSetup();

            float force;

            if(owner.buffs.Exists(buff => buff.unique_object_id == (int)ObjectSpecificBuffs.BrainInAJar))
            {
                force = GetComponent(this, 2);
                // With a density multiplier of 2, a force component of 40 is cut to 20.
                force /= owner.GetCurrentDensityMultiplier();
            }
            else
            {
                force = GetComponent(this, 2);
            }

            // The push goes along the caster's current facing, turned into a direction vector from
            // radians.
            owner.ApplyForce(uber_Misc.GetDirectionVectorFromRadians(owner.body.Rotation),
                force);

            return GetCurrentGlobalCooldown();
        }
    }
}
