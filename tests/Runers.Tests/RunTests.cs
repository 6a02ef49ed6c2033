using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using FarseerPhysics.SamplesFramework;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Factories;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Runers.Objects;
using Runers.ScreenSystem;
using Runers.Utilities;
using Xunit;

namespace Runers.Tests
{
    /// <summary>
    /// What the test classes that play a run share: a working folder of their own, the libraries a
    /// run reads, and the run's start.
    /// </summary>
    public abstract class RunSetup : IDisposable
    {
        readonly string home = Environment.CurrentDirectory;

        protected RunSetup()
        {
            // The run saves the profile and its statistics into the working folder.
            Environment.CurrentDirectory = System.IO.Directory.CreateTempSubdirectory("runers-run").FullName;
            System.IO.Directory.CreateDirectory("Content");
            Globals.game_filename = "Runner";
            Globals.send_anonymous_data = -1;
        }

        public void Dispose()
        {
            Environment.CurrentDirectory = home;
        }

        static RunSetup()
        {
            ConvertUnits.SetDisplayUnitToSimUnitRatio(24f);
            SpellBulletLibrary.InitializeSpellBulletLibrary();
            RoomLayoutLibrary.InitRoomLayoutLibrary();
            TerrainPackLibrary.InitTerrainPackLibrary();
            TilesetLibrary.InitTilesetLibrary();
        }

        /// <summary>
        /// Starts a run for the player as the character selection leaves it, with the spells the
        /// test gives it, and returns that player.
        /// </summary>
        protected static Player StartRun(ScreenManager sm, Action<Player> spells = null)
        {
            Globals.difficulty_level = 1;
            RoomController.InitGame();
            Player player = new Player(-1);
            RoomController.players.Add(player);
            player.player_race = RaceLibrary.SelectRace(0);
            player.player_class = ClassLibrary.SelectClass(0);
            player.spells[0] = ClassLibrary.GetClassSpell(player.player_class.type, player, false, -1);
            spells?.Invoke(player);
            LoadingScreen.Load(sm, true, new BackgroundScreen(), new PhysicsGameScreen());
            return player;
        }
    }

    /// <summary>The run: the floor a run is played on, its rooms and their doors.</summary>
    public class RunTests : RunSetup
    {
        /// <summary>
        /// From the program's start a run opens a floor; the player walks through a door into the
        /// next room, its fight locks and unlocks the doors, and death ends the run.
        /// </summary>
        [Fact]
        public void AdventureFloorRoomsFightAndDeath()
        {
            using (FarseerPhysicsGame game = new FarseerPhysicsGame())
            {
                ScreenManager sm = game.ScreenManager;
                PhysicsGameScreen screen = null;
                Player player = null;
                Room start = null, room = null;
                Vector2 outward = Vector2.Zero;

                Steps.Run(game,
                    () => sm.GetScreens().Any(s => s is MainMenuScreen),
                    () =>
                    {
                        player = StartRun(sm);
                        return true;
                    },
                    () => sm.Game_Screen != null && sm.Loading_Screen == null,
                    () =>
                    {
                        screen = sm.Game_Screen;
                        start = screen.current_room;
                        Assert.True(screen.rooms.Count >= 9 && start.current_room && !start.locked);
                        Assert.Contains(player, screen.objects);
                        // The race's benefits (a Human's 105 life) are taken once, as the run begins.
                        Assert.Equal(105f, player.max_hp);
                        Assert.Equal(105f, player.current_hp);
                        // A rock's body fills its tile as drawn, so rocks laid a tile apart, as a
                        // room lays them, make a wall that even a body smaller than the player
                        // doesn't pass.
                        Vector2 rocks = new Vector2(-100, -100);
                        for (int i = -2; i <= 2; i++)
                            new Objects.Spells.Destructible_CaveRock16(screen, rocks + new Vector2(0, i), -1);
                        Assert.True(Run(screen.World, rocks - new Vector2(3, 0.5f), new Vector2(12, 0), 0.4f).X < rocks.X);
                        // The run's statistics show (and draw) while their key is held, and go
                        // when it is released.
                        InputHelper input = new InputHelper(sm);
                        input.KeyboardState = new KeyboardState(Globals.key_statistics);
                        screen.HandleInput(input, new GameTime());
                        Assert.True(StatisticsHeld(screen));
                        // A burrower that surfaces and burrows again keeps one contact handler, so
                        // a touch bites once.
                        Enemy burrower = EnemyPackLibrary.SpawnSpecificEnemy(Enums.MasterEnemyList.Burrower, screen, -1);
                        burrower.ReadyGo(start.RoomCenter + new Vector2(5, 0));
                        for (int i = 0; i < 7; i++)
                            typeof(Enemy_Burrower).GetMethod(i % 2 == 0 ? "UnborrowTextureCallback" : "BurrowTextureCallback", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                                .Invoke(burrower, null);
                        Delegate[] handlers = burrower.body.FixtureList[0].OnCollision.GetInvocationList();
                        Assert.Single(handlers, h => h.Method.Name == "CollisionEventMelee");
                        Assert.DoesNotContain(handlers, h => h.Method.Name == "CollisionEventWallsOnly");
                        // Toughen's triggers lower the damage taken through copies of its buff, never
                        // through the buff table's own entry.
                        BuffData table = MasterSpellObject.master_buff_list[(int)Enums.MasterBuffList.ToughenBuff];
                        float damage_input = table.damage_input;
                        Buff toughen = new Objects.Buffs.Trait_Toughen_Buff_Applier(player, 3) { afflicted_updatable = burrower };
                        for (int i = 0; i < 100; i++)
                            Objects.Buffs.Trait_Toughen_Buff_Applier.HealthLossReaction(toughen, 5, Hittable.RemoveHealthType.Self);
                        Assert.Equal(damage_input, table.damage_input);
                        // A Chaos Slumber wake-up wave fires its eight bullets 45 degrees apart.
                        Objects.Spells.Spell_ChaosSlumber slumber = new Objects.Spells.Spell_ChaosSlumber(player, true, -1);
                        slumber.TriggerWakeUpShoot(slumber.CreateSpellCastData());
                        screen.objects.OfType<Script>().Last().functions[0].function(null, null);
                        for (int i = 1; i < 8; i++)
                            Assert.Equal(Math.Cos(MathHelper.PiOver4), Vector2.Dot(slumber.bullets[i - 1].direction, slumber.bullets[i].direction), 3);
                        // A Shadow Wraith's wave fans its three bullets 45 degrees apart too.
                        Enemy_Shadow_Wraith_SpellData.LoadSpellData();
                        Objects.Spells.Spell_Shadow_Wraith_ChaosSlumber wraith = new Objects.Spells.Spell_Shadow_Wraith_ChaosSlumber(player, true, -1);
                        wraith.TriggerWakeUpShoot(wraith.CreateSpellCastData());
                        screen.objects.OfType<Script>().Last().functions[0].function(null, null);
                        for (int i = 1; i < 3; i++)
                            Assert.Equal(Math.Cos(MathHelper.PiOver4), Vector2.Dot(wraith.bullets[i - 1].direction, wraith.bullets[i].direction), 3);
                        // A Shadow Wraith's Wraith Slumber wave fires its eight bullets 45 degrees apart.
                        Objects.Spells.Spell_Shadow_Wraith_WraithSlumber wraith_slumber = new Objects.Spells.Spell_Shadow_Wraith_WraithSlumber(player, true, -1);
                        wraith_slumber.TriggerWakeUpShoot(wraith_slumber.CreateSpellCastData());
                        screen.objects.OfType<Script>().Last().functions[0].function(null, null);
                        for (int i = 1; i < 8; i++)
                            Assert.Equal(Math.Cos(MathHelper.PiOver4), Vector2.Dot(wraith_slumber.bullets[i - 1].direction, wraith_slumber.bullets[i].direction), 3);
                        // A unit touching Rip Current's zone takes the rip current buff.
                        Spell rip = MasterSpellObject.master_spell_list[(int)Enums.MasterSpellList.RipCurrent].CreateInstance(player, true, -1);
                        UberLibrary.uber_Misc.ApplyBuffs(burrower, new Objects.Spells.Spell_RipCurrent_Buff_Placer(rip, rocks, -1, null), Enums.BuffSourceList.AppliesOnHit);
                        Assert.Contains(burrower.buffs, b => b.buff_data.unique_object_id == (int)Enums.MasterBuffList.RipCurrentBuff);
                        // A Flash Chill freeze marks only the application it rolls on, never the buff table's entry.
                        BuffData chill = MasterSpellObject.master_buff_list[(int)Enums.MasterBuffList.FlashChillBuff];
                        int chill_icons = chill.icons.Count;
                        Buff flash = new Objects.Spells.Spell_FlashChill_Bullet(MasterSpellObject.master_spell_list[(int)Enums.MasterSpellList.FlashChill].CreateInstance(player, true, -1), 0, -1, null).applies_on_hit[0];
                        for (int i = 0; i < 100; i++)
                        {
                            flash.TotalRecalculate();
                            bool frozen = flash.CheckStatusEffect(Buff.BuffStatus.Stun);
                            Assert.True(flash.buff_data.icons.Count == chill_icons + (frozen ? 1 : 0) && (frozen || flash.unique));
                        }
                        Assert.Equal(chill_icons, chill.icons.Count);
                        // Curse Transfusion's ray moves one of the caster's debuffs onto the enemy it hits.
                        Spell curse = new Objects.Spells.Spell_Curse_Transfusion(player, true, -1);
                        UberLibrary.uber_Misc.ApplyBuffSimple(player, new Objects.Buffs.Enemy_Dire_Rat_Bite_Buff(burrower));
                        int debuffs = player.buffs.Count(b => b.buff_data.buffType == Enums.BuffType.Debuff);
                        new Objects.Spells.Spell_Curse_Transfusion_Bullet(curse, 0, -1, null) { damage = 0 }.RayCollisionEvent(burrower.body.FixtureList[0], burrower.body.Position);
                        Assert.Equal(debuffs - 1, player.buffs.Count(b => b.buff_data.buffType == Enums.BuffType.Debuff));
                        // Boon Transfusion's ray takes one of the buffs of the enemy it hits.
                        Spell boon = new Objects.Spells.Spell_Boon_Transfusion(player, true, -1);
                        UberLibrary.uber_Misc.ApplyBuffSimple(burrower, new Objects.Buffs.Spell_Cultist_Lokneish_Buff(boon));
                        int boons = burrower.buffs.Count(b => b.buff_data.buffType == Enums.BuffType.Buff);
                        new Objects.Spells.Spell_Boon_Transfusion_Bullet(boon, 0, -1, null) { damage = 0 }.RayCollisionEvent(burrower.body.FixtureList[0], burrower.body.Position);
                        Assert.Equal(boons - 1, burrower.buffs.Count(b => b.buff_data.buffType == Enums.BuffType.Buff));
                        // A Homeward Bound Spree bullet, its data loaded as the paladins' fight does, is built without a crash.
                        Enemy_FallenPaladins_SpellData.LoadSpellData();
                        new Objects.Spells.Spell_FallenPaladins_Homeward_Bound_Spree_Bullet(new Objects.Spells.Spell_FallenPaladins_Homeward_Bound_Spree(player, true, -1), 0, -1, null).Die(true);
                        // A light loaded switched off starts off, with the screen's texture or a given one.
                        burrower.LoadLight(screen, 55, Color.White, 1f, 0.7f, Krypton.Lights.ShadowType.Illuminated, false);
                        Assert.False(burrower.light.IsOn);
                        burrower.LoadLight(screen, screen.mLightTexture, 55, Color.White, 1f, 0.7f, Krypton.Lights.ShadowType.Illuminated, false);
                        Assert.False(burrower.light.IsOn);
                        // A treant not told to strafe holds still inside its preferred distance of the player.
                        Enemy treant = EnemyPackLibrary.SpawnSpecificEnemy(Enums.MasterEnemyList.Treant, screen, -1);
                        treant.ReadyGo(player.body.Position + new Vector2(1, 0));
                        treant.bm.GetCurrentBehavior().strafe_if_in_preffered_distance = treant.bm.GetCurrentBehavior().can_shoot = false;
                        treant.bm.ApplyBehaviors(screen.time);
                        Assert.Equal(Vector2.Zero, treant.bm.GetCurrentBehavior().direction);
                        // A Chaos Slumber wave whose bullets hit two enemies counts once toward accuracy.
                        int accuracy_hits = player.statistics.num_accuracy_spell_hit;
                        burrower.OnHit(slumber.bullets[0]);
                        treant.OnHit(slumber.bullets[1]);
                        Assert.Equal(accuracy_hits + 1, player.statistics.num_accuracy_spell_hit);
                        treant.RemoveDrops();
                        treant.Die();
                        // A Shock Array of four bolts fires them a quarter turn apart.
                        List<SpellData.ComponentData> array_data = MasterSpellObject.master_spell_list[246].component_data;
                        SpellData.ComponentData array_count = array_data[1];
                        array_data[1] = new SpellData.ComponentData(array_count.component_rune, rl => 4);
                        Spell array = new Objects.Spells.Spell_ShockArray(player, true, -1);
                        array.Shoot();
                        array_data[1] = array_count;
                        for (int i = 1; i < 4; i++)
                            Assert.Equal(0, Vector2.Dot(array.bullets[i - 1].direction, array.bullets[i].direction), 3);
                        // A Thorn Bush Circle fizzles as one cast: it places all twenty bushes or none.
                        Spell thorns = new Objects.Spells.Spell_ThornBush_Circle(player, true, -1);
                        Buff unsure = new Objects.Buffs.Enemy_Dire_Rat_Bite_Buff(burrower) { fizzle_chance = 0.5f };
                        player.buffs.Add(unsure);
                        Vector2 ring = screen.Camera.ConvertWorldToScreen(start.RoomCenter - new Vector2(10, 0));
                        player.demo = true;
                        player.demo_cursor = new Point((int)ring.X, (int)ring.Y);
                        for (int i = 0; i < 10; i++)
                        {
                            int bushes = screen.objects.Count(o => o is Objects.Spells.Spell_ThornBush_Destructible);
                            thorns.ready = true;
                            thorns.Shoot();
                            Assert.Contains(screen.objects.Count(o => o is Objects.Spells.Spell_ThornBush_Destructible) - bushes, new[] { 0, 20 });
                        }
                        player.demo = false;
                        player.buffs.Remove(unsure);
                        // Visions of Change and War Diviner leave an immovable enemy, the laboratory's pillar, where it stands.
                        Enemy_Ancient_Laboratory_SpellData.LoadSpellData();
                        Enemy pillar = EnemyPackLibrary.SpawnSpecificEnemy(Enums.MasterEnemyList.AncientLaboratoryPillar, screen, -1);
                        pillar.ReadyGo(start.RoomCenter + new Vector2(-5, 0));
                        new Objects.Spells.Spell_Visionary(player, true, -1).Shoot();
                        Assert.Equal(start.RoomCenter + new Vector2(-5, 0), pillar.body.Position);
                        new Objects.Spells.Spell_War_Diviner(player, true, -1).Shoot();
                        Assert.Equal(start.RoomCenter + new Vector2(-5, 0), pillar.body.Position);
                        pillar.RemoveDrops();
                        pillar.Die();
                        burrower.RemoveDrops();
                        burrower.Die();
                        return true;
                    },
                    () =>
                    {
                        InputHelper input = new InputHelper(sm);
                        screen.HandleInput(input, new GameTime());
                        Assert.False(StatisticsHeld(screen));
                        // Through the first door of the start room.
                        int side = Enumerable.Range(1, 4).First(s => start.GetExit(s) >= 0);
                        outward = new Vector2(side == 2 ? 1 : side == 4 ? -1 : 0, side == 3 ? 1 : side == 1 ? -1 : 0);
                        player.body.Position = PhysicsGameScreen.DoorPosition(start, side) - outward;
                        return true;
                    },
                    () =>
                    {
                        if (player.body.BodyType == BodyType.Dynamic)
                            player.body.LinearVelocity = outward * 8;
                        return screen.current_room != start && player.body.BodyType == BodyType.Dynamic;
                    },
                    () =>
                    {
                        room = screen.current_room;
                        Assert.Equal(start.GetExit(Enumerable.Range(1, 4).First(s => start.GetExit(s) >= 0)), room.id);
                        Assert.True(room.explored && room.InsideRoomBounds(player.body.Position));
                        if (room.event_handler == null)
                            Assert.Equal(room.enemies.Exists(e => !e.remove_me), room.locked);
                        // The fight is won when its enemies are gone (here without loot or
                        // experience).
                        foreach (Enemy e in room.enemies.ToList())
                        {
                            e.RemoveDrops();
                            e.Die();
                        }
                        return true;
                    },
                    () => !room.locked,
                    () =>
                    {
                        // The end of an event room first offers its prize (the first is taken).
                        PopupPrizePanel prize = sm.GetScreens().OfType<PopupPrizePanel>().FirstOrDefault(p => !p.IsExiting);
                        if (prize != null)
                        {
                            InputHelper input = new InputHelper(sm);
                            input.KeyboardState = new KeyboardState(Keys.D1);
                            prize.HandleInput(input, new GameTime());
                        }
                        else
                            player.RemoveHealth(player.max_hp * 10, Hittable.RemoveHealthType.Self);
                        return player.current_hp <= 0;
                    },
                    () => player.dead && sm.GetScreens().Any(s => s is PopUpDialogScreen));
            }
        }

        [Fact]
        public void FloorsAreConnectedWithMatchingExitsAStartRoomAndOneWayOut()
        {
            for (int level = 1; level <= 10; level++)
            {
                for (int n = 0; n < 20; n++)
                {
                    List<Room> rooms = FloorGenerator.GenerateFloor(level, new PhysicsGameScreen());
                    Room start = rooms.Single(r => r.current_room);
                    bool boss_floor = level % 3 == 0 || level >= 10;

                    for (int i = 0; i < rooms.Count; i++)
                    {
                        Room r = rooms[i];
                        Assert.Equal(i, r.getID());
                        for (int side = 1; side <= 4; side++)
                        {
                            int id = r.GetExit(side);
                            Assert.Equal(FloorGenerator.hasExit(r.getExits(), side), id >= 0);
                            if (id < 0)
                                continue;
                            // The room behind a door is the map neighbour, and its door leads back.
                            Room other = rooms[id];
                            int opposite = side > 2 ? side - 2 : side + 2;
                            Assert.Equal(r.id, other.GetExit(opposite));
                            Assert.Equal(r.getMapX() + (side == 2 ? 1 : side == 4 ? -1 : 0), other.getMapX());
                            Assert.Equal(r.getMapY() + (side == 3 ? 1 : side == 1 ? -1 : 0), other.getMapY());
                        }
                    }

                    // Every room can be reached from the start room.
                    HashSet<int> seen = new HashSet<int> { start.id };
                    Queue<Room> queue = new Queue<Room>(new[] { start });
                    while (queue.Count > 0)
                    {
                        Room r = queue.Dequeue();
                        for (int side = 1; side <= 4; side++)
                        {
                            if (r.GetExit(side) >= 0 && seen.Add(r.GetExit(side)))
                                queue.Enqueue(rooms[r.GetExit(side)]);
                        }
                    }
                    Assert.Equal(rooms.Count, seen.Count);

                    // One room holds the stairs: the boss room on a boss floor, else an ordinary one.
                    Room stairs = rooms.Single(r => r.stairs);
                    Assert.Equal(boss_floor, stairs.boss_room);
                    Assert.False(stairs.current_room);
                    Assert.Equal(boss_floor ? 1 : 0, rooms.Count(r => r.boss_room));
                    Assert.False(start.boss_room);
                    for (int side = 1; side <= 4; side++)
                        Assert.True(start.GetExit(side) < 0 || !rooms[start.GetExit(side)].boss_room);
                }
            }
        }

        /// <summary>
        /// Saving and leaving (the prize panel) writes the run behind the profile; saving the
        /// profile again keeps it; Continue rebuilds the player from it and then discards it.
        /// </summary>
        [Fact]
        public void ARunIsSavedBehindTheProfileAndContinuedOnce()
        {
            RuneModLibrary.ModListInit();
            ClassLibrary.ClassListInit();
            RaceLibrary.RaceListInit();
            AchievementLibrary.AchievementLibraryInit();
            ChallengeLibrary.ChallengeLibraryInit();
            BossUnlockableLibrary.BossUnlockableLibraryInit();
            TraitLibrary.TraitLibraryInit();
            RunersFile.NewGameFile();
            RunersFile.SaveFile();
            long profile_length = new System.IO.FileInfo("saves/Runner.rs").Length;

            RoomController.InitGame();
            Player player = new Player(-1);
            RoomController.players.Add(player);
            player.player_race = RaceLibrary.SelectRace(1);
            player.player_class = ClassLibrary.SelectClass(2);
            player.spells[0] = ClassLibrary.GetClassSpell(player.player_class.type, player, false, -1);
            player.spells[3] = MasterSpellObject.master_spell_list.First(s => s != null && s.rune1 != Enums.Runes.none).CreateInstance(player, false, -1);
            player.level = 4;
            player.current_hp = 42;
            player.runes[5] = new Rune(-1, Enums.Runes.Shock);
            player.runes[5].mods.AddRange(RuneModLibrary.SelectMods(1, 2));
            Globals.current_level = 2;
            RunersFile.SaveGame();
            RunersFile.SaveFile();
            Assert.True(RunersFile.LoadFile("Runner") && Globals.game_loadable);

            // Loaded while no profile is active, the profile still shows its saved run.
            Globals.game_filename = "";
            Assert.True(RunersFile.LoadFile("Runner") && Globals.game_loadable);

            // The header's offset points at the run's block, which starts with its own length.
            using (System.IO.BinaryReader reader = new System.IO.BinaryReader(System.IO.File.OpenRead("saves/Runner.rs")))
            {
                reader.ReadInt32();
                Assert.Equal(profile_length, reader.ReadInt32());
                reader.BaseStream.Seek(profile_length, System.IO.SeekOrigin.Begin);
                Assert.Equal(reader.BaseStream.Length - profile_length, reader.ReadInt32());
            }

            RoomController.InitGame();
            Player continued = new Player(-1);
            RoomController.players.Add(continued);
            Globals.current_level = 0;
            RunersFile.LoadGame();
            RunersFile.DestroyGameSave();

            Assert.Equal(2, Globals.current_level);
            Assert.Equal(4, continued.level);
            Assert.Equal(42, continued.current_hp);
            Assert.Equal(player.player_race.type, continued.player_race.type);
            Assert.Equal(player.player_class.type, continued.player_class.type);
            Assert.Equal(player.spells[0].unique_object_id, continued.spells[0].unique_object_id);
            Assert.Equal(player.spells[3].unique_object_id, continued.spells[3].unique_object_id);
            Assert.Null(continued.spells[2]);
            Assert.Equal(Enums.Runes.Shock, continued.runes[5].rune);
            Assert.Equal(player.runes[5].GetPrefix(), continued.runes[5].GetPrefix());
            Assert.Equal(player.runes[5].SumModStatsAsMultiplier(RuneModLibrary.stat.cooldown),
                continued.runes[5].SumModStatsAsMultiplier(RuneModLibrary.stat.cooldown), 4);
            Assert.Null(continued.runes[4]);
            Assert.False(RunersFile.IsGameInProgressSaved());
        }

        [Fact]
        public void DoorsPassOnlyWhereThereAreExitsAndOnlyWhileUnlocked()
        {
            PhysicsGameScreen screen = new PhysicsGameScreen();
            screen.World = new World(Vector2.Zero);
            Room room = new Room(0, screen);
            room.setMapX(4);
            room.setMapY(2);
            room.setExits(1);
            room.FinalizeSetup();

            // A body running north through the doorway leaves the room; one running east is
            // stopped by the wall; while the room is locked the doorway is closed too.
            Assert.True(Run(screen.World, room.RoomCenter + new Vector2(0, 3), new Vector2(0, -12)).Y < room.RoomWallTop);
            Assert.True(Run(screen.World, room.RoomCenter, new Vector2(12, 0)).X < room.RoomWallRight);
            room.Lock();
            Assert.True(Run(screen.World, room.RoomCenter + new Vector2(0, 3), new Vector2(0, -12)).Y > room.RoomWallTop);
            room.Unlock(true);
            // Past the doorway the room's area ends.
            Vector2 end = Run(screen.World, room.RoomCenter + new Vector2(0, 3), new Vector2(0, -12));
            Assert.True(end.Y < room.RoomWallTop && room.InsideRoomBoundingBox(end));
        }

        /// <summary>
        /// Breakable objects cast too (the grudge's snake when it breaks); only entities pass on
        /// bullet states and traits.
        /// </summary>
        [Fact]
        public void ASpellOfABreakableObjectCasts()
        {
            PhysicsGameScreen screen = new PhysicsGameScreen();
            screen.World = new World(Vector2.Zero);
            Destructible owner = new Destructible(-1) { screen_source = screen };
            Spell spell = new Objects.Spells.Spell_TheGrudgeSnake(owner, false, -1);
            Assert.Empty(spell.CreateSpellCastData().bullet_states);
        }

        /// <summary>Cast bullets start and move as their spells lay out.</summary>
        [Fact]
        public void CastBulletsStartAndMoveAsLaidOut()
        {
            PhysicsGameScreen screen = new PhysicsGameScreen();
            screen.World = new World(Vector2.Zero);
            Room room = new Room(0, screen);
            room.FinalizeSetup();
            screen.current_room = room;
            Destructible owner = new Destructible(-1) { screen_source = screen };
            owner.body = BodyFactory.CreateCircle(screen.World, 0.5f, 1f);
            owner.body.Position = room.RoomCenter;

            // The bone spike circle's token starts four units out from its caster.
            Bullet token = new Objects.Spells.Spell_BoneSpikeCircle_Bullet_Token(new Objects.Spells.Spell_BoneSpikeCircle(owner, false, -1), 0, -1, null);
            Assert.Equal(4, Vector2.Distance(owner.body.Position, token.body.Position), 3);

            // A summon bullet's drift turns every 0.3 seconds, not at every update.
            Bullet summon = new Objects.Spells.Spell_Summon_Enemy_Bullet(new Objects.Spells.Spell_Summon_Enemy(owner, false, -1), 0, -1, null);
            summon.FinalizeSetup();
            summon.Update(new RunersTime(summon.fire_time + TimeSpan.FromSeconds(0.4), TimeSpan.Zero));
            summon.Update(new RunersTime(summon.fire_time + TimeSpan.FromSeconds(0.5), TimeSpan.Zero));
            Assert.Equal(0.18f, (float)typeof(Objects.Spells.Spell_Summon_Enemy_Bullet).GetField("force_multiplier", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(summon), 3);

            // So do the wobbles of a Wispy Wonder bullet and of the final boss's Wispy Splash bullet.
            Enemy_FinalBoss_SpellData.LoadSpellData();
            foreach (Bullet wisp in new Bullet[] {
                new Objects.Spells.Spell_WispyWonder_Bullet(new Objects.Spells.Spell_WispyWonder(owner, false, -1), 0, -1, null),
                new Objects.Spells.Spell_FinalBoss_WispySplash_Bullet(new Objects.Spells.Spell_FinalBoss_WispySplash(owner, false, -1), 0, -1, null) })
            {
                wisp.FinalizeSetup();
                wisp.Update(new RunersTime(wisp.fire_time + TimeSpan.FromSeconds(0.4), TimeSpan.Zero));
                wisp.Update(new RunersTime(wisp.fire_time + TimeSpan.FromSeconds(0.5), TimeSpan.Zero));
                Assert.Equal(0.23f, (float)wisp.GetType().GetField("force_multiplier", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(wisp), 3);
            }
        }

        /// <summary>A boss's time reads the same where the decimal mark is a comma.</summary>
        [Fact]
        public void BossTimeReadsAlikeUnderACommaCulture()
        {
            System.Globalization.CultureInfo culture = System.Globalization.CultureInfo.CurrentCulture;
            System.Globalization.CultureInfo.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
            try
            {
                Assert.Equal("02:05:37", Globals.FloatToTime(125.37f));
            }
            finally
            {
                System.Globalization.CultureInfo.CurrentCulture = culture;
            }
        }

        static bool StatisticsHeld(PhysicsGameScreen screen)
        {
            return (bool)typeof(PhysicsGameScreen).GetField("statistics_held", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(screen);
        }

        static Vector2 Run(World world, Vector2 from, Vector2 velocity, float radius = 0.5f)
        {
            Body body = BodyFactory.CreateCircle(world, radius, 1f);
            body.IsStatic = false;
            body.Position = from;
            for (int i = 0; i < 180; i++)
            {
                body.LinearVelocity = velocity;
                world.Step(1 / 60f);
            }
            Vector2 end = body.Position;
            body.Dispose();
            return end;
        }
    }
}
