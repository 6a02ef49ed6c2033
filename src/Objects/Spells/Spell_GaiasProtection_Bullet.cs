/*
 * Guardian bullet that circles the caster at a radius growing to about 2.5 until it spots a bullet
 * within component-1 range. It then launches toward that bullet's predicted position and changes
 * its collision category. Guardians from the same spell share claimed bullet ids, so siblings skip
 * a bullet one of them has already targeted. It dies on contact with a bullet from a different
 * shooter category or a fixture matched for Cat1, or when its body or the caster is gone.
 */
using Runers.Utilities;
using System;
using Microsoft.Xna.Framework;
using System.Collections.Generic;

using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;

namespace Runers.Objects.Spells
{
    class Spell_GaiasProtection_Bullet : Bullet
    {
        private float current_angle;
        private float current_radius;
        private bool bulletSpotted;
        private float seek_range;

        /// <summary>
        /// Ids of bullets already claimed by a guardian of this spell; ids are added to every
        /// sibling's list at launch.
        /// </summary>
        public List<int> ignore_bullet_ids;

        public Spell_GaiasProtection_Bullet(Spell source, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base(193, unique_id_override, source, cast_data)
        {
            ignore_bullet_ids = new List<int>();

            CreateStandardBody(Category.Cat3);

            //the body is the center of orbit

            SetBodyPosition();

            SetDirectionRotationStandard(direction_radians);

            // The orbit starts at the fire direction's angle.
            current_angle = direction_radians;

            seek_range = GetComponent(spell_source, 1);

        }

        public override bool CollisionEvent(Fixture a, Fixture b, Contact c)
        {
            Bullet bullet = b.Body.UserData as Bullet;
            // Returns true after Die for such contacts and false for everything else.
            if ((bullet != null && bullet.shooter_category != shooter_category) || FixtureInCategories(b, Category.Cat1, Category.All))
            {
                Die(false);
                return true;
            }
            return false;
        }

        public override void Update(RunersTime time)
        {
            // base.Update runs before the checks below, even in the update in which the guardian
            // dies.
            base.Update(time);

            // Grows 0.14 per update while below 2.5, reaching 2.52 after 18 updates and then
            // stopping.
            if (current_radius < 2.5)
                current_radius += 0.14f;

            if (body == null || spell_source.owner == null)
            {
                Die(true);
                return;
            }

            if (!bulletSpotted && body != null)
            {
                //keep orbiting
                current_angle += 0.01f;

                // Places the body on the circle around the caster; at 0.01 rad per update, a full
                // turn takes 629 updates.
                body.Position = spell_source.owner.body.Position + 
                    new Vector2(
                        (float)Math.Cos(current_angle) * current_radius,
                        (float)Math.Sin(current_angle) * current_radius);

                //update the direction
                direction = UberLibrary.uber_Misc.GetVectorToVector(spell_source.owner.body.Position,
                body.Position);

                List<Bullet> nearby_bullets = screen_source.GetAllBulletsInRoom();

                //remove invalid bullets from the list:
                nearby_bullets = nearby_bullets.FindAll(b => b.shooter_category != (spell_source.owner.updatable_type == UpdatableType.Player ? Category.Cat2 : Category.Cat4));
                // The line above dropped bullets of the caster's side category (Cat2 for a player
                // owner, Cat4 otherwise); this line drops bullets already claimed.
                nearby_bullets.RemoveAll(pot => ignore_bullet_ids.Exists(ibi => ibi == pot.unique_instance_id));

                //sort per distance
                nearby_bullets.Sort(DistanceSort);

                // The list is sorted nearest first, so only the nearest bullet needs the
                // seek_range test.
                if (nearby_bullets.Count > 0 && nearby_bullets[0].body != null && Vector2.Distance(nearby_bullets[0].body.Position,body.Position) < seek_range)
                {
                    bulletSpotted = true;

                    // Leads the target by its velocity divided by 15; a target moving at (30, 0)
                    // is led by (2, 0).
                    var direction_to_shoot = UberLibrary.uber_Misc.GetVectorToVector(body.Position, nearby_bullets[0].body.Position + (nearby_bullets[0].body.LinearVelocity / 15));

                    //make the desired bullet shoot!
                    ApplyForce(direction_to_shoot, base_bullet_speed);

                    body.CollisionCategories = Category.Cat9;

                    // Plays the second fire sound, then the foreach adds the target's id to every
                    // bullet of this spell, this one included; the cast requires every bullet in
                    // that list to be a guardian.
                    screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire2, spell_source.s_fire2_volume, spell_source.s_fire2_cooldown);

                    //also ignore this bullet in all of the existing bullets
                    foreach (Bullet b in spell_source.bullets)
                        (b as Spell_GaiasProtection_Bullet).ignore_bullet_ids.Add(nearby_bullets[0].unique_instance_id);

                }
            }
        }

        /// <summary>
        /// Sort comparer: null bullets and then bodiless bullets go last, and the rest order by
        /// distance to this guardian, nearest first.
        /// </summary>
        private int DistanceSort(Bullet b1, Bullet b2)
        {

            if (b1 == null) return b2 == null ? 0 : 1;
            else if (b2 == null) return -1;

            if (b1.body == null)
                return b2.body == null ? 0 : 1;
            else if (b2.body == null)
                return -1;

            // Returns 1 when b1 is farther, -1 when it is closer and 0 on a tie.
            if (Vector2.Distance(b1.body.Position, body.Position) > Vector2.Distance(b2.body.Position, body.Position))
                return 1;
            else if (Vector2.Distance(b2.body.Position, body.Position) > Vector2.Distance(b1.body.Position, body.Position))
                return -1;
            else
                return 0;
        }
    }
}
