/*
 * A collectible combiner that adds to a player's double or triple combiner count when touched.
 * CreatePhysicalObject must run after construction: it builds the circle body, hooks
 * CollisionEvent and raises the room's num_rune count. Die disposes the body and lowers that count
 * again. Update emits a sparkle while the body exists, and Draw renders the icon at the body's
 * position.
 */
using System;
using Runers.Utilities;
using Runers.ScreenSystem;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Factories;

namespace Runers.Objects
{
    public class CombinerPickup : Pickup
    {
        /// <summary>
        /// 2 selects the double combiner. Any other value counts as triple in CollisionEvent, but
        /// Draw uses the triple texture only for exactly 3.
        /// </summary>
        public int combiner_size;
        public CombinerPickup(PhysicsGameScreen source,int combiner_size, int unique_id_override) : base(unique_id_override)
        {
            this.updatable_type = UpdatableType.Pickup;
            this.screen_source = source;
            this.combiner_size = combiner_size;

            //THESE ARE DOUBLE COMBINERS RIGHT NOW
            this.combiner_size = 2;
        }

        public void CreatePhysicalObject()
        {
            // Without a screen there is no world to hold the body, so the pickup stays bodiless,
            // and Update and Draw, which both check body, do nothing.
            if (this.screen_source != null)
            {
                //Creates the body
                this.body = BodyFactory.CreateCircle(this.screen_source.World, 0.3f, 1);
                this.body.IsStatic = false;
                this.body.Position = new Vector2(2, 4);
                // Routes Farseer contacts through CollisionEvent, whose return value decides
                // whether the contact gets a physical response.
                this.body.OnCollision += new FarseerPhysics.Dynamics.OnCollisionEventHandler(this.CollisionEvent);
                this.body.FixedRotation = true;
                this.body.CollisionCategories = Category.Cat5;
                this.screen_source.current_room.num_rune++;
                this.pickup_sparkle = screen_source.RegisterPEMParticle("particles/xml/pickup_sparkle", ParticleDepth.OverObjects);
                this.s_pickup = screen_source.RegisterSEMSoundEffect("sfx/spells/knife_grab");
                this.screen_source.PlaySEMSoundEffect(this.body.Position, screen_source.RegisterSEMSoundEffect("sfx/spells/knife_explode"), 0.05f, 1);
            }
        }



        /// <summary>
        /// Only a Cat2 body whose UserData is a Player collects the pickup. Returning false for
        /// that player lets them pass through instead of bouncing off, while Cat1, Cat5, All and
        /// Cat7 bodies are blocked physically.
        /// </summary>
        public bool CollisionEvent(Fixture a, Fixture b, FarseerPhysics.Dynamics.Contacts.Contact c)
        {
            if (b.Body.CollisionCategories == Category.Cat2)
            {
                Player player = b.Body.UserData as Player;
                if (player != null)
                {
                    if (this.combiner_size == 2)
                    {
                        player.doubleCombiners++;
                    }
                    else
                    {
                        player.tripleCombiners++;
                    }
                    string combiner_name = "";
                    if (this.combiner_size == 2)
                    {
                        combiner_name = "Double";   
                    }
                    else
                    {
                        combiner_name = "Triple"; 
                    }
                    player.CreateStatusText(combiner_name + " Combiner", Color.GreenYellow, Color.LawnGreen);
                    player.statistics.PickedUpCombiner();
                    this.screen_source.PlaySEMSoundEffect(this.body.Position, s_pickup, 0.05f, 0);
                    // Die is guarded by remove_me, so only its first call disposes the body and
                    // lowers num_rune.
                    this.Die();
                }
            }
            if (b.Body.CollisionCategories == Category.Cat1 || b.Body.CollisionCategories == Category.Cat5 || b.Body.CollisionCategories == Category.All || b.Body.CollisionCategories == Category.Cat7)
            {
                return true;
            }
            return false;
        }

        public override void Die()
        {
            if (remove_me == false)
            {
                if (body != null)
                {
                    this.body.CollisionCategories = Category.None;
                    this.body.Dispose();
                    this.body = null;
                }

                this.remove_me = true;
                this.screen_source.current_room.num_rune--;
            }
        }

        public override void Update(RunersTime time)
        {
            // has_time_expired measures an interval of 3 from last_sparkle_time, so at most one
            // sparkle is emitted per interval. The offset nudges it right and up in pixels.
            if (body != null && UberLibrary.uber_Misc.has_time_expired(3, last_sparkle_time, time) == true)
            {
                screen_source.TriggerPEMParticle(pickup_sparkle, MyPositionInPixels             
                    + new Vector2(3,-3));
                last_sparkle_time = time.gameTime;
            }
        }

        public override void Draw(RunersTime time)
        {
            if (this.body != null)
            {
                this.screen_source.ScreenManager.SpriteBatch.Begin(SpriteSortMode.Deferred, null, null, null, null, null, Resolution.getTransformationMatrix(screen_source.Camera.View));
                // The triple icon is used only when combiner_size is 3. The origin is the centre
                // of the double icon, and the rotation follows the body, which FixedRotation keeps
                // fixed.
                this.screen_source.ScreenManager.SpriteBatch.Draw(combiner_size == 3 ? DataLoader.UI_combiner_triple : DataLoader.UI_combiner_double, this.MyPositionInPixels, null, Color.White, this.body.Rotation, new Vector2(DataLoader.UI_combiner_double.Width / 2, DataLoader.UI_combiner_double.Height / 2), 1, SpriteEffects.None, 0);
                this.screen_source.ScreenManager.SpriteBatch.End();
            }
        }
    }
}
