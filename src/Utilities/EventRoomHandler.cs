/*
 * Reuses the boss handler machinery for timed event rooms. It spawns enemies from a weighted list,
 * shows an icon on the map with a hover tooltip, and judges the event on every update. While
 * active, Update calls MidJudge to test for success, or fails the event once no players are alive
 * or the time limit has expired. Success fades the icon and opens the room; failure fades it and
 * detaches the handler from the room; both go back to the floor song. CreateEventIconImage must
 * run before either outcome, because both use updatable_image without a null check.
 */
namespace Runers.Utilities
{
    using FarseerPhysics.SamplesFramework;
    using Microsoft;
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Graphics;
    using Microsoft.Xna.Framework.Media;
    using Runers.Objects;
    using System;
    using System.Collections.Generic;
    using UberLibrary;

    public class EventRoomHandler : BossHandler
    {
        /// <summary>
        /// In practice any value of 0 or less disables the time limit, not only -1.
        /// </summary>
        public float time_allowed; // The amount of time the event room survives for, -1 is infinity
        public Room afflicted_room; // Target room handled by this handler
        protected int room_song_id; // Song played in this room
        protected Song room_song; // What song will play in the event room
        /// <summary>
        /// Created by CreateEventIconImage; Update and Draw skip it while it is null.
        /// </summary>
        public UpdatableImage updatable_image;
        public Texture2D event_icon; // An image that will appear on the map when the event room is created
        public string event_name = "";
        public string event_description = "";
        private int particle_success= -1;
        private int particle_failed = -1;
        public int particle_trigger = -1;
        /// <summary>
        /// TimeSpan.Zero marks "not started yet"; the first Update replaces it with the current
        /// game time, and the time limit is measured from then.
        /// </summary>
        protected TimeSpan start_time = TimeSpan.Zero;

        /// <summary>
        /// One kind of enemy an event room spawns: count of them, with the weight of the kind.
        /// </summary>
        public class Floor10EnemySpawn
        {
            public Enums.MasterEnemyList type;
            public float weight;
            public int count;

            public Floor10EnemySpawn(Enums.MasterEnemyList type, float weight, int count)
            {
                this.type = type;
                this.weight = weight;
                this.count = count;
            }
        }

        protected List<Floor10EnemySpawn> spawns = new List<Floor10EnemySpawn>();

        /// <summary>
        /// Puts count enemies of each spawns entry at random points of the room, inactive: the
        /// handler reveals them on EnterRoom and wakes them in InitialSpawn.
        /// </summary>
        protected void SpawnEnemies(Room room)
        {
            foreach (Floor10EnemySpawn spawn in spawns)
            {
                for (int i = 0; i < spawn.count; i++)
                {
                    // Kinds the library cannot build come back null and are skipped. Each enemy is
                    // placed at a random point, finalised and deactivated, then registered with
                    // both the screen and the room.
                    Enemy e = EnemyPackLibrary.SpawnSpecificEnemy(spawn.type, screen_source, -1);
                    if (e == null) continue;
                    e.LoadContent();
                    e.body.Position = room.RandomPointInRoom(3f);
                    e.FinalizeSetup();
                    e.Deactivate();
                    screen_source.objects.Add(e);
                    room.enemies.Add(e);
                }
            }
        }

        /// <summary>
        /// Passes the room's screen to the base constructor, so the boss particles and sounds are
        /// registered too, and adds the event's own three particles.
        /// </summary>
        public EventRoomHandler(Room room) : base(room.screen_source)
        {
            this.afflicted_room = room;
            this.particle_success = this.screen_source.RegisterPEMParticle("particles/non_spell_xml/event_success");
            this.particle_failed = this.screen_source.RegisterPEMParticle("particles/non_spell_xml/event_failed");
            this.particle_trigger = this.screen_source.RegisterPEMParticle("particles/non_spell_xml/event_trigger");
        }

        /// <summary>
        /// Overrides the base version, which would only log an error, with an empty one.
        /// </summary>
        public override void InitialSpawn(Room room)
        {
            
        }

        public virtual void EnterRoom()
        {

        }

        public virtual void LeaveRoom()
        {

        }

        // Called every update
        //  Return true to trigger success
        public virtual bool MidJudge()
        {
            return false;
        }

        public override void Update(RunersTime time)
        {
            if (start_time == TimeSpan.Zero)
            {
                start_time = time.gameTime;
            }

            // Conditions
            if (this.active)
            {
                // Evaluate all child classes for parameters that determine success in the event room
                if (this.MidJudge())
                {
                    // TriggerSuccess does not clear active by itself, so it is cleared here to
                    // stop the judging from repeating.
                    this.TriggerSuccess();
                    this.active = false;
                }
                else if (!Globals.AnyPlayersAlive() || (time_allowed > 0 && uber_Misc.has_time_expired(time_allowed, start_time, time)))
                {
                    // TriggerFailure clears active itself.
                    this.TriggerFailure();
                }
            }

            if (this.updatable_image != null) { this.updatable_image.Update(time); }
        }

        public override void Draw()
        {
            base.Draw();
            if(this.updatable_image != null) { this.updatable_image.Draw(screen_source.time); }
        }

        /// <summary>
        /// Draws the event's own HUD text (counters and the like); the screen calls it with its HUD.
        /// </summary>
        public virtual void DrawUI()
        {
        }


        // Methods
        public virtual void TriggerSuccess()
        {
            // The burst and fade start at the icon's current position. Its position is re-added so
            // the fade happens in place, and it expires after 30.
            this.screen_source.TriggerPEMParticle(this.particle_success, ConvertUnits.ToDisplayUnits(new Vector2(this.updatable_image.image.current_x, this.updatable_image.image.current_y)));
            this.updatable_image.image.add_position(new Vector2(this.updatable_image.image.current_x, this.updatable_image.image.current_y));
            this.updatable_image.image.add_opacity(0.5f, 0, 30);
            this.updatable_image.image.add_expire(30);
            this.updatable_image.image.refresh();

            
            // Opens the room but keeps the handler on it, unlike TriggerFailure.
            this.afflicted_room.Unlock(false); // Open the room
            screen_source.PlayFloorSong();
        }

        public virtual void TriggerFailure()
        {
            // Failure fades the icon faster than success, over 10 instead of 30.
            this.screen_source.TriggerPEMParticle(this.particle_failed, ConvertUnits.ToDisplayUnits(new Vector2(this.updatable_image.image.current_x, this.updatable_image.image.current_y)));
            this.updatable_image.image.add_position(new Vector2(this.updatable_image.image.current_x, this.updatable_image.image.current_y));
            this.updatable_image.image.add_opacity(0.5f, 0, 10);
            this.updatable_image.image.add_expire(10);
            this.updatable_image.image.refresh();

            // Detaches the handler from the room.
            this.afflicted_room.event_handler = null;
            this.active = false;
            screen_source.PlayFloorSong();
        }

        public void PlayEventRoomSong()
        {
            // The event song loops, and its volume comes from the SongLibrary entry at
            // room_song_id.
            MediaPlayer.Play(this.room_song);
            MediaPlayer.IsRepeating = true;
            Globals.VolumeUpdate(SongLibrary.songs[this.room_song_id].volume, false);
        }

        public int GetEventRoomSongId()
        {
            return this.room_song_id;
        }

        public void CreateEventIconImage(Vector2 position)
        {
            // The icon is placed in simulation units at 0.7 opacity, and the hover callback draws
            // the tooltip.
            this.updatable_image = new UpdatableImage(this.screen_source, this.event_icon);
            this.updatable_image.image.add_position(position);
            this.updatable_image.image.add_opacity(0.7f);
            this.updatable_image.image.is_sim_units = true;
            this.updatable_image.image.hover_draw_callback = this.ImageHover;
            this.updatable_image.image.refresh();
        }

        public void MoveEventIconImage()
        {
            // Converts the icon's current world position to screen coordinates and switches off
            // sim units, so the following tween runs in screen space.
            Vector2 pos = new Vector2(this.updatable_image.image.current_x, this.updatable_image.image.current_y);
            this.updatable_image.image.current_x = this.screen_source.Camera.ConvertWorldToScreen(pos).X;
            this.updatable_image.image.current_y = this.screen_source.Camera.ConvertWorldToScreen(pos).Y;

            this.updatable_image.image.is_sim_units = false;
            this.updatable_image.image.add_opacity(0.7f, 1, 60);
            // Glides the icon to (screen centre X, 112) over 60 with exponential easing while its
            // opacity rises from 0.7 to 1.
            this.updatable_image.image.add_position(this.updatable_image.image.current_x,
                this.updatable_image.image.current_y, Resolution.GetVirtualCenter().X, 112, 60, 0, uber_Image.PositionMode.exponential, uber_Image.PositionLoopBehavior.none);
            this.updatable_image.image.refresh();
        }

        public void ImageHover(uber_Image image)
        {
            Point mouse = InputHelper.GetMousePoint();

            int width = 0;
            int height = 0;
            List<string> text_lines = new List<string>();
            text_lines.Add(this.event_name);
            text_lines.Add("");
            text_lines.Add(this.event_description);
            
            // Fills width and height with the size of the name, a blank line and the description,
            // wrapped at 200.
            uber_Misc.FitTextInABox(this.screen_source.ScreenManager.Fonts.DetailsFont, 200, ref height, ref width, text_lines.ToArray());

            // The box is offset 16 from the cursor (20 minus 4 of padding) and is 8 larger than
            // the text, leaving 4 on each side.
            Rectangle backer = new Rectangle(mouse.X - 4 + 20, mouse.Y - 4 + 20, width + 8, height + 8);

            // The tooltip uses the icon's current opacity, so it fades along with the icon.
            Color draw_color = uber_Misc.ApplyAlpha(Color.White, image.current_opacity);
            this.screen_source.ScreenManager.SpriteBatch.Draw(DataLoader.UI_gradient, backer, draw_color);
            Globals.DrawRectangle(backer.X, backer.Y, backer.Width, backer.Height, 1, DataLoader.UI_white_pixel, null, screen_source.ScreenManager.SpriteBatch, draw_color);

            uber_Misc.DrawTextInABox(this.screen_source.ScreenManager.Fonts.DetailsFont, 200, new Vector2(backer.X + 4, backer.Y + 4), this.screen_source.ScreenManager,
                draw_color, text_lines.ToArray());
        }

        public float GetXPToAward()
        {
            // Grows with the level: level 4 gives 200 + 200 = 400.
            return 200 + 50 * Globals.current_level;
        }
    }
}
