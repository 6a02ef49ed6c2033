/*
 * Cat3 bullet launched from the standard spawn point. Before its direction and rotation are set,
 * its heading gets a random offset of RandomFloat(90°) minus 45°.
 */
using Runers.Utilities;
using Runers.ScreenSystem;
using Microsoft.Xna.Framework;
using FarseerPhysics.Factories;
using FarseerPhysics.SamplesFramework;
using FarseerPhysics.DebugViews;

using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;

using FarseerPhysics.Collision.Shapes;

using FarseerPhysics.Collision;
using FarseerPhysics.Common;
using FarseerPhysics.Dynamics.Joints;
using Runers.Objects.Buffs;

namespace Runers.Objects.Spells
{
    class Trait_Excess_Energy_Bullet : Bullet
    {
        public Trait_Excess_Energy_Bullet(Spell source, float direction_radians, int unique_id_override, SpellCastData cast_data) : base(300, unique_id_override, source, cast_data)
        {
            CreateStandardBody(Category.Cat3);
            SetBodyPosition();
            // The jitter is applied before SetDirectionRotationStandard so both direction and
            // rotation use the offset heading.
            direction_radians = ApplyRandomRotation(direction_radians);
            SetDirectionRotationStandard(direction_radians);
            apply_force_when_finalized = true;
        }

        public float ApplyRandomRotation(float original_float_rads)
        {
            float deviation_degrees = 45;
            deviation_degrees = MathHelper.ToRadians(deviation_degrees);
            // Example: 45° is about 0.785 rad; a RandomFloat result of 1.0 gives 1.0 − 0.785 =
            // +0.215 rad added to the original heading.
            return original_float_rads + Globals.RandomFloat(deviation_degrees * 2) - deviation_degrees;
        }
    }
}
