/*
 * Homing bullet that starts aimed at its target. On every update it pulls toward the target's
 * current position and caps its speed, and it dies once the target or the target's body is gone.
 * On collision it does one of three things: it knocks an opposing-category entity in a random
 * direction and hits it, it hits a Cat9 body, or it dies on a wall.
 */
using System;
using FarseerPhysics.Dynamics;
using Microsoft.Xna.Framework;
using UberLibrary;
using Runers.Utilities;

namespace Runers.Objects.Spells
{
    class Spell_ChaoticOne_WarlockBlast_Bullet : Bullet
    {
        Updatable target;
        bool homing_increased = false;
        float homing_force = 1f;
        float speed_multiplier = 1f;
        TimeSpan homing_increase_time = TimeSpan.Zero;

        public Spell_ChaoticOne_WarlockBlast_Bullet(Spell source, Updatable target, int unique_id_override, SpellCastData cast_data)
            : base(291, unique_id_override, source, cast_data)
        {
            CreateStandardBody(Category.Cat3);
            SetBodyPosition();

            this.target = target;
            direction = uber_Misc.GetVectorToVector(body.Position, target.body.Position);
            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);
            apply_force_when_finalized = true;

            // The base pull is 0.3 of the bullet speed. For example, a speed of 10 gives a force
            // of 3, or 4.5 while the boost is on.
            homing_force = 0.3f;
            speed_multiplier = spell_cast_data.bullet_speed;
            homing_increase_time = screen_source.time.gameTime;
        }

        public override void Update(RunersTime time)
        {
            base.Update(time);

            if (!remove_me)
            {
                // Every 0.6 seconds the boost flips on or off, so the pull alternates between 1x
                // and 1.5x.
                if (uber_Misc.has_time_expired(0.6f, homing_increase_time, time))
                {
                    homing_increased = !homing_increased;
                    homing_increase_time = time.gameTime;
                }

                if (target != null && target.body != null)
                {
                    ApplyForce(uber_Misc.GetVectorToVector(body.Position, target.body.Position), current_bullet_speed * homing_force * (homing_increased ? 1.5f : 1f));
                    // The speed cap is the bullet speed divided by 3.5. For example, a speed of 10
                    // caps at about 2.86.
                    EnforceMaxSpeed(current_bullet_speed / 3.5f);
                }
                else
                {
                    Die(true);
                }
            }
        }

        public override bool CollisionEvent(Fixture a, Fixture b, FarseerPhysics.Dynamics.Contacts.Contact c)
        {
            if ((shooter_category == Category.Cat2 && b.Body.CollisionCategories == Category.Cat4) ||
                (shooter_category == Category.Cat4 && b.Body.CollisionCategories == Category.Cat2))
            {
                // Each knockback axis gets a magnitude from 800 to 1250 and an independently
                // random sign, for example (-900, 1100).
                int randomX = Globals.RandomIntBetween(800, 1250);
                int randomY = Globals.RandomIntBetween(800, 1250);

                if (Globals.RandomIntBetween(1, 2) == 1)
                    randomX = -randomX;

                if (Globals.RandomIntBetween(1, 2) == 1)
                    randomY = -randomY;

                ((Entity)b.Body.UserData).body.ApplyForce(new Vector2(randomY, randomX), ((Entity)b.Body.UserData).body.Position);
                ((Updatable)b.Body.UserData).OnHit(this);
                // A hit on an opposing entity always ends the bullet.
                Die(false);
                // Returning false cancels Farseer's contact response, unlike the Cat9 and wall
                // cases below.
                return false;
            }

            if (b.Body.CollisionCategories == Category.Cat9)
            {
                ((Updatable)b.Body.UserData).OnHit(this);
                Die(false);
                return true;
            }

            // If the wall check passes, the bullet dies and keeps the physical contact.
            if (StandardBulletCollisionWallCheck(b, false) == true)
            {
                Die(false);
                return true;
            }

            return false;
        }
    }
}
