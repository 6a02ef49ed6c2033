/*
 * Runs a boss fight against three paladins in a room with four corner statues. Each phase removes
 * one statue at random and spawns the next paladin there, and Update starts the next phase once
 * that paladin is removed. Phase changes run through Script objects, and the cinematic flag blocks
 * phase checks and buff spawns until ActivatePhase clears it. Each defeated paladin leaves a ghost
 * where it fell. In the fourth phase all three ghosts walk to the last statue, and
 * GhostReachedPillar then fires the ownerless last-chance spell from that statue at the player.
 * Destroy goes through to the base teardown only after SpellExploded has set phase_4_ended.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using FarseerPhysics.Dynamics;
using Krypton;
using Microsoft.Xna.Framework.Graphics;
using Runers.Objects.Spells;
using Runers.Utilities;
using Microsoft.Xna.Framework.Audio;
using ProjectMercury.Emitters;
using ProjectMercury;
using Runers.ScreenSystem;
using UberLibrary;

//Dishonored Divinity!
namespace Runers.Objects
{
    public class Enemy_FallenPaladins_Handler : BossHandler
    {
        /// <summary>
        /// The paladin now fighting; each SpawnPaladinAtRandomPillar call replaces it, and Update
        /// checks its remove_me every frame to decide when to advance the phase.
        /// </summary>
        public Enemy current_paladin;
        /// <summary>
        /// Index 0 is top-left, 1 top-right, 2 bottom-right and 3 bottom-left. An entry becomes
        /// null when a paladin spawns from it, so after the three paladin spawns exactly one statue
        /// remains as the final pillar.
        /// </summary>
        Destructible_FallenPaladins_Statue[] statues = new Destructible_FallenPaladins_Statue[4];
        /// <summary>
        /// One ghost per defeated paladin; SpawnGhostAtCurrentPaladin receives data 2, 3 and 4 and
        /// stores them at indices 0, 1 and 2.
        /// </summary>
        Enemy[] ghosts = new Enemy[3];
        /// <summary>
        /// Counts GhostReachedPillar calls; the third call fires the final spell.
        /// </summary>
        int ghosts_to_each_pillar = 0;
        /// <summary>
        /// Updated only while the paladin still has a body, so a ghost can spawn where the paladin
        /// fell even after its body is gone.
        /// </summary>
        Vector2 current_paladin_position = Vector2.Zero;
        bool phase_4_started = false;
        bool phase_4_ended = false;
        /// <summary>
        /// Game time of the last buff pickup; TriggerBuffSpawn measures its 10 interval from here.
        /// </summary>
        TimeSpan last_buff_spawn = TimeSpan.Zero;
        /// <summary>
        /// True while a phase-change script is pending; Update skips phase checks and
        /// TriggerBuffSpawn returns early while it is set.
        /// </summary>
        bool cinematic = false;

        Spell_FallenPaladins_LastChance fourth_paladin;

        /// <summary>
        /// Stays -1 until the constructor registers the buff-spawn sound.
        /// </summary>
        int s_buffspawn = -1;

        public Enemy_FallenPaladins_Handler(PhysicsGameScreen screen_source)
            : base(screen_source)
        {
            // Paladin spell data is loaded before the ownerless spell below is created.
            Enemy_FallenPaladins_SpellData.LoadSpellData();

            rune_affiliation = Enums.Runes.Light;
            tier = 2;

            //Setup
            this.screen_source = screen_source;

            // One health pool scaled from a base of 800 is shared by all three paladins.
            boss_max_health = Enemy.ApplyLifeScaling(800);
            boss_health = boss_max_health;
            handler_title = "Dishonored Divinity";
            handler_subtitle = "The Fallen Paladins";
            ticks.Add(2f / 3f);
            ticks.Add(1f / 3f);

            phase = 0;

            // Spell 387 is created with no owner and cast to the last-chance type. Its handler
            // points back here, and Update ticks it every frame.
            fourth_paladin = (Spell_FallenPaladins_LastChance)Spell.CreateOwnerlessSpell(387,
                UpdatableType.Enemy, screen_source, -1);
            fourth_paladin.handler = this;
            fourth_paladin.ApplyBossScaling();

            s_buffspawn = screen_source.RegisterSEMSoundEffect("sfx/enemy/lightboss2/buffspawn");
        }

        public override void InitialSpawn(Room room)
        {
            // Statues are inset by 4 from each wall. For example, the right-side x is RoomWallLeft
            // + (RoomWallRight - RoomWallLeft) - 4, which equals RoomWallRight - 4.
            for (int i = 0; i < 4; i++)
            {
                Destructible_FallenPaladins_Statue statue = null;

                if (i == 0)
                    statue = new Destructible_FallenPaladins_Statue(screen_source, -1);
                if (i == 1)
                    statue = new Destructible_FallenPaladins_Statue(screen_source, -1);
                if (i == 2)
                    statue = new Destructible_FallenPaladins_Statue(screen_source, -1);
                if (i == 3)
                    statue = new Destructible_FallenPaladins_Statue(screen_source, -1);

                statue.LoadContent();

                if (i == 0)
                    statue.body.Position = new Vector2(room.RoomWallLeft + 4, room.RoomWallTop + 4);
                if (i == 1)
                    statue.body.Position = new Vector2(room.RoomWallLeft + (room.RoomWallRight - room.RoomWallLeft) - 4, room.RoomWallTop + 4);
                if (i == 2)
                    statue.body.Position = new Vector2(room.RoomWallLeft + (room.RoomWallRight - room.RoomWallLeft) - 4, room.RoomWallTop + (room.RoomWallBottom - room.RoomWallTop) - 4);
                if (i == 3)
                    statue.body.Position = new Vector2(room.RoomWallLeft + 4, room.RoomWallTop + (room.RoomWallBottom - room.RoomWallTop) - 4);

                statue.active = Enums.ActiveState.Inactive;

                statue.FinalizeSetup();
                // Stored in the array so the phase spawns can pick from it, and added to the
                // screen objects.
                statues[i] = statue;
                screen_source.objects.Add(statue);
            }
        }

        public override void IntroStart(RunersTime time, object data)
        {
            Script script = new Script();

            // The first paladin takes a statue at once; FightStart is queued on the script to
            // activate the room afterwards.
            phase = 1;
            SpawnPaladinAtRandomPillar(null, null);
            script.AddFunction(new ScriptFunction(FightStart), 2, null);

            screen_source.objects.Add(script);
            // Back-dating by 6 shortens the first wait in TriggerBuffSpawn, so the first pickup
            // comes sooner than a full 10 interval after the intro.
            last_buff_spawn = screen_source.time.gameTime - TimeSpan.FromSeconds(6);
        }

        void SpawnPaladinAtRandomPillar(RunersTime time, object data)
        {
            // Picks uniformly among the remaining statues, so at least one must still be non-null.
            int statue_id = -1;
            List<int> avail_statues = new List<int>();
            for (int i = 0; i < 4; i++)
            {
                if (statues[i] != null)
                    avail_statues.Add(i);
            }

            statue_id = avail_statues[Globals.RandomInt(avail_statues.Count)];
            Vector2 new_position = statues[statue_id].body.Position;
            // Nulling the entry makes later spawns and the final-pillar searches skip this statue.
            statues[statue_id].Die();
            statues[statue_id] = null;

            Enemy paladin;
            // Phase 1 gives PaladinOne, phase 2 gives PaladinTwo, and any other phase gives
            // PaladinThree.
            if (phase == 1)
                paladin = new Enemy_FallenPaladins_PaladinOne(screen_source, -1);
            else if (phase == 2)
                paladin = new Enemy_FallenPaladins_PaladinTwo(screen_source, -1);
            else
                paladin = new Enemy_FallenPaladins_PaladinThree(screen_source, -1);

            paladin.ReadyGo(new_position);
            // Only drawing and texture flags are set here; the fight resumes when ActivatePhase or
            // FightStart activates the room.
            paladin.active = Enums.ActiveState.Draw | Enums.ActiveState.UpdateTexture;

            current_paladin = paladin;
        }

        void SpawnGhostAtCurrentPaladin(RunersTime time, object data)
        {
            // phase is set before the transition script runs. So phase 2 gives GhostOne, and both
            // the phase-3 call and the fourth-phase call (phase is still 3) give GhostTwo.
            Enemy ghost;
            if (phase == 2)
                ghost = new Enemy_FallenPaladins_GhostOne(screen_source, -1);
            else
                ghost = new Enemy_FallenPaladins_GhostTwo(screen_source, -1);

            ghost.ReadyGo(current_paladin_position);
            ghost.active = Enums.ActiveState.Draw | Enums.ActiveState.UpdateTexture;

            // data is 2, 3 or 4, passed by the trigger that queued this call, so the index is 0, 1
            // or 2.
            ghosts[(int)data - 2] = ghost;
        }

        public override void FightStart(RunersTime time, object data)
        {
            ActivatePhase(time, data);

            active = true;
        }

        void TriggerPhase2()
        {
            // phase changes before the script is queued, so the queued spawns build phase-2
            // enemies. cinematic stays true until ActivatePhase runs.
            phase = 2;
            cinematic = true;

            Script script = new Script();
            script.AddFunction(new ScriptFunction(SpawnGhostAtCurrentPaladin), 0, 2);
            script.AddFunction(new ScriptFunction(SpawnPaladinAtRandomPillar), 2, null);
            // Clears cinematic, which lets Update resume phase checks.
            script.AddFunction(new ScriptFunction(ActivatePhase), 4, null);

            screen_source.objects.Add(script);
        }

        void ActivatePhase(RunersTime time, object data)
        {
            cinematic = false;
            screen_source.current_room.ActivateRoom(new RunersTime(), true);
        }

        void TriggerPhase3()
        {
            // Same sequence as phase 2, with data 3 filling ghost index 1.
            phase = 3;
            cinematic = true;

            Script script = new Script();
            script.AddFunction(new ScriptFunction(SpawnGhostAtCurrentPaladin), 0, 3);
            script.AddFunction(new ScriptFunction(SpawnPaladinAtRandomPillar), 2, null);
            script.AddFunction(new ScriptFunction(ActivatePhase), 2, null);

            screen_source.objects.Add(script);
        }

        void TriggerPhase4()
        {
            // Leaves phase and cinematic unchanged. It queues the third ghost into index 2, then
            // sends all three ghosts to the final pillar.
            Script script = new Script();
            script.AddFunction(new ScriptFunction(SpawnGhostAtCurrentPaladin), 0, 4);
            script.AddFunction(new ScriptFunction(AllGhostsToFinalPillar), 0.1f, null);

            screen_source.objects.Add(script);
        }

        void AllGhostsToFinalPillar(RunersTime time, object data)
        {
            Vector2 final_target = Vector2.Zero;
            // The last non-null statue wins; after three paladin spawns it is the only one left.
            for (int i = 0; i < 4; i++)
            {
                if (statues[i] != null)
                    final_target = statues[i].body.Position;
            }

            for (int i = 0; i < 3; i++)
            {
                // Ghosts were spawned with only draw flags, so each one is activated here and its
                // behavior 0 is aimed at the pillar.
                ghosts[i].Activate();
                ghosts[i].bm.GetNextBehavior(screen_source.time, 0);
                ghosts[i].bm.behaviors[0].move_to_point = final_target;
            }
        }

        public void GhostReachedPillar()
        {
            // Called once per ghost arrival. On the third, the last-chance spell fires from the
            // remaining statue toward the player, and that statue dies.
            ghosts_to_each_pillar = ghosts_to_each_pillar + 1;
            if (ghosts_to_each_pillar == 3)
            {
                int statue_id = 0;
                for (int i = 0; i < 4; i++)
                {
                    if (statues[i] != null)
                        statue_id = i;
                }

                fourth_paladin.shoot(statues[statue_id].body.Position, RoomController.MyPlayer().body.Position);

                statues[statue_id].Die();
            }
        }

        void TriggerBuffSpawn()
        {
            // The timestamp is reset before spawning, so only one pickup is made per interval.
            if (!uber_Misc.has_time_expired(10, last_buff_spawn, screen_source.time) || cinematic)
                return;
            last_buff_spawn = screen_source.time.gameTime;

            screen_source.TriggerScreenFade(GameScreen.FadeModes.fade_in, 2, DataLoader.UI_white_pixel, uber_Misc.ApplyAlpha(Color.White, 180), 0);
            Pickup_FallenPaladins pickup = new Pickup_FallenPaladins(this, -1);
            pickup.LoadContent();
            pickup.CreatePhysicalObject();
            // The pickup lands at a random room point away from the paladin, with 15f passed as
            // the distance. The paladin's behavior 0 is aimed at the pickup and selected.
            pickup.body.Position = screen_source.current_room.RandomPointInRoomAwayFrom(1f, current_paladin.body.Position, 15f);
            screen_source.objects.Add(pickup);
            current_paladin.bm.behaviors[0].move_to_point = pickup.body.Position;
            current_paladin.bm.GetNextBehavior(screen_source.time, 0);

            screen_source.PlaySEMSoundEffect(pickup.body.Position, s_buffspawn, 0.2f, 1);
        }

        public void PickupExpired()
        {
            // When the pickup lapses, the paladin switches to behavior index 1.
            current_paladin.bm.GetNextBehavior(screen_source.time, 1);
        }

        public void SpellExploded()
        {
            // Lets Destroy get past its early return.
            phase_4_ended = true;
        }

        public override void Destroy(bool secret_unlocked = false)
        {
            // Update calls this every frame once the third paladin is removed, because phase stays
            // 3. The first call queues phase 4, and phase_4_started keeps it from being queued
            // again.
            if (!phase_4_started && !cinematic && current_paladin.remove_me)
            {
                TriggerPhase4();
                phase_4_started = true;
            }

            if (!phase_4_ended)
                return;

            // Every bullet still in the room is killed before the rewards and base teardown.
            screen_source.GetAllBulletsInRoom().ForEach((act) => 
            {
                act.Die(true);
            });

            // Challenge 7 unlocks only in Adventure screens and only if it is still locked.
            if (screen_source.screen_type == PhysicsGameScreen.PhysicsScreenType.Adventure
                && ChallengeLibrary.challenges[7].progress == Progress.Locked)
                ChallengeLibrary.challenges[7].progress = Progress.Unlocked;

            if (BossUnlockableLibrary.boss_unlockables[18].progress == Progress.Locked)
            {
                // Rolls Globals.RandomInt(100) and unlocks boss unlockable 18 only on 0. The
                // result reaches the base call through secret_unlocked.
                if (Globals.RandomInt(100) == 0)
                {
                    secret_unlocked = true;
                    BossUnlockableLibrary.boss_unlockables[18].progress = Progress.Unlocked;
                }
            }

            base.Destroy(secret_unlocked);
        }

        public override void Update(RunersTime time)
        {
            // The ownerless spell is ticked here every frame, in every phase.
            fourth_paladin.Update(time);

            if (current_paladin != null && current_paladin.body != null)
                current_paladin_position = current_paladin.body.Position;

            // Phase 0, before the intro, matches no branch. In phases 1 to 3, a removed paladin
            // starts the next step; otherwise the buff timer is checked.
            if (!cinematic && phase == 1)
            {
                if (!cinematic && current_paladin.remove_me)
                    TriggerPhase2();
                else
                    TriggerBuffSpawn();
            }
            else if (!cinematic && phase == 2)
            {
                if (!cinematic && current_paladin.remove_me)
                    TriggerPhase3();
                else
                    TriggerBuffSpawn();
            }
            else if (!cinematic && phase == 3)
            {
                if (!cinematic && current_paladin.remove_me)
                    Destroy();
                else
                    TriggerBuffSpawn();
            }
        }
    }
}
