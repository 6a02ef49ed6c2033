/*
 * Guardian orb that circles its spell's owner until an enemy comes near. While circling, it is
 * placed on each update on a circle around the owner whose radius grows to about 4 units. Once a
 * targetable entity lies within 4 units, it is pushed toward it once and then flies freely. It
 * dies as expired when its body, the owner or the owner's body is gone.
 */
using System;
using Runers.ScreenSystem;
using Runers.Utilities;
using Microsoft.Xna.Framework;
using UberLibrary;

namespace Runers.Objects.Spells
{
    class Trait_Arcane_Guardian_Spell_Bullet : Bullet
    {
        float current_angle;
        float current_radius;
        bool enemySpotted;
        float seek_range;
        public Trait_Arcane_Guardian_Spell_Bullet(Spell source, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base(343, unique_id_override, source, cast_data)
        {
            CreateStandardBody(FarseerPhysics.Dynamics.Category.Cat3);
            SetBodyPosition();
            SetDirectionRotationStandard(direction_radians);
            current_angle = direction_radians;
            seek_range = 4f;
            handles_room_bounds = false;
        }
        public override bool CollisionEvent(FarseerPhysics.Dynamics.Fixture a, FarseerPhysics.Dynamics.Fixture b, FarseerPhysics.Dynamics.Contacts.Contact c)
        {
            // Wall contacts return false before base handling, so walls neither stop nor deflect
            // the orb.
            if (StandardBulletCollisionWallCheck(b, true))
            {
                return false;
            }
            return base.CollisionEvent(a, b, c);
        }
        public override void Update(RunersTime time)
        {
            base.Update(time);
            // The radius grows by 0.14 per update, reaching 4.06 on the 29th update, and stays
            // there.
            if (current_radius < 4f)
            {
                current_radius += 0.14f;
            }
            if (!enemySpotted && body != null)
            {
                // enemySpotted is set only once, so the search and the push happen at most one
                // time.
                Updatable closestTargetable = screen_source.current_room.TargetUpdatable(body.Position, seek_range, null, false, GetPotentialEntityVictimTypes());
                if (closestTargetable != null && closestTargetable.body != null)
                {
                    enemySpotted = true;
                    Vector2 v2 = uber_Misc.GetVectorToVector(body.Position, closestTargetable.body.Position);
                    ApplyForce(v2, base_bullet_speed);
                }                

            }
            if (body != null && spell_source.owner != null && spell_source.owner.body != null)
            {
                // The angle advances 0.06 rad per update, and direction points outward from the
                // owner. At a speed of 0 the orb is not repositioned.
                if (!enemySpotted && current_bullet_speed > 0)
                {
                    current_angle += 0.06f;
                    body.Position = spell_source.owner.body.Position + new Vector2((float)Math.Cos(current_angle) * current_radius, (float)Math.Sin(current_angle) * current_radius);
                    direction = uber_Misc.GetVectorToVector(spell_source.owner.body.Position, body.Position);
                }
            }
            else
            {
                Die(true);
            }
        }
    }
}
