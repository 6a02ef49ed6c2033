/*
 * A modal pop-up screen that shows a message and an optional submessage centred on the virtual
 * screen, with Yes/No, Ok or no buttons. The constructor stores the options and can put the game
 * into system pause. LoadContent measures the text, sizes a bordered panel around it and builds
 * the buttons; their handlers raise OnAccept or OnCancel and then close the screen. HandleInput
 * maps menu cancel to cancel for Yes/No and to accept otherwise. Draw paints the optional dimmed
 * backdrop, then the panel, buttons and text in one sprite batch.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FarseerPhysics.SamplesFramework;
using UberLibrary;
using Runers.Utilities;

namespace Runers.ScreenSystem
{
    public class PopUpDialogScreen : GameScreen
    {
        #region Fields and Properties

        /// <summary>
        /// NoButton adds no menu items, so it can only be closed through the menu cancel input,
        /// which accepts.
        /// </summary>
        public enum PopupDialogType
        {
            NoButton = 0,
            Ok = 1,
            YesNo = 2
        }

        /// <summary>
        /// The maximum text width, used by both FitTextInABox and DrawTextInABox so measured and
        /// drawn text wrap alike.
        /// </summary>
        const int dialog_width = 500;

        Rectangle _backgroundRectangle;

        string _message;
        string _submessage;

        // Events
        public EventHandler OnAccept;
        public EventHandler OnCancel;

        //Text position
        Vector2 _textPosition;

        uber_Menu menu;
        uber_MenuItem button_yes_ok;
        uber_MenuItem button_no_cancel;

        PopupDialogType type;

        bool _fade_background;

        #endregion

        #region Initialization

        private SpriteFont font;
        private bool system_pause;

        /// <summary>
        /// Constructor.
        /// </summary>
        public PopUpDialogScreen(PopupDialogType screen_type, bool system_pause, bool fade_background, string message, string submessage = "")
        {
            _message = message;
            _submessage = submessage;
            _fade_background = fade_background;

            IsPopup = true;

            this.HasCursor = true;

            type = screen_type;

            this.system_pause = system_pause;

            // Pausing happens in the constructor, as soon as the screen is created, not when it is
            // shown.
            if (system_pause)
            {
                Globals.paused = Enums.PauseState.System;
            }

            // Each transition takes half of the global transition time.
            TransitionOnTime = TimeSpan.FromSeconds(Globals.perf_transition_time / 2);
            TransitionOffTime = TimeSpan.FromSeconds(Globals.perf_transition_time / 2);
        }


        /// <summary>
        /// Load graphics content for the screen.
        /// </summary>
        public override void LoadContent()
        {
            base.LoadContent();

            font = this.ScreenManager.Fonts.DetailsFont;

            const int border = 20;
            const int spacer = 50;
            
            int text_height = 0;
            int text_width = 0;

            // Fills text_height and text_width by reference with the wrapped size of both strings
            // at dialog_width.
            uber_Misc.FitTextInABox(font, dialog_width,
                ref text_height, ref text_width,
                _message, _submessage);

            menu = new uber_Menu(this, ScreenManager.Fonts.MenuSpriteFont, DataLoader.UI_menu_highlight);
            menu.default_fade_time = 0.2f;

            switch (type)
            {
                case PopupDialogType.YesNo:
                    // The panel is the text plus a 20 border on each side and 50 extra height for
                    // buttons, with the text moved up by half the spacer. For example, on a
                    // 1280×720 virtual screen with 400×100 text: x = 640 − 200 − 20 = 420, y = 310
                    // − 25 − 20 = 265, and the size is 440×190. The buttons then sit at y = 455 −
                    // 50 = 405.
                    _backgroundRectangle = new Rectangle(
                        (int)(Resolution.VWidth /2 - text_width / 2f - border), (int)(Resolution.VHeight/2 - text_height / 2f) -spacer/2-border,
                        text_width + border * 2, text_height + spacer + border * 2);

                    // In that example the text top sits at 360 − 50 − 25 = 285, which is 20 below
                    // the panel top.
                    _textPosition = new Vector2(Resolution.VWidth/2, Resolution.VHeight/2 - text_height/2f - spacer/2);

                    const int button_len_menu = 50;

                    //Yes
                    button_yes_ok = new uber_MenuItem(Resolution.VWidth / 2 - button_len_menu - 40,
                        _backgroundRectangle.Y + _backgroundRectangle.Height - 50, button_len_menu, 40, AcceptEvent);
                    button_yes_ok.texts.Add(new uber_MenuItem.uber_menuItemText("Yes", Color.White, Vector2.Zero,
                        Enums.HAlign.Center, 0.7f, true));
                    this.menu.AddItem(button_yes_ok);

                    //No
                    button_no_cancel = new uber_MenuItem(Resolution.VWidth / 2 + 40,
                        _backgroundRectangle.Y + _backgroundRectangle.Height - 50,
                        button_len_menu, 40, CancelEvent);
                    button_no_cancel.texts.Add(new uber_MenuItem.uber_menuItemText("No", Color.White, Vector2.Zero,
                        Enums.HAlign.Center, 0.7f, true));
                    this.menu.AddItem(button_no_cancel);

                    // In the example, Yes sits at x = 640 − 50 − 40 = 550 and No at 680. The nav
                    // links let left and right input move between them, and Yes starts selected.
                    button_yes_ok.item_nav_right = button_no_cancel;
                    button_no_cancel.item_nav_left = button_yes_ok;
                    menu.SelectItem(button_yes_ok);
                    break;

                case PopupDialogType.Ok:
                    _backgroundRectangle = new Rectangle(
                        (int)(Resolution.VWidth / 2 - text_width / 2f - border), (int)(Resolution.VHeight / 2 - text_height / 2f) - spacer/2 - border,
                        text_width + border * 2, text_height + spacer + border * 2);

                    _textPosition = new Vector2(Resolution.VWidth / 2, Resolution.VHeight / 2 - text_height / 2f- spacer/2);

                    //Ok
                    button_yes_ok = new uber_MenuItem(Resolution.VWidth / 2 - button_len_menu/2,
                        _backgroundRectangle.Y + _backgroundRectangle.Height - 50,
                        button_len_menu, 40, AcceptEvent);
                    button_yes_ok.texts.Add(new uber_MenuItem.uber_menuItemText("Ok", Color.White, Vector2.Zero,
                        Enums.HAlign.Center, 0.7f, true));
                    this.menu.AddItem(button_yes_ok);
                    // The single Ok button is centred at VWidth / 2 − 25 and preselected.
                    menu.SelectItem(button_yes_ok);
                    break;
                default:
                    // Without buttons no spacer is reserved, so the panel just wraps the text with
                    // the border and the text is centred vertically.
                    _backgroundRectangle = new Rectangle(
                        (int)(Resolution.VWidth / 2 - text_width / 2f - border), (int)(Resolution.VHeight / 2 - text_height / 2f) - border,
                        text_width + border * 2, text_height + border * 2);

                    _textPosition = new Vector2(Resolution.VWidth / 2, Resolution.VHeight / 2 - text_height / 2f);
                    break;
            }
        }

        #endregion

        #region Handle Input

        private void AcceptEvent(object sender, EventArgs ea)
        {
            // Listeners run before ExitScreen, while the dialog is still active.
            if (OnAccept != null)
                OnAccept(this, new EventArgs());

            ExitScreen();
        }

        private void CancelEvent(object sender, EventArgs ea)
        {
            if (OnCancel != null)
                OnCancel(this, new EventArgs());

            ExitScreen();
        }

        /// <summary>
        /// Responds to user input, in this case polling in case one of the 
        /// buttons has been pressed. 
        /// </summary>
        public override void HandleInput(InputHelper input, GameTime gameTime)
        {
            // Menu cancel declines a Yes/No dialog but accepts an Ok or button-less one, so the
            // button-less type is closed only this way.
            if (input.IsMenuCancel())
            {
                switch (this.type)
                {
                    case PopupDialogType.YesNo:
                        CancelEvent(this, new EventArgs());
                        break;
                    case PopupDialogType.Ok:
                        AcceptEvent(this, new EventArgs());
                        break;
                    case PopupDialogType.NoButton:
                        AcceptEvent(this, new EventArgs());
                        break;
                }
            }
            // The menu still handles input in the same frame, even after a cancel has begun
            // exiting the screen.
            menu.HandleInput(input);
        }

        #endregion

        #region Update and Draw

        /// <summary>
        /// Gradually fade in/out as the screen is transitioning
        /// </summary>
        public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
        {
            base.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);

            menu.Update(gameTime);
        }

        /// <summary>
        /// Draws the popup dialog screen.
        /// </summary>
        public override void Draw(GameTime gameTime)
        {
            SpriteBatch spriteBatch = ScreenManager.SpriteBatch;

            // The resolution matrix lets every position here be given in virtual coordinates.
            spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, SamplerState.LinearClamp,
                DepthStencilState.Default, RasterizerState.CullNone, null, Resolution.getTransformationMatrix());

            if (_fade_background)
            {
                // Halving TransitionAlpha caps the backdrop at half-opacity black, which fades in
                // and out with the transition.
                spriteBatch.Draw(DataLoader.UI_gradient, Resolution.GetVirtualRectangle(), Color.Black * (TransitionAlpha / 2));
            }

            //Background Rectangle
            spriteBatch.Draw(DataLoader.UI_panel_background, _backgroundRectangle, Color.White);
            uber_Misc.DrawRectangleTexture(ScreenManager.SpriteBatch, _backgroundRectangle, DataLoader.UI_panel_border);

            menu.Draw();
            // The text is drawn after the menu, so it lies over the panel and buttons.
            uber_Misc.DrawTextInABox(font, dialog_width, _textPosition,
                ScreenManager, Color.White, Enums.HAlign.Center,
                _message, _submessage);
            spriteBatch.End();
        }

        #endregion
    }
}
