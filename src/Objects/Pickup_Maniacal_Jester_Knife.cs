/*
 * Drops a knife pickup from a Maniacal Jester spell that stays in the world for a set time. The
 * constructor records the owning spell, the jester and the spawn time. CreatePhysicalObject must
 * then be called to create the Farseer body, the sprite, the particle and the pickup sound. Until
 * the body exists, Draw and the particle trigger in Update do nothing. When the player's body
 * touches the knife, it plays the sound, dies and calls RemoveBarrier on the jester. Otherwise,
 * Update removes it once its duration runs out.
 */
using System;
using Runers.ScreenSystem;
using Runers.Utilities;
using Runers.Objects.Spells;
using Runers.Objects.Buffs;
using FarseerPhysics.Dynamics;
using Microsoft.Xna.Framework;
using FarseerPhysics.Factories;
using FarseerPhysics.Dynamics.Contacts;
using Microsoft.Xna.Framework.Graphics;
using ProjectMercury;
using UberLibrary;
using FarseerPhysics.SamplesFramework;
using FarseerPhysics;
using Krypton;
using Krypton.Lights;

namespace Runers.Objects
{
    public class Pickup_Maniacal_Jester_Knife : Pickup
    {
        #region Private Propeties
        private Spell spell_source;
        /// <summary>
        /// -1 until CreatePhysicalObject registers the particle.
        /// </summary>
        private int particle = -1;
        /// <summary>
        /// Set from the screen's game time at construction. Update measures the remaining life from
        /// this point.
        /// </summary>
        private TimeSpan spawn_time = TimeSpan.Zero;
        #endregion

        #region Public Properties

        /// <summary>
        /// Lifetime taken from the remaining_time passed to the constructor, checked against
        /// spawn_time in Update.
        /// </summary>
        public float duration;

        #endregion


        //UNIQUE SPELL PROPERTIES
        #region Unique Spell Properties

        Sprite sprite;
        /// <summary>
        /// Null when the casting spell's owner is not an Enemy_Maniacal_Jester. CollisionEvent
        /// calls RemoveBarrier on it with no null check, so the owner must be a jester.
        /// </summary>
        private Enemy_Maniacal_Jester jester;
        #endregion

        #region Overridden Methods
        #region New Instance

        public Pickup_Maniacal_Jester_Knife(Spell caster_spell, float remaining_time, int unique_id_override)
            :base(unique_id_override)
        {
            updatable_type = UpdatableType.Pickup;
            screen_source = caster_spell.owner.screen_source;
            spawn_time = screen_source.time.gameTime;
            duration = remaining_time;
            spell_source = caster_spell;

            spell_pickup = true;
            // The `as` cast yields null for any other owner type instead of throwing.
            jester = caster_spell.owner as Enemy_Maniacal_Jester;
        }
        #endregion
        #region Setup
        //Creates physical object
        public void CreatePhysicalObject(Vector2 origin, float direction_radians)
        {
            // Without a screen_source, no body, sprite, particle or sound is created, and the
            // pickup stays invisible and untouchable.
            if (screen_source != null)
            {
                body = BodyFactory.CreateCircle(screen_source.World, 0.6f, 1);
                body.IsStatic = false;

                body.Position = origin;
                // The collision handler is attached before the category is set, but Farseer only
                // raises it during a physics step, so the order within this setup does not matter.
                body.OnCollision += CollisionEvent;
                body.FixedRotation = true;
                body.Rotation = direction_radians;
                body.CollisionCategories = Category.Cat5;
                //Set Up Sprite, Animation
                sprite = new Sprite(screen_source.ScreenManager.Content.Load<Texture2D>("enemies/mindboss2/jester_psychicknife"));
                particle = screen_source.RegisterPEMParticle("particles/xml/knife_pickup", ParticleDepth.UnderObjects);
                s_pickup = screen_source.RegisterSEMSoundEffect("sfx/enemy/mindboss2/jester_knife_pickup");                
            }
        }
        #endregion
        #region Collision Event
        public bool CollisionEvent(Fixture a, Fixture b, Contact c)
        {
            // Only the local player counts. The UserData must also be an Entity before the pickup
            // reacts.
            if (b.Body.UserData as Updatable == RoomController.MyPlayer())
            {
                Entity z = (b.Body.UserData as Entity);
                if (z != null)
                {
                    screen_source.PlaySEMSoundEffect(body.Position, s_pickup, 0.1f);

                    Die();
                    // Die runs first and RemoveBarrier second.
                    jester.RemoveBarrier();
                }
            }
            // Uses exact equality, so a body whose categories combine several flags matches only
            // if the combination equals one of these four values.
            if (b.Body.CollisionCategories == Category.Cat1 ||
                b.Body.CollisionCategories == Category.Cat5 ||
                b.Body.CollisionCategories == Category.All ||
                b.Body.CollisionCategories == Category.Cat7)
            {
                return true;
            }
            // Returning false from a Farseer OnCollision handler cancels the contact, so bodies in
            // other categories pass through the knife.
            return false;
        }

        #endregion
        #region Draw
        public override void Draw(RunersTime time)
        {
            if (body != null)
            {
                screen_source.ScreenManager.SpriteBatch.Begin(SpriteSortMode.Deferred, null, null, null, null, null, Resolution.getTransformationMatrix(screen_source.Camera.View));
                screen_source.ScreenManager.SpriteBatch.Draw(sprite.Texture, MyPositionInPixels, null, Color.White, body.Rotation, sprite.Origin, 1f, SpriteEffects.None, 0f);
                screen_source.ScreenManager.SpriteBatch.End();
            }
        }
        #endregion

        #region Update

        public override void Update(RunersTime time)
        {
            if (body != null)
            {
                screen_source.TriggerPEMParticle(particle, MyPositionInPixels);
            }
            // The expiry check runs even when body is null, so a pickup whose body was never
            // created still dies after its duration.
            if (uber_Misc.has_time_expired(duration, spawn_time, time))
            {
                Die();
            }
        }
        #endregion


        #endregion
    }
}
