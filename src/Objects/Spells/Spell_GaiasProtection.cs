/*
 * Implements Gaia's Protection, a spell that sends out three bullets evenly spaced around its
 * owner on each cast. Setup registers the shoot, explode and trigger sounds and the trail and
 * explosion particles used by the spell. The cooldown is component 0 scaled by the owner's
 * cooldown factor.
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
    class Spell_GaiasProtection : Spell
    {
        public Spell_GaiasProtection(Updatable owner, bool setup, int unique_id_override)
            : base(281, owner, setup, unique_id_override)
        {

        }

        public override void Setup()
        {
            base.Setup();

            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/gaias_protection_shoot");
            s_fire_volume = .1f;

            s_fire2 = screen_source.RegisterSEMSoundEffect("sfx/spells/gaias_protection_explode");
            s_fire2_volume = .1f;

            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/gaias_protection_trigger");
            s_explode_volume = .1f;

            particle_trail = screen_source.RegisterPEMParticle("particles/xml/gaias_protection_trail");
            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/gaias_protection_explode");
        }

        public override float Shoot()
        {
            // Returns 0 without firing when the spell is not ready.
            if (!CheckReadyAndApplybuffs())
                return 0;

            screen_source.PlaySEMSoundEffect(owner.body.Position, s_fire, s_fire_volume, s_fire_cooldown);

            // Headings are 0, 120 and 240 degrees, converted to radians, which splits the full
            // circle into three equal parts.
            for (int i = 0; i < 3; i++)
            {
                Spell_GaiasProtection_Bullet tempbullet = new Spell_GaiasProtection_Bullet(this, MathHelper.ToRadians(120 * i), -1, null);
                tempbullet.FinalizeSetup();
                bullets.Add(tempbullet);
            }

            return GetCurrentGlobalCooldown();
        }

        public override float GetCurrentCooldown()
        {
            // Without an owner the multiplier is 1, so the cooldown is just component 0.
            return GetComponent(this, 0) * (owner == null ? 1 : owner.GetCurrentCooldown());
        }
    }
}
