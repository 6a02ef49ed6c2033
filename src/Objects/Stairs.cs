/*
 * Implements a room's exit stairs: a static circular body in collision category Cat5, drawn on the
 * ground layer, that ends the floor when the player touches it. The touch returns to the main menu
 * in the tutorial. From level 3 on it opens an end-of-demo popup, and otherwise a floor-complete
 * prize panel. SetBodyPositionRandomAndClear moves the stairs to a free random spot. GameOver
 * saves progress before the main menu loads.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FarseerPhysics;
using FarseerPhysics.Common;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Factories;
using FarseerPhysics.Dynamics.Joints;
using Runers.ScreenSystem;
using Runers.Utilities;
using Microsoft.Xna.Framework.Input;
using UberLibrary;
using System.Threading;

using Microsoft.Xna.Framework.Media;




namespace Runers.Objects
{
    class Stairs : Pickup
    {
        private Texture2D texture;
        private bool colliding;
        int stairs_sound;

        public Stairs(PhysicsGameScreen source, int unique_id_override)
            : base(unique_id_override)
        {
            screen_source = source;
            unique_instance_id = RoomController.NextPickupUniqueID();
            updatable_type = UpdatableType.Pickup;
            texture = DataLoader.stairs;

            stairs_sound = screen_source.RegisterSEMSoundEffect("sfx/menu/stairs");

            // Registers for ground-layer drawing, which DrawGround performs; the room's num_stairs
            // count is raised below.
            screen_source.ground_draw.Add(this);

            body = BodyFactory.CreateCircle(screen_source.World, .3f, 1);
            body.IsStatic = true;
            body.OnCollision += CollisionEvent;
            body.CollisionCategories = Category.Cat5;

            screen_source.current_room.num_stairs++;
        }

        /// <summary>
        /// Accept handler of the end-of-demo popup. It stores the difficulty in the local player's
        /// statistics, writes them and the save file, and sends anonymous stats on a thread-pool
        /// thread so loading is not held up. It then stops music and loads the background and main
        /// menu screens.
        /// </summary>
        public void GameOver(object sender, EventArgs e)
        {
            RoomController.MyPlayer().statistics.difficulty = Globals.difficulty_level;
            RoomController.MyPlayer().statistics.WriteToFile();
            RunersFile.SaveFile();

            ThreadPool.QueueUserWorkItem(delegate(object arg)
            {
                Globals.SendAnonymousStatsToDB();
            });


            MediaPlayer.Stop();
            LoadingScreen.Load(screen_source.ScreenManager, false, new GameScreen[] { new BackgroundScreen(), new MainMenuScreen(true) });
        }

        public bool CollisionEvent(Fixture a, Fixture b, Contact c)
        {
            // The colliding flag limits the trigger to one run; nothing here clears it, so later
            // touches only reach the return value below.
            if (b.Body.CollisionCategories == Category.Cat2
                && !colliding && b.Body.UserData is Player)
            {
                screen_source.PlaySEMSoundEffect(body.Position, stairs_sound, 0.15f);

                colliding = true;

                // In the tutorial the player's motion is cleared, the overlay closed and the main
                // menu loaded; returning true here skips the popups.
                if (screen_source is TutorialScreen)
                {
                    RoomController.MyPlayer().body.ResetDynamics();

                    if (screen_source.ScreenManager.Tutorial_Overlay_Screen != null)
                    {
                        screen_source.ScreenManager.Tutorial_Overlay_Screen.ExitScreen();
                    }

                    LoadingScreen.Load(screen_source.ScreenManager, true, "Loading main menu...", new BackgroundScreen(), new MainMenuScreen(true));
                    return true;
                }


                // From level 3 on, the popup's accept leads to GameOver; below that, a prize panel
                // for the finished floor is shown.
                if (Globals.current_level >= 3)
                {
                    string message = "Thank you for playing the demo! Please send any feedback to: " +
                        uber_Misc.ColorText(Color.Yellow, "feedback@gamestudio.example") + Environment.NewLine + Environment.NewLine +
                        "Press <Escape> to quit";
                    PopUpDialogScreen screen = new PopUpDialogScreen(PopUpDialogScreen.PopupDialogType.NoButton, true, true, message);
                    screen.OnAccept += GameOver;

                    screen_source.ScreenManager.AddScreen(screen);
                }
                else
                {
                    screen_source.ScreenManager.AddScreen(new PopupPrizePanel(screen_source, PopupPrizePanel.PrizeMode.FloorComplete, ""));
                }
            }

            // True keeps the contact for bodies in Cat1, Cat5 or All. False makes Farseer ignore
            // it, so other bodies, such as the player on Cat2 outside the tutorial, pass over the
            // stairs.
            if (b.Body.CollisionCategories == Category.Cat1 || b.Body.CollisionCategories == Category.Cat5 || b.Body.CollisionCategories == Category.All)
            {
                return true;
            }

            return false;
        }

        public override void Update(RunersTime time)
        {
        }

        public override void DrawGround(RunersTime time)
        {
            if (body != null)
            {
                screen_source.ScreenManager.SpriteBatch.Begin(
                    SpriteSortMode.Deferred,
                    BlendState.AlphaBlend,
                    SamplerState.LinearClamp,
                    DepthStencilState.Default,
                    RasterizerState.CullNone, null,
                    Resolution.getTransformationMatrix(screen_source.Camera.View));

                // Drawn centered on the body and rotated with it under the camera's view
                // transform.
                screen_source.ScreenManager.SpriteBatch.Draw(
                    texture, this.MyPositionInPixels, 
                    null, Color.White, body.Rotation, 
                    new Vector2(texture.Width / 2, texture.Height / 2), 
                    1, SpriteEffects.None, 0);

                screen_source.ScreenManager.SpriteBatch.End();
            }
        }

        /// <summary>
        /// Tries up to 200 random points in the room. A point is rejected if an enemy,
        /// destructible, pickup or buff placer is within radius 1.0, the player within 11.0, or a
        /// wall within 3.0. If every try fails, the body stays at the last point tried.
        /// </summary>
        public void SetBodyPositionRandomAndClear()
        {
            bool good = false;
            for (int tries = 0; !good && tries < 200; tries++)
            {
                body.Position = screen_source.current_room.RandomPointInRoom(0.5f);
                good = true;

                if (uber_Misc.CollisionCircle(screen_source, body.Position, 1.0f, UpdatableType.Enemy, UpdatableType.Destructible, UpdatableType.Pickup, UpdatableType.Buffplacer).Count > 0)
                {
                    good = false;
                }

                if (uber_Misc.CollisionCircle(screen_source, body.Position, 11.0f, UpdatableType.Player).Count > 0)
                {
                    good = false;
                }

                if (uber_Misc.CollisionCircleWalls(screen_source.current_room, body.Position, 3.0f))
                {
                    good = false;
                }
            }
        }
    }
}
