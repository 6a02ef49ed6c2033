/*
 * Cone-shaped bullet that links the pinned victim to a second point with a green beam and applies
 * its on-hit buff. It spreads from the pin's impact point, and the first victim it touches whose
 * OnHit succeeds becomes the latch target. When Die runs with no latch target, it casts a ray
 * along the cone for a wall and latches to the hit point. Otherwise it buffs and stops both
 * victims. While latched, Update adds a beam every frame, and it removes the bullet once
 * latch_duration has passed. A destructible original victim turns off both collision and Die's
 * effects.
 */
using Microsoft.Xna.Framework;
using UberLibrary;
using Runers.Objects.Buffs;
using FarseerPhysics.Common;
using static Runers.Utilities.Enums;
using FarseerPhysics.Factories;
using FarseerPhysics.Dynamics;
using Runers.Utilities;

namespace Runers.Objects.Spells
{
    class Spell_AirBoss2_Pin_Splash_ConeBullet : Bullet
    {
        //Your Float goes Here.
        bool latched, should_latch;
        Updatable latch_victim, original_victim;

        /// <summary>
        /// Makes Die run its effects only once; Die never sets remove_me here, so removal is left
        /// to the latch_duration timer in Update.
        /// </summary>
        bool dead;

        float size = 1f;
        float size_multiplier = 1f;

        Vector2 latch_point = Vector2.Zero;
        Vector2 last_latch_point = Vector2.Zero;
        Vector2 origin = Vector2.Zero;

        /// <summary>
        /// Lifetime measured from fire_time in Update; the constructor sets it again to the same 5.
        /// </summary>
        float latch_duration = 5f;

        //But if you need custom data defined beforehand(like a float
        // or something I mean) it would go HERE. But, like, you really shouldn't
        // need that. Let's hope.
        public Spell_AirBoss2_Pin_Splash_ConeBullet(Spell spell_source, Vector2 originn,
            float direction_radians, Updatable victim, int unique_id_override, SpellCastData cast_data)
            : base(348, unique_id_override, spell_source, cast_data)
        {
            applies_on_hit.Add(new Spell_AirBoss2_Pin_Splash_Buff(this));
            // For example, a current_bullet_size of 1 gives a cone 5 long whose far edge runs from
            // -1.67 to 1.67.
            size = current_bullet_size * 5f;
            size_multiplier = visual_scale;
            // Trapezoid with a 1-wide base at the origin, widening to a far edge at -size on y.
            Vertices verts = new Vertices(new Vector2[] { new Vector2(-.5f, 0), new Vector2(-size * .33333334f, -size), new Vector2(size * .33333334f, -size),
            new Vector2(.5f, 0)});
            body = BodyFactory.CreatePolygon(screen_source.World, verts, 1f);
            body.CollisionCategories = Category.Cat11;
            body.OnCollision += CollisionEvent;
            body.UserData = this;
            body.Position = originn;
            origin = originn;
            original_victim = victim;
            latch_duration = 5f;
            this.use_particle_trail = false;
            // direction becomes the given angle plus a quarter turn; Die turns it back before
            // casting its ray.
            SetDirectionRotationStandard(direction_radians + uber_Misc.PiOver2);
        }

        public override void Die(bool expired)
        {
            if (dead) { return; }
            dead = true;
            // Without a live, non-destructible original victim, Die only marks the bullet dead.
            if (original_victim != null && original_victim.body != null &&
                original_victim.updatable_type != Runers.Utilities.UpdatableType.Destructible)
            {

                if (!should_latch)
                {
                    Fixture ftn = null;
                    Vector2 wall = Vector2.Zero;

                    // Undoing the constructor's quarter turn restores the pin's flight direction
                    // for the ray.
                    UberLibrary.uber_Misc.RotateDirectionVector(ref direction, -UberLibrary.uber_Misc.PiOver2);

                    // The ray runs size units ahead of the origin, and RayCollisionCheckk accepts
                    // only fixtures that pass the wall check. If no wall is in reach, ftn stays
                    // null and nothing is latched, buffed or played.
                    UberLibrary.uber_Misc.RayCast(origin, origin + (Vector2.Multiply(direction, size)), RayCollisionCheckk, ref ftn, ref wall, screen_source.World);
                    if (ftn != null)
                    {
                        latch_point = wall;
                        latched = true;
                        // In the wall case only the pinned victim is buffed and stopped.
                        uber_Misc.ApplyBuffs(original_victim, this, BuffSourceList.AppliesOnHit);
                        original_victim.body.ResetDynamics();
                        screen_source.PlaySEMSoundEffect(latch_point,
                            spell_source.s_explode2,
                            spell_source.s_explode2_volume, 0);
                    }
                }
                else
                {
                    // Both the pinned victim and the touched target get the buff and lose their
                    // velocity.
                    uber_Misc.ApplyBuffs(original_victim, this, BuffSourceList.AppliesOnHit);
                    if (latch_victim != null && latch_victim.body != null)
                    {
                        uber_Misc.ApplyBuffs(latch_victim, this, BuffSourceList.AppliesOnHit);
                        latch_victim.body.ResetDynamics();
                    }
                    original_victim.body.ResetDynamics();

                    screen_source.PlaySEMSoundEffect(original_victim.body.Position,
                            spell_source.s_explode2,
                            spell_source.s_explode2_volume, 0);
                }
            }
        }

        public bool RayCollisionCheckk(Fixture b)
        {
            if (StandardBulletCollisionWallCheck(b, true)) { return true; }
            return false;
        }

        public override bool CollisionEvent(Fixture a, Fixture b, FarseerPhysics.Dynamics.Contacts.Contact c)
        {
            if (original_victim != null && original_victim.updatable_type == Runers.Utilities.UpdatableType.Destructible) { return false; }
            if (StandardBulletCollisionVictimCheck(b))
            {
                // Cat9 bodies never become latch targets.
                if (b.Body.CollisionCategories == Category.Cat9) { return false; }
                // Only the first target whose OnHit returns true latches; latched then ignores
                // every later contact.
                if (!latched && (b.Body.UserData as Updatable).OnHit(this))
                {
                    latched = true;
                    latch_point = b.Body.Position;
                    latch_victim = b.Body.UserData as Updatable;
                    should_latch = true;
                }
            }

            // Always false, so the cone never physically blocks or pushes anything.
            return false;
        }

        public override void Update(RunersTime time)
        {
            base.Update(time);
            if (latched)
            {
                // The beam's far end follows the latched target while it has a body. Otherwise it
                // falls back to latch_point, which is the wall hit or the target's position when
                // it latched.
                if (latch_victim != null && latch_victim.body != null)
                {
                    last_latch_point = latch_victim.body.Position;
                }
                else if (latch_point != Vector2.Zero)
                {
                    last_latch_point = latch_point;
                }

                // A new beam object is added every frame while latched, giving a one-frame beam
                // each update.
                LightningDrawer bolt = new LightningDrawer(screen_source);
                if (original_victim != null)
                {
                    // The near end is the pinned victim, or the cone's origin once that victim has
                    // no body.
                    bolt.AddBeam(original_victim.body != null ? original_victim.body.Position : origin,
                        last_latch_point, 4, 3,
                        1, Color.Green, 255, 90);
                }
                screen_source.objects.Add(bolt);
            }

            // Removes the cone latch_duration after fire_time, whether or not it latched.
            if ((uber_Misc.has_time_expired(latch_duration, fire_time, time)))
            {
                remove_me = true;
                CleanBody();
            }
        }
    }
}
