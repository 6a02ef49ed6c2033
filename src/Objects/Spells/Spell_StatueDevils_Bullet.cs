/*
 * A bullet that circles its owner at radius 1.5, starting at direction_radians. Each update moves
 * the angle forward by current_bullet_speed * 0.0013 and places the body on the circle. The
 * direction is the outward vector rotated a quarter turn, which makes it tangent to the circle.
 * Once the owner or its body is gone, the bullet stops orbiting and is pushed along its last
 * direction at base speed.
 */
using System;
using Microsoft.Xna.Framework;
using FarseerPhysics.Factories;
using FarseerPhysics.Dynamics;
using Runers.ScreenSystem;
using Runers.Utilities;
using UberLibrary;

namespace Runers.Objects.Spells
{
    class Spell_StatueDevils_Bullet : Bullet
    {
        float current_angle = 0f;

        float current_radius = 1.5f;
        public Spell_StatueDevils_Bullet(Spell source, float direction_radians, int unique_id_override, SpellCastData cast_data) : base(407, unique_id_override, source, cast_data)
        {
            CreateStandardBody(Category.Cat3);

            body.Position = source.owner.body.Position;

            LoadLight(screen_source, screen_source.mLightTexture, 15f, Color.White, 1f, 1f, Krypton.Lights.ShadowType.Illuminated, true, true);

            current_angle = direction_radians;
        }

        public override void Update(RunersTime time)
        {
            base.Update(time);
            if (body != null && spell_source.owner != null && spell_source.owner.body != null && current_bullet_speed > 0)
            {
                // At speed 10 the angle grows by 0.013 rad per update. A speed of zero or less
                // freezes the orbit.
                current_angle += current_bullet_speed * 0.0013f;
                body.Position = spell_source.owner.body.Position + new Vector2((float)Math.Cos(current_angle) * current_radius, (float)Math.Sin(current_angle) * current_radius);
                // Outward from the owner; the PiOver2 rotation below turns it into the tangent of
                // the orbit.
                direction = uber_Misc.GetVectorToVector(spell_source.owner.body.Position, body.Position);
            }
            if (spell_source.owner != null && spell_source.owner.body != null)
                uber_Misc.RotateDirectionVector(ref direction, MathHelper.PiOver2);
            else if (body != null)
            {
                // Resetting dynamics before each push gives a steady straight flight instead of
                // growing acceleration.
                body.ResetDynamics();
                ApplyForce(direction, base_bullet_speed);
            }
        }
    }
}
