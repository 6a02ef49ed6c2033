/*
 * Runs a timed challenge in a single locked arena, judging each attempt and showing its result.
 * LoadContent and Initialize both build a fresh player from custom_loadout, let the subclass place
 * its foes through LoadSubContent, and start a countdown that keeps the game paused until Go.
 * Update then starts the clock on the first unpaused frame and asks the subclass's MidJudge and
 * FinalJudge for a result, while a dead player ends the attempt at once. TriggerSuccess and
 * TriggerFailure show a banner, record the best result and open ChallengeMenuScreen, from which
 * Initialize can restart the attempt in place.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using UberLibrary;
using Runers.Utilities;
using Runers.Objects;
using FarseerPhysics;
using FarseerPhysics.Dynamics;
using FarseerPhysics.SamplesFramework;
using ProjectMercury.Renderers;
using Krypton;
using Krypton.Lights;

namespace Runers.ScreenSystem
{
    public class ChallengeScreen : PhysicsGameScreen
    {
        public int challenge_id;
        protected TimeSpan challenge_begin_time = TimeSpan.Zero;
        /// <summary>
        /// Set once a result is shown so the rest of the attempt is not judged again; only
        /// StartCountdown clears it.
        /// </summary>
        private bool result_triggered;

        protected List<int> custom_loadout;

        public ChallengeScreen()
        {
            // Sets the shared difficulty, so every challenge runs at level 1 whatever the previous
            // screen used.
            Globals.difficulty_level = 1;
            screen_type = PhysicsScreenType.Challenge;
        }

        public override void LoadContent()
        {
            mLightTexture = LightTextureBuilder.CreatePointLight(ScreenManager.GraphicsDevice, 512);
            // The world, the arena and the player (with its light) come from PhysicsGameScreen.
            NewPlayer();
            // NewPlayer has to run before the base load, which builds the world, arena and player
            // body from the player already in RoomController; LoadSubContent comes after because
            // spawning foes needs that world.
            base.LoadContent();
            LoadSubContent();

            (ScreenManager.Game as FarseerPhysics.SamplesFramework.FarseerPhysicsGame).krypton.Lights.ForEach(delegate(ILight2D x) { x.IsOn = true; });
            StartCountdown();
        }

        /// <summary>
        /// The arena is a single empty room.
        /// </summary>
        protected override void BuildFloor(int level)
        {
            BuildSingleRoomFloor();
        }

        /// <summary>
        /// Puts a fresh player of the first race and class in RoomController, holding the spells
        /// of custom_loadout (master spell ids) from slot 1 on.
        /// </summary>
        private void NewPlayer()
        {
            RoomController.InitGame();
            Player player = new Player(-1);
            player.player_race = RaceLibrary.SelectRace(0);
            player.player_class = ClassLibrary.SelectClass(0);
            if (custom_loadout != null)
            {
                // Fills slots from 1 up, leaving slot 0 as the class set it, and stops at
                // whichever list runs out first: with 3 ids and 4 slots, slots 1 to 3 are filled;
                // with 5 ids and 4 slots, the last two ids are skipped.
                for (int i = 0; i < custom_loadout.Count && i + 1 < player.spells.Count; i++)
                {
                    player.spells[i + 1] = MasterSpellObject.master_spell_list[custom_loadout[i]].CreateInstance(player, false, -1);
                }
            }
            RoomController.players.Add(player);
        }

        public virtual void LoadSubContent()
        {

        }

        /// <summary>
        /// Resets the screen for a new attempt without reloading it: clears timers, particles,
        /// bullets, bodies and foes, then builds a new player and restarts the countdown, in that
        /// order.
        /// </summary>
        public virtual void Initialize()
        {
            foreach (Room r in rooms)
            {
                r.FinalizeSetup();
            }
            challenge_begin_time = TimeSpan.Zero;
            sh.clear();

            // Dispose player bodies
            if (RoomController.players != null && RoomController.players.Count > 0)
            {
                for (int i = 0; i < RoomController.players.Count; i++)
                {
                    // Player bodies are disposed here, before RoomController.InitGame below drops
                    // the old players, since nothing would reach their bodies after that.
                    if (RoomController.players[i].body != null)
                    {
                        RoomController.players[i].body.Dispose();
                        RoomController.players[i].body = null;
                    }
                }
            }

            // Remove all particles
            pem.Update(10.0f, false);

            if (RoomController.players != null && RoomController.players[0] != null)
            {
                RoomController.players[0].DestroyAllBullets(); // Destroy all player bullets
            }
            foreach (Room tr in rooms)
            {

                // Bullets are destroyed while each room still holds its foes; the lists are
                // cleared only further down.
                foreach (Enemy te in tr.enemies)
                {
                    te.DestroyAllBullets(); // Destroy all enemy bullets
                }

            }

            // Remove all objects
            for (int i = 0; i < objects.Count; i--, i++)
            {
                if (objects[i].body != null)
                {
                    objects[i].body.Dispose();
                    objects[i].body = null;
                }
                // The loop header decrements and increments i together, so i stays 0 and each pass
                // disposes and removes the first object until the list is empty.
                objects.RemoveAt(i);
            }

            // Reset controllers on the global level
            RoomController.InitGame();

            // Reset members of the local level
            foreach (Room tr in rooms)
            {
                tr.explored = false;
                tr.enemies.Clear();
            }
            // Only the arena room counts as explored, and locking it keeps the player inside for
            // the attempt.
            rooms[0].explored = true;
            rooms[0].Lock();

            // A new attempt: a fresh player in the middle of the arena, the challenge's foes and
            // the countdown.
            NewPlayer();
            PlacePlayer(RoomController.MyPlayer());
            LoadSubContent();
            StartCountdown();
        }

        /// <summary>
        /// Seconds since Go; zero before it.
        /// </summary>
        protected float Elapsed
        {
            // Stays zero during the countdown because Update only sets challenge_begin_time once
            // the game is unpaused after Go.
            get { return challenge_begin_time == TimeSpan.Zero ? 0f : (float)(time.gameTime - challenge_begin_time).TotalSeconds; }
        }

        /// <summary>
        /// The foes of the arena still alive.
        /// </summary>
        protected int EnemiesLeft
        {
            // Foes flagged for removal or dead still sit in the list, so they are filtered out
            // rather than counted; hazards are never in this list.
            get { return rooms[0].enemies.Count(e => !e.remove_me && !e.dead); }
        }

        protected bool PlayerHurt
        {
            // True once any health has been lost in this attempt, since NewPlayer gives each
            // attempt a fresh player and statistics.
            get { return RoomController.MyPlayer().statistics.total_health_lost > 0; }
        }

        /// <summary>
        /// Spawns count foes at free spots of the arena, away from the player.
        /// </summary>
        protected void SpawnEnemies(Func<Enemy> make, int count)
        {
            for (int i = 0; i < count; i++)
            {
                // The world position is turned into screen coordinates only because SpawnEnemy
                // takes a screen position and converts it back.
                Vector2 at = rooms[0].RandomPointInRoomAwayFrom(1f, RoomController.MyPlayer().body.Position, 4f);
                SpawnEnemy(make(), Camera.ConvertWorldToScreen(at), 0);
            }
        }

        /// <summary>
        /// Judges the attempt while it runs: from Go until a result, a dead player fails it, and
        /// once MidJudge says it is over, FinalJudge decides success or failure.
        /// </summary>
        public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
        {
            // The base update runs before the early return, so the screen keeps running while the
            // judgement is skipped during the countdown, pauses and after a result.
            base.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);
            if (World == null || result_triggered || coveredByOtherScreen || Globals.paused != Enums.PauseState.Unpaused)
                return;

            if (challenge_begin_time == TimeSpan.Zero)
                challenge_begin_time = time.gameTime;

            Player player = RoomController.MyPlayer();
            // Death is checked before MidJudge, so a player who dies in the same frame the goal is
            // met still fails.
            if (player == null || player.dead)
            {
                TriggerFailure();
            }
            else if (MidJudge())
            {
                if (FinalJudge())
                    TriggerSuccess();
                else
                    TriggerFailure();
            }
        }

        public virtual bool FinalJudge()
        {
            // With both judges returning false, the base screen never ends an attempt by itself;
            // only death does.
            return false;
        }

        public virtual bool MidJudge()
        {
            return false;
        }

        public override void HandleInput(InputHelper input, GameTime gameTime)
        {
            base.HandleInput(input, gameTime);
            if (Globals.paused == Enums.PauseState.Unpaused)
            {
                // Reacts only while unpaused, so the menu cannot open during the countdown or
                // after a result, when the game is system-paused.
                if (input.IsNewKeyPress(Globals.key_inventory) || input.IsNewKeyPress(Globals.key_pause))
                {
                    ScreenManager.AddScreen(new ChallengeMenuScreen(this, challenge_id, ChallengeMenuScreen.ChallengeMenuScreenMode.Paused));
                }
            }
        }

        protected void SpawnEnemy(Enemy e, Vector2 context, int room_id)
        {
            e.LoadContent();
            e.body.Position = Camera.ConvertScreenToWorld(context);
            // Challenge foes drop nothing; adding each to both lists makes it count for
            // EnemiesLeft and get disposed by Initialize.
            e.ClearDropTable();
            e.FinalizeSetup();
            rooms[room_id].enemies.Add(e);
            objects.Add(e);
        }

        public void SpawnHazard(BuffPlacer bp, Vector2 context, int room_id)
        {
            bp.LoadContent();
            bp.body.Position = Camera.ConvertScreenToWorld(context);
            // Hazards go only into objects, so they are disposed on restart but never count as
            // foes.
            objects.Add(bp);
        }

        public void TriggerFailure()
        {
            if (result_triggered)
            {
                return;
            }

            result_triggered = true;
            // The system pause freezes play behind the banner; the script then opens the failure
            // menu after a delay of 2.
            Globals.paused = Enums.PauseState.System;

            Vector2 ps = Camera.ConvertScreenToDisplayUnits(new Vector2(Resolution.VWidth / 2, Resolution.VHeight / 2));
            uber_String s = new uber_String("Failed");
            s.add_position(ps.X, ps.Y, ps.X, ps.Y, 120);
            s.add_scale(1, 10, 120);
            s.add_opacity(0, 0.5f, 60, 0, uber_String.OpacityMode.linear, uber_String.OpacityLoopBehavior.reverse);
            s.add_color(Color.Black, Color.Black, 120);
            s.add_rotation(-2, 2, 10, 5, uber_String.RotationMode.clockwise, uber_String.RotationLoopBehavior.reverse);

            string_handler.add(s);

            Script t_s = new Script();
            t_s.AddFunction(ShowFailure, 2, challenge_id);
            scripts.Add(t_s);
        }

        public virtual void TriggerSuccess()
        {
            if (result_triggered)
            {
                return;
            }

            Challenge challenge = ChallengeLibrary.challenges[challenge_id];
            float elapsed = 0;
            // Accuracy challenges keep the highest accuracy as their record; all others keep the
            // shortest time in seconds since Go.
            if (challenge.category == ChallengeType.Accuracy)
            {
                elapsed = RoomController.MyPlayer().statistics.accuracy;
                challenge.record = Math.Max(challenge.record, elapsed);
            }
            else
            {
                elapsed = (float)(time.gameTime.TotalSeconds - challenge_begin_time.TotalSeconds);
                // A record of zero means none yet.
                challenge.record = challenge.record == 0 ? elapsed : Math.Min(challenge.record, elapsed);
            }

            result_triggered = true;
            Globals.paused = Enums.PauseState.System;

            Vector2 ps = Camera.ConvertScreenToDisplayUnits(new Vector2(Resolution.VWidth / 2, Resolution.VHeight / 2));
            uber_String s = new uber_String("Complete!");
            s.add_position(ps.X, ps.Y, ps.X, ps.Y, 120);
            s.add_scale(1, 10, 120);
            s.add_opacity(0, 0.5f, 60, 0, uber_String.OpacityMode.linear, uber_String.OpacityLoopBehavior.reverse);
            s.add_color(Color.Black, Color.Black, 120);
            s.add_rotation(-2, 2, 10, 5, uber_String.RotationMode.clockwise, uber_String.RotationLoopBehavior.reverse);

            string_handler.add(s);

            Script t_s = new Script();
            t_s.AddFunction(ShowVictory, 2, challenge_id);
            scripts.Add(t_s);

            // The file is saved only on the first completion; a later better record changes the
            // challenge in memory but is not saved here.
            if (ChallengeLibrary.challenges[challenge_id].progress != Progress.Completed)
            {
                ChallengeLibrary.challenges[challenge_id].progress = Progress.Completed;
                RunersFile.SaveFile();
                SetGlobalStatusText("Game Saved!");
            }
        }

        protected void StartCountdown()
        {
            // Pausing before the script starts means Update neither starts the clock nor judges
            // until ShowGo unpauses.
            Globals.paused = Enums.PauseState.System;
            result_triggered = false;
            Script s = new Script();
            // The four steps fire one unit of delay apart and each carries challenge_id as its
            // data.
            s.AddFunction(ShowThree, 0, challenge_id);
            s.AddFunction(ShowTwo, 1, challenge_id);
            s.AddFunction(ShowOne, 2, challenge_id);
            s.AddFunction(ShowGo, 3, challenge_id);
            scripts.Add(s);
        }

        public void ShowVictory(RunersTime t, Object data)
        {
            // data is the challenge_id boxed by the script, so it must be an int.
            ScreenManager.AddScreen(new ChallengeMenuScreen(this, (int)data, ChallengeMenuScreen.ChallengeMenuScreenMode.Completed));
        }

        public void ShowFailure(RunersTime t, Object data)
        {
            ScreenManager.AddScreen(new ChallengeMenuScreen(this, (int)data, ChallengeMenuScreen.ChallengeMenuScreenMode.Failed));
        }

        public void ShowThree(RunersTime t, Object data)
        {
            Vector2 ps = Camera.ConvertScreenToDisplayUnits(new Vector2(Resolution.VWidth / 2, Resolution.VHeight / 2));
            uber_String s = new uber_String("3");
            // Each countdown number fades and shrinks from scale 6 to 3, so ShowTwo and ShowOne
            // follow the same pattern one step later.
            s.add_opacity(0, 1, 30, 30, uber_String.OpacityMode.linear, uber_String.OpacityLoopBehavior.expires);
            s.add_position(ps.X, ps.Y, ps.X, ps.Y, 120);
            s.add_scale(6, 3, 30, 30, uber_String.ScaleMode.linear, uber_String.ScaleLoopBehavior.none);
            string_handler.add(s);
        }

        public void ShowTwo(RunersTime t, Object data)
        {
            Vector2 ps = Camera.ConvertScreenToDisplayUnits(new Vector2(Resolution.VWidth / 2, Resolution.VHeight / 2));
            uber_String s = new uber_String("2");
            s.add_opacity(0, 1, 30, 30, uber_String.OpacityMode.linear, uber_String.OpacityLoopBehavior.expires);
            s.add_position(ps.X, ps.Y, ps.X, ps.Y, 120);
            s.add_scale(6, 3, 30, 30, uber_String.ScaleMode.linear, uber_String.ScaleLoopBehavior.none);
            string_handler.add(s);
        }

        public void ShowOne(RunersTime t, Object data)
        {
            Vector2 ps = Camera.ConvertScreenToDisplayUnits(new Vector2(Resolution.VWidth / 2, Resolution.VHeight / 2));
            uber_String s = new uber_String("1");
            s.add_opacity(0, 1, 30, 30, uber_String.OpacityMode.linear, uber_String.OpacityLoopBehavior.expires);
            s.add_position(ps.X, ps.Y, ps.X, ps.Y, 120);
            s.add_scale(6, 3, 30, 30, uber_String.ScaleMode.linear, uber_String.ScaleLoopBehavior.none);
            string_handler.add(s);
        }

        public void ShowGo(RunersTime t, Object data)
        {
            Vector2 ps = Camera.ConvertScreenToDisplayUnits(new Vector2(Resolution.VWidth / 2, Resolution.VHeight / 2));
            uber_String s = new uber_String("Go");
            s.add_opacity(0, 1, 30, 30, uber_String.OpacityMode.linear, uber_String.OpacityLoopBehavior.expires);
            s.add_position(ps.X, ps.Y, ps.X, ps.Y, 120);
            s.add_scale(6, 3, 30, 30, uber_String.ScaleMode.linear, uber_String.ScaleLoopBehavior.none);
            string_handler.add(s);
            // Unpausing here is what lets Update set challenge_begin_time on the next frame, so
            // the clock starts at Go and not at load.
            Globals.paused = Enums.PauseState.Unpaused;
            current_room.ActivateRoom(new RunersTime(), false);
        }
    }
}
