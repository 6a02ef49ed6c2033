/*
 * A one-shot piercing beam fired from the owner's body in a fixed direction. RayCast first draws
 * the path from the owner out to bullet_data.range. Each hit is passed to RayCollisionEvent and
 * the next cast starts from the hit point. The beam stops when nothing is hit or a Cat1, All or
 * Cat7 fixture is reached. While buffered, Draw shows a faint preview line to full range. Once
 * RayCast clears buffered, Update draws the beam and a light to the last hit point, then marks the
 * bullet for removal and cleans its body.
 */
using System.Collections.Generic;
using Runers.Utilities;
using Runers.Framework;
using Runers.ScreenSystem;
using static Runers.Utilities.Enums;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Factories;
using Krypton;
using Krypton.Lights;
using UberLibrary;

namespace Runers.Objects.Spells
{
    internal class Spell_AirBoss1_Powerbolt_Bullet : Bullet
    {
        #region Variables
        /// <summary>
        /// Ray segment for the current cast; rayOrigin moves forward to each hit point.
        /// </summary>
        private Vector2 rayOrigin = Vector2.Zero;
        private Vector2 rayDestination = Vector2.Zero;

        private Fixture target_fixture;
        /// <summary>
        /// The last point the ray hit; Update ends the visible beam here.
        /// </summary>
        private Vector2 target_point;
        #endregion

        #region Initialization
        public Spell_AirBoss1_Powerbolt_Bullet(Spell source, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base(339, unique_id_override, source, cast_data)
        {
            SetDirectionRotationStandard(direction_radians);
        }
        #endregion

        #region Logic
        public override void RayCast(RunersTime time, object data)
        {
            if (spell_source.owner != null && spell_source.owner.body != null)
            {
                rayOrigin = spell_source.owner.body.Position;
                // Destination is origin plus direction scaled by range: direction (1, 0) with
                // range 10 from (2, 3) gives (12, 3).
                rayDestination = rayOrigin + Vector2.Multiply(direction, bullet_data.range);
                screen_source.PlaySEMSoundEffect(rayOrigin, spell_source.s_fire, spell_source.s_fire_volume);

                do
                {
                    uber_Misc.RayCast(rayOrigin, rayDestination, RayCollisionCheck, ref target_fixture, ref target_point, screen_source.World);

                    if (target_fixture != null)
                    {
                        RayCollisionEvent(target_fixture, target_point);
                        // Restarting at the hit point works because RayCollisionCheck skips
                        // targets whose recently_hit_by already lists this bullet's id.
                        rayOrigin = target_point;
                    }

                } while (target_fixture != null && target_fixture.CollisionCategories != Category.Cat1 && target_fixture.CollisionCategories != Category.All && target_fixture.CollisionCategories != Category.Cat7);
            }
            // Cleared even when the owner is gone, so Update still reaches its removal path.
            buffered = false;
        }

        /// <summary>
        /// Accepts an active Hittable that passes the standard victim check and is not already
        /// listed as hit by this bullet. Also accepts non-hittable Cat7, Cat1 or All fixtures,
        /// which end the pierce loop in RayCast. Everything else is ignored by the ray.
        /// </summary>
        public override bool RayCollisionCheck(Fixture b)
        {
            if (b != null)
            {
                if (b.Body.UserData is Hittable && StandardBulletCollisionVictimCheck(b))
                {
                    if (b.Body == null || b.Body.UserData == null || !(b.Body.UserData is Updatable))
                    {
                        return false;
                    }
                    else if ((b.Body.UserData as Updatable).active != ActiveState.Active)
                    {
                        return false;
                    }

                    else if (b.Body.UserData is Destructible)
                    {
                        // This branch is part of the else-if chain, so the Destructible hit list
                        // is checked only after the Updatable and active tests pass.
                        if ((b.Body.UserData as Destructible).recently_hit_by.Count > 0)
                        {
                            List<int> hby = (b.Body.UserData as Destructible).recently_hit_by;
                            if (hby.FindIndex(id => id == unique_instance_id) >= 0)
                            {
                                return false;
                            }
                        }
                    }

                    if (b.Body.UserData is Entity)
                    {
                        // The hit-list test applies only to a Cat2 or Cat4 target whose category
                        // differs from shooter_category, such as a Cat2 target hit by a Cat4
                        // shooter.
                        if ((b.Body.CollisionCategories == Category.Cat2 && shooter_category != Category.Cat2) ||
                            (b.Body.CollisionCategories == Category.Cat4 && shooter_category != Category.Cat4))
                        {
                            if ((b.Body.UserData as Entity).recently_hit_by != null && (b.Body.UserData as Entity).recently_hit_by.Count > 0)
                            {
                                List<int> hby = (b.Body.UserData as Entity).recently_hit_by;
                                if (hby.FindIndex(id => id == unique_instance_id) >= 0)
                                {
                                    return false;
                                }
                            }
                        }
                    }

                    return true;
                }

                if (FixtureInCategories(b, new Category[] {Category.Cat7, Category.Cat1, Category.All }))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Empty, so any Die call does nothing; the bullet is removed through Update instead.
        /// </summary>
        public override void Die(bool expired) { }

        #endregion

        #region Drawing
        public override void Draw(RunersTime time)
        {
            base.Draw(time);

            // The preview runs from the owner's current position to full range and ignores
            // obstacles; 64 alpha keeps it faint.
            if (!remove_me && buffered && spell_source.owner != null && spell_source.owner.body != null)
            {
                // Uses its own Begin/End with the camera transform so the line is drawn in world
                // space.
                screen_source.ScreenManager.SpriteBatch.Begin(SpriteSortMode.Deferred, null, null, null, null, null, Resolution.getTransformationMatrix(screen_source.Camera.View));

                LightningDrawer.DrawBufferLineBatch(screen_source, spell_source.owner.body.Position,
                                                                    spell_source.owner.body.Position + Vector2.Multiply(direction, bullet_data.range),
                                                                    Color.Black.ApplyAlpha(64), true);

                screen_source.ScreenManager.SpriteBatch.End();
            }
        }
        #endregion

        #region Time
        public override void Update(RunersTime time)
        {
            // Runs every frame, before the buffered and removal checks.
            BeamUpdate();

            if (!remove_me && !buffered)
            {
                if (spell_source.owner != null && spell_source.owner.body != null)
                {
                    LightningDrawer lightning = new LightningDrawer(screen_source, true, true);
                    // Two identical white beams plus a thinner yellow one, all from the owner to
                    // target_point.
                    lightning.AddBeam(spell_source.owner.body.Position, target_point, 10, 7, 3, Color.White, 255, 20);
                    lightning.AddBeam(spell_source.owner.body.Position, target_point, 10, 7, 3, Color.White, 255, 20);
                    lightning.AddBeam(spell_source.owner.body.Position, target_point, 2, 2, 3, Color.Yellow, 255, 20);

                    screen_source.objects.Add(lightning);
                    // The jagged edge points are given to LoadLight, so the light follows the
                    // drawn bolt's path.
                    List<Vector2> jagged = LightningDrawer.BuildJaggedEdge(spell_source.owner.body.Position, target_point, 5, 1);

                    LoadLight(screen_source, screen_source.mLightTexture, 15, Color.White, 5, 1, ShadowType.Illuminated, true, jagged);
                }

                // Set after one frame of drawing, and also when the owner is gone, so the beam
                // exists for a single update.
                remove_me = true;
                CleanBody();
            }
        }
        #endregion
    }
}
