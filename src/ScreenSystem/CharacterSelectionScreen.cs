/*
 * Builds and runs a screen where the player picks one race from the left grid and one class from
 * the right grid, then starts a new game with that pair. LoadContent creates every cell, wires
 * each one's select and highlight handlers, and links all cells into a directional navigation
 * graph. The menu then calls those handlers from HandleInput and Update. Highlight handlers fill
 * the highlighted fields, select handlers toggle the chosen fields and save the last pick, and
 * Draw shows text for the chosen entry, or the highlighted one if none is chosen. Accept opens a
 * yes/no popup only when both picks exist, and confirming equips the player, deletes the save and
 * loads the game screens.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using FarseerPhysics.Factories;
using FarseerPhysics.Dynamics;
using Runers.Objects;
using FarseerPhysics.SamplesFramework;
using Runers.Utilities;

namespace Runers.ScreenSystem
{
    /// <summary>
    /// Screen state lives in four selection fields plus the menu and its cells. All of them are
    /// created or set inside this class, so LoadContent must run before HandleInput, Update or Draw
    /// touch menu.
    /// </summary>
    class CharacterSelectionScreen : GameScreen
    {
        #region Fields
        // DATA 
        // states
        protected Class highlighted_class = null;
        protected Race highlighted_race = null;
        /// <summary>
        /// Committed picks, where null means nothing is picked. Selecting the same entry a second
        /// time sets the field back to null, and AcceptSelected does nothing unless both fields are
        /// non-null.
        /// </summary>
        protected Race chosen_race = null;
        protected Class chosen_class = null;

        // textures
        protected Texture2D parchment;
        protected Texture2D texture_highlight;
        protected Texture2D texture_toggle;

        // Screen Input
        protected UberLibrary.uber_Menu menu;


        // bitmaps
        List<UberLibrary.uber_MenuItem> race_list = new List<UberLibrary.uber_MenuItem>();
        List<UberLibrary.uber_MenuItem> class_list = new List<UberLibrary.uber_MenuItem>();
        /// <summary>
        /// Each cell is a field so LoadContent can assign it inline while adding it to the menu and
        /// later push it into race_list in grid order.
        /// </summary>
        UberLibrary.uber_MenuItem item_r_human;
        UberLibrary.uber_MenuItem item_r_elf;
        UberLibrary.uber_MenuItem item_r_orc;
        UberLibrary.uber_MenuItem item_r_golem;
        UberLibrary.uber_MenuItem item_r_dryad;
        UberLibrary.uber_MenuItem item_r_centaur;
        UberLibrary.uber_MenuItem item_r_efreet;
        UberLibrary.uber_MenuItem item_r_shade;
        UberLibrary.uber_MenuItem item_r_wisp;
        UberLibrary.uber_MenuItem item_r_spirit;
        UberLibrary.uber_MenuItem item_r_dwarf;
        UberLibrary.uber_MenuItem item_r_gnome;
        UberLibrary.uber_MenuItem item_r_vampire;
        UberLibrary.uber_MenuItem item_r_demon;
        UberLibrary.uber_MenuItem item_r_genie;
        UberLibrary.uber_MenuItem item_r_chimera;
        UberLibrary.uber_MenuItem item_r_goblin;
        UberLibrary.uber_MenuItem item_r_fairy;
        UberLibrary.uber_MenuItem item_r_serpentfolk;
        UberLibrary.uber_MenuItem item_r_ninjabot;

        /// <summary>
        /// Class cells, assigned the same way as the race cells and pushed into class_list in grid
        /// order.
        /// </summary>
        UberLibrary.uber_MenuItem item_c_martyr;
        UberLibrary.uber_MenuItem item_c_swampmummy;
        UberLibrary.uber_MenuItem item_c_mystic;
        UberLibrary.uber_MenuItem item_c_priestlokneish;
        UberLibrary.uber_MenuItem item_c_priestthoros;
        UberLibrary.uber_MenuItem item_c_cultistlokneish;
        UberLibrary.uber_MenuItem item_c_cultistprevnick;
        UberLibrary.uber_MenuItem item_c_demonicwarlock;
        UberLibrary.uber_MenuItem item_c_duelist;
        UberLibrary.uber_MenuItem item_c_soldier;
        UberLibrary.uber_MenuItem item_c_cutpurse;
        UberLibrary.uber_MenuItem item_c_bard;
        UberLibrary.uber_MenuItem item_c_highwayman;
        UberLibrary.uber_MenuItem item_c_deificassassin;
        UberLibrary.uber_MenuItem item_c_ghostassassin;
        UberLibrary.uber_MenuItem item_c_roguemagus;
        UberLibrary.uber_MenuItem item_c_wardiviner;
        UberLibrary.uber_MenuItem item_c_spiritkeeper;
        UberLibrary.uber_MenuItem item_c_palelord;
        UberLibrary.uber_MenuItem item_c_robot;

        /// <summary>
        /// Target of every bottom-row down link in both grids. Its own up link goes to
        /// class_list[15].
        /// </summary>
        UberLibrary.uber_MenuItem item_accept; 
        #endregion
        #region Initialization
        /// <summary>
        /// Only turns on the cursor. Textures, the menu and every cell are created later, in
        /// LoadContent.
        /// </summary>
        public CharacterSelectionScreen() : base() 
        {
            HasCursor = true;
        }
        #endregion
        #region Handle Input

        /// <summary>
        /// Hover handler for unlocked race cells. It turns the PlayerRace value stored in the
        /// sender's user_data into a Race through RaceLibrary, so Draw can show that race's text
        /// while nothing is chosen.
        /// </summary>
        protected void RaceHighlighted(object sender, EventArgs ea)
        {
            UberLibrary.uber_MenuItem item = sender as UberLibrary.uber_MenuItem;
            highlighted_race = RaceLibrary.SelectRace((int)item.user_data);
        }

        /// <summary>
        /// Hover handler for the locked last race cell. Clearing highlighted_race hides the race
        /// text unless a race is already chosen, since Draw prefers chosen_race.
        /// </summary>
        protected void RaceEmpty(object sender, EventArgs ea)
        {
            highlighted_race = null;
        }

        /// <summary>
        /// Works as a toggle. A race that differs from chosen_race becomes chosen: every race
        /// icon's toggle is cleared, this one is marked, and the pick is stored and saved. Picking
        /// the race that is already chosen sets chosen_race back to null.
        /// </summary>
        protected void RaceSelected(object sender, EventArgs ea)
        {
            UberLibrary.uber_MenuItem item = sender as UberLibrary.uber_MenuItem;
            Race new_race = RaceLibrary.SelectRace((int)item.user_data);
            if (chosen_race != new_race)
            {
                // Clears toggles only in race_list, so a toggled class icon in the other column
                // keeps its mark.
                menu.ClearToggles(race_list);
                item.is_toggled = true;
                chosen_race = new_race;
                // The race type is stored as an int in Globals and the config file is written
                // right away. A new pick is therefore saved on each change, before Accept is
                // pressed.
                Globals.lastRace = (int)chosen_race.type;
                UberLibrary.uber_Misc.saveConfig("Content/config.ini");
            }
            else
            {
                // Picking the current race again deselects it, so Accept will not open the popup
                // until a race is picked once more.
                chosen_race = null;
            }
        }

        /// <summary>
        /// Class counterpart of RaceHighlighted, turning the PlayerClass value in user_data into a
        /// Class through ClassLibrary for the class text in Draw.
        /// </summary>
        protected void ClassHighlighted(object sender, EventArgs ea)
        {
            UberLibrary.uber_MenuItem item = sender as UberLibrary.uber_MenuItem;
            highlighted_class = ClassLibrary.SelectClass((int)item.user_data);
        }

        /// <summary>
        /// Hover handler for the locked last class cell. It hides the class text unless a class is
        /// already chosen.
        /// </summary>
        protected void ClassEmpty(object sender, EventArgs ea)
        {
            highlighted_class = null;
        }

        /// <summary>
        /// Same toggle rule as RaceSelected, applied to the class column and Globals.lastClass. A
        /// different class becomes chosen and is saved, while the current class picked again
        /// becomes null.
        /// </summary>
        protected void ClassSelected(object sender, EventArgs ea)
        {
            UberLibrary.uber_MenuItem item = sender as UberLibrary.uber_MenuItem;
            Class new_class = ClassLibrary.SelectClass((int)item.user_data);
            if (chosen_class != new_class)
            {
                // Clears toggles only in class_list, leaving the chosen race's mark untouched.
                menu.ClearToggles(class_list);
                item.is_toggled = true;
                chosen_class = new_class;
                Globals.lastClass = (int)chosen_class.type;
                UberLibrary.uber_Misc.saveConfig("Content/config.ini");
            }
            else
            {
                // Deselecting the class means AcceptSelected will ignore clicks until a class is
                // picked again.
                chosen_class = null;
            }
        }

        /// <summary>
        /// Does nothing unless both a race and a class are chosen. Otherwise it pushes a yes/no
        /// popup and leaves the picks open until the popup's accept event fires.
        /// </summary>
        protected void AcceptSelected(object sender, EventArgs e)
        {
            if (chosen_race != null && chosen_class != null)
            {
                // The second popup line is the race name and class name joined by one space in
                // gold. For example, a race named Elf and a class named Bard give "Elf Bard".
                PopUpDialogScreen popup = new PopUpDialogScreen(PopUpDialogScreen.PopupDialogType.YesNo, true, false,
                    "Are you sure you want to be a",
                    UberLibrary.uber_Misc.ColorText(Microsoft.Xna.Framework.Color.Gold, chosen_race.name + " " + chosen_class.name));
                // SelectionConfirmed is reached only through this subscription, so the game starts
                // only after the player confirms in the popup.
                popup.OnAccept += new EventHandler(SelectionConfirmed);
                this.ScreenManager.AddScreen(popup);
            }
        }

        /// <summary>
        /// Applies the chosen pair to the local player and starts a fresh run. Class and race are
        /// set first, slot 0 gets the class's own spell, and slot 1 gets one starter spell from a
        /// random rune. Then the existing save is deleted and the game screens are loaded.
        /// </summary>
        protected void SelectionConfirmed(object sender, EventArgs e)
        {
            // MyPlayer() is called again for every assignment below, so each line writes to
            // whatever player it returns at that moment.
            RoomController.MyPlayer().player_class = chosen_class;
            RoomController.MyPlayer().player_race = chosen_race;

            // Slot 0 always comes from the chosen class type, so every run with the same class
            // starts with the same first spell.
            RoomController.MyPlayer().spells[0] = ClassLibrary.GetClassSpell(chosen_class.type, RoomController.MyPlayer(), false, -1);
            // One random rune decides slot 1. Each of the ten runes listed maps to exactly one
            // starter spell, and a value not listed leaves spells[1] as it was.
            Enums.Runes temp = Rune.GetRandomType();
            if (temp == Enums.Runes.Water)
                RoomController.MyPlayer().spells[1] = new Objects.Spells.Spell_Droplet(RoomController.MyPlayer(), false, -1);
            if (temp == Enums.Runes.Fire)
                RoomController.MyPlayer().spells[1] = new Objects.Spells.Spell_Kindle(RoomController.MyPlayer(), false, -1);
            if (temp == Enums.Runes.Air)
                RoomController.MyPlayer().spells[1] = new Objects.Spells.Spell_AirWave(RoomController.MyPlayer(), false, -1);
            if (temp == Enums.Runes.Earth)
                RoomController.MyPlayer().spells[1] = new Objects.Spells.Spell_EarthSpike(RoomController.MyPlayer(), false, -1);
            if (temp == Enums.Runes.Shock)
                RoomController.MyPlayer().spells[1] = new Objects.Spells.Spell_Spark(RoomController.MyPlayer(), false, -1);
            if (temp == Enums.Runes.Mind)
                RoomController.MyPlayer().spells[1] = new Objects.Spells.Spell_MindSpike(RoomController.MyPlayer(), false, -1);
            if (temp == Enums.Runes.Speed)
                RoomController.MyPlayer().spells[1] = new Objects.Spells.Spell_KineticBolt(RoomController.MyPlayer(), false, -1);
            if (temp == Enums.Runes.Dark)
                RoomController.MyPlayer().spells[1] = new Objects.Spells.Spell_Corruption(RoomController.MyPlayer(), false, -1);
            if (temp == Enums.Runes.Light)
                RoomController.MyPlayer().spells[1] = new Objects.Spells.Spell_MagicMissile(RoomController.MyPlayer(), false, -1);
            if (temp == Enums.Runes.Entropy)
                RoomController.MyPlayer().spells[1] = new Objects.Spells.Spell_ChaosBolt(RoomController.MyPlayer(), false, -1);

            // The old save is deleted and game_loadable is cleared before loading. Once a new
            // character is confirmed, the previous run can no longer be continued.
            RunersFile.DestroyGameSave();
            Globals.game_loadable = false;

            // Hands the ScreenManager a background screen and the physics game screen through the
            // loading screen. This is the only way out of this screen that starts play.
            LoadingScreen.Load(this.ScreenManager, true,
                new BackgroundScreen(),
                new PhysicsGameScreen());
        }

        /// <summary>
        /// The menu handles input first, so any navigation or selection in the same frame is
        /// processed before Escape closes the screen. Escape leaves without touching the player or
        /// the save, but picks already made remain written to the config by the select handlers.
        /// </summary>
        public override void HandleInput(InputHelper input, GameTime gameTime)
        {
            menu.HandleInput(input);
            if (input.IsNewKeyPress(Keys.Escape))
            {
                ExitScreen();
            }
        }
        #endregion
        #region Load Content

        /// <summary>
        /// Builds the whole screen in order: textures, the menu, 20 race cells, 20 class cells, the
        /// accept button, the navigation links, and finally the first selection. Every grid cell is
        /// 112×112 and sits at min_x + col × 112, min_y + row × 112, with five columns and four
        /// rows per grid.
        /// </summary>
        public override void LoadContent()
        {
            // The base content is loaded before this screen's own textures and menu.
            base.LoadContent();

            parchment = this.ScreenManager.Content.Load<Texture2D>("UI/inventory/inventory_parchment");
            texture_highlight = this.ScreenManager.Content.Load<Texture2D>("UI/CharacterSelectionScreen/character_selection_highlight");
            texture_toggle = this.ScreenManager.Content.Load<Texture2D>("UI/CharacterSelectionScreen/character_selection_toggle");

            // The menu gets the menu font and the highlight texture, which it uses for hovered
            // grid cells. The accept button overrides both of these further down.
            menu = new UberLibrary.uber_Menu(this, this.ScreenManager.Fonts.MenuSpriteFont, texture_highlight);
            menu.default_fade_time = 0.2f;

            #region Left Column
            // Race grid origin. With 112-pixel cells the five columns span x 50 to 610 and the
            // four rows span y 40 to 488, inside the left parchment drawn at x 25 to 625.
            int min_x = 50;
            int min_y = 40;
            // Only Width and Height of this rectangle are used, as the cell size and step between
            // cells. Its x and y stay zero.
            Rectangle bitmap_rect = new Rectangle(0, 0, 112, 112);
            // Zero offset, so each portrait is drawn from its cell's top-left corner.
            Vector2 origin = new Vector2(0, 0);

            //Human
            menu.AddItem(item_r_human = new UberLibrary.uber_MenuItem(
                min_x,
                min_y,
                bitmap_rect.Width,
                bitmap_rect.Height,
                RaceSelected));
            // Each race cell gets its portrait, a RaceHighlighted subscription for hover text, the
            // shared toggle texture, and the PlayerRace value that the handlers later cast to int.
            item_r_human.textures.Add(new UberLibrary.uber_MenuItem.uber_menuItemTexture(
                DataLoader.race_human,
                origin,
                1));
            item_r_human.event_highlighted += RaceHighlighted;
            item_r_human.texture_toggled = texture_toggle;
            // user_data is the only link from the cell to RaceLibrary.SelectRace. The handlers
            // ignore the cell's position.
            item_r_human.user_data = PlayerRace.Human;

            //Elf
            menu.AddItem(item_r_elf = new UberLibrary.uber_MenuItem(
                min_x + bitmap_rect.Width,
                min_y,
                bitmap_rect.Width,
                bitmap_rect.Height,
                RaceSelected));
            // Second column: x = 50 + 112 = 162, same row as Human.
            item_r_elf.textures.Add(new UberLibrary.uber_MenuItem.uber_menuItemTexture(
                DataLoader.race_elf,
                origin,
                1));
            item_r_elf.event_highlighted += RaceHighlighted;
            item_r_elf.texture_toggled = texture_toggle;
            item_r_elf.user_data = PlayerRace.Elf;

            //Orc
            menu.AddItem(item_r_orc = new UberLibrary.uber_MenuItem(
                min_x + bitmap_rect.Width * 2,
                min_y,
                bitmap_rect.Width,
                bitmap_rect.Height,
                RaceSelected));
            // Each further column adds another 112, so Orc is at x = 50 + 224 = 274 and Dryad, the
            // fifth, at x = 498.
            item_r_orc.textures.Add(new UberLibrary.uber_MenuItem.uber_menuItemTexture(
                DataLoader.race_orc,
                origin,
                1));
            item_r_orc.event_highlighted += RaceHighlighted;
            item_r_orc.texture_toggled = texture_toggle;
            item_r_orc.user_data = PlayerRace.Orc;

            //Golem
            menu.AddItem(item_r_golem = new UberLibrary.uber_MenuItem(
                min_x + bitmap_rect.Width * 3,
                min_y,
                bitmap_rect.Width,
                bitmap_rect.Height,
                RaceSelected));
            item_r_golem.textures.Add(new UberLibrary.uber_MenuItem.uber_menuItemTexture(
                DataLoader.race_golem,
                origin,
                1));
            item_r_golem.event_highlighted += RaceHighlighted;
            item_r_golem.texture_toggled = texture_toggle;
            item_r_golem.user_data = PlayerRace.Golem;

            //Dryad
            menu.AddItem(item_r_dryad = new UberLibrary.uber_MenuItem(
                min_x + bitmap_rect.Width * 4,
                min_y,
                bitmap_rect.Width,
                bitmap_rect.Height,
                RaceSelected));
            item_r_dryad.textures.Add(new UberLibrary.uber_MenuItem.uber_menuItemTexture(
                DataLoader.race_dryad,
                origin,
                1));
            item_r_dryad.event_highlighted += RaceHighlighted;
            item_r_dryad.texture_toggled = texture_toggle;
            item_r_dryad.user_data = PlayerRace.Dryad;

            //Centaur
            menu.AddItem(item_r_centaur = new UberLibrary.uber_MenuItem(
                min_x,
                min_y + bitmap_rect.Height,
                bitmap_rect.Width,
                bitmap_rect.Height,
                RaceSelected));
            // Sixth item starts row two: x resets to min_x and y = 40 + 112 = 152.
            item_r_centaur.textures.Add(new UberLibrary.uber_MenuItem.uber_menuItemTexture(
                DataLoader.race_centaur,
                origin,
                1));
            item_r_centaur.event_highlighted += RaceHighlighted;
            item_r_centaur.texture_toggled = texture_toggle;
            item_r_centaur.user_data = PlayerRace.Centaur;

            //Efreet
            menu.AddItem(item_r_efreet = new UberLibrary.uber_MenuItem(
                min_x + bitmap_rect.Width,
                min_y + bitmap_rect.Height,
                bitmap_rect.Width,
                bitmap_rect.Height,
                RaceSelected));
            item_r_efreet.textures.Add(new UberLibrary.uber_MenuItem.uber_menuItemTexture(
                DataLoader.race_efreet,
                origin,
                1));
            item_r_efreet.event_highlighted += RaceHighlighted;
            item_r_efreet.texture_toggled = texture_toggle;
            item_r_efreet.user_data = PlayerRace.Efreet;

            //Shade
            menu.AddItem(item_r_shade = new UberLibrary.uber_MenuItem(
                min_x + bitmap_rect.Width * 2,
                min_y + bitmap_rect.Height,
                bitmap_rect.Width,
                bitmap_rect.Height,
                RaceSelected));
            item_r_shade.textures.Add(new UberLibrary.uber_MenuItem.uber_menuItemTexture(
                DataLoader.race_shade,
                origin,
                1));
            item_r_shade.event_highlighted += RaceHighlighted;
            item_r_shade.texture_toggled = texture_toggle;
            item_r_shade.user_data = PlayerRace.Shade;

            //Wisp
            menu.AddItem(item_r_wisp = new UberLibrary.uber_MenuItem(
                min_x + bitmap_rect.Width * 3,
                min_y + bitmap_rect.Height,
                bitmap_rect.Width,
                bitmap_rect.Height,
                RaceSelected));
            item_r_wisp.textures.Add(new UberLibrary.uber_MenuItem.uber_menuItemTexture(
                DataLoader.race_wisp,
                origin,
                1));
            item_r_wisp.event_highlighted += RaceHighlighted;
            item_r_wisp.texture_toggled = texture_toggle;
            item_r_wisp.user_data = PlayerRace.Wisp;

            //Spirit
            menu.AddItem(item_r_spirit = new UberLibrary.uber_MenuItem(
                min_x + bitmap_rect.Width * 4,
                min_y + bitmap_rect.Height,
                bitmap_rect.Width,
                bitmap_rect.Height,
                RaceSelected));
            item_r_spirit.textures.Add(new UberLibrary.uber_MenuItem.uber_menuItemTexture(
                DataLoader.race_spirit,
                origin,
                1));
            item_r_spirit.event_highlighted += RaceHighlighted;
            item_r_spirit.texture_toggled = texture_toggle;
            item_r_spirit.user_data = PlayerRace.Spirit;

            //Dwarf
            menu.AddItem(item_r_dwarf = new UberLibrary.uber_MenuItem(
                min_x,
                min_y + bitmap_rect.Height * 2,
                bitmap_rect.Width,
                bitmap_rect.Height,
                RaceSelected));
            // Eleventh item starts row three at y = 40 + 224 = 264.
            item_r_dwarf.textures.Add(new UberLibrary.uber_MenuItem.uber_menuItemTexture(
                DataLoader.race_dwarf,
                origin,
                1));
            item_r_dwarf.event_highlighted += RaceHighlighted;
            item_r_dwarf.texture_toggled = texture_toggle;
            item_r_dwarf.user_data = PlayerRace.Dwarf;

            //Gnome
            menu.AddItem(item_r_gnome = new UberLibrary.uber_MenuItem(
                min_x + bitmap_rect.Width,
                min_y + bitmap_rect.Height * 2,
                bitmap_rect.Width,
                bitmap_rect.Height,
                RaceSelected));
            item_r_gnome.textures.Add(new UberLibrary.uber_MenuItem.uber_menuItemTexture(
                DataLoader.race_gnome,
                origin,
                1));
            item_r_gnome.event_highlighted += RaceHighlighted;
            item_r_gnome.texture_toggled = texture_toggle;
            item_r_gnome.user_data = PlayerRace.Gnome;

            //Vampire
            menu.AddItem(item_r_vampire = new UberLibrary.uber_MenuItem(
                min_x + bitmap_rect.Width * 2,
                min_y + bitmap_rect.Height * 2,
                bitmap_rect.Width,
                bitmap_rect.Height,
                RaceSelected));
            item_r_vampire.textures.Add(new UberLibrary.uber_MenuItem.uber_menuItemTexture(
                DataLoader.race_vampire,
                origin,
                1));
            item_r_vampire.event_highlighted += RaceHighlighted;
            item_r_vampire.texture_toggled = texture_toggle;
            item_r_vampire.user_data = PlayerRace.Vampire;

            //Demon
            menu.AddItem(item_r_demon = new UberLibrary.uber_MenuItem(
                min_x + bitmap_rect.Width * 3,
                min_y + bitmap_rect.Height * 2,
                bitmap_rect.Width,
                bitmap_rect.Height,
                RaceSelected));
            item_r_demon.textures.Add(new UberLibrary.uber_MenuItem.uber_menuItemTexture(
                DataLoader.race_demon,
                origin,
                1));
            item_r_demon.event_highlighted += RaceHighlighted;
            item_r_demon.texture_toggled = texture_toggle;
            item_r_demon.user_data = PlayerRace.Demon;

            //Genie
            menu.AddItem(item_r_genie = new UberLibrary.uber_MenuItem(
                min_x + bitmap_rect.Width * 4,
                min_y + bitmap_rect.Height * 2,
                bitmap_rect.Width,
                bitmap_rect.Height,
                RaceSelected));
            item_r_genie.textures.Add(new UberLibrary.uber_MenuItem.uber_menuItemTexture(
                DataLoader.race_genie,
                origin,
                1));
            item_r_genie.event_highlighted += RaceHighlighted;
            item_r_genie.texture_toggled = texture_toggle;
            item_r_genie.user_data = PlayerRace.Genie;

            //Chimera
            menu.AddItem(item_r_chimera = new UberLibrary.uber_MenuItem(
                min_x,
                min_y + bitmap_rect.Height * 3,
                bitmap_rect.Width,
                bitmap_rect.Height,
                RaceSelected));
            // Sixteenth item starts the bottom row at y = 40 + 336 = 376. Cells from here on link
            // down to the accept button.
            item_r_chimera.textures.Add(new UberLibrary.uber_MenuItem.uber_menuItemTexture(
                DataLoader.race_chimera,
                origin,
                1));
            item_r_chimera.event_highlighted += RaceHighlighted;
            item_r_chimera.texture_toggled = texture_toggle;
            item_r_chimera.user_data = PlayerRace.Chimera;

            //Goblin
            menu.AddItem(item_r_goblin = new UberLibrary.uber_MenuItem(
                min_x + bitmap_rect.Width,
                min_y + bitmap_rect.Height * 3,
                bitmap_rect.Width,
                bitmap_rect.Height,
                RaceSelected));
            item_r_goblin.textures.Add(new UberLibrary.uber_MenuItem.uber_menuItemTexture(
                DataLoader.race_goblin,
                origin,
                1));
            item_r_goblin.event_highlighted += RaceHighlighted;
            item_r_goblin.texture_toggled = texture_toggle;
            item_r_goblin.user_data = PlayerRace.Goblin;

            //Fairy
            menu.AddItem(item_r_fairy = new UberLibrary.uber_MenuItem(
                min_x + bitmap_rect.Width * 2,
                min_y + bitmap_rect.Height * 3,
                bitmap_rect.Width,
                bitmap_rect.Height,
                RaceSelected));
            item_r_fairy.textures.Add(new UberLibrary.uber_MenuItem.uber_menuItemTexture(
                DataLoader.race_fairy,
                origin,
                1));
            item_r_fairy.event_highlighted += RaceHighlighted;
            item_r_fairy.texture_toggled = texture_toggle;
            item_r_fairy.user_data = PlayerRace.Fairy;

            //Serpentfolk
            menu.AddItem(item_r_serpentfolk = new UberLibrary.uber_MenuItem(
                min_x + bitmap_rect.Width * 3,
                min_y + bitmap_rect.Height * 3,
                bitmap_rect.Width,
                bitmap_rect.Height,
                RaceSelected));
            item_r_serpentfolk.textures.Add(new UberLibrary.uber_MenuItem.uber_menuItemTexture(
                DataLoader.race_serpentfolk,
                origin,
                1));
            item_r_serpentfolk.event_highlighted += RaceHighlighted;
            item_r_serpentfolk.texture_toggled = texture_toggle;
            item_r_serpentfolk.user_data = PlayerRace.Serpentfolk;

            //NINJABOT
            if (Globals.ninjabot_unlocked)
            {
                // The last race cell, at column 4, row 3 (x 498, y 376), depends on
                // Globals.ninjabot_unlocked. Either branch assigns item_r_ninjabot and adds it to
                // the menu, so race_list always ends with 20 entries and the index arithmetic
                // below holds.
                menu.AddItem(item_r_ninjabot = new UberLibrary.uber_MenuItem(
                    min_x + bitmap_rect.Width * 4,
                    min_y + bitmap_rect.Height * 3,
                    bitmap_rect.Width,
                    bitmap_rect.Height,
                    RaceSelected));
                item_r_ninjabot.textures.Add(new UberLibrary.uber_MenuItem.uber_menuItemTexture(
                    DataLoader.race_serpentfolk,
                    origin,
                    1));
                item_r_ninjabot.event_highlighted += RaceHighlighted;
                item_r_ninjabot.texture_toggled = texture_toggle;
                item_r_ninjabot.user_data = PlayerRace.Serpentfolk;
            }
            else
            {
                // Locked variant: it has no select handler, a black "?" label instead of a
                // portrait, no toggle texture and no user_data. RaceEmpty is its hover handler, so
                // hovering it clears the race text.
                menu.AddItem(item_r_ninjabot = new UberLibrary.uber_MenuItem(
                    min_x + bitmap_rect.Width * 4,
                    min_y + bitmap_rect.Height * 3,
                    bitmap_rect.Width,
                    bitmap_rect.Height,
                    null));
                item_r_ninjabot.texts.Add(new UberLibrary.uber_MenuItem.uber_menuItemText(
                    "?",
                    Microsoft.Xna.Framework.Color.Black,
                    Microsoft.Xna.Framework.Vector2.Zero,
                    Enums.HAlign.Center,
                    2,
                    false));
                item_r_ninjabot.event_highlighted += RaceEmpty;
            }

            #endregion 

            #region Right Column
            // The class grid reuses min_y and the cell size. x 690 puts its five columns at 690 to
            // 1250, inside the right parchment drawn at x 665 to 1265.
            min_x = 690;

            //Martyr
            menu.AddItem(item_c_martyr = new UberLibrary.uber_MenuItem(
                min_x,
                min_y,
                bitmap_rect.Width,
                bitmap_rect.Height,
                ClassSelected));
            // Class cells mirror the race cells, using ClassSelected, ClassHighlighted and
            // PlayerClass ids. Several classes share a portrait texture, so user_data is what
            // tells them apart.
            item_c_martyr.textures.Add(new UberLibrary.uber_MenuItem.uber_menuItemTexture(
                DataLoader.class_mummy_martyr,
                origin,
                1));
            item_c_martyr.event_highlighted += ClassHighlighted;
            item_c_martyr.texture_toggled = texture_toggle;
            item_c_martyr.user_data = PlayerClass.Martyr;

            //Swamp Mummy
            menu.AddItem(item_c_swampmummy = new UberLibrary.uber_MenuItem(
                min_x + bitmap_rect.Width,
                min_y,
                bitmap_rect.Width,
                bitmap_rect.Height,
                ClassSelected));
            item_c_swampmummy.textures.Add(new UberLibrary.uber_MenuItem.uber_menuItemTexture(
                DataLoader.class_mummy_swamp,
                origin,
                1));
            item_c_swampmummy.event_highlighted += ClassHighlighted;
            item_c_swampmummy.texture_toggled = texture_toggle;
            item_c_swampmummy.user_data = PlayerClass.SwampMummy;

            //Mystic
            menu.AddItem(item_c_mystic = new UberLibrary.uber_MenuItem(
                min_x + bitmap_rect.Width * 2,
                min_y,
                bitmap_rect.Width,
                bitmap_rect.Height,
                ClassSelected));
            item_c_mystic.textures.Add(new UberLibrary.uber_MenuItem.uber_menuItemTexture(
                DataLoader.class_mystic,
                origin,
                1));
            item_c_mystic.event_highlighted += ClassHighlighted;
            item_c_mystic.texture_toggled = texture_toggle;
            item_c_mystic.user_data = PlayerClass.MysticOfTheMountains;

            //Lokneish Priest
            menu.AddItem(item_c_priestlokneish = new UberLibrary.uber_MenuItem(
                min_x + bitmap_rect.Width * 3,
                min_y,
                bitmap_rect.Width,
                bitmap_rect.Height,
                ClassSelected));
            item_c_priestlokneish.textures.Add(new UberLibrary.uber_MenuItem.uber_menuItemTexture(
                DataLoader.class_priest,
                origin,
                1));
            item_c_priestlokneish.event_highlighted += ClassHighlighted;
            item_c_priestlokneish.texture_toggled = texture_toggle;
            item_c_priestlokneish.user_data = PlayerClass.PriestOfLokneish;

            //Thoros Priest
            menu.AddItem(item_c_priestthoros = new UberLibrary.uber_MenuItem(
                min_x + bitmap_rect.Width * 4,
                min_y,
                bitmap_rect.Width,
                bitmap_rect.Height,
                ClassSelected));
            // Same portrait as the Lokneish priest. Only the PlayerClass id differs, and
            // ClassLibrary resolves the class from that id.
            item_c_priestthoros.textures.Add(new UberLibrary.uber_MenuItem.uber_menuItemTexture(
                DataLoader.class_priest,
                origin,
                1));
            item_c_priestthoros.event_highlighted += ClassHighlighted;
            item_c_priestthoros.texture_toggled = texture_toggle;
            item_c_priestthoros.user_data = PlayerClass.PriestOfThoros;

            //Lokneish Cultist
            menu.AddItem(item_c_cultistlokneish = new UberLibrary.uber_MenuItem(
                min_x,
                min_y + bitmap_rect.Height,
                bitmap_rect.Width,
                bitmap_rect.Height,
                ClassSelected));
            item_c_cultistlokneish.textures.Add(new UberLibrary.uber_MenuItem.uber_menuItemTexture(
                DataLoader.class_cultist,
                origin,
                1));
            item_c_cultistlokneish.event_highlighted += ClassHighlighted;
            item_c_cultistlokneish.texture_toggled = texture_toggle;
            item_c_cultistlokneish.user_data = PlayerClass.CultistOfLokneish;

            //Prevnick Cultist
            menu.AddItem(item_c_cultistprevnick = new UberLibrary.uber_MenuItem(
                min_x + bitmap_rect.Width,
                min_y + bitmap_rect.Height,
                bitmap_rect.Width,
                bitmap_rect.Height,
                ClassSelected));
            // Shares the cultist portrait with the cell to its left, told apart only by
            // PlayerClass.CultistOfPrevnick.
            item_c_cultistprevnick.textures.Add(new UberLibrary.uber_MenuItem.uber_menuItemTexture(
                DataLoader.class_cultist,
                origin,
                1));
            item_c_cultistprevnick.event_highlighted += ClassHighlighted;
            item_c_cultistprevnick.texture_toggled = texture_toggle;
            item_c_cultistprevnick.user_data = PlayerClass.CultistOfPrevnick;

            //Demonic Warlock
            menu.AddItem(item_c_demonicwarlock = new UberLibrary.uber_MenuItem(
                min_x + bitmap_rect.Width * 2,
                min_y + bitmap_rect.Height,
                bitmap_rect.Width,
                bitmap_rect.Height,
                ClassSelected));
            item_c_demonicwarlock.textures.Add(new UberLibrary.uber_MenuItem.uber_menuItemTexture(
                DataLoader.class_warlock,
                origin,
                1));
            item_c_demonicwarlock.event_highlighted += ClassHighlighted;
            item_c_demonicwarlock.texture_toggled = texture_toggle;
            item_c_demonicwarlock.user_data = PlayerClass.DemonicWarlock;

            //Duelist
            menu.AddItem(item_c_duelist = new UberLibrary.uber_MenuItem(
                min_x + bitmap_rect.Width * 3,
                min_y + bitmap_rect.Height,
                bitmap_rect.Width,
                bitmap_rect.Height,
                ClassSelected));
            item_c_duelist.textures.Add(new UberLibrary.uber_MenuItem.uber_menuItemTexture(
                DataLoader.class_fighter_duelist,
                origin,
                1));
            item_c_duelist.event_highlighted += ClassHighlighted;
            item_c_duelist.texture_toggled = texture_toggle;
            item_c_duelist.user_data = PlayerClass.Duelist;

            //Soldier
            menu.AddItem(item_c_soldier = new UberLibrary.uber_MenuItem(
                min_x + bitmap_rect.Width * 4,
                min_y + bitmap_rect.Height,
                bitmap_rect.Width,
                bitmap_rect.Height,
                ClassSelected));
            item_c_soldier.textures.Add(new UberLibrary.uber_MenuItem.uber_menuItemTexture(
                DataLoader.class_fighter_soldier,
                origin,
                1));
            item_c_soldier.event_highlighted += ClassHighlighted;
            item_c_soldier.texture_toggled = texture_toggle;
            item_c_soldier.user_data = PlayerClass.Soldier;

            //Cutpurse
            menu.AddItem(item_c_cutpurse = new UberLibrary.uber_MenuItem(
                min_x,
                min_y + bitmap_rect.Height * 2,
                bitmap_rect.Width,
                bitmap_rect.Height,
                ClassSelected));
            item_c_cutpurse.textures.Add(new UberLibrary.uber_MenuItem.uber_menuItemTexture(
                DataLoader.class_thief_cutpurse,
                origin,
                1));
            item_c_cutpurse.event_highlighted += ClassHighlighted;
            item_c_cutpurse.texture_toggled = texture_toggle;
            item_c_cutpurse.user_data = PlayerClass.Cutpurse;

            //Bard
            menu.AddItem(item_c_bard = new UberLibrary.uber_MenuItem(
                min_x + bitmap_rect.Width,
                min_y + bitmap_rect.Height * 2,
                bitmap_rect.Width,
                bitmap_rect.Height,
                ClassSelected));
            item_c_bard.textures.Add(new UberLibrary.uber_MenuItem.uber_menuItemTexture(
                DataLoader.class_thief_bard,
                origin,
                1));
            item_c_bard.event_highlighted += ClassHighlighted;
            item_c_bard.texture_toggled = texture_toggle;
            item_c_bard.user_data = PlayerClass.Bard;

            //Highwayman
            menu.AddItem(item_c_highwayman = new UberLibrary.uber_MenuItem(
                min_x + bitmap_rect.Width * 2,
                min_y + bitmap_rect.Height * 2,
                bitmap_rect.Width,
                bitmap_rect.Height,
                ClassSelected));
            item_c_highwayman.textures.Add(new UberLibrary.uber_MenuItem.uber_menuItemTexture(
                DataLoader.class_thief_highwayman,
                origin,
                1));
            item_c_highwayman.event_highlighted += ClassHighlighted;
            item_c_highwayman.texture_toggled = texture_toggle;
            item_c_highwayman.user_data = PlayerClass.Highwayman;

            //Deific Assassin
            menu.AddItem(item_c_deificassassin = new UberLibrary.uber_MenuItem(
                min_x + bitmap_rect.Width * 3,
                min_y + bitmap_rect.Height * 2,
                bitmap_rect.Width,
                bitmap_rect.Height,
                ClassSelected));
            item_c_deificassassin.textures.Add(new UberLibrary.uber_MenuItem.uber_menuItemTexture(
                DataLoader.class_assassin_deific,
                origin,
                1));
            item_c_deificassassin.event_highlighted += ClassHighlighted;
            item_c_deificassassin.texture_toggled = texture_toggle;
            item_c_deificassassin.user_data = PlayerClass.DeificAssassin;

            //Ghost Assassin
            menu.AddItem(item_c_ghostassassin = new UberLibrary.uber_MenuItem(
                min_x + bitmap_rect.Width * 4,
                min_y + bitmap_rect.Height * 2,
                bitmap_rect.Width,
                bitmap_rect.Height,
                ClassSelected));
            item_c_ghostassassin.textures.Add(new UberLibrary.uber_MenuItem.uber_menuItemTexture(
                DataLoader.class_ghost_assassin,
                origin,
                1));
            item_c_ghostassassin.event_highlighted += ClassHighlighted;
            item_c_ghostassassin.texture_toggled = texture_toggle;
            item_c_ghostassassin.user_data = PlayerClass.GhostAssassin;
            
            //Rogue Magus
            menu.AddItem(item_c_roguemagus = new UberLibrary.uber_MenuItem(
                min_x,
                min_y + bitmap_rect.Height * 3,
                bitmap_rect.Width,
                bitmap_rect.Height,
                ClassSelected));
            item_c_roguemagus.textures.Add(new UberLibrary.uber_MenuItem.uber_menuItemTexture(
                DataLoader.class_wizard_roguemagus,
                origin,
                1));
            item_c_roguemagus.event_highlighted += ClassHighlighted;
            item_c_roguemagus.texture_toggled = texture_toggle;
            item_c_roguemagus.user_data = PlayerClass.RogueMagus;

            //War Diviner
            menu.AddItem(item_c_wardiviner = new UberLibrary.uber_MenuItem(
                min_x + bitmap_rect.Width,
                min_y + bitmap_rect.Height * 3,
                bitmap_rect.Width,
                bitmap_rect.Height,
                ClassSelected));
            item_c_wardiviner.textures.Add(new UberLibrary.uber_MenuItem.uber_menuItemTexture(
                DataLoader.class_seer,
                origin,
                1));
            item_c_wardiviner.event_highlighted += ClassHighlighted;
            item_c_wardiviner.texture_toggled = texture_toggle;
            item_c_wardiviner.user_data = PlayerClass.WarDiviner;

            //Spirit Keeper
            menu.AddItem(item_c_spiritkeeper = new UberLibrary.uber_MenuItem(
                min_x + bitmap_rect.Width * 2,
                min_y + bitmap_rect.Height * 3,
                bitmap_rect.Width,
                bitmap_rect.Height,
                ClassSelected));
            item_c_spiritkeeper.textures.Add(new UberLibrary.uber_MenuItem.uber_menuItemTexture(
                DataLoader.class_necromancer,
                origin,
                1));
            item_c_spiritkeeper.event_highlighted += ClassHighlighted;
            item_c_spiritkeeper.texture_toggled = texture_toggle;
            item_c_spiritkeeper.user_data = PlayerClass.SpiritKeeper;

            //Pale Lord
            menu.AddItem(item_c_palelord = new UberLibrary.uber_MenuItem(
                min_x + bitmap_rect.Width * 3,
                min_y + bitmap_rect.Height * 3,
                bitmap_rect.Width,
                bitmap_rect.Height,
                ClassSelected));
            // Shares the necromancer portrait with Spirit Keeper. The PlayerClass id decides which
            // class is chosen.
            item_c_palelord.textures.Add(new UberLibrary.uber_MenuItem.uber_menuItemTexture(
                DataLoader.class_necromancer,
                origin,
                1));
            item_c_palelord.event_highlighted += ClassHighlighted;
            item_c_palelord.texture_toggled = texture_toggle;
            item_c_palelord.user_data = PlayerClass.PaleLord;

            //Ninjabot
            if (Globals.ninjabot_unlocked)
            {
                // The last class cell follows the same unlocked/locked split as the last race
                // cell. Either branch assigns item_c_robot, so class_list also always ends with 20
                // entries.
                menu.AddItem(item_c_robot = new UberLibrary.uber_MenuItem(
                    min_x + bitmap_rect.Width * 4,
                    min_y + bitmap_rect.Height * 3,
                    bitmap_rect.Width,
                    bitmap_rect.Height,
                    ClassSelected));
                item_c_robot.textures.Add(new UberLibrary.uber_MenuItem.uber_menuItemTexture(
                    DataLoader.race_serpentfolk,
                    origin,
                    1));
                item_c_robot.event_highlighted += ClassHighlighted;
                item_c_robot.texture_toggled = texture_toggle;
                item_c_robot.user_data = PlayerClass.PaleLord;
            }
            else
            {
                // Locked variant: no select handler, a "?" label, and ClassEmpty on hover to clear
                // the class text.
                menu.AddItem(item_c_robot = new UberLibrary.uber_MenuItem(
                    min_x + bitmap_rect.Width * 4,
                    min_y + bitmap_rect.Height * 3,
                    bitmap_rect.Width,
                    bitmap_rect.Height,
                    null));
                item_c_robot.texts.Add(new UberLibrary.uber_MenuItem.uber_menuItemText(
                    "?",
                    Microsoft.Xna.Framework.Color.Black,
                    Microsoft.Xna.Framework.Vector2.Zero,
                    Enums.HAlign.Center,
                    2,
                    false));
                item_c_robot.event_highlighted += ClassEmpty;
            }
            #endregion

            //Accept Button
            menu.AddItem(item_accept = new UberLibrary.uber_MenuItem(
                565, //x
                665, //y 
                150, //w
                50, //h
                AcceptSelected));
            // The accept button spans x 565 to 715 and y 665 to 715, centred at x 640 between the
            // two parchments and starting where they end at y 665. It shows white "Accept" text
            // instead of a portrait and uses the general menu highlight instead of the grid one.
            item_accept.texts.Add(new UberLibrary.uber_MenuItem.uber_menuItemText(
                "Accept",
                Microsoft.Xna.Framework.Color.White,
                Microsoft.Xna.Framework.Vector2.Zero,
                Enums.HAlign.Center,
                0.7f,
                true));
            // Its own font and highlight are set because it is sized and styled unlike the
            // 112-pixel grid cells.
            item_accept.font = this.ScreenManager.Fonts.MenuSpriteFont;
            item_accept.texture_highlighted = DataLoader.UI_menu_highlight;

            #region Navigation Relationships
            // Lists are filled left to right, then top to bottom, matching the positions above.
            // Index i sits at column i % 5 and row i / 5, which both loops below rely on.
            race_list.Add(item_r_human);
            race_list.Add(item_r_elf);
            race_list.Add(item_r_orc);
            race_list.Add(item_r_golem);
            race_list.Add(item_r_dryad);
            race_list.Add(item_r_centaur);
            race_list.Add(item_r_efreet);
            race_list.Add(item_r_shade);
            race_list.Add(item_r_wisp);
            race_list.Add(item_r_spirit);
            race_list.Add(item_r_dwarf);
            race_list.Add(item_r_gnome);
            race_list.Add(item_r_vampire);
            race_list.Add(item_r_demon);
            race_list.Add(item_r_genie);
            race_list.Add(item_r_chimera);
            race_list.Add(item_r_goblin);
            race_list.Add(item_r_fairy);
            race_list.Add(item_r_serpentfolk);
            race_list.Add(item_r_ninjabot);

            class_list.Add(item_c_martyr);
            class_list.Add(item_c_swampmummy);
            class_list.Add(item_c_mystic);
            class_list.Add(item_c_priestlokneish);
            class_list.Add(item_c_priestthoros);
            class_list.Add(item_c_cultistlokneish);
            class_list.Add(item_c_cultistprevnick);
            class_list.Add(item_c_demonicwarlock);
            class_list.Add(item_c_duelist);
            class_list.Add(item_c_soldier);
            class_list.Add(item_c_cutpurse);
            class_list.Add(item_c_bard);
            class_list.Add(item_c_highwayman);
            class_list.Add(item_c_deificassassin);
            class_list.Add(item_c_ghostassassin);
            class_list.Add(item_c_roguemagus);
            class_list.Add(item_c_wardiviner);
            class_list.Add(item_c_spiritkeeper);
            class_list.Add(item_c_palelord);
            class_list.Add(item_c_robot);

            // Race links step up and down by 5 and left and right by 1 within a row. The bottom
            // row goes down to Accept, and the right edge jumps into the class grid. Example i = 7
            // (Shade, row 1, col 2): up 2 Orc, down 12 Vampire, left 6 Efreet, right 8 Wisp.
            for (int i = 0; i < race_list.Count; ++i)
            {
                // Indices 0 to 4 are the top row and get no up link.
                if (i - 5 >= 0)
                {
                    race_list[i].item_nav_up = race_list[i - 5];
                }

                if (i + 5 < race_list.Count)
                {
                    race_list[i].item_nav_down = race_list[i + 5];
                }
                else
                {
                    // With 20 entries, i = 15 to 19 have no cell five ahead, so each of them links
                    // down to Accept.
                    race_list[i].item_nav_down = item_accept;
                }

                // Column 0 gets no left link, as nothing lies left of the race grid.
                if ((i % 5) > 0)
                {
                    race_list[i].item_nav_left = race_list[i - 1];
                }

                // The second test stops the final entry from linking past the end of the list. The
                // else branch sends the right edge to the first class cell of the same row: i = 4
                // (Dryad) goes to class_list[0] (Martyr), and i = 19 goes to class_list[15].
                if (((i % 5) < (5 - 1)) && (i < race_list.Count - 1))
                {
                    race_list[i].item_nav_right = race_list[i + 1];
                }
                else
                {
                    race_list[i].item_nav_right = class_list[(i / 5) * 5];
                }
            }


            //P2
            for (int i = 0; i < class_list.Count; ++i)
            {
                // Class links mirror the race ones with the edges swapped. The left edge jumps
                // back into the race grid, and the right edge gets no link because nothing lies
                // right of the class grid.
                if (i - 5 >= 0)
                {
                    class_list[i].item_nav_up = class_list[i - 5];
                }

                if (i + 5 < class_list.Count)
                {
                    class_list[i].item_nav_down = class_list[i + 5];
                }
                else
                {
                    // As in the race grid, indices 15 to 19 link down to Accept.
                    class_list[i].item_nav_down = item_accept;
                }

                // Cells with i % 5 == 4, and the final cell, get no right link at all.
                if (((i % 5) < (5 - 1)) && 
                    (i < class_list.Count - 1))
                {
                    class_list[i].item_nav_right = class_list[i + 1];
                }

                if ((i % 5) > 0)
                {
                    class_list[i].item_nav_left = class_list[i - 1];
                }
                else
                {
                    // The left edge returns to the last race cell of the same row. Example i = 10
                    // (Cutpurse, row 2): (10 / 5) × 5 + 4 = 14, which is Genie. Math.Min keeps the
                    // index inside race_list, and with 20 races the largest result, 19, is already
                    // in range.
                    class_list[i].item_nav_left = race_list[Math.Min((i / 5) * 5 + 4, race_list.Count - 1)];
                }
            }

            //Accept button
            item_accept.item_nav_up = class_list[15];
            #endregion

            // Accept links only upward, to class_list[15] (Rogue Magus, bottom-left of the class
            // grid), and gets no left, right or down link here. SelectFirstItem runs after every
            // item and link is in place, so the menu starts with a focused item.
            menu.SelectFirstItem();
        }

        #endregion
        #region Update and Draw

        /// <summary>
        /// Draws everything in one sprite batch under the resolution transform. Order is two
        /// parchments, the menu, two column headings, and for each column a name-and-lore box plus
        /// a benefit box. base.Draw runs before the batch and base.PostDraw after it ends.
        /// </summary>
        public override void Draw(GameTime gameTime)
        {
            base.Draw(gameTime);

            #region Menu Items Drawing

            // All coordinates used on this screen, including the cell positions from LoadContent,
            // are drawn through this transformation matrix.
            this.ScreenManager.SpriteBatch.Begin(
                SpriteSortMode.Deferred,
                BlendState.AlphaBlend,
                SamplerState.LinearClamp,
                DepthStencilState.Default,
                RasterizerState.CullNone,
                null, Resolution.getTransformationMatrix());

            // Parchments are drawn before menu.Draw so the cells appear on top of them. Each one
            // is 600×660 and ends at y 665, where the accept button begins.
            this.ScreenManager.SpriteBatch.Draw(
                parchment,
                new Rectangle(25, 5, 600, 660),
                Color.White);
            this.ScreenManager.SpriteBatch.Draw(
                parchment,
                new Rectangle(665, 5, 600, 660),
                Color.White);

            // The menu draws inside this batch, so it shares the same transform and blend state as
            // the backdrop.
            menu.Draw();
            // Heading over the race column, centred at x 320 near the left parchment centre (25 +
            // 300 = 325).
            UberLibrary.uber_Misc.DrawTextFast(
                this.ScreenManager.SpriteBatch,
                this.ScreenManager.Fonts.MenuSpriteFont,
                "Select Passive Ability",
                new Vector2(320, 15),
                Enums.HAlign.Center,
                Constants.COLOR_PAPER_NORMAL,
                0.7f, false);

            
            // Heading over the class column, centred at x 960 near the right parchment centre (665
            // + 300 = 965).
            UberLibrary.uber_Misc.DrawTextFast(
                this.ScreenManager.SpriteBatch,
                this.ScreenManager.Fonts.MenuSpriteFont,
                "Select Active Ability",
                new Vector2(960, 15),
                Enums.HAlign.Center,
                Constants.COLOR_PAPER_NORMAL,
                0.7f, false);

            // A chosen race takes precedence over a hovered one. Once a race is picked, its text
            // stays on screen while the cursor moves over other race cells.
            Race race_tip = (chosen_race != null) ? chosen_race : highlighted_race;
            if (race_tip != null)
            {
                // Lore box, 300 wide, at (50, 490), just below the race grid's bottom edge at y
                // 488. The benefit box is 200 wide at x 380, so the two boxes cover roughly x 50
                // to 580.
                UberLibrary.uber_Misc.DrawTextInABox(
                    this.ScreenManager.Fonts.DetailsFont,
                    300,
                    new Vector2(50, 490),
                    this.ScreenManager,
                    Constants.COLOR_PAPER_NORMAL,
                    new string[] { UberLibrary.uber_Misc.ColorText(Constants.COLOR_PAPER_HIGHLIGHT, race_tip.name),
                                   race_tip.lore });
                UberLibrary.uber_Misc.DrawTextInABox(
                    this.ScreenManager.Fonts.DetailsFont,
                    200,
                    new Vector2(380, 490),
                    this.ScreenManager,
                    Constants.COLOR_PAPER_NORMAL,
                    new string[] { UberLibrary.uber_Misc.ColorText(Constants.COLOR_PAPER_HIGHLIGHT, race_tip.benefit_title),
                                   race_tip.benefits });
            }

            // Same precedence for classes: a chosen class hides the hovered class's text until it
            // is deselected.
            Class class_tip = (chosen_class != null) ? chosen_class : highlighted_class;
            if (class_tip != null)
            {
                // Class boxes use the same widths as the race boxes, at x 720 and 1040 just below
                // the class grid, with name and benefit titles in the highlight colour.
                UberLibrary.uber_Misc.DrawTextInABox(
                    this.ScreenManager.Fonts.DetailsFont,
                    300,
                    new Vector2(720, 490),
                    this.ScreenManager,
                    Constants.COLOR_PAPER_NORMAL,
                    new string[] { UberLibrary.uber_Misc.ColorText(Constants.COLOR_PAPER_HIGHLIGHT, class_tip.name),
                                   class_tip.lore });
                UberLibrary.uber_Misc.DrawTextInABox(
                    this.ScreenManager.Fonts.DetailsFont,
                    200,
                    new Vector2(1040, 490),
                    this.ScreenManager,
                    Constants.COLOR_PAPER_NORMAL,
                    new string[] { UberLibrary.uber_Misc.ColorText(Constants.COLOR_PAPER_HIGHLIGHT, class_tip.benefit_title),
                                   class_tip.benefits });
            }

            // The batch is ended before PostDraw, so anything the base draws afterwards is not
            // inside this transform.
            this.ScreenManager.SpriteBatch.End();
            #endregion


            base.PostDraw(gameTime);
        }

        /// <summary>
        /// Base update first, then the menu. otherScreenHasFocus and coveredByOtherScreen are only
        /// passed to the base, so menu.Update runs on every call, including while the confirmation
        /// popup is shown.
        /// </summary>
        public override void Update(GameTime gameTime, bool otherScreenHasFocus,
                                                       bool coveredByOtherScreen)
        {
            base.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);
            menu.Update(gameTime);
        }

        /// <summary>
        /// Empty override. Nothing is saved or reset when the screen is left, so the picks stay in
        /// this instance's fields.
        /// </summary>
        public override void LeaveScreen()
        {
        }

        /// <summary>
        /// Empty override. Entering the screen again does not clear highlighted or chosen picks, or
        /// rebuild the menu.
        /// </summary>
        public override void EnterScreen()
        {
        }

        #endregion
    }
}
