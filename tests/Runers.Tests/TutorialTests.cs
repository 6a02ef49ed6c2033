using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using FarseerPhysics.SamplesFramework;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Runers.Objects;
using Runers.Objects.Spells;
using Runers.ScreenSystem;
using Runers.Utilities;
using UberLibrary;
using Xunit;

namespace Runers.Tests
{
    /// <summary>The tutorial (from the main menu's first-time question and its own item), the
    /// Runedex with its spell demo, and the spell overview.</summary>
    public class TutorialTests : IDisposable
    {
        readonly string home = Environment.CurrentDirectory;
        readonly string dir = Directory.CreateTempSubdirectory("runers-tutorial").FullName;

        public TutorialTests()
        {
            Environment.CurrentDirectory = dir;
            Directory.CreateDirectory("Content");
        }

        public void Dispose()
        {
            Environment.CurrentDirectory = home;
            Directory.Delete(dir, true);
        }

        /// <summary>A new profile (which has not played yet) that the start opens.</summary>
        static void NewProfile(string name, params Enums.MasterSpellList[] discovered)
        {
            MenuTests.LoadProfileLibraries();
            Globals.game_filename = name;
            RunersFile.NewGameFile();
            foreach (Enums.MasterSpellList spell in discovered)
                MasterSpellObject.master_spell_list[(int)spell].discovered = true;
            RunersFile.SaveFile();
            Globals.send_anonymous_data = 0;
        }

        static MainMenuScreen Menu(ScreenManager sm)
        {
            return sm.GetScreens().OfType<MainMenuScreen>().SingleOrDefault();
        }

        /// <summary>Chooses a main menu item: its handler, as the menu calls it.</summary>
        static void Choose(ScreenManager sm, string handler)
        {
            typeof(MainMenuScreen).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(Menu(sm), new object[] { null, EventArgs.Empty });
        }

        static T Field<T>(object o, string name)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (f != null)
                    return (T)f.GetValue(o);
            }
            throw new MissingFieldException(name);
        }

        static Func<bool> AtMainMenu(ScreenManager sm)
        {
            return () => Menu(sm) != null && sm.Loading_Screen == null;
        }

        /// <summary>
        /// A new player's Adventure asks about the tutorial first; yes loads it with a player who
        /// holds the spells its slides speak of, and on the slide that asks for the inventory key
        /// the key opens the tutorial's inventory and the next slide. The room's slowdown of slide
        /// 40 lapses once the next slide clears the room's buffs.
        /// </summary>
        [Fact]
        public void FirstTimeQuestionOpensTheTutorialAndItsInventory()
        {
            NewProfile("Learner");
            Play(game =>
            {
                ScreenManager sm = game.ScreenManager;
                TutorialGameOverlayScreen overlay = null;
                float speed = 0;
                return new Func<bool>[] {
                    AtMainMenu(sm),
                    () =>
                    {
                        Choose(sm, "SinglePlayerStarter");
                        PopUpDialogScreen question = (PopUpDialogScreen)sm.GetScreens().Last();
                        question.OnAccept(question, EventArgs.Empty);
                        return true;
                    },
                    () => sm.Game_Screen is TutorialScreen && sm.Loading_Screen == null && sm.Tutorial_Overlay_Screen != null,
                    () =>
                    {
                        overlay = sm.Tutorial_Overlay_Screen;
                        Player player = RoomController.MyPlayer();
                        Assert.NotNull(player.player_class);
                        Assert.NotNull(player.spells[0]);
                        Assert.IsType<Spell_MagicMissile>(player.spells[1]);
                        for (int i = 0; i < 18; i++)
                            overlay.LoadNextSlide();
                        InputHelper input = new InputHelper(sm);
                        input.KeyboardState = new KeyboardState(Globals.key_inventory);
                        sm.Game_Screen.HandleInput(input, new GameTime());
                        return true;
                    },
                    () =>
                    {
                        Assert.IsType<TutorialInventoryScreen>(sm.GetScreens().Last());
                        Assert.Equal(19, Field<int>(overlay, "current_slide"));
                        sm.GetScreens().Last().ExitScreen();
                        speed = RoomController.MyPlayer().GetCurrentMoveSpeed();
                        while (Field<int>(overlay, "current_slide") < 40)
                            overlay.LoadNextSlide();
                        return true;
                    },
                    () => RoomController.MyPlayer().GetCurrentMoveSpeed() < speed,
                    () =>
                    {
                        overlay.LoadNextSlide();
                        return true;
                    },
                    () => RoomController.MyPlayer().GetCurrentMoveSpeed() == speed
                };
            });
        }

        /// <summary>
        /// The Runedex lists the spells; highlighting a discovered one makes its demo cast it. The
        /// button over the spell count opens the overview of all spells.
        /// </summary>
        [Fact]
        public void RunedexDemoCastsTheHighlightedSpellAndTheOverviewOpens()
        {
            NewProfile("Reader", Enums.MasterSpellList.KineticBolt);
            Play(game =>
            {
                ScreenManager sm = game.ScreenManager;
                RunedexScreen runedex = null;
                return new Func<bool>[] {
                    AtMainMenu(sm),
                    () =>
                    {
                        Choose(sm, "RunedexStarter");
                        runedex = (RunedexScreen)sm.GetScreens().Last();
                        uber_Menu menu = Field<uber_Menu>(runedex, "menu");
                        // The start loads the spells anew, the profile marking this one discovered.
                        SpellData bolt = MasterSpellObject.master_spell_list[(int)Enums.MasterSpellList.KineticBolt];
                        menu.SelectItem(menu.items.First(i => i != null && i.user_data == bolt));
                        return true;
                    },
                    () =>
                    {
                        Spell demo = Field<Player>(Field<SpellDemoScreen>(runedex, "demo_screen"), "player").spells[1];
                        return demo is Spell_KineticBolt && demo.bullets.Count > 0;
                    },
                    () =>
                    {
                        runedex.ExitScreen();
                        Choose(sm, "SpellOverviewClicked");
                        return sm.GetScreens().Last() is SpellOverviewScreen;
                    }
                };
            });
        }

        /// <summary>
        /// The question is asked once: the answer is saved before it is given, and no goes on to
        /// the adventure.
        /// </summary>
        [Fact]
        public void DecliningTheFirstTimeQuestionGoesToTheAdventureForGood()
        {
            NewProfile("Decliner");
            Play(game =>
            {
                ScreenManager sm = game.ScreenManager;
                return new Func<bool>[] {
                    AtMainMenu(sm),
                    () =>
                    {
                        Choose(sm, "SinglePlayerStarter");
                        PopUpDialogScreen question = (PopUpDialogScreen)sm.GetScreens().Last();
                        question.OnCancel(question, EventArgs.Empty);
                        Assert.IsType<DifficultyScreen>(sm.GetScreens().Last());
                        Assert.True(RunersFile.LoadFile("Decliner"));
                        Assert.False(Globals.first_time);
                        return true;
                    }
                };
            });
        }

        /// <summary>
        /// The tutorial overlay keeps reading its keys while the inventory covers it, is drawn over
        /// it unless it hides itself, and is forgotten once removed.
        /// </summary>
        [Fact]
        public void TheOverlayReadsAndDrawsAboveTheScreensItExplains()
        {
            NewProfile("Watcher");
            Play(game =>
            {
                ScreenManager sm = game.ScreenManager;
                List<string> log = new List<string>();
                Overlay overlay = null;
                return new Func<bool>[] {
                    AtMainMenu(sm),
                    () =>
                    {
                        RoomController.InitGame();
                        RoomController.players.Add(new Player(-1));
                        overlay = new Overlay(sm, log);
                        sm.AddScreen(overlay);
                        sm.Tutorial_Overlay_Screen = overlay;
                        sm.AddScreen(new Cover(log));
                        return true;
                    },
                    () => log.Count(s => s == "input") >= 2 && log.Count(s => s == "drawn") >= 2,
                    () =>
                    {
                        Assert.Equal("drawn", log.Last(s => s != "input"));
                        overlay.draw_overlay = false;
                        log.Clear();
                        return true;
                    },
                    () => log.Count(s => s == "cover") >= 2,
                    () =>
                    {
                        Assert.DoesNotContain("drawn", log);
                        sm.RemoveScreen(overlay);
                        Assert.Null(sm.Tutorial_Overlay_Screen);
                        return true;
                    }
                };
            });
        }

        class Overlay : TutorialGameOverlayScreen
        {
            readonly List<string> log;

            public Overlay(ScreenManager sm, List<string> log) : base(sm, null)
            {
                this.log = log;
            }

            public override void HandleInput(InputHelper input, GameTime gameTime)
            {
                log.Add("input");
            }

            public override void Draw(GameTime gameTime)
            {
                log.Add("drawn");
            }
        }

        /// <summary>A full screen over the overlay, as the inventory is.</summary>
        class Cover : GameScreen
        {
            readonly List<string> log;

            public Cover(List<string> log)
            {
                this.log = log;
            }

            public override void Draw(GameTime gameTime)
            {
                log.Add("cover");
            }
        }

        /// <summary>
        /// Runs the game from its start through the steps. The game is neither disposed nor
        /// collected: either quits SDL or frees its window, after which no other game in this
        /// process can open one.
        /// </summary>
        static readonly List<FarseerPhysicsGame> played = new List<FarseerPhysicsGame>();

        static void Play(Func<FarseerPhysicsGame, Func<bool>[]> script)
        {
            FarseerPhysicsGame game = new FarseerPhysicsGame();
            played.Add(game);
            Steps.Run(game, script(game));
        }

    }
}
