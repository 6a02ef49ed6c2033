/*
 * Bomb bullet that launches spinning from its spell and bounces with strong damping. When it dies
 * it spawns four explosion bullets on the diagonals, all aimed at the nearest potential victim
 * within 100. Collisions defer to the standard victim and wall checks, PerformAOE hits a target
 * and pushes it, and Draw renders the spell's texture centred on the body at its current rotation.
 */
using System;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input.Touch;
using Runers.Utilities;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Factories;
using UberLibrary;
using Krypton;
using ProjectMercury;
using Runers.ScreenSystem;
using Runers.Objects.Buffs;

namespace Runers.Objects.Spells
{
    class Spell_Fairy_Bomb_Bullet : Bullet
    {
        float base_radius;
        public Spell_Fairy_Bomb_Bullet(Spell source, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base(329, unique_id_override, source, cast_data)
        {
            CreateStandardBody(Category.Cat3);
            body.Restitution = .1f;
            body.LinearDamping = 1f;

            SetBodyPosition();
            SetDirectionRotationStandard(direction_radians);
            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);
            // Force on finalize is applied for every owner except an Enemy_Bombadier whose current
            // behavior is something other than its wander behavior.
            if (!(spell_source.owner is Enemy_Bombadier) || (spell_source.owner as Enemy_Bombadier).bm.current_behavior == (spell_source.owner as Enemy_Bombadier).behavior_0_Wander)
                apply_force_when_finalized = true;
            

            LoadLight(screen_source, screen_source.mLightTexture, 20, Color.LightBlue, 2f, 1f, Krypton.Lights.ShadowType.Illuminated, true, true);

            use_particle_trail = false;

            // A random starting rotation and a random torque between -30 and 30 make each bomb
            // tumble differently.
            body.Rotation = Globals.RandomFloat((float)(2f * Math.PI));
            body.ApplyTorque(Globals.RandomFloatBetween(-30, 30));
        }
        public override bool CollisionEvent(Fixture a, Fixture b, Contact c)
        {
            if (StandardBulletCollisionVictimCheck(b))
            {
                return true;
            }
            else if (StandardBulletCollisionWallCheck(b))
            {
                return true;
            }
            return false;
        }
        public void PerformAOE(Updatable source, Updatable target)
        {
            // OnHit runs first; the push follows only if the target was not marked for removal by
            // that hit and still has a body.
            target.OnHit(this);
            if (!target.remove_me && target.body != null)
            {
                UberLibrary.uber_Misc.GetVectorToVector(body.Position, target.body.Position);
                ApplyForceToTarget(target, true);
            }
        }
        public override void Die(bool expired)
        {
            // The remove_me guard makes the explosion happen once even if Die is called again.
            if (remove_me) return;
            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_explode, spell_source.s_explode_volume, 0);
            // Nearest potential victim within 100 of the bomb; all four explosion bullets share
            // it.
            Updatable focused_target = screen_source.current_room.FindNearestUpdatable(body.Position, 100f, GetPotentialEntityVictimTypes());
            for (int i = 0; i < 4; i++)
            {
                // Angles are i·90° + 45°, giving 45°, 135°, 225° and 315° for i = 0 to 3, so the
                // four bullets spread along the diagonals.
                Spell_Fairy_Bomb_Explosion_Bullet newBullet = new Spell_Fairy_Bomb_Explosion_Bullet(spell_source, body.Position, i * (float)Math.PI / 2 + MathHelper.ToRadians(45), focused_target, -1, spell_cast_data);
                newBullet.FinalizeSetup();
                spell_source.bullets.Add(newBullet);
            }

            // Marking for removal before cleaning the body makes later Die and Draw calls skip
            // this bullet.
            remove_me = true;
            CleanBody();
        }
        public override void Draw(RunersTime time)
        {
            base.Draw(time);
            // Drawn only while a body exists and the bullet is live; the origin at the texture
            // centre makes it spin in place.
            if (body != null && !destroy_me && !remove_me)
            {
                screen_source.ScreenManager.SpriteBatch.Begin(SpriteSortMode.Deferred, null, null, null, null, null, Resolution.getTransformationMatrix(screen_source.Camera.View));
                screen_source.ScreenManager.SpriteBatch.Draw(spell_source.texture1,
                    MyPositionInPixels, null, Color.White, body.Rotation,
                    new Vector2((spell_source.texture1.Width / 2), (spell_source.texture1.Height / 2)), visual_scale, SpriteEffects.None, 0);
                screen_source.ScreenManager.SpriteBatch.End();
            }
        }
    }
}
