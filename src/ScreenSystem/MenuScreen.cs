using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FarseerPhysics.SamplesFramework;
using Runers.Utilities;
using UberLibrary;

namespace Runers.ScreenSystem
{
    /// <summary>
    /// A screen with a title and a vertical list of text entries. The mouse, the up/down keys and
    /// Enter pick an entry; cancel (Escape) calls MenuCancel. Derived screens change the layout
    /// through the border fields and UpdateMenuEntryLocations.
    /// </summary>
    public class MenuScreen : GameScreen
    {
        protected List<MenuEntry> _menuEntries = new List<MenuEntry>();
        protected int _selectedEntry = 0;
        protected string _menuTitle;

        /// <summary>
        /// Entries are laid out from _menuBorderTop down, less _menuOffset; those outside the top
        /// and bottom borders fade out over _menuBorderMargin pixels.
        /// </summary>
        protected float _menuBorderTop;
        protected float _menuBorderBottom;
        protected float _menuBorderMargin;
        protected float _menuOffset;

        /// <summary>
        /// Sound indices of the menu move and accept sounds, registered in LoadContent.
        /// </summary>
        protected int s_move = -1;
        protected int s_accept = -1;

        public MenuScreen(string menuTitle, bool isPopup)
        {
            _menuTitle = menuTitle;
            IsPopup = isPopup;
            HasCursor = true;
            TransitionOnTime = TimeSpan.FromSeconds(Globals.perf_transition_time);
            TransitionOffTime = TimeSpan.FromSeconds(Globals.perf_transition_time);
            _menuBorderTop = 150f;
            _menuBorderBottom = Resolution.VHeight - 100f;
            _menuBorderMargin = 30f;
        }

        public void AddMenuItem(string name, EntryType type, EventHandler selected)
        {
            MenuEntry entry = new MenuEntry(this, name, type, selected);
            _menuEntries.Add(entry);
            // Before LoadContent there is no font yet; LoadContent measures those entries.
            if (ScreenManager != null && ScreenManager.Fonts != null)
                entry.Initialize();
        }

        public override void LoadContent()
        {
            base.LoadContent();
            s_move = s_menu_move;
            s_accept = s_menu_accept;
            foreach (MenuEntry entry in _menuEntries)
                entry.Initialize();
        }

        /// <summary>
        /// The index of the entry under a point of the virtual screen, or -1.
        /// </summary>
        protected int GetMenuEntryAt(Vector2 position)
        {
            for (int i = 0; i < _menuEntries.Count; i++)
            {
                MenuEntry entry = _menuEntries[i];
                Rectangle bounds = new Rectangle((int)(entry.Position.X - entry.GetWidth() / 2f), (int)entry.Position.Y,
                    entry.GetWidth(), entry.GetHeight());
                if (bounds.Contains((int)position.X, (int)position.Y))
                    return i;
            }
            return -1;
        }

        public override void HandleInput(InputHelper input, GameTime gameTime)
        {
            base.HandleInput(input, gameTime);

            int hover = GetMenuEntryAt(input.Cursor);
            if (hover > -1 && _menuEntries[hover].IsSelectable() && input.IsCursorMoved)
            {
                if (hover != _selectedEntry)
                    PlaySEMSoundEffect(Vector2.Zero, s_move, 0.2f);
                _selectedEntry = hover;
            }
            else if (_menuEntries.Count > 0 && (input.IsUpPress() || input.IsUpArrowPress() || input.IsDownPress() || input.IsDownArrowPress()))
            {
                PlaySEMSoundEffect(Vector2.Zero, s_move, 0.2f);
                int step = (input.IsUpPress() || input.IsUpArrowPress()) ? -1 : 1;
                do
                {
                    _selectedEntry = (_selectedEntry + step + _menuEntries.Count) % _menuEntries.Count;
                }
                while (!_menuEntries[_selectedEntry].IsSelectable());
            }

            if (_selectedEntry >= 0 && _selectedEntry < _menuEntries.Count &&
                (input.IsMenuSelect() || (input.IsLeftClick() && hover == _selectedEntry)))
            {
                PlaySEMSoundEffect(Vector2.Zero, s_accept, 0.17f);
                if (_menuEntries[_selectedEntry].IsExitItem())
                    ScreenManager.Game.Exit();
                else
                    _menuEntries[_selectedEntry].OnSelectEntry();
            }
            else if (input.IsMenuCancel())
            {
                MenuCancel();
            }
        }

        /// <summary>
        /// What cancel does on this menu; leaving the screen unless a menu says otherwise.
        /// </summary>
        public virtual void MenuCancel()
        {
            ExitScreen();
        }

        /// <summary>
        /// Stacks the entries centred across the screen from the top border, sliding them in from
        /// the left while the screen comes on and out to the right while it goes off.
        /// </summary>
        protected virtual void UpdateMenuEntryLocations()
        {
            float transitionOffset = (float)Math.Pow(TransitionPosition, 2);
            Vector2 position = new Vector2(0f, _menuBorderTop - _menuOffset);
            for (int i = 0; i < _menuEntries.Count; i++)
            {
                position.X = Resolution.VWidth / 2f;
                if (ScreenState == ScreenState.TransitionOn)
                    position.X -= transitionOffset * 256;
                else
                    position.X += transitionOffset * 256;
                _menuEntries[i].Position = position;
                position.Y += _menuEntries[i].GetHeight();
            }
        }

        public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
        {
            base.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);
            for (int i = 0; i < _menuEntries.Count; i++)
                _menuEntries[i].Update(IsActive && i == _selectedEntry, gameTime);
        }

        /// <summary>
        /// Draws the title and the entries; derived screens draw their own parts after this.
        /// </summary>
        public override void Draw(GameTime gameTime)
        {
            UpdateMenuEntryLocations();

            SpriteBatch batch = ScreenManager.SpriteBatch;
            batch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, SamplerState.LinearClamp, DepthStencilState.Default,
                RasterizerState.CullNone, null, Resolution.getTransformationMatrix());

            float transitionOffset = (float)Math.Pow(TransitionPosition, 2);
            uber_Misc.DrawTextFast(batch, ScreenManager.Fonts.MenuSpriteFont, _menuTitle,
                new Vector2(Resolution.VWidth / 2f, 40f - transitionOffset * 100f), Enums.HAlign.Center,
                Color.White * TransitionAlpha, 1.2f, true);

            foreach (MenuEntry entry in _menuEntries)
                entry.Draw();

            batch.End();
        }
    }
}
