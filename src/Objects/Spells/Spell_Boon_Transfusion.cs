/*
 * Shoots a Boon Transfusion bullet in the owner's facing direction. The spell's cooldown scales
 * with its owner's cooldown multiplier.
 */
using FarseerPhysics;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Factories;
using FarseerPhysics.Collision;
using FarseerPhysics.SamplesFramework;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Runers.Utilities;
using Runers.ScreenSystem;

namespace Runers.Objects.Spells
{
    class Spell_Boon_Transfusion : Spell
    {
        public Spell_Boon_Transfusion(Updatable owner, bool setup, int unique_id_override)
            : base(138, owner, setup, unique_id_override)
        {

        }

        public override void Setup()
        {
            base.Setup();

            this.s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/boon_transfusion_shoot");
            this.s_fire_volume = .07f;

            this.particle_explosion = screen_source.RegisterPEMParticle("particles/xml/boon_transfusion_explode");
        }

        /// <summary>
        /// Component 1 times the owner's cooldown, or times 1 when there is no owner. For example,
        /// a component of 4 and an owner value of 0.5 give 2.
        /// </summary>
        public override float GetCurrentCooldown()
        {
            return GetComponent(this, 1) * (this.owner == null ? 1 : this.owner.GetCurrentCooldown());
        }

        public override float Shoot()
        {
            if (!CheckReadyAndApplybuffs(true))
                return 0;

            // This fire sound is played without a cooldown argument.
            screen_source.PlaySEMSoundEffect(owner.body.Position, this.s_fire, this.s_fire_volume);

            // The bullet uses the owner's current rotation and a null cast_data. It is tracked in
            // this spell's bullets list rather than in the screen's objects.
            Spell_Boon_Transfusion_Bullet b = new Spell_Boon_Transfusion_Bullet(this, this.owner.body.Rotation, -1, null);
            b.FinalizeSetup();
            bullets.Add(b);

            return GetCurrentGlobalCooldown();
        }
    }
}
