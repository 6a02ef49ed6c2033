/*
 * Fires a static arrow that leaves a lightning trail, shoves the victims it hits and stops at
 * walls. Update draws a beam from the last recorded position to the current one every 0.05
 * seconds. The collision handler hits each victim passing the standard check, pushes it when the
 * hit is accepted and lets the arrow pass through, while a wall contact kills the arrow. A death
 * that has not expired draws a final trail and a burst of sparks.
 */
using System;
using FarseerPhysics.Common;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Factories;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Runers.Objects;
using Runers.ScreenSystem;
using Runers.Utilities;
using UberLibrary;
using FarseerPhysics.Dynamics;
using Runers.Objects.Buffs;

namespace Runers.Objects.Spells
{
    class Spell_StaticArrow_Bullet : Bullet
    {
        private Vector2 last_position = Vector2.Zero;
        private TimeSpan last_position_check = TimeSpan.Zero;

        public Spell_StaticArrow_Bullet(Spell source, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base(127, unique_id_override, source, cast_data)
        {
            applies_on_hit.Add(new Spell_StaticArrow_Buff(this));
            CreateStandardBody(FarseerPhysics.Dynamics.Category.Cat11);
            SetBodyPosition();
            // Taken after the body is positioned so the first trail segment starts at the spawn
            // point.
            last_position = body.Position;
            SetDirectionRotationStandard(direction_radians);
            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume,
                                             spell_source.s_fire_cooldown);
            apply_force_when_finalized = true;
        }

        public override float GetCurrentBulletDamage()
        {
            return GetComponent(spell_source, 0)*spell_cast_data.base_damage_modifier;
        }


        public override bool CollisionEvent(Fixture a, Fixture b, Contact c)
        {
            if (StandardBulletCollisionVictimCheck(b))
            {
                Updatable u = b.Body.UserData as Updatable;
                // The push happens only when OnHit returns true. Its angle is the arrow's heading
                // offset by RandomFloat(1) minus 0.5 radians, and its strength is current_density
                // times 250, so a density of 2 gives 500.
                if (u.OnHit(this))
                {
                    u.ApplyForce(
                        uber_Misc.GetDirectionVectorFromRadians(uber_Misc.GetRadiansFromVector(direction) +
                                                                Globals.RandomFloat(1)-0.5f), current_density*250);
                }
                // Returning false lets the arrow continue through the victim.
                return false;
            }
            if (StandardBulletCollisionWallCheck(b))
            {
                Die();
                // Returning true lets the wall contact resolve after the arrow dies.
                return true;
            }
            return false;
        }

        public override void Die(bool expired=false)
        {
            if (!remove_me)
            {
                // Expired deaths skip the closing trail and the six sparks, each of which ends up
                // to 2 units from the arrow on each axis.
                if (!expired)
                {
                    LightningDrawer d = new LightningDrawer(screen_source, true, true);
                    d.AddBeam(last_position, body.Position, 4, 4, 1, Color.White, 255, 20);
                    d.AddBeam(last_position, body.Position, 4, 4, 1, Color.Yellow, 255, 20);
                    d.AddBeam(last_position, body.Position, 4, 4, 1, Color.White, 255, 20);
                    d.AddBeam(body.Position, body.Position + new Vector2(Globals.RandomFloatBetween(-2, 2), Globals.RandomFloatBetween(-2, 2)), 4, 4, 1, Color.White, 255, 15);
                    d.AddBeam(body.Position, body.Position + new Vector2(Globals.RandomFloatBetween(-2, 2), Globals.RandomFloatBetween(-2, 2)), 4, 4, 1, Color.White, 255, 15);
                    d.AddBeam(body.Position, body.Position + new Vector2(Globals.RandomFloatBetween(-2, 2), Globals.RandomFloatBetween(-2, 2)), 4, 4, 1, Color.White, 255, 15);
                    d.AddBeam(body.Position, body.Position + new Vector2(Globals.RandomFloatBetween(-2, 2), Globals.RandomFloatBetween(-2, 2)), 4, 4, 1, Color.White, 255, 15);
                    d.AddBeam(body.Position, body.Position + new Vector2(Globals.RandomFloatBetween(-2, 2), Globals.RandomFloatBetween(-2, 2)), 4, 4, 1, Color.White, 255, 15);
                    d.AddBeam(body.Position, body.Position + new Vector2(Globals.RandomFloatBetween(-2, 2), Globals.RandomFloatBetween(-2, 2)), 4, 4, 1, Color.White, 255, 15);
                    screen_source.objects.Add(d);
                }
                // Reached once, thanks to the remove_me guard.
                base.Die(expired);
            }
        }

        public override void Update(RunersTime time)
        {
            base.Update(time);
            // Throttled to one set of trail beams every 0.05 seconds and skipped once the body is
            // gone.
            if(body != null&&uber_Misc.has_time_expired(0.05f,last_position_check,time))
            {
                last_position_check = time.gameTime;
                LightningDrawer d = new LightningDrawer(screen_source, true, true);
                d.AddBeam(last_position, body.Position, 4, 4, 1, Color.White, 255, 20);
                d.AddBeam(last_position, body.Position, 4, 4, 1, Color.Yellow, 255, 20);
                d.AddBeam(last_position, body.Position, 4, 4, 1, Color.White, 255, 20);
                screen_source.objects.Add(d);
                // Moved after drawing so consecutive segments join end to end.
                last_position = body.Position;
            }
        }
    }
}
