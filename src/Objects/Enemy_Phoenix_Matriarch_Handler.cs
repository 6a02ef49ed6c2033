/*
 * Runs a three-phase boss fight in which a matriarch and three smaller phoenixes die into ash
 * piles and are reborn from them. Slot 0 of the parallel arrays enemies_to_watch, ash_piles and
 * last_positions belongs to the matriarch and slots 1 to 3 to the short, mid and long phoenixes.
 * The intro and each phase change are chained through Script.CallIn delays. New enemies appear
 * static and draw-only, and ActivatePhase later makes every watched survivor dynamic and active.
 * Update records positions, turns deaths into ash piles and advances phase 1 to 2, 2 to 3, and
 * then calls Destroy once all four slots are empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Runers.ScreenSystem;
using Runers.Utilities;
using static Runers.Utilities.Enums;
using Runers.Objects.Spells;
using UberLibrary;
using FarseerPhysics.Factories;
using FarseerPhysics.SamplesFramework;
using FarseerPhysics.Dynamics;

namespace Runers.Objects
{
    /// <summary>
    /// Holds the fight state in four-slot arrays indexed by role, so a reborn enemy always takes
    /// the slot and ash pile of the one it replaces.
    /// </summary>
    class Enemy_Phoenix_Matriarch_Handler: BossHandler
    {
        /// <summary>
        /// A null slot means that role is dead, removed or not yet spawned. ActivatePhase and
        /// Update skip null slots.
        /// </summary>
        Updatable[] enemies_to_watch = new Updatable[4];
        uber_Image[] ash_piles = new uber_Image[4];
        /// <summary>
        /// Last known body position per slot. It keeps its value after the slot is nulled, so
        /// deaths and rebirths can use it later.
        /// </summary>
        Vector2[] last_positions = new Vector2[4];
        int particle_bigphoenix_die;
        int particle_molten_create;
        int s_molten_wall_spawn;
        /// <summary>
        /// While true, the phase 3 death checks in Update are skipped, so enemies that are still
        /// spawning cannot end the fight.
        /// </summary>
        bool cinematic;

        /// <summary>
        /// Loads the spell data before any matriarch is built. It registers the particle and sound
        /// effects once and keeps their ids for every later emit and play.
        /// </summary>
        public Enemy_Phoenix_Matriarch_Handler(PhysicsGameScreen screen_source): base(screen_source)
        {
            Enemy_Phoenix_Matriarch_SpellData.LoadSpellData();
            rune_affiliation = Runes.Fire;
            tier = 2;
            boss_max_health = Enemy.ApplyLifeScaling(750);
            boss_health = boss_max_health;
            handler_title = "Mrs. Hot Stuff";
            handler_subtitle = "The Phoenix Matriarch";
            ticks.Add(0.7f);
            ticks.Add(0.5f);
            phase = 0;
            particle_bigphoenix_die = screen_source.RegisterPEMParticle("particles/non_spell_xml/phoenix_burn");
            particle_molten_create = screen_source.RegisterPEMParticle("particles/non_spell_xml/fireboss_molten_create");
            s_molten_wall_spawn = screen_source.RegisterSEMSoundEffect("sfx/enemy/fireboss2/molten_wall");
        }

        /// <summary>
        /// Places the matriarch at the camera centre as a static, inactive body and puts three ash
        /// piles at random room points. Slot 0 of ash_piles stays empty until the intro burns the
        /// matriarch.
        /// </summary>
        public override void InitialSpawn(Room room)
        {
            Enemy_Phoenix_Matriarch boss = new Enemy_Phoenix_Matriarch(screen_source, -1, false);
            boss.LoadContent();
            boss.body.Position = ConvertUnits.ToSimUnits(room.camera_center_position);
            boss.body.BodyType = BodyType.Static;
            boss.active = ActiveState.Inactive;
            boss.FinalizeSetup();
            screen_source.objects.Add(boss);
            room.enemies.Add(boss);
            enemies_to_watch[0] = boss;

            ash_piles[1] = new uber_Image();
            ash_piles[1].set_texture(screen_source.ScreenManager, "UI/Environment Textures/doodads/ash_pile");
            ash_piles[1].add_position(room.RandomPointInRoom());
            ash_piles[1].is_sim_units = true;
            ash_piles[1].refresh();
            ash_piles[2] = new uber_Image();
            ash_piles[2].set_texture(screen_source.ScreenManager, "UI/Environment Textures/doodads/ash_pile");
            ash_piles[2].add_position(room.RandomPointInRoom());
            ash_piles[2].is_sim_units = true;
            ash_piles[2].refresh();
            ash_piles[3] = new uber_Image();
            ash_piles[3].set_texture(screen_source.ScreenManager, "UI/Environment Textures/doodads/ash_pile");
            ash_piles[3].add_position(room.RandomPointInRoom());
            ash_piles[3].is_sim_units = true;
            ash_piles[3].refresh();
        }

        /// <summary>
        /// Intro timeline in seconds: at 0 the matriarch burns, at 1.5 she is swapped for ash, at 3
        /// piles 1 to 3 flare, at 4.5 the phoenixes appear, and at 6 the fight starts and the
        /// phoenixes activate.
        /// </summary>
        public override void IntroStart(RunersTime time, object data)
        { 
            TimedEmitter.Emit(screen_source, particle_bigphoenix_die, 3, ConvertUnits.ToDisplayUnits(enemies_to_watch[0].body.Position), 2);
            Script.CallIn(screen_source, 1.5f, IntroCinematic_RemoveMatriarch);
            Script.CallIn(screen_source, 3, IntroCinematic_StartPhoenixes);
            Script.CallIn(screen_source, 6, FightStart);
            Script.CallIn(screen_source, 6, ActivatePhase);
        }

        private void IntroCinematic_RemoveMatriarch(RunersTime time, object data)
        {
            ash_piles[0] = new uber_Image();
            ash_piles[0].set_texture(screen_source.ScreenManager, "UI/Environment Textures/doodads/ash_pile");
            // The pile is placed at the body position before CleanBody runs. Because the slot is
            // nulled afterwards, last_positions[0] keeps this spot, and TriggerPhase2 later reuses
            // it.
            ash_piles[0].add_position(enemies_to_watch[0].body.Position);
            ash_piles[0].is_sim_units = true;
            ash_piles[0].refresh();
            enemies_to_watch[0].CleanBody();
            enemies_to_watch[0].remove_me = true;
            // Nulling the slot stops Update from tracking the removed matriarch and stops
            // ActivatePhase from reactivating it.
            enemies_to_watch[0] = null;
        }

        private void IntroCinematic_StartPhoenixes(RunersTime time, object data)
        {
            TimedEmitter.Emit(screen_source, particle_bigphoenix_die, 3, ConvertUnits.ToDisplayUnits(ash_piles[1].origin_position), 1);
            TimedEmitter.Emit(screen_source, particle_bigphoenix_die, 3, ConvertUnits.ToDisplayUnits(ash_piles[2].origin_position), 1);
            TimedEmitter.Emit(screen_source, particle_bigphoenix_die, 3, ConvertUnits.ToDisplayUnits(ash_piles[3].origin_position), 1);
            // The 1.5 second delay lets the flare play before the phoenixes replace the piles.
            // CreatePhoenixes still reads ash_piles 1 to 3, so those piles must exist when it
            // runs.
            Script.CallIn(screen_source, 1.5f, IntroCinematic_CreatePhoenixes);
        }

        /// <summary>
        /// Each phoenix spawns static and draw-only on its pile. The pile is then cleared so Draw
        /// stops showing it. Phase 1 must begin only after this runs, because the phase 1 check
        /// moves to phase 2 as soon as slots 1 to 3 are all null.
        /// </summary>
        private void IntroCinematic_CreatePhoenixes(RunersTime time, object data)
        {
            Enemy_Mini_Phoenix_Short phoenix = new Enemy_Mini_Phoenix_Short(screen_source, -1, false);
            phoenix.LoadContent();
            phoenix.body.Position = ash_piles[1].origin_position;
            phoenix.body.BodyType = BodyType.Static;
            phoenix.active = ActiveState.Draw | ActiveState.UpdateTexture;
            phoenix.FinalizeSetup();
            screen_source.objects.Add(phoenix);
            screen_source.current_room.enemies.Add(phoenix);
            enemies_to_watch[1] = phoenix;
            ash_piles[1] = null;

            Enemy_Mini_Phoenix_Mid phoenix_mid = new Enemy_Mini_Phoenix_Mid(screen_source, -1, false);
            phoenix_mid.LoadContent();
            phoenix_mid.body.Position = ash_piles[2].origin_position;
            phoenix_mid.body.BodyType = BodyType.Static;
            phoenix_mid.active = ActiveState.Draw | ActiveState.UpdateTexture;
            phoenix_mid.FinalizeSetup();
            screen_source.objects.Add(phoenix_mid);
            screen_source.current_room.enemies.Add(phoenix_mid);
            enemies_to_watch[2] = phoenix_mid;
            ash_piles[2] = null;

            Enemy_Mini_Phoenix_Long phoenix_long = new Enemy_Mini_Phoenix_Long(screen_source, -1, false);
            phoenix_long.LoadContent();
            phoenix_long.body.Position = ash_piles[3].origin_position;
            phoenix_long.body.BodyType = BodyType.Static;
            phoenix_long.active = ActiveState.Draw | ActiveState.UpdateTexture;
            phoenix_long.FinalizeSetup();
            screen_source.objects.Add(phoenix_long);
            screen_source.current_room.enemies.Add(phoenix_long);
            enemies_to_watch[3] = phoenix_long;
            ash_piles[3] = null;
        }

        /// <summary>
        /// Runs from Update once all three phoenixes are dead. It flares at the matriarch's ash
        /// spot, rebuilds her 3 seconds later, and activates her 6 seconds later.
        /// </summary>
        private void TriggerPhase2()
        {
            phase = 2;
            TimedEmitter.Emit(screen_source, particle_bigphoenix_die, 6, ConvertUnits.ToDisplayUnits(last_positions[0]), 2);
            Script.CallIn(screen_source, 3, Phase2Cinematic_MasterReborn);
            Script.CallIn(screen_source, 6, ActivatePhase);
        }

        /// <summary>
        /// Rebuilds the matriarch on the ash spot in a static, draw-only state, clears her pile,
        /// and queues the molten walls.
        /// </summary>
        private void Phase2Cinematic_MasterReborn(RunersTime time, object data)
        {
            Enemy_Phoenix_Matriarch master = new Enemy_Phoenix_Matriarch(screen_source, -1, false);
            master.LoadContent();
            master.body.Position = last_positions[0];
            master.body.BodyType = BodyType.Static;
            master.active = ActiveState.Draw | ActiveState.UpdateTexture;
            master.FinalizeSetup();
            screen_source.objects.Add(master);
            screen_source.current_room.enemies.Add(master);
            enemies_to_watch[0] = master;
            ash_piles[0] = null;

            //Now, we need to make the blazing dash walls. Exhausting, but we should use actual runescript it's cheaper than talking about it with people.
            List<Point> wall_scripting = new List<Point>();
            wall_scripting.Add(new Point(45, 56)); //This is unfortunately really ugly to type.
            wall_scripting.Add(new Point(71, 57));
            wall_scripting.Add(new Point(95, 56));
            wall_scripting.Add(new Point(121, 54));
            wall_scripting.Add(new Point(146, 55));
            wall_scripting.Add(new Point(171, 56));
            wall_scripting.Add(new Point(196, 55));
            wall_scripting.Add(new Point(221, 56));
            wall_scripting.Add(new Point(246, 54));
            wall_scripting.Add(new Point(269, 55));
            wall_scripting.Add(new Point(292, 55));
            wall_scripting.Add(new Point(316, 55));
            wall_scripting.Add(new Point(343, 56));
            wall_scripting.Add(new Point(366, 55));
            wall_scripting.Add(new Point(392, 57));
            wall_scripting.Add(new Point(417, 56));
            wall_scripting.Add(new Point(439, 55));
            wall_scripting.Add(new Point(464, 54));
            wall_scripting.Add(new Point(489, 56));
            wall_scripting.Add(new Point(516, 56));
            wall_scripting.Add(new Point(543, 54));
            wall_scripting.Add(new Point(569, 56));
            wall_scripting.Add(new Point(593, 55));
            wall_scripting.Add(new Point(625, 54));
            wall_scripting.Add(new Point(653, 52));
            wall_scripting.Add(new Point(679, 55));
            wall_scripting.Add(new Point(707, 56));
            wall_scripting.Add(new Point(732, 54));
            wall_scripting.Add(new Point(756, 54));
            wall_scripting.Add(new Point(782, 52));
            wall_scripting.Add(new Point(810, 56));
            wall_scripting.Add(new Point(838, 53));
            wall_scripting.Add(new Point(865, 55));
            wall_scripting.Add(new Point(893, 54));
            wall_scripting.Add(new Point(917, 56));
            wall_scripting.Add(new Point(943, 55));
            wall_scripting.Add(new Point(969, 52));
            wall_scripting.Add(new Point(997, 53));
            wall_scripting.Add(new Point(1022, 55));
            wall_scripting.Add(new Point(1047, 53));
            wall_scripting.Add(new Point(1073, 53));
            wall_scripting.Add(new Point(1097, 53));
            wall_scripting.Add(new Point(1124, 54));
            wall_scripting.Add(new Point(1150, 60));
            wall_scripting.Add(new Point(1150, 91));
            wall_scripting.Add(new Point(1151, 116));
            wall_scripting.Add(new Point(1151, 141));
            wall_scripting.Add(new Point(1152, 165));
            wall_scripting.Add(new Point(1152, 192));
            wall_scripting.Add(new Point(1151, 219));
            wall_scripting.Add(new Point(1151, 244));
            wall_scripting.Add(new Point(1150, 271));
            wall_scripting.Add(new Point(1150, 298));
            wall_scripting.Add(new Point(1151, 323));
            wall_scripting.Add(new Point(1150, 349));
            wall_scripting.Add(new Point(1152, 376));
            wall_scripting.Add(new Point(1150, 404));
            wall_scripting.Add(new Point(1153, 428));
            wall_scripting.Add(new Point(1150, 456));
            wall_scripting.Add(new Point(1151, 484));
            wall_scripting.Add(new Point(1151, 505));
            wall_scripting.Add(new Point(1150, 532));
            wall_scripting.Add(new Point(1151, 559));
            wall_scripting.Add(new Point(1127, 560));
            wall_scripting.Add(new Point(1102, 561));
            wall_scripting.Add(new Point(1077, 562));
            wall_scripting.Add(new Point(1050, 563));
            wall_scripting.Add(new Point(1026, 563));
            wall_scripting.Add(new Point(1003, 561));
            wall_scripting.Add(new Point(974, 562));
            wall_scripting.Add(new Point(950, 562));
            wall_scripting.Add(new Point(927, 563));
            wall_scripting.Add(new Point(902, 561));
            wall_scripting.Add(new Point(876, 560));
            wall_scripting.Add(new Point(850, 563));
            wall_scripting.Add(new Point(821, 560));
            wall_scripting.Add(new Point(795, 560));
            wall_scripting.Add(new Point(766, 561));
            wall_scripting.Add(new Point(736, 561));
            wall_scripting.Add(new Point(704, 561));
            wall_scripting.Add(new Point(678, 560));
            wall_scripting.Add(new Point(652, 562));
            wall_scripting.Add(new Point(622, 562));
            wall_scripting.Add(new Point(596, 560));
            wall_scripting.Add(new Point(566, 560));
            wall_scripting.Add(new Point(539, 561));
            wall_scripting.Add(new Point(509, 561));
            wall_scripting.Add(new Point(486, 562));
            wall_scripting.Add(new Point(457, 560));
            wall_scripting.Add(new Point(429, 561));
            wall_scripting.Add(new Point(402, 561));
            wall_scripting.Add(new Point(374, 562));
            wall_scripting.Add(new Point(347, 526));
            wall_scripting.Add(new Point(322, 563));
            wall_scripting.Add(new Point(294, 564));
            wall_scripting.Add(new Point(266, 562));
            wall_scripting.Add(new Point(236, 560));
            wall_scripting.Add(new Point(209, 560));
            wall_scripting.Add(new Point(181, 561));
            wall_scripting.Add(new Point(151, 562));
            wall_scripting.Add(new Point(125, 562));
            wall_scripting.Add(new Point(96, 560));
            wall_scripting.Add(new Point(71, 559));
            wall_scripting.Add(new Point(40, 559));
            wall_scripting.Add(new Point(28, 526));
            wall_scripting.Add(new Point(28, 505));
            wall_scripting.Add(new Point(29, 480));
            wall_scripting.Add(new Point(29, 453));
            wall_scripting.Add(new Point(30, 431));
            wall_scripting.Add(new Point(32, 405));
            wall_scripting.Add(new Point(30, 377));
            wall_scripting.Add(new Point(31, 354));
            wall_scripting.Add(new Point(30, 329));
            wall_scripting.Add(new Point(30, 303));
            wall_scripting.Add(new Point(28, 279));
            wall_scripting.Add(new Point(31, 258));
            wall_scripting.Add(new Point(28, 232));
            wall_scripting.Add(new Point(29, 203));
            wall_scripting.Add(new Point(30, 177));
            wall_scripting.Add(new Point(30, 152));
            wall_scripting.Add(new Point(29, 126));
            wall_scripting.Add(new Point(26, 100));
            wall_scripting.Add(new Point(27, 75));

            //Now, create the script.
            Script wall_creation = new Script();
            // Wall i is delayed by Lerp(0, 3, i / Count) seconds. The first wall fires at 0 and
            // the middle one at about 1.5. The last one stays just under 3, so every wall is
            // queued before ActivatePhase, which runs 3 seconds after this method.
            for (int i = 0; i < wall_scripting.Count; i++)
            {
                // The points are room-screen coordinates, and ConvertRoomScreenToWorld maps them
                // into the current room's world space. The result reaches CreateMoltenWallAtPoint
                // as its data argument.
                wall_creation.AddFunction(CreateMoltenWallAtPoint, MathHelper.Lerp(0, 3, (float)i / (float)wall_scripting.Count), uber_Misc.ConvertRoomScreenToWorld(screen_source.current_room, wall_scripting[i].X, wall_scripting[i].Y));
            }
            // The script must be added to screen_source.objects, or its queued wall functions
            // never run.
            screen_source.objects.Add(wall_creation);
        }

        /// <summary>
        /// The data argument must be a boxed Vector2. Slot 0 must hold an Enemy_Phoenix_Matriarch
        /// when this runs, or the cast throws. The particle takes display units, while the placer
        /// takes the world position as given.
        /// </summary>
        private void CreateMoltenWallAtPoint(RunersTime time, object data)
        {
            screen_source.TriggerPEMParticle(particle_molten_create, ConvertUnits.ToDisplayUnits((Vector2)data));
            Spell_Phoenix_Matriarch_Blazing_Dash_Buff_Placer buff = new Spell_Phoenix_Matriarch_Blazing_Dash_Buff_Placer(((Enemy_Phoenix_Matriarch)enemies_to_watch[0]).spell_blazing_dash, (Vector2)data, -1, null);
            buff.FinalizeSetup();
            // A duration of int.MaxValue keeps each wall for the rest of the fight. Destroy
            // removes the walls by finding every Blazing Dash placer.
            buff.duration = int.MaxValue;
            screen_source.objects.Add(buff);
            screen_source.PlaySEMSoundEffect(buff.body.Position, s_molten_wall_spawn, 0.1f);
        }

        /// <summary>
        /// Runs at the end of each cinematic. It switches every surviving watched enemy from static
        /// to dynamic, activates it, and clears cinematic so phase 3 can watch for deaths.
        /// </summary>
        private void ActivatePhase(RunersTime time, object data)
        {
            for (int i = 0; i < 4; i++)
            {
                if (enemies_to_watch[i] != null)
                {
                    enemies_to_watch[i].body.BodyType = BodyType.Dynamic;
                    enemies_to_watch[i].Activate();
                }
            }
            cinematic = false;
        }

        /// <summary>
        /// cinematic is set here and stays true until ActivatePhase, 8 seconds later: 5 seconds to
        /// SpawnPhase3 plus 3 more.
        /// </summary>
        private void TriggerPhase3()
        {
            phase = 3;
            cinematic = true;
            Script.CallIn(screen_source, 5, SpawnPhase3);
        }

        /// <summary>
        /// All four ash piles must exist here. Piles 1 to 3 come from the phase 1 deaths and pile 0
        /// from the phase 2 death, otherwise origin_position is read through null.
        /// </summary>
        private void SpawnPhase3(RunersTime time, object data)
        {
            for (int i = 0; i < 4; i++)
            {
                TimedEmitter.Emit(screen_source, particle_bigphoenix_die, 3, ConvertUnits.ToDisplayUnits(ash_piles[i].origin_position), 1);
            }
            Script.CallIn(screen_source, 1.5f, Phase3ReplacePhoenix);
            Script.CallIn(screen_source, 3, ActivatePhase);
        }

        private void Phase3ReplacePhoenix(RunersTime time, object data)
        {
            // The third constructor argument is true here, while every earlier spawn passes false.
            Enemy_Phoenix_Matriarch phase3 = new Enemy_Phoenix_Matriarch(screen_source, -1, true);
            phase3.LoadContent();
            phase3.body.Position = ash_piles[0].origin_position;
            phase3.body.BodyType = BodyType.Static;
            phase3.active = ActiveState.Draw | ActiveState.UpdateTexture;
            phase3.FinalizeSetup();
            screen_source.objects.Add(phase3);
            screen_source.current_room.enemies.Add(phase3);
            enemies_to_watch[0] = phase3;

            Enemy_Mini_Phoenix_Short phoenix = new Enemy_Mini_Phoenix_Short(screen_source, -1, true);
            phoenix.LoadContent();
            phoenix.body.Position = ash_piles[1].origin_position;
            phoenix.body.BodyType = BodyType.Static;
            phoenix.active = ActiveState.Draw | ActiveState.UpdateTexture;
            phoenix.FinalizeSetup();
            screen_source.objects.Add(phoenix);
            screen_source.current_room.enemies.Add(phoenix);
            enemies_to_watch[1] = phoenix;

            Enemy_Mini_Phoenix_Mid phoenix_mid = new Enemy_Mini_Phoenix_Mid(screen_source, -1, true);
            phoenix_mid.LoadContent();
            phoenix_mid.body.Position = ash_piles[2].origin_position;
            phoenix_mid.body.BodyType = BodyType.Static;
            phoenix_mid.active = ActiveState.Draw | ActiveState.UpdateTexture;
            phoenix_mid.FinalizeSetup();
            screen_source.objects.Add(phoenix_mid);
            screen_source.current_room.enemies.Add(phoenix_mid);
            enemies_to_watch[2] = phoenix_mid;

            Enemy_Mini_Phoenix_Long phoenix_long = new Enemy_Mini_Phoenix_Long(screen_source, -1, true);
            phoenix_long.LoadContent();
            phoenix_long.body.Position = ash_piles[3].origin_position;
            phoenix_long.body.BodyType = BodyType.Static;
            phoenix_long.active = ActiveState.Draw | ActiveState.UpdateTexture;
            phoenix_long.FinalizeSetup();
            screen_source.objects.Add(phoenix_long);
            screen_source.current_room.enemies.Add(phoenix_long);
            enemies_to_watch[3] = phoenix_long;

            // The piles are cleared only after all four spawns have read their positions.
            for (int i = 0; i < 4; i++)
            {
                ash_piles[i] = null;
            }
        }
        
        /// <summary>
        /// Draws the ash piles in a separate SpriteBatch pass with the resolution transform. Null
        /// slots are skipped, so piles disappear as soon as they are cleared.
        /// </summary>
        public override void Draw()
        {
            screen_source.ScreenManager.SpriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, SamplerState.LinearClamp, DepthStencilState.Default, RasterizerState.CullNone, null, Resolution.getTransformationMatrix());
            foreach (uber_Image image in ash_piles)
            {
                if (image != null) image.Draw(screen_source.ScreenManager.SpriteBatch, screen_source.Camera);
            }
            screen_source.ScreenManager.SpriteBatch.End();
        }

        public override void Destroy(bool secret_unlocked = false)
        {
            // Kills every Blazing Dash placer still in the scene, including the molten walls,
            // whose duration would otherwise never end.
            screen_source.objects.FindAll(u => u is Spell_Phoenix_Matriarch_Blazing_Dash_Buff_Placer).ForEach(act => act.Die());
            if (screen_source.screen_type == PhysicsGameScreen.PhysicsScreenType.Adventure && ChallengeLibrary.challenges[(int)MasterChallengeList.Boss1].progress == Progress.Locked) { ChallengeLibrary.challenges[(int)MasterChallengeList.Boss1].progress = Progress.Unlocked; } //Debug purposes
            // The secret unlock can happen only while the item is still locked and
            // Globals.RandomInt(100) returns 0. The flag is passed on to base.Destroy.
            if (BossUnlockableLibrary.boss_unlockables[(int)MasterBossUnlockableList.AlternateBossMusic2].progress == Progress.Locked && Globals.RandomInt(100) == 0) { secret_unlocked = true; BossUnlockableLibrary.boss_unlockables[(int)MasterBossUnlockableList.AlternateBossMusic2].progress = Progress.Unlocked; }
            base.Destroy(secret_unlocked);
        }

        /// <summary>
        /// Positions are recorded every frame before the phase checks, so a death detected in this
        /// frame still has a spot to leave ash at.
        /// </summary>
        public override void Update(RunersTime time)
        {
            for (int i = 0; i < 4; i++)
            {
                // The body null check matters: the position is copied only while a body exists, so
                // last_positions keeps the last real spot.
                if (enemies_to_watch[i] != null && enemies_to_watch[i].body != null) { last_positions[i] = enemies_to_watch[i].body.Position; }
                if (ash_piles[i] != null) { ash_piles[i].Update(null); }
            }
            if (phase == 1)
            {
                for (int i = 1; i < 4; i++)
                {
                    // A dead phoenix is seen through remove_me. The slot is then nulled so the
                    // same death is handled only once.
                    if (enemies_to_watch[i] != null && enemies_to_watch[i].remove_me)
                    {
                        TimedEmitter.Emit(screen_source, particle_bigphoenix_die, 3, ConvertUnits.ToDisplayUnits(last_positions[i]));
                        // Moves the ash spot toward the room centre by a tenth of
                        // GetVectorToVector's result per step, until a radius-1 circle there no
                        // longer touches the walls. This keeps piles, and the enemies later reborn
                        // on them, out of the walls.
                        while (uber_Misc.CollisionCircleWalls(screen_source.current_room, last_positions[i], 1))
                        {
                            last_positions[i] += uber_Misc.GetVectorToVector(last_positions[i], screen_source.current_room.RoomCenter) / 10f; //Increment to get outside the wall.
                        }
                        ash_piles[i] = new uber_Image();
                        ash_piles[i].set_texture(screen_source.ScreenManager, "UI/Environment Textures/doodads/ash_pile");
                        ash_piles[i].add_position(last_positions[i]);
                        ash_piles[i].is_sim_units = true;
                        // Unlike the intro piles, these piles get an opacity ramp (0, 1, 180)
                        // instead of appearing at full opacity.
                        ash_piles[i].add_opacity(0, 1, 180);
                        ash_piles[i].refresh();
                        enemies_to_watch[i] = null; //dereference from memory, just in case.
                    }
                }
                // Moves to phase 2 only when slots 1 to 3 are all null.
                if (enemies_to_watch[1] == null && enemies_to_watch[2] == null && enemies_to_watch[3] == null) { TriggerPhase2(); }
            }
            else if (phase == 2)
            {
                // The matriarch's death follows the same steps as a phoenix death. It then starts
                // the phase 3 cinematic, which needs ash_piles[0] set here.
                if (enemies_to_watch[0] != null && enemies_to_watch[0].remove_me)
                {
                    TimedEmitter.Emit(screen_source, particle_bigphoenix_die, 3, ConvertUnits.ToDisplayUnits(last_positions[0]));
                    while (uber_Misc.CollisionCircleWalls(screen_source.current_room, last_positions[0], 1))
                    {
                        last_positions[0] += uber_Misc.GetVectorToVector(last_positions[0], screen_source.current_room.RoomCenter) / 10f; //Increment to get outside the wall.
                    }
                    ash_piles[0] = new uber_Image();
                    ash_piles[0].set_texture(screen_source.ScreenManager, "UI/Environment Textures/doodads/ash_pile");
                    ash_piles[0].add_position(last_positions[0]);
                    ash_piles[0].is_sim_units = true;
                    ash_piles[0].add_opacity(0, 1, 180);
                    ash_piles[0].refresh();
                    enemies_to_watch[0] = null; //dereference from memory, just in case.
                    phase = 3;
                    TriggerPhase3();
                }
            }
            else if (!cinematic && phase == 3)
            {
                // In the final phase deaths leave no ash. Each slot is only flared briefly and
                // nulled, and the fight is destroyed once all four slots are empty.
                for (int i = 0; i < 4; i++)
                {
                    if (enemies_to_watch[i] != null && enemies_to_watch[i].remove_me)
                    {
                        TimedEmitter.Emit(screen_source, particle_bigphoenix_die, 0.2f, ConvertUnits.ToDisplayUnits(last_positions[i]));
                        enemies_to_watch[i] = null; //dereference from memory, just in case.
                    }
                }
                if (enemies_to_watch[0] == null && enemies_to_watch[1] == null && enemies_to_watch[2] == null && enemies_to_watch[3] == null) { Destroy(); }
            }
        }
    }
}
