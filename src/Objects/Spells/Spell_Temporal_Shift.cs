/*
 * Defines a spell that reverses hostile bullets in the room. On a ready cast it flips the
 * direction of each bullet fired by the opposing side, or of every bullet when the caster is
 * Destructible, and pushes it at twice its base speed. The first bullets reversed, up to component
 * 1 of them, also get shooter category 2. The cooldown is component 0 scaled by the owner's
 * cooldown multiplier.
 */
using System.Collections.Generic;
using Runers.ScreenSystem;
using Runers.Utilities;
using Microsoft.Xna.Framework;

using UberLibrary;
using FarseerPhysics.SamplesFramework;
using FarseerPhysics;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Collision.Shapes;
using FarseerPhysics.Dynamics.Contacts;
using Microsoft.Xna.Framework.Graphics;
using Runers.Objects.Buffs;
using Microsoft.Xna.Framework.Audio;
using ProjectMercury.Emitters;
using Microsoft.Xna.Framework.Input;

namespace Runers.Objects.Spells
{
    class Spell_Temporal_Shift : Spell
    {
        public Spell_Temporal_Shift(Updatable owner, bool setup, int unique_id_override)
            : base(149, owner, setup, unique_id_override)
        {

        }
        public override void Setup()
        {
            base.Setup();

            this.s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/temporal_shift_shoot");
            this.s_fire_volume = 0.10f;
            this.particle_explosion = screen_source.RegisterPEMParticle("particles/xml/temporal_shift_shoot",
                Runers.ScreenSystem.ParticleDepth.UnderObjects);
        }
        public override float Shoot()
        {
            // Unlike the other spells here, this ready check uses its default argument.
            if (!CheckReadyAndApplybuffs())
            {
                return 0;
            }

            // This local list hides the spell's own bullets field within this method.
            List<Bullet> bullets = screen_source.GetAllBulletsInRoom();
            // Component 1 is truncated to an int.
            int max_times = (int)GetComponent(this, 1);
            for (int i = 0; i < bullets.Count; i++)
            {
                // A bullet whose spell has no owner is reversed only by a Destructible caster.
                if (this.owner.updatable_type == UpdatableType.Destructible ||
                    (bullets[i].spell_source.owner != null &&
                    ((bullets[i].spell_source.owner.updatable_type == UpdatableType.Player && this.owner.updatable_type == UpdatableType.Enemy) ||
                    (bullets[i].spell_source.owner.updatable_type == UpdatableType.Enemy && this.owner.updatable_type == UpdatableType.Player))))
                {
                    bullets[i].direction = -bullets[i].direction;
                    bullets[i].ApplyForce(bullets[i].direction, bullets[i].base_bullet_speed * 2);

                    // For example, with component 1 at 2 and five reversed bullets, the first two
                    // in list order get category 2 and the rest keep theirs.
                    if (max_times > 0)
                    {
                        bullets[i].shooter_category = Category.Cat2;
                        max_times--;
                    }
                }
            }

            screen_source.TriggerPEMParticle(particle_explosion, owner.MyPositionInPixels);
            screen_source.PlaySEMSoundEffect(owner.body.Position, s_fire, s_fire_volume);
            return GetCurrentGlobalCooldown();
        }
        public override float GetCurrentCooldown()
        {
            return GetComponent(this, 0) * ((this.owner == null) ? 1 : this.owner.GetCurrentCooldown());
        }

    }
}
