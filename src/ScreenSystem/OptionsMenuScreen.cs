/*
 * Builds and runs a tabbed options screen whose four scrollable pages edit gameplay, audio, video
 * and key-binding settings held in Globals. LoadContent creates every row and puts each one into
 * one of four scrollers that share one rectangle. It then links keyboard navigation between the
 * tabs, the pages and the Back item, and fills in the value texts. Most settings change Globals at
 * once, through click handlers or through left/right presses read in HandleInput, and
 * SetMenuEntryText then refreshes the shown values. Video choices are held in instance fields
 * until they are applied, and rebinding puts HandleInput into a capture mode that takes the next
 * held key. The config file is saved after each new binding, after video changes are applied and
 * when the screen is left.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using FarseerPhysics.SamplesFramework;
using UberLibrary;

using Runers.Utilities;
using static Runers.Utilities.Enums;

namespace Runers.ScreenSystem
{
    /// <summary>
    /// This screen renders the "Options" menu, with which the player changes game-settings, such as audio, video and input.
    /// </summary>
    public class OptionsMenuScreen : GameScreen
    {
        // Menu Items
        uber_MenuItem tabAudioEntry;
        /// <summary>
        /// The four tab rows sit above the pages. Clicking one runs its SetTab handler, which shows
        /// that tab's scroller and colours that tab's label gold.
        /// </summary>
        uber_MenuItem tabVideoEntry;
        uber_MenuItem tabGameplayEntry;
        uber_MenuItem tabControlsEntry;

        /// <summary>
        /// Audio page rows. Each settings row carries two texts: texts[0] is the fixed label and
        /// texts[1] is the value that SetMenuEntryText rewrites.
        /// </summary>
        uber_MenuItem musicEnabledMenuEntry;
        uber_MenuItem musicVolumeMenuEntry;
        uber_MenuItem sfxEnabledMenuEntry;
        uber_MenuItem sfxVolumeMenuEntry;

        /// <summary>
        /// Gameplay page rows, listed in the order they are added to the gameplay scroller. The
        /// three map rows below belong to the same page.
        /// </summary>
        uber_MenuItem combatTextMenuEntry;
        uber_MenuItem showEnemyNamesMenuEntry;
        uber_MenuItem enemyHealthbarsMenuEntry;
        uber_MenuItem hurtScreenFlashMenuEntry;
        uber_MenuItem spellcdRotaryEntry;
        uber_MenuItem spellcdNumberEntry;
        uber_MenuItem statusTextMenuEntry;
        uber_MenuItem xpTextMenuEntry;
        uber_MenuItem sendAnonymousDataEntry;

        uber_MenuItem mapModeEntry;
        uber_MenuItem mapOpacityEntry;
        uber_MenuItem mapToggleEntry;

        /// <summary>
        /// Video page rows. Their handlers change only the staged fields full_screen,
        /// selected_resolution and perf_mode. Globals changes only when applyVideoChangesEntry is
        /// used.
        /// </summary>
        uber_MenuItem fullscreenEntry;
        uber_MenuItem toggleResolutionEntry;
        uber_MenuItem lowPerformanceModeEntry;
        uber_MenuItem applyVideoChangesEntry;

        /// <summary>
        /// Key-binding rows. All of them share the setWaiting handler, and HandleInput tells them
        /// apart by comparing entryForBind against each field by reference.
        /// </summary>
        uber_MenuItem bindUpEntry;
        uber_MenuItem bindDownEntry;
        uber_MenuItem bindLeftEntry;
        uber_MenuItem bindRightEntry;
        uber_MenuItem bindSwapEntry;
        uber_MenuItem bindMapEntry;
        uber_MenuItem bindInvEntry;
        uber_MenuItem bindPauseEntry;
        uber_MenuItem bindSpecialEntry;
        uber_MenuItem bindStatsEntry;

        /// <summary>
        /// Restores the fixed default key set through setDefaults. It has a single centred text, so
        /// SetMenuEntryText never writes to it.
        /// </summary>
        uber_MenuItem bindDefaultsEntry;

        /// <summary>
        /// Added to the menu directly and to no scroller. The last row of every scroller navigates
        /// down to it.
        /// </summary>
        uber_MenuItem backEntry;

        /// <summary>
        /// Owns every row and the four scrollers. HandleInput, Update and Draw all forward to it.
        /// </summary>
        uber_Menu menu;

        /// <summary>
        /// One scroller per tab. After LoadContent and after each tab handler, exactly one of them
        /// has been activated and the other three deactivated.
        /// </summary>
        uber_MenuScroller menu_audio_scroller;
        uber_MenuScroller menu_video_scroller;
        uber_MenuScroller menu_gameplay_scroller;
        uber_MenuScroller menu_controls_scroller;

        /// <summary>
        /// These textures are loaded in LoadContent. The three scroll textures are assigned only to
        /// the gameplay scroller.
        /// </summary>
        private Texture2D _background;
        private Texture2D scroll_up;
        private Texture2D scroll_down;
        private Texture2D scroll_bar;

        /// <summary>
        /// Seeds the staged video values from the applied Globals, so the video page opens showing
        /// the current settings. Each new instance starts again from the applied values.
        /// </summary>
        public OptionsMenuScreen()
        {
            HasCursor = true;

            full_screen = Globals.video_fullscreen;
            selected_resolution = Globals.video_resolution;
            perf_mode = Globals.performance_mode;
        }

        /// <summary>
        /// Load graphics content for the screen.
        /// </summary>
        public override void LoadContent()
        {
            base.LoadContent();

            // Registers this screen with the ScreenManager. LeaveScreen sets the reference back to
            // null, so it is only set while the screen is in use.
            ScreenManager.Options_Screen = this;

            _background = ScreenManager.Content.Load<Texture2D>("UI/inventory/inventory_parchment");

            scroll_up = ScreenManager.Content.Load<Texture2D>("UI/scroll_up_white");
            scroll_down = ScreenManager.Content.Load<Texture2D>("UI/scroll_down_white");
            scroll_bar = ScreenManager.Content.Load<Texture2D>("UI/scroll_slider_white");

            // The handles for the three grunt samples. HandleInput plays one of them at random as
            // a preview whenever the SFX volume is stepped.
            s_hit1 = RegisterSEMSoundEffect("sfx/enemy/male/male_grunt1");
            s_hit2 = RegisterSEMSoundEffect("sfx/enemy/male/male_grunt2");
            s_hit3 = RegisterSEMSoundEffect("sfx/enemy/male/male_grunt3");

            // Register a menu
            this.menu = new uber_Menu(this, ScreenManager.Fonts.MenuSpriteFont, DataLoader.UI_menu_highlight_rect);
            this.menu.default_fade_time = 0.2f;


            // scrollers
            Rectangle scroller_rect = new Rectangle(390, 100, 500, 440);

            // All four scrollers get the same rectangle, spanning x 390–890 and y 100–540, so
            // every page occupies the same area. The tab handlers choose between the pages with
            // Activate and Deactivate.
            menu.scrollers.Add(menu_gameplay_scroller = new uber_MenuScroller(this.menu, scroller_rect.X, scroller_rect.Y, scroller_rect.Width, scroller_rect.Height, 0, 11));
            menu.scrollers.Add(menu_audio_scroller = new uber_MenuScroller(this.menu, scroller_rect.X, scroller_rect.Y, scroller_rect.Width, scroller_rect.Height, 0, 11));
            menu.scrollers.Add(menu_video_scroller = new uber_MenuScroller(this.menu, scroller_rect.X, scroller_rect.Y, scroller_rect.Width, scroller_rect.Height, 0, 11));
            menu.scrollers.Add(menu_controls_scroller = new uber_MenuScroller(this.menu, scroller_rect.X, scroller_rect.Y, scroller_rect.Width, scroller_rect.Height, 0, 11));

            menu_gameplay_scroller.texture_scroll_up = scroll_up;
            menu_gameplay_scroller.texture_scroll_down = scroll_down;
            menu_gameplay_scroller.texture_scroll_bar = scroll_bar;

            // tabs
            menu.AddItem(tabGameplayEntry = new uber_MenuItem(450 - 58, 50, 124, 50, SetTabGameplay));
            // The tabs are 124 px wide and start at x 392 (450-58), 516 (450+66), 640 and 764.
            // Each tab starts where the previous one ends, so the row spans 392–888 and matches
            // the scroller's 390–890. Gameplay starts gold because it is the page activated at the
            // end of LoadContent.
            tabGameplayEntry.texts.Add(new uber_MenuItem.uber_menuItemText("Gameplay", Color.Gold, Vector2.Zero, HAlign.Center, 0.7f, true));
            tabGameplayEntry.texture_highlighted = DataLoader.UI_menu_highlight;

            menu.AddItem(tabAudioEntry = new uber_MenuItem(450 + 66, 50, 124, 50, SetTabAudio));
            tabAudioEntry.texts.Add(new uber_MenuItem.uber_menuItemText("Audio", Color.White, Vector2.Zero, HAlign.Center, 0.7f, true));
            tabAudioEntry.texture_highlighted = DataLoader.UI_menu_highlight;
            menu.AddItem(tabVideoEntry = new uber_MenuItem(640, 50, 124, 50, SetTabVideo));
            tabVideoEntry.texts.Add(new uber_MenuItem.uber_menuItemText("Video", Color.White, Vector2.Zero, HAlign.Center, 0.7f, true));
            tabVideoEntry.texture_highlighted = DataLoader.UI_menu_highlight;

            menu.AddItem(tabControlsEntry = new uber_MenuItem(764, 50, 124, 50, SetTabControls));
            tabControlsEntry.texts.Add(new uber_MenuItem.uber_menuItemText("Controls", Color.White, Vector2.Zero, HAlign.Center, 0.7f, true));
            tabControlsEntry.texture_highlighted = DataLoader.UI_menu_highlight;

            //////// Menu items

            // gameplay
            Rectangle small_menu_rect = new Rectangle(0, 0, 500, 40);
            // An offset of 240 is half the 500 px row width minus 10. The left-aligned label and
            // the right-aligned value therefore sit 10 px inside the row edges. The 230 offsets do
            // the same for the 480 px rows.
            Vector2 text_left = new Vector2(-240, 0);
            Vector2 text_right = new Vector2(240, 0);

            // The gameplay rows use the narrower 480 px size, while the audio, video and controls
            // rows use the 500 px size.
            Rectangle medium_menu_rect = new Rectangle(0, 0, 480, 40);
            Vector2 text_left2 = new Vector2(-230, 0);
            Vector2 text_right2 = new Vector2(230, 0);

            // Rows are created at (0,0); only their size and the offsets of their texts are set
            // here. The second text starts empty and is filled by the SetMenuEntryText call at the
            // end of LoadContent. Any row written there must keep this two-text layout, or
            // texts[1] will be out of range.
            menu.AddItem(musicEnabledMenuEntry = new uber_MenuItem(small_menu_rect.X, small_menu_rect.Y, small_menu_rect.Width, small_menu_rect.Height, new EventHandler(toggleMusic)));
            musicEnabledMenuEntry.texts.Add(new uber_MenuItem.uber_menuItemText("Music Enabled", Color.White, text_left, HAlign.Left, 0.7f, true));
            musicEnabledMenuEntry.texts.Add(new uber_MenuItem.uber_menuItemText("", Color.Gold, text_right, HAlign.Right, 0.7f, true));

            // Has no click handler. Music volume changes only through the left/right branch in
            // HandleInput.
            menu.AddItem(musicVolumeMenuEntry = new uber_MenuItem(small_menu_rect.X, small_menu_rect.Y, small_menu_rect.Width, small_menu_rect.Height, null));
            musicVolumeMenuEntry.texts.Add(new uber_MenuItem.uber_menuItemText("Music Volume", Color.White, text_left, HAlign.Left, 0.7f, true));
            musicVolumeMenuEntry.texts.Add(new uber_MenuItem.uber_menuItemText("", Color.Gold, text_right, HAlign.Right, 0.7f, true));

            menu.AddItem(sfxEnabledMenuEntry = new uber_MenuItem(small_menu_rect.X, small_menu_rect.Y, small_menu_rect.Width, small_menu_rect.Height, new EventHandler(toggleSfx)));
            sfxEnabledMenuEntry.texts.Add(new uber_MenuItem.uber_menuItemText("SFX Enabled", Color.White, text_left, HAlign.Left, 0.7f, true));
            sfxEnabledMenuEntry.texts.Add(new uber_MenuItem.uber_menuItemText("", Color.Gold, text_right, HAlign.Right, 0.7f, true));

            // Like music volume, this row has no click handler. Left/right in HandleInput changes
            // the value and plays a grunt sample so the new level can be heard.
            menu.AddItem(sfxVolumeMenuEntry = new uber_MenuItem(small_menu_rect.X, small_menu_rect.Y, small_menu_rect.Width, small_menu_rect.Height, null));
            sfxVolumeMenuEntry.texts.Add(new uber_MenuItem.uber_menuItemText("SFX Volume", Color.White, text_left, HAlign.Left, 0.7f, true));
            sfxVolumeMenuEntry.texts.Add(new uber_MenuItem.uber_menuItemText("", Color.Gold, text_right, HAlign.Right, 0.7f, true));

            menu.AddItem(combatTextMenuEntry = new uber_MenuItem(medium_menu_rect.X, medium_menu_rect.Y, medium_menu_rect.Width, medium_menu_rect.Height, new EventHandler(toggleFloatingText)));
            combatTextMenuEntry.texts.Add(new uber_MenuItem.uber_menuItemText("Floating Combat Text", Color.White, text_left2, HAlign.Left, 0.7f, true));
            combatTextMenuEntry.texts.Add(new uber_MenuItem.uber_menuItemText("", Color.Gold, text_right2, HAlign.Right, 0.7f, true));

            menu.AddItem(showEnemyNamesMenuEntry = new uber_MenuItem(medium_menu_rect.X, medium_menu_rect.Y, medium_menu_rect.Width, medium_menu_rect.Height, new EventHandler(toggleShowEnemyNames)));
            showEnemyNamesMenuEntry.texts.Add(new uber_MenuItem.uber_menuItemText("Show Enemy Names", Color.White, text_left2, HAlign.Left, 0.7f, true));
            showEnemyNamesMenuEntry.texts.Add(new uber_MenuItem.uber_menuItemText("", Color.Gold, text_right2, HAlign.Right, 0.7f, true));

            menu.AddItem(enemyHealthbarsMenuEntry = new uber_MenuItem(medium_menu_rect.X, medium_menu_rect.Y, medium_menu_rect.Width, medium_menu_rect.Height, new EventHandler(toggleEnemyHPBars)));
            enemyHealthbarsMenuEntry.texts.Add(new uber_MenuItem.uber_menuItemText("Enemy Health Bars", Color.White, text_left2, HAlign.Left, 0.7f, true));
            enemyHealthbarsMenuEntry.texts.Add(new uber_MenuItem.uber_menuItemText("", Color.Gold, text_right2, HAlign.Right, 0.7f, true));

            menu.AddItem(hurtScreenFlashMenuEntry = new uber_MenuItem(medium_menu_rect.X, medium_menu_rect.Y, medium_menu_rect.Width, medium_menu_rect.Height, new EventHandler(togglehurtScreenFlash)));
            hurtScreenFlashMenuEntry.texts.Add(new uber_MenuItem.uber_menuItemText("Screen Flash When Hurt", Color.White, text_left2, HAlign.Left, 0.7f, true));
            hurtScreenFlashMenuEntry.texts.Add(new uber_MenuItem.uber_menuItemText("", Color.Gold, text_right2, HAlign.Right, 0.7f, true));   

            menu.AddItem(spellcdRotaryEntry = new uber_MenuItem(medium_menu_rect.X, medium_menu_rect.Y, medium_menu_rect.Width, medium_menu_rect.Height, new EventHandler(toggleSpellcdRotary)));
            spellcdRotaryEntry.texts.Add(new uber_MenuItem.uber_menuItemText("Cooldown Rotary", Color.White, text_left2, HAlign.Left, 0.7f, true));
            spellcdRotaryEntry.texts.Add(new uber_MenuItem.uber_menuItemText("", Color.Gold, text_right2, HAlign.Right, 0.7f, true));   
            
            menu.AddItem(spellcdNumberEntry = new uber_MenuItem(medium_menu_rect.X, medium_menu_rect.Y, medium_menu_rect.Width, medium_menu_rect.Height, new EventHandler(toggleSpellcdNumber)));
            spellcdNumberEntry.texts.Add(new uber_MenuItem.uber_menuItemText("Cooldown Timer", Color.White, text_left2, HAlign.Left, 0.7f, true));
            spellcdNumberEntry.texts.Add(new uber_MenuItem.uber_menuItemText("", Color.Gold, text_right2, HAlign.Right, 0.7f, true));

            menu.AddItem(statusTextMenuEntry = new uber_MenuItem(medium_menu_rect.X, medium_menu_rect.Y, medium_menu_rect.Width, medium_menu_rect.Height, new EventHandler(toggleStatusText)));
            statusTextMenuEntry.texts.Add(new uber_MenuItem.uber_menuItemText("Status Text", Color.White, text_left2, HAlign.Left, 0.7f, true));
            statusTextMenuEntry.texts.Add(new uber_MenuItem.uber_menuItemText("", Color.Gold, text_right2, HAlign.Right, 0.7f, true));

            menu.AddItem(xpTextMenuEntry = new uber_MenuItem(medium_menu_rect.X, medium_menu_rect.Y, medium_menu_rect.Width, medium_menu_rect.Height, new EventHandler(toggleXpText)));
            xpTextMenuEntry.texts.Add(new uber_MenuItem.uber_menuItemText("XP Text", Color.White, text_left2, HAlign.Left, 0.7f, true));
            xpTextMenuEntry.texts.Add(new uber_MenuItem.uber_menuItemText("", Color.Gold, text_right2, HAlign.Right, 0.7f, true));           

            // Backs the integer setting Globals.send_anonymous_data rather than a bool. Both
            // toggleAnonymousData and SetMenuEntryText treat it as 0 or 1.
            menu.AddItem(sendAnonymousDataEntry = new uber_MenuItem(medium_menu_rect.X, medium_menu_rect.Y, medium_menu_rect.Width, medium_menu_rect.Height, new EventHandler(toggleAnonymousData)));
            sendAnonymousDataEntry.texts.Add(new uber_MenuItem.uber_menuItemText("Send Anonymous Stats", Color.White, text_left2, HAlign.Left, 0.7f, true));
            sendAnonymousDataEntry.texts.Add(new uber_MenuItem.uber_menuItemText("", Color.Gold, text_right2, HAlign.Right, 0.7f, true));

            menu.AddItem(mapModeEntry = new uber_MenuItem(medium_menu_rect.X, medium_menu_rect.Y, medium_menu_rect.Width, medium_menu_rect.Height, new EventHandler(toggleMapMode)));
            mapModeEntry.texts.Add(new uber_MenuItem.uber_menuItemText("Map Position", Color.White, text_left2, HAlign.Left, 0.7f, true));
            mapModeEntry.texts.Add(new uber_MenuItem.uber_menuItemText("", Color.Gold, text_right2, HAlign.Right, 0.7f, true));

            // Has no click handler. Opacity moves in steps of 0.05 through left/right in
            // HandleInput and is shown as a percentage.
            menu.AddItem(mapOpacityEntry = new uber_MenuItem(medium_menu_rect.X, medium_menu_rect.Y, medium_menu_rect.Width, medium_menu_rect.Height, null));
            mapOpacityEntry.texts.Add(new uber_MenuItem.uber_menuItemText("Map Opacity", Color.White, text_left2, HAlign.Left, 0.7f, true));
            mapOpacityEntry.texts.Add(new uber_MenuItem.uber_menuItemText("", Color.Gold, text_right2, HAlign.Right, 0.7f, true));

            menu.AddItem(mapToggleEntry = new uber_MenuItem(medium_menu_rect.X, medium_menu_rect.Y, medium_menu_rect.Width, medium_menu_rect.Height, new EventHandler(toggleMapToggle)));
            mapToggleEntry.texts.Add(new uber_MenuItem.uber_menuItemText("Map Toggle Mode", Color.White, text_left2, HAlign.Left, 0.7f, true));
            mapToggleEntry.texts.Add(new uber_MenuItem.uber_menuItemText("", Color.Gold, text_right2, HAlign.Right, 0.7f, true));

            // video
            menu.AddItem(fullscreenEntry = new uber_MenuItem(small_menu_rect.X, small_menu_rect.Y, small_menu_rect.Width, small_menu_rect.Height, new EventHandler(toggleFullScreen)));
            // Clicking this row or pressing left/right on it flips only the staged full_screen
            // field. Nothing reaches the display until Apply Video Changes is used.
            fullscreenEntry.texts.Add(new uber_MenuItem.uber_menuItemText("Full Screen", Color.White, text_left, HAlign.Left, 0.7f, true));
            fullscreenEntry.texts.Add(new uber_MenuItem.uber_menuItemText("", Color.Gold, text_right, HAlign.Right, 0.7f, true));

            menu.AddItem(toggleResolutionEntry = new uber_MenuItem(small_menu_rect.X, small_menu_rect.Y, small_menu_rect.Width, small_menu_rect.Height, new EventHandler(toggleResolution)));
            toggleResolutionEntry.texts.Add(new uber_MenuItem.uber_menuItemText("Resolution", Color.White, text_left, HAlign.Left, 0.7f, true));
            toggleResolutionEntry.texts.Add(new uber_MenuItem.uber_menuItemText("", Color.Gold, text_right, HAlign.Right, 0.7f, true));

            menu.AddItem(lowPerformanceModeEntry = new uber_MenuItem(small_menu_rect.X, small_menu_rect.Y, small_menu_rect.Width, small_menu_rect.Height, new EventHandler(togglePerformance)));
            lowPerformanceModeEntry.texts.Add(new uber_MenuItem.uber_menuItemText("Low Performance Mode", Color.White, text_left, HAlign.Left, 0.7f, true));
            lowPerformanceModeEntry.texts.Add(new uber_MenuItem.uber_menuItemText("", Color.Gold, text_right, HAlign.Right, 0.7f, true));

            menu.AddItem(applyVideoChangesEntry = new uber_MenuItem(small_menu_rect.X, small_menu_rect.Y, small_menu_rect.Width, small_menu_rect.Height, new EventHandler(ApplyVideoChanges)));
            // A single centred text with no value slot. Clicking it runs ApplyVideoChanges, which
            // applies all three staged video values together.
            applyVideoChangesEntry.texts.Add(new uber_MenuItem.uber_menuItemText("Apply Video Changes", Color.White, Vector2.Zero, HAlign.Center, 0.7f, true));

            //controls
            menu.AddItem(bindUpEntry = new uber_MenuItem(small_menu_rect.X, small_menu_rect.Y, small_menu_rect.Width, small_menu_rect.Height, new EventHandler(setWaiting)));
            // setWaiting stores its sender as entryForBind. A key captured later is written to a
            // Globals binding only when that sender is one of these ten bind rows.
            bindUpEntry.texts.Add(new uber_MenuItem.uber_menuItemText("Up", Color.White, text_left, HAlign.Left, 0.7f, true));
            bindUpEntry.texts.Add(new uber_MenuItem.uber_menuItemText("", Color.Gold, text_right, HAlign.Right, 0.7f, true));

            menu.AddItem(bindDownEntry = new uber_MenuItem(small_menu_rect.X, small_menu_rect.Y, small_menu_rect.Width, small_menu_rect.Height, new EventHandler(setWaiting)));
            bindDownEntry.texts.Add(new uber_MenuItem.uber_menuItemText("Down", Color.White, text_left, HAlign.Left, 0.7f, true));
            bindDownEntry.texts.Add(new uber_MenuItem.uber_menuItemText("", Color.Gold, text_right, HAlign.Right, 0.7f, true));

            menu.AddItem(bindLeftEntry = new uber_MenuItem(small_menu_rect.X, small_menu_rect.Y, small_menu_rect.Width, small_menu_rect.Height, new EventHandler(setWaiting)));
            bindLeftEntry.texts.Add(new uber_MenuItem.uber_menuItemText("Left", Color.White, text_left, HAlign.Left, 0.7f, true));
            bindLeftEntry.texts.Add(new uber_MenuItem.uber_menuItemText("", Color.Gold, text_right, HAlign.Right, 0.7f, true));

            menu.AddItem(bindRightEntry = new uber_MenuItem(small_menu_rect.X, small_menu_rect.Y, small_menu_rect.Width, small_menu_rect.Height, new EventHandler(setWaiting)));
            bindRightEntry.texts.Add(new uber_MenuItem.uber_menuItemText("Right", Color.White, text_left, HAlign.Left, 0.7f, true));
            bindRightEntry.texts.Add(new uber_MenuItem.uber_menuItemText("", Color.Gold, text_right, HAlign.Right, 0.7f, true));

            menu.AddItem(bindSwapEntry = new uber_MenuItem(small_menu_rect.X, small_menu_rect.Y, small_menu_rect.Width, small_menu_rect.Height, new EventHandler(setWaiting)));
            bindSwapEntry.texts.Add(new uber_MenuItem.uber_menuItemText("Swap Spells", Color.White, text_left, HAlign.Left, 0.7f, true));
            bindSwapEntry.texts.Add(new uber_MenuItem.uber_menuItemText("", Color.Gold, text_right, HAlign.Right, 0.7f, true));

            menu.AddItem(bindMapEntry = new uber_MenuItem(small_menu_rect.X, small_menu_rect.Y, small_menu_rect.Width, small_menu_rect.Height, new EventHandler(setWaiting)));
            bindMapEntry.texts.Add(new uber_MenuItem.uber_menuItemText("Toggle Map", Color.White, text_left, HAlign.Left, 0.7f, true));
            bindMapEntry.texts.Add(new uber_MenuItem.uber_menuItemText("", Color.Gold, text_right, HAlign.Right, 0.7f, true));

            menu.AddItem(bindInvEntry = new uber_MenuItem(small_menu_rect.X, small_menu_rect.Y, small_menu_rect.Width, small_menu_rect.Height, new EventHandler(setWaiting)));
            bindInvEntry.texts.Add(new uber_MenuItem.uber_menuItemText("Inventory", Color.White, text_left, HAlign.Left, 0.7f, true));
            bindInvEntry.texts.Add(new uber_MenuItem.uber_menuItemText("", Color.Gold, text_right, HAlign.Right, 0.7f, true));

            menu.AddItem(bindPauseEntry = new uber_MenuItem(small_menu_rect.X, small_menu_rect.Y, small_menu_rect.Width, small_menu_rect.Height, new EventHandler(setWaiting)));
            bindPauseEntry.texts.Add(new uber_MenuItem.uber_menuItemText("Pause Game", Color.White, text_left, HAlign.Left, 0.7f, true));
            bindPauseEntry.texts.Add(new uber_MenuItem.uber_menuItemText("", Color.Gold, text_right, HAlign.Right, 0.7f, true));

            menu.AddItem(bindSpecialEntry = new uber_MenuItem(small_menu_rect.X, small_menu_rect.Y, small_menu_rect.Width, small_menu_rect.Height, new EventHandler(setWaiting)));
            bindSpecialEntry.texts.Add(new uber_MenuItem.uber_menuItemText("Active Ability", Color.White, text_left, HAlign.Left, 0.7f, true));
            bindSpecialEntry.texts.Add(new uber_MenuItem.uber_menuItemText("", Color.Gold, text_right, HAlign.Right, 0.7f, true));

            menu.AddItem(bindStatsEntry = new uber_MenuItem(small_menu_rect.X, small_menu_rect.Y, small_menu_rect.Width, small_menu_rect.Height, new EventHandler(setWaiting)));
            bindStatsEntry.texts.Add(new uber_MenuItem.uber_menuItemText("Show Statistics", Color.White, text_left, HAlign.Left, 0.7f, true));
            bindStatsEntry.texts.Add(new uber_MenuItem.uber_menuItemText("", Color.Gold, text_right, HAlign.Right, 0.7f, true));

            menu.AddItem(bindDefaultsEntry = new uber_MenuItem(small_menu_rect.X, small_menu_rect.Y, small_menu_rect.Width, small_menu_rect.Height, new EventHandler(setDefaults)));
            // The second text row left out here is deliberate, because setDefaults rewrites the
            // bindings and SetMenuEntryText shows them on the individual bind rows.
            bindDefaultsEntry.texts.Add(new uber_MenuItem.uber_menuItemText("Defaults", Color.White, Vector2.Zero, HAlign.Center, 0.7f, true));


            // Spans x 540–740, so it is centred on x 640, the middle of the tab row. It uses the
            // screen's OnScreenCancel handler as its click action.
            backEntry = new uber_MenuItem(450 + 90, 620, 200, 40, OnScreenCancel);
            backEntry.texts.Add(new uber_MenuItem.uber_menuItemText("Back", Color.White, Vector2.Zero, HAlign.Center, 0.7f, true));
            backEntry.texture_highlighted = DataLoader.UI_menu_highlight;
            menu.AddItem(backEntry);

            // clamp the last to
            menu_gameplay_scroller.first_item_nav_up = tabGameplayEntry;
            // Each page's ends are linked outward: moving up from a page's first row returns to
            // that page's own tab, and moving down from its last row reaches Back.
            menu_gameplay_scroller.last_item_nav_down = backEntry;
            menu_audio_scroller.first_item_nav_up = tabAudioEntry;
            menu_audio_scroller.last_item_nav_down = backEntry;
            menu_video_scroller.first_item_nav_up = tabVideoEntry;
            menu_video_scroller.last_item_nav_down = backEntry;
            menu_controls_scroller.first_item_nav_up = tabControlsEntry;
            menu_controls_scroller.last_item_nav_down = backEntry;

            // add to scroller
            menu_audio_scroller.AddItem(musicEnabledMenuEntry);
            // The order of the AddItem calls is the order the rows have within their page. Each
            // page's first row also becomes its tab's item_nav_down target further below.
            menu_audio_scroller.AddItem(musicVolumeMenuEntry);
            menu_audio_scroller.AddItem(sfxEnabledMenuEntry);
            menu_audio_scroller.AddItem(sfxVolumeMenuEntry);

            menu_gameplay_scroller.AddItem(combatTextMenuEntry);
            menu_gameplay_scroller.AddItem(showEnemyNamesMenuEntry);
            menu_gameplay_scroller.AddItem(enemyHealthbarsMenuEntry);
            menu_gameplay_scroller.AddItem(hurtScreenFlashMenuEntry);
            menu_gameplay_scroller.AddItem(spellcdRotaryEntry);
            menu_gameplay_scroller.AddItem(spellcdNumberEntry);
            menu_gameplay_scroller.AddItem(statusTextMenuEntry);
            menu_gameplay_scroller.AddItem(xpTextMenuEntry);
            menu_gameplay_scroller.AddItem(sendAnonymousDataEntry);
            menu_gameplay_scroller.AddItem(mapModeEntry);
            menu_gameplay_scroller.AddItem(mapOpacityEntry);
            menu_gameplay_scroller.AddItem(mapToggleEntry);           

            menu_video_scroller.AddItem(fullscreenEntry);
            menu_video_scroller.AddItem(toggleResolutionEntry);
            menu_video_scroller.AddItem(lowPerformanceModeEntry);
            menu_video_scroller.AddItem(applyVideoChangesEntry);

            menu_controls_scroller.AddItem(bindUpEntry);
            menu_controls_scroller.AddItem(bindDownEntry);
            menu_controls_scroller.AddItem(bindLeftEntry);
            menu_controls_scroller.AddItem(bindRightEntry);
            menu_controls_scroller.AddItem(bindSwapEntry);
            menu_controls_scroller.AddItem(bindMapEntry);
            menu_controls_scroller.AddItem(bindInvEntry);
            menu_controls_scroller.AddItem(bindPauseEntry);
            menu_controls_scroller.AddItem(bindSpecialEntry);
            menu_controls_scroller.AddItem(bindStatsEntry);
            menu_controls_scroller.AddItem(bindDefaultsEntry);

            // This starting state must match the tab label colours set above, where only Gameplay
            // is gold. If the default page changes, the tab colours must change with it.
            menu_gameplay_scroller.Activate();
            menu_audio_scroller.Deactivate();
            menu_video_scroller.Deactivate();
            menu_controls_scroller.Deactivate();



            // extra setup
            tabGameplayEntry.item_nav_right = tabAudioEntry;
            // Links the tabs in a left/right chain. Gameplay gets no left link and Controls no
            // right link here, so the chain does not wrap.
            tabAudioEntry.item_nav_right = tabVideoEntry;
            tabVideoEntry.item_nav_right = tabControlsEntry;

            tabControlsEntry.item_nav_left = tabVideoEntry;
            tabVideoEntry.item_nav_left = tabAudioEntry;
            tabAudioEntry.item_nav_left = tabGameplayEntry;


            // items[0] requires every scroller to hold at least one row already, so these links
            // must stay after the AddItem calls. The SetMenuEntryText call that follows reads
            // every row field, so it must remain the last step of LoadContent.
            tabGameplayEntry.item_nav_down = menu_gameplay_scroller.items[0];
            tabAudioEntry.item_nav_down = menu_audio_scroller.items[0];
            tabVideoEntry.item_nav_down = menu_video_scroller.items[0];
            tabControlsEntry.item_nav_down = menu_controls_scroller.items[0];

            // set the menu entry text
            SetMenuEntryText();
        }

        #region Tab Functions

        /// <summary>
        /// Five 16:9 sizes in the order toggleResolution cycles through them. count is a sentinel
        /// equal to 5 and is used only for wrapping. ApplyResolution and GetResolutionString each
        /// map the members separately, so a new size needs a branch in both.
        /// </summary>
        public enum Resolutions
        {
            // 16:9
            r800x450, r1152x648, r1280x720,  r1600x900, r1920x1080, count
        };

        /// <summary>
        /// Stay -1 until LoadContent registers the grunt samples.
        /// </summary>
        private int s_hit1 = -1;
        private int s_hit2 = -1;
        private int s_hit3 = -1;

        /// <summary>
        /// Each tab handler sets all four scrollers and all four tab colours, so the result does
        /// not depend on which tab was active before.
        /// </summary>
        void SetTabGameplay(object sender, EventArgs e)
        {
            menu_gameplay_scroller.Activate();
            menu_audio_scroller.Deactivate();
            menu_video_scroller.Deactivate();
            menu_controls_scroller.Deactivate();

            tabGameplayEntry.texts[0]._text_color = Color.Gold;
            tabAudioEntry.texts[0]._text_color = Color.White;
            tabVideoEntry.texts[0]._text_color = Color.White;
            tabControlsEntry.texts[0]._text_color = Color.White;
        }
        void SetTabAudio(object sender, EventArgs e)
        {
            menu_gameplay_scroller.Deactivate();
            menu_audio_scroller.Activate();
            menu_video_scroller.Deactivate();
            menu_controls_scroller.Deactivate();

            tabGameplayEntry.texts[0]._text_color = Color.White;
            tabAudioEntry.texts[0]._text_color = Color.Gold;
            tabVideoEntry.texts[0]._text_color = Color.White;
            tabControlsEntry.texts[0]._text_color = Color.White;
        }

        void SetTabVideo(object sender, EventArgs e)
        {
            menu_gameplay_scroller.Deactivate();
            menu_audio_scroller.Deactivate();
            menu_video_scroller.Activate();
            menu_controls_scroller.Deactivate();

            tabGameplayEntry.texts[0]._text_color = Color.White;
            tabAudioEntry.texts[0]._text_color = Color.White;
            tabVideoEntry.texts[0]._text_color = Color.Gold;
            tabControlsEntry.texts[0]._text_color = Color.White;
        }
        void SetTabControls(object sender, EventArgs e)
        {
            menu_gameplay_scroller.Deactivate();
            menu_audio_scroller.Deactivate();
            menu_video_scroller.Deactivate();
            menu_controls_scroller.Activate();

            tabGameplayEntry.texts[0]._text_color = Color.White;
            tabAudioEntry.texts[0]._text_color = Color.White;
            tabVideoEntry.texts[0]._text_color = Color.White;
            tabControlsEntry.texts[0]._text_color = Color.Gold;
        }

        #endregion

        #region Audio
        /// <summary>
        /// Flips music on or off, then calls Globals.VolumeUpdate(false), the same call HandleInput
        /// makes after any music change. Last, it refreshes the value texts.
        /// </summary>
        void toggleMusic(object sender, EventArgs e)
        {
            Globals.music_enabled = !Globals.music_enabled;
            Globals.VolumeUpdate(false);
            SetMenuEntryText();
        }
        #endregion

        #region Video
        /// <summary>
        /// Toggles in this group flip one Globals flag and rebuild the value texts. HandleInput
        /// reuses several of them for left/right presses, passing null for sender and args, which
        /// the toggles do not read.
        /// </summary>
        void toggleEnemyHPBars(object sender, EventArgs e)
        {
            Globals.enable_enemy_healthbars = !Globals.enable_enemy_healthbars;
            SetMenuEntryText();
        }

        void togglehurtScreenFlash(object sender, EventArgs e)
        {
            Globals.hurt_screen_flash = !Globals.hurt_screen_flash;
            SetMenuEntryText();
        }
        #endregion
        #region Gameplay
        /// <summary>
        /// Passes Globals.internal_base_sfx_volume to SFXUpdate, while the volume branch in
        /// HandleInput calls SFXUpdate with no argument. The SFX Enabled row has no left/right
        /// branch in HandleInput, so only a click toggles it.
        /// </summary>
        void toggleSfx(object sender, EventArgs e)
        {
            Globals.sfx_enabled = !Globals.sfx_enabled;
            Globals.SFXUpdate(Globals.internal_base_sfx_volume);
            SetMenuEntryText();
        }

        void toggleFloatingText(object sender, EventArgs e)
        {
            Globals.combat_text_enabled = !Globals.combat_text_enabled;
            SetMenuEntryText();
        }
        void toggleShowEnemyNames(object sender, EventArgs e)
        {
            Globals.showEnemyNames = !Globals.showEnemyNames;
            SetMenuEntryText();
        }
        /// <summary>
        /// Switches between 0 and 1 through (x + 1) % 2, so 0 becomes 1 and 1 becomes 0. Any other
        /// stored value, such as 2, becomes 1 after one press.
        /// </summary>
        void toggleAnonymousData(object sender, EventArgs e)
        {
            Globals.send_anonymous_data = (Globals.send_anonymous_data + 1) % 2;
            SetMenuEntryText();
        }

        void toggleMultiNames(object sender, EventArgs e)
        {
            Globals.multiplayer_player_names = !Globals.multiplayer_player_names;
            SetMenuEntryText();
        }

        /// <summary>
        /// Left/right on this row flips Globals.spellcd_rotary inline in HandleInput; this handler
        /// is used for clicks.
        /// </summary>
        void toggleSpellcdRotary(object sender, EventArgs e)
        {
            Globals.spellcd_rotary = !Globals.spellcd_rotary;
            SetMenuEntryText();
        }
        void toggleSpellcdNumber(object sender, EventArgs e)
        {
            Globals.spellcd_number = !Globals.spellcd_number;
            SetMenuEntryText();
        }
        void toggleStatusText(object sender, EventArgs e)
        {
            Globals.status_text_enabled = !Globals.status_text_enabled;
            SetMenuEntryText();
        }
        void toggleXpText(object sender, EventArgs e)
        {
            Globals.xp_floating_text = !Globals.xp_floating_text;
            SetMenuEntryText();
        }

        /// <summary>
        /// Cycles through four layouts: MapNW, then MapNE, then MapNW|StatsSW, then MapNE|StatsSE,
        /// and back to MapNW. A value outside these four matches no branch and is left unchanged,
        /// but the texts are still refreshed.
        /// </summary>
        void toggleMapMode(object sender, EventArgs e)
        {
            if (Globals.map_mode == MapMode.MapNW) 
                Globals.map_mode = MapMode.MapNE;
            else if (Globals.map_mode == MapMode.MapNE)
                Globals.map_mode = (MapMode.MapNW | MapMode.StatsSW);
            else if (Globals.map_mode == (MapMode.MapNW | MapMode.StatsSW))
                Globals.map_mode = (MapMode.MapNE | MapMode.StatsSE);
            else if (Globals.map_mode == (MapMode.MapNE | MapMode.StatsSE))
                Globals.map_mode = MapMode.MapNW;

            SetMenuEntryText();
        }
        void toggleMapToggle(object sender, EventArgs e)
        {
            Globals.map_toggle = !Globals.map_toggle;
            SetMenuEntryText();
        }
        /// <summary>
        /// Builds the label by testing flags separately. For example, MapNE|StatsSE gives "Map " +
        /// "+ Info" + ": Right" = "Map + Info: Right", and plain MapNW gives "Map : Left". If both
        /// map flags are set, both suffixes are appended.
        /// </summary>
        private string GetMapModeString()
        {
            string retStr = "";
            bool statsEnabled = false;
            if ((Globals.map_mode & MapMode.StatsSE) == MapMode.StatsSE)
                statsEnabled = true;
            if ((Globals.map_mode & MapMode.StatsSW) == MapMode.StatsSW)
                statsEnabled = true;

            retStr = "Map ";
            if (statsEnabled)
                retStr += "+ Info";
            if ((Globals.map_mode & MapMode.MapNE) == MapMode.MapNE)
                retStr += ": Right";
            if ((Globals.map_mode & MapMode.MapNW) == MapMode.MapNW)
                retStr += ": Left";
            return retStr;
        }
        #endregion

        /// <summary>
        /// Rewrites texts[1] of every two-text row from Globals, except the video rows, which read
        /// the staged fields. It runs after each change and on every HandleInput call where a row
        /// is selected, so the shown values follow even settings changed inline.
        /// </summary>
        private void SetMenuEntryText()
        {
            musicEnabledMenuEntry.texts[1].text = Globals.music_enabled ? "Yes" : "No";
            // Volumes in 0..1 are shown as whole steps 0..10. For example, 0.7f displays "7", and
            // a value that has drifted to 0.6999 still rounds to "7".
            musicVolumeMenuEntry.texts[1].text = (Math.Round(Globals.music_volume * 10)).ToString();
            sfxEnabledMenuEntry.texts[1].text = Globals.sfx_enabled ? "Yes" : "No";
            sfxVolumeMenuEntry.texts[1].text = (Math.Round(Globals.sfx_volume * 10)).ToString();
            combatTextMenuEntry.texts[1].text = Globals.combat_text_enabled ? "On" : "Off";
            showEnemyNamesMenuEntry.texts[1].text = Globals.showEnemyNames ? "On" : "Off";
            enemyHealthbarsMenuEntry.texts[1].text = Globals.enable_enemy_healthbars ? "On" : "Off";
            hurtScreenFlashMenuEntry.texts[1].text = Globals.hurt_screen_flash ? "On" : "Off";
            spellcdRotaryEntry.texts[1].text = Globals.spellcd_rotary ? "On" : "Off"; 
            spellcdNumberEntry.texts[1].text = Globals.spellcd_number ? "On" : "Off";
            statusTextMenuEntry.texts[1].text = Globals.status_text_enabled ? "On" : "Off";
            xpTextMenuEntry.texts[1].text = Globals.xp_floating_text ? "On" : "Off";
            sendAnonymousDataEntry.texts[1].text = Globals.send_anonymous_data == 1 ? "Yes" : "No";
            mapModeEntry.texts[1].text = GetMapModeString();
            // An opacity of 0.85 multiplies to 85 and displays "85%".
            mapOpacityEntry.texts[1].text = uber_Misc.Round(Globals.map_opacity * 100f).ToString() + "%";
            mapToggleEntry.texts[1].text = Globals.map_toggle ? "Toggle" : "Hold";
            // Shows the staged video values, which can differ from the applied Globals until Apply
            // Video Changes runs.
            fullscreenEntry.texts[1].text = this.full_screen ? "Yes" : "No";
            toggleResolutionEntry.texts[1].text = GetResolutionString();
            lowPerformanceModeEntry.texts[1].text = perf_mode ? "Yes" : "No";
            // Keys.ToString gives the enum member name, so for example the default binding shows
            // "W" or "Space".
            bindUpEntry.texts[1].text = Globals.key_up.ToString();
            bindDownEntry.texts[1].text = Globals.key_down.ToString();
            bindLeftEntry.texts[1].text = Globals.key_left.ToString();
            bindRightEntry.texts[1].text = Globals.key_right.ToString();
            bindSwapEntry.texts[1].text = Globals.key_swap.ToString();
            bindInvEntry.texts[1].text = Globals.key_inventory.ToString();
            bindMapEntry.texts[1].text = Globals.key_map.ToString();
            bindSpecialEntry.texts[1].text = Globals.key_special.ToString();
            bindStatsEntry.texts[1].text = Globals.key_statistics.ToString();
            bindPauseEntry.texts[1].text = Globals.key_pause.ToString();
        }

        /// <summary>
        /// Reports whether the key matches any of the ten actions, including the one being rebound.
        /// Pressing an action's current key therefore also counts as already bound.
        /// </summary>
        public static bool IsKeyBound(Keys key)
        {
            if(key == Globals.key_up     ||
                key == Globals.key_down  ||
                key == Globals.key_inventory ||
                key == Globals.key_left  ||
                key == Globals.key_map   ||
                key == Globals.key_pause ||
                key == Globals.key_right ||
                key == Globals.key_swap  ||
                key == Globals.key_special ||
                key == Globals.key_statistics)
                return true;
            return false;
        }

        /// <summary>
        /// Has two modes. While waitingForBind is true, only capture runs and every path returns
        /// before base.HandleInput. Otherwise the menu processes navigation and the selected row
        /// reacts to left/right presses.
        /// </summary>
        public override void HandleInput(InputHelper input, GameTime gameTime)
        {
            if (waitingForBind)
            {
                // A new left or right click cancels the capture and leaves the binding unchanged.
                if (input.IsNewMouseButtonPress(MouseButtons.LeftButton) ||
                    input.IsNewMouseButtonPress(MouseButtons.RightButton))
                {
                    waitingForBind = false;
                    keybind_status_text = "";
                    return;
                }
                // GetPressedKeys lists every key currently held, not just new presses. With
                // nothing held, the screen keeps waiting, and when several keys are held only the
                // first entry in the array is used.
                Keys[] pressed = input.KeyboardState.GetPressedKeys();
                if (pressed.Length == 0)
                    return;

                // Enter is refused, so the capture keeps waiting and the message asks for another
                // key.
                if (pressed[0] == Keys.Enter)
                {
                    keybind_status_text = "Cannot bind to " + pressed[0] + ", please try again";
                    return;
                }
                    
                // A duplicate is refused while capture continues, so no two actions end up sharing
                // a key through this path.
                if (IsKeyBound(pressed[0]))
                {
                    keybind_status_text =  "\"" + pressed[0] + "\" is already bound, please try again";
                    return;
                }

                // Exactly one branch can match, because entryForBind holds a single row. If it
                // matches none of the ten rows, no binding changes, but the capture still ends and
                // the config is saved.
                if (entryForBind == bindUpEntry)
                    Globals.key_up = pressed[0];
                if (entryForBind == bindLeftEntry)
                    Globals.key_left = pressed[0];
                if (entryForBind == bindDownEntry)
                    Globals.key_down = pressed[0];
                if (entryForBind == bindRightEntry)
                    Globals.key_right = pressed[0];
                if (entryForBind == bindSwapEntry)
                    Globals.key_swap = pressed[0];
                if (entryForBind == bindMapEntry)
                    Globals.key_map = pressed[0];
                if (entryForBind == bindInvEntry)
                    Globals.key_inventory = pressed[0];
                if (entryForBind == bindPauseEntry)
                    Globals.key_pause = pressed[0];
                if (entryForBind == bindSpecialEntry)
                    Globals.key_special = pressed[0];
                if (entryForBind == bindStatsEntry)
                    Globals.key_statistics = pressed[0];

                // Ends capture mode, clears the prompt and saves the new binding to the config
                // file straight away.
                waitingForBind = false;
                keybind_status_text = "";
                uber_Misc.saveConfig("Content/config.ini");
                return;
            }
            else
            {
                // The menu handles input first, so the selected row read next reflects this
                // frame's navigation.
                menu.HandleInput(input);
                uber_MenuItem item = menu.GetSelectedItem();
                if (item != null)
                {
                    // VolumeUpdate runs on every call while this row is selected, not only when
                    // left or right is pressed.
                    if (item == musicEnabledMenuEntry)
                    {
                        if (input.IsLeft() || input.IsRight())
                            Globals.music_enabled = !Globals.music_enabled;

                        Globals.VolumeUpdate(false);
                    }

                    if (item == musicVolumeMenuEntry)
                    {
                        // Steps by 0.1 and then clamps. For example, 0.05 minus 0.1 gives -0.05,
                        // which is clamped to 0.0. On the right, 0.95 plus 0.1 gives 1.05, which
                        // is clamped to 1.0.
                        if (input.IsLeft())
                        {
                            if (Globals.music_volume > 0.0f)
                                Globals.music_volume -= 0.1f;
                            if (Globals.music_volume < 0.0f)
                                Globals.music_volume = 0.0f;
                        }

                        if (input.IsRight())
                        {
                            if (Globals.music_volume < 1.0f)
                                Globals.music_volume += 0.1f;
                            if (Globals.music_volume > 1.0f)
                                Globals.music_volume = 1.0f;
                        }

                        Globals.VolumeUpdate(false);
                    }

                    if (item == sfxVolumeMenuEntry)
                    {
                        if (input.IsLeft())
                        {
                            if (Globals.sfx_volume > 0.0f)
                                Globals.sfx_volume -= 0.1f;
                            if (Globals.sfx_volume < 0.0f)
                                Globals.sfx_volume = 0.0f;

                            // Plays one of the three registered grunts at 0.8 so the player hears
                            // the new level. The same preview plays on a right press.
                            PlayRandomSEMSoundEffect(Vector2.Zero, 0.8f, 1, s_hit1, s_hit2, s_hit3);
                        }

                        if (input.IsRight())
                        {
                            if (Globals.sfx_volume < 1.0f)
                                Globals.sfx_volume += 0.1f;
                            if (Globals.sfx_volume > 1.0f)
                                Globals.sfx_volume = 1.0f;

                            PlayRandomSEMSoundEffect(Vector2.Zero, 0.8f, 1, s_hit1, s_hit2, s_hit3);
                        }

                        // Runs on every call while this row is selected, whether or not the volume
                        // changed.
                        Globals.SFXUpdate();
                    }

                    // Flips the flag inline instead of calling toggleFloatingText. The shown value
                    // is still refreshed by the SetMenuEntryText call at the end of this block.
                    if (item == combatTextMenuEntry)
                    {
                        if (input.IsLeft() || input.IsRight())
                            Globals.combat_text_enabled = !Globals.combat_text_enabled;
                    }

                    if (item == showEnemyNamesMenuEntry)
                    {
                        if (input.IsLeft() || input.IsRight())
                            Globals.showEnemyNames = !Globals.showEnemyNames;
                    }

                    if (item == enemyHealthbarsMenuEntry)
                    {
                        if (input.IsLeft() || input.IsRight())
                            toggleEnemyHPBars(null, null);
                    }

                    if (item == hurtScreenFlashMenuEntry)
                    {
                        if (input.IsLeft() || input.IsRight())
                            togglehurtScreenFlash(null, null);
                    }
                    if (item == sendAnonymousDataEntry)
                    {
                        if (input.IsLeft() || input.IsRight())
                            toggleAnonymousData(null, null);
                    }
                    if (item == statusTextMenuEntry)
                    {
                        if (input.IsLeft() || input.IsRight())
                            toggleStatusText(null, null);
                    }

                    if (item == mapToggleEntry)
                    {
                        if (input.IsLeft() || input.IsRight())
                            toggleMapToggle(null, null);
                    }

                    if (item == mapModeEntry)
                    {
                        if (input.IsLeft() || input.IsRight())
                            toggleMapMode(null, null);
                    }

                    if (item == spellcdRotaryEntry)
                    {
                        if (input.IsLeft() || input.IsRight())
                            Globals.spellcd_rotary = !Globals.spellcd_rotary;
                    }
                    if (item == spellcdNumberEntry)
                    {
                        if (input.IsLeft() || input.IsRight())
                            Globals.spellcd_number = !Globals.spellcd_number;
                    }

                    // Each left or right press moves opacity by 0.05, and the shown percentage is
                    // rounded from the stored value.
                    if (item == mapOpacityEntry)
                    {
                        if (input.IsLeft() && Globals.map_opacity > 0.0f)
                            Globals.map_opacity -= 0.05f;

                        if (input.IsRight() && Globals.map_opacity < 1.0f)
                            Globals.map_opacity += 0.05f;
                    }

                    // The three video rows change only staged fields here; the display changes
                    // only when Apply Video Changes runs.
                    if (item == fullscreenEntry)
                    {
                        if (input.IsLeft() || input.IsRight())
                            toggleFullScreen(null, null);
                    }

                    if (item == toggleResolutionEntry)
                    {
                        if (input.IsLeft() || input.IsRight())
                            toggleResolution(null, null);
                    }

                    if (item == lowPerformanceModeEntry)
                    {
                        if (input.IsLeft() || input.IsRight())
                            togglePerformance(null, null);
                    }
                    // Runs whenever any row is selected, so value texts update even for settings
                    // changed inline above.
                    SetMenuEntryText();
                }
                // Leaving through the cancel input is only possible outside capture mode, because
                // the capture branch returns first.
                if (input.IsMenuCancel())
                {
                    ExitScreen();
                }
            }
            // Reached only outside capture mode.
            base.HandleInput(input, gameTime);
        }

        #region Edit Settings

        /// <summary>
        /// Staged video values, seeded in the constructor and changed by the video toggles.
        /// FinishVideoApplying copies them to Globals.
        /// </summary>
        bool full_screen;
        Resolutions selected_resolution;
        bool perf_mode;

        void toggleFullScreen(object sender, EventArgs e)
        {
            full_screen = !full_screen;
            SetMenuEntryText();
        }
        /// <summary>
        /// Moves to the next size and wraps. For example, r1920x1080 is 4, and 4 + 1 = 5 equals
        /// count, so the selection returns to r800x450.
        /// </summary>
        void toggleResolution(object sender, EventArgs e)
        {
            if ((int)selected_resolution + 1 >= (int)Resolutions.count)
            {
                selected_resolution = Resolutions.r800x450;
            }
            else
            {
                selected_resolution = (Resolutions)((int)selected_resolution + 1);
            }
            SetMenuEntryText();
        }
        void togglePerformance(object sender, EventArgs e)
        {
            perf_mode = !perf_mode;
            SetMenuEntryText();
        }

        /// <summary>
        /// When the performance mode setting changes, a dialog about restarting is shown and
        /// FinishVideoApplying runs from its OnAccept event. When it does not change, the settings
        /// are applied at once.
        /// </summary>
        void ApplyVideoChanges(object sender, EventArgs e)
        {
            if (Globals.performance_mode != perf_mode)
            {
                PopUpDialogScreen pop = new PopUpDialogScreen(PopUpDialogScreen.PopupDialogType.Ok, false, false, "Some video effects will not take effect until the game is restarted.", "");
                pop.OnAccept += FinishVideoApplying;
                ScreenManager.AddScreen(pop);
            }
            else
                FinishVideoApplying(null, null);
        }

        /// <summary>
        /// Copies the staged values to Globals and applies the resolution and the performance mode.
        /// It then saves the config file so the choices persist.
        /// </summary>
        void FinishVideoApplying(object sender, EventArgs args)
        {
            Globals.video_fullscreen = full_screen;
            Globals.video_resolution = selected_resolution;
            ApplyResolution(selected_resolution, full_screen);
            Globals.performance_mode = perf_mode;
            ApplyPerformanceMode(perf_mode, this.ScreenManager);
            uber_Misc.saveConfig("Content/config.ini");
        }
        #endregion

        #region Edit Settings Util
        /// <summary>
        /// Maps each size to pixels and passes them to Resolution.SetResolution with the
        /// full-screen flag. A value that matches no branch, such as count, keeps the 1280x720
        /// starting size.
        /// </summary>
        public static void ApplyResolution(Resolutions res, bool full)
        {
            int width = 1280, height = 720;

            if (res == Resolutions.r800x450)
            {
                width = 800;
                height = 450;
            }
            if (res == Resolutions.r1152x648)
            {
                width = 1152;
                height = 648;
            }
            if (res == Resolutions.r1280x720)
            {
                width = 1280;
                height = 720;
            }
            if (res == Resolutions.r1600x900)
            {
                width = 1600;
                height = 900;
            }
            if (res == Resolutions.r1920x1080)
            {
                width = 1920;
                height = 1080;
            }

            Resolution.SetResolution(width, height, full);
        }

        /// <summary>
        /// Static, so it needs no options screen instance. With no ScreenManager it sets only
        /// Globals.perf_transition_time. With one, it also updates the transition times of every
        /// screen in sm._screens.
        /// </summary>
        public static void ApplyPerformanceMode(bool mode, ScreenManager sm = null)
        {
            // Normal mode restores the default transition time. Performance mode sets the times to
            // zero, so screens switch without fading.
            if (!mode)
            {
                Globals.perf_transition_time = Globals.perf_transition_time_default;
                if (sm != null)
                {
                    foreach (GameScreen screen in sm._screens)
                    {
                        screen.TransitionOnTime = TimeSpan.FromSeconds(Globals.perf_transition_time);
                        screen.TransitionOffTime = TimeSpan.FromSeconds(Globals.perf_transition_time);
                    }
                }
            }
            else
            {
                Globals.perf_transition_time = 0.0f;
                if (sm != null)
                {
                    foreach (GameScreen screen in sm._screens)
                    {
                        screen.TransitionOnTime = TimeSpan.Zero;
                        screen.TransitionOffTime = TimeSpan.Zero;
                    }
                }
            }
        }

        /// <summary>
        /// Returns the label for the staged size. It returns an empty string for count or any value
        /// outside the five sizes.
        /// </summary>
        private string GetResolutionString()
        {
            if (selected_resolution == Resolutions.r800x450)
            {
                return "800x450 (16:9)";
            }
            if (selected_resolution == Resolutions.r1152x648)
            {
                return "1152x648 (16:9)";
            }
            if (selected_resolution == Resolutions.r1280x720)
            {
                return "1280x720 (16:9)";
            }
            if (selected_resolution == Resolutions.r1600x900)
            {
                return "1600x900 (16:9)";
            }
            if (selected_resolution == Resolutions.r1920x1080)
            {
                return "1920x1080 (16:9)";
            }
            return "";
        }
        #endregion


        /// <summary>
        /// While true, HandleInput only captures keys. It is set by setWaiting and cleared by a
        /// successful bind or a mouse click.
        /// </summary>
        private bool waitingForBind = false;

        /// <summary>
        /// The prompt or error text drawn under the pages. It stays empty when no capture is in
        /// progress.
        /// </summary>
        private string keybind_status_text = "";

        /// <summary>
        /// The row whose action receives the captured key. setWaiting sets it from the click's
        /// sender.
        /// </summary>
        private uber_MenuItem entryForBind;

        /// <summary>
        /// Starts capture mode. The key itself is chosen in later HandleInput calls.
        /// </summary>
        public void setWaiting(object sender, EventArgs e)
        {
            keybind_status_text = "Press a key to bind or click to cancel";
            entryForBind = sender as uber_MenuItem;
            waitingForBind = true;
        }

        /// <summary>
        /// W, A, S, D, Space, Tab, Escape, P, Q and O are ten distinct keys, so the defaults never
        /// clash with one another. They are saved to the config when the screen is left, not here.
        /// </summary>
        public void setDefaults(object sender, EventArgs e)
        {
            Globals.key_up = Keys.W;
            Globals.key_left = Keys.A;
            Globals.key_down = Keys.S;
            Globals.key_right = Keys.D;
            Globals.key_swap = Keys.Space;
            Globals.key_map = Keys.Tab;
            Globals.key_inventory = Keys.Escape;
            Globals.key_pause = Keys.P;
            Globals.key_special = Keys.Q;
            Globals.key_statistics = Keys.O;
            SetMenuEntryText();
        }

        /// <summary>
        /// Saves every setting that changed and clears the ScreenManager reference set in
        /// LoadContent.
        /// </summary>
        public override void LeaveScreen()
        {
            uber_Misc.saveConfig("Content/config.ini");
            ScreenManager.Options_Screen = null;
        }

        public override void EnterScreen()
        {
        }

        /// <summary>
        /// Menu timing, such as the 0.2 s fade set in LoadContent, advances through menu.Update.
        /// </summary>
        public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
        {
            base.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);
            menu.Update(gameTime);
        }

        public override void Draw(GameTime gameTime)
        {
            base.Draw(gameTime);
            // Uses the Resolution transform, so every coordinate drawn here is in virtual screen
            // space. For example, the background rectangle at x 350 spans 350–950, centred near
            // the 640 midline.
            ScreenManager.SpriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, SamplerState.LinearClamp, DepthStencilState.Default, RasterizerState.CullNone, null, Resolution.getTransformationMatrix());



            // The parchment background is drawn only while a game screen exists.
            if (this.ScreenManager.Game_Screen != null)
            {
                ScreenManager.SpriteBatch.Draw(_background, new Rectangle(350, 25, 600, 660), Color.DimGray);
            }

            // Draw the menu structure
            menu.Draw();

            // Wraps the status text to 600 px and centres it at y 550, just below the scrollers'
            // bottom edge at 540. When no capture is in progress the text is empty.
            uber_Misc.DrawTextFast(this.ScreenManager.SpriteBatch, this.ScreenManager.Fonts.MenuSpriteFont, Globals.StringMultilinePixels(keybind_status_text, 600, this.ScreenManager.Fonts.MenuSpriteFont), 
                new Vector2(Resolution.GetVirtualCenter().X, 550), HAlign.Center, Color.Gold, 0.7f, true);
            
            ScreenManager.SpriteBatch.End();
            // PostDraw runs after the sprite batch is ended.
            base.PostDraw(gameTime);
        }
    }
}
