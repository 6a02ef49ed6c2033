/*
 * Defines a bullet for a spell whose Cat3 physics body is placed and aimed at construction, with
 * its force applied once finalized, and whose damage grows with the current level.
 */
using Microsoft.Xna.Framework;
using FarseerPhysics.Factories;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Dynamics;
using Runers.ScreenSystem;
using Runers.Utilities;
using Krypton;
using Krypton.Lights;

namespace Runers.Objects.Spells
{
    class Spell_Paladin_Bullet : Bullet
    {
        public Spell_Paladin_Bullet(Spell source, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base(0, unique_id_override, source, cast_data)
        {
            CreateStandardBody(Category.Cat3);
            SetBodyPosition();
            SetDirectionRotationStandard(direction_radians);
            apply_force_when_finalized = true;
        }

        public override float GetCurrentBulletDamage()
        {
            // Damage starts at 1.0 and adds 0.5 per level, so level 0 gives 1.0 and level 4 gives
            // 3.0.
            return 1.0f + (Globals.current_level * 0.5f);
        }

    }// end class
}// end namespace
