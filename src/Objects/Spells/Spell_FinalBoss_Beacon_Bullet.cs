/*
 * Fires an instant beam from a beacon position. FinalizeSetup casts a ray along the bullet's
 * direction and reports the first hit through RayCollisionEvent. The first Draw after that adds
 * one LightningDrawer beam from the beacon to the hit point, then removes the bullet and its body.
 * Die and Update are overridden to do nothing.
 */
using Microsoft.Xna.Framework;
using Runers.ScreenSystem;
using Microsoft.Xna.Framework.Graphics;
using Krypton.Lights;
using Runers.Utilities;
using UberLibrary;

using FarseerPhysics.Dynamics;
using FarseerPhysics.Factories;
using FarseerPhysics.Common;

namespace Runers.Objects.Spells
{
    class Spell_FinalBoss_Beacon_Bullet : Bullet
    {
        private Vector2 rayOrigin = Vector2.Zero, rayDestination = Vector2.Zero;

        //The collision bodies
        Fixture target_fixture;
        /// <summary>
        /// Hit point that the ray cast writes, used as the beam's end in Draw.
        /// </summary>
        Vector2 target_point;

        public Spell_FinalBoss_Beacon_Bullet(Spell source, float direction_radians, int unique_id_override, Vector2 beaconPosition, SpellCastData cast_data)
            : base(371, unique_id_override, source, cast_data)
        {
            SetDirectionRotationStandard(direction_radians);
            rayOrigin = beaconPosition;
        }

        public override void FinalizeSetup()
        {
            // The ray's length is component 0 of the source spell: origin (5, 5), direction (1, 0)
            // and a component of 30 give a destination of (35, 5).
            rayDestination = rayOrigin + Vector2.Multiply(direction, GetComponent(spell_source, 0));

            uber_Misc.RayCast(rayOrigin, rayDestination, new uber_Misc.RayCompareCallback(RayCollisionCheck), ref target_fixture,
                ref target_point,
                screen_source.World);

            // The hit is handled before base.FinalizeSetup runs.
            if (target_fixture != null)
            {
                RayCollisionEvent(target_fixture, target_point);
            }

            base.FinalizeSetup();
        }

        public override void Die(bool expired)
        {
            //OVERRIDING TO STOP SMOKE UPON DIE
        }

        public override void Draw(RunersTime time)
        {
            base.Draw(time);
            // The beam is handed to a separate LightningDrawer object and the bullet removes
            // itself at once, so this body only ever draws once.
            if (remove_me)
                return;
            LightningDrawer drawer = new LightningDrawer(screen_source, true, true);
            drawer.AddBeam(rayOrigin, target_point, 5, 5, 1, Color.White, 255, 20);
            screen_source.objects.Add(drawer);

            remove_me = true;
            CleanBody();
        }

        /// <summary>
        /// Left empty, so no base bullet update runs between construction and the first Draw.
        /// </summary>
        public override void Update(RunersTime time)
        {

        }

        
    }
}
