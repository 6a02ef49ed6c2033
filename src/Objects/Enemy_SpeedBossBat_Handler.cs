/*
 * Runs the speed boss encounter. The constructor loads the boss's spell data and builds one
 * ownerless Time Bubble spell scaled for bosses, and InitialSpawn places the bat, inactive, at the
 * room's camera center. FightStart drops two Time Bubble placers across the room. The ticks list
 * holds transition points at 70% and 30% of health: PhaseChangeCallback adds a third placer for
 * phase 2, which Update keeps on the bat, and fires the spell five times for phase 3. Destroy
 * clears the placers and room enemies and may unlock a challenge and a rare secret.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Runers.Utilities;
using FarseerPhysics.Dynamics;
using Runers.ScreenSystem;
using UberLibrary;
using static Runers.Utilities.Enums;
using ProjectMercury.Emitters;
using Runers.Objects.Spells;
using ProjectMercury;
using FarseerPhysics.SamplesFramework;

namespace Runers.Objects
{
    public class Enemy_SpeedBossBat_Handler : BossHandler
    {
        //This spell will be autocast
        Spell_SpeedBoss1_TimeBubble time_bubble_spell;

        //Buffplacers that exist for the duration of the fight
        Spell_SpeedBoss1_TimeBubble_Buff_Placer_Friendly placer_1, placer_2, placer_3;

        /// <summary>
        /// Set by InitialSpawn. Update reads boss.body without checking boss for null, so
        /// InitialSpawn must run before Update.
        /// </summary>
        Enemy_SpeedBossBat boss;

        #region CONSTRUCTOR
        public Enemy_SpeedBossBat_Handler(PhysicsGameScreen screen_source)
            : base(screen_source)
        {
            //Load boss's spell data
            Enemy_SpeedBoss1_SpellData.LoadSpellData();

            //Metadata
            rune_affiliation = Runers.Utilities.Enums.Runes.Speed;
            tier = 1;

            //Stats and text
            boss_max_health = Enemy.ApplyLifeScaling(500);
            // Health starts full at the scaled value returned by ApplyLifeScaling(500).
            boss_health = boss_max_health;

            handler_title = "Speedy McBite";
            handler_subtitle = "The fast bat biting machine";

            //Create spell instances

            //NOTE: DO NOT REGISTER SEM EFFECTS OR PEM EMITTERS HERE!!!!!!!
            //       They are not loaded into the screen system in time though
            //       this constructor is called. I do not know why but it causes
            //       an exception. 

            ticks.Add(0.7f); //First transition point is at 70% of the boss' health
            ticks.Add(0.3f);

            // Spell 364 is registered only by the LoadSpellData call at the top of this
            // constructor, so this line depends on that order. The cast assumes the created spell
            // is a TimeBubble.
            time_bubble_spell = Spell.CreateOwnerlessSpell(364, UpdatableType.Enemy, screen_source, -1) as Spell_SpeedBoss1_TimeBubble;
            time_bubble_spell.ApplyBossScaling();
        }
        #endregion

        #region SPAWN
        public override void InitialSpawn(Room room)
        {
            boss = new Enemy_SpeedBossBat(screen_source, -1);
            boss.LoadContent();

            // ConvertUnits.ToSimUnits turns the display-space camera center into physics units
            // before it is set on the body.
            boss.body.Position = ConvertUnits.ToSimUnits(room.camera_center_position);

            boss.active = ActiveState.Inactive;
            boss.FinalizeSetup();
            screen_source.objects.Add(boss);
            // The bat goes into both the screen objects and room.enemies; Destroy later walks
            // room.enemies to kill every entry.
            room.enemies.Add(boss);
        }

        public override void FightStart(RunersTime time, object data)
        {
            base.FightStart(time, data);

            //Create placers

            Vector2 position;
            // Placers sit on the room's vertical midline at one third and two thirds of its width.
            // With walls left 0, right 900, top 0 and bottom 600, they land at (300, 300) and
            // (600, 300).
            position = new Vector2(screen_source.current_room.RoomWallLeft + (screen_source.current_room.RoomWallRight - screen_source.current_room.RoomWallLeft) / 3, screen_source.current_room.RoomWallTop + (screen_source.current_room.RoomWallBottom - screen_source.current_room.RoomWallTop) / 2);

            placer_1 = new Spell_SpeedBoss1_TimeBubble_Buff_Placer_Friendly(time_bubble_spell, position, 0, -1, null);
            screen_source.objects.Add(placer_1);

            position = new Vector2(screen_source.current_room.RoomWallLeft + (screen_source.current_room.RoomWallRight - screen_source.current_room.RoomWallLeft) * (2f / 3), screen_source.current_room.RoomWallTop + (screen_source.current_room.RoomWallBottom - screen_source.current_room.RoomWallTop) / 2);

            placer_2 = new Spell_SpeedBoss1_TimeBubble_Buff_Placer_Friendly(time_bubble_spell, position, 1, -1, null);
            screen_source.objects.Add(placer_2);
        }
        #endregion

        #region CALLBACKS
        protected override void PhaseChangeCallback(int next_phase)
        {
            // Only phases 2 and 3 are handled; any other next_phase does nothing here.
            if (next_phase == 2)
            {
                TriggerPhase2();
            }

            if (next_phase == 3)
            {
                // Shoot is called five times in a row within this single callback.
                for (int i = 0; i < 5; ++i)
                {
                    time_bubble_spell.Shoot();
                }
            }
        }
        #endregion

        #region FRIENDLY INTERACTION
        private void TriggerPhase2()
        {
            //Create time bubble placer permanently on him
            placer_3 = new Spell_SpeedBoss1_TimeBubble_Buff_Placer_Friendly(time_bubble_spell, screen_source.current_room.RoomCenter, 0, -1, null);
            // It starts at the room center, and Update then moves it onto the bat each frame.
            screen_source.objects.Add(placer_3);
        }
        #endregion

        #region DESTROY
        public override void Destroy(bool secret_unlocked = false)
        {
            //Remove Time Bubble placers
            List<Updatable> objs = screen_source.objects.FindAll(bp => bp.updatable_type == UpdatableType.Buffplacer && (bp.unique_object_id == 57 || bp.unique_object_id == 61));

            // Placers are matched by ids 57 and 61, the endless placer entries from the spell
            // data, and each match is told to Die.
            objs.ForEach(bpp => bpp.Die());

            //Kill friends
            screen_source.current_room.enemies.ForEach(e => e.Die());

            // Challenge 7 unlocks only on Adventure screens and only while it is still Locked.
            if (screen_source.screen_type == PhysicsGameScreen.PhysicsScreenType.Adventure && ChallengeLibrary.challenges[7].progress == Progress.Locked)
            {
                ChallengeLibrary.challenges[7].progress = Progress.Unlocked;
            }

            // The secret needs boss unlockable 6 to still be Locked and RandomInt(100) to return
            // 0. When both hold, secret_unlocked is forced true before the base Destroy receives
            // it.
            if (BossUnlockableLibrary.boss_unlockables[6].progress == Progress.Locked && Globals.RandomInt(100) == 0)
            {
                secret_unlocked = true;
                BossUnlockableLibrary.boss_unlockables[6].progress = Progress.Unlocked;
            }

            base.Destroy(secret_unlocked);
        }
        #endregion

        #region UPDATE
        public override void Update(RunersTime time)
        {
            //Set position of third placer
            if (placer_3 != null && placer_3.body != null && boss.body != null)
            {
                // Copying the bat's position each update keeps the phase 2 bubble centered on the
                // boss. The checks skip this before phase 2 and once either body is gone.
                placer_3.body.Position = boss.body.Position;
            }
        }
        #endregion
    }
}
