/*
 * Runs the Maniacal Jester boss fight as a handler that owns the jester enemy and a separate ball
 * spell. InitialSpawn places the jester frozen at the room's camera center. IntroStart and the
 * phase triggers each play a camera shake and a colored fade, schedule a ball shot with a cast
 * animation, and then call ActivatePhase to free the jester. Phase changes arrive through
 * PhaseChangeCallback. Destroy clears the fight's bullets and enemies and updates unlock progress
 * before handing off to the base class.
 */
using System;
using FarseerPhysics.Dynamics;
using FarseerPhysics.SamplesFramework;
using Runers.ScreenSystem;
using Runers.Utilities;
using Runers.Objects.Spells;
using UberLibrary;
using Microsoft.Xna.Framework;

namespace Runers.Objects
{
    class Enemy_Maniacal_Jester_Handler : BossHandler
    {
        private Enemy_Maniacal_Jester jester;
        private Spell_Maniacal_Jester_Ball ball_spell;

        public Enemy_Maniacal_Jester_Handler(PhysicsGameScreen screen_source)
            : base(screen_source)
        {
            // Spell data is loaded before any jester spell is built, because those spells read it
            // when they are constructed.
            Enemy_Maniacal_Jester_SpellData.LoadSpellData();

            this.rune_affiliation = Enums.Runes.Mind;

            this.tier = 2;
            // The 750 base health goes through Enemy.ApplyLifeScaling, and boss_health starts at
            // that scaled maximum.
            this.boss_max_health = Enemy.ApplyLifeScaling(750);
            this.boss_health = boss_max_health;

            this.handler_title = "Bernikai";
            this.handler_subtitle = "The Maniacal Jester";

            // Two tick values are added here, and PhaseChangeCallback reacts to phases 2 and 3.
            ticks.Add(.65f);
            ticks.Add(.3f);

            this.phase = 0;
        }

        public override void InitialSpawn(Room room)
        {
            jester = new Enemy_Maniacal_Jester(screen_source, -1);
            jester.LoadContent();
            // The jester is placed at the room's camera center, converted to simulation units. It
            // stays Static and Inactive until ActivatePhase runs.
            jester.body.Position = ConvertUnits.ToSimUnits(room.camera_center_position);
            jester.body.BodyType = BodyType.Static;
            jester.active = Enums.ActiveState.Inactive;
            jester.FinalizeSetup();
            screen_source.objects.Add(jester);
            room.enemies.Add(jester);

            // The ball spell belongs to the jester but is added to screen objects directly, so it
            // updates on its own and is not one of the jester's behavior spells.
            ball_spell = new Spell_Maniacal_Jester_Ball(jester, true, -1);
            ball_spell.ApplyBossScaling();
            screen_source.objects.Add(ball_spell);
        }

        public override void IntroStart(RunersTime time, Object data)
        {
            screen_source.TriggerCameraShake(4, 1);
            screen_source.TriggerScreenFade(GameScreen.FadeModes.fade_in, 10, DataLoader.UI_white_pixel, Color.Yellow.ApplyAlpha(170), 0);
            // During the intro the jester is only drawn and animated. ActivatePhase later calls
            // Activate and makes the body Dynamic.
            jester.active = Enums.ActiveState.Draw | Enums.ActiveState.UpdateTexture;

            ScriptFunction function1 = (RunersTime timee, Object dataa) =>
                {
                    ball_spell.ShootYellow();
                    jester.utm.InsertAnimation(jester.texture_cast_down, null, 0);
                };

            // The script fires the yellow ball shot at 1.5 and then FightStart and ActivatePhase
            // at 3, in that order.
            Script s = new Script();
            s.AddFunction(function1, 1.5f, null);
            s.AddFunction(FightStart, 3, null);
            s.AddFunction(ActivatePhase, 3, null);
            screen_source.objects.Add(s);
        }

        /// <summary>
        /// phase is stored before the trigger runs. Any value other than 2 or 3 is stored without
        /// further action.
        /// </summary>
        protected override void PhaseChangeCallback(int next_phase)
        {
            this.phase = next_phase;
            if (phase == 2)
                TriggerPhase2();
            if (phase == 3)
                TriggerPhase3();
        }

        /// <summary>
        /// Repeats the intro pattern with a red fade and ShootRed. The jester goes back to
        /// draw-only until ActivatePhase runs 3 seconds later.
        /// </summary>
        private void TriggerPhase2()
        {
            jester.active = Enums.ActiveState.Draw | Enums.ActiveState.UpdateTexture;
            screen_source.TriggerCameraShake(4, 1);
            screen_source.TriggerScreenFade(GameScreen.FadeModes.fade_in, 10, DataLoader.UI_white_pixel, Color.Red.ApplyAlpha(170), 0);

            ScriptFunction function1 = (RunersTime timee, Object dataa) =>
            {
                ball_spell.ShootRed();
                jester.utm.InsertAnimation(jester.texture_cast_down, null, 0);
            };

            Script.CallIn(screen_source, 1.5f, function1, null);
            Script.CallIn(screen_source, 3, ActivatePhase, null);
        }

        /// <summary>
        /// Same as phase 2, but with a green fade and ShootGreen.
        /// </summary>
        private void TriggerPhase3()
        {
            jester.active = Enums.ActiveState.Draw | Enums.ActiveState.UpdateTexture;
            screen_source.TriggerCameraShake(4, 1);
            screen_source.TriggerScreenFade(GameScreen.FadeModes.fade_in, 10, DataLoader.UI_white_pixel, Color.Green.ApplyAlpha(170), 0);

            ScriptFunction function1 = (RunersTime timee, Object dataa) =>
            {
                ball_spell.ShootGreen();
                jester.utm.InsertAnimation(jester.texture_cast_down, null, 0);
            };

            Script.CallIn(screen_source, 1.5f, function1, null);
            Script.CallIn(screen_source, 3, ActivatePhase, null);
        }

        /// <summary>
        /// Calling Activate and switching the body to Dynamic together is what lets the jester move
        /// again after each cutscene.
        /// </summary>
        private void ActivatePhase(RunersTime time, Object data)
        {
            jester.Activate();
            jester.body.BodyType = BodyType.Dynamic;
        }

        public override void Destroy(bool secret_unlocked = false)
        {
            // Kills all ball bullets and Arcane Watchers bullets before the room's enemies, so no
            // projectiles outlive the boss.
            ball_spell.bullets.ForEach(bullet => { bullet.Die(); });
            jester.bm.spells[jester.spell_1_Spell_Maniacal_Jester_Arcane_Watchers].spell.bullets.ForEach(bullet => { bullet.Die(); });
            screen_source.current_room.enemies.ForEach(e => { e.Die(); });

            // The challenge unlocks only in Adventure screens, and only while it is still Locked.
            if (screen_source.screen_type == PhysicsGameScreen.PhysicsScreenType.Adventure && ChallengeLibrary.challenges[7].progress == Progress.Locked)
                ChallengeLibrary.challenges[7].progress = Progress.Unlocked;

            // Boss unlockable 15 unlocks only when it is Locked and RandomInt(100) returns 0. When
            // that happens, secret_unlocked is forced to true for the base Destroy.
            if (BossUnlockableLibrary.boss_unlockables[15].progress == Progress.Locked && Globals.RandomInt(100) == 0)
            {
                secret_unlocked = true;
                BossUnlockableLibrary.boss_unlockables[15].progress = Progress.Unlocked;
            }

            base.Destroy(secret_unlocked);
        }

        /// <summary>
        /// Empty, because the fight is driven by scripts and phase callbacks instead of per-frame
        /// work.
        /// </summary>
        public override void Update(RunersTime time) { }

    }
}
