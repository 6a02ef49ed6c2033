/*
 * Runs the Chaotic One boss fight for a room. The constructor loads the boss's spell data, sets
 * health and titles, adds the tick thresholds, and registers one particle and four voice clips.
 * InitialSpawn places the inactive main body at the room centre. FightStart creates the eyeball
 * and links the two enemies. PhaseChangeCallback reloads both enemies' behaviours for phases 2 and
 * 3, and phase 3 also schedules a burst of Grudge spawns. Destroy kills both bodies and every
 * Grudge, then applies the challenge and secret unlocks before handing off to the base.
 */
using System;
using Microsoft.Xna.Framework;
using FarseerPhysics.Dynamics;

using Runers.ScreenSystem;
using Runers.Utilities;
using Runers.Objects.Spells;
using FarseerPhysics.SamplesFramework;
using UberLibrary;

namespace Runers.Objects.Enemies
{
    /// <summary>
    /// Coordinates and controls the Chaotic One fight.
    /// </summary>
    public class Enemy_ChaoticOne_Handler : BossHandler
    {
        /// <summary>
        /// Main boss body, created in InitialSpawn; PhaseChangeCallback and Destroy dereference it,
        /// so InitialSpawn has to run before either.
        /// </summary>
        Enemy_ChaoticOne chaotic_one;
        /// <summary>
        /// Exists only after FightStart; PhaseChangeCallback and Destroy use it without a null
        /// check.
        /// </summary>
        Enemy_ChaoticOne_Eyeball chaotic_one_eyeball;
        /// <summary>
        /// Holds only the most recently spawned Grudge; Destroy finds every Grudge through
        /// screen_source.objects instead.
        /// </summary>
        Spell_ChaoticOne_TheGrudge_Destructible grudge;
        /// <summary>
        /// Particle handle; it stays -1 until the constructor registers the spawn effect.
        /// </summary>
        int particle_grudge_spawn = -1;
        /// <summary>
        /// Sound handles returned by RegisterSEMSoundEffect, later passed to PlaySEMSoundEffect.
        /// </summary>
        int s_will_you_win, s_laugh, s_i_will_defeat, s_up_the_stakes;
        public Enemy_ChaoticOne_Handler(PhysicsGameScreen screen_source)
            : base(screen_source)
        {
            // Registers the boss's spells before any of its enemies are built in InitialSpawn or
            // FightStart.
            Enemy_ChaoticOne_SpellData.LoadSpellData();
            
            rune_affiliation = Utilities.Enums.Runes.Entropy;
            tier = 1;
            // The base value of 500 goes through Enemy.ApplyLifeScaling, and the full bar starts
            // equal to that scaled maximum.
            boss_max_health = Enemy.ApplyLifeScaling(500);
            boss_health = boss_max_health;

            handler_title = "Eyezilla";
            handler_subtitle = "The Chaotic One";
            // Each threshold in ticks is passed to TickCallback, which plays the laugh clip.
            ticks.Add(.7f);
            ticks.Add(.4f);

            cb_ticks.Add(.85f);
            cb_ticks.Add(.55f);
            cb_ticks.Add(.2f);
            particle_grudge_spawn = screen_source.RegisterPEMParticle("particles/enemies/entropyboss1/grudge_spawn");

            s_will_you_win = screen_source.RegisterSEMSoundEffect("sfx/enemy/entropyboss1/voices/will_you_win");
            s_laugh = screen_source.RegisterSEMSoundEffect("sfx/enemy/entropyboss1/voices/laugh");
            s_i_will_defeat = screen_source.RegisterSEMSoundEffect("sfx/enemy/entropyboss1/voices/i_will_defeat_you");
            s_up_the_stakes = screen_source.RegisterSEMSoundEffect("sfx/enemy/entropyboss1/voices/up_the_stakes");
        }
        public override void InitialSpawn(Room room)
        {
            chaotic_one = new Enemy_ChaoticOne(screen_source, -1);
            chaotic_one.LoadContent();
            chaotic_one.body.Position = room.RoomCenter;
            chaotic_one.FinalizeSetup();
            screen_source.objects.Add(chaotic_one);
            room.enemies.Add(chaotic_one);
            
            // Spawned inactive so the boss stays idle until the fight logic activates it.
            chaotic_one.active = Utilities.Enums.ActiveState.Inactive;
        }
        public override void Encounter()
        {
            base.Encounter();
            screen_source.PlaySEMSoundEffect(chaotic_one.body.Position, s_will_you_win, .2f, 0);
        }
        public override void FightStart(RunersTime time, object data)
        {
            chaotic_one_eyeball = new Enemy_ChaoticOne_Eyeball(screen_source, -1);
            // The camera centre is converted from display units to Farseer simulation units before
            // spawning, which is the unit body positions use.
            chaotic_one_eyeball.ReadyGo(ConvertUnits.ToSimUnits(screen_source.current_room.camera_center_position));
            // Launches the eyeball with force 600 in a random direction taken from an angle in
            // degrees.
            chaotic_one_eyeball.ApplyForce(uber_Misc.GetDirectionVectorFromDegrees(Globals.RandomFloat(360)), 600);
         
            // The two enemies are linked both ways before base.FightStart runs, so each can reach
            // the other once the fight begins.
            chaotic_one.chaotic_one_eyeball = chaotic_one_eyeball;
            chaotic_one_eyeball.chaotic_one = chaotic_one;
            
            base.FightStart(time, data);
        }
        protected override void TickCallback(float tick_threshold)
        {
            screen_source.PlaySEMSoundEffect(chaotic_one.body.Position, s_laugh, .2f, 0);
        }
        protected override void PhaseChangeCallback(int next_phase)
        {
            // The phase 2 and phase 3 branches do the same behaviour reload for both enemies: set
            // phase, LoadBehaviors, then bm.FinishInit; only the voice clip and the Grudge script
            // differ.
            if (next_phase == 2)
            {
                chaotic_one.phase = next_phase;
                chaotic_one.LoadBehaviors();
                chaotic_one.bm.FinishInit(chaotic_one);
                
                chaotic_one_eyeball.phase = next_phase;
                chaotic_one_eyeball.LoadBehaviors();
                chaotic_one_eyeball.bm.FinishInit(chaotic_one_eyeball);
                
                screen_source.PlaySEMSoundEffect(chaotic_one.body.Position, s_up_the_stakes, .2f, 0);
            }
            if (next_phase == 3)
            {
                chaotic_one.phase = next_phase;
                chaotic_one.LoadBehaviors();
                chaotic_one.bm.FinishInit(chaotic_one);
                
                
                chaotic_one_eyeball.phase = next_phase;
                chaotic_one_eyeball.LoadBehaviors();
                chaotic_one_eyeball.bm.FinishInit(chaotic_one_eyeball);
                
                screen_source.PlaySEMSoundEffect(chaotic_one.body.Position, s_i_will_defeat, .2f, 0);

                
                // A Script added to screen_source.objects fires SpawnGrudge ten times at offsets
                // of 0.0, 0.1, and so on up to 0.9 (i * .1f), which spreads the spawns out instead
                // of dropping all ten at once.
                Script grudge_spawn = new Script();
                for (int i = 0; i < 10; i++)
                    grudge_spawn.AddFunction(SpawnGrudge, (float)i * .1f, null, false);

                screen_source.objects.Add(grudge_spawn);
            }
        }
        void SpawnGrudge(RunersTime time, object data)
        {
            // Each Grudge appears at a random point in the current room, and the spawn particle is
            // triggered at its pixel position.
            grudge = new Spell_ChaoticOne_TheGrudge_Destructible(screen_source, screen_source.current_room.RandomPointInRoom(), -1);
            screen_source.objects.Add(grudge);
            screen_source.TriggerPEMParticle(particle_grudge_spawn, grudge.MyPositionInPixels);
        }
        public override void Destroy(bool secret_unlocked = false)
        {

            chaotic_one.Die();
            chaotic_one_eyeball.Die();

            // FindAll builds a separate list, so the Die calls do not iterate
            // screen_source.objects directly.
            screen_source.objects.FindAll(o => o is Spell_ChaoticOne_TheGrudge_Destructible).ForEach(e => e.Die());
            
            if (screen_source.screen_type == PhysicsGameScreen.PhysicsScreenType.Adventure)
            {
                // Challenge 7 is unlocked only in Adventure screens and only when it is still
                // Locked; no other progress state is overwritten.
                if (ChallengeLibrary.challenges[7].progress == Progress.Locked)
                    ChallengeLibrary.challenges[7].progress = Progress.Unlocked;
            }

            // The secret roll happens only while boss unlockable 9 is still Locked, and it
            // succeeds when Globals.RandomInt(100) returns 0. A success sets both the unlock and
            // the flag passed on to base.Destroy.
            if (BossUnlockableLibrary.boss_unlockables[9].progress == Progress.Locked)
            {
                if (Globals.RandomInt(100) == 0)
                {
                    secret_unlocked = true;
                    BossUnlockableLibrary.boss_unlockables[9].progress = Progress.Unlocked;
                }
            }

            base.Destroy(secret_unlocked);
        }
    }
}
