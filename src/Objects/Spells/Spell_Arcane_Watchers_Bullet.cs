/*
 * A bullet that holds a fixed bearing from its caster and moves outward until a target comes
 * within range. Each Update grows the offset radius toward 4 and, while no enemy has been seen,
 * places the body at that offset from the owner with direction pointing away from the owner. Once
 * TargetUpdatable returns something within seek_range (component 1), a single force sends the
 * bullet toward it and the following stops. Losing the body or the owner makes it expire.
 */
using System;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;

using Runers.ScreenSystem;
using Runers.Utilities;

using FarseerPhysics;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Collision;
using FarseerPhysics.Common;
using FarseerPhysics.Factories;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Dynamics.Joints;

using UberLibrary;

namespace Runers.Objects.Spells
{
    class Spell_Arcane_Watchers_Bullet : Bullet
    {
        float current_angle;
        float current_radius;
        bool enemySpotted = false;
        float seek_range;

        public Spell_Arcane_Watchers_Bullet(Spell source, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base(162, unique_id_override, source, cast_data)
        {
            CreateStandardBody(Category.Cat3);
            SetBodyPosition();
            SetDirectionRotationStandard(direction_radians);
            // current_angle never changes afterwards, so the bullet slides straight out along this
            // bearing instead of circling.
            current_angle = direction_radians;

            seek_range = GetComponent(spell_source, 1);
        }

        public override void Update(RunersTime time)
        {
            base.Update(time);
                        
            // Checked before adding, so the radius can pass 4 by up to one step: 0.14 × 28 ≈ 3.92
            // is still under 4, so the 29th update brings it to about 4.06.
            if (current_radius < 4f)
                current_radius += 0.14f;

            // The target search stops after the first success. The force applied there is the only
            // push the bullet gets toward its target.
            if (!enemySpotted && body != null)
            {
                Updatable target = screen_source.current_room.TargetUpdatable(body.Position, seek_range, null, false, GetPotentialEntityVictimTypes());
                if (target != null)
                {
                    enemySpotted = true;
                    Vector2 dir = uber_Misc.GetVectorToVector(body.Position, target.body.Position);
                    // Uses base_bullet_speed, not the current speed, as the strength of the single
                    // push.
                    ApplyForce(dir, base_bullet_speed);
                }
            }

            if (body != null && spell_source.owner != null)
            {
                // Positioning also stops once current_bullet_speed reaches 0, and the body is then
                // left wherever physics puts it.
                if (!enemySpotted && current_bullet_speed > 0)
                {
                    // Sets the position directly each update, overriding any physics motion while
                    // the bullet follows the owner.
                    body.Position = spell_source.owner.body.Position + new Vector2((float)Math.Cos(current_angle) * current_radius, (float)Math.Sin(current_angle) * current_radius);

                    direction = uber_Misc.GetVectorToVector(spell_source.owner.body.Position, body.Position);
                }
            }
            else
                Die(true);
        }

        /// <summary>
        /// Damage is component 0 times the cast's damage modifier: 10 × 1.5 gives 15.
        /// </summary>
        public override float GetCurrentBulletDamage()
        {
            return GetComponent(spell_source, 0) * spell_cast_data.base_damage_modifier;
        }
    }
}
