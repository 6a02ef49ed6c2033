/*
 * A Warlock Trials bullet that travels straight along its direction and queues a
 * Spell_Warlock_Trials_Buff for whatever it hits. In its collision handler, a body on the opposing
 * side (Cat4 for a Cat2 shooter, or the reverse) is pushed with force 1500 along the bullet's
 * direction and then hit, with no contact response. A Cat9 body is hit with the response kept. A
 * wall accepted by the standard wall check only ends the bullet. In all three cases the bullet
 * dies, and anything else is ignored.
 */
using Microsoft.Xna.Framework;


using FarseerPhysics;
using FarseerPhysics.Common;
using FarseerPhysics.Collision;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Factories;
using FarseerPhysics.SamplesFramework;

using UberLibrary;
using Runers.Objects.Buffs;
using Runers.Utilities;

namespace Runers.Objects.Spells
{
    class Spell_Warlock_Trials_Bullet : Bullet
    {
        public Spell_Warlock_Trials_Bullet(Spell spell_source, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base(2, unique_id_override, spell_source, cast_data)
        {
            applies_on_hit.Add(new Spell_Warlock_Trials_Buff(this));

            CreateStandardBody(Category.Cat3);
            SetBodyPosition();
            SetDirectionRotationStandard(direction_radians);

            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);

            apply_force_when_finalized = true;
        }
        public override bool CollisionEvent(Fixture a, Fixture b, Contact c)
        {
            // The opponent test pairs the shooter's category with the target's, so bullets pass
            // through their own side.
            if ((shooter_category == Category.Cat2 && b.Body.CollisionCategories == Category.Cat4) ||
                (shooter_category == Category.Cat4 && b.Body.CollisionCategories == Category.Cat2))
            {
                ((Updatable)b.Body.UserData).ApplyForce(direction, 1500);
                ((Updatable)b.Body.UserData).OnHit(this);
                Die(false);
                // Returns false because the target is moved by the explicit force instead of by a
                // contact response.
                return false;
            }
            else if (b.Body.CollisionCategories == Category.Cat9)
            {
                ((Updatable)b.Body.UserData).OnHit(this);
                Die(false);
                // Returns true to keep the contact response for the Cat9 and wall cases.
                return true;
            }
            else if(StandardBulletCollisionWallCheck(b, false))
            {
                Die(false);
                return true;
            }

            // Any other body, including the shooter's own side, is passed through without a
            // response.
            return false;
        }
    }
}
