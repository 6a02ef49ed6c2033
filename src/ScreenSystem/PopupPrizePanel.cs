/*
 * Shows a pause popup after a floor or an event is finished, offering four distinct random bonuses
 * plus a question-mark entry that picks one of those four for the player. LoadContent sets up
 * particles, builds the options through CreateLevelUpOptions and, for a finished floor, a two-item
 * menu. A click or a number key sends the pick through SelectOption, which applies the bonus
 * delegate to the player and stores the index in _choice. That value is -1 until a pick is made
 * and blocks any further pick. After the pick, a floor popup shows its menu to go on or save,
 * while an event popup unpauses the game and closes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Rune = Runers.Objects.Rune;
using UberLibrary;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using FarseerPhysics.Factories;
using FarseerPhysics.Dynamics;
using Microsoft.Xna.Framework.Content;
using FarseerPhysics.SamplesFramework;
using Microsoft.Xna.Framework.Audio;
using ProjectMercury.Emitters;
using ProjectMercury.Modifiers;
using FarseerPhysics.Common;
using ProjectMercury;
using ProjectMercury.Renderers;
using FarseerPhysics.Dynamics.Joints;
using Microsoft.Xna.Framework.Media;
using Runers.ScreenSystem;
using Runers.Objects;
using Runers.Utilities;
using FarseerPhysics.Dynamics.Contacts;

namespace Runers.ScreenSystem
{
    public class PopupPrizePanel : GameScreen
    {
        #region LevelUpStruct

        /// <summary>
        /// One selectable bonus: its icon, the text shown under it, the delegate that applies it,
        /// and the switch case that produced it.
        /// </summary>
        public struct LevelUpStruct
        {
            public uber_Image image;
            public string benefit_string;
            /// <summary>
            /// Null for the question-mark entry, which never runs its own delegate but forwards to
            /// one of the four real options.
            /// </summary>
            public LevelUpFunction function;
            /// <summary>
            /// The case number from GetLevelUpStruct, used to keep the four options distinct; -1
            /// marks a case that is not allowed in the current situation.
            /// </summary>
            public int index;
        }

        /// <summary>
        /// Chooses the title, the input handling and the draw path, and also filters which bonuses
        /// can be rolled.
        /// </summary>
        public enum PrizeMode
        {
            FloorComplete,
            EventComplete
        }

        /// <summary>
        /// Applies one bonus by changing fields on the player it is given.
        /// </summary>
        public delegate void LevelUpFunction(Player p);

        #endregion

        /// <summary>
        /// Slot 0 is left empty so that slots 1 to 4 hold the rolled bonuses and slot 5 the
        /// question mark, matching the keys 1 to 5 and each image's user_data.
        /// </summary>
        private List<LevelUpStruct> options = new List<LevelUpStruct>();
        /// <summary>
        /// -1 while nothing is chosen; afterwards the options index of the applied bonus (one of 1
        /// to 4), and every selection path returns early once it is set.
        /// </summary>
        private int _choice = -1;

        Texture2D question_texture;
        /// <summary>
        /// Holds the five option images, advancing their animations in Update and routing clicks in
        /// HandleInput.
        /// </summary>
        uber_ImageHandler ih = new uber_ImageHandler();

        /// <summary>
        /// Read once when the popup is created, so the title keeps the finished floor's number even
        /// after NextFloor or SaveAndExit increments Globals.current_level.
        /// </summary>
        int floor = Globals.current_level;

        PhysicsGameScreen screen_source;
        /// <summary>
        /// Handle returned by RegisterPEMParticle for the effect played when the random pick grants
        /// a bonus triple combiner.
        /// </summary>
        int tripleParticle;

        /// <summary>
        /// Only created in FloorComplete mode and stays null for events, which is why Update checks
        /// it.
        /// </summary>
        uber_Menu menu;

        PrizeMode mode = PrizeMode.FloorComplete;
        string event_name;

        public PopupPrizePanel(PhysicsGameScreen source, PrizeMode screen_mode, string event_name = "")
        {
            IsPopup = true;
            HasCursor = true;
            screen_source = source;
            // The game stays paused while the popup is open; only the event path shown here sets
            // it back to Unpaused.
            Globals.paused = Enums.PauseState.System;

            // Each transition runs for half the global transition time.
            TransitionOnTime = TimeSpan.FromSeconds(
                Globals.perf_transition_time / 2.0f);
            TransitionOffTime = TimeSpan.FromSeconds(
                Globals.perf_transition_time / 2.0f);

            mode = screen_mode;
            this.event_name = event_name;
        }

        public override void LoadContent()
        {
            base.LoadContent();
            // The renderer and InitializePEM must be set up before RegisterPEMParticle and before
            // Draw renders through pem.Renderer.
            particle_renderer = new SpriteBatchRenderer
            {
                GraphicsDeviceService = this.ScreenManager.GraphicsDeviceManager
            };
            particle_renderer.LoadContent(this.ScreenManager.Content);
            InitializePEM();
            // Loaded before CreateLevelUpOptions because the question-mark entry is built from
            // this texture.
            question_texture = this.ScreenManager.Content.Load<Texture2D>("UI/question_mark");
            tripleParticle = RegisterPEMParticle("particles/non_spell_xml/random_triple_combiner");
            // Options are rolled here, after mode has been set by the constructor, because some
            // bonuses are only allowed in FloorComplete mode.
            CreateLevelUpOptions();

            if (mode == PrizeMode.FloorComplete)
            {
                #region FloorComplete MenuItems

                menu = new uber_Menu(this, this.ScreenManager.Fonts.MenuSpriteFont,
                    DataLoader.UI_menu_highlight);
                menu.default_fade_time = 0.2f;

                uber_MenuItem mi;

                // The label is built from current_level + 1 now; NextFloor increments the level
                // only when this item is activated.
                mi = new uber_MenuItem(420, 490, 200, 40, NextFloor);
                mi.texts.Add(new uber_MenuItem.uber_menuItemText(
                    "Go To Floor " + (Globals.current_level + 1), Color.Gold,
                    Vector2.Zero, Enums.HAlign.Center, 1.0f, true));
                menu.AddItem(mi);
                // Preselects the next-floor item so that keyboard or pad confirmation goes on by
                // default.
                menu.SelectItem(mi);

                mi = new uber_MenuItem(660, 490, 200, 40, SaveAndExit);
                mi.texts.Add(new uber_MenuItem.uber_menuItemText(
                    "Save & Exit", Color.Gold, Vector2.Zero,
                    Enums.HAlign.Center, 1.0f, true));
                menu.AddItem(mi);

                // Left and right navigation wraps between the two items.
                menu.WrapItemNavigationLeftRight();

                #endregion
            }
            else if (mode == PrizeMode.EventComplete)
            {
                // Event popups have no menu; they only play the award sound and close as soon as a
                // bonus is picked.
                PlaySEMSoundEffect(Vector2.Zero, RegisterSEMSoundEffect("sfx/menu/prize_awarded"), 0.4f);
            }
        }

        public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
        {
            base.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);

            // Null in EventComplete mode.
            if (menu != null)
                menu.Update(gameTime);
            ih.Update(gameTime);
            float time = (float)gameTime.ElapsedGameTime.TotalSeconds;
            // The particle manager is advanced by elapsed seconds; Draw renders whatever it holds.
            pem.Update(time);
        }

        /// <summary>
        /// Rolls four distinct bonuses into slots 1 to 4, appends the question mark as slot 5, and
        /// starts each icon's slide-in and fade-in animation.
        /// </summary>
        void CreateLevelUpOptions()
        {
            List<int> used = new List<int>();

            options.Clear();
            // Placeholder at index 0, so option indices match the 1 to 5 keys.
            options.Add(new LevelUpStruct()); //blank first one to make it more readable
            for (int i = 0; i < 4; i++)
            {
                LevelUpStruct temp = GetRandomLevelUpStruct();
                if (used.Contains(temp.index))
                {
                    // A duplicate case number undoes the increment, so the loop keeps rolling
                    // until four distinct bonuses are stored; this relies on at least four allowed
                    // cases existing.
                    i--;
                }
                else
                {
                    used.Add(temp.index);
                    options.Add(temp);
                    // The callback is set after the struct copy is added, yet the stored entry
                    // still gets it, because image is a reference shared by both copies.
                    temp.image.clicked_callback = OptionClickedCallback;
                    // Before this add, options already held i + 1 entries, so user_data equals the
                    // slot index this option occupies, for example the first accepted roll gets 1.
                    temp.image.user_data = i + 1;
                    ih.add(temp.image);
                }
            }

            LevelUpStruct random = new LevelUpStruct();
            random.image = new uber_Image(question_texture);
            random.image.clicked_callback = OptionClickedCallback;
            // The value 5 routes the click to SelectRandomLevelUpOption instead of SelectOption.
            random.image.user_data = 5; //this is a special case because 0 is a valid index
            random.function = null; //get random function
            random.benefit_string = "Random";
            options.Add(random);
            ih.add(random.image);

            //start them offscreen
            for (int i = 1; i < 6; i++)
            {
                // Icons sit 100 units apart centered on x = 452 + (i - 1) * 100, so slot 1 is at
                // 452 and slot 5 at 852, with the text drawn in DrawFloor and DrawEvent at the
                // same x.
                options[i].image.origin_position = new Vector2(452 + (i - 1) * 100, 282);
                // Each icon slides from 100 units above its resting point, for example from y 182
                // to 282, over a duration of 60 with exponential easing.
                options[i].image.add_position(options[i].image.origin_x, options[i].image.origin_y - 100,
                    options[i].image.origin_x, options[i].image.origin_y, 60, 0, uber_Image.PositionMode.exponential);

                // The icon fades from 0 to 1 alongside the slide.
                options[i].image.add_opacity(0, 1, 60, 0, uber_Image.OpacityMode.exponential);

                // The size is set and the image refreshed after the animations are queued, so the
                // first draw already uses 64 by 64.
                options[i].image.origin_size = new Vector2(64, 64);
                options[i].image.refresh();
            }
        }

        /// <summary>
        /// Rerolls until GetLevelUpStruct returns a non-negative index, skipping cases that are
        /// blocked on the current floor or in the current mode.
        /// </summary>
        public LevelUpStruct GetRandomLevelUpStruct()
        {
            LevelUpStruct result = new LevelUpStruct();
            result.index = -1;
            while (result.index < 0)
            {
                // Draws a case number from 0 to 34 as the switch expects, assuming RandomInt(35)
                // returns values below its argument.
                int chance = Globals.RandomInt(35);
                result = GetLevelUpStruct(chance);
            }
            return result;
        }

        /// <summary>
        /// Maps a case number to its icon, text and delegate. A blocked case sets result to -1 and
        /// leaves everything else empty, so the returned index tells the caller to reroll.
        /// </summary>
        public LevelUpStruct GetLevelUpStruct(int result)
        {
            LevelUpStruct ret = new LevelUpStruct();
            ret.index = -1;
            switch (result)
            {
                #region Tier 1
                case 0:
                    ret.image = new uber_Image(DataLoader.buff_icon_movespeed_increase);
                    ret.function = delegate(Player p)
                    {
                        // The multiplier only takes effect after RecalculateStats, as it does for
                        // density in case 4.
                        p.base_move_speed_multiplier += 0.03f;
                        p.RecalculateStats();
                    };
                    ret.benefit_string = "+3% movespeed";
                    break;
                case 1:
                    ret.image = new uber_Image(DataLoader.buff_icon_defense_up);
                    ret.function = delegate(Player p)
                    {
                        // Defense is raised by lowering the incoming-damage factor, so a smaller
                        // value means less damage taken.
                        p.base_damage_input -= 0.02f;
                    };
                    ret.benefit_string = "+2% defense";
                    break;

                case 2:
                    ret.image = new uber_Image(DataLoader.buff_icon_offense_up);
                    ret.function = delegate(Player p)
                    {
                        p.base_damage_output += 0.02f;
                    };
                    ret.benefit_string = "+2% damage";
                    break;

                case 3:
                    ret.image = new uber_Image(DataLoader.buff_icon_bullet_density_up);
                    ret.function = delegate(Player p)
                    {
                        p.base_bullet_density += 0.07f;
                    };
                    ret.benefit_string = "+7% kockback";
                    break;

                case 4:
                    ret.image = new uber_Image(DataLoader.buff_icon_density_up);
                    ret.function = delegate(Player p)
                    {
                        p.base_density_multiplier += 0.07f;
                        p.RecalculateStats();
                    };
                    ret.benefit_string = "+7% density";
                    break;

                case 5:
                    ret.image = new uber_Image(DataLoader.buff_icon_bullet_size_up);
                    ret.function = delegate(Player p)
                    {
                        p.base_bullet_size += 0.04f;
                    };
                    ret.benefit_string = "+4% bullet size";
                    break;

                case 6:
                    ret.image = new uber_Image(DataLoader.buff_icon_bullet_speed_up);
                    ret.function = delegate(Player p)
                    {
                        p.base_bullet_speed += 0.03f;
                    };
                    ret.benefit_string = "+3% bullet speed";
                    break;

                case 7:
                    ret.image = new uber_Image(DataLoader.health_icon);
                    ret.function = delegate(Player p)
                    {
                        // Current HP rises with max HP, so the new capacity arrives filled.
                        p.max_hp += 5;
                        p.current_hp += 5;
                    };
                    ret.benefit_string = "+5 max HP";
                    break;

                case 8:
                    ret.image = new uber_Image(DataLoader.buff_icon_cooldown_decrease);
                    ret.function = delegate(Player p)
                    {
                        // This reduces base_global_cooldown, while case 21 reduces base_cooldown
                        // with the same icon.
                        p.base_global_cooldown -= 0.02f;
                    };
                    ret.benefit_string = "-2% global cooldowns";
                    break;

                #endregion

                #region Tier 2

                case 9:
                    ret.image = new uber_Image(DataLoader.rune_water);
                    ret.function = delegate(Player p)
                    {
                        p.AddRune(new Rune(-1, Enums.Runes.Water));
                    };
                    ret.benefit_string = "Water Rune";
                    break;

                case 10:
                    ret.image = new uber_Image(DataLoader.rune_fire);
                    ret.function = delegate(Player p)
                    {
                        p.AddRune(new Rune(-1, Enums.Runes.Fire));
                    };
                    ret.benefit_string = "Fire Rune";
                    break;

                case 11:
                    ret.image = new uber_Image(DataLoader.rune_earth);
                    ret.function = delegate(Player p)
                    {
                        p.AddRune(new Rune(-1, Enums.Runes.Earth));
                    };
                    ret.benefit_string = "Earth Rune";
                    break;

                case 12:
                    ret.image = new uber_Image(DataLoader.rune_air);
                    ret.function = delegate(Player p)
                    {
                        p.AddRune(new Rune(-1, Enums.Runes.Air));
                    };
                    ret.benefit_string = "Air Rune";
                    break;

                case 13:
                    ret.image = new uber_Image(DataLoader.rune_shock);
                    ret.function = delegate(Player p)
                    {
                        p.AddRune(new Rune(-1, Enums.Runes.Shock));
                    };
                    ret.benefit_string = "Shock Rune";
                    break;

                case 14:
                    ret.image = new uber_Image(DataLoader.rune_mind);
                    ret.function = delegate(Player p)
                    {
                        p.AddRune(new Rune(-1, Enums.Runes.Mind));
                    };
                    ret.benefit_string = "Mind Rune";
                    break;

                case 15:
                    ret.image = new uber_Image(DataLoader.rune_dark);
                    ret.function = delegate(Player p)
                    {
                        p.AddRune(new Rune(-1, Enums.Runes.Dark));
                    };
                    ret.benefit_string = "Dark Rune";
                    break;

                case 16:
                    ret.image = new uber_Image(DataLoader.rune_light);
                    ret.function = delegate(Player p)
                    {
                        p.AddRune(new Rune(-1, Enums.Runes.Light));
                    };
                    ret.benefit_string = "Light Rune";
                    break;

                case 17:
                    ret.image = new uber_Image(DataLoader.rune_entropy);
                    ret.function = delegate(Player p)
                    {
                        p.AddRune(new Rune(-1, Enums.Runes.Entropy));
                    };
                    ret.benefit_string = "Entropy Rune";
                    break;

                case 18:
                    ret.image = new uber_Image(DataLoader.rune_speed);
                    ret.function = delegate(Player p)
                    {
                        p.AddRune(new Rune(-1, Enums.Runes.Speed));
                    };
                    ret.benefit_string = "Speed Rune";
                    break;

                case 19:
                    ret.image = new uber_Image(DataLoader.UI_combiner_double);
                    ret.function = delegate(Player p)
                    {
                        p.doubleCombiners++;
                    };
                    ret.benefit_string = "Double Combiner";
                    break;

                case 20:
                    // Triple combiners cannot be rolled on floors 1 to 3; the reroll in
                    // GetRandomLevelUpStruct picks another case.
                    if (Globals.current_level <= 3)
                    {
                        result = -1;
                        break;
                    }
                    ret.image = new uber_Image(DataLoader.UI_combiner_triple);
                    ret.function = delegate(Player p)
                    {
                        p.tripleCombiners++;
                    };
                    ret.benefit_string = "Triple Combiner";
                    break;

                case 21:
                    ret.image = new uber_Image(DataLoader.buff_icon_cooldown_decrease);
                    ret.function = delegate(Player p)
                    {
                        p.base_cooldown -= 0.02f;
                    };
                    ret.benefit_string = "-2% cooldowns";
                    break;

                case 22:
                    // Rune level bonuses in cases 22 to 31 are limited to finished floors and are
                    // rerolled during events.
                    if (mode != PrizeMode.FloorComplete)
                    {
                        result = -1;
                        break;
                    }
                    ret.image = new uber_Image(DataLoader.rune_water_plus);
                    ret.function = delegate(Player p)
                    {
                        // rune_levels is indexed in the order Water 0, Fire 1, Air 2, Earth 3,
                        // Shock 4, Mind 5, Speed 6, Dark 7, Light 8, Entropy 9, which is not the
                        // order of the rune cases 9 to 18.
                        p.rune_levels[0]++;
                    };
                    ret.benefit_string = "+1 Water Levels";
                    break;

                case 23:
                    if (mode != PrizeMode.FloorComplete)
                    {
                        result = -1;
                        break;
                    }
                    ret.image = new uber_Image(DataLoader.rune_fire_plus);
                    ret.function = delegate(Player p)
                    {
                        p.rune_levels[1]++;
                    };
                    ret.benefit_string = "+1 Fire Levels";
                    break;

                case 24:
                    if (mode != PrizeMode.FloorComplete)
                    {
                        result = -1;
                        break;
                    }
                    ret.image = new uber_Image(DataLoader.rune_air_plus);
                    ret.function = delegate(Player p)
                    {
                        p.rune_levels[2]++;
                    };
                    ret.benefit_string = "+1 Air Levels";
                    break;

                case 25:
                    if (mode != PrizeMode.FloorComplete)
                    {
                        result = -1;
                        break;
                    }
                    ret.image = new uber_Image(DataLoader.rune_earth_plus);
                    ret.function = delegate(Player p)
                    {
                        p.rune_levels[3]++;
                    };
                    ret.benefit_string = "+1 Earth Levels";
                    break;

                case 26:
                    if (mode != PrizeMode.FloorComplete)
                    {
                        result = -1;
                        break;
                    }
                    ret.image = new uber_Image(DataLoader.rune_shock_plus);
                    ret.function = delegate(Player p)
                    {
                        p.rune_levels[4]++;
                    };
                    ret.benefit_string = "+1 Shock Levels";
                    break;

                case 27:
                    if (mode != PrizeMode.FloorComplete)
                    {
                        result = -1;
                        break;
                    }
                    ret.image = new uber_Image(DataLoader.rune_mind_plus);
                    ret.function = delegate(Player p)
                    {
                        p.rune_levels[5]++;
                    };
                    ret.benefit_string = "+1 Mind Levels";
                    break;

                case 28:
                    if (mode != PrizeMode.FloorComplete)
                    {
                        result = -1;
                        break;
                    }
                    ret.image = new uber_Image(DataLoader.rune_speed_plus);
                    ret.function = delegate(Player p)
                    {
                        p.rune_levels[6]++;
                    };
                    ret.benefit_string = "+1 Speed Levels";
                    break;

                case 29:
                    if (mode != PrizeMode.FloorComplete)
                    {
                        result = -1;
                        break;
                    }
                    ret.image = new uber_Image(DataLoader.rune_dark_plus);
                    ret.function = delegate(Player p)
                    {
                        p.rune_levels[7]++;
                    };
                    ret.benefit_string = "+1 Dark Levels";
                    break;

                case 30:
                    if (mode != PrizeMode.FloorComplete)
                    {
                        result = -1;
                        break;
                    }
                    ret.image = new uber_Image(DataLoader.rune_light_plus);
                    ret.function = delegate(Player p)
                    {
                        p.rune_levels[8]++;
                    };
                    ret.benefit_string = "+1 Light Levels";
                    break;

                case 31:
                    if (mode != PrizeMode.FloorComplete)
                    {
                        result = -1;
                        break;
                    }
                    ret.image = new uber_Image(DataLoader.rune_entropy_plus);
                    ret.function = delegate(Player p)
                    {
                        p.rune_levels[9]++;
                    };
                    ret.benefit_string = "+1 Entropy Levels";
                    break;

                #endregion

                #region Tier 3

                case 32:
                    ret.image = new uber_Image(DataLoader.buff_icon_crit_damage_output_up);
                    ret.function = delegate(Player p)
                    {
                        p.base_crit_damage_output += 0.06f;
                    };
                    ret.benefit_string = "+6% crit damage";
                    break;

                case 33:
                    ret.image = new uber_Image(DataLoader.buff_icon_crit_damage_input_down);
                    ret.function = delegate(Player p)
                    {
                        p.base_crit_damage_input += -0.04f;
                    };
                    ret.benefit_string = "+4% crit defense";
                    break;

                case 34:
                    ret.image = new uber_Image(DataLoader.buff_icon_crit_chance_up);
                    ret.function = delegate(Player p)
                    {
                        p.base_crit_chance += 1f;
                    };
                    ret.benefit_string = "+1% crit chance";
                    break;
                #endregion

                // A number outside 0 to 34 is reported through Globals.ERROR instead of being
                // remapped.
                default:
                    //got a bad value of result
                    Globals.ERROR("Invalid LevelUpStruct index");
                    break;
            }
            // Blocked cases reach this line with result set to -1, which marks the struct as
            // unusable.
            ret.index = result;
            return ret;
        }

        /// <summary>
        /// Resolves the question mark: it applies one of the real options at random, so _choice
        /// ends up on that slot rather than 5, and the text shows the real bonus.
        /// </summary>
        void SelectRandomLevelUpOption()
        {
            if (_choice != -1)
                return;
            int random = Globals.RandomIntBetween(1, 4);
            // Above floor 3, when RandomInt(15) returns 0, the random pick also grants an extra
            // triple combiner with a particle burst, on top of the chosen bonus.
            if (Globals.current_level > 3)
            {
                int r = Globals.RandomInt(15);
                if (r == 0)
                {
                    RoomController.MyPlayer().tripleCombiners++;

                    // The burst is placed at 640, 282, the spot where CenterPicture moves the
                    // chosen icon.
                    TriggerPEMParticle(tripleParticle, new Vector2(640, 282));
                }
            }
            SelectOption(random);
        }

        /// <summary>
        /// Click handler for all five icons; it reads the slot from user_data, as set in
        /// CreateLevelUpOptions.
        /// </summary>
        void OptionClickedCallback(uber_Image image)
        {
            if (_choice != -1) //you already chose a level up
                return;
            if ((int)image.user_data == 5)
                SelectRandomLevelUpOption();
            else
                SelectOption((int)image.user_data);
        }

        /// <summary>
        /// Applies the bonus at the given slot to the local player once. The delegate runs before
        /// _choice is set, and the guard turns later calls into no-ops.
        /// </summary>
        void SelectOption(int index)
        {
            if (_choice != -1)
                return;
            options[index].function(RoomController.MyPlayer());
            _choice = index;
            // Needs _choice to be set first, because CenterPicture reads it.
            CenterPicture();
        }

        /// <summary>
        /// Moves the chosen icon from wherever its animation currently is to the panel center at
        /// 640, 282 over a duration of 30.
        /// </summary>
        void CenterPicture()
        {
            options[_choice].image.origin_opacity = 1f;
            // Fixes opacity at 1 and stops the fade, so a pick made during the fade-in does not
            // leave a half-transparent icon.
            options[_choice].image.opacity_mode = uber_Image.OpacityMode.none;
            options[_choice].image.add_position(options[_choice].image.current_x, options[_choice].image.current_y, 640, 282, 30);
            options[_choice].image.position_mode = uber_Image.PositionMode.exponential;
        }

        /// <summary>
        /// Clicks are only taken before a pick. The number keys call SelectOption at any time but
        /// are ignored after a pick because of its guard. Mode-specific input runs last, so it sees
        /// a pick made in this same call.
        /// </summary>
        public override void HandleInput(InputHelper input, GameTime gameTime)
        {
            // Once _choice is set, ih gets no more clicks, so the other icons no longer respond.
            if (_choice == -1)
                ih.HandleClicks(input);
            if (input.IsNewKeyPress(Keys.D1))
                SelectOption(1);
            if (input.IsNewKeyPress(Keys.D2))
                SelectOption(2);
            if (input.IsNewKeyPress(Keys.D3))
                SelectOption(3);
            if (input.IsNewKeyPress(Keys.D4))
                SelectOption(4);
            if (input.IsNewKeyPress(Keys.D5))
                SelectRandomLevelUpOption();

            // A floor popup waits for its menu after the pick.
            if (mode == PrizeMode.FloorComplete)
                HandleInputFloor(input, gameTime);

            // An event popup closes in this same call once a pick has been made.
            if (mode == PrizeMode.EventComplete)
                HandleInputEvent(input, gameTime);
        }

        public override void Draw(GameTime gameTime)
        {
            base.Draw(gameTime);


            if (mode == PrizeMode.EventComplete)
                DrawEvent(gameTime);

            if (mode == PrizeMode.FloorComplete)
                DrawFloor(gameTime);

            #region Draw Particles

            // Particles are drawn after the panel's batch has ended, so they appear above the
            // panel and icons, using the same resolution transform.
            for (int i = 0; i < pem.Count; i++)
            {
                Matrix matrix = Resolution.getTransformationMatrix();
                pem.Renderer.RenderEffect(pem[i], ref matrix);
            }

            #endregion


        }

        /// <summary>
        /// Saves the run with the player already on the next floor, then returns to the main menu
        /// with a status message.
        /// </summary>
        void SaveAndExit(object sender, EventArgs ea)
        {
            // Incremented before saving, so a resumed game starts on the floor after the finished
            // one.
            Globals.current_level++;
            RoomController.MyPlayer().statistics.state = PlayerStats.State.IncompleteResumable;
            RoomController.MyPlayer().statistics.WriteToFile();
            // Traits are removed before RunersFile.SaveGame and SaveFile run.
            RoomController.MyPlayer().UnapplyAllTraits();
            RunersFile.SaveGame();
            Globals.game_loadable = true;
            RunersFile.SaveFile();
            MainMenuScreen mainmenu = new MainMenuScreen(true);

            mainmenu.SetGlobalStatusText("Game Saved!");

            MediaPlayer.Stop();

            // Replaces the current screens with the background and the prepared main menu.
            LoadingScreen.Load(this.ScreenManager, false, new GameScreen[] { new BackgroundScreen(), mainmenu });
        }

        /// <summary>
        /// Advances to the next floor by loading a fresh PhysicsGameScreen behind a loading screen.
        /// </summary>
        void NextFloor(object sender, EventArgs ea)
        {
            Globals.current_level++;
            // Music only stops when entering floors 1, 4, 7, 10 and 11; for example, finishing
            // floor 3 makes current_level 4 and stops it, while other floors keep the current
            // track playing through loading.
            if (Globals.current_level == 1 ||
                Globals.current_level == 4 ||
                Globals.current_level == 7 ||
                Globals.current_level == 10 ||
                Globals.current_level == 11)
                MediaPlayer.Stop();
            LoadingScreen.Load(this.ScreenManager, true, "Loading Floor " + Globals.current_level + "...", new BackgroundScreen(), new PhysicsGameScreen());
        }

        #region Floor update/draw

        /// <summary>
        /// The menu gets input only after a bonus has been chosen, so Enter cannot skip the pick.
        /// </summary>
        void HandleInputFloor(InputHelper input, GameTime gameTime)
        {
            if (_choice != -1)
                menu.HandleInput(input);
        }

        /// <summary>
        /// Draws the floor popup: a dimmed backdrop, the panel, the title, then either the five
        /// options with labels and key numbers or the chosen icon with the menu.
        /// </summary>
        void DrawFloor(GameTime gameTime)
        {
            SpriteBatch batch = this.ScreenManager.SpriteBatch;
            SpriteFont font = this.ScreenManager.Fonts.DetailsFont;

            batch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, SamplerState.LinearClamp, DepthStencilState.Default, RasterizerState.CullNone, null, Resolution.getTransformationMatrix());

            #region Background

            // The backdrop darkens with TransitionAlpha, reaching one third opacity when fully
            // shown; DrawEvent has no backdrop.
            batch.Draw(DataLoader.UI_gradient, Resolution.GetVirtualRectangle(), Color.Black * (TransitionAlpha / 3));

            Rectangle r;

            r = new Rectangle(360, 150, 560, 400);

            batch.Draw(DataLoader.UI_panel_background, r, Color.White);
            uber_Misc.DrawRectangleTexture(this.ScreenManager.SpriteBatch, r, DataLoader.UI_panel_border);

            #endregion


            // Uses the floor number taken at construction, not Globals.current_level.
            uber_Misc.DrawText(batch, this.ScreenManager.Fonts.DefaultFont, "Floor " + floor + " Complete!", new Vector2(640, 180), Enums.HAlign.Center, Color.White, 1.0f);

            if (_choice == -1)
                uber_Misc.DrawText(batch, this.ScreenManager.Fonts.DefaultFont, "Select a bonus", new Vector2(640, 420), Enums.HAlign.Center, Color.White, 1.0f);
            else
            {
                // Placed at y 400, above the menu items at y 490.
                uber_Misc.DrawText(batch, this.ScreenManager.Fonts.DefaultFont, "Selected " + options[_choice].benefit_string, new Vector2(640, 400), Enums.HAlign.Center, Color.White, 1.0f);
                // The menu is only drawn after a pick, in line with HandleInputFloor.
                menu.Draw();
            }

            #region Draw level up options

            if (_choice == -1)
            {
                for (int i = 1; i < 6; i++)
                {
                    Rectangle r2 = new Rectangle(420 + ((i - 1) * 100), 250, 64, 64);
                    options[i].image.Draw(batch);

                    // The label sits under its icon at y 320 and the key number at y 340, both at
                    // the same x as the icon's resting point.
                    uber_Misc.DrawText(batch, this.ScreenManager.Fonts.DetailsFont, options[i].benefit_string, new Vector2(452 + 100 * (i - 1), 320), Enums.HAlign.Center, Color.White, 0.8f);
                    uber_Misc.DrawText(batch, this.ScreenManager.Fonts.DetailsFont, i.ToString(), new Vector2(452 + 100 * (i - 1), 340), Enums.HAlign.Center, Color.White, 2f);
                }
            }
            else
                options[_choice].image.Draw(batch);

            #endregion

            batch.End();
        }

        #endregion

        #region Event
        /// <summary>
        /// Once a bonus is chosen, unpauses the game and closes the popup with an off transition
        /// eight times longer than the half-length on transition.
        /// </summary>
        void HandleInputEvent(InputHelper input, GameTime gameTime)
        {
            if (_choice != -1)
            {
                TransitionOffTime = TimeSpan.FromSeconds(Globals.perf_transition_time * 4.0f);
                Globals.paused = Enums.PauseState.Unpaused;
                // Nothing is loaded after an event; closing returns to the screen underneath.
                ExitScreen();
            }
        }
        /// <summary>
        /// Same layout as DrawFloor without the dimmed backdrop and the menu, titled with the event
        /// name.
        /// </summary>
        void DrawEvent(GameTime gameTime)
        {
            SpriteBatch batch = this.ScreenManager.SpriteBatch;
            SpriteFont font = this.ScreenManager.Fonts.DetailsFont;

            batch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, SamplerState.LinearClamp, DepthStencilState.Default, RasterizerState.CullNone, null, Resolution.getTransformationMatrix());

            Rectangle r;

            r = new Rectangle(360, 150, 560, 400);
            batch.Draw(DataLoader.UI_panel_background, r, Color.White);
            uber_Misc.DrawRectangleTexture(this.ScreenManager.SpriteBatch, r, DataLoader.UI_panel_border);

            uber_Misc.DrawText(batch, this.ScreenManager.Fonts.DefaultFont, event_name + " Event Complete!", new Vector2(640, 180), Enums.HAlign.Center, Color.White, 1.0f);

            if (_choice == -1)
                uber_Misc.DrawText(batch, this.ScreenManager.Fonts.DefaultFont, "Select a bonus", new Vector2(640, 420), Enums.HAlign.Center, Color.White, 1.0f);
            else
            {
                // Placed at y 420, the same spot as the prompt, because no menu shares the panel.
                uber_Misc.DrawText(batch, this.ScreenManager.Fonts.DefaultFont, "Selected " + options[_choice].benefit_string, new Vector2(640, 420), Enums.HAlign.Center, Color.White, 1.0f);
            }

            #region Draw level up options

            if (_choice == -1)
            {
                for (int i = 1; i < 6; i++)
                {
                    Rectangle r2 = new Rectangle(420 + ((i - 1) * 100), 250, 64, 64);
                    options[i].image.Draw(batch);

                    uber_Misc.DrawText(batch, this.ScreenManager.Fonts.DetailsFont, options[i].benefit_string, new Vector2(452 + 100 * (i - 1), 320), Enums.HAlign.Center, Color.White, 0.8f);
                    uber_Misc.DrawText(batch, this.ScreenManager.Fonts.DetailsFont, i.ToString(), new Vector2(452 + 100 * (i - 1), 340), Enums.HAlign.Center, Color.White, 2f);
                }
            }
            else
                options[_choice].image.Draw(batch);

            #endregion

            batch.End();
        }
        #endregion
    }
}
