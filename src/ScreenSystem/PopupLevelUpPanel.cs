/*
 * A modal popup shown on level-up. Creating it pauses the game. LoadContent sets up particles,
 * plays a sound, picks four random traits of different types and builds a menu with one icon for
 * each. Highlighting an item stores its trait, and DrawEvent shows that trait's title, level,
 * next-level effect and lore. Picking an item runs that option's function on the local player,
 * raising a trait the player has or adding a new one at level 1, then unpauses and closes the
 * popup. GetLevelUpStruct calls methods on RoomController.MyPlayer() without a null check, so a
 * player must exist first.
 */
using System;
using System.Collections.Generic;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using ProjectMercury;
using ProjectMercury.Emitters;
using ProjectMercury.Renderers;
using ProjectMercury.Modifiers;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Dynamics.Joints;
using FarseerPhysics.Factories;
using FarseerPhysics.Collision;
using FarseerPhysics.Collision.Shapes;
using FarseerPhysics;
using FarseerPhysics.SamplesFramework;
using UberLibrary;
using Runers.Objects;
using Runers.Utilities;
using static Runers.Utilities.Enums;


namespace Runers.ScreenSystem
{
    public class PopupLevelUpPanel : GameScreen
    {
        /// <summary>
        /// index is the option's position in options, and SelectOption uses it.
        /// </summary>
        public struct LevelUpStruct
        {
            public Trait trait;
            public LevelUpFunction function;
            public int index;
        }

        /// <summary>
        /// Nothing shown assigns this, so it stays -1 and HandleInput always passes clicks to ih.
        /// </summary>
        int _choice = -1;

        /// <summary>
        /// Sets both how many options are generated and how many menu items read options by index.
        /// </summary>
        const int MAX_TRAITS_PER_LEVEL = 4;
        
        uber_ImageHandler ih = new uber_ImageHandler();
        PhysicsGameScreen screen_source;
        Trait last_selected_trait;

        uber_Menu menu;
        List<LevelUpStruct> options = new List<LevelUpStruct>();

        public delegate void LevelUpFunction(Player p);


        public PopupLevelUpPanel(PhysicsGameScreen source)
        {
            this.IsPopup = true;
            this.HasCursor = true;
            screen_source = source;
            // Only SelectOption sets the pause state back to Unpaused.
            Globals.paused = PauseState.System;

            // With perf_transition_time 1.0, transition on takes 0.5 s, and transition off takes
            // min(0.2, 0.5) = 0.2 s.
            TransitionOnTime = TimeSpan.FromSeconds(Globals.perf_transition_time / 2);
            TransitionOffTime = TimeSpan.FromSeconds(Math.Min(0.2f, Globals.perf_transition_time / 2));
        }

        public override void LoadContent()
        {
            base.LoadContent();
            // The renderer is loaded before the particle manager is initialized; Update and Draw
            // use both.
            this.particle_renderer = new SpriteBatchRenderer { GraphicsDeviceService = this.ScreenManager.GraphicsDeviceManager };
            particle_renderer.LoadContent(this.ScreenManager.Content);
            InitializePEM();


            PlaySEMSoundEffect(Vector2.Zero, RegisterSEMSoundEffect("sfx/menu/prize_awarded"), 0.4f);

            #region GenerateLevelUpOptions
            // Generate Level up stuff
            CreateLevelUpOptions();
            #endregion

            #region MENU
            // Runs after CreateLevelUpOptions, which fills options with MAX_TRAITS_PER_LEVEL
            // entries for the loop below to read.
            menu = new uber_Menu(this, this.ScreenManager.Fonts.GenericFont, DataLoader.UI_menu_highlight);
            menu.default_fade_time = 0.2f;
            for (int i = 0; i < MAX_TRAITS_PER_LEVEL; i++)
            {
                // The 80×80 items sit in a row at y 230, starting at x 440, 540, 640 and 740.
                uber_MenuItem item = new uber_MenuItem(440 + (i * 100), 230, 80, 80, TraitPicked);
                item.textures.Add(new uber_MenuItem.uber_menuItemTexture(options[i].trait.runers_trait.icon, Vector2.Zero, 1.0f));
                // The level number shows only for traits whose level is above 0.
                if (options[i].trait.level > 0)
                { item.texts.Add(new uber_MenuItem.uber_menuItemText(options[i].trait.level.ToString(), Color.Lime, new Vector2(24, 24), HAlign.Right, 1, true)); }
                // The struct is boxed into user_data, and the handlers unbox it with "as
                // LevelUpStruct?".
                item.user_data = options[i];
                item.event_highlighted += HighlightTrait;

                menu.AddItem(item);
            }
            menu.SelectFirstItem();
            #endregion
        }

        public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
        {
            base.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);
            menu.Update(gameTime);
            ih.Update(gameTime);

            float time = (float)gameTime.ElapsedGameTime.TotalSeconds;
            this.pem.Update(time, false);
        }

        void HighlightTrait(object sender, EventArgs ea)
        {
            // .Value throws if user_data does not hold a LevelUpStruct.
            last_selected_trait = ((sender as uber_MenuItem).user_data as LevelUpStruct?).Value.trait;
        }


        void CreateLevelUpOptions()
        {
            // used holds the trait types already chosen. A duplicate makes i-- retry the same
            // slot.
            List<int> used = new List<int>();
            options.Clear();
            for (int i = 0; i < MAX_TRAITS_PER_LEVEL; i++)
            {
                LevelUpStruct lvl_opt = GetRandomLevelUpStruct();

                if (used.Contains((int)lvl_opt.trait.type)) { i--; continue; }
                else { used.Add((int)lvl_opt.trait.type); }
                options.Add(lvl_opt);
            }
        }

        /// <summary>
        /// Returns a level up option for a random trait that is enabled.
        /// </summary>
        /// <returns>A level up option with a valid index.</returns>
        public LevelUpStruct GetRandomLevelUpStruct()
        {
            LevelUpStruct lus;
            do
            {
                int random_trait = Globals.RandomInt(Enum.GetNames(typeof(MasterTraitList)).Length);
                lus = GetLevelUpStruct(random_trait);
            }
            while (lus.index < 0);

            return lus;
        }

        public LevelUpStruct GetLevelUpStruct(int result)
        {
            LevelUpStruct lus = new LevelUpStruct();
            // -1 marks an unusable index, for a missing or not demo_enabled trait, and makes
            // GetRandomLevelUpStruct try again.
            lus.index = -1;

            if (TraitLibrary.traits[result] != null)
            {
                if (!TraitLibrary.traits[result].demo_enabled) { return lus; }

                // A trait the player already has is reused, so its current level is shown.
                // Otherwise a new instance is made to preview and possibly add.
                if (RoomController.MyPlayer().FindTrait((MasterTraitList)result) != null)
                { lus.trait = RoomController.MyPlayer().FindTrait((MasterTraitList)result); }
                else
                { lus.trait = TraitLibrary.traits[result].func_create_instance(RoomController.MyPlayer()); }

                // The trait is looked up again by type when the option is picked. If the player
                // has it, its level goes up; if not, the preview instance is added at level 1.
                lus.function += p =>
                {
                    Trait tmp = p.FindTrait(lus.trait.type);

                    if (tmp != null)
                    { tmp.IncementLevel(); }
                    else
                    {
                        tmp = lus.trait;
                        p.traits.Add(tmp);
                        tmp.SetLevel(1);
                    }
                };

                // Equals the position this option takes in options, since only accepted options
                // are added. The first accepted option gets 0, the next 1, and so on.
                lus.index = options.Count;
            }

            return lus;
        }


        void TraitPicked(object sender, EventArgs ea)
        {
            // The stored index leads back into options.
            LevelUpStruct lvl_opt = ((sender as uber_MenuItem).user_data as LevelUpStruct?).Value;
            SelectOption(lvl_opt.index);
        }

        void SelectOption(int index)
        {
            // The option is applied to the local player before the game unpauses and the screen
            // exits.
            options[index].function(RoomController.MyPlayer());

            Globals.paused = PauseState.Unpaused;
            ExitScreen();
        }

        public override void HandleInput(InputHelper input, GameTime gameTime)
        {
            if (_choice == -1) { ih.HandleClicks(input); }
            menu.HandleInput(input);
        }

        public override void Draw(GameTime gameTime)
        {
            base.Draw(gameTime);
            DrawEvent(gameTime);
            // Each effect is rendered with the resolution transform, fetched again for each
            // effect.
            for (int i = 0; i < pem.Count; ++i)
            {
                Matrix trans = Resolution.getTransformationMatrix();
                pem.Renderer.RenderEffect(pem[i], ref trans);
            }
        }

        void HandleInputEvent(InputHelper input, GameTime gameTime)
        {
        }

        void DrawEvent(GameTime gameTime)
        {
            SpriteBatch sb = this.ScreenManager.SpriteBatch;
            SpriteFont font = this.ScreenManager.Fonts.DetailsFont;

            // Everything below is drawn in virtual coordinates through the resolution transform.
            sb.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, SamplerState.LinearClamp, DepthStencilState.Default, RasterizerState.CullNone, null, Resolution.getTransformationMatrix());

            // The 560×400 panel at x 360 is centered on x 640, the same x the titles use.
            Rectangle r = new Rectangle(360, 150, 560, 400);
            sb.Draw(DataLoader.UI_panel_background, r, Color.White);
            uber_Misc.DrawRectangleTexture(this.ScreenManager.SpriteBatch, r, DataLoader.UI_panel_border);

            uber_Misc.DrawText(sb, this.ScreenManager.Fonts.MenuSpriteFont, "Level Up!", new Vector2(640, 150), HAlign.Center, Color.White, 1f, 0f);
            uber_Misc.DrawText(sb, this.ScreenManager.Fonts.MenuSpriteFont, "Select a trait", new Vector2(640, 190), HAlign.Center, Color.White, 0.8f, 0f);

            if (last_selected_trait != null)
            {
                // The layout runs down from y 310: the title, then 20 px more if a level line is
                // drawn, then 40 px, then the next-level box, which takes 20 px per wrapped line
                // plus 20.
                int pos_y = 310;
                int num_lines = 0;
                uber_Misc.DrawText(this.ScreenManager.SpriteBatch, this.ScreenManager.Fonts.DetailsFont, uber_Misc.ColorText(Color.Gold, last_selected_trait.runers_trait.title), new Vector2(Resolution.GetVirtualCenter().X, pos_y), HAlign.Center, Color.White, 1, 0f);
                if (last_selected_trait.level > 0)
                {
                    pos_y += 20;
                    uber_Misc.DrawText(this.ScreenManager.SpriteBatch, this.ScreenManager.Fonts.DetailsFont, uber_Misc.ColorText(Color.LimeGreen, "Level " + last_selected_trait.level), new Vector2(Resolution.GetVirtualCenter().X, pos_y), HAlign.Center, Color.White, 1, 0f);
                }
                pos_y += 40;
                // Measures how many lines the next-level text wraps to at 480 px and stores the
                // count in num_lines, which sets the height of that box.
                Globals.StringMultilinePixels("Next Level:" + Environment.NewLine + last_selected_trait.GetEffectString(last_selected_trait.level + 1), 480, this.ScreenManager.Fonts.DetailsFont, ref num_lines);
                uber_Misc.DrawTextInABox(this.ScreenManager.Fonts.DetailsFont, 480, new Vector2(Resolution.GetVirtualCenter().X, pos_y), this.ScreenManager, Color.White, HAlign.Center, 
                    new string[] { uber_Misc.ColorText(Color.Gold, "Next Level"), last_selected_trait.GetEffectString(last_selected_trait.level + 1) });
                pos_y += 20 * num_lines + 20;
                // The lore box is last, so its line count is measured but not used for any later
                // layout.
                Globals.StringMultilinePixels(last_selected_trait.runers_trait.lore, 480, this.ScreenManager.Fonts.DetailsFont, ref num_lines);
                uber_Misc.DrawTextInABox(this.ScreenManager.Fonts.DetailsFont, 480, new Vector2(Resolution.GetVirtualCenter().X, pos_y), this.ScreenManager, Color.White, HAlign.Center, 
                    new string[] { last_selected_trait.runers_trait.lore });
            }

            // The menu is drawn in the same batch, before End.
            menu.Draw();
            sb.End();
        }
    }
}
