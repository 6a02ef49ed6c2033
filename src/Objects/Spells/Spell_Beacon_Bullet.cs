/*
 * A bullet that is not moved by physics. In FinalizeSetup it casts a ray from the beacon position
 * along its direction for the beacon_range component. If the ray hits a fixture, it passes the hit
 * to RayCollisionEvent. On its first Draw it adds a lightning beam from the origin to the hit
 * point, then marks itself removed. Die and Update are empty, so removal happens only in Draw.
 */
using FarseerPhysics.Dynamics;
using Microsoft.Xna.Framework;
using Runers.Utilities;

namespace Runers.Objects.Spells
{
    class Spell_Beacon_Bullet : Bullet
    {
        /* 
        * 0 = beacon_range
        */

        //Find which fixture(wall) is colliding with the beacon.
        Fixture target_fixture;
        Vector2 target_point;
        Vector2 rayOrigin = Vector2.Zero;
        Vector2 rayDestination = Vector2.Zero;
        public Spell_Beacon_Bullet(Spell source, float direction_radians, int unique_id_override, Vector2 beaconPosition, SpellCastData cast_data)
            : base((int)Utilities.Enums.MasterBulletList.BeaconBullet, unique_id_override, source, cast_data)
        {
            SetDirectionRotationStandard(direction_radians);
            rayOrigin = beaconPosition;
        }

        public override void FinalizeSetup()
        {
            // The ray's end point is origin + direction × component 0. For example, a unit
            // direction of (1,0) with a range of 10 from (2,3) ends at (12,3).
            rayDestination = rayOrigin + Vector2.Multiply(direction, GetComponent(spell_source, 0));
            UberLibrary.uber_Misc.RayCast(rayOrigin, rayDestination, RayCollisionCheck, ref target_fixture, ref target_point, screen_source.World);
            if (target_fixture != null)
            {
                // The hit is handled before base.FinalizeSetup runs.
                RayCollisionEvent(target_fixture, target_point);
            }
            base.FinalizeSetup();
        }

        /// <summary>
        /// Left empty on purpose: removal is done in Draw instead.
        /// </summary>
        public override void Die(bool expired)
        {
        }

        public override void Draw(Utilities.RunersTime time)
        {
            if (remove_me) { return; }
            
            // The beam is a separate screen object, so it stays visible after this bullet removes
            // itself.
            LightningDrawer nlines = new LightningDrawer(screen_source,true,true);
            nlines.AddBeam(rayOrigin, target_point, 5, 5, 1, Color.White, 255, 20);
            screen_source.objects.Add(nlines);
            remove_me = true;
            CleanBody();
        }

        /// <summary>
        /// Empty so that the bullet never moves or runs base update logic.
        /// </summary>
        public override void Update(Utilities.RunersTime time)
        {

        }
    }

}
