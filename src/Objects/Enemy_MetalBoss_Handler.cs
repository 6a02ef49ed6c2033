/*
 * Runs the metal boss fight around one Enemy_MetalBoss. InitialSpawn builds the boss as a static,
 * inactive body at the room's camera centre, creates one ownerless shocker spell and loads the cog
 * texture, and FightStart then makes the body dynamic. Each Update records the boss position and
 * steps the cog overlay. It also fires the shocker on a cooldown in phases 1 and 2, or shakes the
 * camera at a fixed interval in phase 3. PhaseChangeCallback holds the boss back until a delayed
 * StartPhase and plays the cog, and Destroy tears the fight down and spawns the master rune where
 * the boss last stood.
 */
#region using

using System;
using System.Text;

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
    class Enemy_MetalBoss_Handler: BossHandler
    {
        #region variables

        /// <summary>
        /// Minimum time between shocker shots, checked by has_time_expired in FireShocker;
        /// PhaseChangeCallback lowers it from 1 to 0.8 for phase 2.
        /// </summary>
        float shocker_cooldown = 1;

        TimeSpan last_shocker_time = TimeSpan.Zero;
        TimeSpan last_shake_time = TimeSpan.Zero;

        Enemy_MetalBoss boss;

        Spell_Metal_Shocker shocker_spell;

        /// <summary>
        /// Boss body position in simulation units, refreshed every Update while the body exists, so
        /// Destroy can still place the master rune after the boss is gone.
        /// </summary>
        Vector2 last_boss_position;

        /// <summary>
        /// Cog overlay state: TriggerPhaseAnim resets it, PhaseChangeAnim steps it once per Update,
        /// and Draw renders it while phase_change_active is true.
        /// </summary>
        float phase_change_rotation = 0;
        float phase_change_scale = 1f;
        float phase_change_opacity = 0;
        bool phase_change_grow = true;
        bool phase_change_active = false;
        Texture2D phase_change_texture;

        /// <summary>
        /// Screen technique captured at spawn; phase 3 swaps in shifting_technique and Destroy puts
        /// this one back.
        /// </summary>
        EffectTechnique original_tech;
        #endregion

        public Enemy_MetalBoss_Handler(PhysicsGameScreen screen_source)
            : base(screen_source)
        {
            Enemy_MetalBoss_SpellData.LoadSpellData();

            rune_affiliation = Runes.Shock;

            tier = 5;

            // The scaled value is stored as both max and current health, so the bar starts full.
            boss_max_health = Enemy.ApplyLifeScaling(2000f);
            boss_health = boss_max_health;

            handler_title = GameText.BeastiaryLibraryMetalBossName;
            handler_subtitle = GameText.BeastiaryLibraryMetalBossTitle;

            // Two ticks, at about two thirds and one third; PhaseChangeCallback reacts to phases 2
            // and 3.
            ticks.Add(0.6665f);

            ticks.Add(0.333f);

            phase = 0;
        }

        #region functionality

        public override void InitialSpawn(Room room)
        {
            // The boss is pinned as a static, inactive body until FightStart switches it to
            // dynamic. It is added to both the screen's objects and the room's enemy list, so the
            // room-wide kill in Destroy reaches it.
            boss = new Enemy_MetalBoss(screen_source, -1);
            boss.LoadContent();
            boss.body.Position = ConvertUnits.ToSimUnits(room.camera_center_position);
            boss.body.BodyType = FarseerPhysics.Dynamics.BodyType.Static;
            boss.active = ActiveState.Inactive;
            boss.FinalizeSetup();

            screen_source.objects.Add(boss);

            room.enemies.Add(boss);

            // One shocker instance is created per spawn and reused for every shot by FireShocker;
            // Destroy disposes it.
            shocker_spell = Spell.CreateOwnerlessSpell(497, UpdatableType.Enemy,
                screen_source, -1) as Spell_Metal_Shocker;

            phase_change_texture = screen_source.ScreenManager.Content.Load<Texture2D>("enemies/metalboss/cog");

            // This must be captured before phase 3 changes current_tech, or Destroy would restore
            // the shifting technique.
            original_tech = screen_source.current_tech;

            base.InitialSpawn(room);
        }

        public override void FightStart(Utilities.RunersTime time, object data)
        {
            // Both the base FightStart and the switch to a dynamic body are skipped when the boss
            // or its body is missing.
            if (boss != null && boss.body != null)
            {
                base.FightStart(time, data);
                boss.body.BodyType = FarseerPhysics.Dynamics.BodyType.Dynamic;
            }
        }

        protected override void PhaseChangeCallback(int next_phase)
        {
            // Both phase branches set the boss to draw and animate without full activity, schedule
            // StartPhase after a 2f delay to make it Active again, and start the cog overlay.
            if (next_phase == 2)
            {
                boss.active = ActiveState.Draw | ActiveState.UpdateTexture;

                Script.CallIn(screen_source, 2f, StartPhase, null);

                TriggerPhaseAnim();

                boss.SetPhase2();

                // 1 / 0.8 = 1.25, so phase 2 shoots about 25% more often.
                shocker_cooldown = 0.8f;
            }
            if (next_phase == 3)
            {
                boss.active = ActiveState.Draw | ActiveState.UpdateTexture;

                Script.CallIn(screen_source, 2f, StartPhase, null);

                TriggerPhaseAnim();

                boss.SetPhase3();

                screen_source.current_tech = screen_source.shifting_technique;
            }
        }

        void StartPhase(Utilities.RunersTime time, object data)
        {
            boss.active = ActiveState.Active;
        }

        public override void Destroy(bool secret_unlocked = false)
        {
            foreach (Enemy e in screen_source.current_room.enemies)
            {
                e.Die();
            }

            // The shake runs after every room enemy has been told to die, before any cleanup.
            screen_source.TriggerCameraShake(8f, 5f, true);

            screen_source.current_tech = original_tech;

            // The shared shocker is disposed and flagged for removal, so it stops with the fight.
            shocker_spell.Dispose();
            shocker_spell.remove_me = true;

            AchievementLibrary.AchieveAchievement(MasterAchievementList.TrueRuner);
            if (BossUnlockableLibrary.boss_unlockables[31].progress == Progress.Locked)
            {
                // Secret roll: with luck 2 the code calls RandomInt(40) and unlocks only on a 0;
                // higher luck shrinks that range.
                int unlock_chance_ammt = 42 - RoomController.MyPlayer().GetLuck();
                if (Globals.RandomInt(unlock_chance_ammt) == 0)
                {
                    secret_unlocked = true;
                    BossUnlockableLibrary.boss_unlockables[31].progress = Progress.Unlocked;
                    CheckSecretAchievements();
                }
            }
            base.Destroy(secret_unlocked);

            //We gotta destroy all the active enemis first, then can register the master rune

            Rune master_rune = new Rune(screen_source, -1);
            master_rune.LoadContent();
            master_rune.SetType(Runes.Master);
            // The rune appears at the last recorded boss position and is made non-static. A 300
            // force in a random direction then pushes it, and linear damping of 3 slows it to a
            // stop.
            master_rune.CreatePhysicalObject(last_boss_position);
            master_rune.body.IsStatic = false;
            master_rune.body.LinearDamping = 3f;
            master_rune.body.ApplyForce(uber_Misc.GetDirectionVectorFromRadians(Globals.RandomFloat(MathHelper.TwoPi)) * 300f);
            screen_source.objects.Add(master_rune);

            MetalBossCinematic cine = new MetalBossCinematic(screen_source);
            screen_source.objects.Add(cine);

            Globals.GameWinStatsScores(RoomController.MyPlayer());
        }

        #endregion

        #region internal functionality

        void FireShocker()
        {
            // The timestamp is reset before shooting, so the next shot waits a full
            // shocker_cooldown from this one.
            if (uber_Misc.has_time_expired(shocker_cooldown, last_shocker_time, screen_source.time))
            {
                last_shocker_time = screen_source.time.gameTime;

                shocker_spell.Shoot();
            }
        }

        void FinalShake()
        {
            // Shakes only while the handler is active, at most once per interval of 1, and with a
            // smaller shake (4, 1f) than the one in Destroy.
            if (active)
            {
                if (uber_Misc.has_time_expired(1, last_shake_time, screen_source.time))
                {
                    last_shake_time = screen_source.time.gameTime;
                    screen_source.TriggerCameraShake(4, 1f, false);
                }
            }
        }

        void TriggerPhaseAnim()
        {
            phase_change_rotation = 0f;
            phase_change_scale = 1f;
            phase_change_opacity = 0f;
            phase_change_grow = true;
            phase_change_active = true;
        }

        /// <summary>
        /// Opacity rises by 0.4/24 ≈ 0.0167 per call, so about 60 calls bring it to 1 while scale
        /// climbs from 1 to about 7. The same steps then run in reverse until opacity reaches 0 or
        /// below, which switches the overlay off. Rotation gains 0.09 rad per call throughout,
        /// about 10.8 rad over roughly 120 calls.
        /// </summary>
        void PhaseChangeAnim()
        {
            if (phase_change_grow)
            {
                phase_change_scale += 0.1f;
                phase_change_opacity += 0.4f/24f;

                if (!(phase_change_opacity < 1f))
                {
                    phase_change_grow = !phase_change_grow;
                }
            }
            else
            {
                phase_change_scale -= 0.1f;
                phase_change_opacity -= 0.4f/24f;

                if (!(phase_change_opacity > 0))
                {
                    phase_change_active = !phase_change_active;
                }

            }

            phase_change_rotation += 0.09f;
        }

        #endregion

        public override void Draw()
        {
            base.Draw();

            if (phase_change_active && boss != null && boss.body != null)
            {
                // The cog gets its own sprite batch with the camera transformation, so it follows
                // the world rather than the screen.
                screen_source.ScreenManager.SpriteBatch.Begin(SpriteSortMode.Deferred, null, null, null, null, screen_source.draw_effect, Resolution.getTransformationMatrix(screen_source.Camera.View));

                // With the origin at the texture centre, the cog spins about the boss position.
                // The 0.15 factor maps the animation's scale of 1 to 7 into about 0.15 to 1.05.
                screen_source.ScreenManager.SpriteBatch.Draw(phase_change_texture, boss.MyPositionInPixels, null,
                        uber_Misc.ApplyAlpha(Color.White, phase_change_opacity), phase_change_rotation,
                        new Vector2(phase_change_texture.Width / 2, phase_change_texture.Height / 2),
                        0.15f * phase_change_scale, SpriteEffects.None, 0);

                screen_source.ScreenManager.SpriteBatch.End();
            }
        }

        public override void Update(RunersTime time)
        {
            if (boss != null && boss.body != null)
            {
                // Kept current every frame, so Destroy has a position even if the body has been
                // removed.
                last_boss_position = boss.body.Position;
            }

            if (phase_change_active)
            {
                PhaseChangeAnim();
            }

            // Phases 1 and 2 both fire the shocker and differ only in the cooldown set in
            // PhaseChangeCallback; phase 0 runs only the cog animation.
            if (phase == 1)
            {
                FireShocker();
            }

            if (phase == 2)
            {
                FireShocker();
            }

            if (phase == 3)
            {
                FinalShake();
            }
        }
    }
}
