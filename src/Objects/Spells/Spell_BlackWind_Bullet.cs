/*
 * Bullet that starts at a given point, ignores room bounds, and hits at most one active victim
 * before dying. Its size is component 2 times the cast's bullet size, and its damage is component
 * 1 times the cast's base damage modifier.
 */
using Runers.Utilities;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using Microsoft.Xna.Framework;

namespace Runers.Objects.Spells
{
    class Spell_BlackWind_Bullet : Bullet
    {
        public Spell_BlackWind_Bullet(Spell source, Vector2 origin, float direction_radians, int unique_id_override, SpellCastData cast_data)
            :base(223, unique_id_override, source, cast_data)
        {
            CreateStandardBody(Category.Cat11);

            body.Position = origin;
            SetDirectionRotationStandard(direction_radians);
            apply_force_when_finalized = true;
            handles_room_bounds = false;
        }

        public override float GetCurrentBulletSize()
        {
            return GetComponent(spell_source, 2) * spell_cast_data.bullet_size;
        }

        public override float GetCurrentBulletDamage()
        {
            return GetComponent(spell_source, 1) * spell_cast_data.base_damage_modifier;
        }

        public override bool CollisionEvent(Fixture a, Fixture b, Contact c)
        {
            // Inactive victims are passed through, and the collision result is false in every
            // case.
            if (StandardBulletCollisionVictimCheck(b))
            {
                Updatable victim = (b.Body.UserData as Updatable);
                if (victim.active == Enums.ActiveState.Active)
                {
                    victim.OnHit(this);
                    Die(false);
                }
            }

            return false;
        }
    }
}
