/*
 * Is a projectile that applies a HexBlast buff on hit and draws its own rotating particle trail.
 * The constructor attaches the buff, builds the body, aims it, and plays the spell's fire sound.
 * Force is applied once the bullet is finalized. Damage scales spell component 2 by the cast's
 * base damage modifier. Each update spins a trail emission point around the body.
 */
using Microsoft.Xna.Framework;
using FarseerPhysics.Collision;
using FarseerPhysics.Common;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Dynamics.Joints;
using FarseerPhysics.Factories;
using FarseerPhysics;
using FarseerPhysics.SamplesFramework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Runers.Utilities;
using ProjectMercury.Emitters;
using Microsoft.Xna.Framework.Content;

namespace Runers.Objects.Spells
{
    class Spell_HexBlast_Bullet : Bullet
    {
        /// <summary>
        /// Current angle of the trail emission point, in degrees.
        /// </summary>
        int particle_angle_degrees;
        /// <summary>
        /// Degrees the trail point advances on each update.
        /// </summary>
        int particle_degrees_rate = 50;

        public Spell_HexBlast_Bullet(Spell spell_source, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base(66, unique_id_override, spell_source, cast_data)
        {
            // The buff is built with this bullet as its source and applied to whatever the bullet
            // hits.
            Buffs.Spell_HexBlast_Buff buff = new Runers.Objects.Buffs.Spell_HexBlast_Buff(this);
            applies_on_hit.Add(buff);

            CreateStandardBody(Category.Cat3);
            SetBodyPosition();

            SetDirectionRotationStandard(direction_radians);
            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);

            apply_force_when_finalized = true;
            // The standard trail is turned off because Update emits its own spinning trail.
            use_particle_trail = false;
        }

        /// <summary>
        /// Example: component 2 of 10 with a base_damage_modifier of 1.5 gives 15 damage.
        /// </summary>
        public override float GetCurrentBulletDamage()
        {
            return GetComponent(spell_source, 2) * spell_cast_data.base_damage_modifier;
        }

        public override void Update(RunersTime time)
        {
            base.Update(time);

            if (body != null)
            {
                // The angle wraps by 360. Example: 350 + 50 = 400, which becomes 40. The check is
                // strict, so the angle can sit at exactly 360.
                particle_angle_degrees += particle_degrees_rate;
                if (particle_angle_degrees > 360)
                    particle_angle_degrees -= 360;
                // Emits at a point 0.2 units from the body centre, rotated about the centre by the
                // current angle, then converted to pixels.
                screen_source.TriggerPEMParticle(spell_source.particle_trail, ConvertUnits.ToDisplayUnits(UberLibrary.uber_Misc.RotateAboutOrigin(body.Position + new Vector2(0.2f, 0), body.Position, particle_angle_degrees)), visual_scale);
            }
        }
    }
}
