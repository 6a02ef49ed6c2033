/*
 * Runs a three-phase boss fight in which the handler itself is a controller: six pillar enemies
 * placed in a grid are woken two at a time, and each phase ends when both of its pillars are
 * marked for removal. InitialSpawn places the pillars and four corner teleporters. IntroStart
 * schedules a timed cinematic that ends in FightStart, and Update then drives each phase's attacks
 * on cooldowns measured against the screen's game time. Each phase change runs a timed Script that
 * sets cinematic, lights the next pillar pair and opens a teleporter, and the phase 2 and 3
 * attacks wait until that script clears cinematic. Drones spawn at active teleporters, and Destroy
 * clears leftover drones and mines once the last pair falls.
 */
#region Using Statements
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

using UberLibrary;

using FarseerPhysics;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Collision;
using FarseerPhysics.Collision.Shapes;
using FarseerPhysics.Factories;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Dynamics.Joints;
using FarseerPhysics.Common;
using FarseerPhysics.SamplesFramework;

using ProjectMercury;
using ProjectMercury.Emitters;

using Runers.Utilities;
using static Runers.Utilities.Enums;
using Runers.ScreenSystem;
using Runers.Objects;
using Runers.Objects.Spells;

#endregion

namespace Runers.Objects
{
    /// <summary>
    /// Phase progress is read from the pillars in enemies_to_watch. The handler itself only
    /// schedules attacks, spawns helpers and draws the teleporters.
    /// </summary>
    class Enemy_Ancient_Laboratory_Handler : BossHandler
    {
        #region Sounds
        /// <summary>
        /// Sound handles returned by RegisterSEMSoundEffect in the constructor; -1 until
        /// registered, and every later PlaySEMSoundEffect call passes these handles back to the
        /// screen.
        /// </summary>
        int s_alarm = -1;
        int s_prison = -1;
        int s_powerbolt_p3 = -1;
        int s_rod_spawn = -1;
        int s_pillar_lightning = -1;
        int s_pillar_activate = -1;
        #endregion

        #region Particles
        /// <summary>
        /// Particle handles from RegisterPEMParticle, used by the beam telegraphs and the drone
        /// spawn effect.
        /// </summary>
        int particle_powerbolt_pre = -1;
        int particle_prison_pre = -1;
        int particle_teleporter = -1;
        #endregion
        
        #region Tracking
        /// <summary>
        /// Slots in enemies_to_watch that each phase wakes. They match the third constructor
        /// argument of the pillars in InitialSpawn: slots 0 and 4 get 1, slots 1 and 5 get 2, and
        /// slots 2 and 3 get 3, so each pair shares the number of the phase it belongs to.
        /// </summary>
        int phase_1_index_1 = 0;
        int phase_1_index_2 = 4;
        int phase_2_index_1 = 1;
        int phase_2_index_2 = 5;
        int phase_3_index_1 = 2;
        int phase_3_index_2 = 3;
        /// <summary>
        /// True while the two phase 3 pillars are linked by a drawn beam that ends in a paralyze
        /// after 4 seconds unless the raycast between them reports the player.
        /// </summary>
        bool tethering = false;
        /// <summary>
        /// Cooldown anchors compared with has_time_expired. TriggerPhase3 may set last_tether_time
        /// and last_powerbolt_time in the future to delay their first use.
        /// </summary>
        TimeSpan last_tether_time = TimeSpan.Zero;
        TimeSpan last_rod_time = TimeSpan.Zero;
        TimeSpan last_prison_time = TimeSpan.Zero;
        TimeSpan last_powerbolt_time = TimeSpan.Zero;
        TimeSpan last_robo_spawn_time = TimeSpan.Zero;
        /// <summary>
        /// Seconds between drone spawns, used for all three phases.
        /// </summary>
        float robo_spawn_cooldown = 3f;
        /// <summary>
        /// One ownerless, boss-scaled spell instance reused for every powerbolt line in phases 2
        /// and 3.
        /// </summary>
        Spell_Ancient_Laboratory_Powerbolt spell_powerbolt;
        /// <summary>
        /// Set while a phase-change script plays; Update skips the phase 2 and 3 mechanics until
        /// ActivatePhase2 or ActivatePhase3 clears it.
        /// </summary>
        bool cinematic = false;
        /// <summary>
        /// Set by Destroy so that powerbolts still queued in scripts do not fire after the fight.
        /// </summary>
        bool dead = false;
        #endregion

        #region Helper Data Structures
        /// <summary>
        /// Six pillars indexed by the phase slots above; a pair's slots are set to null once both
        /// of its pillars are removed.
        /// </summary>
        Enemy_Ancient_Laboratory_Pillar[] enemies_to_watch = new Enemy_Ancient_Laboratory_Pillar[6];
        /// <summary>
        /// The four corner spawn points for drones, opened one by one across the phases.
        /// </summary>
        Teleporter[] teleporters = new Teleporter[4];
        #endregion

        /// <summary>
        /// Phase is 0 until FightStart, so every phase branch in Update skips during the intro and
        /// only the teleporter animations advance.
        /// </summary>
        public Enemy_Ancient_Laboratory_Handler(PhysicsGameScreen screen_source)
            : base(screen_source)
        {
            Enemy_Ancient_Laboratory_SpellData.LoadSpellData();
            rune_affiliation = Runes.Shock;
            tier = 3;
            this.screen_source = screen_source;
            boss_max_health = Enemy.ApplyLifeScaling(1200f);
            boss_health = boss_max_health;
            handler_title = "Ancient Laboratory";
            handler_subtitle = "Technologies of Old";
            ticks.Add(2f / 3f);
            ticks.Add(1f / 3f);
            phase = 0;
            s_alarm = screen_source.RegisterSEMSoundEffect("sfx/enemy/shockboss3/alarm");
            s_prison = screen_source.RegisterSEMSoundEffect("sfx/enemy/shockboss3/shockboss3_prison");
            s_powerbolt_p3 = screen_source.RegisterSEMSoundEffect("sfx/enemy/shockboss3/shockboss3_powerbolt_phase3");
            s_rod_spawn = screen_source.RegisterSEMSoundEffect("sfx/enemy/shockboss3/shockboss3_rod_spawn");
            s_pillar_lightning = screen_source.RegisterSEMSoundEffect("sfx/enemy/shockboss3/shockboss3_pillar_lightning");
            s_pillar_activate = screen_source.RegisterSEMSoundEffect("sfx/enemy/shockboss3/shockboss3_pillar_activate");
            particle_powerbolt_pre = screen_source.RegisterPEMParticle("particles/non_spell_xml/powerbolt_preparticle");
            particle_prison_pre = screen_source.RegisterPEMParticle("particles/non_spell_xml/prison_preparticle");
            particle_teleporter = screen_source.RegisterPEMParticle("particles/non_spell_xml/laboratory_teleporter");
            spell_powerbolt = Spell.CreateOwnerlessSpell(340, UpdatableType.Enemy, screen_source) as Spell_Ancient_Laboratory_Powerbolt;
            spell_powerbolt.ApplyBossScaling();
        }

        /// <summary>
        /// Builds the arena once. Each pillar is created, loaded, placed, left Inactive and
        /// finalized before it is added to both the screen's update list and the room's enemy list,
        /// and it is stored in enemies_to_watch under its loop index.
        /// </summary>
        public override void InitialSpawn(Room room)
        {
            // Pillars form three columns at 1/4, 2/4 and 3/4 of the room width and two rows at 1/3
            // and 2/3 of its height. For a room from 0 to 16 across and 0 to 12 down, slot 0 sits
            // at (4, 4), slot 4 at (12, 4), slot 3 at (8, 8) and slot 5 at (12, 8). Phase 1
            // therefore uses the outer pair in the row nearer RoomWallTop, phase 2 the outer pair
            // in the other row, and phase 3 the middle column.
            for (int i = 0; i < 6; ++i)
            {
                Enemy_Ancient_Laboratory_Pillar waiting = null;
                if (i == 0)
                {
                    waiting = new Enemy_Ancient_Laboratory_Pillar(screen_source, -1, 1);
                }
                else if (i == 1)
                {
                    waiting = new Enemy_Ancient_Laboratory_Pillar(screen_source, -1, 2);
                }
                else if (i == 2)
                {
                    waiting = new Enemy_Ancient_Laboratory_Pillar(screen_source, -1, 3);
                }
                else if (i == 3)
                {
                    waiting = new Enemy_Ancient_Laboratory_Pillar(screen_source, -1, 3);
                }
                else if (i == 4)
                {
                    waiting = new Enemy_Ancient_Laboratory_Pillar(screen_source, -1, 1);
                }
                else if (i == 5)
                {
                    waiting = new Enemy_Ancient_Laboratory_Pillar(screen_source, -1, 2);
                }
                // LoadContent comes before the position assignments, which write to waiting.body.
                waiting.LoadContent();
                if (i == 0)
                {
                    waiting.body.Position = new Vector2(room.RoomWallLeft + ((room.RoomWallRight - room.RoomWallLeft) / 4.0f * 1.0f), room.RoomWallTop + ((room.RoomWallBottom - room.RoomWallTop) / 3.0f * 1.0f));
                }
                if (i == 1)
                {
                    waiting.body.Position = new Vector2(room.RoomWallLeft + ((room.RoomWallRight - room.RoomWallLeft) / 4.0f * 1.0f), room.RoomWallTop + ((room.RoomWallBottom - room.RoomWallTop) / 3.0f * 2.0f));
                }
                if (i == 2)
                {
                    waiting.body.Position = new Vector2(room.RoomWallLeft + ((room.RoomWallRight - room.RoomWallLeft) / 4.0f * 2.0f), room.RoomWallTop + ((room.RoomWallBottom - room.RoomWallTop) / 3.0f * 1.0f));
                }
                if (i == 3)
                {
                    waiting.body.Position = new Vector2(room.RoomWallLeft + ((room.RoomWallRight - room.RoomWallLeft) / 4.0f * 2.0f), room.RoomWallTop + ((room.RoomWallBottom - room.RoomWallTop) / 3.0f * 2.0f));
                }
                if (i == 4)
                {
                    waiting.body.Position = new Vector2(room.RoomWallLeft + ((room.RoomWallRight - room.RoomWallLeft) / 4.0f * 3.0f), room.RoomWallTop + ((room.RoomWallBottom - room.RoomWallTop) / 3.0f * 1.0f));
                }
                if (i == 5)
                {
                    waiting.body.Position = new Vector2(room.RoomWallLeft + ((room.RoomWallRight - room.RoomWallLeft) / 4.0f * 3.0f), room.RoomWallTop + ((room.RoomWallBottom - room.RoomWallTop) / 3.0f * 2.0f));
                }
                // Pillars stay Inactive until their phase calls Activate on them.
                waiting.active = ActiveState.Inactive;
                waiting.FinalizeSetup();
                screen_source.objects.Add(waiting);
                room.enemies.Add(waiting);
                enemies_to_watch[i] = waiting;
            }
            // Each teleporter gets its own texture manager. Its idle animation holds one cell, and
            // its active animation walks through all nine cells of the 3 by 3 sheet and back,
            // sixteen frames in all. Corners are inset 1 unit from the walls: slot 0 is top-left,
            // 1 top-right, 2 bottom-right and 3 bottom-left.
            for (int i = 0; i < 4; ++i)
            {
                teleporters[i] = new Teleporter();
                teleporters[i].utm = new uber_TextureManager();
                teleporters[i].animation_idle = teleporters[i].utm.RegisterAnimation(screen_source.ScreenManager, "enemies/shockboss3/laboratory_teleporter", 26, 26, 3, 3, new Point[] { new Point(0, 0) });
                teleporters[i].utm.SetStandardAnimation(teleporters[i].animation_idle);
                teleporters[i].animation_active = teleporters[i].utm.RegisterAnimation(screen_source.ScreenManager, "enemies/shockboss3/laboratory_teleporter", 26, 26, 3, 3, new Point[] { new Point(0, 0), new Point(1, 0), new Point(2, 0), new Point(0, 1), new Point(1, 1), new Point(2, 1), new Point(0, 2), new Point(1, 2), new Point(2, 2), new Point(1, 2), new Point(0, 2), new Point(2, 1), new Point(1, 1), new Point(0, 1), new Point(2, 0), new Point(1, 0) });
                teleporters[i].utm.SetSpeed(teleporters[i].animation_active, 0.45f);
                // Teleporters start closed. ActivateTeleporter opens them one by one, and
                // TriggerRoboSpawn only uses open ones.
                teleporters[i].active = false;
                if (i == 0)
                {
                    teleporters[i].position = new Vector2(room.RoomWallLeft + 1f, room.RoomWallTop + 1f);
                }
                if (i == 1)
                {
                    teleporters[i].position = new Vector2(room.RoomWallRight - 1f, room.RoomWallTop + 1f);
                }
                if (i == 2)
                {
                    teleporters[i].position = new Vector2(room.RoomWallRight - 1f, room.RoomWallBottom - 1f);
                }
                if (i == 3)
                {
                    teleporters[i].position = new Vector2(room.RoomWallLeft + 1f, room.RoomWallBottom - 1f);
                }
            }
        }

        /// <summary>
        /// Schedules the opening cinematic in seconds. The first pillar is struck at 0, flickers at
        /// 0.5 and shows as active at 1.5. The second follows at 3, 3.5 and 4.5, together with the
        /// first teleporter, and FightStart runs at 6. The pillars are only shown as active here;
        /// Activate is not called on them until FightStart.
        /// </summary>
        public override void IntroStart(RunersTime time, object data)
        {
            Script script = new Script();
            script.AddFunction(TriggerCinematicLightningOnPillar, 0f, enemies_to_watch[phase_1_index_1]);
            script.AddFunction(FlickerPillar, 0.5f, phase_1_index_1);
            script.AddFunction(FlickerPillarOnline, 1.5f, phase_1_index_1);
            script.AddFunction(TriggerCinematicLightningOnPillar, 3f, enemies_to_watch[phase_1_index_2]);
            script.AddFunction(FlickerPillar, 3.5f, phase_1_index_2);
            script.AddFunction(FlickerPillarOnline, 4.5f, phase_1_index_2);
            script.AddFunction(ActivateTeleporter, 4.5f);
            script.AddFunction(FightStart, 6.0f);
            screen_source.objects.Add(script);
        }

        /// <summary>
        /// Picks one of the still-closed teleporters at random and switches it to the active
        /// animation. It is scheduled once in the intro, once for phase 2 and twice for phase 3,
        /// four in all, which matches the four teleporters, so the closed list is not empty on any
        /// of those calls.
        /// </summary>
        private void ActivateTeleporter(RunersTime time, object data)
        {
            List<Teleporter> inactives = new List<Teleporter>(Array.FindAll<Teleporter>(teleporters, (Teleporter t) => { return t.active == false; }));
            Teleporter chosen = inactives[Globals.RandomInt(inactives.Count)];
            chosen.active = true;
            chosen.utm.SetStandardAnimation(chosen.animation_active);
        }

        /// <summary>
        /// data carries a slot index into enemies_to_watch, boxed as an int by the script. The
        /// pillar shows its activating texture and plays the activation sound at its own position.
        /// </summary>
        private void FlickerPillar(RunersTime time, object data)
        {
            Enemy_Ancient_Laboratory_Pillar pillar = enemies_to_watch[(int)data];
            pillar.utm.SetStandardAnimation(pillar.texture_activating);
            screen_source.PlaySEMSoundEffect(pillar.body.Position, s_pillar_activate);
        }

        /// <summary>
        /// Second half of the flicker: in every schedule it switches the same slot to its active
        /// texture one second after FlickerPillar.
        /// </summary>
        private void FlickerPillarOnline(RunersTime time, object data)
        {
            Enemy_Ancient_Laboratory_Pillar pillar = enemies_to_watch[(int)data];
            pillar.utm.SetStandardAnimation(pillar.texture_active);
        }

        /// <summary>
        /// Moves to phase 1, marks the handler active and wakes the first pillar pair.
        /// last_rod_time is set 10 seconds in the past, so with the 15 second rod cooldown the
        /// first rod appears about 5 seconds into the fight instead of 15.
        /// </summary>
        public override void FightStart(RunersTime time, object data)
        {
            phase = 1;
            active = true;
            last_rod_time = screen_source.time.gameTime - TimeSpan.FromSeconds(10);
            foreach (int index in new int[] { phase_1_index_1, phase_1_index_2 })
            {
                enemies_to_watch[index].Activate();
            }
        }

        /// <summary>
        /// data is the pillar itself, not a slot index. The pillar's position is read now and
        /// captured for each scheduled call. The roughly 125 bolts drawn every 0.008 seconds over
        /// one second therefore all end where the pillar stood when the strike began, and each
        /// starts from a fresh random spot on the room wall.
        /// </summary>
        private void TriggerCinematicLightningOnPillar(RunersTime time, object data)
        {
            if (data != null)
            {
                ScriptFunction doit = new ScriptFunction((t, datas) =>
                {
                    LightningDrawer.DrawLightning(screen_source.current_room.RandomSpotOnWall(), (Vector2)datas, 8f, 3f, screen_source, Color.White);
                });
                Script script = new Script();
                for (float counter = 0; counter < 1f; counter += 0.008f)
                {
                    script.AddFunction(doit, counter, ((Enemy_Ancient_Laboratory_Pillar)data).body.Position);
                }
                screen_source.objects.Add(script);
                screen_source.PlaySEMSoundEffect(((Enemy_Ancient_Laboratory_Pillar)data).body.Position, s_pillar_lightning);
            }
        }

        /// <summary>
        /// Called from Update once both phase 1 pillars are gone. Setting cinematic stops the phase
        /// 2 branch of Update for the five seconds the script runs. The alarm sounds with the first
        /// of five red fades one second apart. The next pillar pair lights up on the intro's
        /// pattern, but with the second strike at 2.5 seconds, and another teleporter opens.
        /// ActivatePhase2 at 5 seconds then clears cinematic and wakes the pair.
        /// </summary>
        private void TriggerPhase2()
        {
            phase = 2;
            cinematic = true;
            Script script = new Script();
            script.AddFunction(TriggerCinematicLightningOnPillar, 0f, enemies_to_watch[phase_2_index_1]);
            script.AddFunction(FlickerPillar, 0.5f, phase_2_index_1);
            script.AddFunction(FlickerPillarOnline, 1.5f, phase_2_index_1);
            script.AddFunction(TriggerCinematicLightningOnPillar, 2.5f, enemies_to_watch[phase_2_index_2]);
            script.AddFunction(FlickerPillar, 3.5f, phase_2_index_2);
            script.AddFunction(FlickerPillarOnline, 4.5f, phase_2_index_2);
            script.AddFunction(ActivateTeleporter, 4.5f);
            script.AddFunction(TriggerScreenFade, 0f, true);
            script.AddFunction(TriggerScreenFade, 1f);
            script.AddFunction(TriggerScreenFade, 2f);
            script.AddFunction(TriggerScreenFade, 3f);
            script.AddFunction(TriggerScreenFade, 4f);
            script.AddFunction(ActivatePhase2, 5f, null, true);
            screen_source.objects.Add(script);
        }

        /// <summary>
        /// Ends the phase 2 cinematic. The pillars woken here are the ones Update watches before it
        /// moves to phase 3.
        /// </summary>
        private void ActivatePhase2(RunersTime time, object data)
        {
            cinematic = false;
            foreach (int index in new int[] { phase_2_index_1, phase_2_index_2 })
            {
                enemies_to_watch[index].Activate();
            }
        }

        /// <summary>
        /// Ends the phase 3 cinematic and wakes the middle pair, whose removal ends the fight in
        /// Update.
        /// </summary>
        private void ActivatePhase3(RunersTime time, object data)
        {
            cinematic = false;
            foreach (int index in new int[] { phase_3_index_1, phase_3_index_2 })
            {
                enemies_to_watch[index].Activate();
            }
        }

        /// <summary>
        /// Only a data value of true plays the alarm, so in each phase-change schedule the sound
        /// goes with the first fade alone; null data, as in the later calls, skips it. Each call
        /// runs one fade out and back in with a translucent red overlay.
        /// </summary>
        private void TriggerScreenFade(RunersTime time, object data)
        {
            if (data != null && (bool)data == true)
            {
                screen_source.PlaySEMSoundEffect(Vector2.Zero, s_alarm, 0.07f);
            }
            screen_source.TriggerScreenFade(GameScreen.FadeModes.out_then_in, 10, DataLoader.UI_white_pixel, Color.Red.ApplyAlpha(70), 0);
        }

        /// <summary>
        /// Runs the same cinematic as phase 2 for the middle pillar pair, except that two
        /// teleporters open, which leaves all four active. The tether and powerbolt timers are
        /// pushed into the future. With cooldowns of 20 and 7.5 seconds, the first tether starts 22
        /// to 27 seconds and the first powerbolt volley 8.5 to 11.5 seconds after this call, both
        /// after the 5 second cinematic.
        /// </summary>
        private void TriggerPhase3()
        {
            phase = 3;
            cinematic = true;
            Script script = new Script();
            script.AddFunction(TriggerCinematicLightningOnPillar, 0f, enemies_to_watch[phase_3_index_1]);
            script.AddFunction(FlickerPillar, 0.5f, phase_3_index_1);
            script.AddFunction(FlickerPillarOnline, 1.5f, phase_3_index_1);
            script.AddFunction(TriggerCinematicLightningOnPillar, 2.5f, enemies_to_watch[phase_3_index_2]);
            script.AddFunction(FlickerPillar, 3.5f, phase_3_index_2);
            script.AddFunction(FlickerPillarOnline, 4.5f, phase_3_index_2);
            script.AddFunction(ActivateTeleporter, 4.5f);
            script.AddFunction(ActivateTeleporter, 4.5f);
            script.AddFunction(TriggerScreenFade, 0f, true);
            script.AddFunction(TriggerScreenFade, 1f);
            script.AddFunction(TriggerScreenFade, 2f);
            script.AddFunction(TriggerScreenFade, 3f);
            script.AddFunction(TriggerScreenFade, 4f);
            script.AddFunction(ActivatePhase3, 5f, null, true);
            screen_source.objects.Add(script);
            last_tether_time = screen_source.time.gameTime + TimeSpan.FromSeconds(Globals.RandomFloatBetween(2f, 7f));
            last_powerbolt_time = screen_source.time.gameTime + TimeSpan.FromSeconds(Globals.RandomFloatBetween(1f, 4f));
        }

        /// <summary>
        /// Phase 1 only: spawns at most one rod per 15 seconds. The rod is set up and activated,
        /// then FindRandomPlace is handed every player, enemy and destructible in the room as the
        /// objects to take into account. The spawn sound plays at the position it ends up in.
        /// </summary>
        private void TriggerRodSpawn()
        {
            if (!uber_Misc.has_time_expired(15f, last_rod_time, screen_source.time))
            {
                return;
            }
            // The timer resets before the rod is built, so the cooldown counts from this attempt.
            last_rod_time = screen_source.time.gameTime;
            Enemy_Ancient_Laboratory_Rod rod = new Enemy_Ancient_Laboratory_Rod(screen_source, -1);
            rod.LoadContent();
            rod.FinalizeSetup();
            rod.Activate();
            UpdatableType[] utypes = new UpdatableType[] { UpdatableType.Player, UpdatableType.Enemy, UpdatableType.Destructible };
            screen_source.current_room.FindRandomPlace(rod, screen_source.current_room.GetAllObjects(utypes), utypes);
            screen_source.current_room.enemies.Add(rod);
            screen_source.objects.Add(rod);
            screen_source.PlaySEMSoundEffect(rod.body.Position, s_rod_spawn);
        }

        /// <summary>
        /// Spawns one drone every robo_spawn_cooldown seconds at a random active teleporter and
        /// plays the teleporter particle there. The drone type comes from RandomInt(phase), which
        /// the list index below relies on to return values below its argument. Phase 1 therefore
        /// gives only green drones, phase 2 green or blue, and phase 3 any of the three.
        /// </summary>
        private void TriggerRoboSpawn()
        {
            if (!uber_Misc.has_time_expired(robo_spawn_cooldown, last_robo_spawn_time, screen_source.time))
            {
                return;
            }
            last_robo_spawn_time = screen_source.time.gameTime;
            Enemy new_guy;
            int chosen = Globals.RandomInt(phase);
            if (chosen == 0)
            {
                new_guy = new Enemy_Green_Drone(screen_source, -1);
            }
            else if (chosen == 1)
            {
                new_guy = new Enemy_Blue_Drone(screen_source, -1);
            }
            else if (chosen == 2)
            {
                new_guy = new Enemy_Red_Drone(screen_source, -1);
            }
            else
            {
                // Any other value logs an error and spawns nothing. The cooldown has already been
                // reset, so the next try waits the full cooldown.
                Globals.ERROR("Unable to select appropriate drone");
                return;
            }
            new_guy.LoadContent();
            new_guy.FinalizeSetup();
            new_guy.Activate();
            screen_source.current_room.enemies.Add(new_guy);
            screen_source.objects.Add(new_guy);
            // At least one teleporter is open before phase 1 begins, since the intro opens one at
            // 4.5 seconds and FightStart runs at 6.
            List<Teleporter> active_teles = new List<Teleporter>(Array.FindAll<Teleporter>(teleporters, (Teleporter t) => { return t.active == true; }));
            new_guy.body.Position = active_teles[Globals.RandomInt(active_teles.Count)].position;
            screen_source.TriggerPEMParticle(particle_teleporter, new_guy.MyPositionInPixels);
        }

        /// <summary>
        /// Phases 2 and 3: at most once per 5 seconds, builds a square cage around where the player
        /// is heading. The cooldown resets even when the player has no body, so a skipped cast
        /// still waits 5 seconds.
        /// </summary>
        private void TriggerPrison()
        {
            if (!uber_Misc.has_time_expired(5f, last_prison_time, screen_source.time))
            {
                return;
            }
            last_prison_time = screen_source.time.gameTime;
            if (RoomController.MyPlayer().body == null)
            {
                return;
            }
            // Aims ahead of the player by velocity divided by 2.7, about 0.37 seconds of travel; a
            // velocity of (5.4, 0) puts the centre 2 units ahead. dist is half a side, so the cage
            // is 5 units across.
            Vector2 target = RoomController.MyPlayer().body.Position + (RoomController.MyPlayer().body.LinearVelocity / 2.7f);
            float buffer = 1f;
            float duration = 2f;
            float dist = 2.5f;
            Vector2 top_left = target + new Vector2(-dist, -dist);
            Vector2 top_right = target + new Vector2(dist, -dist);
            Vector2 bottom_right = target + new Vector2(dist, dist);
            Vector2 bottom_left = target + new Vector2(-dist, dist);
            // Telegraph that traces the four sides with prison pre-particles. It is queued every
            // 0.05 seconds through the one-second buffer, about 20 times.
            ScriptFunction buffer_func = new ScriptFunction((time, data) =>
            {
                LightningDrawer.TriggerParticleBeam(bottom_right, bottom_left, 20f, 3f, particle_prison_pre, screen_source);
                LightningDrawer.TriggerParticleBeam(bottom_left, top_left, 20f, 3f, particle_prison_pre, screen_source);
                LightningDrawer.TriggerParticleBeam(top_left, top_right, 20f, 3f, particle_prison_pre, screen_source);
                LightningDrawer.TriggerParticleBeam(top_right, bottom_right, 20f, 3f, particle_prison_pre, screen_source);
            });
            ScriptFunction blast_func = new ScriptFunction((time, data) =>
            {
                LightningDrawer drawer = new LightningDrawer(screen_source, true, true);
                drawer.AddBeam(bottom_right, bottom_left, 10f, 3f, 2, Color.SkyBlue, 255, 80);
                drawer.AddBeam(bottom_left, top_left, 10f, 3f, 2, Color.SkyBlue, 255, 80);
                drawer.AddBeam(top_left, top_right, 10f, 3f, 2, Color.SkyBlue, 255, 80);
                drawer.AddBeam(top_right, bottom_right, 10f, 3f, 2, Color.SkyBlue, 255, 80);
                screen_source.objects.Add(drawer);
            });
            // Disposes the edge body passed as data; used to take each wall down duration seconds
            // after it was made.
            ScriptFunction remove_body_func = new ScriptFunction((time, data) =>
            {
                if (data != null)
                {
                    ((Body)data).Dispose();
                }
            });
            ScriptFunction sound_func = new ScriptFunction((time, data) =>
            {
                screen_source.PlaySEMSoundEffect(Vector2.Zero, s_powerbolt_p3, 0.1f, 1);
            });
            // Runs once at the end of the buffer. It creates four edge bodies in collision
            // category Cat13 that last for duration, 2 seconds. It also sends two powerbolts
            // through the target, one spanning the room's height and one its width, which fire one
            // second later after their own telegraph, and the follow-up sound is timed to that
            // shot.
            ScriptFunction sides_ending = new ScriptFunction((time, data) =>
            {
                Body edge1 = BodyFactory.CreateEdge(screen_source.World, bottom_right, bottom_left);
                edge1.CollisionCategories = Category.Cat13;
                Script.CallIn(screen_source, duration, remove_body_func, edge1);
                Body edge2 = BodyFactory.CreateEdge(screen_source.World, bottom_left, top_left);
                edge2.CollisionCategories = Category.Cat13;
                Script.CallIn(screen_source, duration, remove_body_func, edge2);
                Body edge3 = BodyFactory.CreateEdge(screen_source.World, top_left, top_right);
                edge3.CollisionCategories = Category.Cat13;
                Script.CallIn(screen_source, duration, remove_body_func, edge3);
                Body edge4 = BodyFactory.CreateEdge(screen_source.World, top_right, bottom_right);
                edge4.CollisionCategories = Category.Cat13;
                Script.CallIn(screen_source, duration, remove_body_func, edge4);
                ShootPowerbolt(new Vector2(target.X, screen_source.current_room.RoomWallTop), new Vector2(target.X, screen_source.current_room.RoomWallBottom), 1f);
                ShootPowerbolt(new Vector2(screen_source.current_room.RoomWallLeft, target.Y), new Vector2(screen_source.current_room.RoomWallRight, target.Y), 1f);
                Script.CallIn(screen_source, 1f, sound_func, null);
                screen_source.PlaySEMSoundEffect(target, s_prison, 0.3f);
            });
            // Timeline in seconds: telegraph from 0 to just under 1, walls and powerbolt
            // telegraphs at 1, cage beams redrawn every 0.02 seconds from 1 until 3 (about 100
            // draws), powerbolts fired at 2, and walls removed at 3.
            Script script = new Script();
            for (float counter = 0; counter < buffer; counter += 0.05f)
            {
                script.AddFunction(buffer_func, counter, null);
            }
            script.AddFunction(sides_ending, buffer, null);
            for (float counter = buffer; counter < buffer + duration; counter += 0.02f)
            {
                script.AddFunction(blast_func, counter, null);
            }
            screen_source.objects.Add(script);
        }

        /// <summary>
        /// Telegraphs a powerbolt line from start to end with pre-particle beams every 0.2 seconds
        /// for buffer_time, then fires the shared spell along it. With buffer_time 1 the telegraph
        /// runs at 0, 0.2, 0.4, 0.6 and 0.8, and the shot at 1. The dead check runs when the shot
        /// fires, not when it is queued, so a bolt scheduled before the boss dies is dropped.
        /// </summary>
        private void ShootPowerbolt(Vector2 start, Vector2 end, float buffer_time)
        {
            ScriptFunction buffer_function = new ScriptFunction((time, data) =>
            {
                LightningDrawer.TriggerParticleBeam(start, end, 10f, 1f, particle_powerbolt_pre, screen_source);
            });
            ScriptFunction shoot_function = new ScriptFunction((time, data) =>
            {
                if (!dead)
                {
                    spell_powerbolt.SpecialShoot(start, end);
                }
            });
            Script script = new Script();
            for (float counter = 0; counter < buffer_time; counter += 0.2f)
            {
                script.AddFunction(buffer_function, counter);
            }
            script.AddFunction(shoot_function, buffer_time);
            screen_source.objects.Add(script);
        }

        /// <summary>
        /// Phase 3 volley every 7.5 seconds. Five lines are drawn, each a coin flip between a
        /// horizontal line wall to wall at a random height and a vertical line at a random x, and
        /// each is telegraphed for one second. One sound for the whole volley is scheduled one
        /// second later, when the bolts fire.
        /// </summary>
        private void TriggerPhase3Powerbolts()
        {
            if (!uber_Misc.has_time_expired(7.5f, last_powerbolt_time, screen_source.time))
            {
                return;
            }
            last_powerbolt_time = screen_source.time.gameTime;
            for (int i = 0; i < 5; ++i)
            {
                if (Globals.RandomInt(2) == 0)
                {
                    float randomer = Globals.RandomFloatBetween(screen_source.current_room.RoomWallBottom, screen_source.current_room.RoomWallTop);
                    ShootPowerbolt(new Vector2(screen_source.current_room.RoomWallLeft, randomer), new Vector2(screen_source.current_room.RoomWallRight, randomer), 1f);
                }
                else
                {
                    float randomer = Globals.RandomFloatBetween(screen_source.current_room.RoomWallLeft, screen_source.current_room.RoomWallRight);
                    ShootPowerbolt(new Vector2(randomer, screen_source.current_room.RoomWallTop), new Vector2(randomer, screen_source.current_room.RoomWallBottom), 1f);
                }
            }
            // sound
            ScriptFunction doit = new ScriptFunction((time, data) =>
            {
                screen_source.PlaySEMSoundEffect(Vector2.Zero, s_powerbolt_p3);
            });
            Script.CallIn(screen_source, 1f, doit, null);
        }

        /// <summary>
        /// Runs every phase 3 update. When idle and 20 seconds have passed since last_tether_time,
        /// a tether starts and the timer resets, and a faint beam is drawn between the middle
        /// pillars on each update while it lasts. After 4 seconds, if the player has a body, both
        /// pillars beam to the player, cast their paralyze spell and end the tether. Before then, a
        /// raycast between the pillars that reports a hit ends it early with no paralyze. Since the
        /// timer resets only at the start, tethers begin 20 seconds apart, at t, t+20, t+40,
        /// however each one ended.
        /// </summary>
        private void TriggerTether()
        {
            // If either pillar has no body, the whole cycle is skipped, including the idle timer
            // check.
            if (enemies_to_watch[phase_3_index_1].body == null || enemies_to_watch[phase_3_index_2].body == null)
            {
                return;
            }
            if (tethering)
            {
                LightningDrawer drawa = new LightningDrawer(screen_source);
                drawa.AddBeam(enemies_to_watch[phase_3_index_1].body.Position, enemies_to_watch[phase_3_index_2].body.Position, 4f, 2f, 2, Color.White, 160, 90);
                screen_source.objects.Add(drawa);
                if (RoomController.MyPlayer().body != null && uber_Misc.has_time_expired(4f, last_tether_time, screen_source.time))
                {
                    LightningDrawer drawer = new LightningDrawer(screen_source);
                    drawer.AddBeam(enemies_to_watch[phase_3_index_1].body.Position, RoomController.MyPlayer().body.Position, 5f, 6f, 4, Color.White, 255, 20);
                    drawer.AddBeam(enemies_to_watch[phase_3_index_2].body.Position, RoomController.MyPlayer().body.Position, 5f, 6f, 4, Color.White, 255, 20);
                    screen_source.objects.Add(drawer);
                    enemies_to_watch[phase_3_index_1].spell_paralyze.Shoot();
                    enemies_to_watch[phase_3_index_2].spell_paralyze.Shoot();
                    tethering = false;
                    return;
                }
                else
                {
                    Fixture hit = null;
                    Vector2 hit_point = Vector2.Zero;
                    uber_Misc.RayCast(enemies_to_watch[phase_3_index_1].body.Position, enemies_to_watch[phase_3_index_2].body.Position, TetherCollisionCheck, ref hit, ref hit_point, screen_source.World);
                    if (hit != null)
                    {
                        tethering = false;
                    }
                }
            }
            else if (uber_Misc.has_time_expired(20, last_tether_time, screen_source.time))
            {
                tethering = true;
                last_tether_time = screen_source.time.gameTime;
            }
        }

        /// <summary>
        /// Raycast filter: returns true only for a fixture whose body's UserData is the local
        /// player. Any other fixture, or a body whose UserData is not an Updatable, gives false.
        /// </summary>
        private bool TetherCollisionCheck(Fixture b)
        {
            Updatable u = b.Body.UserData as Updatable;
            if (u == RoomController.MyPlayer())
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Setting dead first stops any queued powerbolt shots. Leftover elemental mine bullets are
        /// told to die through Die(true), and every green, blue and red drone in the screen's
        /// objects is killed before the unlock checks and the base teardown run.
        /// </summary>
        public override void Destroy(bool secret_unlocked = false)
        {
            dead = true;
            screen_source.GetAllBulletsInRoom().FindAll(new Predicate<Bullet>(pred => pred is Spell_Ancient_Laboratory_Elemental_Mine_Bullet)).ForEach(new Action<Bullet>(act =>
            {
                ((Spell_Ancient_Laboratory_Elemental_Mine_Bullet)act).Die(true);
            }));
            screen_source.objects.FindAll(new Predicate<Updatable>(u => u is Enemy_Red_Drone)).ForEach(new Action<Updatable>(act =>
            {
                act.Die();
            }));
            screen_source.objects.FindAll(new Predicate<Updatable>(u => u is Enemy_Blue_Drone)).ForEach(new Action<Updatable>(act =>
            {
                act.Die();
            }));
            screen_source.objects.FindAll(new Predicate<Updatable>(u => u is Enemy_Green_Drone)).ForEach(new Action<Updatable>(act =>
            {
                act.Die();
            }));
            if (screen_source.screen_type == PhysicsGameScreen.PhysicsScreenType.Adventure)
            {
                // The challenge is unlocked only on the adventure screen, and only if it is still
                // Locked.
                if (ChallengeLibrary.challenges[7].progress == Progress.Locked)
                {
                    ChallengeLibrary.challenges[7].progress = Progress.Unlocked;
                }
            }
            // There is a 1 in 100 chance per kill of revealing the secret unlockable, and only
            // while it is still Locked.
            if (BossUnlockableLibrary.boss_unlockables[24].progress == Progress.Locked && Globals.RandomInt(100) == 0)
            {
                secret_unlocked = true;
                BossUnlockableLibrary.boss_unlockables[24].progress = Progress.Unlocked;
            }
            // secret_unlocked reaches the base as true when the roll above revealed the
            // unlockable, or when the caller already passed true.
            base.Destroy(secret_unlocked);
        }

        /// <summary>
        /// Draws only the four teleporters, in a sprite batch of its own transformed by the camera
        /// view. Positions are kept in physics units and converted to display units for drawing.
        /// </summary>
        public override void Draw()
        {
            screen_source.ScreenManager.SpriteBatch.Begin(SpriteSortMode.Deferred,
                BlendState.AlphaBlend,
                SamplerState.LinearClamp,
                DepthStencilState.Default,
                RasterizerState.CullNone,
                null, // effects
                Resolution.getTransformationMatrix(screen_source.Camera.View));
            for (int i = 0; i < 4; ++i)
            {
                teleporters[i].utm.Draw(screen_source.ScreenManager.SpriteBatch, ConvertUnits.ToDisplayUnits(teleporters[i].position));
            }
            screen_source.ScreenManager.SpriteBatch.End();
        }

        /// <summary>
        /// Teleporter animations advance on every update, including during the intro. The phase 1
        /// branch does not check cinematic for its attacks, while phases 2 and 3 wait for it to
        /// clear. In each phase, once both of its pillars report remove_me, their slots are set to
        /// null and the next phase or Destroy starts. Because phase changes in that same step, that
        /// branch does not read the nulled slots again.
        /// </summary>
        public override void Update(RunersTime time)
        {
            #region Update Animations
            for (int i = 0; i < 4; ++i)
            {
                teleporters[i].utm.Update();
            }
            #endregion
            #region Phase Mechanics
            if (phase == 1)
            {
                TriggerRodSpawn();
                TriggerRoboSpawn();
                if (!cinematic && enemies_to_watch[phase_1_index_1].remove_me == true && enemies_to_watch[phase_1_index_2].remove_me == true)
                {
                    enemies_to_watch[phase_1_index_1] = null;
                    enemies_to_watch[phase_1_index_2] = null;
                    TriggerPhase2();
                }
            }
            else if (!cinematic && phase == 2)
            {
                TriggerPrison();
                TriggerRoboSpawn();
                if (!cinematic && enemies_to_watch[phase_2_index_1].remove_me == true && enemies_to_watch[phase_2_index_2].remove_me == true)
                {
                    enemies_to_watch[phase_2_index_1] = null;
                    enemies_to_watch[phase_2_index_2] = null;
                    TriggerPhase3();
                }
            }
            else if (!cinematic && phase == 3)
            {
                TriggerPrison();
                TriggerRoboSpawn();
                TriggerPhase3Powerbolts();
                TriggerTether();
                if (!cinematic && enemies_to_watch[phase_3_index_1].remove_me == true && enemies_to_watch[phase_3_index_2].remove_me == true)
                {
                    enemies_to_watch[phase_3_index_1] = null;
                    enemies_to_watch[phase_3_index_2] = null;
                    // Destroy is given false; the rare unlock roll inside it can still turn it
                    // true.
                    Destroy(false);
                }
            }
            #endregion
        }

        /// <summary>
        /// Holder for one spawn point: its texture manager and animation handles, its position in
        /// physics units, and whether it has been opened for drone spawns.
        /// </summary>
        private class Teleporter
        {
            public uber_TextureManager utm;
            public Vector2 position;
            public bool active;
            public int animation_idle = -1;
            public int animation_active = -1;
        }
    }
}
