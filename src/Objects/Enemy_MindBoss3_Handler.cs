/*
 * Runs the third mind boss fight. InitialSpawn creates the boss as a static, inactive body.
 * FightStart makes it dynamic, saves the camera's zoom and rotation, and derives zoom bounds from
 * them. While active, Update spawns an adapting ghost each cooldown in every phase, pulses the
 * zoom in phase 1, and in phases 2 and 3 blinks the cursor and sways the camera rotation.
 * PhaseChangeCallback sets the phase and tightens those timings, and Destroy restores cursor, zoom
 * and rotation.
 */
#region using

using System;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

using Runers.Framework;
using Runers.ScreenSystem;
using Runers.Utilities;
using static Runers.Utilities.Enums;
using Runers.Objects;
using Runers.Objects.Spells;
using Runers.Objects.Buffs;

using EntityType = Runers.Utilities.Enums.EntityType;

using Vector2 = Microsoft.Xna.Framework.Vector2;
using uber_Misc = UberLibrary.uber_Misc;
using uber_Texture = UberLibrary.uber_Texture;
using FarseerPhysics.SamplesFramework;

#endregion

namespace Runers.Objects
{
    class Enemy_MindBoss3_Handler: BossHandler
    {
        #region variables

        /// <summary>
        /// Ghost spawn interval: 5, then 4.5 in phase 2 and 4 in phase 3.
        /// </summary>
        float adapt_ghost_cd = 5f;

        TimeSpan last_adapt_ghost_time = TimeSpan.Zero;

        float original_camera_zoom;
        float original_camera_rotation;

        Enemy_MindBoss3 boss;

        /// <summary>
        /// Set in FightStart. With an original zoom of 1 the bounds are 1.2 and about 0.833, and
        /// each step is a random value between them divided by 1000, so 0.00083 to 0.0012 per
        /// update.
        /// </summary>
        float max_camera_zoom;
        float min_camera_zoom;
        float camera_zoom_speed;
        bool camera_zooming_out;

        /// <summary>
        /// Half-width of the rotation sway in degrees around rotation 0; phase 3 widens it from 15
        /// to 38.
        /// </summary>
        float camera_degrees = 15;
        /// <summary>
        /// Radians per update, 800/6000 ≈ 0.133 (about 7.6 degrees); doubled in phase 3.
        /// </summary>
        float camera_rotate_speed = 800f / 6000f;
        bool camera_rotating_right;

        TimeSpan last_cursor_toggle_time;

        /// <summary>
        /// The cursor shows for 0.55 and hides for 0.25 per cycle; phase 3 sets the shown time to
        /// 0.5.
        /// </summary>
        float cursor_on_time = 550f/1000f;
        float cursor_off_time = 500f/2000f;

        #endregion

        public Enemy_MindBoss3_Handler(PhysicsGameScreen screen_source): base(screen_source)
        {
            Enemy_MindBoss3_SpellData.LoadSpellData();

            rune_affiliation = Runes.Mind;

            tier = 3;

            boss_max_health = Enemy.ApplyLifeScaling(1000f);
            boss_health = boss_max_health;

            handler_title = GameText.BeastiaryLibraryMindBoss3Name;
            handler_subtitle = GameText.BeastiaryLibraryMindBoss3Title;

            ticks.Add(0.7f);
            ticks.Add(0.3f);

            phase = 0;
        }

        #region functionality

        public override void InitialSpawn(Room room)
        {
            boss = new Enemy_MindBoss3(screen_source, -1);
            boss.LoadContent();
            boss.body.Position = ConvertUnits.ToSimUnits(room.camera_center_position);
            boss.body.BodyType = FarseerPhysics.Dynamics.BodyType.Static;
            boss.active = ActiveState.Inactive;
            boss.FinalizeSetup();

            screen_source.objects.Add(boss);

            room.enemies.Add(boss);

            base.InitialSpawn(room);
        }

        public override void FightStart(Utilities.RunersTime time, object data)
        {
            // The camera values are captured even when the boss is missing, so Destroy can restore
            // them.
            if (boss != null && boss.body != null)
            {
                base.FightStart(time, data);
                boss.body.BodyType = FarseerPhysics.Dynamics.BodyType.Dynamic;
            }

            original_camera_zoom = screen_source.Camera.Zoom;
            original_camera_rotation = screen_source.Camera.Rotation;

            max_camera_zoom = original_camera_zoom * 1.2f;
            min_camera_zoom = original_camera_zoom / 1.2f;

            // The first zoom step; CameraZoom picks a new one at every reversal.
            camera_zoom_speed = Globals.RandomFloatBetween(min_camera_zoom, max_camera_zoom) / 1000;
        }

        protected override void PhaseChangeCallback(int next_phase)
        {
            if (next_phase == 2)
            {
                adapt_ghost_cd = 4.5f;

                // CameraZoom stops after phase 1, so zoom is set back to the saved value rather
                // than left wherever the pulse was.
                screen_source.Camera.SetZoom(original_camera_zoom, 0.5f);

                phase = 2;
                boss.SetPhase2();
            }
            if (next_phase == 3)
            {
                adapt_ghost_cd = 4f;
                camera_degrees = 38;

                cursor_off_time = 500f/2000f;
                cursor_on_time = 1000f/2000f;

                // From about 0.133 to 0.267 per update, roughly 15.3 degrees.
                camera_rotate_speed *= 2;

                phase = 3;
                boss.SetPhase3();
            }
        }

        public override void Destroy(bool secret_unlocked = false)
        {
            foreach (Enemy e in screen_source.current_room.enemies)
            {
                e.Die();
            }
            // Restored after the kills, since phases 2 and 3 can leave the cursor hidden and the
            // camera zoomed or tilted.
            screen_source.HasCursor = true;
            screen_source.Camera.SetZoom(original_camera_zoom, 0.5f);
            screen_source.Camera.Rotation = original_camera_rotation;

            AchievementLibrary.AchieveAchievement(MasterAchievementList.SteelMind);
            if (BossUnlockableLibrary.boss_unlockables[25].progress == Progress.Locked)
            {
                // Same roll as the metal boss, for index 25: luck 2 gives RandomInt(40), and only
                // a 0 unlocks.
                int unlock_chance_ammt = 42 - RoomController.MyPlayer().GetLuck();
                if (Globals.RandomInt(unlock_chance_ammt) == 0)
                {
                    secret_unlocked = true;
                    BossUnlockableLibrary.boss_unlockables[25].progress = Progress.Unlocked;
                    CheckSecretAchievements();
                }
            }
            base.Destroy(secret_unlocked);
        }

        #endregion

        #region internal functionality

        void CameraZoom()
        {
            // Zoom first goes in, because camera_zooming_out starts false. Each reversal picks a
            // new random step, so the pulse speed varies, and the bound can be overshot by one
            // step.
            if (camera_zooming_out)
            {
                screen_source.Camera.Zoom -= camera_zoom_speed;

                if (screen_source.Camera.Zoom < min_camera_zoom)
                {
                    camera_zooming_out = !camera_zooming_out;

                    camera_zoom_speed = Globals.RandomFloatBetween(min_camera_zoom, max_camera_zoom) / 1000;
                }
            }
            else
            {
                screen_source.Camera.Zoom += camera_zoom_speed;

                if (screen_source.Camera.Zoom > max_camera_zoom)
                {
                    camera_zooming_out = !camera_zooming_out;
                    camera_zoom_speed = Globals.RandomFloatBetween(min_camera_zoom, max_camera_zoom) / 1000;
                }
            }
        }

        void AdaptSpawn()
        {
            // The timestamp is reset first, so spawns stay one cooldown apart; the ghost is placed
            // at RandomSpotOnWall(-1, -0.5f).
            if (uber_Misc.has_time_expired(adapt_ghost_cd, last_adapt_ghost_time, screen_source.time))
            {
                last_adapt_ghost_time = screen_source.time.gameTime;

                Enemy_AdaptingGhost g = new Enemy_AdaptingGhost(screen_source, -1);
                g.ReadyGo(screen_source.current_room.RandomSpotOnWall(-1, -0.5f));
            }
        }

        void CursorHiding()
        {
            // Both branches share last_cursor_toggle_time, so each state lasts its own duration,
            // measured from the last toggle.
            if (screen_source.HasCursor)
            {
                if (uber_Misc.has_time_expired(cursor_on_time, last_cursor_toggle_time, screen_source.time))
                {
                    last_cursor_toggle_time = screen_source.time.gameTime;

                    screen_source.HasCursor = false;
                }
            }
            else
            {
                if (uber_Misc.has_time_expired(cursor_off_time, last_cursor_toggle_time, screen_source.time))
                {
                    last_cursor_toggle_time = screen_source.time.gameTime;

                    screen_source.HasCursor = true;
                }
            }
        }

        void CameraRotate()
        {
            // Here "right" lowers rotation, and the sway starts by raising it because
            // camera_rotating_right starts false. Adding 2π before ToDegrees puts small rotations
            // near 360, so with camera_degrees 15 the sway turns below 345 or above 375. That
            // bounds it to about ±15 degrees around rotation 0, not around
            // original_camera_rotation.
            if (camera_rotating_right)
            {
                screen_source.Camera.Rotation -= camera_rotate_speed;

                float degrees = MathHelper.ToDegrees(screen_source.Camera.Rotation + MathHelper.TwoPi);

                if (degrees < 360 - camera_degrees)
                {
                    camera_rotating_right = !camera_rotating_right;
                }
            }
            else
            {
                screen_source.Camera.Rotation += camera_rotate_speed;

                float degrees = MathHelper.ToDegrees(screen_source.Camera.Rotation + MathHelper.TwoPi);

                if (degrees > 360 + camera_degrees)
                {
                    camera_rotating_right = !camera_rotating_right;
                }
            }
        }
        #endregion


        public override void Update(RunersTime time)
        {
            // Ghosts spawn in every phase while the handler is active, on top of the phase
            // effects.
            if (active)
            {
                AdaptSpawn();

                if (phase == 1)
                {
                    CameraZoom();
                }
                if (phase == 2)
                {
                    CursorHiding();
                    CameraRotate();
                }
                if (phase == 3)
                {
                    CursorHiding();
                    CameraRotate();
                }
            }
        }
    }
}
