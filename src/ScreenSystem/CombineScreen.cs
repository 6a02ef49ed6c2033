using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input; // for Keys
using Microsoft.Xna.Framework.Audio;
using Runers.Utilities;
using FarseerPhysics.SamplesFramework;

namespace Runers.ScreenSystem
{
    internal class CombineScreen : MenuScreen
    {
        int NumEntries;
        /// <summary>
        /// Constructor fills in the menu contents.
        /// </summary>
        public CombineScreen()
            : base("Combine Runes", false)
        {
        }

        /// <summary>
        /// Loads graphics content for this screen and lays out the menu borders.
        /// </summary>
        public override void LoadContent()
        {
            base.LoadContent();

            // we accquire the viewport and spritefont from the ScreenManager here
            Viewport viewport = ScreenManager.GraphicsDevice.Viewport;

            SpriteFont fo= ScreenManager.Fonts.MenuSpriteFont;
            // The count is read after base.LoadContent() and drives the border layout below.
            // Entries added later are not counted.
            NumEntries = _menuEntries.Count;
            // The margin is 0.8 of the height of "M" in the menu font. It sets how far the borders
            // reach and how far an entry fades beyond them.
            this._menuBorderMargin = fo.MeasureString("M").Y * 0.8f;
            // The borders are centred on the virtual height and are margin * (NumEntries - 1)
            // apart. For example, with VHeight 720, margin 20 and 4 entries, top = 330 and bottom
            // = 390.
            this._menuBorderTop = (Resolution.VHeight - this._menuBorderMargin * (float)(this.NumEntries - 1)) / 2f;
            this._menuBorderBottom = (Resolution.VHeight + this._menuBorderMargin * (float)(this.NumEntries - 1)) / 2f;
            this._menuOffset = 0f;
        }

        /// <summary>
        /// base.HandleInput is not called, so Escape is the only input this screen acts on.
        /// </summary>
        public override void HandleInput(InputHelper input, GameTime gameTime)
        {
            // Go back to the main menu   
            if (input.IsNewKeyPress(Keys.Escape))
            {
                ExitScreen();
              
            }
        }

        public override void LeaveScreen()
        {
        }

        public override void EnterScreen()
        {
       
        }

        /// <summary>
        /// When the user cancels the menu, leave this screen
        /// </summary>
        public override void MenuCancel()
        {
            ExitScreen();
        }

        /// <summary>
        /// Tweaks the locations of the menu items so they slide into place.
        /// </summary>
        protected override void UpdateMenuEntryLocations()
        {
            // Make the menu slide into place during transitions, using a
            // power curve to make things look more interesting (this makes
            // the movement slow down as it nears the end).
            float transitionOffset = (float)Math.Pow(TransitionPosition, 2);

            // start at the top border, minus the scroll offset. The menu entries are centered

            Vector2 position = Vector2.Zero;
            // _menuOffset is reset to 0 in LoadContent, so entries start exactly at the top
            // border.
            position.Y = _menuBorderTop - _menuOffset;

            // update each menu entry's location in turn
            for (int i = 0; i < _menuEntries.Count; i++)
            {
                MenuEntry menuEntry = _menuEntries[i];

                position.X = Resolution.VWidth / 2f;

                // The offset is the squared TransitionPosition times 256. At 0.5 an entry sits 64
                // pixels left while coming on and 64 pixels right otherwise.
                if (ScreenState == ScreenState.TransitionOn)
                    position.X -= transitionOffset * 256;
                else
                    position.X += transitionOffset * 256;

                menuEntry.Position = position;

                // Alpha falls linearly over one margin outside either border. Half a margin out
                // gives 0.5, and a full margin or more gives 0.
                if (position.Y < _menuBorderTop)
                    menuEntry.Alpha = 1 - (float)Math.Min(_menuBorderTop - position.Y, _menuBorderMargin) / _menuBorderMargin;
                else if (position.Y > _menuBorderBottom)
                    menuEntry.Alpha = 1 - (float)Math.Min(position.Y - _menuBorderBottom, _menuBorderMargin) / _menuBorderMargin;
                else
                    menuEntry.Alpha = 1;

                // Entries are stacked by their own height, not by the border margin.
                position.Y += menuEntry.GetHeight();
            }

            
        }
    }
}
