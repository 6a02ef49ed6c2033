/*
 * Menu screen that lists challenges under All, Complete and Incomplete filter tabs, with a detail
 * panel for the highlighted challenge. Activating a tab makes LoadMenu rebuild the whole menu: the
 * tabs plus a scroller holding one entry per matching challenge. The tab handlers then recolor the
 * new tab labels. Highlighting an entry updates current_challenge, which Draw renders on the right
 * panel. Activating an unlocked entry either opens loadout selection, first resetting the shared
 * five-slot loadout if the challenge differs from the last one, or starts the challenge directly;
 * a locked entry only plays a sound.
 */
using System;
using System.Collections.Generic;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

using UberLibrary;

using Runers.Utilities;

using FarseerPhysics.SamplesFramework;


namespace Runers.ScreenSystem{
    public class ChallengeSelectionScreen: GameScreen{
        /// <summary>
        /// Chooses which challenges LoadMenu lists: every one, only those with progress Completed,
        /// or any that are not Completed (Locked and Unlocked alike).
        /// </summary>
        private enum FilterMode{All,Incomplete,Complete}
        /// <summary>
        /// Five spell slots, where -1 means empty; the slots are kept across visits and reset only
        /// when a different challenge with a custom loadout is chosen.
        /// </summary>
        public List<int> current_loadout = new List<int>() { -1, -1, -1, -1, -1 };
        /// <summary>
        /// Id of the challenge the current loadout belongs to; it stays -1 until a custom-loadout
        /// challenge is first chosen.
        /// </summary>
        public int current_loadout_id = -1;
        private int s_locked = -1;
        /// <summary>
        /// Challenge shown in the detail panel. Draw reads it without a null check, so LoadContent
        /// must set it before the first draw.
        /// </summary>
        private Challenge current_challenge;
        private  Texture2D _demo_border, texture_locked, texture_complete, texture_incomplete, texture_parchment, _texScrollUp, _texScrollDown, _texScrollBar;
        private uber_Menu menu;
        private uber_MenuItem tabAllEntry, tabCompleteEntry, tabIncompleteEntry;
        private bool[] filters = new bool[11];
        private List<MenuEntry> _pageList = new List<MenuEntry>();


        public ChallengeSelectionScreen()
            : base(){
                this.HasCursor = true;
            }
        
        private void ChallengeScreenBack(object sender, EventArgs e)
        {
            ExitScreen();
            return;
        }

         //Screen overrides
        public override void LoadContent(){
            base.LoadContent();

                // Registered once here; ChallengeSelected plays it for locked entries.
                this.s_locked = this.RegisterSEMSoundEffect("sfx/menu/locked");
                this.texture_locked = this.ScreenManager.Content.Load<Texture2D>("UI/Challenge/challenge_lock");
                this.texture_complete = this.ScreenManager.Content.Load<Texture2D>("UI/Challenge/challenge_check");
                this.texture_incomplete = this.ScreenManager.Content.Load<Texture2D>("UI/Challenge/challenge_x");

                this.texture_parchment = this.ScreenManager.Content.Load<Texture2D>("UI/inventory/inventory_parchment");
                // Scroll textures are loaded before LoadMenu, which assigns them to each new
                // scroller it builds.
                this._texScrollUp = this.ScreenManager.Content.Load<Texture2D>("UI/scroll_up");
                this._texScrollDown = this.ScreenManager.Content.Load<Texture2D>("UI/scroll_down");
                this._texScrollBar = this.ScreenManager.Content.Load<Texture2D>("UI/scroll_slider");
                this._demo_border = this.ScreenManager.Content.Load<Texture2D>("UI/demo_panel");

                Viewport viewport = ScreenManager.GraphicsDevice.Viewport;
                SpriteFont menuSpriteFont = ScreenManager.Fonts.MenuSpriteFont;
                // The first build uses the All filter, which matches the tab colors LoadMenu
                // starts with.
                this.LoadMenu(FilterMode.All);
            
            // Precondition: at least one non-null challenge must exist, because the first entry of
            // the All list seeds the detail panel before anything is highlighted.
            this.current_challenge = this.menu.scrollers[0].items[0].user_data as Challenge;
        }

        /// <summary>
        /// Each call replaces this.menu and all three tab items with new objects, discarding the
        /// prior highlight, scroll position and tab label colors; callers recolor the tabs
        /// afterwards.
        /// </summary>
        private void LoadMenu(FilterMode filter)
        {
                //Create menu container
                this.menu = new uber_Menu(this, ScreenManager.Fonts.MenuSpriteFont, DataLoader.UI_menu_highlight_rect);     
                this.menu.default_fade_time = 0.2f;
            
                // The list area sits inside the left parchment panel, which Draw places at
                // (50,150) with size 600x440.
                Rectangle scroller_one_rectangle = new Rectangle(100, 180, 500, 360);

                //Create the first scroller
                this.menu.scrollers.Add(new uber_MenuScroller(this.menu,scroller_one_rectangle.X,scroller_one_rectangle.Y,scroller_one_rectangle.Width,scroller_one_rectangle.Height,0,9));
            
                //Set the scroller textures.
                this.menu.scrollers[0].texture_scroll_bar = this._texScrollBar;
                this.menu.scrollers[0].texture_scroll_down = this._texScrollDown;
                this.menu.scrollers[0].texture_scroll_up = this._texScrollUp;

                // Tabs are 124 wide and placed at x 100, 250 and 400, so they sit 150 apart across
                // the top of the list.
                this.menu.AddItem(this.tabAllEntry = new uber_MenuItem(100, 80, 124, 50, this.TabSelectAll));
                    this.tabAllEntry.texts.Add(new uber_MenuItem.uber_menuItemText("All", Color.Gold, Vector2.Zero, Enums.HAlign.Center, 0.7f,true));
                    this.tabAllEntry.texture_highlighted = DataLoader.UI_menu_highlight;
                this.menu.AddItem(this.tabCompleteEntry = new uber_MenuItem(250,80,124,50,this.TabSelectCompleted));
                    this.tabCompleteEntry.texts.Add(new uber_MenuItem.uber_menuItemText("Complete",Color.White,Vector2.Zero,Enums.HAlign.Center,0.7f,true));
                    this.tabCompleteEntry.texture_highlighted = DataLoader.UI_menu_highlight;
                this.menu.AddItem(this.tabIncompleteEntry = new uber_MenuItem(400,80,124,50,this.TabSelectIncompleted));
                    this.tabIncompleteEntry.texts.Add(new uber_MenuItem.uber_menuItemText("Incomplete",Color.White,Vector2.Zero,Enums.HAlign.Center,0.7f,true));
                    this.tabIncompleteEntry.texture_highlighted = DataLoader.UI_menu_highlight;
            
                // Left and right links chain the tabs in order with no wrap: All to Complete to
                // Incomplete, and back again.
                this.tabAllEntry.item_nav_right = this.tabCompleteEntry;
                this.tabCompleteEntry.item_nav_right = this.tabIncompleteEntry;

                this.tabCompleteEntry.item_nav_left = this.tabAllEntry;
                this.tabIncompleteEntry.item_nav_left = this.tabCompleteEntry;

                uber_MenuItem menu_item;
                // Entry width matches the 500-wide scroller; only the width and height of this
                // rectangle are used.
                Rectangle rune_enty_rectangle = new Rectangle(0,0,500,40);
                //Loop through all challenges
                for (int i = 0;i < ChallengeLibrary.challenges.Count; i++){
                    Challenge current_challenge = ChallengeLibrary.challenges[i];
                    if (current_challenge != null){
                        // The Complete filter keeps only Completed challenges; the Incomplete
                        // filter keeps every other progress value.
                        if(filter==FilterMode.Complete && current_challenge.progress!=Progress.Completed){
                            continue;
                        }
                        if (filter==FilterMode.Incomplete && current_challenge.progress == Progress.Completed){
                            continue;
                        }
                        //Create an entry for the challenge
                        menu_item = new uber_MenuItem(0,0,rune_enty_rectangle.Width, rune_enty_rectangle.Height, this.ChallengeSelected);
                            // The title sits 200 left of the entry center and is left aligned; the
                            // status icon goes 210 to the right and the category icon 230 to the
                            // left.
                            menu_item.texts.Add(new uber_MenuItem.uber_menuItemText(current_challenge.title, Constants.COLOR_PAPER_NORMAL, new Vector2(-200, 0), Enums.HAlign.Left, 0.7f, false));
                            menu_item.user_data = current_challenge;

                            // Keeps the detail panel in step with whichever entry gets
                            // highlighted.
                            menu_item.event_highlighted += this.ChallengeHighlighted;

                            // These checks test one field for different values, so at most one
                            // status icon is added.
                            if(current_challenge.progress == Progress.Locked)
                                menu_item.textures.Add(new uber_MenuItem.uber_menuItemTexture(this.texture_locked,new Vector2(210,0),1f));
                            if(current_challenge.progress == Progress.Unlocked)
                                menu_item.textures.Add(new uber_MenuItem.uber_menuItemTexture(this.texture_incomplete,new Vector2(210,0),1f));
                            if(current_challenge.progress == Progress.Completed)
                                menu_item.textures.Add(new uber_MenuItem.uber_menuItemTexture(this.texture_complete,new Vector2(210,0),1f));

                            // The icon scale differs per texture, and a category outside these
                            // five gets no icon.
                            if(current_challenge.category == ChallengeType.Speed)
                                menu_item.textures.Add(new uber_MenuItem.uber_menuItemTexture(DataLoader.rune_speed,new Vector2(-230,0),0.5f));
                            if(current_challenge.category == ChallengeType.Health)
                                menu_item.textures.Add(new uber_MenuItem.uber_menuItemTexture(DataLoader.health_icon,new Vector2(-230,0),2f));
                            if(current_challenge.category == ChallengeType.Assassin)
                                menu_item.textures.Add(new uber_MenuItem.uber_menuItemTexture(DataLoader.class_ghost_assassin,new Vector2(-230,0),0.4f));
                            if(current_challenge.category == ChallengeType.Accuracy)
                                menu_item.textures.Add(new uber_MenuItem.uber_menuItemTexture(DataLoader.spell_icon_earth_spike,new Vector2(-230,0),0.8f));
                            if(current_challenge.category == ChallengeType.Spell)
                                menu_item.textures.Add(new uber_MenuItem.uber_menuItemTexture(DataLoader.spell_icon_Kindle,new Vector2(-230,0),0.8f));

                            // Each entry is added both to the menu and to the scroller. The count
                            // check below reads the scroller's list, so it must follow this add.
                            this.menu.AddItem(menu_item);
                            this.menu.scrollers[0].AddItem(menu_item);



                            // This applies only to the first listed entry: it links up to the
                            // active tab, and every tab links down to it. If the filtered list is
                            // empty, for example when no challenge is completed, the new tabs get
                            // no down link.
                            if(this.menu.scrollers[0].items.Count==1){
                                    if(filter == FilterMode.All)
                                        menu_item.item_nav_up = this.tabAllEntry;
                                    if(filter == FilterMode.Complete)
                                        menu_item.item_nav_up = this.tabCompleteEntry;
                                    if(filter == FilterMode.Incomplete)
                                        menu_item.item_nav_up = this.tabIncompleteEntry;

                                this.tabAllEntry.item_nav_down = menu_item;
                                this.tabCompleteEntry.item_nav_down = menu_item;
                                this.tabIncompleteEntry.item_nav_down = menu_item;
                            }
                    }
                }

                // Selects the tab matching the filter, so focus stays on the tab that was just
                // activated after the rebuild.
                if(filter == FilterMode.All)
                    this.menu.SelectItem(this.tabAllEntry);
                if(filter == FilterMode.Complete)
                    this.menu.SelectItem(this.tabCompleteEntry);
                if(filter == FilterMode.Incomplete)
                    this.menu.SelectItem(this.tabIncompleteEntry);
            
         }

        /// <summary>
        /// Reads the menu's selected item rather than sender; an item whose user_data holds no
        /// Challenge leaves the panel unchanged.
        /// </summary>
        private void ChallengeHighlighted(object sender, EventArgs ea)
        {
            Challenge selected_challenge = (menu.GetSelectedItem().user_data as Challenge);
            if (selected_challenge != null)
            {
                this.current_challenge = selected_challenge;
            }
        }
        
        private void TabSelectAll(object sender, EventArgs ea)
        {
          // LoadMenu must run first because it creates the tab items these lines recolor; coloring
          // before the call would only touch the discarded items.
          this.LoadMenu(FilterMode.All);
            this.tabAllEntry.texts[0]._text_color = Color.Gold;
            this.tabCompleteEntry.texts[0]._text_color = Color.White;
            this.tabIncompleteEntry.texts[0]._text_color = Color.White;
        }

        private void TabSelectCompleted(object sender, EventArgs ea)
        {
            this.LoadMenu(FilterMode.Complete);
            this.tabAllEntry.texts[0]._text_color = Color.White;
            this.tabCompleteEntry.texts[0]._text_color = Color.Gold;
            this.tabIncompleteEntry.texts[0]._text_color = Color.White;
        }

        private void TabSelectIncompleted(object sender,EventArgs ea)
        {
            this.LoadMenu(FilterMode.Incomplete);        
            this.tabAllEntry.texts[0]._text_color = Color.White;
            this.tabCompleteEntry.texts[0]._text_color = Color.White;
            this.tabIncompleteEntry.texts[0]._text_color = Color.Gold;
        }
        
        /// <summary>
        /// Entering and leaving need no work here, because the menu is built in LoadContent and on
        /// tab changes.
        /// </summary>
        public override void LeaveScreen(){}
        public override void EnterScreen(){}
        
        public void MenuCancel(){ ExitScreen();    }

        /// <summary>
        /// A locked challenge only plays the locked sound. Any other challenge registers this
        /// screen as ScreenManager.Challenge_Screen, then either starts the challenge or opens
        /// loadout selection.
        /// </summary>
        private void ChallengeSelected(object sender, EventArgs ea){
            Challenge selected_challenge = menu.GetSelectedItem().user_data as Challenge;
            if (selected_challenge != null)
            {
                if (selected_challenge.progress != Progress.Locked)
                {
                    ScreenManager.Challenge_Screen = this;
                    //See if we need to load the loadout first
                    if (selected_challenge.custom_loadout)
                    {

                            //Reset the loadout if we're looking at a new challenge;
                            if (this.current_loadout_id != selected_challenge.challenge_id)
                                this.current_loadout = new List<int>() { -1, -1, -1, -1, -1 };
                            // Example: picks made for challenge 3 survive when challenge 3 is
                            // reselected, but choosing challenge 5 first refills all five slots
                            // with -1 and then records 5.
                            this.current_loadout_id = selected_challenge.challenge_id;

                            ScreenManager.AddScreen(new LoadoutSelectionScreen(selected_challenge.challenge_id)); 

                    }
                    else
                    {
                        // A challenge without a custom loadout starts immediately through its own
                        // begin function, which receives the ScreenManager.
                        selected_challenge.begin_function.Invoke(ScreenManager);
                    }
                }
                else
                {
                    PlaySEMSoundEffect(Vector2.Zero, s_locked, 0.17f, 0);
                }
            }

        }

             //Overrides for controlling rendering
        public override void HandleInput(InputHelper input, GameTime gameTime){
            // Menu input is handled before the cancel check, so an activation and a cancel in the
            // same frame both take effect.
            this.menu.HandleInput(input);
            if (input.IsMenuCancel()) { ExitScreen(); }
        }
        public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen){
            base.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);
            this.menu.Update(gameTime);
        }
        public override void Draw(GameTime gameTime){
            base.Draw(gameTime);
            
            // All coordinates below are in virtual resolution and are mapped to the screen by the
            // resolution transform.
            this.ScreenManager.SpriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, SamplerState.LinearClamp, DepthStencilState.Default, RasterizerState.CullNone,null, Resolution.getTransformationMatrix());
            
                //Draw the title
                uber_Misc.DrawTextFast(this.ScreenManager.SpriteBatch, this.ScreenManager.Fonts.MenuSpriteFont, "Challenges", new Vector2(Resolution.GetVirtualCenter().X, 10), Enums.HAlign.Center, Color.Gold, 1f, true);

                this.ScreenManager.SpriteBatch.Draw(this.texture_parchment, new Rectangle(50, 150, 600, 440),new Color(200,200,200));
                // The detail panel spans x 700 to 1240, so its center at 970 is where the title
                // and description are centered.
                this.ScreenManager.SpriteBatch.Draw(this.texture_parchment, new Rectangle(700, 150, 540, 440), new Color(200, 200, 200));

                uber_Misc.DrawTextFast(this.ScreenManager.SpriteBatch, this.ScreenManager.Fonts.MenuSpriteFont, current_challenge.title, new Vector2(970, 170), Enums.HAlign.Center, Constants.COLOR_PAPER_HIGHLIGHT, 1f, false);
                uber_Misc.DrawTextInABox(this.ScreenManager.Fonts.DetailsFont, 400, new Vector2(970, 220), this.ScreenManager, Constants.COLOR_PAPER_NORMAL, Enums.HAlign.Center, this.current_challenge.description);
                uber_Misc.DrawTextFast(this.ScreenManager.SpriteBatch, this.ScreenManager.Fonts.MenuSpriteFont, "Status:", new Vector2(740, 470), Enums.HAlign.Left, Constants.COLOR_PAPER_NORMAL, 1f, false);
                uber_Misc.DrawTextFast(this.ScreenManager.SpriteBatch, this.ScreenManager.Fonts.MenuSpriteFont, "Record:", new Vector2(740, 510), Enums.HAlign.Left, Constants.COLOR_PAPER_NORMAL, 1f, false);
                // The status label is right aligned at x 1200, and each progress value has its own
                // text and color.
                if(this.current_challenge.progress==Progress.Completed)
                    uber_Misc.DrawTextFast(this.ScreenManager.SpriteBatch, this.ScreenManager.Fonts.MenuSpriteFont, "Complete", new Vector2(1200, 470), Enums.HAlign.Right, new Color(20,140,20), 1f, false);
                if(this.current_challenge.progress == Progress.Locked)
                    uber_Misc.DrawTextFast(this.ScreenManager.SpriteBatch, this.ScreenManager.Fonts.MenuSpriteFont, "Locked", new Vector2(1200, 470), Enums.HAlign.Right, new Color(140,50,20), 1f, false);
                if(this.current_challenge.progress==Progress.Unlocked)
                    uber_Misc.DrawTextFast(this.ScreenManager.SpriteBatch, this.ScreenManager.Fonts.MenuSpriteFont, "Incomplete", new Vector2(1200, 470), Enums.HAlign.Right, Constants.COLOR_PAPER_HIGHLIGHT, 1f, false);
                // The record is shown only for completed challenges.
                if(this.current_challenge.progress==Progress.Completed)
                    uber_Misc.DrawTextFast(this.ScreenManager.SpriteBatch, this.ScreenManager.Fonts.MenuSpriteFont, this.current_challenge.record.ToString(), new Vector2(1200, 510), Enums.HAlign.Right, Constants.COLOR_PAPER_NORMAL, 1f, false);
                
                // The menu is drawn after the panels in the same deferred batch, so the list
                // appears over the parchment.
                this.menu.Draw();

                


            this.ScreenManager.SpriteBatch.End();
        }
    }
}
