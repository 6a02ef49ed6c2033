/*
 * Provides an in-game developer menu that sits over a running PhysicsGameScreen. It offers spell
 * and rune creation, enemy and boss spawning, cheats, floor travel, path and distance tools, a
 * music override, internal data views and a room layout designer. The single mode field selects
 * the live sub-menu. Each Load…Menu method clears and refills the inherited _menuEntries, sets
 * mode and the title, and restores a remembered selection, and the …Selected handlers act on the
 * chosen entry by index or text. HandleInput feeds keys and mouse first to the menu list, then to
 * the current mode's own controls. Draw layers each mode's overlay after the base menu, and
 * several tools print C# lines to the console for pasting into data code.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Rune = Runers.Objects.Rune;
using System.IO;
using System.Reflection;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Media;
using FarseerPhysics;
using FarseerPhysics.SamplesFramework;
using Runers.Objects;
using Runers.Utilities;
using static Runers.Utilities.Enums;
using UberLibrary;

namespace Runers.ScreenSystem
{
    /// <summary>
    /// All tool settings live in fields, so leaving a sub-menu and coming back keeps them for the
    /// life of the screen. This covers the champion flag, fade colour, chosen runes and the layout
    /// being designed.
    /// </summary>
    class DebugScreen : MenuScreen
    {
        /// <summary>
        /// Chooses which sub-menu's input block in HandleInput and which overlay in Draw are
        /// active. Measuring and music override are not modes of their own: they run on their own
        /// flags while mode stays System.
        /// </summary>
        private enum Mode
        {
            None,
            SelectRune,
            SelectEnemy,
            DrawPath,
            FadeScreen,
            Cheats,
            InstaSpell,
            Travel,
            System,
            EventRooms,
            InternalData,
            LayoutDesigner,
            SelectBoss
        }

        /// <summary>
        /// The game screen every action works on; spawns, cheats, room changes, camera conversions
        /// and content loading all go through it.
        /// </summary>
        PhysicsGameScreen screen_source;
        Mode mode;

        /// <summary>
        /// Mouse wheel value seen last frame; each frame in which the wheel value differs moves the
        /// menu selection by exactly one entry, whatever the size of the change.
        /// </summary>
        int scrollWheelValue;
        /// <summary>
        /// Ensures the first wheel reading is taken as a baseline rather than as a scroll, so an
        /// already-turned wheel does not jump the selection when the screen opens.
        /// </summary>
        bool scrollWheelSet;

        /// <summary>
        /// Screen-pixel points clicked while drawing a path, in click order; Draw joins consecutive
        /// points and numbers each one by its index.
        /// </summary>
        List<Point> points;
        /// <summary>
        /// The point list as it was just before the most recent add, remove or clear, so pressing Z
        /// can restore it.
        /// </summary>
        List<Point> backup_points;

        /// <summary>
        /// Rune indices typed for the insta-spell, at most three, in entry order; they are cast to
        /// Runes when options are built and when the spell is created.
        /// </summary>
        List<Int32> instarunes;
        /// <summary>
        /// Spell names matching the current runes or filter. insta_runes_textures must hold exactly
        /// three icons per name, since Draw reads option i's icons at indices i*3 to i*3+2.
        /// </summary>
        List<String> insta_options;
        List<Texture2D> insta_runes_textures;
        /// <summary>
        /// Player spell slot that Enter fills; the Left and Right arrows keep it within 1 to 4, and
        /// Draw points the arrow at one of four positions accordingly.
        /// </summary>
        int instaspell_slot = 1;
        /// <summary>
        /// Text typed in insta-spell mode. When non-empty it replaces the rune digits as the way of
        /// choosing a spell.
        /// </summary>
        String instaspell_filter = "";
        /// <summary>
        /// Last spell found by the filter, or null when the filter is empty or matches nothing;
        /// Enter builds runes from it and Draw shows its name.
        /// </summary>
        SpellData instarune_current_data;

        /// <summary>
        /// Digits typed in enemy or boss mode; parsed to an enum index on Enter and shown live in
        /// Draw.
        /// </summary>
        string spawn_enemy_string = "";

        /// <summary>
        /// Selection indices remembered per menu so that rebuilding a menu puts the cursor back on
        /// the entry last used.
        /// </summary>
        int rune_index;
        int main_index;
        int fade_index;
        int cheats_index;

        /// <summary>
        /// When set, spawned enemies are marked as champions; toggled with T in enemy mode.
        /// </summary>
        bool champion_flag;
        /// <summary>
        /// True draws path lines and prints path-point code; false prints enemy spawn-position code
        /// instead. Toggled with T while drawing.
        /// </summary>
        bool path = true;
        /// <summary>
        /// When set, Create Rune drops a physical rune in the room instead of giving it straight to
        /// players.
        /// </summary>
        bool rune_drop_flag;
        /// <summary>
        /// When set, Enter in insta-spell mode spawns an enemy that casts the spell instead of
        /// giving it to the player.
        /// </summary>
        bool enemy_instaspell_flag;

        /// <summary>
        /// Measuring draws a line from measuring_origin to the cursor and shows its length, in sim
        /// units when measuring_sim_units is set and in pixels otherwise.
        /// </summary>
        bool measuring, measuring_sim_units = true;
        Vector2 measuring_origin;

        /// <summary>
        /// True while the music override file list is shown; digit keys then pick a file from
        /// music_choices.
        /// </summary>
        bool music_overriding;
        List<String> music_choices;

        /// <summary>
        /// Page of the enemy list in enemy mode, 80 names per page; PageUp stops at 0 and PageDown
        /// has no upper stop.
        /// </summary>
        int spawn_enemy_page;

        FarseerPhysics.SamplesFramework.Sprite path_sprite;

        /// <summary>
        /// Fade colour channels are kept in 0 to 255 by HandleInput and combined into the colour
        /// passed to TriggerScreenFade.
        /// </summary>
        Texture2D fade_tex;
        Texture2D arrow_tex;
        int fade_r, fade_g, fade_b;
        /// <summary>
        /// Counts down by about 1/60 each Update while positive.
        /// </summary>
        float smooth;

        #region layout_designer_variables
        /// <summary>
        /// Menu and View only display. The Add modes wait for a click. The Dragging modes stretch
        /// dragging_rectangle to the cursor each frame until the next click commits it and returns
        /// to the matching Add mode.
        /// </summary>
        enum LayoutDesignerMode { Menu, View, AddSpawn, DraggingSpawn, DragginRectangle, AddFreeform, AddRectangle }
        /// <summary>
        /// Bit flags tested with &amp; in Draw; All is Spawns | Destructibles, so both layers draw.
        /// </summary>
        [Flags]
        enum LayoutDesignerView { None = 0, Spawns = 1, Destructibles = 2, All = 3 }
        LayoutDesignerMode ld_mode = LayoutDesignerMode.View;
        LayoutDesignerView ld_view = LayoutDesignerView.All;
        /// <summary>
        /// Number printed at the top of a generated definition: a library index after L loads a
        /// stored layout, otherwise the next free slot after the library.
        /// </summary>
        int ld_layout_index; //from library
        /// <summary>
        /// Library layout that L will load; O and P step it with wrap-around.
        /// </summary>
        int ld_layout_index_selector;
        /// <summary>
        /// Layout being edited, held in screen pixels. Positions are shifted to floor coordinates
        /// only when printed, and shifted back when a library layout is loaded.
        /// </summary>
        RoomLayout ld_layout = new RoomLayout();
        /// <summary>
        /// Rectangle being dragged; its width and height are cursor minus start and go negative
        /// when dragged up or left.
        /// </summary>
        Rectangle dragging_rectangle = new Rectangle();

        /// <summary>
        /// Size in pixels given to the next freeform destructible; Q and W keep it between 10 and
        /// 300.
        /// </summary>
        int freeform_destructible_size = 50;
        /// <summary>
        /// Health given to the next placed destructible; A and S move it by 0.1 per frame held,
        /// stopping near 1 and 50, and it is rounded when stored.
        /// </summary>
        float destructible_health = 30.0f;

        /// <summary>
        /// Grid spacing in pixels for the layout designer; 0 hides the grid. T steps it 64, 56, …
        /// 8, 0 and then back to 64.
        /// </summary>
        int show_grid;
        #endregion

        /// <summary>
        /// Creates the empty lists and fills the insta-spell options up front, so that list is
        /// ready the first time that mode opens.
        /// </summary>
        public DebugScreen(PhysicsGameScreen source)
            : base("Select Race", true)
        {
            _menuBorderTop = 120.0f;
            _menuBorderBottom = 700.0f;
            screen_source = source;
            points = new List<Point>();
            backup_points = new List<Point>();
            instarunes = new List<int>();
            insta_options = new List<String>();
            insta_runes_textures = new List<Texture2D>();
            music_choices = new List<String>();
            RefreshInstaOptions();

            // Starting at the library count numbers a fresh layout as the next entry after the
            // stored ones.
            ld_layout_index = RoomLayoutLibrary.layouts.Count;
            ld_layout_index_selector = 0;

            // MainSelected dispatches on entry index, so these fourteen entries must stay in the
            // same order here and in LoadMainMenu.
            AddMenuItem("Exit", EntryType.Screen, new EventHandler(MainSelected));
            AddMenuItem("Insta-Spell", EntryType.Screen, new EventHandler(MainSelected));
            AddMenuItem("Create Rune", EntryType.Screen, new EventHandler(MainSelected));
            AddMenuItem("Create Enemy", EntryType.Screen, new EventHandler(MainSelected));
            AddMenuItem("Draw Path", EntryType.Screen, new EventHandler(MainSelected));
            AddMenuItem("Screen Fade", EntryType.Screen, new EventHandler(MainSelected));
            AddMenuItem("Cheats", EntryType.Screen, new EventHandler(MainSelected));
            AddMenuItem("Travel", EntryType.Screen, new EventHandler(MainSelected));
            AddMenuItem("System", EntryType.Screen, new EventHandler(MainSelected));
            AddMenuItem("Internal Data", EntryType.Screen, new EventHandler(MainSelected));
            AddMenuItem("Event Rooms", EntryType.Screen, new EventHandler(MainSelected));
            AddMenuItem("Layout Designer", EntryType.Screen, new EventHandler(MainSelected));
            AddMenuItem("Create Boss", EntryType.Screen, new EventHandler(MainSelected));
            AddMenuItem("Goto Overview", EntryType.Screen, new EventHandler(MainSelected));

            mode = Mode.None;
        }            

        public override void LoadContent()
        {
            // Marker texture drawn at each clicked path point.
            path_sprite = new FarseerPhysics.SamplesFramework.Sprite(screen_source.ScreenManager.Assets.CircleTexture(0.5f, DataLoader.pattern_waves, Color.Azure, 0.1f));
            fade_tex = screen_source.ScreenManager.Content.Load<Texture2D>("backgrounds/gradient");
            // Arrow drawn over the insta-spell target slot.
            arrow_tex = screen_source.ScreenManager.Content.Load<Texture2D>("Dump/jumparrow");
            base.LoadContent();
        }

        /// <summary>
        /// Rebuilds the top-level menu and is the return point of every sub-mode. It resets mode to
        /// None and turns off the music override list.
        /// </summary>
        public void LoadMainMenu()
        {
            _menuEntries.Clear();

            mode = Mode.None;
            music_overriding = false;
            _menuTitle = "Select a task";
            AddMenuItem("Exit", EntryType.Screen, new EventHandler(MainSelected));
            AddMenuItem("Insta-Spell", EntryType.Screen, new EventHandler(MainSelected));
            AddMenuItem("Create Rune", EntryType.Screen, new EventHandler(MainSelected));
            AddMenuItem("Create Enemy", EntryType.Screen, new EventHandler(MainSelected));
            AddMenuItem("Draw Path", EntryType.Screen, new EventHandler(MainSelected));
            AddMenuItem("Screen Fade", EntryType.Screen, new EventHandler(MainSelected));
            AddMenuItem("Cheats", EntryType.Screen, new EventHandler(MainSelected));
            AddMenuItem("Travel", EntryType.Screen, new EventHandler(MainSelected));
            AddMenuItem("System", EntryType.Screen, new EventHandler(MainSelected));
            AddMenuItem("Internal Data", EntryType.Screen, new EventHandler(MainSelected));
            AddMenuItem("Event Rooms", EntryType.Screen, new EventHandler(MainSelected));
            AddMenuItem("Layout Designer", EntryType.Screen, new EventHandler(MainSelected));
            AddMenuItem("Create Boss", EntryType.Screen, new EventHandler(MainSelected));
            AddMenuItem("Goto Overview", EntryType.Screen, new EventHandler(MainSelected));
            // Each entry is initialized after all are added; the same loop closes every Load…Menu
            // method.
            for (int i = 0; i < _menuEntries.Count; i++)
                _menuEntries[i].Initialize();

            // Restores the entry last picked in MainSelected, so returning from a tool leaves the
            // cursor on that tool.
            _selectedEntry = main_index;
        }

        /// <summary>
        /// The entry order matches the rune type index that RuneSelected passes to SetType. Draw
        /// puts the matching rune icon beside each row, so the order must stay in step with both.
        /// </summary>
        public void LoadRuneMenu()
        {
            _menuEntries.Clear();

            mode = Mode.SelectRune;
            _menuTitle = "Spawn a Rune";
            AddMenuItem("Water", EntryType.Screen, new EventHandler(RuneSelected));
            AddMenuItem("Fire", EntryType.Screen, new EventHandler(RuneSelected));
            AddMenuItem("Air", EntryType.Screen, new EventHandler(RuneSelected));
            AddMenuItem("Earth", EntryType.Screen, new EventHandler(RuneSelected));
            AddMenuItem("Shock", EntryType.Screen, new EventHandler(RuneSelected));
            AddMenuItem("Mind", EntryType.Screen, new EventHandler(RuneSelected));
            AddMenuItem("Speed", EntryType.Screen, new EventHandler(RuneSelected));
            AddMenuItem("Dark", EntryType.Screen, new EventHandler(RuneSelected));
            AddMenuItem("Light", EntryType.Screen, new EventHandler(RuneSelected));
            AddMenuItem("Entropy", EntryType.Screen, new EventHandler(RuneSelected));
            for (int i = 0; i < _menuEntries.Count; i++)
                _menuEntries[i].Initialize();

            _selectedEntry = rune_index;
        }
        
        /// <summary>
        /// Entry order is what FadeSelected maps to fade modes: 0 out, 1 in, 2 out then in.
        /// </summary>
        public void LoadFadeMenu()
        {
            _menuEntries.Clear();

            mode = Mode.FadeScreen;
            _menuTitle = "Fade";
            AddMenuItem("Out", EntryType.Screen, new EventHandler(FadeSelected));
            AddMenuItem("In", EntryType.Screen, new EventHandler(FadeSelected));
            AddMenuItem("Out-In", EntryType.Screen, new EventHandler(FadeSelected));
            for (int i = 0; i < _menuEntries.Count; i++)
                _menuEntries[i].Initialize();

            _selectedEntry = fade_index;
        }

        /// <summary>
        /// Opens the layout designer. First it empties the current room of destructibles, enemies
        /// and buff placers, so only the layout overlay shows against the floor.
        /// </summary>
        public void LoadLayoutDesignerMenu()
        {
            List<Updatable> stuff = screen_source.current_room.GetAllObjects(UpdatableType.Destructible, UpdatableType.Enemy, UpdatableType.Buffplacer);
            foreach (Updatable u in stuff)
            {
                // The physics body is disposed and nulled at once, so the object stops colliding
                // now. remove_me then lets the owner drop it from its lists.
                if (u.body != null)
                {
                    u.body.Dispose();
                    u.body = null;
                }
                u.remove_me = true;
            }

            _menuEntries.Clear();

            mode = Mode.LayoutDesigner;
            // Entering leaves ld_mode at View rather than Menu. The first Escape therefore
            // rebuilds this menu and switches to Menu, and a second Escape returns to the main
            // menu.
            ld_mode = LayoutDesignerMode.View;
            ld_view = LayoutDesignerView.All;
            _menuTitle = "Layout Designer";
            AddMenuItem("View All", EntryType.Screen, new EventHandler(LayoutDesignerSelected));
            AddMenuItem("View Spawn Regions", EntryType.Screen, new EventHandler(LayoutDesignerSelected));
            AddMenuItem("View Destructibles", EntryType.Screen, new EventHandler(LayoutDesignerSelected));
            AddMenuItem("Add Spawn Region", EntryType.Screen, new EventHandler(LayoutDesignerSelected));
            AddMenuItem("Add Freeform Destructible", EntryType.Screen, new EventHandler(LayoutDesignerSelected));
            AddMenuItem("Add Rectangle Destructible", EntryType.Screen, new EventHandler(LayoutDesignerSelected));
            // The label lists the random-generation flags that are on; LayoutDesignerSelected
            // matches it with StartsWith because the text changes.
            AddMenuItem("Generates Random:" + (ld_layout.allow_random_destructibles ? " Dest" : "") + (ld_layout.allow_random_hazards ? " Hazard" : ""), EntryType.Screen, new EventHandler(LayoutDesignerSelected));
            // Separators carry no handler and only space the groups apart.
            AddMenuItem("", EntryType.Separator, null);
            AddMenuItem("Clear Spawn Regions", EntryType.Screen, new EventHandler(LayoutDesignerSelected));
            AddMenuItem("Clear Destructibles", EntryType.Screen, new EventHandler(LayoutDesignerSelected));
            AddMenuItem("", EntryType.Separator, null);
            AddMenuItem("Generate Definition", EntryType.Screen, new EventHandler(LayoutDesignerSelected));
            for (int i = 0; i < _menuEntries.Count; i++)
                _menuEntries[i].Initialize();

            _selectedEntry = fade_index;
        }

        /// <summary>
        /// Dispatches on the chosen entry's text. The View and Add choices clear the menu, so
        /// clicks and Enter then reach the designer controls in HandleInput instead of menu
        /// entries; Escape brings the menu back.
        /// </summary>
        protected void LayoutDesignerSelected(object sender, EventArgs e)
        {
            if (_menuEntries[_selectedEntry].Text == "View All")
            {
                ld_mode = LayoutDesignerMode.View;
                ld_view = LayoutDesignerView.All;
                _menuEntries.Clear();
            }
            else if (_menuEntries[_selectedEntry].Text == "View Spawn Regions")
            {
                ld_mode = LayoutDesignerMode.View;
                ld_view = LayoutDesignerView.Spawns;
                _menuEntries.Clear();
            }
            else if (_menuEntries[_selectedEntry].Text == "View Destructibles")
            {
                ld_mode = LayoutDesignerMode.View;
                ld_view = LayoutDesignerView.Destructibles;
                _menuEntries.Clear();
            }
            else if (_menuEntries[_selectedEntry].Text == "Add Spawn Region")
            {
                ld_mode = LayoutDesignerMode.AddSpawn;
                ld_view = LayoutDesignerView.All;
                _menuEntries.Clear();
            }
            else if (_menuEntries[_selectedEntry].Text == "Add Freeform Destructible")
            {
                ld_mode = LayoutDesignerMode.AddFreeform;
                ld_view = LayoutDesignerView.All;
                _menuEntries.Clear();
            }
            else if (_menuEntries[_selectedEntry].Text == "Add Rectangle Destructible")
            {
                ld_mode = LayoutDesignerMode.AddRectangle;
                ld_view = LayoutDesignerView.All;
                _menuEntries.Clear();
            }
            else if (_menuEntries[_selectedEntry].Text.StartsWith("Generates Ran"))
            {
                // Cycles the two random-generation flags through none, destructibles only, hazards
                // only, both, and back to none. For example, destructibles on with hazards off
                // becomes destructibles off with hazards on.
                if (ld_layout.allow_random_destructibles == true && ld_layout.allow_random_hazards == true)
                {
                    ld_layout.allow_random_destructibles = false;
                    ld_layout.allow_random_hazards = false;
                }
                else if (ld_layout.allow_random_destructibles == false && ld_layout.allow_random_hazards == false)
                {
                    ld_layout.allow_random_destructibles = true;
                    ld_layout.allow_random_hazards = false;
                }
                else if (ld_layout.allow_random_destructibles == true && ld_layout.allow_random_hazards == false)
                {
                    ld_layout.allow_random_destructibles = false;
                    ld_layout.allow_random_hazards = true;
                }
                else
                {
                    ld_layout.allow_random_destructibles = true;
                    ld_layout.allow_random_hazards = true;
                }

                _menuEntries.Clear();
                // The menu is rebuilt so the label shows the new flags. This also clears the room
                // again and resets ld_mode to View.
                LoadLayoutDesignerMenu();
            }
            else if (_menuEntries[_selectedEntry].Text == "Clear Spawn Regions")
            {
                ld_layout.spawn_regions.Clear();
            }
            else if (_menuEntries[_selectedEntry].Text == "Clear Destructibles")
            {
                // All four lists are cleared together because destructible_health is shared by
                // rectangles and freeforms and is indexed from both lists.
                ld_layout.freeform_destructibles.Clear();
                ld_layout.freeform_sizes.Clear();
                ld_layout.rectangle_destructibles.Clear();
                ld_layout.destructible_health.Clear();
            }
            else if (_menuEntries[_selectedEntry].Text == "Generate Definition")
            {
                //not localized
                Console.WriteLine();
                // Prints the layout as C# statements to the console, with every position shifted
                // into floor coordinates. The text is meant to be pasted into code that builds the
                // layout library.
                Console.WriteLine("//Layout {0}", ld_layout_index);
                Console.WriteLine("rl = new RoomLayout();");
                Console.WriteLine("rl.level_min = {0};", ld_layout.level_min);
                Console.WriteLine("rl.level_max = {0};", ld_layout.level_max);
                Console.WriteLine("rl.allow_random_destructibles = " + (ld_layout.allow_random_destructibles ? "true" : "false") + ";");
                Console.WriteLine("rl.allow_random_hazards = " + (ld_layout.allow_random_hazards ? "true" : "false") + ";");

                foreach (Rectangle r in ld_layout.spawn_regions)
                {
                    Rectangle floor_pos = ConvertRectangleToFloorPos(r);
                    Console.WriteLine("rl.spawn_regions.Add(new Rectangle({0}, {1}, {2}, {3}));", floor_pos.X, floor_pos.Y, floor_pos.Width, floor_pos.Height);
                }
                // Rectangle healths sit first in destructible_health, one per rectangle in the
                // same order, so index i pairs rectangle i with its health.
                for (int i = 0; i < ld_layout.rectangle_destructibles.Count; i++)
                {
                    Rectangle r = ld_layout.rectangle_destructibles[i];
                    Rectangle floor_pos = ConvertRectangleToFloorPos(r);
                    Console.WriteLine("rl.rectangle_destructibles.Add(new Rectangle({0}, {1}, {2}, {3}));", floor_pos.X, floor_pos.Y, floor_pos.Width, floor_pos.Height);
                    Console.WriteLine("rl.destructible_health.Add({0});", ld_layout.destructible_health[i].Round());
                }
                for (int i = 0; i < ld_layout.freeform_destructibles.Count; i++)
                {
                    Point r = ld_layout.freeform_destructibles[i];
                    Point floor_pos = ConvertPointToFloorPos(r);
                    Console.WriteLine("rl.freeform_destructibles.Add(new Point({0}, {1}));", floor_pos.X, floor_pos.Y);
                    Console.WriteLine("rl.freeform_sizes.Add({0});", ld_layout.freeform_sizes[i]);
                    // Freeform healths follow all rectangle healths. With 2 rectangles, freeform 0
                    // reads health index 2 and freeform 1 reads index 3.
                    Console.WriteLine("rl.destructible_health.Add({0});", ld_layout.destructible_health[ld_layout.rectangle_destructibles.Count + i].Round());
                }

                Console.WriteLine("layouts.Add(rl);");

                // After an export, the next one is numbered as a new layout. If library layout 3
                // of 12 was loaded, this prints "//Layout 3" and moves the index to 12, and later
                // exports print 12, 13 and so on.
                if (ld_layout_index < RoomLayoutLibrary.layouts.Count)
                    ld_layout_index = RoomLayoutLibrary.layouts.Count;
                else
                    ld_layout_index += 1;
            }
        }

        /// <summary>
        /// Insta-spell mode has no menu entries. Enter therefore skips the menu check in
        /// HandleInput and reaches the insta-spell block, and Draw supplies the whole display.
        /// </summary>
        public void LoadInstaSpellMenu()
        {
            _menuEntries.Clear();

            mode = Mode.InstaSpell;
            _menuTitle = "";

            for (int i = 0; i < _menuEntries.Count; i++)
                _menuEntries[i].Initialize();

            _selectedEntry = 0;
        }

        /// <summary>
        /// TravelSelected matches entries by text, so labels and handler strings must agree.
        /// </summary>
        public void LoadTravelMenu()
        {
            _menuEntries.Clear();

            mode = Mode.Travel;
            _menuTitle = "Travel";
            AddMenuItem("Floor 1", EntryType.Screen, new EventHandler(TravelSelected));
            AddMenuItem("Floor 2", EntryType.Screen, new EventHandler(TravelSelected));
            AddMenuItem("Floor 3", EntryType.Screen, new EventHandler(TravelSelected));
            AddMenuItem("Floor 4", EntryType.Screen, new EventHandler(TravelSelected));
            AddMenuItem("Floor 5", EntryType.Screen, new EventHandler(TravelSelected));
            AddMenuItem("Floor 6", EntryType.Screen, new EventHandler(TravelSelected));
            AddMenuItem("Floor 7", EntryType.Screen, new EventHandler(TravelSelected));
            AddMenuItem("Floor 8", EntryType.Screen, new EventHandler(TravelSelected));
            AddMenuItem("Floor 9", EntryType.Screen, new EventHandler(TravelSelected));
            AddMenuItem("Floor 10", EntryType.Screen, new EventHandler(TravelSelected));
            AddMenuItem("Make All Rooms Boss Rooms", EntryType.Screen, new EventHandler(TravelSelected));
            for (int i = 0; i < _menuEntries.Count; i++)
                _menuEntries[i].Initialize();

            _selectedEntry = 0;
        }

        /// <summary>
        /// Measuring and music override run on flags while mode stays System.
        /// </summary>
        public void LoadSystemMenu()
        {
            _menuEntries.Clear();

            mode = Mode.System;
            _menuTitle = "System";
            AddMenuItem("Measure", EntryType.Screen, new EventHandler(SystemSelected));
            AddMenuItem("Music Override", EntryType.Screen, new EventHandler(SystemSelected));
            for (int i = 0; i < _menuEntries.Count; i++)
                _menuEntries[i].Initialize();

            _selectedEntry = 0;
            // Clears the override flag so returning here hides the file list until Music Override
            // is chosen again.
            music_overriding = false;
        }

        /// <summary>
        /// Spell Tags and Players have no handler; Draw shows their data when the entry is
        /// highlighted. Only the behaviour toggle acts when chosen.
        /// </summary>
        public void LoadInternalDataMenu()
        {
            _menuEntries.Clear();

            mode = Mode.InternalData;
            _menuTitle = "Internal Data";
            AddMenuItem("Spell Tags", EntryType.Screen, null);
            AddMenuItem("Players", EntryType.Screen, null);
            // The label carries the current on/off state and is matched with StartsWith in
            // InternalSelected.
            AddMenuItem("Enemy Behaviors: " + (Globals.secret_behavior_toggle ? "ON" : "OFF"), EntryType.Screen, new EventHandler(InternalSelected));
            for (int i = 0; i < _menuEntries.Count; i++)
                _menuEntries[i].Initialize();

            _selectedEntry = 0;
        }

        protected void InternalSelected(object sender, EventArgs e)
        {
            if (_menuEntries[_selectedEntry].Text.StartsWith("Enemy Behav"))
            {
                Globals.secret_behavior_toggle = !Globals.secret_behavior_toggle;
                // The menu is rebuilt so the label shows the flipped state; selection returns to
                // entry 0.
                LoadInternalDataMenu();
            }
        }

        /// <summary>
        /// Sets mode to InternalData, so Escape from this list goes back to the main menu through
        /// the shared handler at the end of HandleInput.
        /// </summary>
        public void LoadEventRoomsMenu()
        {
            _menuEntries.Clear();

            mode = Mode.InternalData;
            _menuTitle = "Event Rooms";
            AddMenuItem("Stasis", EntryType.Screen, new EventHandler(EventSelected));
            AddMenuItem("Surprise Assault", EntryType.Screen, new EventHandler(EventSelected));
            AddMenuItem("Hit List", EntryType.Screen, new EventHandler(EventSelected));
            AddMenuItem("Escort", EntryType.Screen, new EventHandler(EventSelected));
            AddMenuItem("Portal Protector", EntryType.Screen, new EventHandler(EventSelected));
            AddMenuItem("Magic Wrangler", EntryType.Screen, new EventHandler(EventSelected));
            for (int i = 0; i < _menuEntries.Count; i++)
                _menuEntries[i].Initialize();

            _selectedEntry = 0;
        }

        /// <summary>
        /// CheatsSelected matches entries by text, so labels and handler strings must agree.
        /// </summary>
        public void LoadCheatsMenu()
        {
            _menuEntries.Clear();

            mode = Mode.Cheats;
            _menuTitle = "Cheats";
            AddMenuItem("Fill Life", EntryType.Screen, new EventHandler(CheatsSelected));
            AddMenuItem("Kill Enemies", EntryType.Screen, new EventHandler(CheatsSelected));
            AddMenuItem("God Mode", EntryType.Screen, new EventHandler(CheatsSelected));
            AddMenuItem("Super Damage", EntryType.Screen, new EventHandler(CheatsSelected));
            AddMenuItem("Super Cooldown", EntryType.Screen, new EventHandler(CheatsSelected));
            AddMenuItem("Super Duper Cooldown", EntryType.Screen, new EventHandler(CheatsSelected));
            AddMenuItem("Super Speed", EntryType.Screen, new EventHandler(CheatsSelected));
            AddMenuItem("Super B.Size", EntryType.Screen, new EventHandler(CheatsSelected));
            AddMenuItem("50 XP", EntryType.Screen, new EventHandler(CheatsSelected));
            AddMenuItem("Reveal Map", EntryType.Screen, new EventHandler(CheatsSelected));
            AddMenuItem("Make Stairs", EntryType.Screen, new EventHandler(CheatsSelected));
            AddMenuItem("Make Health", EntryType.Screen, new EventHandler(CheatsSelected));
            AddMenuItem("Combiners", EntryType.Screen, new EventHandler(CheatsSelected));
            AddMenuItem("Half Health", EntryType.Screen, new EventHandler(CheatsSelected));
            for (int i = 0; i < _menuEntries.Count; i++)
                _menuEntries[i].Initialize();

            _selectedEntry = cheats_index;
        }

        /// <summary>
        /// Enemy mode has no menu entries. Typed digits, Enter and Escape are read in HandleInput,
        /// and Draw lists the enemy enum with its indices.
        /// </summary>
        public void LoadEnemyMenu()
        {
            _menuEntries.Clear();

            mode = Mode.SelectEnemy;

            _menuTitle = "Spawn an Enemy";
            spawn_enemy_string = "";
        }

        /// <summary>
        /// Works like the enemy menu but lists MasterBossList, and Enter hands the room over to a
        /// boss handler.
        /// </summary>
        public void LoadBossMenu()
        {
            _menuEntries.Clear();

            mode = Mode.SelectBoss;

            _menuTitle = "Spawn a Boss";
            spawn_enemy_string = "";
        }

        /// <summary>
        /// Acts on the entry index, which follows the order in LoadMainMenu. The selected index is
        /// saved in main_index before opening a tool so LoadMainMenu can restore it.
        /// </summary>
        protected void MainSelected(object sender, EventArgs e)
        {
            // Entry 0 closes the whole debug screen.
            if (_selectedEntry == 0)
            {
                ExitScreen();
            }

            if (_selectedEntry == 1)
            {
                main_index = _selectedEntry;
                LoadInstaSpellMenu();
            }

            if (_selectedEntry == 2)
            {
                main_index = _selectedEntry;
                LoadRuneMenu();
            }

            if (_selectedEntry == 3)
            {
                main_index = _selectedEntry;
                LoadEnemyMenu();
            }

            if (_selectedEntry == 4)
            {
                main_index = _selectedEntry;
                // Path drawing clears the menu and prints any points already present; HandleInput
                // then takes over in DrawPath mode.
                InitializePathDrawing();
            }

            if (_selectedEntry == 5)
            {
                main_index = _selectedEntry;
                LoadFadeMenu();
            }

            if (_selectedEntry == 6)
            {
                main_index = _selectedEntry;
                LoadCheatsMenu();
            }

            if (_selectedEntry == 7)
            {
                main_index = _selectedEntry;
                LoadTravelMenu();
            }

            if (_selectedEntry == 8)
            {
                main_index = _selectedEntry;
                LoadSystemMenu();
            }

            if (_selectedEntry == 9)
            {
                main_index = _selectedEntry;
                LoadInternalDataMenu();
            }

            if (_selectedEntry == 10)
            {
                main_index = _selectedEntry;
                LoadEventRoomsMenu();
            }

            if (_selectedEntry == 11)
            {
                main_index = _selectedEntry;
                LoadLayoutDesignerMenu();
            }

            if (_selectedEntry == 12)
            {
                main_index = _selectedEntry;
                LoadBossMenu();
            }

            // Loads a new screen stack ending in the spell overview, replacing the running game
            // screens.
            if (_selectedEntry == 13)
            {
                //Goto Overview
                LoadingScreen.Load(ScreenManager, true, new GameScreen[] { new BackgroundScreen(), 
                new MainMenuScreen(true), new SpellOverviewScreen() });
            }
        }

        /// <summary>
        /// The selected index doubles as the rune type. The rune gets mods from RuneModLibrary and
        /// is either dropped in the room or handed to players, depending on rune_drop_flag.
        /// </summary>
        protected void RuneSelected(object sender, EventArgs e)
        {
            Rune r = new Rune(screen_source, -1);
            r.SetType(_selectedEntry);
            r.mods = RuneModLibrary.SelectMods(1, 2);
            if (rune_drop_flag)
            {
                // A dropped rune needs a physics body before its position can be set. It is placed
                // at a random point of the current room and added to the screen's objects so it
                // updates and draws.
                r.CreatePhysicalObject();
                r.body.Position = screen_source.current_room.RandomPointInRoom();
                screen_source.objects.Add(r);
            }
            else
                foreach (Player p in RoomController.players)
                    p.AddRune(r);
            // Logs the full name so the random mods can be checked.
            Globals.DEBUG("Spawning a rune: " + r.GetFullName());
        }

        protected void FadeSelected(object sender, EventArgs e)
        {
            // Defaults to fade out, so an unexpected index still fades out.
            GameScreen.FadeModes f = GameScreen.FadeModes.fade_out;
            if (_selectedEntry == 0)
                f = GameScreen.FadeModes.fade_out;
            else if (_selectedEntry == 1)
                f = GameScreen.FadeModes.fade_in;
            else if (_selectedEntry == 2)
                f = GameScreen.FadeModes.out_then_in;
            // The colour comes from the R/G/B values adjusted with held keys in HandleInput.
            TriggerScreenFade(f, 5, DataLoader.UI_white_pixel, new Color(fade_r, fade_g, fade_b), 0);
        }

        /// <summary>
        /// Acts on the local player or the current room, matched by entry text. Some cheats set
        /// fixed values and others add to the current value on each use.
        /// </summary>
        protected void CheatsSelected(object sender, EventArgs e)
        {
            if (_menuEntries[_selectedEntry].Text == "Fill Life")
                RoomController.MyPlayer().current_hp = RoomController.MyPlayer().max_hp;

            if (_menuEntries[_selectedEntry].Text == "God Mode")
            {
                // God Mode sets both current and maximum HP to 100000, so Fill Life afterwards
                // refills to that amount.
                RoomController.MyPlayer().current_hp = 100000;
                RoomController.MyPlayer().max_hp = 100000;
            }

            // Super Damage and the two cooldown cheats overwrite base values rather than adding to
            // them, so using one again has no further effect.
            if (_menuEntries[_selectedEntry].Text == "Super Damage")
                RoomController.MyPlayer().base_damage_output = 5.0f;

            if (_menuEntries[_selectedEntry].Text == "Super Cooldown")
            {
                RoomController.MyPlayer().base_cooldown = 0.2f;
                RoomController.MyPlayer().base_global_cooldown = 0.2f;
            }

            if (_menuEntries[_selectedEntry].Text == "Super Duper Cooldown")
            {
                RoomController.MyPlayer().base_cooldown = 0.05f;
                RoomController.MyPlayer().base_global_cooldown = 0.05f;
            }

            // Bullet speed and size are raised by 0.2 on each use and stack; two uses add 0.4.
            if (_menuEntries[_selectedEntry].Text == "Super Speed")
                RoomController.MyPlayer().base_bullet_speed += 0.2f;

            if (_menuEntries[_selectedEntry].Text == "Super B.Size")
                RoomController.MyPlayer().base_bullet_size += 0.2f;

            if (_menuEntries[_selectedEntry].Text == "50 XP")
                RoomController.MyPlayer().AwardXP(50.0f);

            if (_menuEntries[_selectedEntry].Text == "Kill Enemies")
            {
                // Enemy HP is set below zero, and every enemy object in the room is then
                // activated.
                for (int i = 0; i < screen_source.current_room.enemies.Count; i++)
                    screen_source.current_room.enemies[i].current_hp = -1;
                foreach (Updatable u in screen_source.current_room.GetAllObjects(UpdatableType.Enemy))
                    u.Activate();
                // Any active boss encounter is also ended through its handler.
                if (screen_source.boss_handler != null)
                    screen_source.boss_handler.Destroy(false);
            }

            // Marks every room of the floor as explored.
            if (_menuEntries[_selectedEntry].Text == "Reveal Map")
                for (int i = 0; i < screen_source.rooms.Count; i++)
                    screen_source.rooms[i].explored = true;

            if (_menuEntries[_selectedEntry].Text == "Make Stairs")
            {
                Stairs s = new Stairs(screen_source, -1);
                // The stairs pick their own random position.
                s.SetBodyPositionRandomAndClear();
                screen_source.objects.Add(s);
            }

            if (_menuEntries[_selectedEntry].Text == "Make Health")
            {
                // The healthpack needs a body before it is placed at a random point in the current
                // room.
                Healthpack h = new Healthpack(screen_source, -1);
                h.CreatePhysicalObject();
                h.body.Position = screen_source.current_room.RandomPointInRoom();
                screen_source.objects.Add(h);
            }

            if (_menuEntries[_selectedEntry].Text == "Combiners")
            {
                // Gives a large stock of double and triple combiners to the local player.
                RoomController.MyPlayer().doubleCombiners = 1000;
                RoomController.MyPlayer().tripleCombiners = 1000;
            }

            if (_menuEntries[_selectedEntry].Text == "Half Health")
            {
                RoomController.MyPlayer().current_hp = RoomController.MyPlayer().max_hp / 2;
            }
        }

        /// <summary>
        /// Stops the current music first, which also happens for the boss-room option. Each floor
        /// option sets the global level and reloads a fresh game screen stack.
        /// </summary>
        protected void TravelSelected(object sender, EventArgs e)
        {
            MediaPlayer.Stop();
            if (_menuEntries[_selectedEntry].Text == "Floor 1")
            {
                Globals.current_level = 1;
                LoadingScreen.Load(ScreenManager, true, new GameScreen[] { new BackgroundScreen(), new PhysicsGameScreen() });
            }

            if (_menuEntries[_selectedEntry].Text == "Floor 2")
            {
                Globals.current_level = 2;
                LoadingScreen.Load(ScreenManager, true, new GameScreen[] { new BackgroundScreen(), new PhysicsGameScreen() });
            }

            if (_menuEntries[_selectedEntry].Text == "Floor 3")
            {
                Globals.current_level = 3;
                LoadingScreen.Load(ScreenManager, true, new GameScreen[] { new BackgroundScreen(), new PhysicsGameScreen() });
            }

            if (_menuEntries[_selectedEntry].Text == "Floor 4")
            {
                Globals.current_level = 4;
                LoadingScreen.Load(ScreenManager, true, new GameScreen[] { new BackgroundScreen(), new PhysicsGameScreen() });
            }

            if (_menuEntries[_selectedEntry].Text == "Floor 5")
            {
                Globals.current_level = 5;
                LoadingScreen.Load(ScreenManager, true, new GameScreen[] { new BackgroundScreen(), new PhysicsGameScreen() });
            }

            if (_menuEntries[_selectedEntry].Text == "Floor 6")
            {
                Globals.current_level = 6;
                LoadingScreen.Load(ScreenManager, true, new GameScreen[] { new BackgroundScreen(), new PhysicsGameScreen() });
            }

            if (_menuEntries[_selectedEntry].Text == "Floor 7")
            {
                Globals.current_level = 7;
                LoadingScreen.Load(ScreenManager, true, new GameScreen[] { new BackgroundScreen(), new PhysicsGameScreen() });
            }

            if (_menuEntries[_selectedEntry].Text == "Floor 8")
            {
                Globals.current_level = 8;
                LoadingScreen.Load(ScreenManager, true, new GameScreen[] { new BackgroundScreen(), new PhysicsGameScreen() });
            }

            if (_menuEntries[_selectedEntry].Text == "Floor 9")
            {
                Globals.current_level = 9;
                LoadingScreen.Load(ScreenManager, true, new GameScreen[] { new BackgroundScreen(), new PhysicsGameScreen() });
            }

            if (_menuEntries[_selectedEntry].Text == "Floor 10")
            {
                Globals.current_level = 10;
                LoadingScreen.Load(ScreenManager, true, new GameScreen[] { new BackgroundScreen(), new PhysicsGameScreen() });
            }

            // Turns every room except the one the player stands in into a live boss room. It
            // clears their enemies, destructibles and buff placers.
            if (_menuEntries[_selectedEntry].Text == "Make All Rooms Boss Rooms")
            {
                // A boss song is loaded only when none is set, using the song SongLibrary returns
                // for MasterBossList.Speed1.
                if (screen_source.boss_song == null)
                {
                    screen_source.boss_song_id = SongLibrary.GetSongBoss(MasterBossList.Speed1);
                    screen_source.boss_song = ScreenManager.Content.Load<Song>(SongLibrary.songs[screen_source.boss_song_id].path);
                }

                foreach (Room r in screen_source.rooms)
                {
                    // The current room is compared by reference and skipped, so the player is not
                    // dropped into a changed room.
                    if (r != screen_source.current_room)
                    {
                        r.boss_room = true;
                        r.boss_dead = false;
                        foreach (Enemy en in r.enemies)
                        {
                            // Each body is disposed and nulled before the object is flagged, so it
                            // leaves the physics world at once; the enemy list is then emptied
                            // outright.
                            if (en.body != null)
                            {
                                en.body.Dispose();
                                en.body = null;
                            }
                            en.remove_me = true;
                        }
                        r.enemies.Clear();
                        foreach (Updatable u in r.GetAllObjects(UpdatableType.Destructible, UpdatableType.Buffplacer))
                        {
                            if (u.body != null)
                            {
                                u.body.Dispose();
                                u.body = null;
                            }
                            u.remove_me = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Attaches the chosen event handler to every room that is not current and has no handler
        /// yet. Rooms that already have an event keep it, so choosing a second event only fills the
        /// remaining rooms.
        /// </summary>
        protected void EventSelected(object sender, EventArgs e)
        {
            if (_menuEntries[_selectedEntry].Text == "Stasis")
            {
                foreach (Room r in screen_source.rooms)
                {
                    if (!r.current_room)
                    {
                        if (r.event_handler == null)
                            r.event_handler = new Stasis_Handler(r);
                    }
                }
            }

            if (_menuEntries[_selectedEntry].Text == "Surprise Assault")
            {
                foreach (Room r in screen_source.rooms)
                {
                    if (!r.current_room)
                    {
                        if (r.event_handler == null)
                            r.event_handler = new Surprise_Assault_Handler(r);
                    }
                }
            }

            if (_menuEntries[_selectedEntry].Text == "Hit List")
            {
                foreach (Room r in screen_source.rooms)
                {
                    if (!r.current_room)
                    {
                        if (r.event_handler == null)
                            r.event_handler = new Hit_List_Handler(r);
                    }
                }
            }

            if (_menuEntries[_selectedEntry].Text == "Escort")
            {
                foreach (Room r in screen_source.rooms)
                {
                    if (!r.current_room)
                    {
                        if (r.event_handler == null)
                            r.event_handler = new Escort_Handler(r);
                    }
                }
            }

            if (_menuEntries[_selectedEntry].Text == "Portal Protector")
            {
                foreach (Room r in screen_source.rooms)
                {
                    if (!r.current_room)
                    {
                        if (r.event_handler == null)
                            r.event_handler = new Portal_Protector_Handler(r);
                    }
                }
            }

            if (_menuEntries[_selectedEntry].Text == "Magic Wrangler")
            {
                foreach (Room r in screen_source.rooms)
                {
                    if (!r.current_room)
                    {
                        if (r.event_handler == null)
                            r.event_handler = new Magic_Wrangler_Handler(r);
                    }
                }
            }
        }

        /// <summary>
        /// Measure clears the menu and starts measuring at screen point (640, 400) in sim units.
        /// Music Override lists files from the musicoverride folder and leaves the menu visible.
        /// </summary>
        protected void SystemSelected(object sender, EventArgs e)
        {
            if (_menuEntries[_selectedEntry].Text == "Measure")
            {
                measuring = true;
                measuring_origin = new Vector2(640, 400);
                measuring_sim_units = true;
                _menuEntries.Clear();
            }
            else if (_menuEntries[_selectedEntry].Text == "Music Override")
            {
                music_overriding = true;
                music_choices.Clear();
                // A missing or unreadable folder leaves music_choices empty, or holding the files
                // found before the error; the exception is discarded.
                try
                {
                    if (Directory.Exists("musicoverride"))
                    {
                        string[] files = Directory.GetFiles("musicoverride");
                        // GetFiles returns paths that include the folder name, which
                        // OverrideMusics later joins to the working directory.
                        foreach (String s in files)
                            music_choices.Add(s);
                    }
                }
                catch (Exception)
                {

                }
            }
        }

        /// <summary>
        /// Spawns an enemy named by the selected entry's text, parsed case-insensitively against
        /// MasterEnemyList; a failed parse leaves m at the enum's default value.
        /// </summary>
        protected void EnemySelected(object sender, EventArgs ev)
        {
            Globals.DEBUG("Spawning a " + _menuEntries[_selectedEntry].Text);
            MasterEnemyList m;
            Enum.TryParse(_menuEntries[_selectedEntry].Text, true, out m);
            // SpawnSpecificEnemy may return null, and nothing further happens in that case.
            Enemy e = EnemyPackLibrary.SpawnSpecificEnemy(m, screen_source, -1);
            if (e != null)
            {
                e.LoadContent();
                // The enemy appears one sim unit right and down from the room's camera centre,
                // converted from pixels.
                e.body.Position = ConvertUnits.ToSimUnits(screen_source.current_room.camera_center_position) + Vector2.One;
                e.active = ActiveState.Active;
                if (champion_flag)
                    e.is_champion = true;
                // The drop table is set up before FinalizeSetup, the last step before the enemy
                // joins the room and object lists.
                e.InitDropTable();
                e.FinalizeSetup();
                screen_source.current_room.enemies.Add(e);
                screen_source.objects.Add(e);
            }
        }

        /// <summary>
        /// Enters DrawPath mode with no menu and prints any points already drawn, as code lines for
        /// the form chosen by path.
        /// </summary>
        public void InitializePathDrawing()
        {
            mode = Mode.DrawPath;
            _menuTitle = "Drawing a Path";
            _menuEntries.Clear();
            Globals.DEBUG("INITIAL MAZE:");
            // In path form each point becomes a travels_on_path_points line with a fixed offset
            // subtracted. Otherwise it becomes a spawn line using the raw screen point through
            // ConvertScreenToWorld.
            for (int i = 0; i < points.Count; i++)
                if (path)
                    Console.WriteLine("bm.behaviors[REPLACEME].travels_on_path_points.Add(new Point(" + (points[i].X - 25) + "," + (points[i].Y - 100) + "));");
                else
                    Console.WriteLine("e.body.Position = screen_source.Camera.ConvertScreenToWorld(new Vector2(" + points[i].X + "," + points[i].Y + "));");
        }

        /// <summary>
        /// Prints the finished points when Escape leaves path drawing, in the same two forms as
        /// InitializePathDrawing.
        /// </summary>
        private void FinalizePathDrawing()
        {
            Globals.DEBUG("FINAL MAZE:");
            for (int i = 0; i < points.Count; i++)
                if (path)
                    Console.WriteLine("bm.behaviors[REPLACEME].travels_on_path_points.Add(new Point(" + (points[i].X - 40) + "," + (points[i].Y - 80) + "));");
                else
                    Console.WriteLine("e.body.Position = screen_source.Camera.ConvertScreenToWorld(new Vector2(" + points[i].X + "," + points[i].Y + "));");
        }

        protected void LeftButtonClicked(object sender, EventArgs e)
        {
        }
        protected void RightButtonClicked(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// DrawPath has its own block. Every other mode first runs the shared menu navigation and
        /// selection, then its own keys. A closing Escape handler returns simple sub-modes to the
        /// main menu.
        /// </summary>
        public override void HandleInput(InputHelper input, GameTime gameTime)
        {
            if (mode == Mode.DrawPath)
            {
                // Set by any change to the point list, so the snapshot below becomes the undo
                // state only when something changed.
                bool adding_point = false;
                // Copy of the points taken before this frame's changes, used as the state Z
                // returns to.
                List<Point> check_added_point = new List<Point>();
                for (int i = 0; i < points.Count; i++)
                    check_added_point.Add(points[i]);

                // T switches between path output and spawn-point output and turns the connecting
                // lines on or off.
                if (input.IsNewKeyPress(Keys.T))//toggle path or spawn points
                {
                    path = !path;
                }
                // R removes the last point, and only when there is one.
                if (input.IsNewKeyPress(Keys.R) && points.Count > 0)
                {
                    points.RemoveAt(points.Count - 1);
                    adding_point = true;
                }
                if (input.IsNewKeyPress(Keys.C))
                {
                    points.Clear();
                    adding_point = true;
                }
                // Z replaces the points with the list saved before the last add, remove or clear.
                if (input.IsNewKeyPress(Keys.Z))
                {
                    points = backup_points;
                }

                if (input.IsNewMouseButtonPress(MouseButtons.LeftButton))
                {
                    points.Add(new Point(input.MouseState.X, input.MouseState.Y));
                    adding_point = true;
                }

                // Example: with points A and B, clicking C stores [A, B] as the backup, so Z then
                // brings back [A, B].
                if (adding_point)
                {
                    backup_points = check_added_point;
                }

                // The return is needed because LoadMainMenu sets mode to None, and the Escape
                // check at the end of the method would then exit the whole screen on the same key
                // press.
                if (input.IsNewKeyPress(Keys.Escape))
                {
                    FinalizePathDrawing();
                    LoadMainMenu();
                    return;
                }
            }
            else
            {
                // Captures the wheel position on the first frame so later frames compare against
                // it.
                if (scrollWheelValue == 0 && !scrollWheelSet)
                {
                    scrollWheelValue = input.MouseState.ScrollWheelValue;
                    scrollWheelSet = true;
                }
                // Runs at most once per frame because each branch assigns the current value. Wheel
                // down moves the selection up and wheel up moves it down, wrapping at both ends of
                // the list.
                while (scrollWheelValue != input.MouseState.ScrollWheelValue)
                {
                    if (scrollWheelValue > input.MouseState.ScrollWheelValue)
                    {
                        scrollWheelValue = input.MouseState.ScrollWheelValue;
                        if (_selectedEntry <= 0)
                            _selectedEntry = _menuEntries.Count - 1;
                        else
                        {
                            _selectedEntry--;
                        }
                    }
                    else if (scrollWheelValue < input.MouseState.ScrollWheelValue)
                    {
                        scrollWheelValue = input.MouseState.ScrollWheelValue;
                        if (_selectedEntry + 1 >= _menuEntries.Count)
                            _selectedEntry = 0;
                        else
                        {
                            _selectedEntry++;
                        }
                    }
                }

                //mouse input
                int mouse_entry = GetMenuEntryAt(input.Cursor);
                // Hovering a selectable entry selects it and plays the move sound when the
                // selection changes. In that case the arrow keys are not read this frame.
                if (mouse_entry > -1 && _menuEntries[mouse_entry].IsSelectable())
                {
                    if (mouse_entry != _selectedEntry)
                        PlaySEMSoundEffect(Vector2.Zero, s_move, 0.2f);
                    _selectedEntry = mouse_entry;
                }
                else
                {
                    // Up and down wrap: Up on the first entry goes to the last, and Down on the
                    // last goes to the first.
                    if (input.IsNewKeyPress(Globals.key_up))
                    {
                        PlaySEMSoundEffect(Vector2.Zero, s_move, 0.2f);
                        if (_selectedEntry <= 0)
                            _selectedEntry = _menuEntries.Count - 1;
                        else
                        {
                            _selectedEntry--;
                        }
                    }

                    if (input.IsNewKeyPress(Globals.key_down))
                    {
                        PlaySEMSoundEffect(Vector2.Zero, s_move, 0.2f);
                        if (_selectedEntry + 1 >= _menuEntries.Count)
                            _selectedEntry = 0;
                        else
                        {
                            _selectedEntry++;
                        }
                    }
                }

                // Enter, or a left click while hovering an entry, activates the selected entry.
                if ((input.IsNewKeyPress(Keys.Enter) || input.IsLeftClick() && mouse_entry != -1))
                {
                    // Modes with no entries (insta-spell, enemy, boss, path, and the designer or
                    // measuring after their menu is cleared) skip this, so Enter reaches their own
                    // handlers. The return keeps a menu click from also acting as a designer or
                    // measuring click in the same frame.
                    if (_menuEntries.Count > 0)
                    {
                        PlaySEMSoundEffect(Vector2.Zero, s_accept, 0.17f);
                        _menuEntries[_selectedEntry].OnSelectEntry();
                        return;
                    }
                }

                // Held keys change a channel by 3 each frame: R/F red, T/G green, Y/H blue.
                if (mode == Mode.FadeScreen)
                {
                    if (input.KeyboardState.IsKeyDown(Keys.R))
                    {
                        // Each channel is clamped after the step; holding R at 254 gives 257,
                        // which is clamped to 255.
                        fade_r += 3;
                        if (fade_r > 255)
                            fade_r = 255;
                    }
                    if (input.KeyboardState.IsKeyDown(Keys.F))
                    {
                        fade_r -= 3;
                        if (fade_r < 0)
                            fade_r = 0;
                    }
                    if (input.KeyboardState.IsKeyDown(Keys.T))
                    {
                        fade_g += 3;
                        if (fade_g > 255)
                            fade_g = 255;
                    }
                    if (input.KeyboardState.IsKeyDown(Keys.G))
                    {
                        fade_g -= 3;
                        if (fade_g < 0)
                            fade_g = 0;
                    }
                    if (input.KeyboardState.IsKeyDown(Keys.Y))
                    {
                        fade_b += 3;
                        if (fade_b > 255)
                            fade_b = 255;
                    }
                    if (input.KeyboardState.IsKeyDown(Keys.H))
                    {
                        fade_b -= 3;
                        if (fade_b < 0)
                            fade_b = 0;
                    }
                }

                // Keys here pick the target slot, toggle spawning an enemy caster, roll random
                // runes, type a filter, or add rune digits. Enter then creates the spell.
                if (mode == Mode.InstaSpell)
                {
                    if (input.IsNewKeyPress(Keys.Left))
                    {
                        if (instaspell_slot > 1)
                            instaspell_slot--;
                    }
                    if (input.IsNewKeyPress(Keys.Right))
                    {
                        if (instaspell_slot < 4)
                            instaspell_slot++;
                    }
                    if (input.IsNewKeyPress(Keys.LeftControl))
                    {
                        enemy_instaspell_flag = !enemy_instaspell_flag;
                    }
                    // Left Shift replaces the runes with a random set. The first rune always comes
                    // from RandomInt(10); each of the next two comes from RandomInt(11), and a
                    // roll of 10 adds nothing, so one to three runes result.
                    if (input.IsNewKeyPress(Keys.LeftShift))
                    {
                        instarunes.Clear();
                        int r = Globals.RandomInt(10);
                        instarunes.Add(r);
                        r = Globals.RandomInt(11);
                        if (r != 10)
                            instarunes.Add(r);
                        r = Globals.RandomInt(11);
                        if (r != 10)
                            instarunes.Add(r);
                    }

                    // Typing a character clears the chosen runes and extends the filter, so
                    // options switch to name matching.
                    if (input.IsPressedChar())
                    {
                        instarunes.Clear();
                        instaspell_filter += input.GetPressedChar();
                        RefreshInstaOptions();
                    }

                    // Digit keys add rune indices only while fewer than three are chosen, with D0
                    // adding index 0. Each digit also clears the filter and refreshes the options
                    // for the new rune prefix.
                    if (instarunes.Count < 3)
                    {
                        if (input.IsNewKeyPress(Keys.D1))
                        {
                            instaspell_filter = "";
                            instarunes.Add(1);
                            RefreshInstaOptions();
                        }
                        if (input.IsNewKeyPress(Keys.D2))
                        {
                            instaspell_filter = "";
                            instarunes.Add(2);
                            RefreshInstaOptions();
                        }
                        if (input.IsNewKeyPress(Keys.D3))
                        {
                            instaspell_filter = "";
                            instarunes.Add(3);
                            RefreshInstaOptions();
                        }

                        if (input.IsNewKeyPress(Keys.D4))
                        {
                            instaspell_filter = "";
                            instarunes.Add(4);
                            RefreshInstaOptions();
                        }
                        if (input.IsNewKeyPress(Keys.D5))
                        {
                            instaspell_filter = "";
                            instarunes.Add(5);
                            RefreshInstaOptions();
                        }
                        if (input.IsNewKeyPress(Keys.D6))
                        {
                            instaspell_filter = "";
                            instarunes.Add(6);
                            RefreshInstaOptions();
                        }

                        if (input.IsNewKeyPress(Keys.D7))
                        {
                            instaspell_filter = "";
                            instarunes.Add(7);
                            RefreshInstaOptions();
                        }
                        if (input.IsNewKeyPress(Keys.D8))
                        {
                            instaspell_filter = "";
                            instarunes.Add(8);
                            RefreshInstaOptions();
                        }
                        if (input.IsNewKeyPress(Keys.D9))
                        {
                            instaspell_filter = "";
                            instarunes.Add(9);
                            RefreshInstaOptions();
                        }

                        if (input.IsNewKeyPress(Keys.D0))
                        {
                            instaspell_filter = "";
                            instarunes.Add(0);
                            RefreshInstaOptions();
                        }
                    }
                    // Builds up to three Rune objects, either from the typed runes or, when a
                    // filter is active, from the matched spell's non-none runes. They are then
                    // used for an enemy caster or for the player's chosen slot.
                    if (input.IsNewKeyPress(Keys.Enter))
                    {
                        List<Rune> runes = new List<Rune>();
                        // With an empty filter the runes come straight from instarunes in entry
                        // order.
                        if (instaspell_filter.Equals(""))
                        {
                            if (instarunes.Count >= 1)
                            {
                                runes.Add(new Rune(0));
                                runes[0].SetType((Runes)instarunes[0]);
                            }
                            if (instarunes.Count >= 2)
                            {
                                runes.Add(new Rune(0));
                                runes[1].SetType((Runes)instarunes[1]);
                            }
                            if (instarunes.Count >= 3)
                            {
                                runes.Add(new Rune(0));
                                runes[2].SetType((Runes)instarunes[2]);
                            }
                        }
                        else if (instarune_current_data != null)
                        {
                            // With a filter, the runes come from the last matching spell's rune1
                            // to rune3, skipping slots that hold Runes.none. If nothing matched,
                            // runes stays empty.
                            if (instarune_current_data.rune1 != Runes.none)
                            {
                                runes.Add(new Rune(0));
                                runes[runes.Count - 1].SetType(instarune_current_data.rune1);
                            }
                            if (instarune_current_data.rune2 != Runes.none)
                            {
                                runes.Add(new Rune(0));
                                runes[runes.Count - 1].SetType(instarune_current_data.rune2);
                            }
                            if (instarune_current_data.rune3 != Runes.none)
                            {
                                runes.Add(new Rune(0));
                                runes[runes.Count - 1].SetType(instarune_current_data.rune3);
                            }
                        }

                        // Spawns a NoviceLightMage at the camera centre, removes its own
                        // behaviours and spells, and gives it one behaviour that casts the chosen
                        // spell.
                        if (enemy_instaspell_flag)
                        {
                            Enemy e = EnemyPackLibrary.SpawnSpecificEnemy(MasterEnemyList.NoviceLightMage, screen_source, -1);
                            if (e != null)
                            {
                                e.LoadContent();
                                e.body.Position = ConvertUnits.ToSimUnits(screen_source.current_room.camera_center_position) + Vector2.One;
                                e.active = ActiveState.Active;
                                if (champion_flag)
                                    e.is_champion = true;

                                // Both lists are emptied so AddBehavior creates behaviour 0, which
                                // the lines below configure.
                                e.bm.behaviors.Clear();
                                e.bm.spells.Clear();
                                // Runes.none is passed for each slot without a rune.
                                SpellData sd = InventoryScreen.GetSpellDataFromRunes(runes.Count >= 1 ? runes[0].rune : Runes.none, runes.Count >= 2 ? runes[1].rune : Runes.none, runes.Count >= 3 ? runes[2].rune : Runes.none);
                                Spell inst_spell = sd.CreateInstance(e, true, -1);
                                // The new behaviour targets the closest hostile and cannot move.
                                e.bm.AddBehavior();
                                e.bm.AddSpell(inst_spell, 1.0f, 0.0f, -1, -1, 0, 1, null);
                                e.bm.behaviors[0].new_target_closest_hostile = true;
                                e.bm.behaviors[0].can_move = false;
                                // is_boss is true only for the FinalizeSetup call and is cleared
                                // right after it.
                                e.is_boss = true;
                                e.FinalizeSetup();
                                e.is_boss = false;

                                screen_source.current_room.enemies.Add(e);
                                screen_source.objects.Add(e);
                            }
                        }
                        else
                        {
                            // A combiner of the matching size is added before Combine runs.
                            if (runes.Count == 3)
                                RoomController.MyPlayer().tripleCombiners += 1;
                            if (runes.Count == 2)
                                RoomController.MyPlayer().doubleCombiners += 1;
                            Spell s = InventoryScreen.Combine(runes.Count >= 1 ? runes[0] : null, runes.Count >= 2 ? runes[1] : null,
                                runes.Count >= 3 ? runes[2] : null, RoomController.MyPlayer());
                            // The result overwrites whatever was in the chosen slot; only slots 1
                            // to 4 can be chosen here.
                            RoomController.MyPlayer().spells[instaspell_slot] = s;
                        }
                        // After each spell, the runes, filter and option list are reset for the
                        // next one.
                        instarunes.Clear();
                        instaspell_filter = "";
                        RefreshInstaOptions();
                    }
                    // The first Escape clears typed runes or filter text; Escape with nothing
                    // pending returns to the main menu.
                    if (input.IsNewKeyPress(Keys.Escape))
                    {
                        if (instarunes.Count > 0 || !instaspell_filter.Equals(""))
                        {
                            instarunes.Clear();
                            instaspell_filter = "";
                            RefreshInstaOptions();
                        }
                        else
                        {
                            RefreshInstaOptions();
                            LoadMainMenu();
                        }
                        // Returns so the Escape handler at the end of the method does not also act
                        // on this key press.
                        return;
                    }
                }

                else if (mode == Mode.SelectEnemy || mode == Mode.SelectBoss)
                {
                    // Champion toggle and paging apply only to enemies; the boss list fits on one
                    // screen.
                    if (mode == Mode.SelectEnemy)
                    {
                        if (input.IsNewKeyPress(Keys.T))
                            champion_flag = !champion_flag;
                        if (input.IsNewKeyPress(Keys.PageDown))
                            spawn_enemy_page++;
                        if (input.IsNewKeyPress(Keys.PageUp))
                            if (spawn_enemy_page > 0)
                                spawn_enemy_page--;
                    }
                    // Digits append to the index string, so typing 1 then 2 spawns index 12.
                    if (input.IsNewKeyPress(Keys.D1))
                        spawn_enemy_string += "1";
                    if (input.IsNewKeyPress(Keys.D2))
                        spawn_enemy_string += "2";
                    if (input.IsNewKeyPress(Keys.D3))
                        spawn_enemy_string += "3";
                    if (input.IsNewKeyPress(Keys.D4))
                        spawn_enemy_string += "4";
                    if (input.IsNewKeyPress(Keys.D5))
                        spawn_enemy_string += "5";
                    if (input.IsNewKeyPress(Keys.D6))
                        spawn_enemy_string += "6";
                    if (input.IsNewKeyPress(Keys.D7))
                        spawn_enemy_string += "7";
                    if (input.IsNewKeyPress(Keys.D8))
                        spawn_enemy_string += "8";
                    if (input.IsNewKeyPress(Keys.D9))
                        spawn_enemy_string += "9";
                    if (input.IsNewKeyPress(Keys.D0))
                        spawn_enemy_string += "0";
                    // Enter spawns by the typed index. After either spawn path the current room is
                    // locked, even when nothing spawned.
                    if (input.IsNewKeyPress(Keys.Enter))
                    {
                        if (mode == Mode.SelectEnemy)
                        {
                            int j;
                            // An empty or non-numeric string parses to 0, so Enter with nothing
                            // typed spawns index 0.
                            int.TryParse(spawn_enemy_string, out j);
                            Enemy e = EnemyPackLibrary.SpawnSpecificEnemy(j, screen_source, -1);
                            if (e != null)
                            {
                                e.LoadContent();
                                e.body.Position = ConvertUnits.ToSimUnits(screen_source.current_room.camera_center_position) + Vector2.One;
                                e.active = ActiveState.Active;
                                if (champion_flag)
                                    e.is_champion = true;
                                e.FinalizeSetup();
                                screen_source.current_room.enemies.Add(e);
                                screen_source.objects.Add(e);
                            }
                            // The room is activated after the spawn so it runs again. This happens
                            // even when the spawn returned null.
                            screen_source.current_room.ActivateRoom(new RunersTime(), false);
                        }
                        if (mode == Mode.SelectBoss)
                        {
                            int j;
                            int.TryParse(spawn_enemy_string, out j);
                            // The typed number is cast to MasterBossList; a null handler leaves
                            // the room as it was apart from the lock below.
                            BossHandler b = BossHandler.SpawnSpecificBossHandler((MasterBossList)j, screen_source);
                            if (b != null)
                            {
                                if (screen_source.boss_handler != null)
                                    screen_source.boss_handler = null;

                                // Bodies are cleaned first, then each object is flagged for
                                // removal, clearing the room for the boss. Enemies, destructibles,
                                // buff placers and pickups are affected.
                                screen_source.current_room.GetAllObjects(UpdatableType.Buffplacer, UpdatableType.Destructible, UpdatableType.Enemy, UpdatableType.Pickup)
                                    .ForEach(u => u.CleanBody());
                                screen_source.current_room.GetAllObjects(UpdatableType.Buffplacer, UpdatableType.Destructible, UpdatableType.Enemy, UpdatableType.Pickup)
                                    .ForEach(u => u.remove_me = true);
                                // Bullets already in the room are destroyed before the boss
                                // appears.
                                screen_source.GetAllBulletsInRoom().ForEach(bullet => bullet.Die(true));

                                screen_source.boss_handler = b;
                                // The handler spawns into the current room and then starts the
                                // encounter.
                                screen_source.boss_handler.InitialSpawn(screen_source.current_room);
                                screen_source.boss_handler.Encounter();
                            }
                        }
                        screen_source.current_room.Lock();

                    }
                    // The first Escape clears the typed digits; Escape with nothing typed returns
                    // to the main menu.
                    if (input.IsNewKeyPress(Keys.Escape))
                    {
                        if (spawn_enemy_string.Equals(""))
                        {
                            LoadMainMenu();
                            return;
                        }
                        else
                            spawn_enemy_string = "";
                    }
                }
                else if (mode == Mode.SelectRune)
                {
                    // T switches Create Rune between dropping runes in the room and giving them to
                    // players.
                    if (input.IsNewKeyPress(Keys.T))
                    {
                        rune_drop_flag = !rune_drop_flag;
                    }
                    // Saves the highlighted rune so reopening the rune menu lands on it.
                    if (input.IsNewKeyPress(Keys.Escape))
                    {
                        rune_index = _selectedEntry;
                        LoadMainMenu();
                        return;
                    }
                }
                else if (measuring)
                {
                    // Clicking moves the start of the measuring line to the cursor.
                    if (input.IsNewMouseButtonPress(MouseButtons.LeftButton))
                    {
                        measuring_origin = new Vector2(input.MouseState.X, input.MouseState.Y);
                    }

                    // Returns to the System menu rather than the main menu; the return stops the
                    // closing Escape handler, which would see mode System and go to the main menu.
                    if (input.IsNewKeyPress(Keys.Escape))
                    {
                        measuring = false;
                        LoadSystemMenu();
                        return;
                    }
                    if (input.IsNewKeyPress(Keys.T))
                    {
                        measuring_sim_units = !measuring_sim_units;
                    }
                }
                else if (music_overriding)
                {
                    // D0 restores the default music set through SongLibraryInit. D1 to D8 play the
                    // file at index 0 to 7, and only when that many files were found.
                    if (input.IsNewKeyPress(Keys.D0))
                    {
                        SongLibrary.SongLibraryInit();
                    }
                    else if (input.IsNewKeyPress(Keys.D1) && music_choices.Count > 0)
                    {
                        OverrideMusics(music_choices[0]);
                    }
                    else if (input.IsNewKeyPress(Keys.D2) && music_choices.Count > 1)
                    {
                        OverrideMusics(music_choices[1]);
                    }
                    else if (input.IsNewKeyPress(Keys.D3) && music_choices.Count > 2)
                    {
                        OverrideMusics(music_choices[2]);
                    }
                    else if (input.IsNewKeyPress(Keys.D4) && music_choices.Count > 3)
                    {
                        OverrideMusics(music_choices[3]);
                    }
                    else if (input.IsNewKeyPress(Keys.D5) && music_choices.Count > 4)
                    {
                        OverrideMusics(music_choices[4]);
                    }
                    else if (input.IsNewKeyPress(Keys.D6) && music_choices.Count > 5)
                    {
                        OverrideMusics(music_choices[5]);
                    }
                    else if (input.IsNewKeyPress(Keys.D7) && music_choices.Count > 6)
                    {
                        OverrideMusics(music_choices[6]);
                    }
                    else if (input.IsNewKeyPress(Keys.D8) && music_choices.Count > 7)
                    {
                        OverrideMusics(music_choices[7]);
                    }
                }

                else if (mode == Mode.LayoutDesigner)
                {
                    // Escape in Menu leaves the designer. In any other designer mode, Escape
                    // brings back the designer menu and sets Menu, so the next Escape leaves.
                    if (input.IsNewKeyPress(Keys.Escape))
                    {
                        if (ld_mode == LayoutDesignerMode.Menu)
                        {
                            LoadMainMenu();
                            return;
                        }
                        else
                        {
                            LoadLayoutDesignerMenu();
                            ld_mode = LayoutDesignerMode.Menu;
                            ld_view = LayoutDesignerView.All;
                        }
                    }

                    // O and P step the library selector down or up with wrap-around. For example,
                    // P on the last library index goes to 0.
                    if (input.IsNewKeyPress(Keys.O))
                    {
                        ld_layout_index_selector -= 1;
                        if (ld_layout_index_selector < 0)
                            ld_layout_index_selector = RoomLayoutLibrary.layouts.Count - 1;
                    }
                    if (input.IsNewKeyPress(Keys.P))
                    {
                        ld_layout_index_selector += 1;
                        if (ld_layout_index_selector > RoomLayoutLibrary.layouts.Count - 1)
                            ld_layout_index_selector = 0;
                    }
                    // R starts a blank layout, numbered after the library again.
                    if (input.IsNewKeyPress(Keys.R))
                    {
                        //reset layout
                        ld_layout_index = RoomLayoutLibrary.layouts.Count;
                        ld_layout = new RoomLayout();
                    }
                    // F and G lower or raise the maximum level, and V and B the minimum. Each is
                    // kept within 1 to 11 on its own.
                    if (input.IsNewKeyPress(Keys.F) && ld_layout.level_max > 1)
                        ld_layout.level_max -= 1;
                    if (input.IsNewKeyPress(Keys.G) && ld_layout.level_max < 11)
                        ld_layout.level_max += 1;
                    if (input.IsNewKeyPress(Keys.V) && ld_layout.level_min > 1)
                        ld_layout.level_min -= 1;
                    if (input.IsNewKeyPress(Keys.B) && ld_layout.level_min < 11)
                        ld_layout.level_min += 1;

                    // Each press narrows the grid by 8 pixels; going below 0 wraps to 64, so from
                    // 0 one press gives 64.
                    if (input.IsNewKeyPress(Keys.T))
                    {
                        show_grid -= 8;
                        if (show_grid < 0)
                            show_grid = 64;
                    }

                    // L copies the selected library layout so edits do not touch the library
                    // entry. It then numbers the work with that index and converts stored floor
                    // coordinates to screen pixels.
                    if (input.IsNewKeyPress(Keys.L))
                    {
                        //load layout
                        ld_layout = RoomLayoutLibrary.layouts[ld_layout_index_selector].Clone();
                        ld_layout_index = ld_layout_index_selector;

                        for (int i = 0; i < ld_layout.spawn_regions.Count; i++)
                            ld_layout.spawn_regions[i] = ConvertFloorPosToRectangle(ld_layout.spawn_regions[i]);
                        for (int i = 0; i < ld_layout.rectangle_destructibles.Count; i++)
                            ld_layout.rectangle_destructibles[i] = ConvertFloorPosToRectangle(ld_layout.rectangle_destructibles[i]);
                        for (int i = 0; i < ld_layout.freeform_destructibles.Count; i++)
                            ld_layout.freeform_destructibles[i] = ConvertFloorPosToPoint(ld_layout.freeform_destructibles[i]);

                        // In Menu mode the menu is rebuilt so the random-generation label shows
                        // the loaded layout's flags.
                        if (ld_mode == LayoutDesignerMode.Menu)
                        {
                            _menuEntries.Clear();
                            LoadLayoutDesignerMenu();
                        }
                    }

                    // Size and health use held keys and change every frame: size by 1 within 10 to
                    // 300, health by 0.1 within about 1 to 50.
                    if (input.KeyboardState.IsKeyDown(Keys.Q) && freeform_destructible_size > 10)
                        freeform_destructible_size--;
                    if (input.KeyboardState.IsKeyDown(Keys.W) && freeform_destructible_size < 300)
                        freeform_destructible_size++;
                    if (input.KeyboardState.IsKeyDown(Keys.A) && destructible_health > 1)
                        destructible_health -= 0.1f;
                    if (input.KeyboardState.IsKeyDown(Keys.S) && destructible_health < 50)
                        destructible_health += 0.1f;

                    // While dragging, the rectangle keeps its start corner and its far corner
                    // follows the cursor; width and height go negative when dragged up or left.
                    if (ld_mode == LayoutDesignerMode.DraggingSpawn || ld_mode == LayoutDesignerMode.DragginRectangle)
                    {
                        dragging_rectangle = new Rectangle(dragging_rectangle.X, dragging_rectangle.Y, input.MouseState.X - dragging_rectangle.X, input.MouseState.Y - dragging_rectangle.Y);
                    }

                    // A click starts a drag in the Add Spawn and Add Rectangle modes, places a
                    // freeform in Add Freeform mode, and commits the rectangle in the Dragging
                    // modes. The else-if chain keeps one click from both starting and committing.
                    if (input.IsNewMouseButtonPress(MouseButtons.LeftButton))
                    {
                        if (ld_mode == LayoutDesignerMode.AddSpawn)
                        {
                            ld_mode = LayoutDesignerMode.DraggingSpawn;
                            ld_view = LayoutDesignerView.All;
                            // The drag starts as a 1×1 rectangle at the cursor and is stretched
                            // from the next frame on.
                            dragging_rectangle = new Rectangle(input.MouseState.X, input.MouseState.Y, 1, 1);
                        }
                        else if (ld_mode == LayoutDesignerMode.AddRectangle)
                        {
                            ld_mode = LayoutDesignerMode.DragginRectangle;
                            ld_view = LayoutDesignerView.All;
                            dragging_rectangle = new Rectangle(input.MouseState.X, input.MouseState.Y, 1, 1);
                        }
                        else if (ld_mode == LayoutDesignerMode.AddFreeform)
                        {
                            // A freeform stores its centre point, the current size and the rounded
                            // health, keeping the three lists in step.
                            ld_layout.freeform_destructibles.Add(new Point(input.MouseState.X, input.MouseState.Y));
                            ld_layout.freeform_sizes.Add(freeform_destructible_size);
                            ld_layout.destructible_health.Add(destructible_health.Round());
                        }
                        else if (ld_mode == LayoutDesignerMode.DraggingSpawn)
                        {
                            // The rectangle is stored as dragged, possibly with negative size.
                            // Export normalizes it, and the mode returns to Add so the next click
                            // starts a new region.
                            ld_layout.spawn_regions.Add(dragging_rectangle);
                            ld_mode = LayoutDesignerMode.AddSpawn;
                        }
                        else if (ld_mode == LayoutDesignerMode.DragginRectangle)
                        {
                            ld_layout.rectangle_destructibles.Add(dragging_rectangle);
                            // Inserting at the new rectangle's index keeps all rectangle healths
                            // ahead of freeform healths. With rectangle healths [a, b] followed by
                            // freeform health c, a third rectangle's health goes in at index 2,
                            // giving [a, b, new, c].
                            ld_layout.destructible_health.Insert(ld_layout.rectangle_destructibles.Count - 1, destructible_health.Round());
                            ld_mode = LayoutDesignerMode.AddRectangle;
                        }
                    }
                }
            }

            // Shared Escape for the simple sub-modes, reached only when no earlier branch
            // returned. In the main menu it closes the screen; in cheats, travel, system, internal
            // data, path and fade it returns to the main menu.
            if (input.IsNewKeyPress(Keys.Escape))
            {
                if (mode == Mode.None)
                    ExitScreen();
                else if (mode == Mode.Cheats)
                    LoadMainMenu();
                else if (mode == Mode.Travel)
                    LoadMainMenu();
                else if (mode == Mode.System)
                    LoadMainMenu();
                else if (mode == Mode.InternalData)
                    LoadMainMenu();
                else if (mode == Mode.DrawPath)
                    LoadMainMenu();
                else if (mode == Mode.FadeScreen)
                    LoadMainMenu();
            }
        }

        /// <summary>
        /// Draws the base menu, then each active tool's overlay in its own sprite or line batch,
        /// and ends with the base post-draw.
        /// </summary>
        public override void Draw(GameTime gameTime)
        {
            base.Draw(gameTime);

            // Centre of the virtual screen, used to place the fade colour readout.
            Vector2 v = new Vector2((Resolution.VWidth / 2), (Resolution.VHeight / 2));

            // Draws a rune icon beside each entry of the rune menu, 37 pixels apart starting at y
            // 185, in the same order as the entries.
            if (mode == Mode.SelectRune)
            {
                ScreenManager.SpriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, SamplerState.LinearWrap, DepthStencilState.Default, RasterizerState.CullNone, null, Resolution.getTransformationMatrix());
                ScreenManager.SpriteBatch.Draw(DataLoader.rune_water, new Rectangle(200, 185, 40, 40), Color.White);
                ScreenManager.SpriteBatch.Draw(DataLoader.rune_fire, new Rectangle(200, 222, 40, 40), Color.White);
                ScreenManager.SpriteBatch.Draw(DataLoader.rune_air, new Rectangle(200, 259, 40, 40), Color.White);
                ScreenManager.SpriteBatch.Draw(DataLoader.rune_earth, new Rectangle(200, 296, 40, 40), Color.White);
                ScreenManager.SpriteBatch.Draw(DataLoader.rune_shock, new Rectangle(200, 333, 40, 40), Color.White);
                ScreenManager.SpriteBatch.Draw(DataLoader.rune_mind, new Rectangle(200, 370, 40, 40), Color.White);
                ScreenManager.SpriteBatch.Draw(DataLoader.rune_speed, new Rectangle(200, 407, 40, 40), Color.White);
                ScreenManager.SpriteBatch.Draw(DataLoader.rune_dark, new Rectangle(200, 444, 40, 40), Color.White);
                ScreenManager.SpriteBatch.Draw(DataLoader.rune_light, new Rectangle(200, 481, 40, 40), Color.White);
                ScreenManager.SpriteBatch.Draw(DataLoader.rune_entropy, new Rectangle(200, 518, 40, 40), Color.White);
                ScreenManager.SpriteBatch.End();
            }
            // In path form, consecutive points are joined with black lines. Points are converted
            // from screen to world space because the line batch uses the camera's sim projection
            // and view.
            if (mode == Mode.DrawPath)
            {
                if (path)
                {
                    ScreenManager.LineBatch.Begin(screen_source.Camera.SimProjection, screen_source.Camera.SimView);
                    for (int i = 1; i < points.Count; i++)
                    {
                        Vector2 v0 = screen_source.Camera.ConvertScreenToWorld(new Vector2(points[i].X, points[i].Y));
                        Vector2 v1 = screen_source.Camera.ConvertScreenToWorld(new Vector2(points[i - 1].X, points[i - 1].Y));
                        ScreenManager.LineBatch.DrawLine(v0, v1, Color.Black);
                    }
                    ScreenManager.LineBatch.End();
                }

                // Each point gets the marker sprite and its index centred on it, matching the
                // order printed to the console.
                ScreenManager.SpriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, SamplerState.LinearClamp, DepthStencilState.Default, RasterizerState.CullNone, null, Resolution.getTransformationMatrix());
                for (int i = 0; i < points.Count; i++)
                {
                    ScreenManager.SpriteBatch.Draw(path_sprite.Texture, new Vector2(points[i].X, points[i].Y), null, Color.White, 0f, path_sprite.Origin, 1.0f, SpriteEffects.None, 0f);
                    Vector2 v1 = ScreenManager.Fonts.DetailsFont.MeasureString(i.ToString());
                    ScreenManager.SpriteBatch.DrawString(ScreenManager.Fonts.DetailsFont, i.ToString(), new Vector2(points[i].X - v1.X / 2, points[i].Y - v1.Y / 2), Color.Black);
                }
                ScreenManager.SpriteBatch.End();
            }

            // Shows each fade channel in its colour, centred 100 pixels left of centre, at centre
            // and 100 pixels right, with its raise key above and lower key below.
            if (mode == Mode.FadeScreen)
            {
                ScreenManager.SpriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, SamplerState.LinearWrap, DepthStencilState.Default, RasterizerState.CullNone, null, Resolution.getTransformationMatrix());
                Vector2 v1 = ScreenManager.Fonts.DefaultFont.MeasureString(fade_r.ToString());
                ScreenManager.SpriteBatch.DrawString(ScreenManager.Fonts.DefaultFont, fade_r.ToString(), new Vector2(v.X - 100 - v1.X / 2, 600 - v1.Y / 2), Color.Red);
                ScreenManager.SpriteBatch.DrawString(ScreenManager.Fonts.DetailsFont, "r", new Vector2(v.X - 100 - v1.X / 2, 580 - v1.Y / 2), Color.Black);
                ScreenManager.SpriteBatch.DrawString(ScreenManager.Fonts.DetailsFont, "f", new Vector2(v.X - 100 - v1.X / 2, 640 - v1.Y / 2), Color.Black);
                v1 = ScreenManager.Fonts.DefaultFont.MeasureString(fade_g.ToString());
                ScreenManager.SpriteBatch.DrawString(ScreenManager.Fonts.DefaultFont, fade_g.ToString(), new Vector2(v.X - v1.X / 2, 600 - v1.Y / 2), Color.Green);
                ScreenManager.SpriteBatch.DrawString(ScreenManager.Fonts.DetailsFont, "t", new Vector2(v.X - v1.X / 2, 580 - v1.Y / 2), Color.Black);
                ScreenManager.SpriteBatch.DrawString(ScreenManager.Fonts.DetailsFont, "g", new Vector2(v.X - v1.X / 2, 640 - v1.Y / 2), Color.Black);
                v1 = ScreenManager.Fonts.DefaultFont.MeasureString(fade_b.ToString());
                ScreenManager.SpriteBatch.DrawString(ScreenManager.Fonts.DefaultFont, fade_b.ToString(), new Vector2(v.X + 100 - v1.X / 2, 600 - v1.Y / 2), Color.Blue);
                ScreenManager.SpriteBatch.DrawString(ScreenManager.Fonts.DetailsFont, "y", new Vector2(v.X + 100 - v1.X / 2, 580 - v1.Y / 2), Color.Black);
                ScreenManager.SpriteBatch.DrawString(ScreenManager.Fonts.DetailsFont, "h", new Vector2(v.X + 100 - v1.X / 2, 640 - v1.Y / 2), Color.Black);
                ScreenManager.SpriteBatch.End();
            }

            // Shows the rune key list, the chosen runes, the resulting or filtered spell name, the
            // target-slot arrow, the mode hints and the full options list.
            if (mode == Mode.InstaSpell)
            {
                ScreenManager.SpriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, SamplerState.LinearClamp, DepthStencilState.Default, RasterizerState.CullNone, null, Resolution.getTransformationMatrix());
                string[] rune_names = Enum.GetNames(typeof(Runes));
                // i runs 1 to 10 and x = i % 10, so the list reads 1 to 9 and then 0, like the
                // number row; 0 is drawn last at y 500.
                for (int i = 1; i < 11; i++)
                {
                    int x = i % 10;
                    ScreenManager.SpriteBatch.DrawText(ScreenManager.Fonts.DefaultFont, x.ToString() + " " + rune_names[x], new Vector2(200, 200 + 30 * i), HAlign.Center, Color.White);
                    ScreenManager.SpriteBatch.Draw(InventoryScreen.GetRuneIcon((Runes)x), new Rectangle(100, 210 + 30 * i, 24, 24), Color.White);
                }
                // Chosen runes are listed by enum name, one per 30-pixel row.
                for (int i = 0; i < instarunes.Count; i++)
                {
                    ScreenManager.SpriteBatch.DrawText(ScreenManager.Fonts.DefaultFont, rune_names[instarunes[i]], new Vector2(350, 300 + 30 * i), HAlign.Center, Color.White);
                }
                // Without a filter match, the spell is looked up from the chosen runes. Slots not
                // yet chosen are filled with the cast value 100, and nothing is shown when the
                // lookup returns null.
                if (instarune_current_data == null)
                {
                    SpellData sd = InventoryScreen.GetSpellDataFromRunes((Runes)(instarunes.Count > 0 ? instarunes[0] : 100), (Runes)(instarunes.Count > 1 ? instarunes[1] : 100),
                        (Runes)(instarunes.Count > 2 ? instarunes[2] : 100));
                    if (sd != null)
                        ScreenManager.SpriteBatch.DrawText(ScreenManager.Fonts.DefaultFont, sd.name, new Vector2(350, 430), HAlign.Center, Color.White);
                }
                else
                {
                    ScreenManager.SpriteBatch.DrawText(ScreenManager.Fonts.DefaultFont, instaspell_filter, new Vector2(350, 330), HAlign.Center, Color.White);
                    ScreenManager.SpriteBatch.DrawText(ScreenManager.Fonts.DefaultFont, instarune_current_data.name, new Vector2(350, 430), HAlign.Center, Color.White);
                }

                // The arrow sits over one of four positions 35 pixels apart, by slot 1 to 4.
                Rectangle arr = new Rectangle(500, 100, 32, 32);
                if (instaspell_slot == 1)
                    arr = new Rectangle(600, 60, 32, 32);
                if (instaspell_slot == 2)
                    arr = new Rectangle(635, 60, 32, 32);
                if (instaspell_slot == 3)
                    arr = new Rectangle(670, 60, 32, 32);
                if (instaspell_slot == 4)
                    arr = new Rectangle(705, 60, 32, 32);

                ScreenManager.SpriteBatch.Draw(arrow_tex, arr, Color.White);
                ScreenManager.SpriteBatch.DrawText(ScreenManager.Fonts.MenuSpriteFont, "Spawn enemy with spell: " + (enemy_instaspell_flag ? "YES" : "NO")
                    + System.Environment.NewLine + " (toggle with left Ctrl)"
                    + System.Environment.NewLine + "left Shift for random", new Vector2(100, 150), HAlign.Left, Color.White, 0.7f, 0f, true);
                // Options run down columns of 29 rows, 300 pixels apart; option 30 lands in column
                // 1 at x 800, row 1 at y 120.
                for (int i = 0; i < insta_options.Count; i++)
                {
                    ScreenManager.SpriteBatch.DrawText(ScreenManager.Fonts.MenuSpriteFont, insta_options[i], new Vector2(500 + (i / 29) * 300, 100 + (i % 29) * 20), HAlign.Left, Color.White, 0.7f, 0f, true);
                    // Up to three rune icons are drawn right to left, each non-null icon moving
                    // the next 24 pixels further left. Because RefreshInstaOptions stores the last
                    // rune argument first, the icons read in argument order from left to right.
                    int count = 24;
                    if (insta_runes_textures[i * 3] != null)
                    {
                        ScreenManager.SpriteBatch.Draw(insta_runes_textures[i * 3], new Rectangle(500 + (i / 29) * 300 - count, 100 + (i % 29) * 20, 24, 24), Color.White);
                        count += 24;
                    }
                    if (insta_runes_textures[i * 3 + 1] != null)
                    {
                        ScreenManager.SpriteBatch.Draw(insta_runes_textures[i * 3 + 1], new Rectangle(500 + (i / 29) * 300 - count, 100 + (i % 29) * 20, 24, 24), Color.White);
                        count += 24;
                    }
                    if (insta_runes_textures[i * 3 + 2] != null)
                        ScreenManager.SpriteBatch.Draw(insta_runes_textures[i * 3 + 2], new Rectangle(500 + (i / 29) * 300 - count, 100 + (i % 29) * 20, 24, 24), Color.White);
                }
                ScreenManager.SpriteBatch.End();
            }

            // Lists enemy enum names by index, 80 per page in four columns of 20 rows 280 pixels
            // apart. For example, on page 1 index 105 is at offset 25, giving column 1 (x 380) and
            // row 5 (y 400).
            if (mode == Mode.SelectEnemy)
            {
                ScreenManager.SpriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, SamplerState.LinearWrap, DepthStencilState.Default, RasterizerState.CullNone, null, Resolution.getTransformationMatrix());
                ScreenManager.SpriteBatch.DrawText(ScreenManager.Fonts.MenuSpriteFont, "T - Toggle Champion Flag, Currently: " + (champion_flag ? "ON" : "OFF"), new Vector2(100, 200), HAlign.Left, Color.White);
                int s;
                // Shows the typed number with the enum name it maps to; an empty string shows
                // index 0.
                int.TryParse(spawn_enemy_string, out s);
                ScreenManager.SpriteBatch.DrawText(ScreenManager.Fonts.MenuSpriteFont, "Spawning: " + spawn_enemy_string + " - " + ((MasterEnemyList)s).ToString(), new Vector2(100, 130), HAlign.Left, Color.White);
                // The loop stops at the enum's length, so the last page may be short or empty.
                int lower = spawn_enemy_page * 80;
                for (int i = lower; i < MathHelper.Min((float)Enum.GetValues(typeof(MasterEnemyList)).Length, lower + 80); i++)
                {
                    ScreenManager.SpriteBatch.DrawText(ScreenManager.Fonts.MenuSpriteFont, i.ToString() + " - " + ((MasterEnemyList)i).ToString(), new Vector2(100 + ((i - lower) / 20) * 280, 300 + ((i - lower) % 20) * 20), HAlign.Left, Color.White, 0.7f, 0f, true);
                }
                ScreenManager.SpriteBatch.DrawText(ScreenManager.Fonts.MenuSpriteFont, "Page " + spawn_enemy_page.ToString(), new Vector2(100, 260), HAlign.Left, Color.White);
                ScreenManager.SpriteBatch.End();
            }

            // Boss names are listed in columns of 17 rows, 300 pixels apart; index 20 is in column
            // 1 (x 400), row 3 (y 360).
            if (mode == Mode.SelectBoss)
            {
                ScreenManager.SpriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, SamplerState.LinearWrap, DepthStencilState.Default, RasterizerState.CullNone, null, Resolution.getTransformationMatrix());
                int s;
                int.TryParse(spawn_enemy_string, out s);
                ScreenManager.SpriteBatch.DrawText(ScreenManager.Fonts.MenuSpriteFont, "Spawning: " + spawn_enemy_string + " - " + ((MasterBossList)s).ToString(), new Vector2(100, 130), HAlign.Left, Color.White);
                for (int i = 0; i < Enum.GetValues(typeof(MasterBossList)).Length; i++)
                {
                    ScreenManager.SpriteBatch.DrawText(ScreenManager.Fonts.MenuSpriteFont, i.ToString() + " - " + ((MasterBossList)i).ToString(), new Vector2(100 + ((i) / 17) * 300, 300 + ((i) % 17) * 20), HAlign.Left, Color.White, 0.7f, 0f, true);
                }
                ScreenManager.SpriteBatch.End();
            }

            if (mode == Mode.SelectRune)
            {
                ScreenManager.SpriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, SamplerState.LinearWrap, DepthStencilState.Default, RasterizerState.CullNone, null, Resolution.getTransformationMatrix());
                ScreenManager.SpriteBatch.DrawText(ScreenManager.Fonts.MenuSpriteFont, "T - Toggle Drop Flag, Currently: " + (rune_drop_flag ? "ON" : "OFF"), new Vector2(500, 500), HAlign.Left, Color.White);
                ScreenManager.SpriteBatch.End();
            }

            // Draws the measuring line from the origin to the current cursor in world space, with
            // its length shown below it.
            if (measuring)
            {
                ScreenManager.LineBatch.Begin(screen_source.Camera.SimProjection, screen_source.Camera.SimView);
                Vector2 v1 = new Vector2(screen_source.ScreenManager._input.MouseState.X, screen_source.ScreenManager._input.MouseState.Y);
                ScreenManager.LineBatch.DrawLine(screen_source.Camera.ConvertScreenToWorld(measuring_origin), screen_source.Camera.ConvertScreenToWorld(v1), Color.Black);
                ScreenManager.LineBatch.End();
                ScreenManager.SpriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, SamplerState.LinearWrap, DepthStencilState.Default, RasterizerState.CullNone, null, Resolution.getTransformationMatrix());
                string text;
                // The distance is measured in screen pixels. In sim-unit mode it is converted with
                // ConvertUnits, the same conversion used for spawn positions.
                if (!measuring_sim_units)
                    text = Vector2.Distance(measuring_origin, v1).ToString();
                else
                    text = ConvertUnits.ToSimUnits(Vector2.Distance(measuring_origin, v1)).ToString();
                ScreenManager.SpriteBatch.DrawText(ScreenManager.Fonts.MenuSpriteFont, text, new Vector2(640, 650), HAlign.Center, Color.White, 0.5f, 0f);
                ScreenManager.SpriteBatch.DrawText(ScreenManager.Fonts.MenuSpriteFont, "T - Toggle Units - Currently " + (measuring_sim_units == true ? "Sim Units" : "Pixels"), new Vector2(640, 680), HAlign.Center, Color.White);
                ScreenManager.SpriteBatch.End();
            }
            // Row 0 is the defaults option and rows 1 onward are the found files, matching keys D0
            // to D8.
            if (music_overriding)
            {
                ScreenManager.SpriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, SamplerState.LinearWrap, DepthStencilState.Default, RasterizerState.CullNone, null, Resolution.getTransformationMatrix());
                for (int i = 0; i < music_choices.Count + 1; i++)
                {
                    string t = (i == 0 ? "Defaults" : music_choices[i - 1]);
                    ScreenManager.SpriteBatch.DrawText(ScreenManager.Fonts.MenuSpriteFont, i.ToString() + " - " + t, new Vector2(400, 200 + i * 30), HAlign.Center, Color.White, 0.5f, 0f);
                }


                ScreenManager.SpriteBatch.End();
            }
            if (mode == Mode.InternalData)
            {
                ScreenManager.SpriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, SamplerState.LinearWrap, DepthStencilState.Default, RasterizerState.CullNone, null, Resolution.getTransformationMatrix());
                // Shows details for the highlighted entry, so moving the selection switches the
                // view without choosing anything.
                if (_menuEntries[_selectedEntry].Text == "Players")
                {
                    DrawNetworkPlayerDebug(screen_source.ScreenManager);
                }
                if (_menuEntries[_selectedEntry].Text == "Spell Tags")
                {
                    // Counts how many non-null, non-class spells carry each SpellTags flag. A
                    // spell with several flags is counted under each.
                    int[] counts = new int[12];

                    string[] names = Enum.GetNames(typeof(SpellTags));
                    foreach (SpellData sd in MasterSpellObject.master_spell_list)
                    {
                        if (sd == null)
                            continue;
                        if (sd.IsClassSpell())
                            continue;
                        for (int i = 0; i < names.Length; i++)
                        {
                            SpellTags tag;
                            Enum.TryParse(names[i], out tag);
                            // A tag counts when all its bits are set in the spell's tags.
                            if ((sd.tags & tag) == tag)
                            {
                                counts[i]++;
                            }
                        }
                    }
                    for (int i = 0; i < names.Length; i++)
                    {
                        ScreenManager.SpriteBatch.DrawText(ScreenManager.Fonts.MenuSpriteFont, names[i] + ":", new Vector2(250, 250 + (i * 30)), HAlign.Left, Color.White);
                        ScreenManager.SpriteBatch.DrawText(ScreenManager.Fonts.MenuSpriteFont, counts[i].ToString(), new Vector2(420, 250 + (i * 30)), HAlign.Left, Color.White);
                    }
                }
                ScreenManager.SpriteBatch.End();
            }

            // Draws the designer HUD in a black band across the top: current layout number, grid
            // spacing, size and health bars, library selector and level range. It then draws spawn
            // regions, destructibles, the freeform preview and the grid.
            if (mode == Mode.LayoutDesigner)
            {
                ScreenManager.SpriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, SamplerState.LinearWrap, DepthStencilState.Default, RasterizerState.CullNone, null, Resolution.getTransformationMatrix());

                ScreenManager.SpriteBatch.Draw(DataLoader.UI_white_pixel, new Rectangle(0, 0, Resolution.VWidth, 80), Color.Black);
                Globals.DrawRectangle(765, 10, 300, 50, 2, DataLoader.UI_white_pixel, null, ScreenManager.SpriteBatch);
                ScreenManager.SpriteBatch.DrawText(ScreenManager.Fonts.DefaultFont, "Working on layout " + uber_Misc.ColorText(Color.Yellow, ld_layout_index.ToString()), new Vector2(915, 15), HAlign.Center, Color.White);

                //show_grid
                ScreenManager.SpriteBatch.DrawText(ScreenManager.Fonts.DefaultFont, "T - Grid " + uber_Misc.ColorText(Color.Yellow, show_grid.ToString()), new Vector2(915, 60), HAlign.Left, Color.White, 0.5f, 0f, false);

                //draw the freeform size box
                Globals.DrawBar(50, 20, 200, 40, freeform_destructible_size / 300.0f, 2,
                    DataLoader.UI_white_pixel, DataLoader.UI_gradient, ScreenManager.SpriteBatch);
                // The size bar is filled to size / 300 and the health bar below to health / 50,
                // the upper limits of each.
                ScreenManager.SpriteBatch.DrawTextFast(ScreenManager.Fonts.DefaultFont, "Freeform Size", new Vector2(150, 0), HAlign.Center, Color.White, 0.5f, false);
                ScreenManager.SpriteBatch.DrawTextFast(ScreenManager.Fonts.DefaultFont, "Q", new Vector2(25, 20), HAlign.Center, Color.White);
                ScreenManager.SpriteBatch.DrawTextFast(ScreenManager.Fonts.DefaultFont, "W", new Vector2(270, 20), HAlign.Center, Color.White);
                ScreenManager.SpriteBatch.DrawTextFast(ScreenManager.Fonts.DefaultFont, freeform_destructible_size.ToString(), new Vector2(150, 20), HAlign.Center, Color.White);

                //draw the health box
                Globals.DrawBar(350, 20, 200, 40, destructible_health / 50, 2,
                    DataLoader.UI_white_pixel, DataLoader.UI_gradient, ScreenManager.SpriteBatch);
                ScreenManager.SpriteBatch.DrawTextFast(ScreenManager.Fonts.DefaultFont, "Destructible Health", new Vector2(450, 0), HAlign.Center, Color.White, 0.5f, false);
                ScreenManager.SpriteBatch.DrawTextFast(ScreenManager.Fonts.DefaultFont, "A", new Vector2(330, 20), HAlign.Center, Color.White);
                ScreenManager.SpriteBatch.DrawTextFast(ScreenManager.Fonts.DefaultFont, "S", new Vector2(570, 20), HAlign.Center, Color.White);
                ScreenManager.SpriteBatch.DrawTextFast(ScreenManager.Fonts.DefaultFont, destructible_health.Round().ToString(), new Vector2(450, 20), HAlign.Center, Color.White);

                //loading in boxes
                ScreenManager.SpriteBatch.DrawTextFast(ScreenManager.Fonts.DefaultFont, "O <", new Vector2(1140, 10), HAlign.Center, Color.White);
                ScreenManager.SpriteBatch.DrawTextFast(ScreenManager.Fonts.DefaultFont, "> P", new Vector2(1240, 10), HAlign.Center, Color.White);
                ScreenManager.SpriteBatch.DrawTextFast(ScreenManager.Fonts.DefaultFont, "L - Load", new Vector2(1190, 40), HAlign.Center, Color.White, 0.5f, false);
                ScreenManager.SpriteBatch.DrawTextFast(ScreenManager.Fonts.DefaultFont, "R - Reset", new Vector2(1190, 60), HAlign.Center, Color.White, 0.5f, false);
                ScreenManager.SpriteBatch.DrawTextFast(ScreenManager.Fonts.DefaultFont, ld_layout_index_selector.ToString(), new Vector2(1190, 10), HAlign.Center, Color.Yellow);

                //level settings boxes
                ScreenManager.SpriteBatch.DrawTextFast(ScreenManager.Fonts.DefaultFont, "F <", new Vector2(635, 0), HAlign.Center, Color.White, 0.75f, false);
                ScreenManager.SpriteBatch.DrawTextFast(ScreenManager.Fonts.DefaultFont, "> G", new Vector2(695, 0), HAlign.Center, Color.White, 0.75f, false);
                ScreenManager.SpriteBatch.DrawTextFast(ScreenManager.Fonts.DefaultFont, ld_layout.level_max.ToString(), new Vector2(665, 0), HAlign.Center, Color.Yellow, 0.75f, false);
                ScreenManager.SpriteBatch.DrawTextFast(ScreenManager.Fonts.DefaultFont, "Max Level", new Vector2(665, 20), HAlign.Center, Color.White, 0.5f, false);
                ScreenManager.SpriteBatch.DrawTextFast(ScreenManager.Fonts.DefaultFont, "V <", new Vector2(635, 40), HAlign.Center, Color.White, 0.75f, false);
                ScreenManager.SpriteBatch.DrawTextFast(ScreenManager.Fonts.DefaultFont, "> B", new Vector2(695, 40), HAlign.Center, Color.White, 0.75f, false);
                ScreenManager.SpriteBatch.DrawTextFast(ScreenManager.Fonts.DefaultFont, ld_layout.level_min.ToString(), new Vector2(665, 40), HAlign.Center, Color.Yellow, 0.75f, false);
                ScreenManager.SpriteBatch.DrawTextFast(ScreenManager.Fonts.DefaultFont, "Min Level", new Vector2(665, 60), HAlign.Center, Color.White, 0.5f, false);

                //draw spawn regions
                if ((ld_view & LayoutDesignerView.Spawns) == LayoutDesignerView.Spawns)
                {
                    // Spawn regions are shown as translucent green boxes when the view includes
                    // spawns, and so is the region being dragged.
                    for (int i = 0; i < ld_layout.spawn_regions.Count; i++)
                    {
                        ScreenManager.SpriteBatch.Draw(DataLoader.UI_white_pixel, ld_layout.spawn_regions[i], Color.Green.ApplyAlpha(70));
                        ScreenManager.SpriteBatch.DrawBorderAroundRectangle(ld_layout.spawn_regions[i], Color.Black, 1);
                    }
                    if (ld_mode == LayoutDesignerMode.DraggingSpawn)
                    {
                        ScreenManager.SpriteBatch.Draw(DataLoader.UI_white_pixel, dragging_rectangle, Color.Green.ApplyAlpha(70));
                        ScreenManager.SpriteBatch.DrawBorderAroundRectangle(dragging_rectangle, Color.Black, 1);
                    }
                }

                //draw destructibles
                if ((ld_view & LayoutDesignerView.Destructibles) == LayoutDesignerView.Destructibles)
                {
                    // Rectangle destructibles are drawn in fuchsia with the health from the same
                    // index in destructible_health.
                    for (int i = 0; i < ld_layout.rectangle_destructibles.Count; i++)
                    {
                        ScreenManager.SpriteBatch.Draw(DataLoader.UI_white_pixel, ld_layout.rectangle_destructibles[i], Color.Fuchsia.ApplyAlpha(70));
                        ScreenManager.SpriteBatch.DrawText(ScreenManager.Fonts.DefaultFont, ld_layout.destructible_health[i].ToString(), new Vector2(ld_layout.rectangle_destructibles[i].Center.X, ld_layout.rectangle_destructibles[i].Center.Y), HAlign.Center, VAlign.Middle, Color.Black.ApplyAlpha(90), 1f, 0f, false);
                        ScreenManager.SpriteBatch.DrawBorderAroundRectangle(ld_layout.rectangle_destructibles[i], Color.Black, 1);
                    }
                    if (ld_mode == LayoutDesignerMode.DragginRectangle)
                    {
                        ScreenManager.SpriteBatch.Draw(DataLoader.UI_white_pixel, dragging_rectangle, Color.Fuchsia.ApplyAlpha(70));
                        ScreenManager.SpriteBatch.DrawBorderAroundRectangle(dragging_rectangle, Color.Black, 1);
                    }
                    // Freeforms are drawn as squares of their size centred on their point. Their
                    // health is read after all rectangle healths, at rectangle count + i.
                    for (int i = 0; i < ld_layout.freeform_destructibles.Count; i++)
                    {
                        int w = ld_layout.freeform_sizes[i];
                        ScreenManager.SpriteBatch.Draw(DataLoader.UI_white_pixel, new Rectangle(ld_layout.freeform_destructibles[i].X - w / 2, ld_layout.freeform_destructibles[i].Y - w / 2, w, w), Color.Yellow.ApplyAlpha(70));
                        ScreenManager.SpriteBatch.DrawText(ScreenManager.Fonts.DefaultFont, ld_layout.destructible_health[ld_layout.rectangle_destructibles.Count + i].ToString(), new Vector2(ld_layout.freeform_destructibles[i].X, ld_layout.freeform_destructibles[i].Y), HAlign.Center, VAlign.Middle, Color.Black.ApplyAlpha(90), 1f, 0f, false);
                        ScreenManager.SpriteBatch.DrawBorderAroundRectangle(new Rectangle(ld_layout.freeform_destructibles[i].X - w / 2, ld_layout.freeform_destructibles[i].Y - w / 2, w, w), Color.Black, 1);
                    }
                }

                //draw the freeform destructible currently being placed
                if (ld_mode == LayoutDesignerMode.AddFreeform)
                {
                    // Preview square at the cursor, showing where and how big the next freeform
                    // will be.
                    int w = freeform_destructible_size;
                    ScreenManager.SpriteBatch.Draw(DataLoader.UI_white_pixel, new Rectangle(ScreenManager._input.MouseState.X - w / 2, ScreenManager._input.MouseState.Y - w / 2, w, w), Color.Yellow.ApplyAlpha(70));
                    ScreenManager.SpriteBatch.DrawBorderAroundRectangle(new Rectangle(ScreenManager._input.MouseState.X - w / 2, ScreenManager._input.MouseState.Y - w / 2, w, w), Color.Black, 1);
                }

                //draw the grid
                if (show_grid > 0)
                {
                    // Grid lines start at x 40 and y 120, the same offsets the floor conversion
                    // methods use, so grid cells line up with floor coordinates.
                    for (int x = 40; x < Resolution.VWidth - 40; x += show_grid)
                    {
                        ScreenManager.SpriteBatch.DrawLineWidth(new Vector2(x, 120), new Vector2(x, Resolution.VHeight - 40), Color.Black, 1);
                    }
                    for (int y = 120; y < Resolution.VHeight - 40; y += show_grid)
                    {
                        ScreenManager.SpriteBatch.DrawLineWidth(new Vector2(40, y), new Vector2(Resolution.VWidth - 40, y), Color.Black, 1);
                    }
                }

                ScreenManager.SpriteBatch.End();
            }

            base.PostDraw(gameTime);
        }

        public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
        {
            // Lowers smooth by about one sixtieth per update until it is no longer positive.
            if (smooth > 0)
                smooth -= 0.01666666f;
            base.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);
        }

        /// <summary>
        /// Stacks the entries down the left side, starting 100 pixels below the top border. During
        /// a transition they slide by the squared transition position × 256: toward the left while
        /// coming on, toward the right otherwise.
        /// </summary>
        protected override void UpdateMenuEntryLocations()
        {
            // Squaring eases the slide; a transition position of 0.5 gives an offset of 0.25 × 256
            // = 64 pixels.
            float transitionOffset = (float)Math.Pow(TransitionPosition, 2.0f);
            Vector2 position = Vector2.Zero;
            position.Y = 100 + _menuBorderTop - _menuOffset;
            for (int i = 0; i < _menuEntries.Count; i++)
            {
                position.X = Resolution.VWidth / 8f;
                if (ScreenState == ScreenState.TransitionOn)
                    position.X -= transitionOffset * 256;
                else
                    position.X += transitionOffset * 256;

                _menuEntries[i].Position = position;

                // Each entry starts where the previous one ended, so entries of different heights
                // do not overlap.
                position.Y += _menuEntries[i].GetHeight();
            }
        }

        public override void LeaveScreen()
        {
            // Leaving the screen unpauses the game; entering sets the system pause, so the game
            // waits while the debug menu is open.
            Globals.paused = PauseState.Unpaused;
        }

        public override void EnterScreen()
        {
            Globals.paused = PauseState.System;
        }

        public override void MenuCancel()
        {
            // Menu cancel closes the whole screen.
            ExitScreen();
        }

        /// <summary>
        /// Rebuilds the insta-spell option names and icons, three icons per option. With no filter
        /// the list depends on how many runes are chosen; with a filter it lists every one-, two-
        /// and three-rune spell whose lower-cased name contains the filter text.
        /// </summary>
        private void RefreshInstaOptions()
        {
            insta_options.Clear();
            insta_runes_textures.Clear();
            SpellData t = null;
            instarune_current_data = null;
            // instarune_current_data was cleared above and is set only in the filter branch, so it
            // stays null here.
            if (instaspell_filter.Equals(""))
            {
                if (instarunes.Count == 0)
                {

                    // With no runes chosen, all single-rune spells are listed first, then two-rune
                    // spells, then three-rune spells, trying every rune index 0 to 9 in each slot.
                    for (int i = 0; i < 10; i++)
                    {
                        t = InventoryScreen.GetSpellDataFromRunes((Runes)i, Runes.none, Runes.none);
                        if (t != null)
                        {
                            insta_options.Add(t.name);
                            insta_runes_textures.Add(InventoryScreen.GetRuneIcon(Runes.none));
                            insta_runes_textures.Add(InventoryScreen.GetRuneIcon(Runes.none));
                            insta_runes_textures.Add(InventoryScreen.GetRuneIcon((Runes)i));
                        }
                    }
                    for (int i = 0; i < 10; i++)
                    {
                        for (int j = 0; j < 10; j++)
                        {
                            t = InventoryScreen.GetSpellDataFromRunes((Runes)j, (Runes)i, Runes.none);
                            if (t != null)
                            {
                                insta_options.Add(t.name);
                                insta_runes_textures.Add(InventoryScreen.GetRuneIcon(Runes.none));
                                insta_runes_textures.Add(InventoryScreen.GetRuneIcon((Runes)i));
                                insta_runes_textures.Add(InventoryScreen.GetRuneIcon((Runes)j));
                            }
                        }
                    }
                    // The argument order is (k, j, i) while the icons are stored i, j, k. Because
                    // Draw places them right to left, they read k, j, i on screen.
                    for (int i = 0; i < 10; i++)
                    {
                        for (int j = 0; j < 10; j++)
                        {
                            for (int k = 0; k < 10; k++)
                            {

                                t = InventoryScreen.GetSpellDataFromRunes((Runes)k, (Runes)j, (Runes)i);
                                if (t != null)
                                {
                                    insta_options.Add(t.name);
                                    insta_runes_textures.Add(InventoryScreen.GetRuneIcon((Runes)i));
                                    insta_runes_textures.Add(InventoryScreen.GetRuneIcon((Runes)j));
                                    insta_runes_textures.Add(InventoryScreen.GetRuneIcon((Runes)k));
                                }
                            }
                        }
                    }
                }

                // With one rune chosen, the list shows spells that take that rune as the first
                // argument, with the third slot and then the second and third slots varied.
                if (instarunes.Count == 1)
                {
                    for (int i = 0; i < 10; i++)
                    {
                        t = InventoryScreen.GetSpellDataFromRunes((Runes)instarunes[0], Runes.none, (Runes)i);
                        if (t != null)
                        {
                            insta_options.Add(t.name);
                            insta_runes_textures.Add(InventoryScreen.GetRuneIcon(Runes.none));
                            insta_runes_textures.Add(InventoryScreen.GetRuneIcon(Runes.none));
                            insta_runes_textures.Add(InventoryScreen.GetRuneIcon((Runes)i));
                        }
                    }
                    for (int i = 0; i < 10; i++)
                    {
                        for (int j = 0; j < 10; j++)
                        {
                            t = InventoryScreen.GetSpellDataFromRunes((Runes)instarunes[0], (Runes)j, (Runes)i);
                            if (t != null)
                            {
                                insta_options.Add(t.name);
                                insta_runes_textures.Add(InventoryScreen.GetRuneIcon(Runes.none));
                                insta_runes_textures.Add(InventoryScreen.GetRuneIcon((Runes)i));
                                insta_runes_textures.Add(InventoryScreen.GetRuneIcon((Runes)j));
                            }
                        }
                    }
                }

                // With two runes chosen, only the third slot is varied. With three chosen no
                // branch runs, and the list stays empty.
                if (instarunes.Count == 2)
                {
                    for (int i = 0; i < 10; i++)
                    {
                        t = InventoryScreen.GetSpellDataFromRunes((Runes)instarunes[0], (Runes)instarunes[1], (Runes)i);
                        if (t != null)
                        {
                            insta_options.Add(t.name);
                            insta_runes_textures.Add(InventoryScreen.GetRuneIcon(Runes.none));
                            insta_runes_textures.Add(InventoryScreen.GetRuneIcon(Runes.none));
                            insta_runes_textures.Add(InventoryScreen.GetRuneIcon((Runes)i));
                        }
                    }
                }
            }
            else
            {
                // Filtered search covers the same one-, two- and three-rune combinations as the
                // unfiltered list. It keeps only names whose lower-cased form contains the filter
                // text.
                for (int i = 0; i < 10; i++)
                {
                    t = InventoryScreen.GetSpellDataFromRunes((Runes)i, Runes.none, Runes.none);
                    if (t != null && t.name.ToLower().Contains(instaspell_filter))
                    {
                        insta_options.Add(t.name);
                        insta_runes_textures.Add(InventoryScreen.GetRuneIcon(Runes.none));
                        insta_runes_textures.Add(InventoryScreen.GetRuneIcon(Runes.none));
                        insta_runes_textures.Add(InventoryScreen.GetRuneIcon((Runes)i));
                        // Overwritten on every match, so the spell Enter uses is the last match in
                        // this search order.
                        instarune_current_data = t;
                    }
                }
                for (int i = 0; i < 10; i++)
                {
                    for (int j = 0; j < 10; j++)
                    {
                        t = InventoryScreen.GetSpellDataFromRunes((Runes)j, (Runes)i, Runes.none);
                        if (t != null && t.name.ToLower().Contains(instaspell_filter))
                        {
                            insta_options.Add(t.name);
                            insta_runes_textures.Add(InventoryScreen.GetRuneIcon(Runes.none));
                            insta_runes_textures.Add(InventoryScreen.GetRuneIcon((Runes)i));
                            insta_runes_textures.Add(InventoryScreen.GetRuneIcon((Runes)j));
                            instarune_current_data = t;
                        }
                    }
                }
                for (int i = 0; i < 10; i++)
                {
                    for (int j = 0; j < 10; j++)
                    {
                        for (int k = 0; k < 10; k++)
                        {

                            t = InventoryScreen.GetSpellDataFromRunes((Runes)k, (Runes)j, (Runes)i);
                            if (t != null && t.name.ToLower().Contains(instaspell_filter))
                            {
                                insta_options.Add(t.name);
                                insta_runes_textures.Add(InventoryScreen.GetRuneIcon((Runes)i));
                                insta_runes_textures.Add(InventoryScreen.GetRuneIcon((Runes)j));
                                insta_runes_textures.Add(InventoryScreen.GetRuneIcon((Runes)k));
                                instarune_current_data = t;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Draws one 310-pixel-wide column per connected player: room and tileset, IDs, name, race,
        /// class, HP, rune levels 0 to 9, spell slots 0 to 4 and the buff list. The caller must
        /// already have begun the sprite batch.
        /// </summary>
        public static void DrawNetworkPlayerDebug(ScreenManager sm)
        {
            int start = 250;
            List<Player> players = RoomController.players;

            for (int i = 0; i < RoomController.players.Count; i++)
            {
                // Room id and tileset come from the local player's screen and are drawn at the
                // current column's x each time through the loop.
                if (RoomController.MyPlayer().screen_source.current_room != null)
                {
                    sm.SpriteBatch.DrawText(sm.Fonts.DetailsFont, "Current Room: " + RoomController.MyPlayer().screen_source.current_room.id, new Vector2(start, 160), HAlign.Left, Color.Orange, 1f, 0f);
                    sm.SpriteBatch.DrawText(sm.Fonts.DetailsFont, "Current Tileset: " + RoomController.MyPlayer().screen_source.tileset.name, new Vector2(start, 180), HAlign.Left, Color.Orange, 1f, 0f);
                }

                sm.SpriteBatch.DrawText(sm.Fonts.DetailsFont, "Player " + (i + 1).ToString() + " UID: " + players[i].unique_instance_id + " UOID: " + players[i].unique_object_id,
                    new Vector2(start, 200), HAlign.Left, Color.Yellow, 1f, 0f);
                sm.SpriteBatch.DrawText(sm.Fonts.DetailsFont, "Name: " + players[i].name, new Vector2(start, 220), HAlign.Left, Color.White, 1f, 0f);
                sm.SpriteBatch.DrawText(sm.Fonts.DetailsFont, "Race: " + players[i].player_race.name, new Vector2(start, 240), HAlign.Left, Color.White, 1f, 0f);
                sm.SpriteBatch.DrawText(sm.Fonts.DetailsFont, "Class: " + players[i].player_class.name, new Vector2(start, 260), HAlign.Left, Color.White, 1f, 0f);
                sm.SpriteBatch.DrawText(sm.Fonts.DetailsFont, "HP: " + players[i].current_hp.ToString() + " / " + players[i].max_hp.ToString(), new Vector2(start, 280), HAlign.Left, Color.White, 1f, 0f);
                sm.SpriteBatch.DrawText(sm.Fonts.DetailsFont, "Runes: " + players[i].GetCurrentRuneLevel(0) + "," + players[i].GetCurrentRuneLevel(1) + "," +
                    players[i].GetCurrentRuneLevel(2) + "," + players[i].GetCurrentRuneLevel(3) + "," + players[i].GetCurrentRuneLevel(4) + "," + players[i].GetCurrentRuneLevel(5) +
                    "," + players[i].GetCurrentRuneLevel(6) + "," + players[i].GetCurrentRuneLevel(7) + "," + players[i].GetCurrentRuneLevel(8) + "," + players[i].GetCurrentRuneLevel(9),
                    new Vector2(start, 300), HAlign.Left, Color.White, 1f, 0f);

                sm.SpriteBatch.DrawText(sm.Fonts.DetailsFont, "Spells:", new Vector2(start, 320), HAlign.Left, Color.Yellow, 1f, 0f);
                sm.SpriteBatch.DrawText(sm.Fonts.DetailsFont, players[i].spells[0] == null ? "Empty" : players[i].spells[0].name + " UID: " + players[i].spells[0].unique_instance_id + " UOID: " + players[i].spells[0].unique_object_id, new Vector2(start, 340), HAlign.Left, Color.White, 1f, 0f);
                sm.SpriteBatch.DrawText(sm.Fonts.DetailsFont, players[i].spells[1] == null ? "Empty" : players[i].spells[1].name + " UID: " + players[i].spells[1].unique_instance_id + " UOID: " + players[i].spells[1].unique_object_id, new Vector2(start, 360), HAlign.Left, Color.White, 1f, 0f);
                sm.SpriteBatch.DrawText(sm.Fonts.DetailsFont, players[i].spells[2] == null ? "Empty" : players[i].spells[2].name + " UID: " + players[i].spells[2].unique_instance_id + " UOID: " + players[i].spells[2].unique_object_id, new Vector2(start, 380), HAlign.Left, Color.White, 1f, 0f);
                sm.SpriteBatch.DrawText(sm.Fonts.DetailsFont, players[i].spells[3] == null ? "Empty" : players[i].spells[3].name + " UID: " + players[i].spells[3].unique_instance_id + " UOID: " + players[i].spells[3].unique_object_id, new Vector2(start, 400), HAlign.Left, Color.White, 1f, 0f);
                sm.SpriteBatch.DrawText(sm.Fonts.DetailsFont, players[i].spells[4] == null ? "Empty" : players[i].spells[4].name + " UID: " + players[i].spells[4].unique_instance_id + " UOID: " + players[i].spells[4].unique_object_id, new Vector2(start, 420), HAlign.Left, Color.White, 1f, 0f);

                sm.SpriteBatch.DrawText(sm.Fonts.DetailsFont, "Buffs: (" + players[i].buffs.Count + ")", new Vector2(start, 500), HAlign.Left, Color.Yellow, 1f, 0f);
                int y = 520;
                foreach (Buff b in players[i].buffs)
                {
                    // Buffs are listed 20 pixels apart from y 520, and null entries show as NULL.
                    sm.SpriteBatch.DrawText(sm.Fonts.DetailsFont, b == null ? "NULL" : b.source_string + " UID: " + b.unique_instance_id + " UOID: " + b.unique_object_id, new Vector2(start, y), HAlign.Left, Color.White, 1f, 0f);
                    y += 20;
                }
                start += 310;
            }
        }

        /// <summary>
        /// Plays a chosen music file on repeat by building a Song through a non-public constructor
        /// taking name, path and an int. The path is built from the working directory, a backslash
        /// and the path from GetFiles.
        /// </summary>
        private void OverrideMusics(string path)
        {
            string pwd = Directory.GetCurrentDirectory();

            // GetConstructor returns null when the type has no such non-public constructor.
            ConstructorInfo c = typeof(Song).GetConstructor(BindingFlags.Instance | BindingFlags.NonPublic, null, new Type[] { typeof(string), typeof(string), typeof(int) }, null);
            Song s = (Song)c.Invoke(new object[] { "name", pwd + "\\" + path, 0 });
            MediaPlayer.Play(s);
            MediaPlayer.IsRepeating = true;
        }

        /// <summary>
        /// Floor coordinates are screen pixels minus (40, 120), the offset where Draw starts the
        /// grid; ConvertFloorPosToPoint adds the same amounts back.
        /// </summary>
        Point ConvertPointToFloorPos(Point p)
        {
            return new Point(p.X - 40, p.Y - 120);
        }

        Point ConvertFloorPosToPoint(Point p)
        {
            return new Point(p.X + 40, p.Y + 120);
        }

        /// <summary>
        /// Normalizes a rectangle dragged up or left before shifting it. For example, a drag from
        /// (300, 400) to (200, 350) is stored as (300, 400, -100, -50); it becomes x 200, y 350,
        /// size 100 × 50, and so floor rectangle (160, 230, 100, 50).
        /// </summary>
        Rectangle ConvertRectangleToFloorPos(Rectangle r)
        {
            int x = r.Width < 0 ? (r.X + r.Width) : r.X;
            int w = Math.Abs(r.Width);
            int y = r.Height < 0 ? (r.Y + r.Height) : r.Y;
            int h = Math.Abs(r.Height);
            return new Rectangle(x - 40, y - 120, w, h);
        }

        /// <summary>
        /// Inverse shift used when loading library layouts; stored rectangles already have positive
        /// sizes, so no normalizing is needed.
        /// </summary>
        Rectangle ConvertFloorPosToRectangle(Rectangle r)
        {
            return new Rectangle(r.X + 40, r.Y + 120, r.Width, r.Height);
        }
    }
}
