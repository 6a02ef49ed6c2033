/*
 * Shows a filterable spell book in which the player picks up to three runes and any number of
 * spell tags, and the spell list is rebuilt from MasterSpellObject.master_spell_list to hold only
 * matching spells. LoadContent builds the menu, the spell scroller, the rune and tag filter items
 * and their keyboard navigation links, then fills the list once. Each change to the filters is
 * followed by UpdateSpellList. Highlighting a discovered spell loads it into a SpellDemoScreen and
 * makes Draw show its details and the running demo. An undiscovered spell clears the demo and
 * shows a question mark instead.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Rune = Runers.Objects.Rune;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FarseerPhysics.SamplesFramework;
using Runers.Utilities;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Input;
using static Runers.Utilities.Enums;
using UberLibrary;
using Runers.Objects;

namespace Runers.ScreenSystem
{
	public class RunedexScreen : GameScreen
	{

		/// <summary>
		/// Preview panel for the highlighted spell; it is updated every frame and drawn only while
		/// a discovered spell is loaded.
		/// </summary>
		SpellDemoScreen demo_screen;

		bool[] filters = new bool[11];
		/// <summary>
		/// Three rune filter slots, with Runes.none marking an empty slot. AddRune fills the first
		/// empty slot, RemoveRune empties the highest filled one, and clicking a slot shifts later
		/// runes left, so filled slots stay packed from index 0.
		/// </summary>
		List<Runes> runes = new List<Runes>(3) { Runes.none, Runes.none, Runes.none };
		/// <summary>
		/// Click areas for the three slot icons drawn in Draw; they must stay aligned with the draw
		/// positions 420, 452 and 484 there.
		/// </summary>
		List<Rectangle> runes_rects = new List<Rectangle>(3) { 
			new Rectangle(404, 64, 32, 32), // rune 1
			new Rectangle(436, 64, 32, 32), // rune2
			new Rectangle(468, 64, 32, 32) };// rune3

		/// <summary>
		/// Selected tag filters; a spell must carry every tag in this list to be listed. It is
		/// created in LoadContent, so PassesTagCheck and UpdateSpellList need LoadContent to have
		/// run first.
		/// </summary>
		List<SpellTags> tags;
		/// <summary>
		/// Top item of the last tag column; UpdateSpellList points its up link at the last spell in
		/// the scroller.
		/// </summary>
		uber_MenuItem item_tag_right;
		/// <summary>
		/// The tenth rune filter item; it is the up target of the top tag row and the fallback up
		/// link when the spell list is empty.
		/// </summary>
		uber_MenuItem last_runefilter_item;
		/// <summary>
		/// Rune filter items whose right link UpdateSpellList points at the first spell entry.
		/// </summary>
		List<uber_MenuItem> rune_filter_items;

		private const int IDENTIFIER_SPELL_ITEM = 2;
		List<uber_MenuItem> _spellList = new List<uber_MenuItem>();

		/// <summary>
		/// Spell whose details Draw shows; it is null when nothing is loaded or an undiscovered
		/// spell was highlighted.
		/// </summary>
		SpellData loaded_spell_data;

		uber_Menu menu;
		uber_MenuScroller scroller;

		Texture2D _texBook;
		Texture2D _texScrollButton;
		Texture2D _texSlider;
		Texture2D _texToggleHighlight;
		Texture2D _texQuestion;
		Texture2D _texScrollUp;
		Texture2D _texScrollDown;
		Texture2D _texScrollBar;
		Texture2D _demo_border;
		public Texture2D floor_texture;

		string chosenSpellName = string.Empty;
		string chosenSpellDescription = string.Empty;
		string chosenBulletDamage = string.Empty;
		string chosenCoolDown = string.Empty;
		string chosenBulletSize = string.Empty;
		string chosenDensity = string.Empty;
		string chosenBulletSpeed = string.Empty;

		public RunedexScreen() : base()
        {
			this.HasCursor = true;
        }

		/// <summary>
		/// Treats SpellTags as bit flags: each selected tag's bits must all be set in sd.tags. An
		/// empty tag list lets every spell through.
		/// </summary>
		bool PassesTagCheck(SpellData sd) {
			if (tags.Count > 0) {
				foreach (SpellTags t in tags) {
					if ((sd.tags & t) != t)
						return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Rebuilds the scroller from scratch so it reflects the current rune and tag filters, then
		/// relinks navigation between the spell list and the filter items.
		/// </summary>
		public void UpdateSpellList()  // update spells based on filters
		{
			// rehash list
			_spellList = new List<uber_MenuItem>();
			scroller.Clear();

			string name;
			float scale;
			uber_MenuItem i;

			// do spell creation
			foreach (SpellData sd in MasterSpellObject.master_spell_list)
			{
				// A spell is listed only if it is non-null, contains the chosen runes, passes
				// Is285Spell and has every selected tag.
				if (sd != null && (sd.ContainsRunes(runes) && sd.Is285Spell() && PassesTagCheck(sd)))
				{

					// Undiscovered spells are still listed, but with a hidden name.
					name = sd.discovered ? sd.name : "???";

					scale = 1.1f;


					i = new uber_MenuItem(0, 0, 300, 30, null);

					i.texts.Add(new uber_MenuItem.uber_menuItemText(name, Constants.COLOR_PAPER_NORMAL, new Vector2(-35, 0), HAlign.Left, scale));

					// find rune icon location
					int start_pos;
					// Counts how many of rune2 and rune3 are set, so the icons can be
					// right-aligned. With three runes start_pos is 2, which puts rune1, rune2 and
					// rune3 at offsets -132, -100 and -68. With one rune, rune1 sits alone at -68.
					start_pos = (((sd.rune2 == Runes.none) ? 0 : 1) + ((sd.rune3 == Runes.none) ? 0 : 1));

					if (sd.rune1 != Runes.none)
					{
						i.textures.Add(new uber_MenuItem.uber_menuItemTexture(InventoryScreen.GetRuneIcon(sd.rune1), new Vector2(-68 - 32*start_pos, 0), 0.5f));
					}
					if (sd.rune2 != Runes.none)
					{
						i.textures.Add(new uber_MenuItem.uber_menuItemTexture(InventoryScreen.GetRuneIcon(sd.rune2), new Vector2(-68 - 32 * (start_pos-1), 0), 0.5f));
					}
					if (sd.rune3 != Runes.none)
					{
						i.textures.Add(new uber_MenuItem.uber_menuItemTexture(InventoryScreen.GetRuneIcon(sd.rune3), new Vector2(-68 - 32 * (start_pos - 2), 0), 0.5f));
					}
					// The highlight handler reads user_data below to load the spell into the demo
					// panel.
					i.event_highlighted += new EventHandler(SpellEntryHighlightedEvent);

					i.user_data = sd;

					// Each entry goes into the menu, for input and selection, and into the
					// scroller, for layout and scrolling.
					menu.AddItem(i);
					scroller.AddItem(i);
				}
			}


			// nav points
			if (scroller.items.Count > 0) {
				// Moving up from the last tag column wraps to the bottom of the spell list, and
				// every rune filter item steps right into the first spell.
				item_tag_right.item_nav_up = scroller.items[scroller.items.Count - 1];
				foreach (uber_MenuItem ii in rune_filter_items)
					ii.item_nav_right = scroller.items[0];
			}
			else
				item_tag_right.item_nav_up = last_runefilter_item;
		}

		/// <summary>
		/// Empties the last filled rune slot, scanning from slot 2 down, and refreshes the list. It
		/// returns false only when all slots are already empty, which HandleInput uses to decide
		/// when Escape leaves the screen.
		/// </summary>
		public bool RemoveRune()
		{
			for (int i = 2; i > -1; i--)
			{
				if (runes.Count > i && runes[i] != Runes.none)
				{
					runes[i] = Runes.none;
					UpdateSpellList();
					return true;
				}
			}
			return false;
		}
		
		
        public override void LoadContent()
        {
			
			base.LoadContent();

			// Registers this screen with the ScreenManager; LeaveScreen clears the reference
			// again.
			this.ScreenManager.Runedex_Screen = this;

			this.tags = new List<SpellTags>();

			// The demo panel is set up with fixed screen points that place it in the right-hand
			// page area.
			demo_screen = new SpellDemoScreen(this.ScreenManager);
			demo_screen.LoadContent();
			demo_screen.Initialize(new Point(780, 560),
				new Point(660, 450), new Point(1160, 680));

			this.floor_texture = this.ScreenManager.Content.Load<Texture2D>("UI/Environment Textures/pavement");

			_demo_border = this.ScreenManager.Content.Load<Texture2D>("UI/demo_panel");
			_texBook = this.ScreenManager.Content.Load<Texture2D>("UI/Runedex/book");
			_texScrollButton = this.ScreenManager.Content.Load<Texture2D>("Common/arrow");
			_texSlider = this.ScreenManager.Content.Load<Texture2D>("Common/slider");
			_texToggleHighlight = this.ScreenManager.Content.Load<Texture2D>("UI/Runedex/toggle_highlight");
			_texQuestion = this.ScreenManager.Content.Load<Texture2D>("UI/Runedex/runedex_question");

			_texScrollUp = this.ScreenManager.Content.Load<Texture2D>("UI/scroll_up");
			_texScrollDown = this.ScreenManager.Content.Load<Texture2D>("UI/scroll_down");
			_texScrollBar = this.ScreenManager.Content.Load<Texture2D>("UI/scroll_slider");

			// The menu must exist before the scroller, which is constructed against it.
			this.menu = new uber_Menu(this,
				this.ScreenManager.Fonts.DetailsFont,
				DataLoader.UI_menu_highlight);
			this.menu.default_fade_time = 0.1f;

			// scrollist for spell list
			this.scroller = new uber_MenuScroller(menu, 305, 103, 330, 420, 0, 14);
			scroller.texture_scroll_bar = this._texScrollBar;
			scroller.texture_scroll_down = this._texScrollDown;
			scroller.texture_scroll_up = this._texScrollUp;
			// The scroller is added only after its textures are assigned.
			menu.scrollers.Add(scroller); // adds it to the menu after it's ready :)


			this.rune_filter_items = new List<uber_MenuItem>();
			List<uber_MenuItem> links = new List<uber_MenuItem>();
			uber_MenuItem item;

			// back button
			item = new uber_MenuItem(110, 40, 120, 56, new EventHandler(RunedexBack));
			item.texts.Add(new uber_MenuItem.uber_menuItemText("Back", Microsoft.Xna.Framework.Color.Black, Vector2.Zero, HAlign.Center, 3));
			this.menu.AddItem(item);

			// create runes list
			for (int i = 0; i < 10; i++)
			{
				// Ten rune filter items are stacked 40 pixels apart from y = 142. The loop index
				// is used both for the rune name and as the Runes value of the icon, so
				// Rune.GetRuneName(i) and (Runes)i must describe the same rune.
				item = new uber_MenuItem(110, 142 + 40 * i, 170, 40, new EventHandler(AddRune));
				item.texts.Add(new uber_MenuItem.uber_menuItemText(Rune.GetRuneName(i), Constants.COLOR_PAPER_NORMAL, new Vector2(-40, 0), HAlign.Left, 2.0f));// icon of rune
				item.textures.Add(new uber_MenuItem.uber_menuItemTexture(InventoryScreen.GetRuneIcon((Runes)i), new Vector2(-70, 0), 0.5f));
				this.menu.AddItem(item);
				rune_filter_items.Add(item);
				if (i == 9)
					last_runefilter_item = item;
				// Moving left from any spell entry returns to the first rune filter item.
				if (i == 0)
					scroller.all_item_nav_left = item;
			}

			// create menu nav points
			for (int i = 0; i < menu.Count; i++)
			{
				// At this point the menu holds the back button and the rune items added so far, so
				// up and down wrap among them. For i = 0, ((0 - 1) + Count) % Count gives Count -
				// 1, so up from Back goes to the last rune item.
				menu.items[i].item_nav_down = menu.items[((i + 1) + menu.Count) % menu.Count];
				menu.items[i].item_nav_up = menu.items[((i - 1) + menu.Count) % menu.Count];
			}

			// create tags list
			string[] arr_Tags = System.Enum.GetNames(typeof(SpellTags));
			for (int i = 0; i < arr_Tags.Length; i++)
			{
				// Lays the tags out in columns of three: column i / 3 and row i % 3. For example,
				// i = 4 lands at (190, 600).
				item = new uber_MenuItem(110 + 80 * (i / 3), 570 + 30 * (i % 3), 80, 30, new EventHandler(ToggleTag));
				item.texts.Add(new uber_MenuItem.uber_menuItemText(arr_Tags[i], Constants.COLOR_PAPER_NORMAL, new Vector2(0, 0), HAlign.Center, 1));
				item.texture_toggled = _texToggleHighlight;
				this.menu.AddItem( item);
				links.Add(item);
			}

			// Needs at least one SpellTags name, since links[0] is read here.
			last_runefilter_item.item_nav_down = links[0];

			// create tags nav points
			for (int i = 0; i < links.Count; i++)
			{
				if (i % 3 == 0)
				{ // first item
					// Top-row tag items all lead up to the last rune filter item.
					links[i].item_nav_up = last_runefilter_item;
					// Among the last three indices exactly one is a multiple of three, so this
					// picks the top item of the last column.
					if (i >= links.Count - 3) {
						item_tag_right = links[i];
                        scroller.last_item_nav_down = links[i];
					}
				}
				else// not part of the first
					links[i].item_nav_up = links[i - 1];

				if (i + 3 < links.Count)
					links[i].item_nav_right = links[i + 3];

				if (i - 3 >= 0)
					links[i].item_nav_left = links[i - 3];

				// Down moves to the next row within the same column; the bottom row of a column
				// gets no down link.
				if (i % 3 != 2)// not the last on this column
				{
					links[i].item_nav_down = links[i + 1];
				}
			}

			// Starts with the back button selected.
			this.menu.SelectItem(menu.items[0]);

			// Called last because it relinks item_tag_right and rune_filter_items, which are only
			// set above.
			UpdateSpellList();
        }

		/// <summary>
		/// Puts the clicked rune into the first empty slot; with all three slots full the click
		/// changes nothing. The rune is identified by the item's text, so these names must match
		/// what Rune.GetRuneName returns for indices 0 to 9.
		/// </summary>
		public void AddRune(object sender, EventArgs e)
		{
			for (int i = 0; i < 3; i++)
			{
				if (runes[i] == Runes.none)
				{
					int r = -1;
					if (((uber_MenuItem)sender).texts[0].text == "Water")
						r = 0;
					else if (((uber_MenuItem)sender).texts[0].text == "Fire")
						r = 1;
					else if (((uber_MenuItem)sender).texts[0].text == "Air")
						r = 2;
					else if (((uber_MenuItem)sender).texts[0].text == "Earth")
						r = 3;
					else if (((uber_MenuItem)sender).texts[0].text == "Shock")
						r = 4;
					else if (((uber_MenuItem)sender).texts[0].text == "Mind")
						r = 5;
					else if (((uber_MenuItem)sender).texts[0].text == "Speed")
						r = 6;
					else if (((uber_MenuItem)sender).texts[0].text == "Dark")
						r = 7;
					else if (((uber_MenuItem)sender).texts[0].text == "Light")
						r = 8;
					else if (((uber_MenuItem)sender).texts[0].text == "Entropy")
						r = 9;

					runes[i] = (Runes)r;
					UpdateSpellList();
					return;
				}
			}
		}


		/// <summary>
		/// Finds which SpellTags name the clicked item shows and adds that tag to the filter, or
		/// removes it if it is already selected. The list is refreshed whether or not a name
		/// matched.
		/// </summary>
		public void ToggleTag(object sender, EventArgs e)
		{
			string[] arr_Tags = System.Enum.GetNames(typeof(SpellTags));
			string s = ((uber_MenuItem)sender).texts[0].text;
			for (int i = 0; i < arr_Tags.Length; i++)
			{
				if (s.Equals(arr_Tags[i]))
				{
					SpellTags tag = (SpellTags)System.Enum.Parse(typeof(SpellTags), s);
					if (tags.Exists(t => t == tag))
						tags.Remove(tag);
					else
						tags.Add(tag);
				}
			}
			UpdateSpellList();
		}

		public override void LeaveScreen()
		{
			this.ScreenManager.Runedex_Screen = null;
		}

        public override void EnterScreen()
        {
        }

		/// <summary>
		/// Returns the index in _spellList of the first item containing the point, or -1 when none
		/// does.
		/// </summary>
		public int GetSpellListAt(Microsoft.Xna.Framework.Point position)
		{
			int i = 0;
			foreach (uber_MenuItem item in _spellList)
			{
				if (item.Contains(position))
				{
					return i;
				}
				i++;
			}

			return -1;
		}


		/// <summary>
		/// Reacts when a spell entry is highlighted. A discovered spell different from the loaded
		/// one is loaded into the demo panel, and an undiscovered one clears the panel and the
		/// loaded data so Draw shows the question texture.
		/// </summary>
		public void SpellEntryHighlightedEvent(object sender, EventArgs ea)
		{
			uber_MenuItem sen;
			sen = sender as uber_MenuItem;

			if (sen != null)
			{
				if (sen.user_data != loaded_spell_data && (sen.user_data as SpellData).discovered)
				{
					loaded_spell_data = (sen.user_data as SpellData);
					// The spell's position in master_spell_list is cast to MasterSpellList, so
					// this relies on the list order matching that enum. A spell not found in the
					// list leaves the demo unchanged.
					int ls = MasterSpellObject.master_spell_list.FindIndex(sp => sp == loaded_spell_data);
					if (ls >= 0)
					{
						demo_screen.LoadSpell((MasterSpellList)ls);
					}
				}
				else if (!(sen.user_data as SpellData).discovered)
				{
					demo_screen.Clear();
					loaded_spell_data = null;
				}
			}
		}

		public override void HandleInput(FarseerPhysics.SamplesFramework.InputHelper input, GameTime gameTime)
		{
			// Menu input is handled first, then Escape, then clicks on the rune slots.
			menu.HandleInput(input);


			if (input.IsNewKeyPress(Keys.Escape))
			{
				// Escape first peels off filter runes one at a time and exits the screen only once
				// no rune is left.
				if (!RemoveRune())
					this.ExitScreen();
			}

			CheckFilterRemoveClick(input);
		}


		/// <summary>
		/// A left click on a filled slot removes that rune and shifts the later runes left. For
		/// example, clicking slot 0 with Fire, Air, Dark leaves Air, Dark, none. Each branch
		/// returns, so one click removes at most one rune.
		/// </summary>
		void CheckFilterRemoveClick(FarseerPhysics.SamplesFramework.InputHelper input)
		{
			if (input.IsNewMouseButtonPress(MouseButtons.LeftButton))
			{
				if (runes[0] != Runes.none)
				{
					Rectangle r = runes_rects[0];
					if (r.Contains(input.MousePosition))
					{
						runes[0] = Runes.none;

						if (runes[1] != Runes.none)
						{
							runes[0] = runes[1];
							runes[1] = Runes.none;

							if (runes[2] != Runes.none)
							{
								runes[1] = runes[2];
								runes[2] = Runes.none;
							}
						}

						UpdateSpellList();
						return;
					}
				}

				if (runes[1] != Runes.none)
				{
					Rectangle r = runes_rects[1];
					if (r.Contains(input.MousePosition))
					{
						runes[1] = Runes.none;

						if (runes[2] != Runes.none)
						{
							runes[1] = runes[2];
							runes[2] = Runes.none;
						}

						UpdateSpellList();
						return;
					}
				}

				if (runes[2] != Runes.none)
				{
					Rectangle r = runes_rects[2];
					if (r.Contains(input.MousePosition))
					{
						runes[2] = Runes.none;

						UpdateSpellList();
						return;
					}
				}
			}
		}

		void RunedexBack(object sender, EventArgs e) {
			this.ExitScreen();
		}



		public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
		{
			base.Update( gameTime, otherScreenHasFocus, coveredByOtherScreen);
			
			// The demo is always updated as focused and uncovered, regardless of this screen's own
			// state.
			demo_screen.Update(gameTime, false, false);

            menu.Update(gameTime);
		}


		public override void Draw(GameTime gameTime)
        {
			base.Draw(gameTime);

			SpriteBatch spriteBatch = this.ScreenManager.SpriteBatch;
			SpriteFont default_font = this.ScreenManager.Fonts.DetailsFont;
			// The first batch draws the page background and the menu under the resolution
			// transform; the text and icons follow in a second batch on top.
			spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, SamplerState.LinearClamp, DepthStencilState.Default, RasterizerState.CullNone, null, Resolution.getTransformationMatrix());

			// draw book texture
			spriteBatch.Draw(_texBook, new Rectangle(0, 0, Resolution.VWidth, Resolution.VHeight), new Microsoft.Xna.Framework.Color(200, 200, 200));

			// draws menu icons
			this.menu.Draw();

			spriteBatch.End();
			
			SpriteFont font = this.ScreenManager.Fonts.DetailsFont;

			spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, SamplerState.LinearClamp, DepthStencilState.Default, RasterizerState.CullNone, null, Resolution.getTransformationMatrix());

			Runes r1, r2, r3;
			r1 = Runes.none;
			r2 = Runes.none;
			r3 = Runes.none;

			// load rune tags
			if (runes.Count > 0 && runes[0] != Runes.none) 
				r1 = runes[0];

			if (runes.Count > 1 && runes[1] != Runes.none) 
				r2 = runes[1];

			if (runes.Count > 2 && runes[2] != Runes.none) 
				r3 = runes[2];


			uber_Misc.DrawTextFast(spriteBatch, this.ScreenManager.Fonts.DetailsFont, "Filter by Runes", new Vector2(180, 128), HAlign.Center, Constants.COLOR_PAPER_NORMAL, 0.8f, false);
			uber_Misc.DrawLineWidth(spriteBatch, new Vector2(120, 140), new Vector2(260, 140), Constants.COLOR_PAPER_NORMAL , 1);
			uber_Misc.DrawTextFast(spriteBatch, this.ScreenManager.Fonts.DetailsFont, "Filter by Tags", new Vector2(280, 558), HAlign.Center, Constants.COLOR_PAPER_NORMAL, 0.8f, false);
			uber_Misc.DrawLineWidth(spriteBatch, new Vector2(110, 570), new Vector2(450, 570), Constants.COLOR_PAPER_NORMAL, 1);

			uber_Misc.DrawTextFast(spriteBatch, this.ScreenManager.Fonts.DetailsFont, "Current Rune Filter", new Vector2(452, 48), HAlign.Center, Constants.COLOR_PAPER_NORMAL, 0.8f, false);
			uber_Misc.DrawLineWidth(spriteBatch, new Vector2(396, 60), new Vector2(508, 60), Constants.COLOR_PAPER_NORMAL, 1);

			// With origin (32, 32) scaled by 0.5, the position 420 is shifted 16 pixels left to
			// 404, the left edge of runes_rects[0]; the other two slots follow 32 pixels apart.
			if (r1 != Runes.none)
				spriteBatch.Draw(InventoryScreen.GetRuneSprite(r1), new Vector2(420, 80), null, Color.White, 0F, new Vector2(32, 32), 0.5f, SpriteEffects.None, 0f);
			if (r2 != Runes.none)
				spriteBatch.Draw(InventoryScreen.GetRuneSprite(r2), new Vector2(452, 80), null, Color.White, 0F, new Vector2(32, 32), 0.5f, SpriteEffects.None, 0f);
			if (r3 != Runes.none)
				spriteBatch.Draw(InventoryScreen.GetRuneSprite(r3), new Vector2(484, 80), null, Color.White, 0F, new Vector2(32, 32), 0.5f, SpriteEffects.None, 0f);




			if (loaded_spell_data != null && loaded_spell_data.discovered)
			{
				float multiplier = 2f;
				// The measured name size is scaled by the same factor of 2 used to draw it, so
				// vec.X / 2 is half the drawn width around the centre at 940.
				Vector2 vec = this.ScreenManager.Fonts.DetailsFont.MeasureString(loaded_spell_data.name) * multiplier;
				uber_Misc.DrawTextFast(spriteBatch, this.ScreenManager.Fonts.DetailsFont, loaded_spell_data.name, new Vector2(940, 72), HAlign.Center,VAlign.Middle, Constants.COLOR_PAPER_NORMAL, multiplier, false);

				// The spell icon sits 20 pixels right of the name's right edge.
				spriteBatch.Draw(loaded_spell_data.icon, new Rectangle((int)(940 + vec.X / 2) + 20, 43, 30, 50), Color.White);

				// find rune icon location
				int start_pos;
				// Same right-aligning count as in UpdateSpellList: the rune icons end just left of
				// the name, rune1 furthest left.
				start_pos = (((loaded_spell_data.rune2 == Runes.none) ? 0 : 1) + ((loaded_spell_data.rune3 == Runes.none) ? 0 : 1));

				if (loaded_spell_data.rune1 != Runes.none)
				{
					spriteBatch.Draw(InventoryScreen.GetRuneIcon(loaded_spell_data.rune1), new Rectangle((int)(940 - vec.X / 2) - 60 - 32*start_pos, 55, 32, 32), Color.White);
				}
				if (loaded_spell_data.rune2 != Runes.none)
				{
					spriteBatch.Draw(InventoryScreen.GetRuneIcon(loaded_spell_data.rune2), new Rectangle((int)(940 - vec.X / 2) - 60 - 35*(start_pos-1), 55, 32, 32), Color.White);
				}
				if (loaded_spell_data.rune3 != Runes.none)
				{
					spriteBatch.Draw(InventoryScreen.GetRuneIcon(loaded_spell_data.rune3), new Rectangle((int)(940 - vec.X / 2) - 60 - 35*(start_pos-2), 55, 32, 32), Color.White);
				}
		


				uber_Misc.DrawTextFast(spriteBatch, this.ScreenManager.Fonts.DetailsFont, loaded_spell_data.TagsToString() , new Vector2(940, 92), HAlign.Center, Constants.COLOR_PAPER_HIGHLIGHT, 1f, false);

				Rectangle rect_description, rect_lore, rect_notes, rect_stats;
				rect_description = new Rectangle(850, 119, 330, 200);
				rect_lore = new Rectangle(850, 200, 330, 200);
				rect_notes = new Rectangle(850, 330, 330, 200);

				rect_stats = new Rectangle(650, 119, 185, 200);

				uber_Misc.DrawTextFast(spriteBatch, this.ScreenManager.Fonts.DetailsFont, "Description", new Vector2(rect_description.X, rect_description.Y) + new Vector2(rect_description.Width / 2, -12), HAlign.Center, Constants.COLOR_PAPER_NORMAL, 0.8f, false);
				uber_Misc.DrawLineWidth(spriteBatch, new Vector2(rect_description.X, rect_description.Y), new Vector2(rect_description.X, rect_description.Y) + new Vector2(rect_description.Width, 0),  uber_Misc.ApplyAlpha( Constants.COLOR_PAPER_NORMAL, 128), 1);
				uber_Misc.DrawTextFast(spriteBatch, this.ScreenManager.Fonts.DetailsFont, Globals.StringMultilinePixels( loaded_spell_data.string_description, rect_description.Width, this.ScreenManager.Fonts.DetailsFont), new Vector2(rect_description.X, rect_description.Y), HAlign.Left, Constants.COLOR_PAPER_NORMAL, 1f, false);
				
				uber_Misc.DrawTextFast(spriteBatch, this.ScreenManager.Fonts.DetailsFont, "Lore", new Vector2(rect_lore.X, rect_lore.Y) + new Vector2(rect_lore.Width / 2, -12), HAlign.Center, Constants.COLOR_PAPER_NORMAL, 0.8f, false);
				uber_Misc.DrawLineWidth(spriteBatch, new Vector2(rect_lore.X, rect_lore.Y), new Vector2(rect_lore.X, rect_lore.Y) + new Vector2(rect_lore.Width, 0), uber_Misc.ApplyAlpha(Constants.COLOR_PAPER_NORMAL, 128), 1);
				uber_Misc.DrawTextFast(spriteBatch, this.ScreenManager.Fonts.DetailsFont, Globals.StringMultilinePixels(loaded_spell_data.string_lore, rect_lore.Width, this.ScreenManager.Fonts.DetailsFont), new Vector2(rect_lore.X, rect_lore.Y), HAlign.Left, Constants.COLOR_PAPER_NORMAL, 1f, false);

				uber_Misc.DrawTextFast(spriteBatch, this.ScreenManager.Fonts.DetailsFont, "Notes", new Vector2(rect_notes.X, rect_notes.Y) + new Vector2(rect_notes.Width / 2, -12), HAlign.Center, Constants.COLOR_PAPER_NORMAL, 0.8f, false);
				uber_Misc.DrawLineWidth(spriteBatch, new Vector2(rect_notes.X, rect_notes.Y), new Vector2(rect_notes.X, rect_notes.Y) + new Vector2(rect_notes.Width, 0), uber_Misc.ApplyAlpha(Constants.COLOR_PAPER_NORMAL, 128), 1);
				uber_Misc.DrawTextInABox(this.ScreenManager.Fonts.DetailsFont, rect_notes.Width, new Vector2(rect_notes.X, rect_notes.Y), this.ScreenManager, Constants.COLOR_PAPER_NORMAL, loaded_spell_data.string_notes.ToArray());

				uber_Misc.DrawTextFast(spriteBatch, this.ScreenManager.Fonts.DetailsFont, "Stats", new Vector2(rect_stats.X, rect_stats.Y) + new Vector2(rect_stats.Width / 2, -12), HAlign.Center, Constants.COLOR_PAPER_NORMAL, 0.8f, false);
				uber_Misc.DrawLineWidth(spriteBatch, new Vector2(rect_stats.X, rect_stats.Y), new Vector2(rect_stats.X, rect_stats.Y) + new Vector2(rect_stats.Width, 0), uber_Misc.ApplyAlpha(Constants.COLOR_PAPER_NORMAL, 128), 1);

				// the 'Name' stat will be discarded
				// length of column
				int col_length = 100;
				int x, y;
				x = rect_stats.X + 30;
				y = rect_stats.Y + 5;

				// Counts the visible stats, skipping runedex-only ones and "Name", starting from
				// -2, then divides by col_length. For example, five visible stats give 3 / 100 =
				// 0, so the stats start at X + 30. Only a count of 102 or more moves them to X +
				// 140.
				int i = -2;
				foreach (SpellData.SpellInfoData ss in loaded_spell_data.info)
				{
					if (!ss.runedex_only)
					{
						if (ss.stat_name != "Name")
							i++;
					}
				}
				i /= col_length;

				if (i == 0)
					x = rect_stats.X + 30;
				else
					x = rect_stats.X + 140;

				i = 0;
				// draw stats
				foreach (SpellData.SpellInfoData ss in loaded_spell_data.info)
				{
					if (!ss.runedex_only)
					{
						if (ss.stat_name != "Name")
						{
							uber_Misc.DrawTextFast(spriteBatch, default_font, ss.stat_name, new Vector2(x, y), HAlign.Left, Constants.COLOR_PAPER_NORMAL, 1, false);
							// The value column is drawn 115 pixels right of the stat name, and
							// ss.function is called with 0.
							uber_Misc.DrawTextFast(spriteBatch, default_font, ss.function(0), new Vector2(x + 115, y), HAlign.Left, Constants.COLOR_PAPER_HIGHLIGHT, 1, false);

							// A stat tied to a rune gets a small icon just left of its name.
							if (ss.component_rune != Runes.none)
								spriteBatch.Draw(InventoryScreen.GetRuneIcon(ss.component_rune), new Rectangle(x - 26, y - 4, 24,24), Color.White);

							y += 24;


							i++;
							// The wrap happens only after i passes col_length, so a column holds
							// col_length + 1 entries.
							if (i > col_length)
							{
								i = 0;
								y = rect_stats.Y + 5;
								x += 190;
							}
						}
					}
				}
			}
			else {
				spriteBatch.Draw(_texQuestion, new Vector2(660, 70), Color.White);
			}

			uber_Misc.DrawText(spriteBatch, font, Globals.StringMultilinePixels( chosenSpellDescription, 450, font), new Vector2(630, 200), HAlign.Left, Color.White, 1f, 0f);

			spriteBatch.End();

			
			if (loaded_spell_data != null && loaded_spell_data.discovered)
			{
				// The demo draws itself after this screen's batches have ended, and only while a
				// discovered spell is loaded.
				demo_screen.Draw(gameTime);
			}

			base.PostDraw(gameTime);
		}
	}
}
