/*
 * An instant piercing bolt traced by repeated ray casts instead of a moving body. FinalizeSetup
 * plays the fire sound and casts from rayOrigin toward rayDestination. At each hit it applies
 * RayCollisionEvent and restarts the cast from that hit point, stopping when nothing is hit or the
 * hit fixture is in Cat1, Cat7 or All. RayCollisionCheck decides which fixtures a cast may stop
 * on. Draw then shows the beam once and removes the bullet.
 */
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using FarseerPhysics.Dynamics;
using Runers.Utilities;
using static Runers.Utilities.Enums;
using UberLibrary;

namespace Runers.Objects.Spells
{
    class Spell_Ancient_Laboratory_Powerbolt_Bullet : Bullet
    {
        /// <summary>
        /// Filled by each ray cast through its ref parameters; target_point becomes the next cast's
        /// origin.
        /// </summary>
        Fixture target_fixture;
        Vector2 target_point;

        /// <summary>
        /// real_origin keeps the firing point for drawing, because rayOrigin is moved forward to
        /// each hit point.
        /// </summary>
        Vector2 real_origin = Vector2.Zero;
        Vector2 rayOrigin = Vector2.Zero;
        Vector2 rayDestination = Vector2.Zero;

        public Spell_Ancient_Laboratory_Powerbolt_Bullet(Spell source, Vector2 origin, Vector2 destination, int unique_id_override, SpellCastData cast_data)
            : base((int)Utilities.Enums.MasterBulletList.AncientLaboratoryPowerboltBullet, unique_id_override, source, cast_data)
        {
            real_origin = origin;
            this.rayOrigin = origin;
            this.rayDestination = destination;
            // Faces the bullet along the origin-to-destination line.
            this.SetDirectionRotationStandard(uber_Misc.GetRadiansBetweenPoints(origin, destination));
        }

        public override void FinalizeSetup()
        {
            screen_source.PlaySEMSoundEffect(rayOrigin, spell_source.s_fire, spell_source.s_fire_volume, 1);

            do
            {
                // Each pass casts the remaining segment; a hit triggers RayCollisionEvent, and the
                // next pass starts at that hit point, so one bolt can strike several victims in a
                // row.
                uber_Misc.RayCast(rayOrigin, rayDestination, RayCollisionCheck, ref target_fixture, ref target_point, screen_source.World);

                if (target_fixture != null)
                {
                    RayCollisionEvent(target_fixture, target_point);
                    rayOrigin = target_point;
                }
            } while (target_fixture != null && target_fixture.CollisionCategories != Category.Cat1 && target_fixture.CollisionCategories != Category.All && target_fixture.CollisionCategories != Category.Cat7);
        }

        /// <summary>
        /// Returns true for fixtures a cast may stop on: active victims not already hit by this
        /// bullet, and fixtures in Cat7, Cat1 or All.
        /// </summary>
        public override bool RayCollisionCheck(Fixture b)
        {
            if (StandardBulletCollisionVictimCheck(b) == true)
            {
                // Inactive victims are passed through.
                if ((b.Body.UserData as Updatable).active != ActiveState.Active)
                    return false;

                // A destructible whose recently_hit_by list already holds this bullet's
                // unique_instance_id is skipped, so one bolt does not stop on it again.
                if (b.Body.CollisionCategories == Category.Cat9) //Destructibles
                {
                    if ((b.Body.UserData as Destructible).recently_hit_by.Count > 0)
                    {
                        if ((b.Body.UserData as Destructible).recently_hit_by.FindIndex(id => id == this.unique_instance_id) >= 0)
                            return false;
                    }
                }
                // && binds tighter than ||, so this reads as (Cat2 victim and shooter not Cat2) or
                // (Cat4 victim and shooter not Cat4); only entities in a different category from
                // the shooter get the repeat-hit check.
                if (b.Body.CollisionCategories == Category.Cat2 && shooter_category != Category.Cat2 ||
                    b.Body.CollisionCategories == Category.Cat4 && shooter_category != Category.Cat4)
                {
                    if ((b.Body.UserData as Entity).recently_hit_by.Count > 0)
                    {
                        if ((b.Body.UserData as Entity).recently_hit_by.FindIndex(id => id == this.unique_instance_id) >= 0)
                            return false;
                    }
                }
                return true;
            }
            // These categories also end the do-while loop in FinalizeSetup, so the bolt stops at
            // them.
            if (FixtureInCategories(b, Category.Cat7, Category.Cat1, Category.All) == true)
            { //We hit non-enemy (walls)
                return true;
            }
            return false;

        }

        /// <summary>
        /// Does nothing; removal happens in Draw instead.
        /// </summary>
        public override void Die(bool expired)
        {

        }

        public override void Draw(RunersTime time)
        {
            // remove_me is set at the end of the first Draw, so the beam is produced only once.
            if (this.remove_me == true)
                return;

            // Eight beams between the same endpoints, with different colors and parameters, are
            // layered in one drawer; they run from real_origin to rayDestination regardless of the
            // point where the casts stopped.
            LightningDrawer lightning = new LightningDrawer(this.screen_source, true, true);
            lightning.AddBeam(real_origin, rayDestination, 10, 3, 1, Color.White, 255, 20);
            lightning.AddBeam(real_origin, rayDestination, 10, 3, 1, Color.White, 255, 20); //Background.
            lightning.AddBeam(real_origin, rayDestination, 4, 2, 1, Color.Yellow, 255, 20);
            lightning.AddBeam(real_origin, rayDestination, 10, 3, 1, Color.SandyBrown, 255, 20);
            lightning.AddBeam(real_origin, rayDestination, 10, 3, 1, Color.WhiteSmoke, 255, 20);
            lightning.AddBeam(real_origin, rayDestination, 4, 2, 2, Color.Wheat, 255, 20);
            lightning.AddBeam(real_origin, rayDestination, 10, 3, 1, Color.Tomato, 255, 20);
            lightning.AddBeam(real_origin, rayDestination, 10, 3, 1, Color.SkyBlue, 255, 20);      

            screen_source.objects.Add(lightning);
            // The bullet then removes itself and releases its body, since FinalizeSetup has
            // already applied all of its hits.
            this.remove_me = true;
            this.CleanBody();
        }
    }
}
