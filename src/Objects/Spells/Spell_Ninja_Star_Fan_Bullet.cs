/*
 * A spinning ninja star projectile fired in one direction that bursts with a 1.85 radius area hit
 * when it touches a victim or a wall. The constructor attaches the star's buff to applies_on_hit,
 * builds a Cat3 body, places and aims it, loads its sprite and a short-lived light, and plays the
 * fire sound. Die plays the explosion effect and sound, then runs an area hit that calls
 * SpecialAOEHit for each target. That hit strikes the target, pushes it while both bodies still
 * exist, and reports the target to Enemy_MetalBoss.HitNinjaStar when the casting spell's owner is
 * that boss.
 */
using Runers.Objects.Buffs;
using Runers.ScreenSystem;
using Runers.Utilities;
using FarseerPhysics.Dynamics.Contacts;
using Krypton.Lights;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using UberLibrary;
using Runers.Framework;
using FarseerPhysics.SamplesFramework;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Factories;
using FarseerPhysics;
using FarseerPhysics.Dynamics.Joints;

namespace Runers.Objects.Spells
{
    // Spell_Ninja_Star_Fan_Bullet is the ninja star that flies outwards in a direction.
    class Spell_Ninja_Star_Fan_Bullet : Bullet
    {
        /// <summary>
        /// Radius passed to AOEHit when the star bursts.
        /// </summary>
        float base_radius = 1.85f;
        Sprite sprite;
        /// <summary>
        /// Grows by 0.4 on each Update, and SpriteBatch.Draw reads it in radians, so one full spin
        /// takes about 16 updates (2π / 0.4 ≈ 15.7), tied to update count rather than elapsed time.
        /// </summary>
        float rotation = 0;
        public Spell_Ninja_Star_Fan_Bullet(Spell source,
             float direction_radians, int unique_id_override, SpellCastData cast_data) : base(394, unique_id_override, source, cast_data)
        {
            applies_on_hit.Add(new Spell_Ninja_Star_Fan_Buff(this));
            
            // The body has to exist first, since positioning and aiming on the next lines act on
            // it.
            CreateStandardBody(Category.Cat3);
            
            SetBodyPosition();

            SetDirectionRotationStandard(direction_radians);
         
            // Create the sprite
            sprite = new Sprite(screen_source.ScreenManager.Content.Load<Texture2D>("SpellSprites/robo_ninja_star"));
            
            LoadLight(screen_source, screen_source.mLightTexture, 15, Color.White, 1f, 1.3f, ShadowType.Illuminated, true, true);
            // The light is only configured when LoadLight produced one, and it is given a short
            // expire period of 0.3.
            if (light != null)
                light.expire_period = 0.3f;

            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);

            apply_force_when_finalized = true;
        }

        public override bool CollisionEvent(Fixture a, Fixture b, Contact c)
        {
            // After Die has run CleanBody, any late contact returns here. Every path returns
            // false, which in Farseer cancels the contact, so the star never bounces off anything.
            if (body == null) return false;
            // Hits enemy  
            if (StandardBulletCollisionVictimCheck(b))
            {
                Die(false);
                return false;
            }

            // Hits wall
            if (StandardBulletCollisionWallCheck(b, false))
            {
                Die(false);
                return false;
            }
            return false;
        }

        public override void Die(bool expired)
        {
            // The guard keeps a second Die call, such as a victim hit and a wall hit in the same
            // step, from exploding twice.
            if (remove_me) return;
            TimedEmitter.Emit(screen_source, spell_source.particle_explosion, 0.4f, MyPositionInPixels, 1f);
            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_explode,
                spell_source.s_explode_volume, 0);

            // Runs before CleanBody, so the star's body still exists while SpecialAOEHit handles
            // each target.
            UberLibrary.uber_Misc.AOEHit(screen_source, this, LastPosition, base_radius,
                SpecialAOEHit, this.GetPotentialAllVictimTypes());

            remove_me = true;
            CleanBody();
        }

        /// <summary>
        /// Hits the target first. A push is applied only when the star's body exists, the hit did
        /// not mark the target for removal, and the target has a body.
        /// </summary>
        public void SpecialAOEHit(Updatable source, Updatable target)
        {
            target.OnHit(this);
            if (body != null)
            {
                if (!target.remove_me)
                {
                    if (target.body != null)
                    {
                        Vector2 force_vec = UberLibrary.uber_Misc.GetVectorToVector(body.Position, target.body.Position);
                        ApplyForceToTarget(target, true);
                    }
                }
            }
            // Each target in the blast is reported separately, so the boss gets one HitNinjaStar
            // call per target.
            if (spell_source.owner != null && spell_source.owner is Enemy_MetalBoss)
            {
                (spell_source.owner as Enemy_MetalBoss).HitNinjaStar(target);
            }
        }

        public override void Update(RunersTime time)
        {
            base.Update(time);
            rotation += 0.4f;
        }
        
        public override void Draw(RunersTime time)
        {
            // The star is drawn in its own SpriteBatch pass using the camera's transform, rotated
            // about the sprite origin at scale 1.5, and only while its body exists.
            base.Draw(time);
            if (body != null)
            {
                screen_source.ScreenManager.SpriteBatch.Begin(SpriteSortMode.Deferred,
                        BlendState.AlphaBlend,
                        null,
                        null,
                        null,
                        null,
                        Resolution.getTransformationMatrix(screen_source.Camera.View));
                screen_source.ScreenManager.SpriteBatch.Draw(sprite.Texture, MyPositionInPixels, null, Color.White, rotation, sprite.Origin, 1.5f, SpriteEffects.None, 0);
                screen_source.ScreenManager.SpriteBatch.End();
            }
        }
    }
}
