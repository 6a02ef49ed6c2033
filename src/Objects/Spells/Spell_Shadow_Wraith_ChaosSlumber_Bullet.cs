/*
 * A bullet that builds a standard body in collision category 3, places it, turns it toward the
 * given direction, and marks its launch force to be applied when setup is finalized.
 */
using FarseerPhysics.Dynamics;
using Microsoft.Xna.Framework;
using Runers.ScreenSystem;
using Runers.Objects.Buffs;
using Runers.Utilities;

namespace Runers.Objects.Spells
{
    class Spell_Shadow_Wraith_ChaosSlumber_Bullet : Bullet
    {
        public Spell_Shadow_Wraith_ChaosSlumber_Bullet(Spell source,
                                             float direction_radians,
                                             int unique_id_override,
                                             SpellCastData cast_data)
            : base((int)Utilities.Enums.MasterBulletList.ShadowWraithChaosSlumberBullet, unique_id_override, source, cast_data)
        {
            CreateStandardBody(Category.Cat3);
            SetBodyPosition();
            SetDirectionRotationStandard(direction_radians);
            // Sets the flag that asks for the launch force at finalize time.
            apply_force_when_finalized = true;
        }
    }
}
