/*
 * Shows a popup with a story message on parchment, a master rune icon and one OK button, choosing
 * the floor 10 text when Globals.current_level is 10 and the floor 11 text otherwise. LoadContent
 * measures the message to size and centre the parchment and places the button near its bottom, and
 * Draw reuses those stored positions. Both the button and the menu cancel input go through
 * AcceptEvent, which raises OnAccept if set and then closes the screen.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Runers.Framework;
using FarseerPhysics.SamplesFramework;
using Runers.Utilities;
using UberLibrary;
using static Runers.Utilities.Enums;


namespace Runers.ScreenSystem {
	public class PopUpGameWinScreen : GameScreen {
		const int dialog_width = 800;

		Texture2D parchment;

		Rectangle _backgroundRectangle;


		string _message;

		/// <summary>
		/// Optional callbacks set by the caller; each is raised before ExitScreen.
		/// </summary>
		public EventHandler OnAccept;
		public EventHandler OnCancel;

		Vector2 _textPosition;

		uber_Menu menu;
		uber_MenuItem button_yes_ok;

		SpriteFont font;



		/// <summary>
		/// Read only in the constructor, where it decides whether the system pause flag is set.
		/// </summary>
		bool system_pause = false;


		public PopUpGameWinScreen() {
			if (Globals.current_level == 10) {
				_message = GameText.StoryFloor10Complete;
			} else {
				_message = GameText.StoryFloor11Complete;
			}

			IsPopup = true;
			HasCursor = true;

			if (system_pause) {
				Globals.paused |= PauseState.System;
			}

			// Transitions take half the global transition time.
			TransitionOnTime = TimeSpan.FromSeconds(Globals.perf_transition_time / 2);
			TransitionOffTime = TimeSpan.FromSeconds(Globals.perf_transition_time / 2);
		}



		public override void LoadContent() {
			base.LoadContent();

			font = ScreenManager.Fonts.StringText;

			parchment = ScreenManager.Content.Load<Texture2D>("UI/Inventory/inventory_parchment");

			int height = 0, width = 0;
			int spacing = 20;
			int button_adjust = 50;

			// Fills height and width with the size the message needs when wrapped to dialog_width.
			uber_Misc.FitTextInABox(font, dialog_width, ref height, ref width, new string[] { _message });

			menu = new uber_Menu(this, ScreenManager.Fonts.MenuSpriteFont, DataLoader.UI_menu_highlight);
			menu.default_fade_time = 0.2f;

			height += 80;		// For the button

			// Centres the parchment with a 20-unit margin on each side and 50 extra units of
			// height for the button, shifted up by 25. Example: a 600 × 120 text box, 200 high
			// after the button allowance, gives a 640 × 290 rectangle whose top is VHeight/2 −
			// 145.
			_backgroundRectangle = new Rectangle((int)(Resolution.VWidth / 2 - width / 2f - spacing),
				(int)(Resolution.VHeight / 2 - height / 2f) - button_adjust / 2 - spacing,
				width + spacing * 2,
				height + button_adjust + spacing * 2);


			// The text starts 20 below the rectangle's top, at the horizontal centre.
			_textPosition = new Vector2(Resolution.VWidth / 2, Resolution.VHeight / 2 - height / 2f - button_adjust / 2);

			int button_width = 50;
			// A 50 × 40 button, centred horizontally and 50 above the parchment's bottom edge,
			// with AcceptEvent passed as its handler.
			button_yes_ok = new uber_MenuItem(Resolution.VWidth / 2 - button_width / 2, _backgroundRectangle.Y + _backgroundRectangle.Height - 50, button_width, 40, AcceptEvent);
			button_yes_ok.texts.Add(new uber_MenuItem.uber_menuItemText(GameText.StringOk, Color.White, Vector2.Zero, HAlign.Center, .7f, true));

			menu.AddItem(button_yes_ok);
			menu.SelectItem(button_yes_ok);

		}

		/// <summary>
		/// Responds to user input, accepting or cancelling the message box.
		/// </summary>
		public override void HandleInput(InputHelper input, GameTime gameTime) {
			// The cancel input also accepts, so closing the popup this way raises OnAccept too.
			if (input.IsMenuCancel()) {
				AcceptEvent(this, new EventArgs());
			}

			menu.HandleInput(input);
		}
		/// <summary>
		/// Raises OnAccept with this screen as sender rather than the menu item, then exits.
		/// </summary>
		private void AcceptEvent(object sender, EventArgs ea) {
			if (OnAccept != null) {
				OnAccept(this, new EventArgs());
			}

			ExitScreen();
		}

		private void CancelEvent(object sender, EventArgs ea) {
			if (OnCancel != null) {
				OnCancel(this, new EventArgs());
			}

			ExitScreen();
		}
		#region Update
		/// <summary>
		/// Updates the message box.
		/// </summary>
		public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen) {
			base.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);

			menu.Update(gameTime);
		}
		#endregion
		#region Draw
		/// <summary>
		/// Draws the message box.
		/// </summary>
		public override void Draw(GameTime gameTime) {
			SpriteBatch spriteBatch = ScreenManager.SpriteBatch;

			spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, SamplerState.LinearClamp,
				DepthStencilState.Default, RasterizerState.CullNone, null, Resolution.getTransformationMatrix());

			// Image
			spriteBatch.Draw(parchment, _backgroundRectangle, Color.White);

			// Text
			uber_Misc.DrawTextInABox(font, dialog_width, _textPosition, ScreenManager, Constants.COLOR_PAPER_NORMAL, HAlign.Center, _message);

			// The master rune icon is drawn 80 units above the button's position, through the same
			// batch as the rest.
			ScreenManager.SpriteBatch.Draw(InventoryScreen.GetRuneIcon(Runes.Master), new Vector2(button_yes_ok.GetPosition().X, button_yes_ok.GetPosition().Y - 80), Color.White);
			menu.Draw();


			spriteBatch.End();
		}
		#endregion




		public enum PopupDialogType { NoButton, Ok, YesNo }
	}
}
