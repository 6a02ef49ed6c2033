/*
 * A menu screen that lists achievements by category. The selected menu entry's text is compared
 * with each achievement's category name. The matching achievements are drawn as panels in three
 * columns, and the list is rebuilt whenever the selection changes. Music is set to half the base
 * volume on entering and twice the base volume on leaving. A particle manager is updated each
 * frame and rendered before the panels.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using FarseerPhysics.Common;
using FarseerPhysics.Factories;
using FarseerPhysics.Dynamics;
using FarseerPhysics.SamplesFramework;
using Runers.Objects;
using Runers.Utilities;
using ProjectMercury;
using ProjectMercury.Renderers;
using UberLibrary;

namespace Runers.ScreenSystem
{
    class AchievementScreen : MenuScreen
    {
        /// <summary>
        /// Size and gap of one achievement panel, in pixels.
        /// </summary>
        const int _achievementLength = 350;
        const int _achievementHeight = 72;
        const int _achievementSpacer = 8;

        private int NumEntries;

        /// <summary>
        /// Sizes of one cell.
        /// </summary>
        public Rectangle _singleCellSize = new Rectangle (0, 0, 60, 60);
        public Rectangle _singleSpellCellSize = new Rectangle(0, 0, 30, 50);
        Texture2D _demo_border;
        bool[] filters = new bool[11];

        public List<Achievement> chosenAchievementsList;

        public AchievementScreen()
            : base("AchievementScreen", true)
        {
            // Entry texts must equal an achievement category's ToString output to list anything.
            AddMenuItem ("General", EntryType.Screen, null);
            AddMenuItem ("Runes", EntryType.Screen, null);
            AddMenuItem ("Spells", EntryType.Screen, null);
            AddMenuItem ("Story", EntryType.Screen, null);
            AddMenuItem ("Challenge", EntryType.Screen, null);
            AddMenuItem ("Back", EntryType.Screen, OnScreenCancel);

            chosenAchievementsList = new List<Achievement>();
            // Fills the list for the initially selected entry.
            ReloadChosenAchievements();
        }

        public override void LoadContent()
        {
            base.LoadContent();
            SpriteFont font = ScreenManager.Fonts.MenuSpriteFont;

            _demo_border = ScreenManager.Content.Load<Texture2D>("UI/demo_panel");

            // Counted after the constructor added the menu items.
            NumEntries = _menuEntries.Count;

            particle_renderer = new SpriteBatchRenderer
            {
                GraphicsDeviceService = ScreenManager.GraphicsDeviceManager
            };

            particle_renderer.LoadContent(this.ScreenManager.Content);

            pem_register = new List<string>();
            pem = new ParticleEffectManager (particle_renderer);

            // The margin is 0.8 of the font's "M" height. For example, with 6 entries and a margin
            // of 20, the bottom is 150 + 20 × 5 = 250.
            _menuBorderMargin = font.MeasureString("M").Y * 0.8f;
            _menuBorderTop = 150f;
            _menuBorderBottom = _menuBorderTop + _menuBorderMargin * (NumEntries - 1);
            _menuOffset = 0f;
        }
        /// <summary>
        /// Passes twice the base music volume, where EnterScreen passes half of it.
        /// </summary>
        public override void LeaveScreen ()
        {
            // Restore music volume
            Globals.VolumeUpdate(Globals.internal_base_music_volume * 2f);
        }
        public override void EnterScreen()
        {
            // Reduce volume immediately
            Globals.VolumeUpdate(Globals.internal_base_music_volume / 2f);
        }

        /// <summary>
        /// Needs a screen beneath this one in the manager's list, because index ScreenIndex - 1 is
        /// used directly.
        /// </summary>
        public override void MenuCancel()
        {
            // Immediately leave this screen and the screen beneath it
            ScreenManager.GetScreens()[ScreenIndex - 1].ExitScreen();
            ExitScreen();
        }
        /// <summary>
        /// The Back entry leaves only this screen, unlike MenuCancel.
        /// </summary>
        protected override void OnScreenCancel(object sender, EventArgs e)
        {
            ExitScreen();
        }

        public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
        {
            base.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);
            float dt = (float)gameTime.ElapsedGameTime.TotalSeconds;
            pem.Update(dt);
        }

        public override void Draw(GameTime gameTime)
        {
            base.Draw(gameTime);
            // Batch opened and closed around nothing, before the particle effects render.
            ScreenManager.SpriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, SamplerState.LinearClamp, DepthStencilState.Default, RasterizerState.CullNone, null, Resolution.getTransformationMatrix());

            ScreenManager.SpriteBatch.End();
            Matrix matrix;
            // Each particle effect renders with the resolution transform, so it appears under the
            // panels drawn afterwards.
            for (int i = 0; i < pem.Count; i++)
            {
                matrix = Resolution.getTransformationMatrix();
                pem.Renderer.RenderEffect(pem[i], ref matrix);
            }

            ScreenManager.SpriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, SamplerState.LinearClamp, DepthStencilState.Default, RasterizerState.CullNone, null, Resolution.getTransformationMatrix());


            // subcol is the column of the next panel, from 1 to 3. Panels sit at x 200, 558 and
            // 916. The fourth panel wraps back to x 200, one row lower at y 200.
            int subcol = 1;

            int x_offset = 200;
            int y_offset = 120;

            foreach (Achievement ach in chosenAchievementsList)
            {
                // Null entries are skipped without advancing the grid.
                if (ach != null)
                {
                    Color textColor;
                    if (ach.achieved) { 
                        textColor = Color.White;
                    } else {
                        textColor = Color.Gray;
                    }
                    // The border starts 10 pixels left of the icon and spans the full panel.
                    this.ScreenManager.SpriteBatch.Draw(_demo_border, new Rectangle(x_offset-10, y_offset, _achievementLength, _achievementHeight), Color.White);
                    // The icon is a square as tall as the panel.
                    this.ScreenManager.SpriteBatch.Draw(ach.icon, new Rectangle(x_offset, y_offset, _achievementHeight, _achievementHeight), ach.icon.Bounds, Color.White);
                    uber_Misc.DrawText(this.ScreenManager.SpriteBatch, this.ScreenManager.Fonts.DetailsFont, ach.name, new Vector2(x_offset+75, y_offset + 5), Enums.HAlign.Left, textColor);
                    uber_Misc.DrawText(this.ScreenManager.SpriteBatch, this.ScreenManager.Fonts.DetailsFont, ach.description, new Vector2(x_offset+75, y_offset+20), Enums.HAlign.Left, textColor);
                    uber_Misc.DrawText(this.ScreenManager.SpriteBatch, this.ScreenManager.Fonts.DetailsFont, ach.points.ToString(), new Vector2(x_offset + 320, y_offset+55), Enums.HAlign.Left, textColor);

                    subcol++;
                    if (subcol == 4) {
                        subcol = 1;
                        x_offset = 200;
                        y_offset += _achievementHeight + _achievementSpacer;
                    }
                    else {
                        x_offset += _achievementLength + _achievementSpacer;
                    }
                }
            }
            ScreenManager.SpriteBatch.End();
            base.PostDraw(gameTime);
        }

        public override void HandleInput(InputHelper input, GameTime gameTime)
        {
            int hoverOverEntry = GetMenuEntryAt(input.Cursor);

            // Hovering a selectable entry takes priority over the arrow keys. The list reloads
            // only when the hovered entry differs from the current selection.
            if ((hoverOverEntry > -1) && (_menuEntries[hoverOverEntry].IsSelectable()))
            {
                if (hoverOverEntry != _selectedEntry)
                {
                    PlaySEMSoundEffect(Vector2.Zero, s_move, 0.2f);
                    _selectedEntry = hoverOverEntry;
                    ReloadChosenAchievements();
                }
            }
            else if (input.IsUpPress())
            {
                PlaySEMSoundEffect(Vector2.Zero, s_move, 0.2f);
                // Moving up from the first entry wraps to the last, and moving down from the last
                // wraps to the first.
                _selectedEntry--;
                if (_selectedEntry < 0)
                    _selectedEntry = _menuEntries.Count - 1;
                ReloadChosenAchievements();
            }
            else if (input.IsDownPress())
            {
                PlaySEMSoundEffect(Vector2.Zero, s_move, 0.2f);
                _selectedEntry++;
                if (_selectedEntry >= _menuEntries.Count)
                    _selectedEntry = 0;
                ReloadChosenAchievements();
            }

            // Both keyboard select and mouse click act on _selectedEntry. A click only counts
            // while an entry is under the cursor.
            if (((input.IsMenuSelect() && (_selectedEntry != -1)) || (input.IsLeftClick() && (hoverOverEntry != -1))))
            {
                // An exit item closes the whole game, not only this screen.
                if (_menuEntries[_selectedEntry].IsExitItem())
                    this.ScreenManager.Game.Exit();
                else
                {
                    PlaySEMSoundEffect(Vector2.Zero, s_accept, 0.17f);
                    _menuEntries[_selectedEntry].OnSelectEntry();
                }
            }
            else if (input.IsMenuCancel())
            {
                // The cancel key exits only this screen, not the screen beneath as MenuCancel
                // does.
                PlaySEMSoundEffect(Vector2.Zero, s_accept, 0.17f);
                ExitScreen();
            }
        }
        /// <summary>
        /// Rebuilds the list from scratch, keeping the achievements whose category name exactly
        /// matches the selected entry's text. _selectedEntry must be a valid index. An entry such
        /// as "Back" yields an empty list unless a category carries that name.
        /// </summary>
        protected void ReloadChosenAchievements()
        {
            chosenAchievementsList.Clear();
            foreach (Achievement ach in AchievementLibrary.achievements)
            {
                if (ach != null)
                {
                    if (ach.category.ToString() == _menuEntries[_selectedEntry].Text)
                    {
                        chosenAchievementsList.Add(ach);
                    }
                }
            }
        }
        /// <summary>
        /// Lays the entries out top-down from the border top, each placed one entry height below
        /// the previous one.
        /// </summary>
        protected override void UpdateMenuEntryLocations() {

            // Make the menu slide into place during transitions, using a
            // power curve to make things look more interesting (this makes
            // the movement slow down as it nears the end).
            float transitionOffset = (float)Math.Pow(TransitionPosition, 2);

            // start at the top of the menu border; each X value is generated per entry
            Vector2 position = Vector2.Zero;
            position.Y = _menuBorderTop - _menuOffset;

            // update each menu entry's location in turn
            for (int i = 0; i < _menuEntries.Count; i++)
            {

                // During a transition, X moves by TransitionPosition squared × 256. For example,
                // 0.5 gives 64, so X is 36 while transitioning on.
                position.X = 100;

                // slide in to X = 100 during transition
                if (ScreenState == ScreenState.TransitionOn)
                    position.X -= transitionOffset * 256;
                else
                    position.X += transitionOffset * 256;

                // Vector2 is a struct, so each entry gets its own copy of position. Entries beyond
                // the border top or bottom fade linearly over one margin. For example, 10 pixels
                // past the border with a margin of 20 gives alpha 0.5.
                _menuEntries[i].Position = position;

                // fade screen off as we head up or down
                if (position.Y < _menuBorderTop)
                    _menuEntries[i].Alpha = 1f - (float)Math.Min(_menuBorderTop - position.Y, _menuBorderMargin) / _menuBorderMargin;
                else if (position.Y > _menuBorderBottom)
                    _menuEntries[i].Alpha = 1f - (float)Math.Min(position.Y - _menuBorderBottom, _menuBorderMargin) / _menuBorderMargin;
                else
                    _menuEntries[i].Alpha = 1f;

                // increment the Y offset by the height of the menu entry
                position.Y += (int)_menuEntries[i].GetHeight();
            }
        }
    }
}
