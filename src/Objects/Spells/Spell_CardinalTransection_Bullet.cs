/*
 * Defines the cardinal transection bullet, a standard physics projectile. It spawns at a given
 * position, faces the given angle and plays the spell's fire sound; its damage is component 1
 * scaled by the cast's damage modifier.
 */
#region Using Statements
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Factories;

using Runers.Utilities;
using Runers.ScreenSystem;
using UberLibrary;

#endregion

namespace Runers.Objects.Spells
{
    class Spell_CardinalTransection_Bullet : Bullet
    {
        public Spell_CardinalTransection_Bullet(Spell spell_source, float direction_radians, Vector2 position, int unique_id_override, SpellCastData cast_data)
            : base((int)Utilities.Enums.MasterBulletList.CardinalTransectionBullet, unique_id_override, spell_source, cast_data)
        {
            CreateStandardBody(Category.Cat3);
            SetBodyPosition();

            // Overrides the position that SetBodyPosition chose, so the caller's position wins.
            body.Position = position;

            SetDirectionRotationStandard(direction_radians);
            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);

            // Flags the launch force to be applied at finalization rather than in the constructor.
            apply_force_when_finalized = true;
        }

        public override float GetCurrentBulletDamage()
        {
            return GetComponent(spell_source, 1) * spell_cast_data.base_damage_modifier;
        }
    }
}
