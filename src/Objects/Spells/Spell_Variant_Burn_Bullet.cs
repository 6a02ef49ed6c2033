/*
 * Fire bullet in Cat3 whose trail is drawn by hand. The standard trail is turned off, and each
 * Update spawns the spell's trail particle at a point 0.2 from the body that orbits it. The step
 * per frame is drawn once per bullet with RandomIntBetween(10, 60), so bullets from one cast can
 * swirl at different speeds. Damage is component 0 times the cast modifier.
 */
using FarseerPhysics.Common;
using Microsoft.Xna.Framework;
using Runers.Utilities;
using Runers.ScreenSystem;
using FarseerPhysics.Factories;
using FarseerPhysics.SamplesFramework;
using ProjectMercury.Emitters;
using Microsoft.Xna.Framework.Audio;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using UberLibrary;
using Runers.Objects.Buffs;

namespace Runers.Objects.Spells
{
    class Spell_Variant_Burn_Bullet : Bullet
    {
        private int particle_angle_degrees;
        /// <summary>
        /// This default of 10 is overwritten by the constructor's random draw.
        /// </summary>
        private int particle_degrees_rate = 10;

        public Spell_Variant_Burn_Bullet(Spell source, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base(36, unique_id_override, source, cast_data)
        {
            CreateStandardBody(Category.Cat3);
            SetBodyPosition();
            SetDirectionRotationStandard(direction_radians);
            screen_source.PlaySEMSoundEffect(body.Position, this.spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);
            apply_force_when_finalized = true;
            // Standard trail off so only the orbiting particle below is drawn.
            use_particle_trail = false;
            particle_degrees_rate = Globals.RandomIntBetween(10, 60);
        }

        public override float GetCurrentBulletDamage()
        {
            // Example: component 0 of 6 with modifier 2 gives 12.
            return GetComponent(spell_source, 0) * this.spell_cast_data.base_damage_modifier;
        }

        public override void Update(RunersTime time)
        {
            base.Update(time);

            // The particle is skipped whenever the body is null after the base update.
            if (this.body != null)
            {
                this.particle_angle_degrees += particle_degrees_rate;

                // Example: at 350 with a rate of 25 the angle becomes 375, then 15. An angle of
                // exactly 360 is kept.
                if (this.particle_angle_degrees > 360)
                {
                    this.particle_angle_degrees -= 360;
                }

                // The offset (0.2, 0) is rotated about the body by the current angle, converted
                // from physics units to display units, and scaled by visual_scale.
                this.screen_source.TriggerPEMParticle(this.spell_source.particle_trail, ConvertUnits.ToDisplayUnits(uber_Misc.RotateAboutOrigin(this.body.Position + new Vector2(0.2f, 0f), this.body.Position, this.particle_angle_degrees)), this.visual_scale);
            }
        }
    }
}
