/*
 * Implements Powerbolt as an instant beam. RayCast traces from the owner along its direction up to
 * the bullet's range. It handles each fixture the check accepts and restarts from that hit point.
 * It stops once nothing is hit or the hit fixture belongs to a Cat1, All or Cat7 category. Draw
 * shows a buffer line while the shot is buffered. Afterwards it draws the bolt to the last hit
 * point once, then flags the bullet for removal and cleans up its body. Die does nothing, so
 * removal goes only through Draw.
 */
using System.Linq;
using FarseerPhysics.Dynamics;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

using Microsoft.Xna.Framework;
using Runers.Utilities;

using UberLibrary;

using Runers.Objects.Spells;
using Runers.Objects.Enemies;

using ProjectMercury;
using ProjectMercury.Emitters;
using ProjectMercury.Modifiers;
using ProjectMercury.Renderers;

namespace Runers.Objects.Spells
{
    class Spell_Powerbolt_Bullet : Bullet
    {
		Fixture target_fixture;
		Vector2 target_point;

        public Spell_Powerbolt_Bullet(Spell source, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base(84, unique_id_override, source, cast_data)
        {
            SetDirectionRotationStandard(direction_radians);
        }

        /// <summary>
        /// Working endpoints for the ray, set again on every RayCast call.
        /// </summary>
        Vector2 rayOrigin = Vector2.Zero;
        Vector2 rayDestination = Vector2.Zero;

        public override void RayCast(RunersTime time, object data)
        {
            if (spell_source.owner != null && spell_source.owner.body != null)
            {
                rayOrigin = spell_source.owner.body.Position;

                // The end point is fixed from the owner's position, so each later segment ends at
                // the same place.
                rayDestination = rayOrigin + Vector2.Multiply(direction, bullet_data.range);

                screen_source.PlaySEMSoundEffect(rayOrigin, spell_source.s_fire, spell_source.s_fire_volume, 0);

                do
                {
                    uber_Misc.RayCast(rayOrigin, rayDestination, RayCollisionCheck, ref target_fixture, ref target_point, screen_source.World);

                    if (target_fixture != null)
                    {
                        RayCollisionEvent(target_fixture, target_point);

                        rayOrigin = target_point;
                    }
                } while (target_fixture != null && (target_fixture.CollisionCategories != Category.Cat1 && target_fixture.CollisionCategories != Category.All && target_fixture.CollisionCategories != Category.Cat7));
            }
        }

        public override float GetCurrentBulletDamage()
        {
            return GetComponent(spell_source, 0) * spell_cast_data.base_damage_modifier;
        }

        public override bool RayCollisionCheck(Fixture b)
        {
            if (StandardBulletCollisionVictimCheck(b))
            {
                // Victims that are not active are ignored by the ray.
                if ((b.Body.UserData as Updatable).active != Runers.Utilities.Enums.ActiveState.Active)
                {
                    return false;
                }

                // Cat9 bodies are treated as destructibles and skipped once this instance is in
                // their hit list.
                if (b.Body.CollisionCategories == Category.Cat9 && (b.Body.UserData as Destructible).recently_hit_by.Count > 0)
                {
                    if ((b.Body.UserData as Destructible).recently_hit_by.FindIndex(id => id == this.unique_instance_id) >= 0)
                    {
                        return false;
                    }
                }

                // Cat2 and Cat4 entities are checked for earlier hits only when they are not on
                // the shooter's own category.
                if ((b.Body.CollisionCategories == Category.Cat2 && shooter_category != Category.Cat2) || (b.Body.CollisionCategories == Category.Cat4 && shooter_category != Category.Cat4))
                {
                    if ((b.Body.UserData as Entity).recently_hit_by.Count > 0)
                    {
                        if ((b.Body.UserData as Entity).recently_hit_by.FindIndex(id => id == this.unique_instance_id) >= 0)
                        {
                            return false;
                        }
                    }
                }

                return true;
            }
            else if (FixtureInCategories(b, Category.Cat7, Category.Cat1, Category.All))
            {
                return true;
            }

            return false;
        }

        public override void Update(RunersTime time)
        {
            // Only the beam update runs; the normal bullet update is skipped.
            BeamUpdate();
        }

        public override void Die(bool expired)
        {
            //leave body around to collect for duration
        }

        public override void Draw(RunersTime time)
        {
            if (remove_me)
            {
                return;
            }

            if (buffered) //buffer indicator
            {
                if (spell_source.owner != null && spell_source.owner.body != null)
                {
                    LightningDrawer.DrawBufferLine(screen_source, spell_source.owner.body.Position, spell_source.owner.body.Position + Vector2.Multiply(direction, bullet_data.range));
                }
            }
            else //draw final bullet and explode it
            {
                if (spell_source.owner != null && spell_source.owner.body != null)
                {
                    LightningDrawer powerbolt = new LightningDrawer(screen_source, true, true);


                    // Two wide white beams and one thin yellow beam are layered along the same
                    // line to form the bolt.
                    powerbolt.AddBeam(spell_source.owner.body.Position, target_point, 10f, 7.0f, 3, Color.White, 255, 20);
                    powerbolt.AddBeam(spell_source.owner.body.Position, target_point, 10f, 7.0f, 3, Color.White, 255, 20);
                    powerbolt.AddBeam(spell_source.owner.body.Position, target_point, 2f, 2.0f, 3, Color.Yellow, 255, 20);

                    screen_source.objects.Add(powerbolt);
                }

                // Setting remove_me here stops the next Draw call at its first check, so the bolt
                // is drawn only once.
                remove_me = true;

                CleanBody();
            }
        }
    }
}
