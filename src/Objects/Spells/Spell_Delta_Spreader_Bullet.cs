/*
 * Bullet that takes its starting position from SetBodyPosition, so the caller passes only a
 * direction. Its damage is spell component 0 times the cast's base damage modifier.
 */
using FarseerPhysics.Dynamics;
using Microsoft.Xna.Framework;
using FarseerPhysics.Factories;
using Runers.ScreenSystem;
using Runers.Objects.Buffs;
using Microsoft.Xna.Framework.Graphics;
using Runers.Utilities;
using FarseerPhysics.SamplesFramework;
using UberLibrary;
using Krypton;
using Krypton.Lights;

namespace Runers.Objects.Spells
{
    class Spell_Delta_Spreader_Bullet : Bullet
    {
        public Spell_Delta_Spreader_Bullet(Spell source, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base(47, unique_id_override, source, cast_data)
        {
            CreateStandardBody(Category.Cat3);
            // Position is set after the body is created and before the direction, because both
            // calls act on body.
            SetBodyPosition();
            SetDirectionRotationStandard(direction_radians);
            this.apply_force_when_finalized = true;
        }

        public override float GetCurrentBulletDamage()
        {
            // For example, a component of 6 with a modifier of 1.5 gives 9.
            return GetComponent(spell_source, 0) * spell_cast_data.base_damage_modifier;
        }
    }
}
