/*
 * Defines a bullet that is placed at full range in front of the casting spell's owner instead of
 * flying there, and plays the spell's fire sound at that spot. Its damage is component 0 times the
 * cast's base damage modifier. The standard particle trail is turned off; the spell's trail
 * particle is emitted only while 0.3 has not yet elapsed since fire_time.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;

using UberLibrary;
using Runers;
using Runers.Utilities;
using FarseerPhysics.Dynamics;

namespace Runers.Objects.Spells
{
    class Spell_Projection_Bullet : Bullet
    {
        public Spell_Projection_Bullet(Spell source, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base(52, unique_id_override, source, cast_data)
        {
            CreateStandardBody(Category.Cat11);

            SetDirectionRotationStandard(direction_radians);
            // SetDirectionRotationStandard must run first so that direction is set; e.g. a range
            // of 5 puts the bullet 5 units along the owner's facing.
            body.Position = spell_source.owner.body.Position +
                Vector2.Multiply(direction, this.bullet_data.range);

            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume,
                spell_source.s_fire_cooldown);

            use_particle_trail = false;
        }

        public override float GetCurrentBulletDamage()
        {
            return GetComponent(spell_source, 0) * spell_cast_data.base_damage_modifier;
        }

        public override bool CollisionEvent(Fixture a, Fixture b, FarseerPhysics.Dynamics.Contacts.Contact c)
        {
            return CollisionEventSoundOnHit(a, b, c);
        }

        public override void Update(RunersTime time)
        {
            base.Update(time);

            // Emits trail particles only during the bullet's first 0.3 after firing, measured by
            // has_time_expired against fire_time.
            if (!uber_Misc.has_time_expired(0.3f, this.fire_time, time))
            {
                screen_source.TriggerPEMParticle(spell_source.particle_trail, MyPositionInPixels, visual_scale);
            }
        }
    }
}
