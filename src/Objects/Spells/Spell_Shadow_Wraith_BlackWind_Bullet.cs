/*
 * Defines the BlackWind bullet, bullet slot 285, a Cat11 body placed at a given origin and
 * heading. It hurts any active victim it touches and then dies. Its collision handler always
 * returns false, so Farseer never applies a contact response to it.
 */
using UberLibrary;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Dynamics;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using Runers.ScreenSystem;
using Runers.Objects.Buffs;
using Runers.Utilities;

namespace Runers.Objects.Spells
{
    class Spell_Shadow_Wraith_BlackWind_Bullet: Bullet
    {
        public Spell_Shadow_Wraith_BlackWind_Bullet(Spell source, Vector2 origin, float direction_radians,int unique_id_override, SpellCastData cast_data)
            :base(285, unique_id_override, source, cast_data)
        {
            //Create physical object
            CreateStandardBody(Category.Cat11);

            body.Position = origin;

            SetDirectionRotationStandard(direction_radians);

            // The force along the set direction is applied at FinalizeSetup, so the caller has to
            // finalize this bullet.
            apply_force_when_finalized = true;

            // Room bounds are not handled by this bullet.
            handles_room_bounds = false;

        }

        public override bool CollisionEvent(Fixture a, Fixture b, Contact c)
        {
            //--Collision code begin--
            //Collision against victims
            if (StandardBulletCollisionVictimCheck(b))
            {
                // Hits only a victim whose active state is Active, and the bullet dies only on
                // such a hit.
                Updatable u = (b.Body.UserData as Updatable);
                if (u.active == Utilities.Enums.ActiveState.Active)
                {
                    u.OnHit(this);

                    Die(false);
                }

            }
            //--Collision code end--
            return false;
        }
    }
}
