/*
 * Bullet 77 that follows a custom curved path and expires at the end of it. The caller sets
 * target, bullet_index and left_side after construction and before calling FinalizeSetup.
 * FinalizeSetup reads all three to build 22 path points and then hands off to the base finalize.
 * Update turns the trail emitter to the body's rotation on each update.
 */
using FarseerPhysics.Dynamics;
using Runers.Utilities;
using Microsoft.Xna.Framework;

namespace Runers.Objects.Spells
{
    class Spell_Mini_Phoenix_Mid_Fractals_Bullet : Bullet
    {
        public Vector2 target;
        public int bullet_index;
        
        public bool left_side = true;

        public Spell_Mini_Phoenix_Mid_Fractals_Bullet(Spell spell_source, float direction_radians, int unique_id_override, SpellCastData cast_data) : base(77, unique_id_override, spell_source, cast_data)
        {
            CreateStandardBody(Category.Cat3);
            SetBodyPosition();
            SetDirectionRotationStandard(direction_radians);
            custom_finalize_path_points = true;
            expires_after_path = true;
        }

        public override void FinalizeSetup()
        {
            // Distance from owner to target scales the forward step. Lerp doesn't clamp, so a
            // distance of 0 gives 0.25, a distance of 15 gives 3.5 and a distance of 30 gives
            // 6.75.
            float dist = Vector2.Distance(spell_source.owner.body.Position, target);

            float forward_movement = 1f;
            
            float vel_interp = MathHelper.Lerp(0.25f, 3.5f, dist / 15f);

            float within = 0;
            float across = 0;

            forward_movement = -0.2f;

            // Starting side step is c = ±(bullet_index + 1)/5, and it shrinks by c/10 on each
            // point. For index 0 on the left, c is -0.2: within reaches -1.1 at points 10 and 11
            // and returns to exactly 0 at point 21, for any index or side.
            float sidestep_movement = -1 * (left_side ? 1 : -1) * ((float)(bullet_index + 1) / 5f);
            float sidestep_adjustment = (sidestep_movement / 10f);

            forward_movement *= vel_interp;

            for (int i = 0; i <= 21; i++)
            {
                // The third value is 1 + bullet_index/15, for example 1.2 for index 3. The across
                // offset grows linearly as n times the scaled forward step.
                AddPathPoint(within, across, 1 + (float)bullet_index / 15f);
                within += sidestep_movement;
                sidestep_movement -= sidestep_adjustment;
                across += forward_movement;
            }
            base.FinalizeSetup();
        }
        public override void Update(RunersTime time)
        {
            (screen_source.GetPEMEmitter(spell_source.particle_trail))[0].ReleaseRotation.Value = body.Rotation;

            base.Update(time);
        }
    }
}
