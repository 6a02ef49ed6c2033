/*
 * Fires a ring of eight hellfire bullets from the position of a separate source updatable, while
 * the fire sound plays at the owner. Shoot spreads the bullets 45 degrees apart, applies the
 * owner's accuracy to each one and lines up each body's rotation with its final direction.
 */
using System;
using Runers.Utilities;
using Microsoft.Xna.Framework;
using UberLibrary;

namespace Runers.Objects.Spells
{
    class Spell_Phoenix_Matriarch_Hellfire_Enchantment_Trigger : Spell
    {

        /// <summary>
        /// This must be set before Shoot runs, because the bullets spawn at source.body.Position
        /// and not at the owner.
        /// </summary>
        public Updatable source;
        public Spell_Phoenix_Matriarch_Hellfire_Enchantment_Trigger(Updatable owner, bool setup, int unique_id_override) : base(339, owner, setup, unique_id_override) { }

        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/hellfire_enchantment_trigger");
            s_fire_volume = .1f;
            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/hellfire_enchantment_hit");
            s_explode_volume = .1f;
            s_explode_cooldown = 4;
            particle_trail = screen_source.RegisterPEMParticle("particles/xml/hellfire_enchantment_trail");
            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/hellfire_enchantment_explode");
        }

        public override float Shoot()
        {
            if (!CheckReadyAndApplybuffs())
                return 0;
            screen_source.PlaySEMSoundEffect(owner.body.Position, s_fire, s_fire_volume, 0);
            for (int t = 0; t < 8; t++)
            {
                Spell_Phoenix_Matriarch_Hellfire_Enchantment_Bullet bullet = new Spell_Phoenix_Matriarch_Hellfire_Enchantment_Bullet(this, source.body.Position, -1, null);
                // For each t the angle is t × 45 degrees. t=0 gives (1,0), t=2 gives 90 degrees,
                // or (0,1), and t=7 gives 315 degrees, which completes the ring.
                Vector2 direction = new Vector2((float)Math.Cos(MathHelper.ToRadians(t * 45)), (float)Math.Sin(MathHelper.ToRadians(t * 45)));
                // Accuracy is applied to every bullet separately, so each spoke can drift off its
                // even 45-degree spacing.
                bullet.direction = owner.ApplyAccuracy(direction, owner.GetCurrentAccuracy());
                // Rotation is taken from the adjusted direction, so each sprite points the way the
                // bullet travels.
                bullet.body.Rotation = uber_Misc.GetRadiansBetweenPoints(Vector2.Zero, bullet.direction);
                bullet.FinalizeSetup();
                this.bullets.Add(bullet); 
            }
            return GetCurrentGlobalCooldown();
        }
    }
}
