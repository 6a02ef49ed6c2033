/*
 * Runs the guardian boss fight. The constructor sets health, two tick fractions and the dust
 * particle. IntroStart plays a timed script that spawns the guardian and its four spells, then
 * wakes it. PhaseChangeCallback starts phase-two and phase-three transitions. Update uses the
 * shared flags cinematic_rumbling and phase_3_running to emit dust and fire spells each frame. The
 * guardian and spell fields stay null until the intro script's first function runs, so phase
 * changes, phase-3 updates and Destroy depend on that having happened first.
 */
using System;
using System.Collections.Generic;
using UberLibrary;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Dynamics;
using static Runers.Utilities.Enums;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Runers.Utilities;
using FarseerPhysics;
using FarseerPhysics.SamplesFramework;

using Runers.Objects.Spells;

namespace Runers.Objects
{
    class Enemy_Guardian_Handler : BossHandler
    {
        Enemy_Guardian guardian;
        /// <summary>
        /// Reset to the current game time on each dust emission, so it paces the dust in Update.
        /// </summary>
        TimeSpan last_dust_time = TimeSpan.Zero;
        /// <summary>
        /// Stays -1 until the constructor registers the dust particle.
        /// </summary>
        int particle_dust = -1;

        Spell_Guardian_Large_SolarCharge solar_spell;
        Spell_Guardian_StoneLine stoneline_spell;
        Spell_Guardian_MiniMeteor minimeteor_spell;
        Spell_Guardian_Overcharged_MiniMeteor minimeteor_overcharged_spell;

        /// <summary>
        /// Set during the intro and phase transitions and cleared by StopShaking. While it is set,
        /// Update keeps emitting dust.
        /// </summary>
        bool cinematic_rumbling = false;
        bool phase_3_running = false;

        public Enemy_Guardian_Handler(Runers.ScreenSystem.PhysicsGameScreen screen_source)
            : base(screen_source)
        {
            Enemy_Guardian_SpellData.LoadSpellData();

            rune_affiliation = Runers.Utilities.Enums.Runes.Earth;

            tier = 3;
            // The base life of 1350 goes through Enemy.ApplyLifeScaling, and both current and
            // maximum health start at the scaled value.
            boss_max_health = Enemy.ApplyLifeScaling(1350);
            boss_health = boss_max_health;
            handler_title = "Pebble Peter";
            handler_subtitle = "The Guardian";

            // The fractions are added in descending order: 0.7 first, then 0.25.
            ticks.Add(0.7f);
            ticks.Add(0.25f);

            this.phase = 0;

            particle_dust = screen_source.RegisterPEMParticle("particles/enemies/earthboss3/particle_dust");
        }

        public override void InitialSpawn(Room room)
        {

        }

        public override void IntroStart(RunersTime time, object data)
        {
            screen_source.TriggerCameraShake(2.0f, 4);
            cinematic_rumbling = true;

            // Creates the guardian at the camera centre with a static body and only Draw and
            // UpdateTexture active, so it is drawn and animated but held in place until
            // ActivatePhase makes the body dynamic. It also builds the four spells that Update and
            // Destroy call, each owned by the guardian.
            ScriptFunction function1 = new ScriptFunction(delegate(RunersTime timee, object dataa)
                {
                    ////Gameplay Stuff
                    guardian = new Enemy_Guardian(screen_source, -1);
                    guardian.LoadContent();
                    guardian.body.Position = ConvertUnits.ToSimUnits(screen_source.current_room.camera_center_position);
                    guardian.body.BodyType = BodyType.Static;

                    guardian.active = ActiveState.Draw | ActiveState.UpdateTexture;
                    guardian.FinalizeSetup();
                    screen_source.objects.Add(guardian);
                    screen_source.current_room.enemies.Add(guardian);


                    ////Spells
                    solar_spell = new Spell_Guardian_Large_SolarCharge(guardian, true, -1);
                    screen_source.objects.Add(solar_spell);

                    stoneline_spell = new Spell_Guardian_StoneLine(guardian, true, -1);
                    screen_source.objects.Add(stoneline_spell);

                    minimeteor_spell = new Spell_Guardian_MiniMeteor(guardian, true, -1);
                    screen_source.objects.Add(minimeteor_spell);

                    minimeteor_overcharged_spell = new Spell_Guardian_Overcharged_MiniMeteor(guardian, true, -1);
                    screen_source.objects.Add(minimeteor_overcharged_spell);
                });

            Script script = new Script();
            // The spawn function gets script value 2. FightStart, ActivatePhase and StopShaking
            // all get 4 and are added in that order, so the guardian is woken after it exists.
            script.AddFunction(function1, 2, null);

            script.AddFunction(new ScriptFunction(FightStart), 4, null);
            script.AddFunction(new ScriptFunction(ActivatePhase), 4, null);
            script.AddFunction(new ScriptFunction(StopShaking), 4, null);

            screen_source.objects.Add(script);
        }

        void StopShaking(RunersTime time, object data)
        {
            cinematic_rumbling = false;
        }

        /// <summary>
        /// Only phases 2 and 3 start a transition; any other value is just stored.
        /// </summary>
        protected override void PhaseChangeCallback(int next_phase)
        {
            phase = next_phase;

            if (phase == 2)
            {
                TriggerPhase2();
            }

            if (phase == 3)
            {
                TriggerPhase3();
            }
        }
        /// <summary>
        /// Reloads behaviours and cuts the guardian back to draw-only for a pause. After 2 it
        /// shakes no longer and is reactivated through ActivatePhase.
        /// </summary>
        void TriggerPhase2()
        {
            guardian.LoadBehaviorsPhaseTwo();
            guardian.active = ActiveState.Draw | ActiveState.UpdateTexture;
            cinematic_rumbling = true;

            screen_source.TriggerCameraShake(2.0f, 2);
            Script.CallIn(screen_source, 2, new ScriptFunction(StopShaking), null);
            Script.CallIn(screen_source, 2, new ScriptFunction(ActivatePhase), null);
        }
        /// <summary>
        /// Same pause-and-reactivate as phase two. Then, after 5, the endless phase-three attack
        /// begins.
        /// </summary>
        void TriggerPhase3()
        {
            guardian.LoadBehaviorsPhaseThree();
            guardian.active = ActiveState.Draw | ActiveState.UpdateTexture;
            cinematic_rumbling = true;

            screen_source.TriggerCameraShake(2.0f, 2);

            Script.CallIn(screen_source, 2, new ScriptFunction(StopShaking), null);
            Script.CallIn(screen_source, 2, new ScriptFunction(ActivatePhase), null);
            Script.CallIn(screen_source, 5, new ScriptFunction(ActivatePhase3), null);
        }
        void ActivatePhase3(RunersTime time, object data)
        {
            // A duration of int.MaxValue keeps the shake running until Destroy calls
            // StopCameraShake.
            screen_source.TriggerCameraShake(1, int.MaxValue);
            phase_3_running = true;
            // The large solar charge is fired once here. Stone lines and mini meteors are then
            // fired from Update every frame while phase_3_running is set.
            solar_spell.Shoot();
        }
        void ActivatePhase(RunersTime time, object data)
        {
            guardian.Activate();
            // ActivatePhase is the only place that makes the body dynamic, so the guardian can be
            // moved by physics only after the intro script calls it.
            guardian.body.BodyType = BodyType.Dynamic;
        }

        public override void Destroy(bool secret_unlocked = false)
        {
            // Kills the solar charge bullets left over so they do not outlive the boss.
            solar_spell.bullets.ForEach(delegate(Runers.Objects.Bullet b)
            {
                b.Die(true);
            });

            // Destructibles with id 15 are removed with the boss.
            List<Updatable> destructibles = screen_source.current_room.GetAllObjects(UpdatableType.Destructible);
            destructibles.FindAll(delegate(Runers.Objects.Updatable de)
            {
                return de.unique_object_id == 15;
            }).ForEach(delegate(Runers.Objects.Updatable dee)
            {
                dee.Die();
            });

            // Id 91 is the unique_object_id that Enemy_Guardian_Minion sets, so every minion in
            // the room dies with the boss.
            List<Updatable> enemies = screen_source.current_room.GetAllObjects(UpdatableType.Enemy);
            enemies.FindAll(delegate(Runers.Objects.Updatable de)
            {
                return de.unique_object_id == 91;
            }).ForEach(delegate(Runers.Objects.Updatable dee)
            {
                dee.Die();
            });

            // Ends the open-ended phase-three shake.
            screen_source.StopCameraShake();

            // The challenge unlocks only from the adventure screen and only while it is still
            // locked.
            if (screen_source.screen_type == ScreenSystem.PhysicsGameScreen.PhysicsScreenType.Adventure
                && ChallengeLibrary.challenges[7].progress == Progress.Locked)
            {
                ChallengeLibrary.challenges[7].progress = Progress.Unlocked;
            }

            // A 1-in-100 roll. It runs only while the unlockable is still locked, and a
            // success is passed to the base as secret_unlocked.
            if (BossUnlockableLibrary.boss_unlockables[23].progress == Progress.Locked
                && Globals.RandomInt(100) == 0)
            {
                secret_unlocked = true;
                BossUnlockableLibrary.boss_unlockables[23].progress = Progress.Unlocked;
            }

            base.Destroy(secret_unlocked);
        }

        public override void Update(RunersTime time)
        {
            if (cinematic_rumbling || phase_3_running)
            {
                // Throttles dust through has_time_expired with 0.05 against last_dust_time. The
                // room point comes in simulation units and is converted to display units for the
                // particle.
                if (uber_Misc.has_time_expired(0.05f, last_dust_time, time))
                {
                    last_dust_time = time.gameTime;
                    screen_source.TriggerPEMParticle(particle_dust, ConvertUnits.ToDisplayUnits(screen_source.current_room.RandomPointInRoom(0.5f)));
                }
            }

            // The overcharged meteor is fired only while the phase is exactly 2. From phase 3 on,
            // only the phase-three spells fire.
            if (phase == 2)
            {
                minimeteor_overcharged_spell.Shoot();
            }

            if (phase_3_running)
            {
                stoneline_spell.Shoot();
                minimeteor_spell.Shoot();
            }
        }
    }
}
