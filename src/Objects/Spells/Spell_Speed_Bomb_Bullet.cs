/*
 * A bomb projectile and the cross-shaped blast it leaves behind. Spell_Speed_Bomb_Bullet flies
 * from its spell, collides with victims and walls, and draws its own sprite. It is pushed on
 * finalize unless its owner is a Bombadier outside its wander behavior. When it dies, it plays the
 * explosion effects, spawns a Spell_Speed_Bomb_Explosion_Bullet at its last position, finalizes it
 * and adds it to the spell's bullet list. That explosion body is two long crossing rectangles that
 * call OnHit on valid victims without any physical response; when it dies, it just disables its
 * collisions.
 */
using FarseerPhysics.SamplesFramework;
namespace Runers.Objects.Spells
{
    using FarseerPhysics.Factories;
    using Krypton;
    using Krypton.Lights;
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Graphics;
    using Runers.Framework;
    using Runers.ScreenSystem;
    using Runers.Utilities;
    using System;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using UberLibrary;

    /// <summary>
    /// Blast left by a speed bomb; it is moved to the bomb's final position in FinalizeSetup.
    /// </summary>
    internal class Spell_Speed_Bomb_Explosion_Bullet : Bullet
    {
        /// <summary>
        /// Simulation-space position of the bomb when it died; SetFlamePosition offsets from it.
        /// </summary>
        private Vector2 origin = Vector2.Zero;

        public Spell_Speed_Bomb_Explosion_Bullet(Spell source, Vector2 origin, int unique_id_override, SpellCastData cast_data)
            : base(337, unique_id_override, source, cast_data)
        {
            body = screen_source.LoadBodyFromTexture("enemies/bombadier/speed_bomb_mask", 1f, 1f);
            // Two centered rectangles, one 600 pixels wide by 0.9 tall and one 0.9 wide by 600
            // pixels tall, form a plus shape on top of the fixtures loaded from the mask texture.
            FixtureFactory.AttachRectangle(ConvertUnits.ToSimUnits(600), 0.9f, 1f, Vector2.Zero, this.body);
            FixtureFactory.AttachRectangle(0.9f, ConvertUnits.ToSimUnits(600), 1f, Vector2.Zero, this.body);

            body.IsStatic = false;
            body.OnCollision += new FarseerPhysics.Dynamics.OnCollisionEventHandler(CollisionEvent);
            // Cat11 replaces whatever category the loaded body had.
            body.CollisionCategories = FarseerPhysics.Dynamics.Category.Cat11;
            body.UserData = this;

            // The direction is fixed at a quarter turn, whatever way the bomb was flying.
            SetDirectionRotationStandard((float)(Math.PI / 2));

            // The jagged light edge runs from the owner's body to 5 units along the direction, so
            // it needs a live owner with a body; without one, the blast has no light.
            if (source.owner != null && source.owner.body != null)
            {
                Vector2 target = source.owner.body.Position + Vector2.Multiply(direction, 5f);
                List<Vector2> edgesForLight = LightningDrawer.BuildJaggedEdge(source.owner.body.Position, target, 5f, 1f);

                LoadLight(screen_source, screen_source.mLightTexture, 20, Color.PaleVioletRed, 2, 3f, ShadowType.Illuminated, true, edgesForLight, 0.3f);
            }
            use_particle_trail = false;

            this.origin = origin;
        }

        public override void FinalizeSetup()
        {
            // The position is set before the particle is triggered so the trail effect appears at
            // the blast location.
            SetFlamePosition();
            screen_source.TriggerPEMParticle(spell_source.particle_trail2, MyPositionInPixels);
            base.FinalizeSetup();
        }

        public override bool CollisionEvent(FarseerPhysics.Dynamics.Fixture a, FarseerPhysics.Dynamics.Fixture b, FarseerPhysics.Dynamics.Contacts.Contact c)
        {
            // Both branches return false, so contacts never produce a physical response; valid
            // victims are only hit.
            if (StandardBulletCollisionVictimCheck(b))
            {
                ((Updatable)b.Body.UserData).OnHit(this);
                return false;
            }
            else
            {
                return false;
            }
        }

        private void SetFlamePosition()
        {
            // The body sits 3 simulation units left of origin.
            this.body.Position = origin + new Vector2(-3f, 0f);
        }

        public override void Die(bool expired)
        {
            // Repeated Die calls return at once; clearing the categories before CleanBody stops
            // any further contacts.
            if (remove_me)
            {
                return;
            }
            remove_me = true;
            body.CollisionCategories = FarseerPhysics.Dynamics.Category.None;
            CleanBody();
        }
    }

    internal class Spell_Speed_Bomb_Bullet : Bullet
    {
        private float base_radius = default(float);

        public Spell_Speed_Bomb_Bullet(Spell source, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base(336, unique_id_override, source, cast_data)
        {
            // Low restitution and linear damping make the bomb bounce little and slow down over
            // time.
            CreateStandardBody(FarseerPhysics.Dynamics.Category.Cat3);
            body.Restitution = .1f;
            body.LinearDamping = 1f;
            SetBodyPosition();
            SetDirectionRotationStandard(direction_radians);

            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);

            // The finalize push is skipped only when the owner is a Bombadier whose current
            // behavior is not its wander behavior; any other owner always gets the push.
            if (spell_source.owner is Enemy_Bombadier)
            {
                if ((spell_source.owner as Enemy_Bombadier).bm.current_behavior == (spell_source.owner as Enemy_Bombadier).behavior_0_Wander)
                {
                    apply_force_when_finalized = true;
                }
            }
            else
            {
                apply_force_when_finalized = true;
            }

            LoadLight(screen_source, screen_source.mLightTexture, 20, Color.LightBlue, 2, 1f, ShadowType.Illuminated, true, true);
            use_particle_trail = false;
        }

        public override bool CollisionEvent(FarseerPhysics.Dynamics.Fixture a, FarseerPhysics.Dynamics.Fixture b, FarseerPhysics.Dynamics.Contacts.Contact c)
        {
            // Contacts with valid victims or walls are kept as real collisions; all others are
            // ignored.
            if ((StandardBulletCollisionVictimCheck(b)) || StandardBulletCollisionWallCheck(b, true))
            {
                return true;
            }

            return false;
        }

        public void PerformAOE(Updatable source, Updatable target)
        {
            // The target is hit first; force is applied only if that hit did not remove it and it
            // still has a body.
            target.OnHit(this);

            if (!target.remove_me && target.body != null)
            {
                uber_Misc.GetVectorToVector(body.Position, target.body.Position);
                this.ApplyForceToTarget(target, true);
            }
        }

        public override void Die(bool expired)
        {
            if (remove_me)
            {
                return;
            }
            // Effects play and the blast is built before CleanBody, because the blast takes this
            // body's position and shares the same cast data.
            screen_source.TriggerPEMParticle(spell_source.particle_explosion, MyPositionInPixels);

            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_explode, spell_source.s_explode_volume, 0);

            Spell_Speed_Bomb_Explosion_Bullet bullet = new Spell_Speed_Bomb_Explosion_Bullet(spell_source, body.Position, -1, spell_cast_data);
            bullet.FinalizeSetup();
            // The blast goes into spell_source.bullets rather than into anything the bomb holds,
            // so it outlives the bomb.
            spell_source.bullets.Add(bullet);

            remove_me = true;

            CleanBody();
        }

        public override void Draw(RunersTime time)
        {
            base.Draw(time);
            // The sprite is drawn only while the bomb is alive and has a body, centered on the
            // texture middle and rotated with the body, in its own SpriteBatch pass using the
            // camera transform.
            if (body != null && destroy_me == false && remove_me == false)
            {
                screen_source.ScreenManager.SpriteBatch.Begin(SpriteSortMode.Deferred, null, null, null, null, null, Resolution.getTransformationMatrix(screen_source.Camera.View));
                screen_source.ScreenManager.SpriteBatch.Draw(spell_source.texture1, MyPositionInPixels, null, Color.White, body.Rotation, new Vector2(spell_source.texture1.Width / 2, spell_source.texture1.Height / 2), visual_scale, SpriteEffects.None, 0);
                screen_source.ScreenManager.SpriteBatch.End();
            }
        }
    }
}
