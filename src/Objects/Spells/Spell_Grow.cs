/*
 * Implements Grow, a spell whose effect is a buff placed on its caster. Setup adds that buff to
 * the caster buff list. Shoot itself only plays the cast sound and a particle at the owner. The
 * cooldown is component 0 times the owner's cooldown factor.
 */
using System;
using FarseerPhysics.Dynamics;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

using Microsoft.Xna.Framework;
using Runers.Utilities;

using UberLibrary;

using Runers.Objects.Spells;
using Runers.Objects.Enemies;

using ProjectMercury;
using ProjectMercury.Emitters;
using ProjectMercury.Modifiers;
using ProjectMercury.Renderers;
using FarseerPhysics.Factories;

using TimeSpan = System.TimeSpan;
using FarseerPhysics.Common;
using FarseerPhysics.Collision.Shapes;
using FarseerPhysics.Dynamics.Contacts;

namespace Runers.Objects.Spells
{
    class Spell_Grow : Spell
    {
        public Spell_Grow(Updatable owner, bool setup, int unique_id_override)
            : base(74, owner, setup, unique_id_override)
        {

        }

        public override void Setup()
        {
            base.Setup();

            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/grow_shoot");
            s_fire_volume = .1f;

            // The guard keeps repeated Setup calls from adding the caster buff again.
            if (BuffsNotSetup())
            {
                applies_on_caster.Add(new Buffs.Spell_Grow_Bullet_Buff(this)); 
            }
        }

        public override float Shoot()
        {
            // A zero return means the cast did not happen.
            if (!CheckReadyAndApplybuffs())
                return 0;
            
            screen_source.PlaySEMSoundEffect(owner.body.Position, s_fire, s_fire_volume, s_fire_cooldown);
            screen_source.TriggerPEMParticle(particle_trail, owner.MyPositionInPixels);

            return GetCurrentGlobalCooldown();
        }


        public override float GetCurrentCooldown()
        {
            // With no owner the factor is 1.
            return GetComponent(this, 0) * (owner == null ? 1 : owner.GetCurrentCooldown());
        }
    }
}
