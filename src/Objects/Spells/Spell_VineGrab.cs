/*
 * Lets the owner fire a vine bullet; once Latch is called with a target, a Farseer DistanceJoint
 * ties owner and target together and Update reels it in. Latching records the owner's HP fraction
 * and sets a cooldown of at least 6. While latched, Update shortens the joint each call. When the
 * joint gets short enough, it hits the target, shoves it in a random direction and releases. The
 * latch also breaks early if the owner's HP fraction drops more than 0.1 or the target goes away.
 * Draw renders a green lightning line between the two while latched.
 */
using System;
using FarseerPhysics.Dynamics.Joints;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Runers.Utilities;

namespace Runers.Objects.Spells
{
    internal class Spell_VineGrab : Spell
    {
        float latch_range = 8f;
        /// <summary>
        /// Non-null only while a target is held; every release path removes it from the world and
        /// nulls it.
        /// </summary>
        DistanceJoint joint;
        Entity latch_target;
        /// <summary>
        /// Owner HP fraction (current_hp / max_hp) captured at latch time.
        /// </summary>
        float start_hp_percent;
        
        public Spell_VineGrab(Updatable owner, bool setup, int unique_id_override)
            : base(483, owner, setup, unique_id_override)
        { }

        public override void Setup()
        {
            base.Setup();

            //sounds
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/static_link_shoot");
            s_fire_volume = .1f;

            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/static_link_explode");
            s_explode_volume = .1f;
            s_explode_cooldown = 1;

            //particles
            particle_trail = screen_source.RegisterPEMParticle("particles/enemies/yggdrasil/vine_grab_trail");
            particle_explosion = screen_source.RegisterPEMParticle("particles/enemies/yggdrasil/vine_grab_trail");
        }

        public override void Update(RunersTime time)
        {
            base.Update(time);

            if (owner != null)
            {
                if (latch_target != null)
                {
                    // Example: latched at 0.8 HP fraction, the vine lets go once the owner falls
                    // below 0.7; a removed or bodiless target also releases it.
                    if (start_hp_percent - .1f > (owner as Entity).current_hp / (owner as Entity).max_hp ||
                        owner == null || owner.body == null || latch_target.remove_me || latch_target.body == null)
                    {
                        latch_target = null;
                        if (joint != null)
                        {
                            screen_source.World.RemoveJoint(joint);
                            joint = null;
                        }
                    }
                }
            }

            if (latch_target != null)
            {
                // Starting from length 14, shrinking by 0.08 per update takes 170 updates to drop
                // below 0.45 (14 − 0.08 × 170 = 0.4).
                joint.Length -= .08f;
                if (joint.Length < .45f)
                {
                    // The hurt bullet is built and finalized only to be passed to OnHit; it is not
                    // added to bullets.
                    Spell_VineGrab_BulletHurt bh = new Spell_VineGrab_BulletHurt(this, -1, null);
                    bh.FinalizeSetup();
                    latch_target.OnHit(bh);
                    // Pushes with force 1400 along a random angle up to 2π.
                    latch_target.ApplyForce(UberLibrary.uber_Misc.GetDirectionVectorFromRadians(Globals.RandomFloat((float)Math.PI * 2f)), 1400);
                    latch_target = null;
                    if (joint != null)
                    {
                        screen_source.World.RemoveJoint(joint);
                        joint = null;
                    }
                }
            }
        }

        public override void Draw(RunersTime time)
        {
            base.Draw(time);

            if ((owner != null) && (owner.body != null) && (latch_target != null) && (latch_target.body != null))
            {
                // Uses its own Begin/End pair with the camera's transformation matrix, so the line
                // is drawn in world space.
                screen_source.ScreenManager.SpriteBatch.Begin(
                    SpriteSortMode.Deferred, null, null, null, null, null, Resolution.getTransformationMatrix(screen_source.Camera.View));
                LightningDrawer.DrawLightningBatch(owner.body.Position, latch_target.body.Position, 10, 1f, screen_source, Color.Green, true);
                screen_source.ScreenManager.SpriteBatch.End();
            }
        }

        public override float Shoot()
        {
            if (CheckReadyAndApplybuffs(true) == false) return 0;

            Spell_VineGrab_Bullet bullet = new Spell_VineGrab_Bullet(this, owner.body.Rotation, -1, null);
            bullet.FinalizeSetup();
            bullets.Add(bullet);

            return GetCurrentGlobalCooldown();
        }

        public void Latch(Entity target)
        {
            // One target at a time: a Latch call while already latched is ignored.
            if ((latch_target == null) && (owner != null) && (owner.body != null) && target.body != null)
            {
                latch_target = target;

                // Both anchors are the bodies' local origins; the joint starts at length 14, which
                // Update then shrinks.
                joint = new DistanceJoint(owner.body, target.body, Vector2.Zero, Vector2.Zero);
                joint.Frequency = .55f;
                joint.DampingRatio = .15f;
                joint.Length = 14;
                screen_source.World.AddJoint(joint);

                start_hp_percent = (owner as Entity).current_hp / (owner as Entity).max_hp;
                // Raises the cooldown to 6 if it is currently lower.
                SetCooldownIfLess(6f);

            }
        }
    }
}
