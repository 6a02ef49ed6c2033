/*
 * Makes an instant lightning beam: after the direction is set, a single raycast runs from the
 * owner's position out to a length given by component 0, any fixture it meets is handled as a hit,
 * and the beam is drawn once and then removed. The bullet never moves and does nothing in Update.
 */
using FarseerPhysics.Factories;
using Microsoft.Xna.Framework;
using ProjectMercury.Emitters;
using Runers.ScreenSystem;
using FarseerPhysics.Dynamics;
using UberLibrary;
using Runers.Utilities;

namespace Runers.Objects.Spells
{
    class Spell_Volatile_Storm_Bullet : Bullet
    {
        private Fixture target_fixture;
        private Vector2 target_point;
        Vector2 rayOrigin = Vector2.Zero;
        Vector2 rayDestination = Vector2.Zero;
        /// <summary>
        /// Only the direction and ray origin are set here; the ray itself is cast in FinalizeSetup.
        /// </summary>
        public Spell_Volatile_Storm_Bullet(Spell source, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base(105, unique_id_override, source, cast_data)
        {
            SetDirectionRotationStandard(direction_radians);
            // The origin is the owner's position at construction time.
            rayOrigin = source.owner.body.Position;
        }

        public override void FinalizeSetup()
        {
            // The end point is the origin plus direction times component 0; a direction (1, 0)
            // with a component of 10 reaches origin + (10, 0).
            rayDestination = rayOrigin + Vector2.Multiply(direction, GetComponent(spell_source, 0));
            // RayCollisionCheck filters which fixtures count, and the nearest accepted fixture and
            // its point come back through the ref fields.
            uber_Misc.RayCast(rayOrigin, rayDestination, RayCollisionCheck, ref target_fixture, ref target_point, screen_source.World);
            if (target_fixture != null)
            {
                RayCollisionEvent(target_fixture, target_point);
            }
            base.FinalizeSetup();
        }
        /// <summary>
        /// Left empty, so removal happens only in Draw.
        /// </summary>
        public override void Die(bool expired)
        {

        }

        /// <summary>
        /// The first Draw hands a beam from the origin to target_point to the screen's object list
        /// and then marks this bullet removed, so it is drawn exactly once.
        /// </summary>
        public override void Draw(RunersTime time)
        {
            if (remove_me == true)
            {
                return;
            }
            LightningDrawer ld = new LightningDrawer(screen_source, true, true);
            ld.AddBeam(rayOrigin, target_point, 5f, 5f, 1, Color.DarkSlateBlue, 255,20);
            screen_source.objects.Add(ld);
            remove_me = true;
            CleanBody();
        }

        public override void Update(RunersTime time)
        {

        }
    }
}
