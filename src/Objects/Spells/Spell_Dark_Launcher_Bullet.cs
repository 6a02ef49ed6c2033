/*
 * Defines a beam-like bullet that has no body of its own and is anchored to its caster. Every 0.1
 * s Update calls RayCast, which casts a ray from the owner's body along the bullet's direction for
 * the bullet's range. RayCast passes the first hit to RayCollisionEvent and kills the bullet when
 * the hit fixture is in neither Cat1 nor Cat7. Each cast then spawns a gray lightning beam from
 * the ray origin to the hit point.
 */
#region Using Statements
using System;

using FarseerPhysics.Factories;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Dynamics.Joints;
using FarseerPhysics.Collision.Shapes;
using FarseerPhysics.Common;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Audio;

using Krypton;
using Krypton.Lights;

using UberLibrary;

using ProjectMercury;
using ProjectMercury.Emitters;
using ProjectMercury.Modifiers;
using ProjectMercury.Renderers;

using Runers.ScreenSystem;
using Runers.Framework;
using Runers.Utilities;
using Runers.Objects.Spells;
using Runers.Objects.Buffs;
#endregion

namespace Runers.Objects.Spells
{
    class Spell_Dark_Launcher_Bullet : Bullet
    {
        /// <summary>
        /// Ray endpoints are recomputed on each cast, so the beam follows the owner as it moves.
        /// </summary>
        Vector2 rayOrigin = Vector2.Zero;
        Vector2 rayDestination = Vector2.Zero;

        /// <summary>
        /// Filled by reference by uber_Misc.RayCast with the fixture and point the ray reports.
        /// </summary>
        Fixture target_fixture;
        Vector2 target_point;
        /// <summary>
        /// Cached from bullet_data once, at construction.
        /// </summary>
        float range;

        TimeSpan last_ray_time = TimeSpan.Zero;

        /// <summary>
        /// Bullet type 358; the caller's duration overrides the default.
        /// </summary>
        public Spell_Dark_Launcher_Bullet(Spell source, float direction_radians, int unique_id_override, float duration, SpellCastData cast_data)
            : base(358, unique_id_override, source, cast_data)
        {
            SetDirectionRotationStandard(direction_radians);
            range = bullet_data.range;
            this.duration = duration;
        }

        public void RayCast()
        {
            // Without an owner body no ray is cast, and rayOrigin keeps its last value for the
            // beam drawn afterwards.
            if (spell_source.owner != null && spell_source.owner.body != null)
            {
                rayOrigin = spell_source.owner.body.Position;
                rayDestination = rayOrigin + Vector2.Multiply(direction, range);

                uber_Misc.RayCast(rayOrigin, rayDestination, RayCollisionCheck, ref target_fixture, ref target_point, screen_source.World);

                if (target_fixture != null)
                {
                    RayCollisionEvent(target_fixture, target_point);
                    // Fixtures in Cat1 or Cat7 receive the hit event and let the beam continue;
                    // anything else ends the bullet as expired.
                    if (!FixtureInCategories(target_fixture, Category.Cat1, Category.Cat7))
                    {
                        Die(true);
                        return;
                    }
                }
            }
        }

        public override void Update(RunersTime time)
        {
            base.Update(time);

            if (remove_me)
                return;

            // Casting and beam drawing run at most once per 0.1 s of game time.
            if (uber_Misc.has_time_expired(.1f, last_ray_time, time))
            {
                last_ray_time = time.gameTime;
                RayCast();
                // The beam is added as a separate screen object, so it outlives this tick.
                LightningDrawer ld = new LightningDrawer(screen_source, true, true);
                ld.AddBeam(rayOrigin, target_point, 12f, 1f, 1, Color.Gray, 200, 10);
                screen_source.objects.Add(ld);
            }
        }
    }
}
