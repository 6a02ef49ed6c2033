using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Media;
using FarseerPhysics;
using FarseerPhysics.Common;
using FarseerPhysics.Common.Decomposition;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Factories;
using FarseerPhysics.SamplesFramework;
using Krypton;
using Krypton.Lights;
using ProjectMercury.Emitters;
using ProjectMercury.Renderers;
using Runers.Framework;
using Runers.Objects;
using Runers.Utilities;
using UberLibrary;

namespace Runers.ScreenSystem
{
    /// <summary>
    /// The screen a run is played on: one floor of rooms in one physics world. It builds the
    /// floor, steps the world, updates and draws the objects and the HUD, moves the player from
    /// room to room and opens the screens a run reaches (inventory, game over). Challenges, the
    /// tutorial and the spell demo derive from it.
    /// </summary>
    public partial class PhysicsGameScreen : GameScreen
    {
        public enum PhysicsScreenType
        {
            Adventure,
            Tutorial,
            Challenge,
            /// <summary>
            /// A floor of the adventure.
            /// </summary>
            Level = Adventure
        }

        public PhysicsScreenType screen_type = PhysicsScreenType.Adventure;

        public World World;
        public Camera2D Camera;
        public bool EnableCameraControl;
        /// <summary>
        /// While true the camera follows the player; handlers clear it to hold the camera where
        /// they put it.
        /// </summary>
        public bool camera_tracking = true;

        /// <summary>
        /// Every object of the floor, in every room; rooms find theirs by position.
        /// </summary>
        public List<Updatable> objects;
        /// <summary>
        /// Objects that draw on the floor, under everything else (DrawGround).
        /// </summary>
        public List<Updatable> ground_draw;
        /// <summary>
        /// Enemies fighting for the player; they follow the player from room to room.
        /// </summary>
        public List<Enemy> player_summons;

        public List<Room> rooms;
        public Room current_room;
        public Tileset tileset;

        public Texture2D mLightTexture;

        public BossHandler boss_handler;
        public Song boss_song;
        public int boss_song_id = -1;
        private Enums.MasterBossList boss_type;

        /// <summary>
        /// Effect the floor is drawn with while current_tech is set; a boss swaps the technique.
        /// </summary>
        public Effect draw_effect;
        public EffectTechnique current_tech;
        public EffectTechnique shifting_technique;

        public int s_crit = -1;
        public int adjacent_room_boss_particle = -1;
        public int adjacent_room_buff_particle = -1;
        public int adjacent_room_event_particle = -1;
        public int champion_particle = -1;

        /// <summary>
        /// The room the player just left, drawn while the camera pans away from it.
        /// </summary>
        private Room previous_room;
        private bool room_pan_pending;

        private float shake_magnitude;
        private bool shake_fade;
        private TimeSpan shake_start, shake_end;
        private Vector2 shake_offset;

        private TimeSpan xp_flash_time = TimeSpan.Zero;
        private TimeSpan last_hint_time = TimeSpan.Zero;
        private TimeSpan death_time = TimeSpan.Zero;
        private bool game_over;

        public PhysicsGameScreen()
        {
            TransitionOnTime = TimeSpan.FromSeconds(Globals.perf_transition_time);
            TransitionOffTime = TimeSpan.FromSeconds(Globals.perf_transition_time);
            HasCursor = true;

            objects = new List<Updatable>();
            ground_draw = new List<Updatable>();
            player_summons = new List<Enemy>();
            rooms = new List<Room>();
        }

        #region Loading

        /// <summary>
        /// Builds the floor of Globals.current_level around the player of RoomController and
        /// starts it in its first room.
        /// </summary>
        public override void LoadContent()
        {
            base.LoadContent();
            LoadWorld();

            Player player = RoomController.MyPlayer();
            // A player on no floor yet begins its run here, new or continued, and takes its race's
            // benefits once (a continued run's race_applied, set by LoadGame, keeps its stats from
            // taking them twice); PlayerSetup gives Shade's on every floor.
            bool run_begins = player.screen_source == null && screen_type == PhysicsScreenType.Adventure;
            BuildFloor(Globals.current_level);
            PlacePlayer(player);
            if (run_begins && player.player_race != null && player.player_race.type != PlayerRace.Shade)
                player.player_race.apply_function(player);
            player.statistics.FloorDiscovered();
            player.statistics.RoomDiscovered();
            current_room.explored = true;

            Globals.paused = Enums.PauseState.Unpaused;
            EnterRoom(current_room);
            Camera.SetPosition(CameraTarget(current_room), false);
            Camera.Jump2Target();

            ScreenManager.Game.ResetElapsedTime();
        }

        /// <summary>
        /// Sets the player up in the middle of the current room, with its light.
        /// </summary>
        protected void PlacePlayer(Player player)
        {
            player.PlayerSetup(this);
            player.body.Position = current_room.RoomCenter;
            player.LoadLight(this, mLightTexture, 200.0f, Color.White, 2.0f, 1.0f, ShadowType.Illuminated, true);
            objects.Add(player);
        }

        /// <summary>
        /// Makes the physics world, the camera, the particle manager and the light texture, and
        /// registers the effects the screen itself plays. GameScreen.LoadContent, run just before,
        /// has made the sound list and the string handlers.
        /// </summary>
        protected void LoadWorld()
        {
            World = new World(Vector2.Zero);
            World.ContactManager.BeginContact = BeginContact;
            World.ContactManager.EndContact = EndContact;

            Camera = new Camera2D(ScreenManager.GraphicsDevice, this);

            particle_renderer = new SpriteBatchRenderer { GraphicsDeviceService = ScreenManager.GraphicsDeviceManager };
            particle_renderer.LoadContent(ScreenManager.Content);
            InitializePEM();

            if (mLightTexture == null)
                mLightTexture = LightTextureBuilder.CreatePointLight(ScreenManager.GraphicsDevice, 512);

            draw_effect = ScreenManager._basicEffect;
            if (draw_effect != null)
                shifting_technique = draw_effect.Techniques["Shifting"];

            s_crit = RegisterSEMSoundEffect("sfx/player/crit");
            champion_particle = RegisterPEMParticle("particles/xml/champion_aura", ParticleDepth.UnderObjects);
            adjacent_room_boss_particle = RegisterPEMParticle("particles/non_spell_xml/adjacent_room_boss");
            adjacent_room_buff_particle = RegisterPEMParticle("particles/non_spell_xml/adjacent_room_buff");
            adjacent_room_event_particle = RegisterPEMParticle("particles/non_spell_xml/adjacent_room_event");
        }

        /// <summary>
        /// A floor of one empty room, for the screens that play in a single arena.
        /// </summary>
        protected void BuildSingleRoomFloor()
        {
            int[,] ids = new int[10, 10];
            for (int x = 0; x < 10; x++)
                for (int y = 0; y < 10; y++)
                    ids[x, y] = -1;
            ids[0, 0] = 0;
            rooms = FloorGenerator.BuildFloor(this, ids, new int[10, 10]);
            current_room = rooms[0];
            foreach (Room r in rooms)
            {
                r.GenerateRoomLayout();
                r.FinalizeSetup();
            }
        }

        /// <summary>
        /// Generates the rooms of a floor, lays them out in the world and fills them.
        /// </summary>
        protected virtual void BuildFloor(int level)
        {
            rooms = FloorGenerator.GenerateFloor(level, this);
            current_room = rooms.Find(r => r.current_room);

            if (rooms.Exists(r => r.boss_room))
            {
                boss_type = BossHandler.GetRandomBossType();
                boss_song_id = SongLibrary.GetSongBoss(boss_type);
                boss_song = ScreenManager.Content.Load<Song>(SongLibrary.songs[boss_song_id].path);
            }

            foreach (Room r in rooms)
            {
                r.GenerateRoomLayout();
                r.FinalizeSetup();
            }
            foreach (Room r in rooms)
            {
                r.Populate(level);
                if (r != current_room)
                    r.DeactivateRoom();
            }
        }

        public override void UnloadContent()
        {
            // The lights of this floor leave with it.
            if (ScreenManager != null && ScreenManager.Krypton != null)
                ScreenManager.Krypton.Lights.Clear();
            base.UnloadContent();
        }

        #endregion

        #region Update

        public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
        {
            base.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);
            if (World == null || current_room == null)
                return;

            FadeToColorUpdate();
            if (Globals.paused != Enums.PauseState.Unpaused || coveredByOtherScreen)
                return;

            float elapsed = (float)gameTime.ElapsedGameTime.TotalSeconds;
            time.gameTime += gameTime.ElapsedGameTime;

            for (int i = 0; i < objects.Count; i++)
            {
                if (objects[i].remove_me)
                {
                    objects.RemoveAt(i--);
                    continue;
                }
                // The objects of the rooms the player is not in sleep (DeactivateRoom).
                if (objects[i].active != Enums.ActiveState.Inactive)
                    objects[i].Update(time);
            }

            // Steps are capped so that fast bodies don't pass through walls on a slow frame.
            World.Step(Math.Min(elapsed, 1f / 30f));

            current_room.Update(time);
            if (boss_handler != null)
                boss_handler.Update(time);
            player_summons.RemoveAll(e => e.remove_me);

            HandleRoomExit();
            ShowDoorHints();
            HandleDeath();

            string_handler.Update(gameTime);
            sh.Update(RunersTime.MakeGameTime(time));
            pem.Update(elapsed, false);

            UpdateCamera(gameTime);
        }

        public override void HandleInput(InputHelper input, GameTime gameTime)
        {
            base.HandleInput(input, gameTime);
            if (World == null || game_over)
                return;

            if (input.IsNewKeyPress(Globals.key_map))
                map_shown = !map_shown;
            map_held = input.KeyboardState.IsKeyDown(Globals.key_map);
            statistics_held = input.IsStatisticsPress();

            // A challenge opens its own menu on these keys.
            Player player = RoomController.MyPlayer();
            if (!(this is ChallengeScreen))
            {
                if (input.IsNewKeyPress(Globals.key_pause))
                {
                    if (Globals.paused == Enums.PauseState.Player)
                        SetPauseMode(Enums.PauseState.Unpaused);
                    else if (Globals.paused == Enums.PauseState.Unpaused)
                        SetPauseMode(Enums.PauseState.Player);
                }
                if (input.IsNewKeyPress(Globals.key_inventory) && player != null && !player.dead)
                {
                    ScreenManager.AddScreen(screen_type == PhysicsScreenType.Tutorial ? new TutorialInventoryScreen(this) : new InventoryScreen(this));
                    return;
                }
            }

            if (player != null && !room_pan_pending)
                player.HandleInput(input, time);
        }

        /// <summary>
        /// Pauses or resumes play for the player (the pause key).
        /// </summary>
        public void SetPauseMode(Enums.PauseState mode)
        {
            Globals.paused = mode;
            if (mode == Enums.PauseState.Player)
                MediaPlayer.Pause();
            else if (MediaPlayer.State == MediaState.Paused)
                MediaPlayer.Resume();
        }

        /// <summary>
        /// Once the player's body crosses an open doorway, the player goes to the room behind it.
        /// </summary>
        private void HandleRoomExit()
        {
            Player player = RoomController.MyPlayer();
            if (room_pan_pending || current_room.locked || player == null || player.body == null || player.dead)
                return;

            Vector2 p = player.body.Position;
            int side = 0;
            if (p.Y < current_room.RoomWallTop) side = 1;
            else if (p.X > current_room.RoomWallRight) side = 2;
            else if (p.Y > current_room.RoomWallBottom) side = 3;
            else if (p.X < current_room.RoomWallLeft) side = 4;

            if (side != 0 && current_room.GetExit(side) >= 0)
                ChangeRoom(rooms[current_room.GetExit(side)], side);
        }

        /// <summary>
        /// Moves the player (and the summons) through the door of a side into the next room, and
        /// pans the camera there. The room wakes when the pan ends (CameraPanCallback).
        /// </summary>
        public void ChangeRoom(Room next, int side)
        {
            Player player = RoomController.MyPlayer();
            Room old = current_room;

            if (old.event_handler != null)
                old.event_handler.LeaveRoom();
            old.DeactivateRoom();
            old.current_room = false;

            previous_room = old;
            current_room = next;
            next.current_room = true;
            if (!next.explored)
            {
                next.explored = true;
                player.statistics.RoomDiscovered();
            }

            // The player comes in through the opposite door, a little inside the room.
            int entry = side > 2 ? side - 2 : side + 2;
            Vector2 position = DoorPosition(next, entry) + DoorInward(entry) * 1.5f;
            player.body.Position = position;
            player.body.ResetDynamics();
            for (int i = 0; i < player_summons.Count; i++)
            {
                if (player_summons[i].body != null)
                    player_summons[i].body.Position = position + DoorInward(entry) * (1 + i % 3);
            }
            player.RoomChangeCallback();
            foreach (Spell s in player.spells)
            {
                if (s != null)
                    s.RoomChangeCallback();
            }
            player.DestroyAllBullets();

            room_pan_pending = true;
            player.Lock();
            Camera.SetPosition(CameraTarget(next), true);
        }

        /// <summary>
        /// The camera reports a pan; when the pan into a new room is over, the room wakes.
        /// </summary>
        public void CameraPanCallback(Enums.CameraPanCode code)
        {
            if (code != Enums.CameraPanCode.RoomPanFinished || !room_pan_pending)
                return;

            room_pan_pending = false;
            previous_room = null;
            RoomController.MyPlayer().Unlock();
            EnterRoom(current_room);
        }

        /// <summary>
        /// Wakes a room the player stands in: its objects, its lock, its event or boss, and the
        /// music that goes with it.
        /// </summary>
        private void EnterRoom(Room room)
        {
            room.ActivateRoom(time, false);
            if (room.event_handler != null)
                room.event_handler.EnterRoom();

            if (room.boss_room && !room.boss_dead && boss_handler == null && screen_type == PhysicsScreenType.Adventure)
            {
                BossHandler handler = BossHandler.SpawnSpecificBossHandler(boss_type, this);
                if (handler != null)
                {
                    boss_handler = handler;
                    room.boss_handler = handler;
                    handler.InitialSpawn(room);
                    // The fight holds the player in; Destroy opens the room again.
                    room.Lock();
                    handler.Encounter();
                    if (boss_song != null)
                    {
                        MediaPlayer.Play(boss_song);
                        MediaPlayer.IsRepeating = true;
                        Globals.VolumeUpdate(SongLibrary.songs[boss_song_id].volume, false);
                    }
                    return;
                }
            }
            if (!room.boss_room || room.boss_dead)
                PlayFloorSong();
        }

        /// <summary>
        /// Plays the floor's music unless it is playing already.
        /// </summary>
        public void PlayFloorSong()
        {
            int id = SongLibrary.GetSong(screen_type, tileset);
            if (id == song_id && MediaPlayer.State == MediaState.Playing)
                return;
            song_id = id;
            ScreenManager.SongPlay(id);
            Globals.VolumeUpdate(SongLibrary.songs[id].volume, false);
        }

        /// <summary>
        /// After the player died and the death has shown for a moment, the run ends: the
        /// statistics are written and a message leads back to the main menu.
        /// </summary>
        private void HandleDeath()
        {
            Player player = RoomController.MyPlayer();
            if (game_over || player == null || !player.dead || screen_type != PhysicsScreenType.Adventure)
                return;

            if (death_time == TimeSpan.Zero)
                death_time = time.gameTime;
            if (uber_Misc.has_time_expired(3f, death_time, time))
            {
                game_over = true;

                player.statistics.difficulty = Globals.difficulty_level;
                player.statistics.WriteToFile();
                RunersFile.DestroyGameSave();
                Globals.game_loadable = false;
                RunersFile.SaveFile();
                ThreadPool.QueueUserWorkItem(delegate(object arg) { Globals.SendAnonymousStatsToDB(); });
                MediaPlayer.Stop();

                PopUpDialogScreen dialog = new PopUpDialogScreen(PopUpDialogScreen.PopupDialogType.Ok, true, true,
                    "You have died on floor " + Globals.current_level + ".", "");
                dialog.OnAccept += delegate(object sender, EventArgs e)
                {
                    LoadingScreen.Load(ScreenManager, false, new GameScreen[] { new BackgroundScreen(), new MainMenuScreen(true) });
                };
                ScreenManager.AddScreen(dialog);
            }
        }

        #endregion

        #region Camera

        /// <summary>
        /// Shakes the camera by magnitude pixels for duration seconds, fading out if fade.
        /// </summary>
        public void TriggerCameraShake(float magnitude, float duration, bool fade = false)
        {
            shake_magnitude = magnitude;
            shake_fade = fade;
            shake_start = time.gameTime;
            shake_end = duration >= TimeSpan.MaxValue.TotalSeconds / 2 ? TimeSpan.MaxValue : time.gameTime + TimeSpan.FromSeconds(duration);
        }

        public void StopCameraShake()
        {
            shake_magnitude = 0;
        }

        /// <summary>
        /// Where the camera looks to keep a point in view without showing anything outside the
        /// point's room (display units).
        /// </summary>
        private Vector2 CameraTarget(Room room, Vector2? focus = null)
        {
            Vector2 center = room.camera_center_position;
            if (focus == null)
                return center;
            float zoom = Math.Max(Camera.Zoom, 0.01f);
            float half_w = Math.Max(0, Room.WIDTH / 2 - Resolution.VWidth / 2f / zoom);
            float half_h = Math.Max(0, Room.HEIGHT / 2 - Resolution.VHeight / 2f / zoom);
            return new Vector2(MathHelper.Clamp(focus.Value.X, center.X - half_w, center.X + half_w),
                MathHelper.Clamp(focus.Value.Y, center.Y - half_h, center.Y + half_h));
        }

        private void UpdateCamera(GameTime gameTime)
        {
            if (!Camera.Panning || !room_pan_pending)
            {
                // The anchor holds where the camera rests; the shake is added on top of it.
                Vector2 anchor = Camera._anchor - shake_offset;
                Player player = RoomController.MyPlayer();
                if (camera_tracking && !Globals.secret_k_toggle && player != null && player.body != null)
                    anchor = CameraTarget(current_room, player.MyPositionInPixels);
                else if (camera_tracking && !Globals.secret_k_toggle)
                    anchor = CameraTarget(current_room, anchor);

                shake_offset = Vector2.Zero;
                if (shake_magnitude > 0 && time.gameTime < shake_end)
                {
                    float strength = shake_magnitude;
                    if (shake_fade && shake_end != TimeSpan.MaxValue)
                        strength *= 1f - (float)((time.gameTime - shake_start).TotalSeconds / (shake_end - shake_start).TotalSeconds);
                    shake_offset = new Vector2(Globals.RandomFloatBetween(-strength, strength), Globals.RandomFloatBetween(-strength, strength));
                }
                Camera.SetAnchor(anchor + shake_offset);
                if (!Camera.Panning)
                    Camera.SetPosition();
            }
            Camera.Update(gameTime);
        }

        #endregion

        #region Doors

        /// <summary>
        /// The middle of the doorway of a side, on the wall line (simulation units).
        /// </summary>
        public static Vector2 DoorPosition(Room room, int side)
        {
            switch (side)
            {
                case 1: return new Vector2(room.RoomCenter.X, room.RoomWallTop);
                case 2: return new Vector2(room.RoomWallRight, room.RoomCenter.Y);
                case 3: return new Vector2(room.RoomCenter.X, room.RoomWallBottom);
                default: return new Vector2(room.RoomWallLeft, room.RoomCenter.Y);
            }
        }

        private static Vector2 DoorInward(int side)
        {
            switch (side)
            {
                case 1: return new Vector2(0, 1);
                case 2: return new Vector2(-1, 0);
                case 3: return new Vector2(0, -1);
                default: return new Vector2(1, 0);
            }
        }

        /// <summary>
        /// The open doors show what is behind them: a boss, an aura or an event.
        /// </summary>
        private void ShowDoorHints()
        {
            if (current_room.locked || (last_hint_time != TimeSpan.Zero && !uber_Misc.has_time_expired(0.15f, last_hint_time, time)))
                return;
            last_hint_time = time.gameTime;

            for (int side = 1; side <= 4; side++)
            {
                int id = current_room.GetExit(side);
                if (id < 0)
                    continue;
                Room r = rooms[id];
                int particle = -1;
                if (r.boss_room && !r.boss_dead)
                    particle = adjacent_room_boss_particle;
                else if (r.event_handler != null)
                    particle = adjacent_room_event_particle;
                else if (r.room_buffs.Count > 0)
                    particle = adjacent_room_buff_particle;
                if (particle < 0 || particle >= pem.Count)
                    continue;

                // The emitters lie along the doorway.
                float angle = side == 1 || side == 3 ? 0f : MathHelper.PiOver2;
                for (int i = 0; i < GetPEMEmitter(particle).Count; i++)
                {
                    if (GetPEMEmitter(particle)[i] is LineEmitter)
                        (GetPEMEmitter(particle)[i] as LineEmitter).Angle = angle;
                }
                TriggerPEMParticle(particle, ConvertUnits.ToDisplayUnits(DoorPosition(current_room, side)));
            }
        }

        #endregion

        #region Queries

        /// <summary>
        /// Every object of the floor of the given types; bullets of every spell in flight are
        /// included when Bullet is asked for.
        /// </summary>
        public List<Updatable> GetAllObjects(params UpdatableType[] types)
        {
            List<Updatable> list = objects.FindAll(u => !u.remove_me && types.Contains(u.updatable_type));
            if (types.Contains(UpdatableType.Bullet))
                list.AddRange(AllBullets().Cast<Updatable>());
            return list;
        }

        private IEnumerable<Bullet> AllBullets()
        {
            foreach (Updatable u in objects)
            {
                if (u.remove_me)
                    continue;
                IEnumerable<Spell> spells = u is Spell ? new Spell[] { u as Spell } : (u is Player || u is Enemy ? u.GetSpellsList() : null);
                if (spells == null)
                    continue;
                foreach (Spell s in spells)
                {
                    if (s == null || s.bullets == null)
                        continue;
                    foreach (Bullet b in s.bullets)
                    {
                        if (!b.remove_me)
                            yield return b;
                    }
                }
            }
        }

        /// <summary>
        /// The bullets in flight in the current room.
        /// </summary>
        public List<Bullet> GetAllBulletsInRoom()
        {
            return AllBullets().Where(b => b.body == null || current_room.InsideRoomBoundingBox(b.body.Position)).ToList();
        }

        public Updatable FindNearestUpdatable(Vector2 from, float max_distance, params UpdatableType[] types)
        {
            Updatable nearest = uber_Misc.FindNearestUpdatable(from, GetAllObjects(types));
            return nearest != null && Vector2.Distance(from, nearest.body.Position) <= max_distance ? nearest : null;
        }

        public List<Updatable> CollisionCircle(Vector2 origin, float radius, params UpdatableType[] types)
        {
            return uber_Misc.CollisionCircle(this, origin, radius, types);
        }

        internal void AOEHit(Updatable source, Vector2 origin, float radius, uber_Misc.AOEFunction func, params UpdatableType[] types)
        {
            uber_Misc.AOEHit(this, source, origin, radius, func, types);
        }

        /// <summary>
        /// The XP bar lights up for a moment.
        /// </summary>
        public void FlashXP()
        {
            xp_flash_time = time.gameTime;
        }

        #endregion

        #region Physics

        /// <summary>
        /// Contacts go to both objects; the contact holds only if both keep it.
        /// </summary>
        public bool BeginContact(Contact contact)
        {
            Updatable a = contact.FixtureA.Body.UserData as Updatable;
            Updatable b = contact.FixtureB.Body.UserData as Updatable;
            bool keep = true;
            if (a != null)
                keep &= a.BeginContact(contact);
            if (b != null)
                keep &= b.BeginContact(contact);
            return keep;
        }

        public void EndContact(Contact contact)
        {
            Updatable a = contact.FixtureA.Body.UserData as Updatable;
            Updatable b = contact.FixtureB.Body.UserData as Updatable;
            if (a != null)
                a.EndContact(contact);
            if (b != null)
                b.EndContact(contact);
        }

        private static Dictionary<string, Vertices> body_shapes = new Dictionary<string, Vertices>();

        /// <summary>
        /// A body shaped like the opaque pixels of a texture, centred like its sprite and scaled
        /// by scale.
        /// </summary>
        public Body LoadBodyFromTexture(string path, float density, float scale = 1f)
        {
            Texture2D texture = ScreenManager.Content.Load<Texture2D>(path);
            return LoadBodyFromTextureSheet(texture, texture.Width, texture.Height, 0, 0, 1, 1, density, scale);
        }

        /// <summary>
        /// A body shaped like the opaque pixels of one region of a sprite sheet: cells_w by
        /// cells_h cells of cell_w by cell_h pixels, starting at cell (cell_x, cell_y).
        /// </summary>
        public Body LoadBodyFromTextureSheet(Texture2D texture, int cell_w, int cell_h, int cell_x, int cell_y, int cells_w, int cells_h, float density, float scale)
        {
            Rectangle region = new Rectangle(cell_x * cell_w, cell_y * cell_h, cells_w * cell_w, cells_h * cell_h);
            region = Rectangle.Intersect(region, texture.Bounds);
            string key = texture.Name + "|" + texture.Width + "x" + texture.Height + "|" + region;

            Vertices outline;
            if (!body_shapes.TryGetValue(key, out outline))
            {
                uint[] data = new uint[region.Width * region.Height];
                if (data.Length > 0)
                {
                    texture.GetData(0, region, data, 0, data.Length);
                    outline = PolygonTools.CreatePolygon(data, region.Width);
                }
                body_shapes[key] = outline;
            }

            List<Vertices> parts = null;
            if (outline != null && outline.Count >= 3)
            {
                Vertices shape = new Vertices(outline);
                // The sprite is drawn around its centre, so the outline is moved there.
                shape.Translate(new Vector2(-region.Width / 2f, -region.Height / 2f));
                Vector2 s = new Vector2(ConvertUnits.ToSimUnits(1f) * scale);
                shape.Scale(ref s);
                parts = BayazitDecomposer.ConvexPartition(shape).FindAll(v => v.Count >= 3);
            }
            if (parts == null || parts.Count == 0)
            {
                // No outline (a fully clear image, or cells past its edge): the cells' whole
                // area, as the sprite is drawn, is the body.
                return BodyFactory.CreateRectangle(World,
                    Math.Max(ConvertUnits.ToSimUnits(cells_w * cell_w) * scale, 0.1f),
                    Math.Max(ConvertUnits.ToSimUnits(cells_h * cell_h) * scale, 0.1f), density);
            }
            return BodyFactory.CreateCompoundPolygon(World, parts, density);
        }

        #endregion
    }
}
