/*
 * Instant beam bullet. Its direction is the given angle plus a random offset of up to component 1
 * degrees either way. Each RayCast runs from the owner's current position along that direction for
 * the bullet's range, fires the collision event on a reported fixture and plays the fire sound at
 * the target point. While buffered, Draw shows a preview line; otherwise it hands one
 * LightningDrawer beam to the screen and removes the bullet.
 */
using Microsoft.Xna.Framework;
using FarseerPhysics.Dynamics;
using Runers.Utilities;

namespace Runers.Objects.Spells
{
    class Spell_Double_Lightning_Bullet : Bullet
    {
        private Fixture target_fixture;
        private Vector2 target_point;
        private Vector2 rayOrigin = Vector2.Zero;
        private Vector2 rayDestination = Vector2.Zero;

        public Spell_Double_Lightning_Bullet(Spell source, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base(56, unique_id_override, source, cast_data)
        {
            SetDirectionRotationStandard(ApplyRandomRotation(direction_radians));
            // Seeds rayOrigin so that Draw has a start point for the beam.
            rayOrigin = source.owner.body.Position;
        }

        public float ApplyRandomRotation(float original_float_rads)
        {
            float max_offset_d = GetComponent(spell_source, 1);

            float max_offset_rads = MathHelper.ToRadians(max_offset_d);

            // With 15°, the maximum is 0.2618 rad; doubling the range and then subtracting the
            // maximum centers the offset on the original angle.
            return original_float_rads + (Globals.RandomFloat(max_offset_rads * 2) - max_offset_rads);
        }

        public override void RayCast(RunersTime time, object data)
        {

            if (spell_source.owner != null && spell_source.owner.body != null)
            {
                rayOrigin = spell_source.owner.body.Position;
                rayDestination = rayOrigin + Vector2.Multiply(direction, bullet_data.range);

                UberLibrary.uber_Misc.RayCast(rayOrigin, rayDestination,
                 new UberLibrary.uber_Misc.RayCompareCallback(RayCollisionCheck),
                 ref target_fixture,
                 ref target_point,
                 screen_source.World);

                // The collision event runs only on a hit, while the sound below plays either way.
                if (target_fixture != null)
                    RayCollisionEvent(target_fixture, target_point);

                screen_source.PlaySEMSoundEffect(target_point, spell_source.s_fire, spell_source.s_fire_volume, 1);
            }
        }

        /// <summary>
        /// Left with an empty body, so the base Die behavior never runs for this bullet.
        /// </summary>
        public override void Die(bool expired)
        {

        }

        public override void Draw(RunersTime time)
        {
            if (remove_me)
                return;

            // While buffered, only a preview line is drawn, recomputed each frame from the owner's
            // current position.
            if (buffered)
            {
                if (spell_source.owner != null && spell_source.owner.body != null)
                    LightningDrawer.DrawBufferLine(screen_source, spell_source.owner.body.Position,
                            spell_source.owner.body.Position + Vector2.Multiply(direction, bullet_data.range));
            }
            else
            {
                //draw the thing once, then add it to the screen as a LightningDrawer
                LightningDrawer draw = new LightningDrawer(
                    screen_source,
                    true,
                    true);

                // The beam runs from rayOrigin to target_point, the values left by the last
                // RayCast.
                draw.AddBeam(rayOrigin, target_point, 5, 5, 1, Color.White, 255, 20);
                screen_source.objects.Add(draw);

                // Setting remove_me makes later Draw calls return early, so the beam is handed to
                // the screen only once.
                remove_me = true;
                CleanBody();
            }
        }

        public override void Update(RunersTime time)
        {
            // Replaces the base update entirely with BeamUpdate.
            BeamUpdate();
        }
    }
}
