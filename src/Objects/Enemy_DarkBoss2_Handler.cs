/*
 * Runs the second dark boss fight as a timed encounter. Encounter locks the player's controls, and
 * Update pulls the player to the room centre. A scripted sequence then removes the room's lights
 * one at a time, darkens the ambient colour, shrinks the player's light, places four torches and
 * finally calls FightStart. After that, each Update advances the time bar from the seconds since
 * fight_start_time, fires one of six ownerless spells from a wall spot at the player, and spawns
 * wall enemies, each on its own timer, with the choices widening by phase. Destroy kills the
 * remaining enemies and torches, restores the ambient colour and rolls for a secret unlock.
 */
using System;
using System.Collections.Generic;
using Runers.Utilities;
using Microsoft.Xna.Framework;
using static Runers.Utilities.Enums;
using Runers.Objects.Spells;
using UberLibrary;

namespace Runers.Objects
{
    class Enemy_DarkBoss2_Handler : BossHandler
    {
        float torch_multiplier_rate = 1;
        float player_original_range;
        /// <summary>
        /// Saved when the lighting intro starts and written back in Destroy.
        /// </summary>
        Color ambient_original_color;

        /// <summary>
        /// Intervals passed to uber_Misc.has_time_expired together with the matching last_*_time
        /// field. Only bullet_spawn_rate changes, lowered by PhaseChangeCallback.
        /// </summary>
        float enemy_spawn_rate = 3;
        float bullet_spawn_rate = 2;

        TimeSpan last_enemy_time = TimeSpan.Zero;
        TimeSpan last_bullet_time = TimeSpan.Zero;

        int torch_spawn_particle = -1;

        TimeSpan fight_start_time = TimeSpan.Zero;

        List<Destructable_DarkTorch> torches;

        /// <summary>
        /// Set by Encounter and cleared by Update once the player is within 1 unit of the room
        /// centre. Clearing it makes StartLightingIntro run exactly once.
        /// </summary>
        bool centering;

        Spell_DarkBoss2_KineticBolt spell_kinetic;
        Spell_DarkBoss2_Kindle spell_kindle;
        Spell_DarkBoss2_Lightwave spell_wave;
        Spell_DarkBoss2_Sandstorm spell_sandstorm;
        Spell_DarkBoss2_Icebolt spell_icebolt;
        Spell_DarkBoss2_CosmicStar spell_star;

        public Enemy_DarkBoss2_Handler(Runers.ScreenSystem.PhysicsGameScreen screen_source)
            : base(screen_source)
        {
            Enemy_DarkBoss2_SpellData.LoadSpellData();

            rune_affiliation = Runes.Dark;
            tier = 2;

            mode = BossHandlerMode.Timebar;
            bar_color = Color.Red;

            // Update also reads this value as the fight length in seconds. SetTimeRemaining
            // receives 120 minus the elapsed seconds, so 30 seconds in it gets 90.
            boss_max_health = 120;
            boss_health = boss_max_health;

            handler_title = GameText.BeastiaryLibraryDarkBoss2Name;
            handler_subtitle = "";

            ticks.Add(0.70833333f);
            ticks.Add(0.25f);
            // Phase 0 takes the fallback branches in both picker methods: ShootBullet can only
            // pick the icebolt, while SpawnEnemy uses the full four-enemy table.
            phase = 0;

            torches = new List<Destructable_DarkTorch>();

            torch_spawn_particle = screen_source.RegisterPEMParticle("particles/xml/stone_place");

            // The six spells are built once here and reused by every ShootBullet call instead of
            // being created per shot.
            spell_kinetic = Spell.CreateOwnerlessSpell(454, UpdatableType.Enemy, screen_source, -1) as Spell_DarkBoss2_KineticBolt;
            spell_kindle = Spell.CreateOwnerlessSpell(453, UpdatableType.Enemy, screen_source, -1) as Spell_DarkBoss2_Kindle;
            spell_wave = Spell.CreateOwnerlessSpell(451, UpdatableType.Enemy, screen_source, -1) as Spell_DarkBoss2_Lightwave;
            spell_sandstorm = Spell.CreateOwnerlessSpell(452, UpdatableType.Enemy, screen_source, -1) as Spell_DarkBoss2_Sandstorm;
            spell_icebolt = Spell.CreateOwnerlessSpell(450, UpdatableType.Enemy, screen_source, -1) as Spell_DarkBoss2_Icebolt;
            spell_star = Spell.CreateOwnerlessSpell(455, UpdatableType.Enemy, screen_source, -1) as Spell_DarkBoss2_CosmicStar;

            // The flag is cleared on all six so the ownerless spells are kept between shots;
            // Destroy sets it back to true.
            spell_kinetic.remove_if_no_bullets_or_owner = false;
            spell_kindle.remove_if_no_bullets_or_owner = false;
            spell_wave.remove_if_no_bullets_or_owner = false;
            spell_sandstorm.remove_if_no_bullets_or_owner = false;
            spell_icebolt.remove_if_no_bullets_or_owner = false;
            spell_star.remove_if_no_bullets_or_owner = false;
        }

        public override void Encounter()
        {
            base.Encounter();
            RoomController.MyPlayer().disable_controls = true;
            centering = true;
        }

        /// <summary>
        /// Left empty because this fight's intro is driven by the centring step in Update and then
        /// StartLightingIntro.
        /// </summary>
        public override void IntroStart(RunersTime time, object data)
        {
        }


        /// <summary>
        /// Builds one Script that dims the room step by step, then spawns torches and starts the
        /// fight. The ambient colour and the player's light range are cut in equal slices, one per
        /// lit grid object, so the last slice brings them to roughly 0 and 20.
        /// </summary>
        private void StartLightingIntro()
        {
            ambient_original_color = screen_source.ScreenManager.Krypton.AmbientColor;
            player_original_range = RoomController.MyPlayer().light.Range;
            List<RoomGridObject> lighting = screen_source.current_room.grid_objects.FindAll(t => t.lighting_enum != RoomGridObject.DoodadsEnum.None);
            float current_ambient = ambient_original_color.R / 255f;
            // Example: four lit objects with ambient red 0.8 and player range 180 give steps of
            // 0.2 ambient and (180 - 20) / 4 = 40 range. Only the red channel is read, and the new
            // colour is grey.
            float shrink_ambient = current_ambient/lighting.Count;
            float shrink_player_radius = (RoomController.MyPlayer().light.Range - 20f)/lighting.Count;
            ScriptFunction sf = new ScriptFunction((timer, datar) => {
                // Find takes the first remaining lit object, and the Remove below is what lets the
                // next call reach a different one. Without it, the same object would be found
                // again with its light already null.
                RoomGridObject go = screen_source.current_room.grid_objects.Find(t => t.lighting_enum != RoomGridObject.DoodadsEnum.None);
                go.light.Expire();
                go.light = null;
                screen_source.current_room.grid_objects.Remove(go);
                current_ambient -= shrink_ambient;
                screen_source.ScreenManager.Krypton.AmbientColor = new Color(current_ambient, current_ambient, current_ambient);
                RoomController.MyPlayer().light.SetRange(RoomController.MyPlayer().light.Range - shrink_player_radius);
            });
            ScriptFunction sf2 = new ScriptFunction((timey, datay) => {
                // Snaps to exact end values so rounding left over from the repeated subtractions
                // does not remain.
                screen_source.ScreenManager.Krypton.AmbientColor = Color.Black;
                RoomController.MyPlayer().light.SetRange(20f);
            });
            Script light_jam = new Script();
            // One removal every 0.2 seconds. With no lit objects, nothing is scheduled here and
            // only the blackout below runs.
            for(int i = 0; i < lighting.Count; i++)
            {
                light_jam.AddFunction(sf, i * 0.2f);
            }
            light_jam.AddFunction(sf2, light_jam.EndTime + 0.2f);

            // Each torch is scheduled one second past the script's EndTime at the moment it is
            // added. The four corners are offset by 6.5 units on each axis from the room centre.
            light_jam.AddFunction(new ScriptFunction(SpawnTorch), light_jam.EndTime + 1, new Vector2(6.5f, 6.5f));
            light_jam.AddFunction(new ScriptFunction(SpawnTorch), light_jam.EndTime + 1, new Vector2(-6.5f, 6.5f));
            light_jam.AddFunction(new ScriptFunction(SpawnTorch), light_jam.EndTime + 1, new Vector2(6.5f, -6.5f));
            light_jam.AddFunction(new ScriptFunction(SpawnTorch), light_jam.EndTime + 1, new Vector2(-6.5f, -6.5f));

            // Added last, so the fight only starts after the darkening and all four torches.
            light_jam.AddFunction(new ScriptFunction(FightStart), light_jam.EndTime + 1, null);
            screen_source.objects.Add(light_jam);
        }

        /// <summary>
        /// The data argument must be a Vector2 offset from the room centre, since it is unboxed
        /// directly. The torch goes into both the screen's object list and the torches list that
        /// Update and Destroy read.
        /// </summary>
        private void SpawnTorch(RunersTime time, object data)
        {
            Destructable_DarkTorch torch = new Destructable_DarkTorch(screen_source, screen_source.current_room.RoomCenter + (Vector2)data, -1);
            torch.LoadContent();
            torch.FinalizeSetup();
            screen_source.objects.Add(torch);
            torches.Add(torch);
            screen_source.TriggerPEMParticle(torch_spawn_particle, torch.MyPositionInPixels);
        }

        public override void FightStart(RunersTime time, object data)
        {
            RoomController.MyPlayer().disable_controls = false;
            // Update subtracts this from game time to drive the time bar, so it must be set before
            // the countdown matters.
            fight_start_time = screen_source.time.gameTime;
            base.FightStart(time, data);
        }

        public override void Destroy(bool secret_unlocked = false)
        {
            // Clears the room's enemies and every torch before the spells are released and the
            // lighting is restored.
            foreach (Enemy t in screen_source.current_room.enemies)
                t.Die(null);
            foreach (Destructable_DarkTorch t in torches)
                t.Die(null);

            spell_icebolt.remove_if_no_bullets_or_owner = true;
            spell_kindle.remove_if_no_bullets_or_owner = true;
            spell_kinetic.remove_if_no_bullets_or_owner = true;
            spell_sandstorm.remove_if_no_bullets_or_owner = true;
            spell_star.remove_if_no_bullets_or_owner = true;
            spell_wave.remove_if_no_bullets_or_owner = true;
            screen_source.ScreenManager.Krypton.AmbientColor = ambient_original_color;
            // The player's light is given a looping range between 190 and 210, not
            // player_original_range.
            RoomController.MyPlayer().light.SetRange(190f, 210f, 1, Krypton.Lights.LightAutomationMode.ConstantLoop, false);
            AchievementLibrary.AchieveAchievement(MasterAchievementList.BringTheLight);

            if (BossUnlockableLibrary.boss_unlockables[17].progress == Progress.Locked)
            {
                // Higher luck shrinks the range passed to RandomInt, which raises the odds of the
                // roll returning zero. The roll only happens while unlockable 17 is still
                // Locked.
                int luck = 42 - RoomController.MyPlayer().GetLuck();
                if (Globals.RandomInt(luck) == 0)
                {
                    secret_unlocked = true;
                    BossUnlockableLibrary.boss_unlockables[17].progress = Progress.Unlocked;
                    CheckSecretAchievements();
                }
            }

            base.Destroy(secret_unlocked);  
        }

        protected override void PhaseChangeCallback(int next_phase)
        {
            phase = next_phase;
            // Each phase change shortens the shot interval by 0.2, for example from 2 to 1.8 and
            // then 1.6 after two changes.
            bullet_spawn_rate -= 0.2f;
        }

        private void SpawnEnemy()
        {
            if (!uber_Misc.has_time_expired(enemy_spawn_rate, last_enemy_time, screen_source.time))
                return;

            last_enemy_time = screen_source.time.gameTime;

            int spawn_enemy = 0;
            float[] rand_amount;
            // The array length limits which branches below can run. Phase 1 yields only bat or
            // torchdimmer, phase 2 adds the flame eater, and every other phase, including 0, also
            // allows the shadow beast, at the smallest weight.
            if(phase == 1)
                rand_amount = new float[]{5,2};
            else if(phase == 2)
                rand_amount = new float[] { 5, 2, 1 };
            else
                rand_amount = new float[] { 5, 2, 1, 0.4f };

            spawn_enemy = uber_Misc.RandomWeightedIndex(rand_amount);

            if (spawn_enemy == 0)
            {
                Enemy_Bat bat = new Enemy_Bat(screen_source, -1);
                bat.ReadyGo(screen_source.current_room.RandomSpotOnWall(-1, 0.5f));
                bat.CleanLight();
                // Only the bat is flagged this way.
                bat.awarded_xp = true;
            }
            if (spawn_enemy == 1)
            {
                Enemy_Torchdimmer d = new Enemy_Torchdimmer(screen_source, -1);
                d.ReadyGo(screen_source.current_room.RandomSpotOnWall(-1, 0.5f));
                d.CleanLight();
            }
            if (spawn_enemy == 2)
            {
                Enemy_FlameEater d = new Enemy_FlameEater(screen_source, -1);
                d.ReadyGo(screen_source.current_room.RandomSpotOnWall(-1, 0.5f));
                d.CleanLight();
            }
            if (spawn_enemy == 3)
            {
                Enemy_Shadow_Beast be = new Enemy_Shadow_Beast(screen_source, -1);
                be.ReadyGo(screen_source.current_room.RandomSpotOnWall(-1, 0.5f));
                be.CleanLight(); 
            }

        }

        private void ShootBullet()
        {
            // The player's body is dereferenced for aiming below, so a shot is skipped while it is
            // null.
            if (!uber_Misc.has_time_expired(bullet_spawn_rate, last_bullet_time, screen_source.time) || RoomController.MyPlayer().body == null)
                return;

            last_bullet_time = screen_source.time.gameTime;

            // The random bound grows with phase, from 4 to 6, so only later phases can reach the
            // sandstorm and cosmic star branches. In phase 0 the index stays 0.
            int spell_index = 0;
            if (phase == 1)
                spell_index = Globals.RandomInt(4);
            if (phase == 2)
                spell_index = Globals.RandomInt(5);
            if (phase == 3)
                spell_index = Globals.RandomInt(6);

            Vector2 spell_pos = screen_source.current_room.RandomSpotOnWall(-1, 0.5f);
            // Aims from the wall spot towards the player's current position, with up to 0.2
            // radians of random spread either way.
            float rads = uber_Misc.GetRadiansFromVector(uber_Misc.GetVectorToVector(spell_pos, RoomController.MyPlayer().body.Position)) + Globals.RandomFloatBetween(-0.2f, 0.2f);
            if (spell_index == 0)
            {
                spell_icebolt.Shoot(spell_pos, rads);
            }
            if (spell_index == 1)
            {
                spell_wave.Shoot(spell_pos, rads);
            }
            if (spell_index == 2)
            {
                spell_kindle.Shoot(spell_pos, rads);
            }
            if (spell_index == 3)
            {
                spell_kinetic.Shoot(spell_pos, rads);
            }
            if (spell_index == 4)
            {
                spell_sandstorm.Shoot(spell_pos, rads);
            }
            if (spell_index == 5)
            {
                spell_star.Shoot(spell_pos, rads);
            }
        }

        public override void Update(RunersTime time)
        {

            if (active)
            {
                // The boss bar and countdown freeze while the player is dead, but shots and spawns
                // keep running as long as the handler is active.
                if (RoomController.MyPlayer().current_hp > 0)
                {
                    ApplyHealthLoss(boss_health, (float)time.stepTime.TotalSeconds);
                    SetTimeRemaining(boss_max_health - (float)time.gameTime.Subtract(fight_start_time).TotalSeconds);
                }
                ShootBullet();
                SpawnEnemy();
            }

            if (centering)
            {
                // Pushes the player towards the centre each frame with force 20 until they are
                // within 1 unit.
                if (Vector2.Distance(RoomController.MyPlayer().body.Position, screen_source.current_room.RoomCenter) > 1f)
                {
                    RoomController.MyPlayer().ApplyForce(uber_Misc.GetVectorToVector(RoomController.MyPlayer().body.Position, screen_source.current_room.RoomCenter), 20);
                }
                else
                {
                    centering = false;
                    StartLightingIntro();
                }
            }

            // Checks the first torch because its max_lighting is the divisor below.
            if (torches.Count > 0 && torches[0] != null)
            {
                float total_light = 0;
                for (int i = 0; i < torches.Count; i++)
                {
                    if (torches[i] != null)
                    {
                        if (torches[i].light != null)
                        {
                            total_light += torches[i].light.Range;
                        }
                    }
                }
                // Sums the light ranges of all torches and maps the ratio onto 0.75–1.25. A total
                // equal to max_lighting gives 1.25, and half of it gives 1.0. MathHelper.Lerp does
                // not clamp, so a ratio above 1 goes beyond 1.25.
                torch_multiplier_rate = MathHelper.Lerp(0.75f, 1.25f, total_light / torches[0].max_lighting);
            }
        }
    }
}
