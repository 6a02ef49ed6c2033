/*
 * A bullet that follows a precomputed curved path and expires when the path ends. The caller sets
 * target, bullet_index and left_side before calling FinalizeSetup. FinalizeSetup then lays out 22
 * path points, bending to one side and back, stretched along the owner-to-target distance, before
 * the base finalization runs. Speed and damage come from components 0 and 1, and Update aligns the
 * spell's trail emitter with the bullet each frame.
 */
using Microsoft.Xna.Framework;
using ProjectMercury.Emitters;
using Runers.Utilities;

namespace Runers.Objects.Spells
{
    class Spell_Fractals_Bullet : Bullet
    {
        /// <summary>
        /// These three fields are read only in FinalizeSetup, so they must be set before it is
        /// called. The target is a world position used only for its distance from the owner.
        /// </summary>
        public Vector2 target;
        public int bullet_index;
        public bool left_side = true;

        public Spell_Fractals_Bullet(Spell spell_source, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base(188, unique_id_override, spell_source, cast_data)
        {
            // The constructor creates the body, places it and sets its direction. The curved path
            // is deferred to FinalizeSetup.
            CreateStandardBody(FarseerPhysics.Dynamics.Category.Cat3);
            SetBodyPosition();
            SetDirectionRotationStandard(direction_radians);
            custom_finalize_path_points = true;
            expires_after_path = true;
        }

        public override void FinalizeSetup()
        {
            float target_distance = Vector2.Distance(spell_source.owner.body.Position, target);
            float y_change_per_frame;
            float x_change_per_frame;
            float x_change_change_per_frame;
            // The first sideways step grows with the index. Index 0 gives 0.2 and index 4 gives
            // 1.0, and the sign is negative when left_side is true.
            x_change_per_frame = -1 * (left_side ? 1 : -1) * ((bullet_index + 1) / 5f);

            y_change_per_frame = -.2f;

            // Each point reduces the step by a tenth of its starting value, so it reaches 0 after
            // 10 points and then reverses. After all 21 steps the sideways offset is back to
            // exactly 0, peaking at 5.5 times the first step.
            x_change_change_per_frame = x_change_per_frame / 10f;
            
            // Lerp is unclamped. A distance of 0 gives 0.25, a distance of 15 gives 3.5, and a
            // distance of 30 gives 6.75.
            float difference_scale = MathHelper.Lerp(.25f, 3.5f, target_distance / 15f);

            float temp_x = 0;
            float temp_y = 0;

            // At a distance of 15 each step is -0.7, so after 21 steps the path has advanced
            // -14.7, close to the target distance.
            y_change_per_frame *= difference_scale;

            for (int j = 0; j <= 21; j++)
            {
                AddPathPoint(temp_x, temp_y, 1f + (bullet_index / 15f));

                temp_x += x_change_per_frame;
                x_change_per_frame -= x_change_change_per_frame;

                temp_y += y_change_per_frame;
            }

            // The path points must exist before the base FinalizeSetup runs, because
            // custom_finalize_path_points is set.
            base.FinalizeSetup();
        }

        public override float GetCurrentBulletSpeed() //at the cast.
        {
            // The speed is component 0 times the cast's bullet_speed.
            return GetComponent(spell_source, 0) * spell_cast_data.bullet_speed;
        }
        public override float GetCurrentBulletDamage() //at the cast.
        {
            // The damage is component 1 times the cast's base damage modifier.
            return GetComponent(spell_source, 1) * spell_cast_data.base_damage_modifier;
        }

        public override void Update(RunersTime time)
        {
            // Every bullet of this spell writes to the same trail emitter, so the release rotation
            // follows whichever bullet updated most recently.
            screen_source.GetPEMEmitter(spell_source.particle_trail)[0].ReleaseRotation.Value = body.Rotation;
            base.Update(time);
        }
    }
}
