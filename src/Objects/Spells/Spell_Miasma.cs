/*
 * Sets up the spell with data 70, which registers its firing sound and a puddle particle drawn
 * under objects, and fires one Spell_Miasma_Bullet from the owner's position each time it is
 * ready.
 */
using FarseerPhysics.Factories;
using FarseerPhysics.SamplesFramework;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using ProjectMercury;
using Runers.Objects.Buffs;
using Runers.ScreenSystem;
using Runers.Utilities;

namespace Runers.Objects.Spells
{
    class Spell_Miasma : Spell
    {
        public Spell_Miasma(Updatable owner, bool setup, int unique_id_override)
            : base(70, owner, setup, unique_id_override)
        {

        }

        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/miasma_shoot");
            s_fire_volume = 0.33f;
            particle_placer_puddle = screen_source.RegisterPEMParticle("particles/xml/miasma", ParticleDepth.UnderObjects);
        }

        public override float Shoot()
        {
            // A failed readiness check returns 0 and spawns nothing; only a successful one leads
            // to the global cooldown returned at the end.
            if (CheckReadyAndApplybuffs() == false)
            {
                return 0f;
            }

            Spell_Miasma_Bullet temp = new Spell_Miasma_Bullet(this, owner.body.Position, -1, null);
            temp.FinalizeSetup();
            bullets.Add(temp);
            return GetCurrentGlobalCooldown();
        }

        public override float GetCurrentCooldown()
        {
            // The cooldown is component 0 scaled by the owner's cooldown multiplier, with 1 used
            // when there is no owner; a component of 2 with an owner factor of 0.8 gives 1.6.
            return GetComponent(this, 0) * (owner == null ? 1f : owner.GetCurrentCooldown());
        }
    }
}
