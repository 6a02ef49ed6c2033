/*
 * Defines a bullet whose damage grows with its distance from the firing point and whose trail
 * particle circles its body. Duration and base damage come from spell components 0 and 1, scaled
 * by the spell's duration and the cast's damage modifier. On a hit, component 2 sets the bonus per
 * unit of distance. Update replaces the base update with its own timing, buff, trail and
 * room-bounds steps.
 */
using System;
using System.Collections.Concurrent;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Krypton.Lights;
using Runers.Utilities;

using FarseerPhysics;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Joints;
using FarseerPhysics.SamplesFramework;

using UberLibrary;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Input.Touch;
using Runers.ScreenSystem;

namespace Runers.Objects.Spells
{
    class Spell_Traveller_Bullet : Bullet
    {
        int particle_angle_degrees;
        int particle_degrees_rate = 50;
        
        Vector2 firePosition;
        public Spell_Traveller_Bullet(Spell spell_source, float direction_radians, Vector2 fired, int unique_id_override, SpellCastData cast_data)
            : base(224, unique_id_override, spell_source, cast_data)
        {
            firePosition = fired;
            CreateStandardBody(Category.Cat3);
            SetBodyPosition();
            SetDirectionRotationStandard(direction_radians);
            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);
            apply_force_when_finalized = true;
            
        }
        public override float GetCurrentBulletDuration()
        {
            // Example: component 0 of 0.5 and a spell duration of 4 give 2.
            return GetComponent(this.spell_source, 0) * spell_source.GetCurrentBulletDuration();
        }
        public override float GetCurrentBulletDamage()
        {
            return GetComponent(this.spell_source, 1) * this.spell_cast_data.base_damage_modifier;
        }
        public override bool CollisionEvent(Fixture a, Fixture b, FarseerPhysics.Dynamics.Contacts.Contact c)
        {
            if (body == null) return false;
            if (StandardBulletCollisionVictimCheck(b))
            {
                // d is the straight-line distance from firePosition, not the path length. The
                // multiplier is 1 + d * component 2, so d of 10 and a component of 0.05 give 1.5.
                float d = Vector2.Distance(body.Position, firePosition);
                float bonusDamage = d * GetComponent(this.spell_source, 2);
                bonusDamage++;
                this.damage = GetCurrentBulletDamage() * bonusDamage;

            }
            // damage is set before the base collision handling runs, so that handling sees the
            // distance-scaled value.
            return base.CollisionEvent(a, b, c);
        }
        public override void Update(RunersTime time)
        {

            // The first update stamps fire_time, so the duration counts from the first update
            // rather than from construction.
            if (fire_time == TimeSpan.Zero) fire_time = time.gameTime;
            if (remove_me) return;
            HandleBuffs(time);




            if (UberLibrary.uber_Misc.has_time_happened(duration, fire_time, time))
            {
                Die(true);
                return;
            }

            // The trail angle steps 50 degrees per update and wraps above 360: 350 + 50 = 400
            // becomes 40, while exactly 360 is kept.
            this.particle_angle_degrees += this.particle_degrees_rate;
            if (particle_angle_degrees > 360)
            {
                particle_angle_degrees -= 360;
            }
            // The particle sits 0.2 meters from the body centre, rotated by the current angle and
            // converted to display units.
            this.screen_source.TriggerPEMParticle(spell_source.particle_trail,
                ConvertUnits.ToDisplayUnits(uber_Misc.RotateAboutOrigin(body.Position + (new Vector2(.2f, 0)), body.Position, this.particle_angle_degrees)), visual_scale);
            HandleRoomBounds();
        }
    }
}
