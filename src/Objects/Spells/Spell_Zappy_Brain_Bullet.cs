/*
 * Makes an instant pink lightning beam: a raycast starts at a position the caller passes in, runs
 * along the set direction for a length given by component 0, any fixture it meets is handled as a
 * hit, and the beam is drawn once before the bullet removes itself. The bullet never moves and
 * ignores Update.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using FarseerPhysics.Factories;
using Runers.ScreenSystem;
using FarseerPhysics.Dynamics;
using UberLibrary;
using ProjectMercury;
using ProjectMercury.Emitters;
using FarseerPhysics.SamplesFramework;
using Microsoft.Xna.Framework.Graphics;
using Runers.Utilities;
using FarseerPhysics.Dynamics.Joints;

namespace Runers.Objects.Spells
{
    class Spell_Zappy_Brain_Bullet : Bullet
    {
        private Fixture target_fixture;
        private Vector2 target_point;
        Vector2 rayOrigin = Vector2.Zero;
        Vector2 rayDestination = Vector2.Zero;

        public Spell_Zappy_Brain_Bullet(Spell source, float direction_radians, Vector2 position, int unique_id_override, SpellCastData cast_data)
            : base(141, unique_id_override, source, cast_data)
        {
            SetDirectionRotationStandard(direction_radians);
            // Takes its origin from the position argument, not from the owner, so it can be fired
            // from any point.
            rayOrigin = position;
        }

        public override void FinalizeSetup()
        {
            // With direction (0, 1) and a component of 8, the ray runs from the origin to origin +
            // (0, 8).
            rayDestination = rayOrigin + Vector2.Multiply(direction, GetComponent(spell_source, 0));
            uber_Misc.RayCast(rayOrigin, rayDestination, RayCollisionCheck, ref target_fixture, ref target_point,screen_source.World);
            if (target_fixture != null)
            {
                RayCollisionEvent(target_fixture,target_point);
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
        /// The first Draw adds the beam to the screen's object list and then marks the bullet
        /// removed and frees its body, so the beam appears only once.
        /// </summary>
        public override void Draw(RunersTime time)
        {
            if (remove_me == true)
            {
                return;
            }
            LightningDrawer ld = new LightningDrawer(screen_source, true, true);
            ld.AddBeam(rayOrigin, target_point, 5f, 5f, 1, Color.LightPink, 255,20);
            screen_source.objects.Add(ld);
            remove_me = true;
            CleanBody();
        }

        public override void Update(RunersTime time)
        {

        }
    }
}
