#region File Description
//-----------------------------------------------------------------------------
// Healthpack.cs
// 
// Healthpacks are dropped by certain enemies, and when picked up give the 
// player a slight amount of health.
#endregion

#region Using Statements
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using FarseerPhysics;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.DebugViews;
using FarseerPhysics.Factories;

using Runers.Objects.Spells;
using Runers.Utilities;
using Runers.ScreenSystem;
using UberLibrary;
#endregion

namespace Runers.Objects
{
    /// <summary>
    /// A pickup that exists physically only after CreatePhysicalObject runs. Update and Draw skip
    /// body work while body is null, and Die clears the body and the room's count once.
    /// </summary>
    public class Healthpack : Pickup
    {
        public int glow_particle;

        /// <summary>
        /// Each healthpack owns its own texture manager, so its only animation is always index 0.
        /// </summary>
        uber_TextureManager utm;

        public Healthpack(PhysicsGameScreen source, int unique_id_override) : base(unique_id_override)
        {
            this.updatable_type = UpdatableType.Pickup;
            screen_source = source;

            utm = new uber_TextureManager();
        }

        public void CreatePhysicalObject()
        {
            // With no screen, nothing is created: body stays null, the room count is unchanged,
            // and Update and Draw skip their body work.
            if (screen_source != null)
            {
                body = BodyFactory.CreateCircle(screen_source.World, .3f, 1f);
                body.IsStatic = false;
                body.Position = new Vector2(2, 4);
                body.OnCollision += new OnCollisionEventHandler(CollisionEvent);
                body.FixedRotation = true;
                // Cat5 appears in the CollisionEvent list that returns true, so two healthpacks
                // keep their contact with each other.
                body.CollisionCategories = Category.Cat5;

                // Paired with the decrement in Die, which runs at most once because of remove_me.
                screen_source.current_room.num_healthpack++;

                pickup_sparkle = screen_source.RegisterPEMParticle("particles/xml/pickup_sparkle", ParticleDepth.OverObjects);
                s_pickup = screen_source.RegisterSEMSoundEffect("sfx/spells/knife_grab");

                // The spawn sound is registered and played right away rather than stored.
                screen_source.PlaySEMSoundEffect(body.Position, screen_source.RegisterSEMSoundEffect("sfx/spells/knife_explode"), .05f, 1);

                /******** TEXTURES ********/
                utm.RegisterAnimation(screen_source.ScreenManager, "UI/health_pickup", 16, 16, 4, 1, new Point[] { new Point(0, 0), new Point(1, 0), new Point(2, 0), new Point(3, 0) });
                // Index 0 is valid here because this is the first animation registered on the
                // fresh utm.
                utm.SetSpeed(0, .1f);
                utm.SetStandardAnimation(0);


                if (screen_source.screen_type == PhysicsGameScreen.PhysicsScreenType.Tutorial)
                {
                    LoadLight(screen_source, screen_source.mLightTexture, 50, Color.White, 1f, 1f, Krypton.Lights.ShadowType.Illuminated, true);
                }
            }
        }

        /// <summary>
        /// Farseer keeps a contact when OnCollision returns true and cancels it when the handler
        /// returns false.
        /// </summary>
        public bool CollisionEvent(Fixture a, Fixture b, Contact c)
        {
            //always pick me up if it hits the player
            if (b.Body.CollisionCategories == Category.Cat2)
            {
                Player p = b.Body.UserData as Player;
                if (p != null)
                {
                    // A Centaur always takes the pack and triggers its ability, even at full
                    // health.
                    if (p.player_race.type == Utilities.PlayerRace.Centaur)
                    {
                        p.CentaurAbility();
                    }
                    else if (p.current_hp >= p.max_hp)
                    { //do not pick me up if the player is at full health (unless they're a Centaur)
                        return false;
                    }

                    // A pack heals 15, or 12 for a Wisp. A Wisp at 95 of 100 would reach 107 and
                    // is clamped to 100 below.
                    p.current_hp += 15 + (p.player_race.type == PlayerRace.Wisp ? -3 : 0);

                    if (p.current_hp > p.max_hp)
                    {
                        p.current_hp = p.max_hp;
                    }

                    p.CreateStatusText("Health +", Color.GreenYellow, Color.LawnGreen);
                    p.statistics.PickedUpHealthpack();

                    screen_source.PlaySEMSoundEffect(body.Position, s_pickup, .05f, 0);
                    // The sound reads body.Position before Die, which calls CleanBody.
                    this.Die();
                }
            }

            //return true for certain collisions to allow us to pass through them
            if (b.Body.CollisionCategories == Category.Cat1 || b.Body.CollisionCategories == Category.Cat5 || b.Body.CollisionCategories == Category.All || b.Body.CollisionCategories == Category.Cat7)
            {
                return true;
            }
            // Any category not listed gets false, including the player's Cat2.
            return false;
        }

        public override void Die()
        {
            // The remove_me guard makes repeat calls do nothing, so the room count drops only
            // once.
            if (!remove_me)
            {
                CleanBody();
                remove_me = true;
                screen_source.current_room.num_healthpack--;
            }
        }


        public override void Update(RunersTime time)
        {
            if (body != null)
            {
                // A sparkle fires at most every 3 seconds of game time, offset (3, -3) pixels from
                // the pack.
                if (uber_Misc.has_time_expired(3f, last_sparkle_time, time))
                {
                    screen_source.TriggerPEMParticle(pickup_sparkle, this.MyPositionInPixels + new Vector2(3, -3));
                    last_sparkle_time = time.gameTime;
                }
            }

            // The animation advances even before a body exists.
            utm.Update();
            base.Update(time);
        }

        public override void Draw(RunersTime time)
        {
            if (body != null)
            {
                // Each healthpack runs its own SpriteBatch Begin and End with the camera
                // transform.
                screen_source.ScreenManager.SpriteBatch.Begin(SpriteSortMode.Deferred, null, null, null, null, null, Resolution.getTransformationMatrix(screen_source.Camera.View));

                utm.Draw(screen_source.ScreenManager.SpriteBatch, MyPositionInPixels, null, Color.White, body.Rotation, SpriteEffects.None, 0f, 1f);

                screen_source.ScreenManager.SpriteBatch.End();
            }
        }
    }
}
