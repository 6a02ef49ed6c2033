/*
 * Implements a translucent grayscale copy of an enemy. A spell creates it at the enemy's body, and
 * it glides toward a target point for two seconds. When the spell's owner touches it, it builds a
 * remnants bullet whose damage is raised by a share of the enemy's max HP, hits the linked enemy
 * with that bullet, plays a grab particle and dies. It also dies when its duration runs out or the
 * linked enemy is removed or loses its body. The linked entity is cast to Enemy throughout, so it
 * must be one.
 */
using System;
using Microsoft.Xna.Framework;
using FarseerPhysics.Dynamics;
using Runers.ScreenSystem;
using FarseerPhysics.SamplesFramework;
using Runers.Utilities;
using FarseerPhysics.Dynamics.Contacts;
using Microsoft.Xna.Framework.Graphics;
using FarseerPhysics.Factories;
using Microsoft.Xna.Framework.Content;
using ProjectMercury;
using ProjectMercury.Emitters;
using ProjectMercury.Renderers;
using Krypton.Lights;
using UberLibrary;

namespace Runers.Objects
{
    public class Pickup_Remnants : Pickup
    {
        Spell spell_source;
        Updatable linked_entity;
        public float duration;
        uber_TextureManager utm;
        /// <summary>
        /// This is a percentage of the linked enemy's max HP, so 10 means 10 percent.
        /// </summary>
        float percent_damage;

        int particle = -1;
        int particle_grab = -1;
        /// <summary>
        /// Game time at construction. Both the two-second glide and the duration countdown are
        /// measured from it.
        /// </summary>
        TimeSpan spawn_time = TimeSpan.Zero;
        Vector2 target_position = Vector2.Zero;

        public Pickup_Remnants(Spell caster_spell, Updatable linked_entity, float duration, float pct_dmg, int unique_id_override)
            : base(unique_id_override)
        {
            updatable_type = UpdatableType.Pickup;
            screen_source = caster_spell.owner.screen_source;
            spawn_time = screen_source.time.gameTime;
            spell_source = caster_spell;
            this.linked_entity = linked_entity;
            utm = new uber_TextureManager();
            this.duration = duration;
            percent_damage = pct_dmg;
            spell_pickup = true;
        }
        /// <summary>
        /// Has no override keyword, so it hides the base virtual method, and a call made through a
        /// Pickup reference builds the base 0.3 circle instead. The body starts on the linked
        /// enemy, and origin becomes only the glide target.
        /// </summary>
        public void CreatePhysicalObject(Vector2 origin)
        {
            if (screen_source != null)
            {
                body = BodyFactory.CreateCircle(screen_source.World, 0.5f, 1f);
                body.IsStatic = false;
                body.Position = linked_entity.body.Position;
                body.OnCollision += CollisionEvent;
                body.FixedRotation = true;
                body.CollisionCategories = Category.Cat5;
                target_position = origin;

                particle = screen_source.RegisterPEMParticle("particles/xml/remnants_pickup_trail", ParticleDepth.UnderObjects);
                particle_grab = screen_source.RegisterPEMParticle("particles/xml/remnants_pickup_grab", ParticleDepth.UnderObjects);
                s_pickup = screen_source.RegisterSEMSoundEffect("sfx/spells/remnants_trigger");

                // Copies one animation frame from the enemy's texture manager to serve as this
                // pickup's sprite.
                utm.RegisterAnimationSingleFrameCopy(screen_source.ScreenManager, ((Enemy)linked_entity).utm);
                utm.SetStandardAnimation(0);
            }
        }
        public bool CollisionEvent(Fixture a, Fixture b, Contact c)
        {
            // Only contact with the spell's owner triggers the grab. Every other body falls
            // through to the category check below.
            if (b.Body.UserData as Updatable == spell_source.owner)
            {
                Entity v = b.Body.UserData as Entity;
                if (v != null)
                {
                    Spells.Spell_Remnants_Bullet bullet = new Spells.Spell_Remnants_Bullet(spell_source, -1, null);
                    bullet.FinalizeSetup();
                    // Example: max_hp 1000 at 10 percent gives 100. A champion halves that to 50,
                    // a boss divides it by 6 to about 16.7, and an enemy that is both gets about
                    // 8.3.
                    float damage = ((Enemy)linked_entity).max_hp * (percent_damage / 100f);
                    if (((Enemy)linked_entity).is_champion) { damage /= 2; }
                    if (((Enemy)linked_entity).is_boss) { damage /= 6; }
                    bullet.damage += damage;
                    linked_entity.OnHit(bullet);
                    
                    screen_source.TriggerPEMParticle(particle_grab, MyPositionInPixels);
                    
                    Die();
                }
            }

            // Unlike the base Pickup, this list leaves out Cat5, so remnants pass through other
            // pickups.
            if (b.Body.CollisionCategories == Category.Cat1 ||
                b.Body.CollisionCategories == Category.All ||
                b.Body.CollisionCategories == Category.Cat7)
            {
                return true;
            }
            return false; //Return true to let further collisions past these two objects occur, return false to ignore any following collisions.
        }
        public override void Draw(RunersTime time)
        {
            // Draws nothing once the body is gone. It opens its own sprite batch so it can switch
            // the shared effect to the grayscale technique at half alpha.
            if (body != null)
            {
                screen_source.ScreenManager.SpriteBatch.Begin(
                    SpriteSortMode.Deferred, null, null, null, null, screen_source.ScreenManager._basicEffect, Resolution.getTransformationMatrix(screen_source.Camera.View));
                screen_source.ScreenManager._basicEffect.CurrentTechnique = screen_source.ScreenManager._basicEffect.Techniques["GrayscaleTransparent"];
                screen_source.ScreenManager._basicEffect.Parameters["xAlpha"].SetValue(0.5f);
                utm.Draw(screen_source.ScreenManager.SpriteBatch, MyPositionInPixels, null, Color.White, utm.GetCurrentAnimation().use_body_rotation ? body.Rotation : 0f, SpriteEffects.None, 0f);
                screen_source.ScreenManager.SpriteBatch.End();
            }
        }
        public override void Update(RunersTime time)
        {
            // Dies at once if the linked enemy is removed or has no body, because the glide below
            // reads that body's position.
            if(linked_entity.remove_me || linked_entity.body == null)
            {
                Die();
                return;
            }
            if(body != null)
            {
                screen_source.TriggerPEMParticle(particle, MyPositionInPixels);
                // Seconds since spawn. For the first 2 seconds the position is set by SmoothStep
                // from the enemy's current position to the target. For example, at 1 s the
                // fraction is 0.5 and the body sits at the midpoint. After that, only physics
                // moves it.
                float sss = (float)(time.gameTime.TotalSeconds - spawn_time.TotalSeconds);
                if (sss <= 2f)
                {
                    body.Position = new Vector2(
                        MathHelper.SmoothStep(linked_entity.body.Position.X, target_position.X, (sss / 2f)),
                        MathHelper.SmoothStep(linked_entity.body.Position.Y, target_position.Y, (sss / 2f)));
                }
            }

            // Still runs after a grab has called Die. Die's remove_me guard skips the body
            // teardown on the later call.
            if (uber_Misc.has_time_expired(duration, spawn_time, time))
            {
                Die();
            }
        }
    }
}
