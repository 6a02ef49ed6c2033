/*
 * An instant beam bullet fired from its caster's body. While buffered, Draw shows a faint line
 * from the caster along the aim direction. RayCast then traces a ray of fixed length from the
 * caster, passes any hit fixture to RayCollisionEvent and clears buffered. The next Update sees
 * buffered cleared, spawns a lightning beam and a matching light from the ray origin to the hit or
 * end point, and removes the bullet. rayOrigin and target_point carry the cast's result from
 * RayCast to Update.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System.Collections.Generic;
using FarseerPhysics.Dynamics;
using Runers.ScreenSystem;
using FarseerPhysics.Factories;
using Runers.Framework;
using UberLibrary;
using Krypton;
using Krypton.Lights;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Dynamics.Joints;
using Runers.Objects.Buffs;
using Runers.Utilities;

namespace Runers.Objects.Spells
{
    class Spell_AirBoss2_Spark_Bullet : Bullet
    {
        /// <summary>
        /// Filled by reference by the ray cast; null after the cast means no hit, and the collision
        /// event is skipped.
        /// </summary>
        Fixture target_fixture;
        Vector2 target_point;
        float range;

        /// <summary>
        /// Kept as fields so that Update, which runs after RayCast, draws the beam from the same
        /// origin the ray used.
        /// </summary>
        Vector2 rayOrigin = Vector2.Zero;
        Vector2 rayDestination = Vector2.Zero;

        public Spell_AirBoss2_Spark_Bullet(Spell source, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base(346, unique_id_override, source, cast_data)
        {
            SetDirectionRotationStandard(direction_radians);
            // Beam length in simulation units; for example, a caster at (10, 2) aiming along (1,
            // 0) gives a ray ending at (14, 2).
            this.range = 4f;
        }

        public override void RayCast(RunersTime time, object data)
        {
            if (this.spell_source.owner != null && this.spell_source.owner.body != null)
            {
                rayOrigin = this.spell_source.owner.body.Position;
                screen_source.PlaySEMSoundEffect(rayOrigin, this.spell_source.s_fire, this.spell_source.s_fire_volume);
                rayDestination = rayOrigin + Vector2.Multiply(direction, this.range);
                uber_Misc.RayCast(rayOrigin, rayDestination, RayCollisionCheck, ref target_fixture, ref target_point, screen_source.World);
                if (target_fixture != null)
                {
                    RayCollisionEvent(target_fixture, target_point);
                }
            }

            // Cleared whether or not the cast ran, which ends the preview line in Draw and lets
            // the next Update finish the bullet.
            this.buffered = false;
        }

        /// <summary>
        /// Does not call the base, so base death handling is skipped; the bullet ends through
        /// remove_me and CleanBody in Update instead.
        /// </summary>
        public override void Die(bool expired)
        {
            
        }

        public override void Draw(RunersTime time)
        {
            base.Draw(time);
            // The preview is drawn from the caster's current position every frame, so it follows
            // the caster until the ray is cast.
            if (!remove_me && buffered && this.spell_source.owner != null && this.spell_source.owner.body != null)
            {
                screen_source.ScreenManager.SpriteBatch.Begin(SpriteSortMode.Deferred, null, null, null, null, null,Resolution.getTransformationMatrix(screen_source.Camera.View));
                LightningDrawer.DrawBufferLineBatch(screen_source, this.spell_source.owner.body.Position, this.spell_source.owner.body.Position + Vector2.Multiply(direction, range), uber_Misc.ApplyAlpha(Color.Black, 64), true);
                screen_source.ScreenManager.SpriteBatch.End();
            }
        }

        public override void Update(RunersTime time)
        {
            BeamUpdate();
            if (!remove_me && !buffered)
            {
                LightningDrawer l = new LightningDrawer(screen_source, true, true);
                // The beam ends at target_point. If nothing was hit, target_point is the ray's
                // end point.
                l.AddBeam(rayOrigin, target_point, 5, 5, 1, Color.White, 255, 20);
                screen_source.objects.Add(l);
                System.Collections.Generic.List<Vector2> points = LightningDrawer.BuildJaggedEdge(rayOrigin, target_point, 5, 1);
                LoadLight(screen_source, screen_source.mLightTexture, 15, Color.White, 5f, 1f, ShadowType.Illuminated, true, points);
                // Removal and body cleanup happen in the same Update that emits the beam, so the
                // beam and light are created once per bullet.
                remove_me = true;
                CleanBody();
            }
        }   
    }
}
