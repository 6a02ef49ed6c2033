/*
 * A bullet that orbits its caster instead of flying free. Each Update it spirals out to a radius
 * near 2.5 and circles the owner, and it dies once the owner or either body is gone. It destroys
 * itself on meeting a bullet from another shooter category.
 */
using System;
using System.Collections.Generic;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using UberLibrary;
using Runers.Utilities;

namespace Runers.Objects.Spells
{
    class Trait_Earthborn_Spell_Bullet : Bullet
    {
        public List<int> ignore_bullet_ids = new List<int>();

        private float current_angle;
        private float current_radius;
        private bool bulletSpotted = false;
        private float seek_range;

        public Trait_Earthborn_Spell_Bullet(Spell source, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base(326, unique_id_override, source, cast_data)
        {
            CreateStandardBody(Category.Cat3);
            SetBodyPosition();
            SetDirectionRotationStandard(direction_radians);
            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);

            // The orbit starts at the firing angle, and room-bound handling is off because the
            // position is set directly each update.
            current_angle = direction_radians;
            handles_room_bounds = false;
        }

        public override bool CollisionEvent(Fixture a, Fixture b, Contact c)
        {
            if (FixtureInCategories(b, FarseerPhysics.Dynamics.Category.Cat1, FarseerPhysics.Dynamics.Category.AllCategories, Category.Cat7)) return false;

            Bullet test_for_bullet = b.Body.UserData as Bullet;
            if ( test_for_bullet != null)
            {
                // Bullets with the same shooter category pass through. A different category kills
                // this bullet and reports the contact as handled.
                if (test_for_bullet.shooter_category != shooter_category)
                {
                    Die(false);
                    return true;
                }
                else
                {
                    return false;
                }
            }
            return false;
        }

        public override void Update(RunersTime time)
        {
            base.Update(time);

            // The radius grows by 0.14 while it is below 2.5. After 17 steps it is 2.38, so the
            // 18th step gives 2.52 and growth stops.
            if (current_radius < 2.5f)
            {
                current_radius += 0.14f;
            }

                if (this.body != null && spell_source.owner != null && spell_source.owner.body != null)
                {
                    // At 0.06 rad per update, one lap takes about 105 updates.
                    current_angle += 0.06f;
                    body.Position = spell_source.owner.body.Position + new Vector2((float)Math.Cos(current_angle) * current_radius,(float)Math.Sin(current_angle) * current_radius);
                    direction = uber_Misc.GetVectorToVector(spell_source.owner.body.Position, body.Position);

                }
                else
                {
                    Die();
                }

        }

    }
}
