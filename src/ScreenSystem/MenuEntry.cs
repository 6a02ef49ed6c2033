using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FarseerPhysics.SamplesFramework;
using Runers.Utilities;
using UberLibrary;

namespace Runers.ScreenSystem
{
    /// <summary>
    /// One line of a MenuScreen: its text, where the menu placed it, how faded it is, and the
    /// handler run when it is chosen.
    /// </summary>
    public class MenuEntry
    {
        private MenuScreen _menu;
        private EntryType _type;
        private EventHandler _selected;

        /// <summary>
        /// Goes from 0 to 1 while the entry is the selected one and back when it is not.
        /// </summary>
        private float _selectionFade;
        private Vector2 _size;

        public string Text { get; set; }
        public Vector2 Position { get; set; }
        public float Alpha { get; set; }

        public MenuEntry(MenuScreen menu, string text, EntryType type, EventHandler selected)
        {
            _menu = menu;
            Text = text;
            _type = type;
            _selected = selected;
            Alpha = 1f;
        }

        /// <summary>
        /// Measures the text. The menu's font exists only once the screen has its content, so
        /// entries added after LoadContent call this themselves.
        /// </summary>
        public void Initialize()
        {
            _size = _menu.ScreenManager.Fonts.MenuSpriteFont.MeasureString(Text);
        }

        public bool IsExitItem()
        {
            return _type == EntryType.ExitItem;
        }

        public bool IsSelectable()
        {
            return _type != EntryType.Separator;
        }

        public void OnSelectEntry()
        {
            if (_selected != null)
                _selected(this, EventArgs.Empty);
        }

        public int GetHeight()
        {
            return _menu.ScreenManager.Fonts.MenuSpriteFont.LineSpacing;
        }

        public int GetWidth()
        {
            return (int)_size.X;
        }

        public void Update(bool isSelected, GameTime gameTime)
        {
            float step = (float)gameTime.ElapsedGameTime.TotalSeconds * 4f;
            _selectionFade = MathHelper.Clamp(_selectionFade + (isSelected ? step : -step), 0f, 1f);
        }

        /// <summary>
        /// Draws the text centred on Position; the selected entry turns gold and grows a little.
        /// Call inside a SpriteBatch.Begin.
        /// </summary>
        public void Draw()
        {
            if (_type == EntryType.Separator)
                return;
            Color color = Color.Lerp(Color.White, Color.Gold, _selectionFade) * (Alpha * _menu.TransitionAlpha);
            uber_Misc.DrawTextFast(_menu.ScreenManager.SpriteBatch, _menu.ScreenManager.Fonts.MenuSpriteFont, Text, Position,
                Enums.HAlign.Center, color, 1f + _selectionFade * 0.1f, false);
        }
    }
}
