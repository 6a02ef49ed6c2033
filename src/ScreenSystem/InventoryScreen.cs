/*
 * Runs a full-screen inventory overlay on top of a physics game screen. It shows a 4x4 rune grid,
 * a three-cell rune combiner, four loadout spell slots, up to three storage spell slots and a
 * trash cell each for runes and spells. The constructor copies the player's runes and spells
 * arrays into local object arrays, and LoadContent builds their thumbnails, the spell demo, the
 * combine button and the side menu. HandleInput drives drag and drop through one shared "hand":
 * TryHandleMouseClick picks an item up and the next left click places or swaps it, writing both
 * the local arrays and the player's arrays so they stay in step. CombineButtonClicked turns the
 * combiner runes into a spell through Combine and GetSpellDataFromRunes and puts the result in the
 * hand. Draw renders the panels, the player stats and a spell stat panel that fades in and out.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Runers.Objects;
using Rune = Runers.Objects.Rune;
using Microsoft.Xna.Framework.Input;
using FarseerPhysics.SamplesFramework;
using Runers.Utilities;
using static Runers.Utilities.Enums;
using Microsoft.Xna.Framework.Audio;
using Misc = UberLibrary.uber_Misc;
namespace Runers.ScreenSystem
{
    public class InventoryScreen : GameScreen
    {
        /// <summary>
        /// Created in LoadContent and shown in the lower right. HandleInput loads into it the spell
        /// being dragged or hovered, and clears it when neither is present. MenuCancel and pausing
        /// also clear it.
        /// </summary>
        public SpellDemoScreen demo_screen;
        /// <summary>
        /// Closed by MenuCancel only when something has set it; nothing in this class assigns it.
        /// </summary>
        public BackgroundScreen background_screen;
        #region Fields
        /// <summary>
        /// Edge flags for the mouse buttons. Each is set when its button press is first handled and
        /// cleared on release, so holding a button down acts only once instead of every frame.
        /// </summary>
        protected bool _leftMouseHandled, _rightMouseHandled;
        /// <summary>
        /// The game screen this overlay opens over. The constructor registers this screen in its
        /// ScreenManager.Inventory_Screen and LeaveScreen clears that entry again. Draw and
        /// HandleInput read its screen_type to decide whether the pause key and the "Paused" panel
        /// apply.
        /// </summary>
        public PhysicsGameScreen _screen;
        /// <summary>
        /// Combine button placed on _combineButtonArea in LoadContent. HandleInput passes it input
        /// each frame through check_click, and a click calls CombineButtonClicked.
        /// </summary>
        public UberLibrary.uber_Button button;
        /// <summary>
        /// Side menu on the left of the screen (Resume, Runedex, Options, Quit), built in
        /// LoadContent and updated, drawn and fed input every frame.
        /// </summary>
        private UberLibrary.uber_Menu menu;
        private Texture2D _background_parchment;
        private Texture2D _inventory_cell;
        private Texture2D _trashcan;
        private Texture2D _demo_border;
        private Texture2D _rune_stat_panel;
        private Texture2D _combiner_double;
        private Texture2D _combiner_triple;
        private Texture2D _spell_slot;
        /// <summary>
        /// Hit rectangles in virtual screen coordinates, built in the constructor from the position
        /// points below. Both input handling and drawing use them, so moving a panel means changing
        /// its point and keeping the cell arithmetic in step.
        /// </summary>
        public Rectangle _combinerArea, _inventoryArea, _spellsTrashArea, _combineButtonArea, _inventoryTrashArea;
        /// <summary>
        /// Alpha from 0 to 255 for the spell stat panel and the empty spells trash. It rises by 10
        /// per frame while a spell is selected and falls by 7 per frame otherwise. From 0 it
        /// reaches 255 after 26 frames (250, then 260 clamped).
        /// </summary>
        private int alpha_fade_val;
        #region spell_data_vars
        /// <summary>
        /// Cache of the last spell shown in the stat panel. It keeps the panel drawable while it
        /// fades out after the mouse leaves the spell, and is cleared once the fade reaches 0.
        /// </summary>
        private SpellData lastSpellData;
        private Spell lastSpellInstance;
        private int[] lastTotalRuneLevels;
        private int[] lastSpellRuneLevels, lastPlayerRuneLevels;
        #endregion
        /// <summary>
        /// Thumbnails parallel to the item arrays, with the same indexing: [row, col] for the grid
        /// and slot index for the others. Every move has to update an item and its thumbnail
        /// together, or the drawn icon and the real contents drift apart.
        /// </summary>
        public Texture2D[,] _inventoryItemThumbnails;
        public Texture2D[] _combinerItemThumbnails, _spellsItemThumbnails, _extraSpellsItemThumbnails;
        public Texture2D _spellsTrashThumbnail, _combineButton, _inventoryTrashThumbnail;
        public Texture2D floor_texture;
        /// <summary>
        /// The hand: what is being dragged, its icon and where it came from. _draggedThumbnail
        /// being non-null is what HandleInput treats as "holding something".
        /// </summary>
        public DraggedObjectType _draggedObjectType;
        public Texture2D _draggedThumbnail;
        /// <summary>
        /// Set from the mouse each Update. Draw places the held icon's top-left corner here.
        /// </summary>
        public Vector2 _draggedObjectPosition;
        public object _draggedObject;
        /// <summary>
        /// Origin of the held item. For a grid rune it is (row, col) with X = row and Y = col, the
        /// reverse of the cell points returned by the index helpers. For a loadout spell it is
        /// (slot, 0). Point.Zero means there is no origin, and ReturnDraggedObject then picks the
        /// first free slot.
        /// </summary>
        public Point _draggedObjectPoint;
        /// <summary>
        /// Hover state, rebuilt every unpaused frame in HandleInput. Draw uses it for the rune
        /// tooltip and the spell stat panel.
        /// </summary>
        public object _hoveredObject;
        public DraggedObjectType _hoveredObjectType;
        public Point _hoveredObjectPoint;
        /// <summary>
        /// unique_object_id of the spell last loaded into demo_screen, or -1 after a clear.
        /// HandleInput reloads the demo only when the shown spell's id differs from this. It starts
        /// at 0 by the language default.
        /// </summary>
        public int _hoveredObjectSpellID;
        protected Rectangle _collisionBox;
        public Rectangle SurfaceArea { get { return _collisionBox; } }
        /// <summary>
        /// Rune cells are 60x60 and spell thumbnails 30x50. The cell-index helpers divide relative
        /// mouse offsets by the 60 px size.
        /// </summary>
        public Rectangle _singleCellSize;
        public Rectangle _singleSpellCellSize;
        /// <summary>
        /// Four loadout slot rectangles, 30x50 each; slot i corresponds to player.spells[i + 1].
        /// The gaps between them (x 885-889 and 920-934) belong to no slot.
        /// </summary>
        public Rectangle[] _spellsArea = new Rectangle[4] { 
            new Rectangle(855, 140, 30, 50),
            new Rectangle(890, 140, 30, 50),
            new Rectangle(935, 140, 30, 50),
            new Rectangle(970, 140, 30, 50),
        };
        /// <summary>
        /// Three storage slot rectangles; slot i corresponds to player.spells[i + 5]. Each is drawn
        /// and accepts drops only while its unlock flag is set.
        /// </summary>
        public Rectangle[] _extraSpellsArea = new Rectangle[3] { 
            new Rectangle(1050, 140, 30, 50),
            new Rectangle(1085, 140, 30, 50),
            new Rectangle(1120, 140, 30, 50),
        };
        /// <summary>
        /// Top-left corners of the panels. The constructor derives the hit rectangles from them;
        /// the spell slots use their own fixed rectangles above.
        /// </summary>
        public Microsoft.Xna.Framework.Point inventoryScreenPosition;
        public Microsoft.Xna.Framework.Point combinerScreenPosition;
        public Microsoft.Xna.Framework.Point spellsScreenPosition;
        public Microsoft.Xna.Framework.Point extraSpellsScreenPosition;
        public Microsoft.Xna.Framework.Point spellsTrashScreenPosition;
        public Microsoft.Xna.Framework.Point combineButtonPosition;
        public Microsoft.Xna.Framework.Point inventoryTrashPosition;
        /// <summary>
        /// Grid contents indexed [row, col]. Cell (r, c) mirrors player.runes[r * 4 + c], so cell
        /// (2, 1) is runes[9].
        /// </summary>
        public object[,] _inventoryItems;
        /// <summary>
        /// Combiner cells 0 to 2 holding Rune objects. Player.runes does not track them, which is
        /// why MenuCancel writes them back when the screen closes.
        /// </summary>
        public object[] _combinerItems;
        public object[] _spellsItems;
        public object[] _extraSpellsItems;
        /// <summary>
        /// The trash cells hold at most one item each. A new spell dropped on the spells trash
        /// disposes the previous one, and LeaveScreen disposes whatever spell is left there.
        /// </summary>
        public object _spellsTrashItem, _inventoryTrashItem;
        private bool[] filters = new bool[11];
        /// <summary>
        /// Handles returned by RegisterSEMSoundEffect in LoadContent and later passed to
        /// PlaySEMSoundEffect.
        /// </summary>
        private int _s_combine, _s_enter_sound, _s_leave_sound;
        /// <summary>
        /// Handle returned by RegisterPEMParticle. Draw triggers this glow on every filled combiner
        /// cell each frame.
        /// </summary>
        private int _rune_glow_particle;

        /// <summary>
        /// Count of unlocked storage slots (0 to 3), taken from the player's three unlock flags in
        /// the constructor.
        /// </summary>
        private int numberOfUnlocked = 0;
        #endregion

        #region Initialization


        /// <summary>
        /// Constructor.
        /// </summary>
        public InventoryScreen(PhysicsGameScreen screen)
        {
            // The screen shows the mouse cursor and takes 0.1 s to transition on and off.
            this.HasCursor = true;
            this.TransitionOnTime = TimeSpan.FromSeconds(0.1f);
            this.TransitionOffTime = TimeSpan.FromSeconds(0.1f);
            _screen = screen;
            // Registers this instance with the screen manager; LeaveScreen sets the entry back to
            // null.
            _screen.ScreenManager.Inventory_Screen = this;
            inventoryScreenPosition = new Point(240, 130);
            combinerScreenPosition = new Point(600, 130);
            spellsScreenPosition = new Point(900, 130);
            extraSpellsScreenPosition = new Point(900, 200);
            spellsTrashScreenPosition = new Point(1164, 135);
            combineButtonPosition = new Point(660, 190);
            inventoryTrashPosition = new Point(490, 310);
            // The cell size drives both hit testing and drawing of the grid, combiner and trash
            // cells.
            _singleCellSize = new Rectangle(0, 0, 60, 60);
            _singleSpellCellSize = new Rectangle(0, 0, 30, 50);

            _inventoryItemThumbnails = new Texture2D[4, 4];
            _combinerItemThumbnails = new Texture2D[3];
            _spellsItemThumbnails = new Texture2D[4];
            _extraSpellsItemThumbnails = new Texture2D[3];

            // 240x240 is exactly four 60 px cells each way and the combiner's 180x60 is three
            // cells. Because of this, any point inside these rectangles maps to a valid index.
            _inventoryArea = new Rectangle { Height = 240, Width = 240, X = inventoryScreenPosition.X, Y = inventoryScreenPosition.Y };
            _inventoryTrashArea = new Rectangle { Height = 60, Width = 60, X = inventoryTrashPosition.X, Y = inventoryTrashPosition.Y };
            _combinerArea = new Rectangle { Height = 60, Width = 180, X = combinerScreenPosition.X, Y = combinerScreenPosition.Y };
            // Each storage slot's flag is read separately, so the count depends only on how many
            // flags are set, not on which.
            if (RoomController.MyPlayer().firstExtraSpellUnlocked)
            {
                numberOfUnlocked++;
            }
            if (RoomController.MyPlayer().secondExtraSpellUnlocked)
            {
                numberOfUnlocked++;
            }
            if (RoomController.MyPlayer().thirdExtraSpellUnlocked) 
            {
                numberOfUnlocked++;
            }
            // The spells trash hit box is a 60x60 cell at its position point even though its
            // thumbnail is drawn at spell size.
            _spellsTrashArea = new Rectangle { Height = _singleCellSize.Height, Width = _singleCellSize.Width, X = spellsTrashScreenPosition.X, Y = spellsTrashScreenPosition.Y };
            _combineButtonArea = new Rectangle { Height = 60, Width = 60, X = combineButtonPosition.X, Y = combineButtonPosition.Y };

            // Each item array must exist before its Convert call fills it. Thumbnails are built
            // later in LoadContent because loading spell icons needs ScreenManager.Content.
            _inventoryItems = new object[4, 4];
            ConvertPlayerRunesToInventory();

            _combinerItems = new object[3];
            _spellsItems = new object[4];
            ConvertPlayerSpellsToSpells();
            _extraSpellsItems = new object[3];
            ConvertPlayersSpellsToExtraSpells();
        }


        /// <summary>
        /// Loads the textures, sounds, particles and the side menu of the screen.
        /// </summary>
        public override void LoadContent()
        {
            // The demo screen is created, loaded and placed by three points before anything else,
            // because HandleInput and Draw use it on every frame.
            base.LoadContent();

            demo_screen = new SpellDemoScreen(this.ScreenManager);
            demo_screen.LoadContent();
            demo_screen.Initialize(new Point(860, 540), new Point(740, 450), new Point(1220, 630));

            floor_texture = ScreenManager.Content.Load<Texture2D>("UI/Environment Textures/pavement");
            _trashcan = ScreenManager.Content.Load<Texture2D>("UI/trash");
            _demo_border = ScreenManager.Content.Load<Texture2D>("UI/demo_panel");
            _rune_stat_panel = ScreenManager.Content.Load<Texture2D>("backgrounds/gradient");
            // Load combiner graphics
            _combiner_double = ScreenManager.Content.Load<Texture2D>("UI/combiner_double");
            _combiner_triple = ScreenManager.Content.Load<Texture2D>("UI/combiner_triple");

            _spell_slot = ScreenManager.Content.Load<Texture2D>("UI/inventory/inventory_spellslot");
            _background_parchment = ScreenManager.Content.Load<Texture2D>("UI/inventory/inventory_parchment");
            _inventory_cell = ScreenManager.Content.Load<Texture2D>("UI/inventory/inventory_cell");

            // The particle renderer is loaded before InitializePEM, and the rune glow is
            // registered after it.
            particle_renderer = new ProjectMercury.Renderers.SpriteBatchRenderer() { GraphicsDeviceService = ScreenManager.GraphicsDeviceManager };
            particle_renderer.LoadContent(ScreenManager.Content);
            InitializePEM();

            _s_combine = RegisterSEMSoundEffect("sfx/menu/combine_runes");
            _s_enter_sound = RegisterSEMSoundEffect("sfx/menu/inventory_open");
            _s_leave_sound = RegisterSEMSoundEffect("sfx/menu/inventory_close");
            //    // particles
            _rune_glow_particle = RegisterPEMParticle("particles/xml/rune_glow");


            // Runs after the constructor has filled the item arrays, turning each occupied cell
            // and slot into its thumbnail.
            LoadPlayerInventoryContent();
            LoadPlayerSpellsContent();
            LoadPlayerExtraSpellsContent();

            // The button's 60x60 bounds match _combineButtonArea and it switches between idle and
            // clicked textures.
            button = new UberLibrary.uber_Button(_combineButtonArea.X,_combineButtonArea.Y,60,60,ScreenManager.Content.Load<Texture2D>("UI/combiner_button_idle"),ScreenManager.Content.Load<Texture2D>("UI/combiner_button_clicked"),new EventHandler(CombineButtonClicked));

            // The opening sound plays at half volume once the content is ready.
            PlaySEMSoundEffect(Vector2.Zero, _s_enter_sound, 0.5f);

            // Four menu items stacked at y = 140 + 35 * k (140, 175, 210, 245), each 200 wide and
            // 35 high, all with fade time 0.2 s.
            menu = new UberLibrary.uber_Menu(this, ScreenManager.Fonts.MenuSpriteFont, DataLoader.UI_menu_highlight);
            menu.default_fade_time = 0.2f;
            const int pad = 35;
            UberLibrary.uber_MenuItem item = new UberLibrary.uber_MenuItem(50, 30 + 110, 200, pad, OnScreenCancel);
            item.texts.Add(new UberLibrary.uber_MenuItem.uber_menuItemText("Resume Game", Constants.COLOR_PAPER_NORMAL, Vector2.Zero, HAlign.Center, 0.8f, false));
            menu.AddItem(item);

            item = new UberLibrary.uber_MenuItem(50, 30 + 110 + pad, 200, pad, RunedexSelected);
            item.texts.Add(new UberLibrary.uber_MenuItem.uber_menuItemText("Runedex", Constants.COLOR_PAPER_NORMAL, Vector2.Zero, HAlign.Center, 0.8f, false));
            menu.AddItem(item);

            item = new UberLibrary.uber_MenuItem(50, 30 + 110 + pad * 2, 200, pad, OptionsSelected);
            item.texts.Add(new UberLibrary.uber_MenuItem.uber_menuItemText("Options", Constants.COLOR_PAPER_NORMAL, Vector2.Zero, HAlign.Center, 0.8f, false));
            menu.AddItem(item);

            item = new UberLibrary.uber_MenuItem(50, 30 + 110 + pad * 3, 200, pad, QuitGameMenuEntrySelected);
            item.texts.Add(new UberLibrary.uber_MenuItem.uber_menuItemText("Quit Game", Constants.COLOR_PAPER_NORMAL, Vector2.Zero, HAlign.Center, 0.8f, false));
            menu.AddItem(item);
        }

        //copies the player's loadout spells into the spell slots
        public void ConvertPlayerSpellsToSpells() 
        {
            // Player spell indices 1 to 4 fill loadout slots 0 to 3; index 0 of the player's
            // spells is not shown in this screen. Null entries copy through as empty slots.
            for (int i = 1; i < 5; i++) 
            {
                _spellsItems[i - 1] = RoomController.MyPlayer().spells[i];
            }
        }
        //Same as the one above but for the extra spell slots
        public void ConvertPlayersSpellsToExtraSpells() 
        {
            // Player spell indices 5 to 7 fill storage slots 0 to 2. They are copied whether or
            // not the slot is unlocked; locking only affects drawing and drops.
            for (int i = 5; i < 8; i++)
            {
                _extraSpellsItems[i - 5] = RoomController.MyPlayer().spells[i]; 
            }
        }
        //converts players runes into the inventorys collection of runes
        public void ConvertPlayerRunesToInventory()
        {
            // Cell (i, j) takes player.runes[i * 4 + j]. The row-0 branch is the same formula with
            // i = 0. Null runes leave the cell at its fresh-array null.
            for (int i = 0; i < 4; i++)
            {
                for (int j = 0; j < 4; j++)
                {
                    if (i == 0) 
                    {
                        if (RoomController.MyPlayer().runes[j] != null) 
                        {
                            _inventoryItems[i, j] = RoomController.MyPlayer().runes[j];
                        }
                    }
                    else if (RoomController.MyPlayer().runes[i * 4 + j] != null) 
                    {
                        _inventoryItems[i, j] = RoomController.MyPlayer().runes[i * 4 + j];
                    }
                }
            }
        }

        /// <summary>
        /// Opens the Runedex on top of this screen without closing it.
        /// </summary>
        private void RunedexSelected(object sender, EventArgs e)
         {
            ScreenManager.AddScreen(new RunedexScreen());
         }

        /// <summary>
        /// Opens the options menu on top of this screen.
        /// </summary>
        private void OptionsSelected(object sender, EventArgs e)
        {
            ScreenManager.AddScreen(new OptionsMenuScreen());
         }

        /// <summary>
        /// Shows a Yes/No confirmation. Only the accept event is handled; declining just closes the
        /// popup.
        /// </summary>
        private void QuitGameMenuEntrySelected(object sender, EventArgs e)
        {
             PopUpDialogScreen deathscreen = new PopUpDialogScreen(PopUpDialogScreen.PopupDialogType.YesNo, false, true   , "Are you sure you want to quit this game?","");
             deathscreen.OnAccept += new EventHandler(ConfirmQuitMessageBoxAccepted);
             ScreenManager.AddScreen(deathscreen);
         }
        /// <summary>
        /// Replaces all screens through the loading screen with a background and the main menu.
        /// </summary>
        private void ConfirmQuitMessageBoxAccepted(object sender, EventArgs e)
         {
             LoadingScreen.Load(ScreenManager, false, "", new GameScreen[] {
                  new BackgroundScreen(), new MainMenuScreen(true)
                  });
         }
        #region Initialization for Screen

        //called in initialization to load textures/data into the player inventory
        public void LoadPlayerInventoryContent() 
        {
            // Picks a thumbnail for each occupied cell by matching its rune type against the ten
            // DataLoader rune textures. Empty cells, and runes of any other type, are left without
            // a thumbnail. Every non-null cell is cast to Rune.
            for (int i = 0; i < 4; i++)
            {
                for (int j = 0; j < 4; j++)
                {
                    if (_inventoryItems[i,j] != null && ((Rune)_inventoryItems[i,j]).rune == Runes.Air)
                    {
                        _inventoryItemThumbnails[i, j] = DataLoader.rune_air;
                    }
                    else if (_inventoryItems[i,j] != null && ((Rune)_inventoryItems[i,j]).rune == Runes.Dark)
                    {
                        _inventoryItemThumbnails[i, j] = DataLoader.rune_dark;
                    }
                    else if (_inventoryItems[i, j] != null && ((Rune)_inventoryItems[i, j]).rune == Runes.Earth)
                    {
                        _inventoryItemThumbnails[i, j] = DataLoader.rune_earth;
                    }
                    else if (_inventoryItems[i,j] != null && ((Rune)_inventoryItems[i,j]).rune == Runes.Entropy)
                    {
                        _inventoryItemThumbnails[i, j] = DataLoader.rune_entropy;
                    }
                    else if (_inventoryItems[i, j] != null && ((Rune)_inventoryItems[i, j]).rune == Runes.Fire)
                    {
                        _inventoryItemThumbnails[i, j] = DataLoader.rune_fire;
                    }
                    else if (_inventoryItems[i,j] != null && ((Rune)_inventoryItems[i,j]).rune == Runes.Light)
                    {
                        _inventoryItemThumbnails[i, j] = DataLoader.rune_light;
                    }
                    else if (_inventoryItems[i,j] != null && ((Rune)_inventoryItems[i,j]).rune == Runes.Mind)
                    {
                        _inventoryItemThumbnails[i, j] = DataLoader.rune_mind;
                    }
                    else if (_inventoryItems[i, j] != null && ((Rune)_inventoryItems[i, j]).rune == Runes.Shock)
                    {
                        _inventoryItemThumbnails[i, j] = DataLoader.rune_shock;
                    }
                    else if (_inventoryItems[i, j] != null && ((Rune)_inventoryItems[i, j]).rune == Runes.Speed)
                    {
                        _inventoryItemThumbnails[i, j] = DataLoader.rune_speed;
                    }
                    else if (_inventoryItems[i, j] != null && ((Rune)_inventoryItems[i, j]).rune == Runes.Water)
                    {
                        _inventoryItemThumbnails[i, j] = DataLoader.rune_water;
                    }
                }
            }
        }

        //Called in initialization to load/convert player's spells into locally accessable data 
        public void LoadPlayerSpellsContent()
        {
            // Builds each icon's content path from the spell's name with spaces changed to
            // underscores. A spell named "Fire Ball" would load "SpellIcons/Fire_Ball_icon". Empty
            // slots get no thumbnail.
            for (int i = 0; i < 4; i++)
            {
                if (_spellsItems[i] != null)
                {
                    _spellsItemThumbnails[i] = ScreenManager.Content.Load<Texture2D>("SpellIcons/" + ((Spell)_spellsItems[i]).spell_data.name.Replace(" ", "_") + "_icon");
                }
            }
        }

        //Same thing as above but for the extra spell slots called in initialization as well
        public void LoadPlayerExtraSpellsContent()
        {
            // Same icon naming as the loadout slots, applied to the three storage slots whether or
            // not they are unlocked.
            for (int i = 0; i < 3; i++)
            {
                if (_extraSpellsItems[i] != null)
                {
                    _extraSpellsItemThumbnails[i] = ScreenManager.Content.Load<Texture2D>("SpellIcons/" + ((Spell)_extraSpellsItems[i]).spell_data.name.Replace(" ", "_") + "_icon");
                }
            }
        }
        #endregion

        /// <summary>
        /// Empties all three cells without returning their runes anywhere. After a successful
        /// combine this is how the runes used up in the spell leave the game.
        /// </summary>
        public void CombinerItemsClear()
        {
            _combinerItems[0] = null;
            _combinerItemThumbnails[0] = null;
            _combinerItems[1] = null;
            _combinerItemThumbnails[1] = null;
            _combinerItems[2] = null;
            _combinerItemThumbnails[2] = null;
        }
        /// <summary>
        /// Called by the combine button. The spell is built from the current combiner contents and
        /// replaces whatever is in the hand.
        /// </summary>
        public void CombineButtonClicked(object sender, EventArgs e)//called when the combiner button is clicked
        {
            // Empty cells become null runes and are passed to the lookup as Runes.none.
            Rune rune = _combinerItems[0] == null ? null : (Rune)_combinerItems[0];
            Rune rune1 = _combinerItems[1] == null ? null : (Rune)_combinerItems[1];
            Rune rune2 = _combinerItems[2] == null ? null : (Rune)_combinerItems[2];
            // The recipe is looked up separately so that its discovered flag can be set below.
            // GetSpellDataFromRunes ignores input order, so it finds the same recipe Combine uses.
            SpellData data = GetSpellDataFromRunes(rune == null ? Runes.none : rune.rune, rune1 == null ? Runes.none : rune1.rune, rune2 == null ? Runes.none : rune2.rune);
            Spell spell = Combine(rune, rune1, rune2, RoomController.MyPlayer());
            // Runs before the null check; CheckCombinerAchievement itself does nothing for a null
            // spell.
            CheckCombinerAchievement(spell, RoomController.MyPlayer());
            if (spell != null)
            {
                // The first time a recipe is made, it is marked discovered, a status message is
                // shown and the save file is written.
                if (!data.discovered)
                {
                    data.discovered = true;
                    SetGlobalStatusText("Runedex Updated");
                    RunersFile.SaveFile();
                }
                // Whatever was in the hand is put back first, because the next lines overwrite
                // every hand field with the new spell.
                ReturnDraggedObject();
                _draggedObject = spell;
                // Point.Zero means no origin, so if this spell is later returned, it goes to the
                // first free spell slot.
                _draggedObjectPoint = Point.Zero;
                _draggedObjectType = DraggedObjectType.Spell;
                _draggedThumbnail = ScreenManager.Content.Load<Texture2D>("SpellIcons/" + ((Spell)_draggedObject).spell_data.name.Replace(" ", "_") + "_icon");
                // Reached only when a spell was made. On failure, such as no recipe or no combiner
                // charges left, the runes stay in the combiner.
                CombinerItemsClear();
                PlaySEMSoundEffect(Vector2.Zero, _s_combine, 0.1f);
            }
        }

        /// <summary>
        /// Grants achievement 0 for a single-rune spell or achievement 1 for a double. The else-if
        /// grants at most one per call, and triples grant neither. The file is saved only when
        /// something was granted.
        /// </summary>
        public void CheckCombinerAchievement(Spell spell, Player new_owner)
        {
            bool save = false;
            if (spell != null)
            {
                // The spell's unique_object_id is used directly as an index into the master spell
                // list.
                SpellData data = MasterSpellObject.master_spell_list[spell.unique_object_id];
                if (!AchievementLibrary.achievements[0].achieved && data.IsSingle())
                {
                    AchievementLibrary.achievements[0].achieved = true;
                    Globals.achievedAchievements.Add(AchievementLibrary.achievements[0]);
                    save = true;
                }
                else if (!AchievementLibrary.achievements[1].achieved && data.IsDouble())
                {
                    AchievementLibrary.achievements[1].achieved = true;
                    Globals.achievedAchievements.Add(AchievementLibrary.achievements[1]);
                    save = true;
                }

                if (save)
                {
                    RunersFile.SaveFile();
                }
            }
        }

        /// <summary>
        /// Combines the runes that are set into a spell, using up a double or triple combiner when needed
        /// </summary>
        /// <param name="rune1"></param> rune 1
        /// <param name="rune2"></param> rune 2
        /// <returns></returns> The spell created from the combination of the runes
        public static Runers.Objects.Spell Combine(Runers.Objects.Rune rune1, Runers.Objects.Rune rune2, Runers.Objects.Rune rune3, Player new_owner)
        {
            // Chooses the combine type from which of the three inputs are set, whatever their
            // positions. One rune is a single combine with no cost. Two runes need a double
            // combiner charge and three need a triple. All-null inputs match no branch and return
            // null.
            Runers.Objects.Spell spell = null;
            if (rune1 != null && rune2 == null && rune3 == null)
            {
                spell = SingleCombine(rune1, new_owner);
            }
            else if (rune1 == null && rune2 != null && rune3 == null)
            {
                spell = SingleCombine(rune2, new_owner);
            }
            else if (rune1 == null && rune2 == null && rune3 != null)
            {
                spell = SingleCombine(rune3, new_owner);
            }
            else if (rune1 != null && rune2 != null && rune3 == null)
            {
                // This check reads the local player's count; DoubleCombine checks and spends
                // new_owner's count again.
                if (RoomController.MyPlayer().doubleCombiners > 0)
                {
                    spell = DoubleCombine(rune1, rune2, new_owner);
                }
            }
            else if (rune1 != null && rune2 == null && rune3 != null)
            {
                if (RoomController.MyPlayer().doubleCombiners > 0)
                {
                    spell = DoubleCombine(rune1, rune3, new_owner);
                }
            }
            else if (rune1 == null && rune2 != null && rune3 != null)
            {
                if (RoomController.MyPlayer().doubleCombiners > 0)
                {
                    spell = DoubleCombine(rune2, rune3, new_owner);
                }
            }
            else if (rune1 != null && rune2 != null && rune3 != null)
            {
                // The triple charge is checked here and again inside TripleCombine, where it is
                // spent.
                if (RoomController.MyPlayer().tripleCombiners > 0)
                {
                    spell = TripleCombine(rune1, rune2, rune3, new_owner);
                }
            }
            if (spell != null)
            {
                // Records how many runes went into the spell, for example 2 for a double.
                new_owner.statistics.CombinedSpell((rune1 == null ? 0 : 1) + (rune2 == null ? 0 : 1) + (rune3 == null ? 0 : 1));
                // These assignments change only the parameter variables; the combiner cells are
                // emptied by the caller through CombinerItemsClear.
                rune1 = null;
                rune2 = null;
                rune3 = null;
            }

            return spell;
        }
        /// <summary>
        /// checks if there are any available triple combiners.  Then if there is combines three runes into a power spell,
        /// and returns it as long as it is in the spell list
        /// </summary>
        /// <param name="rune"></param> rune 1
        /// <param name="rune1"></param> rune 2
        /// <param name="rune2"></param> rune 3
        /// <returns>A triple spell if there is a match or nothing at all</returns>
        public static Spell TripleCombine(Rune rune, Rune rune1, Rune rune2, Player new_owner)
        {
            // Needs at least one triple charge. If no recipe matches or no instance is created,
            // the result is null and no charge is spent.
            Spell spell = null;
            if (new_owner.tripleCombiners > 0)
            {
                SpellData data = GetSpellDataFromRunes(rune.rune, rune1.rune, rune2.rune);
                if (data != null)
                {
                    spell = data.CreateInstance(new_owner, true, -1);
                    if (spell != null)
                    {
                        // The mods of all three runes are applied to the new spell in input order.
                        RuneModLibrary.ApplyModsToSpell(spell, rune.mods);
                        RuneModLibrary.ApplyModsToSpell(spell, rune1.mods);
                        RuneModLibrary.ApplyModsToSpell(spell, rune2.mods);
                        // The charge is spent only after a spell has actually been created.
                        new_owner.tripleCombiners--;
                    }
                }
            }
            return spell;
        }
        /// <summary>
        /// Works like TripleCombine but for two runes, looking the recipe up with Runes.none as the
        /// third rune and spending one double combiner charge on success.
        /// </summary>
        protected static Spell DoubleCombine(Rune rune1, Rune rune2, Player new_owner)
        {
            Spell spell = null;
            if (new_owner.doubleCombiners > 0)
            {
                SpellData data = GetSpellDataFromRunes(rune1.rune, rune2.rune, Runes.none);
                if (data != null)
                {
                    spell = data.CreateInstance(new_owner, true, -1);
                }
                if (spell != null)
                {
                    RuneModLibrary.ApplyModsToSpell(spell, rune1.mods);
                    RuneModLibrary.ApplyModsToSpell(spell, rune2.mods);
                    new_owner.doubleCombiners--;
                }
            }
            return spell;
        }

        /// <summary>
        /// creates the spell made from a single rune
        /// </summary>
        /// <param name="rune"></param> the rune to combine
        /// <returns>Spell if it can be created or null if not</returns>
        public static Spell SingleCombine(Rune rune, Player new_owner)
        {
            // A single-rune spell costs no combiner charge. The recipe looked up is the rune alone
            // with two Runes.none.
            Spell spell = null;
            spell = GetSpellDataFromRunes(rune.rune, Runes.none, Runes.none).CreateInstance(new_owner, true, -1);
            if (spell != null)
            {
                // The rune's mods carry over to the spell.
                RuneModLibrary.ApplyModsToSpell(spell, rune.mods);
            }
            return spell;
        }

        /// <summary>
        /// Called as the screen goes away. A spell still in the spells trash is disposed only now,
        /// which is the point where trashing it becomes final.
        /// </summary>
        public override void LeaveScreen()
        {
            if (_spellsTrashItem != null)
            {
                (_spellsTrashItem as Spell).Dispose();
            }
            // EnterScreen passes half the base music and effect volumes and this passes twice the
            // base values, so the game is quieter only while the inventory is open.
            Globals.VolumeUpdate(Globals.internal_base_music_volume * 2,false);
            Globals.SFXUpdate(Globals.internal_base_sfx_volume * 2);
            // Unregisters this screen set in the constructor.
            _screen.ScreenManager.Inventory_Screen = null;
        }
        /// <summary>
        /// Lowers music and effect volume to half the base values while the inventory is open.
        /// </summary>
        public override void EnterScreen()
        {
            Globals.VolumeUpdate(Globals.internal_base_music_volume / 2, false);
            Globals.SFXUpdate(Globals.internal_base_sfx_volume / 2);
        }
        /// <summary>
        /// Closing path used by the inventory key and by OnScreenCancel.
        /// </summary>
        public void MenuCancel()
        {
            // The held item goes back first, so it claims its slot before the combiner runes look
            // for free slots.
            ReturnDraggedObject();
            // Each combiner rune goes to the first null entry of player.runes. If none is free,
            // targetIndex stays 0. Only player.runes is written; the local grid is not, since the
            // screen is closing.
            foreach (object _combinerItem in _combinerItems)
            {
                {
                        if (_combinerItem != null)
                        {
                            int targetIndex = 0;
                            for (int i = 0; i < 16; i++)
                            {
                                if (RoomController.MyPlayer().runes[i] == null)
                                {
                                    targetIndex = i;
                                    break;
                                }
                            }
                            RoomController.MyPlayer().runes[targetIndex] = (Rune)_combinerItem;
                        }

                }
            }
            // Stops the spell preview, closes an attached background screen, plays the closing
            // sound and starts this screen's exit transition.
            demo_screen.Clear();
            if (background_screen != null)
            {
                background_screen.ExitScreen();
            }
            PlaySEMSoundEffect(Vector2.Zero, _s_leave_sound, 0.8f);
            ExitScreen();
        }
        /// <summary>
        /// Routes the base class's cancel and the "Resume Game" menu item through the same closing
        /// path.
        /// </summary>
        protected override void OnScreenCancel(object sender, EventArgs e)
        {
            MenuCancel();
        }
        private void RunedexBack(object sender, EventArgs e)
        {
            ExitScreen();
        }
        #endregion
        #region Handle Input


        /// <summary>
        /// Updates the menu, the dragged item, the spell demo and the particles.
        /// </summary>
        public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
        {
            // Runs the menu, moves the hand icon to the raw mouse position, advances the demo
            // without focus flags and steps the particles by the frame time in seconds.
            base.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);
            menu.Update(gameTime);
            _draggedObjectPosition = new Vector2(ScreenManager._input.MouseState.X, ScreenManager._input.MouseState.Y);
            demo_screen.Update(gameTime, false, false);

            float delta = (float)gameTime.ElapsedGameTime.TotalSeconds;
            
            // particle system update
            pem.Update(delta, false);
        }

        /// <summary>
        /// Renders the screen.
        /// </summary>
        public override void Draw(GameTime gameTime)
        {
            #region Drawing the inventory screen.
            // Internally the game logic and drawing logic are split, these are the draw methods
            ScreenManager.SpriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, SamplerState.LinearClamp, DepthStencilState.Default, RasterizerState.CullNone, null, Resolution.getTransformationMatrix());
            // The parchment is inset 50 px from each side and 90 px from the top. Its size is
            // (VWidth - 100) x (VHeight - 180 + 25), all in the virtual resolution of Resolution's
            // transform.
            int textureOffset = 50;
            int verticalOffset = 90;
            ScreenManager.SpriteBatch.Draw(_background_parchment, new Rectangle(textureOffset, verticalOffset, Resolution.VWidth - textureOffset * 2, Resolution.VHeight - verticalOffset * 2 + 25), new Color(222, 222, 222));
            ScreenManager.SpriteBatch.End();
            #region base draw command
            // The base draw runs between batches, so no sprite batch of this method is open while
            // it draws.
            base.Draw(gameTime);
            #endregion

            ScreenManager.SpriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, SamplerState.LinearClamp, DepthStencilState.Default, RasterizerState.CullNone, null, Resolution.getTransformationMatrix());
            SpriteFont font = ScreenManager.Fonts.DetailsFont;
            menu.Draw();
            #region ScreenManager.SpriteBatch.DrawString(SpellData)
            // Picks the spell for the stat panel. A spell in the hand wins; otherwise a hovered
            // spell is used when the hand is empty or holds a rune.
            SpellData spellData = null;
            Spell spell = null;
            int[] total_levels = new int[10];
            // This is the player's own rune_levels array, or ten zeros when there is no player.
            int[] player_levels = Runers.Objects.RoomController.MyPlayer() == null ? new int[10] : Runers.Objects.RoomController.MyPlayer().rune_levels;
            int[] spell_levels = new int[10];
            if (_draggedObject != null && _draggedObjectType == DraggedObjectType.Spell)
            {
                if ((Spell)_draggedObject != null)
                {
                    spell_levels = ((Spell)_draggedObject).rune_levels;
                    for (int i = 0; i < 10; i++)
                    {
                        // The total for each rune is the spell's level plus the player's level,
                        // clamped to the owner's component bounds X..Y. For example spell 3 plus
                        // player 2 with bounds (0, 4) gives 4.
                        total_levels[i] = Misc.ClampInt(spell_levels[i] + player_levels[i], ((Spell)_draggedObject).owner.component_bounds[i].X, ((Spell)_draggedObject).owner.component_bounds[i].Y);
                    }
                    spellData = ((Spell)_draggedObject).spell_data;
                    spell = (Spell)_draggedObject;
                }
            }
            else if (_draggedObject == null || _draggedObjectType == DraggedObjectType.Rune)
            {
                if (_hoveredObjectType == DraggedObjectType.Spell && (Spell)_hoveredObject != null)
                {
                    spell_levels = ((Spell)_hoveredObject).rune_levels;
                    for (int i = 0; i < 10; i++)
                    {
                        total_levels[i] = Misc.ClampInt(spell_levels[i] + player_levels[i], ((Spell)_hoveredObject).owner.component_bounds[i].X, ((Spell)_hoveredObject).owner.component_bounds[i].Y);
                    }
                    spellData = ((Spell)_hoveredObject).spell_data;
                    spell = (Spell)_hoveredObject;
                }
            }
            #endregion
            #region Spell and Player Stats
            RunersTime time = new RunersTime();

            // The batch is ended so the demo screen can draw with its own settings, then a new
            // batch starts with the same state.
            ScreenManager.SpriteBatch.End();

            demo_screen.Draw(gameTime);
            ScreenManager.SpriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, SamplerState.LinearClamp, DepthStencilState.Default, RasterizerState.CullNone, null, Resolution.getTransformationMatrix());
            #region Render spell info
            button.Draw(ScreenManager);
            // The cache is refreshed only while a spell is selected this frame. It is cleared only
            // once nothing is selected and the fade has already reached 0, so a spell that was
            // just left keeps being drawn as it fades out.
            if (spellData != null)
            {
                lastSpellData = spellData;
                lastSpellInstance = spell;
                lastTotalRuneLevels = total_levels;
                lastSpellRuneLevels = spell_levels;
                lastPlayerRuneLevels = player_levels;
            }
            if (spellData == null && alpha_fade_val == 0)
            {
                lastSpellData = null;
                lastSpellInstance = null;
                lastPlayerRuneLevels = null;
                lastTotalRuneLevels = null;
                lastSpellRuneLevels = null;
            }
            if (lastSpellData != null && lastSpellInstance != null && lastTotalRuneLevels != null)
            {
                #region Fading
                // Fades in by 10 per frame while a spell is selected, clamped at 255.
                if (spellData != null)
                {
                    if (alpha_fade_val < 255)
                    {
                        alpha_fade_val += 10;
                    }
                    if (alpha_fade_val > 255)
                    {
                        alpha_fade_val = 255;
                    }
                }
                #endregion
                #region Spell Stats
                // Stat rows start at (850, 240), with the value 110 px right of the label, and
                // move down 20 px per drawn row.
                int x = 850;
                int vertical = 240;
                int horizontal = 110;
                for (int i = 0; i < lastSpellData.info.Count; i++)
                {
                    // Rows marked runedex_only are skipped. The Name row has no label and is drawn
                    // centred and larger by its case below.
                    if (!lastSpellData.info[i].runedex_only)
                    {
                        if (lastSpellData.info[i].stat_name != "Name")
                        {
                            Misc.DrawText(ScreenManager.SpriteBatch, font, lastSpellData.info[i].stat_name, new Vector2(x, vertical), HAlign.Left, Misc.ApplyAlpha(Constants.COLOR_PAPER_NORMAL, alpha_fade_val));
                        }
                        switch (lastSpellData.info[i].stat_name)
                        {
                            case ("Damage"):
                                // Each numeric case calls the row's function with the total level
                                // of its component rune, or 0 when it has none. It parses the
                                // returned text as a float and multiplies it by a live value. For
                                // Damage, a function text of "10" with a damage output of 1.5
                                // shows 15.
                                Misc.DrawText(ScreenManager.SpriteBatch, font, Misc.ToString(float.Parse(lastSpellData.info[i].function(lastSpellData.info[i].component_rune == Runes.none ? 0 : lastTotalRuneLevels[(int)(lastSpellData.info[i].component_rune)])) * lastSpellInstance.GetCurrentDamageOutput()), new Vector2(x + horizontal, vertical), HAlign.Left, Misc.ApplyAlpha(Constants.COLOR_PAPER_HIGHLIGHT, alpha_fade_val));
                                break;
                            case ("CD"):
                                // Cooldown text is the parsed value times the spell's base
                                // cooldown modifier times the owner's current cooldown, followed
                                // by "s".
                                Misc.DrawText(ScreenManager.SpriteBatch, font, Misc.ToString(float.Parse(lastSpellData.info[i].function(lastSpellData.info[i].component_rune == Runes.none ? 0 : lastTotalRuneLevels[(int)(lastSpellData.info[i].component_rune)])) * lastSpellInstance.base_cooldown_modifier * lastSpellInstance.owner.GetCurrentCooldown()) + 's', new Vector2(x + horizontal, vertical), HAlign.Left, Misc.ApplyAlpha(Constants.COLOR_PAPER_HIGHLIGHT, alpha_fade_val));
                                break;
                            case ("GCD"):
                                // Global cooldown follows the same rule with the spell's and
                                // owner's global cooldown values.
                                Misc.DrawText(ScreenManager.SpriteBatch, font, Misc.ToString(float.Parse(lastSpellData.info[i].function(lastSpellData.info[i].component_rune == Runes.none ? 0 : lastTotalRuneLevels[(int)(lastSpellData.info[i].component_rune)])) * lastSpellInstance.base_global_cooldown_modifier * lastSpellInstance.owner.GetCurrentGlobalCooldown()) + 's', new Vector2(x + horizontal, vertical), HAlign.Left, Misc.ApplyAlpha(Constants.COLOR_PAPER_HIGHLIGHT, alpha_fade_val));
                                break;
                            case ("Size"):
                                float result;
                                // TryParse on the level-0 text decides the format. A number is
                                // scaled by bullet size like the other stats; anything else is
                                // shown as it is.
                                if (float.TryParse(lastSpellData.info[i].function(0), out result))
                                {
                                    Misc.DrawText(ScreenManager.SpriteBatch, font, Misc.ToString(float.Parse(lastSpellData.info[i].function(lastSpellData.info[i].component_rune == Runes.none ? 0 : lastTotalRuneLevels[(int)(lastSpellData.info[i].component_rune)])) * lastSpellInstance.GetCurrentBulletSize()), new Vector2(x + horizontal, vertical), HAlign.Left, Misc.ApplyAlpha(Constants.COLOR_PAPER_HIGHLIGHT, alpha_fade_val));
                                }
                                else
                                {
                                    Misc.DrawText(ScreenManager.SpriteBatch, font, lastSpellData.info[i].function(0), new Vector2(x + horizontal, vertical), HAlign.Left, Misc.ApplyAlpha(Constants.COLOR_PAPER_HIGHLIGHT, alpha_fade_val));
                                }
                                break;
                            case ("Speed"):
                                // Speed and Duration scale by the spell's current bullet speed and
                                // bullet duration.
                                Misc.DrawText(ScreenManager.SpriteBatch, font, Misc.ToString(float.Parse(lastSpellData.info[i].function(lastSpellData.info[i].component_rune == Runes.none ? 0 : lastTotalRuneLevels[(int)(lastSpellData.info[i].component_rune)])) * lastSpellInstance.GetCurrentBulletSpeed()), new Vector2(x + horizontal, vertical), HAlign.Left, Misc.ApplyAlpha(Constants.COLOR_PAPER_HIGHLIGHT, alpha_fade_val));
                                break;
                            case ("Duration"):
                                Misc.DrawText(ScreenManager.SpriteBatch, font, Misc.ToString(float.Parse(lastSpellData.info[i].function(lastSpellData.info[i].component_rune == Runes.none ? 0 : lastTotalRuneLevels[(int)(lastSpellData.info[i].component_rune)])) * lastSpellInstance.GetCurrentBulletDuration()), new Vector2(x + horizontal, vertical), HAlign.Left, Misc.ApplyAlpha(Constants.COLOR_PAPER_HIGHLIGHT, alpha_fade_val));
                                break;
                            case ("Name"):
                                // The name is drawn at scale 2 unless it measures wider than 100
                                // px at scale 1. In that case scale becomes 2 divided by (width -
                                // 30) / 70; a 170 px name gives 2 / 2 = 1.
                                float scale = 2;
                                string str = lastSpellData.info[i].function(0).ToString();
                                Vector2 measurement = font.MeasureString(str);
                                if (measurement.X > 100)
                                {
                                    scale /= (((measurement.X - 30) / (100 - 30)));
                                }
                                Misc.DrawText(ScreenManager.SpriteBatch, font, str, new Vector2(x + 70, vertical - 10), HAlign.Center, VAlign.Middle, Misc.ApplyAlpha(Constants.COLOR_PAPER_NORMAL, alpha_fade_val), scale);
                                break;
                            default:
                                // Other stats show the function's text for the total level without
                                // parsing.
                                Misc.DrawText(ScreenManager.SpriteBatch, font, lastSpellData.info[i].function(lastSpellData.info[i].component_rune == Runes.none ? 0 : lastTotalRuneLevels[(int)(lastSpellData.info[i].component_rune)]), new Vector2(x + horizontal, vertical), HAlign.Left, Misc.ApplyAlpha(Constants.COLOR_PAPER_HIGHLIGHT, alpha_fade_val));
                                break;
                        }
                        if (lastSpellData.info[i].component_rune != Runes.none)
                        {
                            // A 24 px icon of the component rune goes just left of the label.
                            ScreenManager.SpriteBatch.Draw(GetRuneIcon(lastSpellData.info[i].component_rune), new Rectangle(x - 26, vertical - 4, 24, 24), Misc.ApplyAlpha(Color.White, alpha_fade_val));
                        }
                        vertical += 20;
                    }
                }
                #endregion
                #region Spell Runes
                // Lists only the rune types that are components of the spell, one per 24 px, as
                // "spell level + (player level)". The text is skipped when the level caches are
                // missing.
                int runeVerticalOffset = 220;
                Misc.DrawText(ScreenManager.SpriteBatch, font, "Rune Levels:", new Vector2(1035 + 70, runeVerticalOffset), HAlign.Center, Misc.ApplyAlpha(Constants.COLOR_PAPER_NORMAL, alpha_fade_val));
                Misc.DrawText(ScreenManager.SpriteBatch, font, "-------------------", new Vector2(1035, runeVerticalOffset + 10), HAlign.Left, Misc.ApplyAlpha(Constants.COLOR_PAPER_NORMAL, alpha_fade_val));
                runeVerticalOffset += 25;
                for (int i = 0; i < 10; i++)
                {
                    bool isComponent = RuneIsComponent(lastSpellData, i);
                    if (isComponent)
                    {
                        Misc.DrawText(ScreenManager.SpriteBatch, font, ((Runes)i).ToString() + ":", new Vector2(1035 + 30, runeVerticalOffset), HAlign.Left, Misc.ApplyAlpha(Constants.COLOR_PAPER_NORMAL, alpha_fade_val));
                        ScreenManager.SpriteBatch.Draw(GetRuneIcon((Runes)i), new Rectangle(1035, runeVerticalOffset - 4, 24, 24), Misc.ApplyAlpha(Color.White, alpha_fade_val));
                        if (lastSpellRuneLevels != null && lastPlayerRuneLevels != null)
                        { Misc.DrawText(ScreenManager.SpriteBatch, font, lastSpellRuneLevels[i] + " + (" + lastPlayerRuneLevels[i] + ")", new Vector2(1035 + 95, runeVerticalOffset), HAlign.Left, Misc.ApplyAlpha(Constants.COLOR_PAPER_HIGHLIGHT, alpha_fade_val)); }
                        runeVerticalOffset += 24;}
                }
                #endregion
                #region Spell Description
                // The description is wrapped in a 190 px box below the rune list and fades with
                // the rest of the panel.
                Misc.DrawTextInABox(ScreenManager.Fonts.DetailsFont, 190, new Vector2(1035, 314), this.ScreenManager, Misc.ApplyAlpha(Constants.COLOR_PAPER_NORMAL, alpha_fade_val),lastSpellData.string_description);
                #endregion
            }
            #region fading slowly
            // Fades out by 7 per frame with no spell selected, clamped at 0. From 255 this takes
            // 37 frames, after which the cache above is cleared.
            if (spellData == null)
            {
                if (alpha_fade_val > 0)
                {
                    alpha_fade_val -= 7;
                }
                if (alpha_fade_val < 0)
                {
                    alpha_fade_val = 0;
                }
            }
            #endregion
            #endregion
            #endregion
            #region Player Stats
            // Player stats in two columns from (90, 390), values 135 px right of their labels.
            // Multipliers are shown as percentages, so 1.1 shows as 110%; crit chance is shown
            // without that scaling.
            Vector2 position = new Vector2(90, 390);
            Misc.DrawTextFast(ScreenManager.SpriteBatch, ScreenManager.Fonts.DetailsFont, "Character", new Vector2(position.X + 300, position.Y), HAlign.Center, Constants.COLOR_PAPER_NORMAL, 2);
            Misc.DrawText(ScreenManager.SpriteBatch, font, "Level " + RoomController.MyPlayer().level + " "
                                                            + RoomController.MyPlayer().player_race.name + " "
                                                            + RoomController.MyPlayer().player_class.name +
                                                        Misc.ColorText(Constants.COLOR_PAPER_NORMAL, " playing on ") + Globals.GetDifficultyName(Globals.difficulty_level),
                                                            new Vector2(position.X + 300, position.Y + 30), HAlign.Center, Constants.COLOR_PAPER_HIGHLIGHT);

            Misc.DrawTextFast(ScreenManager.SpriteBatch, font, "Move Speed:", new Vector2(position.X + 000, position.Y + 60), HAlign.Left, Constants.COLOR_PAPER_NORMAL);
            Misc.DrawTextFast(ScreenManager.SpriteBatch, font, Misc.ToString(RoomController.MyPlayer().GetCurrentMoveSpeed()), new Vector2(position.X + 135, position.Y + 60), HAlign.Left, Constants.COLOR_PAPER_HIGHLIGHT);
            Misc.DrawTextFast(ScreenManager.SpriteBatch, font, "Damage Dealt:", new Vector2(position.X + 000, position.Y + 80), HAlign.Left, Constants.COLOR_PAPER_NORMAL);
            Misc.DrawTextFast(ScreenManager.SpriteBatch, font, Misc.ToString(RoomController.MyPlayer().GetCurrentDamageOutput() * 100) + "%", new Vector2(position.X + 135, position.Y + 80), HAlign.Left, Constants.COLOR_PAPER_HIGHLIGHT);
            Misc.DrawTextFast(ScreenManager.SpriteBatch, font, "Damage Taken:", new Vector2(position.X + 000, position.Y + 100), HAlign.Left, Constants.COLOR_PAPER_NORMAL);
            Misc.DrawTextFast(ScreenManager.SpriteBatch, font, Misc.ToString(RoomController.MyPlayer().GetCurrentDamageInput() * 100) + "%", new Vector2(position.X + 135, position.Y + 100), HAlign.Left, Constants.COLOR_PAPER_HIGHLIGHT);
            Misc.DrawTextFast(ScreenManager.SpriteBatch, font, "Cooldowns:", new Vector2(position.X + 000, position.Y + 120), HAlign.Left, Constants.COLOR_PAPER_NORMAL);
            Misc.DrawTextFast(ScreenManager.SpriteBatch, font, Misc.ToString(RoomController.MyPlayer().GetCurrentCooldown() * 100) + "%", new Vector2(position.X + 135, position.Y + 120), HAlign.Left, Constants.COLOR_PAPER_HIGHLIGHT);
            Misc.DrawTextFast(ScreenManager.SpriteBatch, font, "GCooldowns:", new Vector2(position.X + 000, position.Y + 140), HAlign.Left, Constants.COLOR_PAPER_NORMAL);
            Misc.DrawTextFast(ScreenManager.SpriteBatch, font, Misc.ToString(RoomController.MyPlayer().GetCurrentGlobalCooldown() * 100) + "%", new Vector2(position.X + 135, position.Y + 140), HAlign.Left, Constants.COLOR_PAPER_HIGHLIGHT);
            Misc.DrawTextFast(ScreenManager.SpriteBatch, font, "Crit Chance:", new Vector2(position.X + 000, position.Y + 160), HAlign.Left, Constants.COLOR_PAPER_NORMAL);
            Misc.DrawTextFast(ScreenManager.SpriteBatch, font, Misc.ToString(RoomController.MyPlayer().GetCurrentCritChance()) + "%", new Vector2(position.X + 135, position.Y + 160), HAlign.Left, Constants.COLOR_PAPER_HIGHLIGHT);

            Misc.DrawTextFast(ScreenManager.SpriteBatch, font, "Bullet Size:", new Vector2(position.X + 200, position.Y + 60), HAlign.Left, Constants.COLOR_PAPER_NORMAL);
            Misc.DrawTextFast(ScreenManager.SpriteBatch, font, Misc.ToString(RoomController.MyPlayer().GetCurrentBulletSize() * 100) + "%", new Vector2(position.X + 335, position.Y + 60), HAlign.Left, Constants.COLOR_PAPER_HIGHLIGHT);
            Misc.DrawTextFast(ScreenManager.SpriteBatch, font, "Bullet Speed:", new Vector2(position.X + 200, position.Y + 80), HAlign.Left, Constants.COLOR_PAPER_NORMAL);
            Misc.DrawTextFast(ScreenManager.SpriteBatch, font, Misc.ToString(RoomController.MyPlayer().GetCurrentBulletSpeed() * 100) + "%", new Vector2(position.X + 335, position.Y + 80), HAlign.Left, Constants.COLOR_PAPER_HIGHLIGHT);
            Misc.DrawTextFast(ScreenManager.SpriteBatch, font, "Bullet Duration:", new Vector2(position.X + 200, position.Y + 100), HAlign.Left, Constants.COLOR_PAPER_NORMAL);
            Misc.DrawTextFast(ScreenManager.SpriteBatch, font, Misc.ToString(RoomController.MyPlayer().GetCurrentBulletDuration() * 100) + "%", new Vector2(position.X + 335, position.Y + 100), HAlign.Left, Constants.COLOR_PAPER_HIGHLIGHT);
            Misc.DrawTextFast(ScreenManager.SpriteBatch, font, "Knockback:", new Vector2(position.X + 200, position.Y + 120), HAlign.Left, Constants.COLOR_PAPER_NORMAL);
            Misc.DrawTextFast(ScreenManager.SpriteBatch, font, Misc.ToString(RoomController.MyPlayer().GetCurrentBulletDensity() * 100) + "%", new Vector2(position.X + 335, position.Y + 120), HAlign.Left, Constants.COLOR_PAPER_HIGHLIGHT);
            Misc.DrawTextFast(ScreenManager.SpriteBatch, font, "Density:", new Vector2(position.X + 200, position.Y + 140), HAlign.Left, Constants.COLOR_PAPER_NORMAL);
            Misc.DrawTextFast(ScreenManager.SpriteBatch, font, Misc.ToString(RoomController.MyPlayer().GetCurrentDensityMultiplier() * 100) + "%", new Vector2(position.X + 335, position.Y + 140), HAlign.Left, Constants.COLOR_PAPER_HIGHLIGHT);
            Misc.DrawTextFast(ScreenManager.SpriteBatch, font, "Crit Damage:", new Vector2(position.X + 200, position.Y + 160), HAlign.Left, Constants.COLOR_PAPER_NORMAL);
            Misc.DrawTextFast(ScreenManager.SpriteBatch, font, Misc.ToString(RoomController.MyPlayer().GetCurrentCritDamageOutput() * 100) + "%", new Vector2(position.X + 335, position.Y + 160), HAlign.Left, Constants.COLOR_PAPER_HIGHLIGHT);
            Misc.DrawTextFast(ScreenManager.SpriteBatch, font, "Crit Defense:", new Vector2(position.X + 200, position.Y + 180), HAlign.Left, Constants.COLOR_PAPER_NORMAL);
            Misc.DrawTextFast(ScreenManager.SpriteBatch, font, Misc.ToString(RoomController.MyPlayer().GetCurrentCritDamageInput() * 100) + "%", new Vector2(position.X + 335, position.Y + 180), HAlign.Left, Constants.COLOR_PAPER_HIGHLIGHT);

            Misc.DrawTextFast(ScreenManager.SpriteBatch, font, "Rune Levels:", new Vector2(position.X + 425, position.Y + 000 + 50), HAlign.Left, Constants.COLOR_PAPER_NORMAL);
            int extra, y;
            // Ten rune levels in two columns of five. Row = i % 5 and column = i / 5; for example
            // i = 7 sits at y offset 20 + 2 * 24 = 68 in the second column, 60 px to the right.
            for (int i = 0; i < 10; i++)
            {
                extra = 0;
                y = 20 + (i % 5) * 24;
                if (i / 5 > 0)
                {
                    extra = 60;
                }
                Misc.DrawTextFast(ScreenManager.SpriteBatch, font, RoomController.MyPlayer().rune_levels[i] + "", new Vector2((int)(position.X + 450 + extra), (int)(position.Y + 52 + y)), HAlign.Left, Constants.COLOR_PAPER_NORMAL);
                ScreenManager.SpriteBatch.Draw(GetRuneIcon((Runes)i), new Rectangle((int)(position.X + 420 + extra), (int)(position.Y + 50 + y), 24, 24), Color.White);
            }

            List<Trait> traits = Runers.Objects.RoomController.MyPlayer().traits;
            // Trait icons are 64 px wide, placed every 64 px (24 * 2 + 16), each with its level in
            // the corner.
            for (int i = 0; i < traits.Count; i++)
            {
                Rectangle R = new Rectangle(90 + (i * 24 * 2) + (i * 16), (int)position.Y + 198, 64, 64);
                ScreenManager.SpriteBatch.Draw(Runers.Utilities.TraitLibrary.traits[(int)traits[i].type].icon, R, Color.White);
                Misc.DrawTextFast(ScreenManager.SpriteBatch, this.ScreenManager.Fonts.MenuSpriteFont, traits[i].level.ToString(), new Vector2(R.X + 64, R.Y + 24), HAlign.Right, VAlign.Bottom, Color.DarkGreen);
            }
            // Tooltips are drawn in a second pass so they land above every icon. The box sits 16
            // px below and right of the mouse, with 4 px padding around text wrapped to 300 px.
            for (int i = 0; i < traits.Count; i++)
            {
                Rectangle R = new Rectangle(90 + (i * 24 * 2) + (i * 16), (int)position.Y + 198, 64, 64);
                if (R.Contains(ScreenManager._input.MousePosition))
                {
                    RunersTrait t = TraitLibrary.traits[(int)traits[i].type];
                    Point mouse = InputHelper.GetMousePoint();
                    int width = 0, height = 0;
                    List<string> strs = new List<string>();
                    strs.Add(Misc.ColorText(Color.Gold, t.title) + " - " + Misc.ColorText(Color.LimeGreen, "Level " + traits[i].level.ToString()));
                    strs.Add("");
                    strs.Add(traits[i].GetEffectString());
                    Misc.FitTextInABox(this.ScreenManager.Fonts.DetailsFont, 300, ref height, ref width, strs.ToArray());
                    Rectangle r = new Rectangle(mouse.X - 4 + 20, mouse.Y - 4 + 20, width + (4 * 2), height + (4 * 2));
                    ScreenManager.SpriteBatch.Draw(DataLoader.UI_gradient, r, Color.White);
                    Globals.DrawRectangle(r.X, r.Y, r.Width, r.Height, 1, DataLoader.UI_white_pixel, null, ScreenManager.SpriteBatch, Color.White);
                    Misc.DrawTextInABox(ScreenManager.Fonts.DetailsFont, 300, new Vector2(r.X + 4, r.Y + 4), this.ScreenManager, Color.White, strs.ToArray());
                }
            }
            #endregion
            #region Extra Slots
            // Both combiner charge counts are drawn in normal colour first. When the filled cells
            // would use a charge type, its number is drawn again over itself: highlighted if a
            // charge is left, red if none.
            Misc.DrawTextFast(ScreenManager.SpriteBatch, font, RoomController.MyPlayer().tripleCombiners.ToString(), new Vector2(540, 182), HAlign.Left, Constants.COLOR_PAPER_NORMAL);
            Misc.DrawTextFast(ScreenManager.SpriteBatch, font, RoomController.MyPlayer().doubleCombiners.ToString(), new Vector2(540, 150), HAlign.Left, Constants.COLOR_PAPER_NORMAL);
            Misc.DrawTextFast(ScreenManager.SpriteBatch, font, "Combiners", new Vector2(490, 130), HAlign.Left, Constants.COLOR_PAPER_NORMAL);
            // All three cells filled means a triple combine; exactly two in any positions means a
            // double.
            if (_combinerItems[0] != null && _combinerItems[1] != null && _combinerItems[2] != null)
            {
                if (RoomController.MyPlayer().tripleCombiners > 0)
                {
                    Misc.DrawTextFast(ScreenManager.SpriteBatch, font, RoomController.MyPlayer().tripleCombiners.ToString(), new Vector2(540, 182), HAlign.Left, Constants.COLOR_PAPER_HIGHLIGHT); }
                else
                {
                    Misc.DrawTextFast(ScreenManager.SpriteBatch, font, RoomController.MyPlayer().tripleCombiners.ToString(), new Vector2(540, 182), HAlign.Left, new Color(200, 50, 50));
                }
            }
            else if ((_combinerItems[0] != null && _combinerItems[1] != null) || (_combinerItems[0] != null && _combinerItems[2] != null) || (_combinerItems[1] != null && _combinerItems[2] != null))
            {
                if (RoomController.MyPlayer().doubleCombiners > 0)
                { 
                    Misc.DrawTextFast(ScreenManager.SpriteBatch, font, RoomController.MyPlayer().doubleCombiners.ToString(), new Vector2(540, 150), HAlign.Left, Constants.COLOR_PAPER_HIGHLIGHT); } 
                else
                {
                    Misc.DrawTextFast(ScreenManager.SpriteBatch, font, RoomController.MyPlayer().doubleCombiners.ToString(), new Vector2(540, 150), HAlign.Left, new Color(200, 50, 50));
                }
            }
            // Dimmed icons for the double and triple combiner counts, 32 px apart.
            ScreenManager.SpriteBatch.Draw(_combiner_double, new Rectangle(495, 200 - 58, 32, 32), Color.DimGray);
            ScreenManager.SpriteBatch.Draw(_combiner_triple, new Rectangle(495, 200 - 26, 32, 32), Color.DimGray);
            #endregion
            #region Inventory Combined Spell
            // Previews the recipe the current combiner contents would make. Its name stays "???"
            // until the recipe is discovered, and the stat lines are built from the mods of all
            // the runes together.
            if (_combinerItems[0] != null || _combinerItems[1] != null || _combinerItems[2] != null)
            {
                Rune rune_1 = _combinerItems[0] == null ? null : (_combinerItems[0] as Rune);
                Rune rune_2 = _combinerItems[1] == null ? null : (_combinerItems[1] as Rune);
                Rune rune_3 = _combinerItems[2] == null ? null : (_combinerItems[2] as Rune);
                Runes r1 = rune_1 == null ? Runes.none : (_combinerItems[0] as Rune).rune;
                Runes r2 = rune_2 == null ? Runes.none : (_combinerItems[1] as Rune).rune;
                Runes r3 = rune_3 == null ? Runes.none : (_combinerItems[2] as Rune).rune;
                SpellData spellResult = GetSpellDataFromRunes(r1, r2, r3);
                if (spellResult != null)
                {
                    Misc.DrawTextFast(ScreenManager.SpriteBatch, font, "Name:", new Vector2(600, 260), HAlign.Left, Constants.COLOR_PAPER_NORMAL);
                    if (spellResult.discovered)
                    {
                        Misc.DrawTextFast(ScreenManager.SpriteBatch, font, spellResult.name, new Vector2(650, 260), HAlign.Left, Constants.COLOR_PAPER_HIGHLIGHT);
                    }
                    else
                    {
                        Misc.DrawTextFast(ScreenManager.SpriteBatch, font, "???", new Vector2(650, 260), HAlign.Left, Constants.COLOR_PAPER_HIGHLIGHT);
                    }
                    List<RuneMod> mods = new List<RuneMod>();
                    if (rune_1 != null)
                    {
                        mods.AddRange(rune_1.mods);
                    }
                    if (rune_2 != null)
                    {
                        mods.AddRange(rune_2.mods);
                    }
                    if (rune_3 != null)
                    {
                        mods.AddRange(rune_3.mods);
                    }
                        string[] strs = RuneModLibrary.GetRuneModStatsString(mods);
                        for (int i = 0; i < strs.Length; i++)
                        {
                            Misc.DrawTextFast(ScreenManager.SpriteBatch, font, strs[i], new Vector2(600, 280 + 15 * i), HAlign.Left, Constants.COLOR_PAPER_HIGHLIGHT);
                        }
                }
            }
            #endregion
            #region Inventory Slots
            //slot size for grids
            //for the grid slots
            Misc.DrawTextFast(ScreenManager.SpriteBatch, ScreenManager.Fonts.DetailsFont, "Runes", new Vector2(_inventoryArea.X + 80, _inventoryArea.Y - 35), HAlign.Left, Constants.COLOR_PAPER_NORMAL, 2);
            // Grid cell (i, j) is drawn at column j * 60 and row i * 60 from the grid's corner,
            // the same layout the hit test uses.
            for (int i = 0; i < 4; i++)
            {
                for (int j = 0; j < 4; j++)
                {
                    ScreenManager.SpriteBatch.Draw(_inventory_cell, new Rectangle(_inventoryArea.X + (j * _singleCellSize.Width), _inventoryArea.Y + (i * _singleCellSize.Height), _singleCellSize.Width, _singleCellSize.Height), DataLoader.UI_cell.Bounds, Color.White);
                }
            }
            Misc.DrawTextFast(ScreenManager.SpriteBatch, ScreenManager.Fonts.DetailsFont, "Combiner", new Vector2(_combinerArea.X + 30, _combinerArea.Y - 35), HAlign.Left, Constants.COLOR_PAPER_NORMAL, 2);
            for (int i = 0; i < 3; i++)
            {
                ScreenManager.SpriteBatch.Draw(_inventory_cell, new Rectangle(_combinerArea.X + (i * _singleCellSize.Width), _combinerArea.Y, _singleCellSize.Width, _singleCellSize.Height), _inventory_cell.Bounds, Color.White);
            }
            #endregion
            #region Spell Slots
            Misc.DrawTextFast(ScreenManager.SpriteBatch, ScreenManager.Fonts.DetailsFont, "Spells", new Vector2(990, 100), HAlign.Left, Constants.COLOR_PAPER_NORMAL, 2);
            Misc.DrawTextFast(ScreenManager.SpriteBatch, ScreenManager.Fonts.DetailsFont, "Loadout Slots", new Vector2(930, 190), HAlign.Center, Constants.COLOR_PAPER_NORMAL, 0.8f);
            // Loadout slots are always drawn. A storage slot is drawn only when its own unlock
            // flag is set, and the "Storage Slots" label follows the first flag.
            for (int i = 0; i < 4; i++)
            {
                ScreenManager.SpriteBatch.Draw(_spell_slot, _spellsArea[i], _spell_slot.Bounds, Color.White);
            }
            if (RoomController.MyPlayer().firstExtraSpellUnlocked)
            {
                Misc.DrawTextFast(ScreenManager.SpriteBatch, ScreenManager.Fonts.DetailsFont, "Storage Slots", new Vector2(1070 + 30, 190), HAlign.Center, Constants.COLOR_PAPER_NORMAL, 0.8f);
                ScreenManager.SpriteBatch.Draw(_spell_slot, _extraSpellsArea[0], _spell_slot.Bounds, Color.White);
            }
            if (RoomController.MyPlayer().secondExtraSpellUnlocked)
            {
                ScreenManager.SpriteBatch.Draw(_spell_slot, _extraSpellsArea[1], _spell_slot.Bounds, Color.White);
            }
            if (RoomController.MyPlayer().thirdExtraSpellUnlocked) 
            {
                ScreenManager.SpriteBatch.Draw(_spell_slot, _extraSpellsArea[2], _spell_slot.Bounds, Color.White);
            }
            // The trash can is drawn at alpha 180 while it holds a spell. Otherwise it follows the
            // stat panel fade, so a fade of 128 gives 128 / 255 * 180, which is 90.
            int trash_vis = 180;
            if (_spellsTrashItem == null)
            {
                trash_vis = (int)(((float)alpha_fade_val / 255f) * (float)trash_vis);
            }
            ScreenManager.SpriteBatch.Draw(_trashcan, new Rectangle(_spellsTrashArea.X, _spellsTrashArea.Y, _singleCellSize.Width, _singleCellSize.Height), DataLoader.UI_cell.Bounds, Misc.ApplyAlpha(Color.DimGray, trash_vis), 0, Vector2.Zero, SpriteEffects.None, 0);

            ScreenManager.SpriteBatch.Draw(_inventory_cell, new Rectangle(_inventoryTrashArea.X, _inventoryTrashArea.Y, _singleCellSize.Width, _singleCellSize.Height), _inventory_cell.Bounds, Color.White);
            ScreenManager.SpriteBatch.Draw(_trashcan, new Rectangle(_inventoryTrashArea.X, _inventoryTrashArea.Y, _singleCellSize.Width, _singleCellSize.Height), DataLoader.UI_cell.Bounds, Misc.ApplyAlpha(Color.DimGray, 180), 0, Vector2.Zero, SpriteEffects.None, 0);
            #endregion

            // The batch ends so the particle effects can render with the resolution matrix. The
            // items drawn in the next batch then appear on top of the particles.
            ScreenManager.SpriteBatch.End();
            for (int i = 0; i < pem.Count; i++)
            {
                Matrix transformation_matrix = Resolution.getTransformationMatrix();
                pem.Renderer.RenderEffect(pem[i], ref transformation_matrix);
            }
            ScreenManager.SpriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, SamplerState.LinearClamp, DepthStencilState.Default, RasterizerState.CullNone, null, Resolution.getTransformationMatrix());
            for (int i = 0; i < 3; i++)
            {
                if (_combinerItemThumbnails[i] != null)
                {
                    Rectangle rect = new Rectangle(_combinerArea.X + (i * _singleCellSize.Width), _combinerArea.Y, _singleCellSize.Width, _singleCellSize.Height);
                    ScreenManager.SpriteBatch.Draw(_combinerItemThumbnails[i], rect, _combinerItemThumbnails[i].Bounds, Color.White, 0, Vector2.Zero, SpriteEffects.None, 0);
                    // The glow is triggered at each filled combiner cell's centre on every frame
                    // it is drawn.
                    TriggerPEMParticle(_rune_glow_particle, new Vector2(rect.Center.X, rect.Center.Y));
                }
            }
            for (int i = 0; i < 4; i++)
            {
                if (_spellsItemThumbnails[i] != null)
                {
                    ScreenManager.SpriteBatch.Draw(_spellsItemThumbnails[i], _spellsArea[i], _spellsItemThumbnails[i].Bounds, Color.White, 0, Vector2.Zero, SpriteEffects.None, 0);
                }
            }
            for (int i = 0; i < 3; i++)
            {
                if (_extraSpellsItemThumbnails[i] != null)
                {
                    ScreenManager.SpriteBatch.Draw(_extraSpellsItemThumbnails[i], _extraSpellsArea[i], _extraSpellsItemThumbnails[i].Bounds, Color.White, 0, Vector2.Zero, SpriteEffects.None, 0);
                }
            }
            // The spells trash thumbnail is drawn at spell size, offset 15 px right and 5 px down
            // inside its 60 px cell.
            for (int i = 0; i < 1; i++)
            {
                if (_spellsTrashThumbnail != null)
                {
                    ScreenManager.SpriteBatch.Draw(_spellsTrashThumbnail, new Rectangle(_spellsTrashArea.X + (i * _singleSpellCellSize.Width) + (15), _spellsTrashArea.Y + (5), _singleSpellCellSize.Width, _singleSpellCellSize.Height), _spellsTrashThumbnail.Bounds, Color.White, 0, Vector2.Zero, SpriteEffects.None, 0);
                }
            }
            if (_inventoryTrashThumbnail != null)
            {
                ScreenManager.SpriteBatch.Draw(_inventoryTrashThumbnail, new Rectangle(_inventoryTrashArea.X, _inventoryTrashArea.Y, _singleCellSize.Width, _singleCellSize.Height), _inventoryTrashThumbnail.Bounds, Color.White, 0, Vector2.Zero, SpriteEffects.None, 0);
            }
            for (int i = 0; i < 4; i++)
            {
                for (int j = 0; j < 4; j++)
                {
                    if (_inventoryItemThumbnails[i, j] != null)
                    {
                        ScreenManager.SpriteBatch.Draw(_inventoryItemThumbnails[i, j], new Rectangle(_inventoryArea.X + (j * _singleCellSize.Width), _inventoryArea.Y + (i * _singleCellSize.Height), _singleCellSize.Width, _singleCellSize.Height), _inventoryItemThumbnails[i, j].Bounds, Color.White, 0, Vector2.Zero, SpriteEffects.None, 0);
                    }
                }
            }
            // Drawn after every slot so the held item is above everything except the tooltip and
            // pause panel.
            if (_draggedThumbnail != null)
            {
                ScreenManager.SpriteBatch.Draw(_draggedThumbnail, _draggedObjectPosition, _draggedThumbnail.Bounds, Color.White, 0, Vector2.Zero, 1f, SpriteEffects.None, 0);
            }
            #region Tooltip (Hover)
            // The rune tooltip shows only with an empty hand. Its width is the widest line plus 20
            // and its height the sum of the line heights plus 10, anchored at the mouse.
            if (_hoveredObjectType == DraggedObjectType.Rune && _draggedObjectType == DraggedObjectType.None)
            {
                Color tempColor = new Color(255, 255, 255, 180);
                Rune use = ((Runers.Objects.Rune)_hoveredObject);
                string full_name = use.GetFullName();
                string[] mods = Runers.Utilities.RuneModLibrary.GetRuneModStatsString(use.mods);
                Vector2 size = font.MeasureString(full_name);
                float height = size.Y;
                for (int i = 0; i < mods.Length; i++)
                {
                    Vector2 size2 = font.MeasureString(mods[i]);
                    height += size2.Y;
                    if (size2.X > size.X)
                    {
                        size = new Vector2(size2.X, size.Y);
                    }
                }
                ScreenManager.SpriteBatch.Draw(_rune_stat_panel, new Rectangle(_hoveredObjectPoint.X, _hoveredObjectPoint.Y, (int)size.X + 20, (int)height + 10), tempColor);
                ScreenManager.SpriteBatch.DrawString(font, full_name, new Vector2(_hoveredObjectPoint.X + 10, _hoveredObjectPoint.Y + 10), tempColor);
                for (int i = 0; i < mods.Length; i++)
                {
                    ScreenManager.SpriteBatch.DrawString(font, mods[i], new Vector2(_hoveredObjectPoint.X + 10, _hoveredObjectPoint.Y + 25 + (15 * i)), tempColor);
                }
            }
            #endregion
            #region Paused panel
            // The "Paused" panel shows only in Adventure screens while the player has paused.
            if (_screen.screen_type == PhysicsGameScreen.PhysicsScreenType.Adventure && Globals.paused == PauseState.Player)
            {
                Vector2 panelPosition = new Vector2(86, 290);
                Vector2 pausedSize = ScreenManager.Fonts.DefaultFont.MeasureString("Paused");
                ScreenManager.SpriteBatch.Draw(DataLoader.UI_panel_background, new Rectangle((int)panelPosition.X, (int)panelPosition.Y, 120, 60), Color.White);
                Misc.DrawRectangleTexture(ScreenManager.SpriteBatch, new Rectangle((int)panelPosition.X, (int)panelPosition.Y, 120, 60), DataLoader.UI_panel_border);
                ScreenManager.SpriteBatch.DrawString(ScreenManager.Fonts.DefaultFont, "Paused", new Vector2(panelPosition.X + 60 - pausedSize.X / 2, panelPosition.Y + 30 - pausedSize.Y / 2), Color.White, 0, Vector2.Zero, 1f, SpriteEffects.None, 0);
            }
            #endregion
            ScreenManager.SpriteBatch.End();
            // PostDraw runs after this method's last batch has ended.
            base.PostDraw(gameTime);
            #endregion
        }

        /// <summary>
        /// Puts a rune in the first empty combiner cell in order 0, 1, 2. It returns false when all
        /// three are full, and the caller then leaves the rune where it was.
        /// </summary>
        public bool InsertIntoCombiner(Texture2D texture, Rune rune)
        {
            int targetIndex;
            if (_combinerItems[0] == null)
            {
                targetIndex = 0;
            }
            else if (_combinerItems[1] == null)
            {
                targetIndex = 1;
            }
            else if (_combinerItems[2] == null)
            {
                targetIndex = 2;
            }
            else
            {
                return false;
            }
            _combinerItems[targetIndex] = rune;
            _combinerItemThumbnails[targetIndex] = texture;
            return true;
        }

        /// <summary>
        /// Picks up or moves the item under the mouse when no item is being dragged.
        /// </summary>
        public bool TryHandleMouseClick(InputHelper input, Vector2 position, MouseButtons button)
        {
            // Returns false when the point is outside every area. Storage slots count only while
            // unlocked.
            Point point = new Point((int)position.X, (int)position.Y);
            if (_inventoryArea.Contains(point) == false && _combinerArea.Contains(point) == false && _spellsTrashArea.Contains(point) == false && _spellsArea[0].Contains(point) == false && _spellsArea[1].Contains(point) == false && _spellsArea[2].Contains(point) == false && _spellsArea[3].Contains(point) == false && _inventoryTrashArea.Contains(point) == false)
            {
                if (RoomController.MyPlayer().firstExtraSpellUnlocked == false || _extraSpellsArea[0].Contains(point) == false)
                {
                    if (RoomController.MyPlayer().secondExtraSpellUnlocked == false || _extraSpellsArea[1].Contains(point) == false)
                    {
                        if (RoomController.MyPlayer().thirdExtraSpellUnlocked == false || _extraSpellsArea[2].Contains(point) == false)
                        {
                            return false;
                        }
                    }
                }
            }
            #region Handle click input.            
            if (_inventoryArea.Contains(point))
            {
                // The helper returns X = column and Y = row, so the arrays are read as [Y, X].
                point = getCellIndexFromPositionForInventory(point);
                if (point.X == -1)
                {
                    return false;
                }
                if (_inventoryItems[point.Y, point.X] != null)
                {
                    bool success = true;
                    // A right-click sends the rune straight to the combiner; a left-click puts it
                    // in the hand.
                    if (button == MouseButtons.RightButton)
                    {
                        success = InsertIntoCombiner(_inventoryItemThumbnails[point.Y, point.X], ((Rune)_inventoryItems[point.Y, point.X]));
                    }
                    else if (button == MouseButtons.LeftButton)
                    {
                        _draggedThumbnail = _inventoryItemThumbnails[point.Y, point.X];
                        _draggedObject = _inventoryItems[point.Y, point.X];
                        _draggedObjectType = Runers.Utilities.Enums.DraggedObjectType.Rune;
                        // The origin is stored as (row, col). A rune taken from row 2, column 1 is
                        // stored as (2, 1) and ReturnDraggedObject writes it back to runes[2 * 4 +
                        // 1] = runes[9].
                        _draggedObjectPoint = new Microsoft.Xna.Framework.Point(point.Y, point.X);
                    }
                    // The cell is cleared only if the rune actually left. A right-click with a
                    // full combiner leaves the grid untouched.
                    if (success)
                    {
                        _inventoryItems[point.Y, point.X] = null;
                        Runers.Objects.RoomController.MyPlayer().runes[point.Y * 4 + point.X] = null;
                        _inventoryItemThumbnails[point.Y, point.X] = null;
                    }
                    return true;}

                return false;
            }
            if (_combinerArea.Contains(point))
            {
                point = getCellIndexFromPositionForCombiner(point);
                if (point.X == -1)
                {
                    return false;
                }
                if (_combinerItems[point.X] != null)
                {
                    if (button == MouseButtons.RightButton)
                    {
                        // A right-click sends the rune to the first null player.runes entry and
                        // mirrors it in the grid. For i = 6 that is row 1, column 2.
                        for (int i = 0; i < 16; i++)
                        {
                            if (Runers.Objects.RoomController.MyPlayer().runes[i] == null)
                            {
                                Runers.Objects.RoomController.MyPlayer().runes[i] = (Rune)_combinerItems[point.X];
                                int row = i / 4;
                                int col = i - row * 4;
                                _inventoryItems[row, col] = _combinerItems[point.X];
                                _inventoryItemThumbnails[row, col] = _combinerItemThumbnails[point.X];

                                break;
                            }
                        }
                    }
                    else if (button == MouseButtons.LeftButton)
                    {
                        _draggedThumbnail = _combinerItemThumbnails[point.X];
                        _draggedObject = _combinerItems[point.X];
                        _draggedObjectType = DraggedObjectType.Rune;
                        // A combiner rune has no grid origin, so Point.Zero sends it to the
                        // first free slot.
                        _draggedObjectPoint = Point.Zero;
                    }
                    // The combiner cell is emptied after either button, since the rune has moved
                    // to the grid or the hand.
                    _combinerItems[point.X] = null;
                    _combinerItemThumbnails[point.X] = null;
                    return true;}

                return false;
            }
            if (UberLibrary.uber_Misc.Contains(_spellsArea, point))
            {
                point = getCellIndexFromPositionForSpells(point);
                if (point.X == -1)
                {
                    return false;
                }
                if (_spellsItems[point.X] != null)
                {
                    if (button == MouseButtons.RightButton)
                    { 
                    }
                    else if (button == MouseButtons.LeftButton)
                    {
                        _draggedThumbnail = _spellsItemThumbnails[point.X];
                        _draggedObject = _spellsItems[point.X];
                        _draggedObjectType = DraggedObjectType.Spell;
                        // A loadout spell records its slot as the origin. Slot 0 gives Point.Zero,
                        // which ReturnDraggedObject reads as "first free slot".
                        _draggedObjectPoint = new Point(point.X, 0);
                        // Loadout slot i corresponds to player.spells[i + 1].
                        Runers.Objects.RoomController.MyPlayer().spells[point.X + 1] = null;
                        _spellsItems[point.X] = null;
                        _spellsItemThumbnails[point.X] = null;
                    }
                    return true;
                }

                return false;
            }
            if (UberLibrary.uber_Misc.Contains(_extraSpellsArea, point))
            {
                point = getCellIndexFromPositionForExtraSpells(point);
                if (point.X == -1)
                {
                    return false;
                }
                if (_extraSpellsItems[point.X] != null)
                {
                    if (button == MouseButtons.RightButton)
                    { 
                    }
                    else if (button == MouseButtons.LeftButton)
                    {
                        _draggedThumbnail = _extraSpellsItemThumbnails[point.X];
                        _draggedObject = _extraSpellsItems[point.X];
                        _draggedObjectType = DraggedObjectType.Spell;
                        // A storage spell has no recorded origin, so returning it fills the first
                        // free spell slot.
                        _draggedObjectPoint = Point.Zero;
                        // Storage slot i corresponds to player.spells[i + 5].
                        Runers.Objects.RoomController.MyPlayer().spells[point.X + 4 + 1] = null;
                        _extraSpellsItems[point.X] = null;
                        _extraSpellsItemThumbnails[point.X] = null;
                    }
                    return true;}

                return false;
            }
            if (_spellsTrashArea.Contains(point))
            {
                point = getCellIndexFromPositionForSpellsTrash(point);
                if (point.X == -1)
                {
                    return false;
                }
                if (_spellsTrashItem != null)
                {
                    if (button == MouseButtons.RightButton)
                    { 
                    }
                    else if (button == MouseButtons.LeftButton)
                    {
                        // Taking a spell out of the trash puts it back in the hand. It is not
                        // disposed, since LeaveScreen and a later trash drop dispose only what is
                        // still in the trash.
                        _draggedThumbnail = _spellsTrashThumbnail;
                        _draggedObject = _spellsTrashItem;
                        _draggedObjectType = DraggedObjectType.Spell;
                        _spellsTrashItem = null;
                        _spellsTrashThumbnail = null;
                    }
                    return true;}
                return false;
            }
            if (_inventoryTrashArea.Contains(point))
            {
                // The same pick-up rule applies to the rune trash.
                point = GetCellIndexFromPositionForInventoryTrash(point);
                if (point.X == -1)
                {
                    return false;}
                if (_inventoryTrashItem != null)
                {
                    if (button == MouseButtons.RightButton)
                    { 
                    }
                    else if (button == MouseButtons.LeftButton)
                    {
                        _draggedThumbnail = _inventoryTrashThumbnail;
                        _draggedObject = _inventoryTrashItem;
                        _draggedObjectType = DraggedObjectType.Rune;
                        _inventoryTrashItem = null;
                        _inventoryTrashThumbnail = null;
                    }
                    return true;
                }
                return false;
            }
            #endregion
            return false;
        }
        /// <summary>
        /// Puts the hand back. Point.Zero means no recorded origin, so the item goes to the first
        /// free slot. A rune taken from grid cell (0, 0) also has Point.Zero and therefore goes to
        /// the first free slot, not necessarily back to (0, 0). Only the rune branch with a
        /// recorded origin clears the hand.
        /// </summary>
        protected void ReturnDraggedObject()
        {
            if (_draggedObjectType == Runers.Utilities.Enums.DraggedObjectType.Rune)
            {
                if (_draggedObjectPoint == Point.Zero)
                {
                    // The first null entry i of player.runes is mirrored in grid cell (i / 4, i %
                    // 4). With no free entry the rune is not placed.
                    for (int i = 0; i < 16; i++)
                    {
                        if (Runers.Objects.RoomController.MyPlayer().runes[i] == null)
                        {
                            Runers.Objects.RoomController.MyPlayer().runes[i] = (Rune)_draggedObject;
                            _inventoryItems[i / 4, i % 4] = _draggedObject;
                            _inventoryItemThumbnails[i / 4, i % 4] = _draggedThumbnail;
                            break;
                        }
                    }
                }
                else
                {
                    // The origin is stored as (row, col), so its index is X * 4 + Y.
                    Runers.Objects.RoomController.MyPlayer().runes[_draggedObjectPoint.X * 4 + _draggedObjectPoint.Y] = (Rune)_draggedObject;
                    _inventoryItems[_draggedObjectPoint.X, _draggedObjectPoint.Y] = _draggedObject;
                    _inventoryItemThumbnails[_draggedObjectPoint.X, _draggedObjectPoint.Y] = _draggedThumbnail;
                    _draggedThumbnail = null;
                    _draggedObjectType = Runers.Utilities.Enums.DraggedObjectType.None;
                    _draggedObjectPosition = Vector2.Zero;
                    _draggedObjectPoint = Point.Zero;
                    _draggedObject = null;
                }
            }
            if (_draggedObjectType == Runers.Utilities.Enums.DraggedObjectType.Spell)
            {
                if (_draggedObjectPoint == Point.Zero)
                {
                    // Spell search covers slot 1 up to 5 plus the number of unlocked storage
                    // slots. With two unlocked, total is 7 and spells[1..6] are tried, 1-4 being
                    // loadout and 5-6 storage.
                    int total = 5;
                    if (RoomController.MyPlayer().firstExtraSpellUnlocked)
                    {
                        total++;
                    }
                    if (RoomController.MyPlayer().secondExtraSpellUnlocked)
                    {
                        total++;
                    }
                    if (RoomController.MyPlayer().thirdExtraSpellUnlocked)
                    {
                        total++;
                    }
                    for (int i = 1; i < total; i++)
                    {
                        if (Runers.Objects.RoomController.MyPlayer().spells[i] == null)
                        {
                            Runers.Objects.RoomController.MyPlayer().spells[i] = (Spell)_draggedObject;
                            // Index below 5 is a loadout slot (i - 1); otherwise it is a storage
                            // slot (i - 5).
                            if (i < 5)
                            {
                                _spellsItems[i - 1] = _draggedObject;
                                _spellsItemThumbnails[i - 1] = _draggedThumbnail;
                            }
                            else
                            {
                                _extraSpellsItems[i - 5] = _draggedObject;
                                _extraSpellsItemThumbnails[i - 5] = _draggedThumbnail;
                            }
                            break;
                        }
                        
                    }
                }
                else
                {
                    // A non-zero origin is the loadout slot the spell came from.
                    Runers.Objects.RoomController.MyPlayer().spells[_draggedObjectPoint.X + 1] =(Spell)_draggedObject;
                    // Both the player's spell array and the local slot arrays are written.
                    _spellsItems[_draggedObjectPoint.X] = _draggedObject;
                    _spellsItemThumbnails[_draggedObjectPoint.X] = _draggedThumbnail;
                }
            }
        }
        /// <summary>
        /// Per-frame input. It handles closing, the menu, debug level keys, the combine button and
        /// the pause key, then mouse drag and drop and hover tracking. Mouse work runs only while
        /// unpaused.
        /// </summary>
        public override void HandleInput(InputHelper input, GameTime gameTime)
        {
            #region Escape to go back, or cancel this, or ignore/accept dialogs
            base.HandleInput(input, gameTime);
            // The inventory key closes the screen the same way as cancel.
            if (input.IsNewKeyPress(Globals.key_inventory))
            {
                MenuCancel();
            }
            menu.HandleInput(input);
            // In debug mode B raises each component rune level of the hovered spell up to the
            // owner's upper bound, and N lowers each down to -10.
            if (Globals.secret_debug_enabled)
            {
                if (_hoveredObject != null && _hoveredObjectType == DraggedObjectType.Spell)
                {
                    if (input.IsNewKeyPress(Keys.B))
                    {
                        for (int i = 0; i < 10; i++)
                        {
                            if (RuneIsComponent((_hoveredObject as Spell).spell_data,i))
                            {
                                if ((_hoveredObject as Spell).rune_levels[i] < (_hoveredObject as Spell).owner.component_bounds[i].Y)
                                {
                                    (_hoveredObject as Spell).rune_levels[i]++;
                                }
                            }
                        }
                    }
                    if (input.IsNewKeyPress(Keys.N))
                    {
                        for (int i = 0; i < 10; i++)
                        {
                            if (RuneIsComponent((_hoveredObject as Spell).spell_data, i))
                            {
                                if ((_hoveredObject as Spell).rune_levels[i] > -10)
                                {
                                    (_hoveredObject as Spell).rune_levels[i]--;
                                }
                            }
                        }
                    }
                }
            }
            button.check_click(input);
            // The pause key toggles between Unpaused and player pause, only on Adventure screens.
            // Other pause states are left alone.
            if (_screen.screen_type == PhysicsGameScreen.PhysicsScreenType.Adventure)
            {
                if (input.IsNewKeyPress(Globals.key_pause))
                {
                    if (Globals.paused == PauseState.Player)
                    {
                        _screen.SetPauseMode(PauseState.Unpaused);
                    }
                    else if (Globals.paused == PauseState.Unpaused)
                    {
                        _screen.SetPauseMode(PauseState.Player);
                    }
                }
            }
            // While paused, no clicks or hovers are handled and the spell demo is cleared every
            // frame.
            if (Globals.paused == PauseState.Unpaused)
            {
                MouseState mouseState = input.MouseState;
                // A new right press is handled first, and the else-if skips a left press in the
                // same frame.
                if (mouseState.RightButton == ButtonState.Pressed && _rightMouseHandled == false)
                {
                    _rightMouseHandled = true;
                    TryHandleMouseClick(input, new Vector2(input.MouseState.X, input.MouseState.Y), FarseerPhysics.SamplesFramework.MouseButtons.RightButton);
                }
                else if ((mouseState.LeftButton == ButtonState.Pressed) && (_leftMouseHandled == false))
                {
                    _leftMouseHandled = true;
                    // With something in the hand, a left click drops it; with an empty hand, it
                    // tries to pick something up.
                    if (_draggedThumbnail != null)
                    {
                        Point point = new Point(input.MouseState.X, input.MouseState.Y);
                        if (_draggedObjectType == DraggedObjectType.Rune)
                        {
                            #region Drop Item
                            // Drops a rune on the grid. An empty cell takes it and clears the
                            // hand. An occupied cell swaps, so the hand then holds the previous
                            // rune and keeps the origin from the earlier pick-up.
                            if (_inventoryArea.Contains(point))
                            {
                                // The 240 px area holds exactly four 60 px cells, so a point
                                // inside it always gives an index from 0 to 3.
                                point = getCellIndexFromPositionForInventory(point);
                                if (_inventoryItems[point.Y, point.X] == null)
                                {
                                    _inventoryItems[point.Y, point.X] = _draggedObject;
                                    Runers.Objects.RoomController.MyPlayer().runes[(point.Y * 4 + point.X)] = (Rune)_draggedObject;
                                    _inventoryItemThumbnails[point.Y, point.X] = _draggedThumbnail;
                                    _draggedThumbnail = null;
                                    _draggedObject = null;
                                    _draggedObjectPoint = Point.Zero;
                                    _draggedObjectType = DraggedObjectType.None;
                                }
                                else
                                {
                                    object __piece = _inventoryItems[point.Y, point.X];
                                    Texture2D __thumbnail = _inventoryItemThumbnails[point.Y, point.X];
                                    _inventoryItems[point.Y, point.X] = _draggedObject;
                                    Runers.Objects.RoomController.MyPlayer().runes[(point.Y * 4 + point.X)] = (Rune)_draggedObject;
                                    _inventoryItemThumbnails[point.Y, point.X] = _draggedThumbnail;
                                    _draggedThumbnail = __thumbnail;
                                    _draggedObject = __piece;
                                    _draggedObjectType = DraggedObjectType.Rune;
                                }
                            }
                            else if (_combinerArea.Contains(point))
                            {
                                // Drops a rune on the combiner with the same place-or-swap rule.
                                // The combiner is not mirrored in player.runes.
                                point = getCellIndexFromPositionForCombiner(point);
                                if (_combinerItems[point.X] == null)
                                {
                                    _combinerItems[point.X] = _draggedObject;
                                    _combinerItemThumbnails[point.X] = _draggedThumbnail;
                                    _draggedThumbnail = null;
                                    _draggedObject = null;
                                    _draggedObjectPoint = Point.Zero;
                                    _draggedObjectType = DraggedObjectType.None;
                                }
                                else
                                {
                                    object __piece = _combinerItems[point.X];
                                    Texture2D __thumbnail = _combinerItemThumbnails[point.X];
                                    _combinerItems[point.X] = _draggedObject;
                                    _combinerItemThumbnails[point.X] = _draggedThumbnail;
                                    _draggedThumbnail = __thumbnail;
                                    _draggedObject = __piece;
                                    _draggedObjectType = DraggedObjectType.Rune;
                                }
                            }
                            else if (_inventoryTrashArea.Contains(point))
                            {
                                // Dropping on the rune trash replaces any rune already there.
                                point = GetCellIndexFromPositionForInventoryTrash(point);
                                _inventoryTrashItem = _draggedObject;
                                _inventoryTrashThumbnail = _draggedThumbnail;
                                _draggedThumbnail = null;
                                _draggedObject = null;
                                _draggedObjectPoint = Point.Zero;
                                _draggedObjectType = DraggedObjectType.None;
                            }
                            else if (UberLibrary.uber_Misc.Contains(_spellsArea, point))
                            {
                                // A rune dropped on a loadout spell is used only when the spell
                                // has that rune as a component and AddRuneLevel accepts it. The
                                // rune is then gone from the hand and counted in the player's
                                // statistics. Otherwise the hand keeps it.
                                point = getCellIndexFromPositionForSpells(point);
                                if (_spellsItems[point.X] != null && RuneIsComponent((_spellsItems[point.X]as Spell).spell_data, (int)(_draggedObject as Rune).rune))
                                {
                                    if ((_spellsItems[point.X] as Spell).AddRuneLevel(((_draggedObject as Rune).rune)))
                                    {
                                        _draggedThumbnail = null;
                                        _draggedObject = null;
                                        _draggedObjectPoint = Point.Zero;
                                        _draggedObjectType = DraggedObjectType.None;
                                        RoomController.MyPlayer().statistics.num_runes_applied_to_spells++;
                                    }
                                }
                            }
                            else if(UberLibrary.uber_Misc.Contains(_extraSpellsArea, point))
                            {
                                // A rune dropped on a storage spell follows the same component and
                                // AddRuneLevel rule.
                                point = getCellIndexFromPositionForExtraSpells(point);
                                if (_extraSpellsItems[point.X] != null && RuneIsComponent((_extraSpellsItems[point.X] as Spell).spell_data, (int)(_draggedObject as Rune).rune)) {
                                    if ((_extraSpellsItems[point.X] as Spell).AddRuneLevel(((_draggedObject as Rune).rune))) {
                                        _draggedThumbnail = null;
                                        _draggedObject = null;
                                        _draggedObjectPoint = Point.Zero;
                                        _draggedObjectType = DraggedObjectType.None;
                                    }}}
                            #endregion
                        }
                        else if (_draggedObjectType == DraggedObjectType.Spell)
                        {
                            #region Drop Item
                            // Drops a spell on a loadout slot, writing player.spells[slot + 1],
                            // with the same place-or-swap rule as runes.
                            if (UberLibrary.uber_Misc.Contains(_spellsArea, point))
                            {
                                point = getCellIndexFromPositionForSpells(point);
                                if (_spellsItems[point.X] == null)
                                {
                                    _spellsItems[point.X] = _draggedObject;
                                    Runers.Objects.RoomController.MyPlayer().spells[(point.X + 1)] = (Spell)_draggedObject;
                                    _spellsItemThumbnails[point.X] = _draggedThumbnail;
                                    _draggedThumbnail = null;
                                    _draggedObject = null;
                                    _draggedObjectPoint = Point.Zero;
                                    _draggedObjectType = DraggedObjectType.None;
                                }
                                else
                                {
                                    object __piece = _spellsItems[point.X];
                                    Texture2D __thumbnail = _spellsItemThumbnails[point.X];
                                    _spellsItems[point.X] = _draggedObject;
                                    Runers.Objects.RoomController.MyPlayer().spells[(point.X + 1)] = (Spell)_draggedObject;
                                    _spellsItemThumbnails[point.X] = _draggedThumbnail;
                                    _draggedThumbnail = __thumbnail;
                                    _draggedObject = __piece;
                                    _draggedObjectType = DraggedObjectType.Spell;
                                }
                            }
                            else if (UberLibrary.uber_Misc.Contains(_extraSpellsArea, point) && IsExtraSpellSlotUnlocked(getCellIndexFromPositionForExtraSpells(point).X))
                            {
                                point = getCellIndexFromPositionForExtraSpells(point);
                                if (_extraSpellsItems[point.X] == null)
                                {
                                    _extraSpellsItems[point.X] = _draggedObject;
                                     Runers.Objects.RoomController.MyPlayer().spells[(point.X + 4 + 1)] = (Spell)_draggedObject;
                                    _extraSpellsItemThumbnails[point.X] = _draggedThumbnail;
                                    _draggedThumbnail = null;
                                    _draggedObject = null;
                                    _draggedObjectPoint = Point.Zero;
                                    _draggedObjectType = DraggedObjectType.None;
                                }
                                else
                                {
                                    object __piece = _extraSpellsItems[point.X];
                                    Texture2D __thumbnail = _extraSpellsItemThumbnails[point.X];
                                    _extraSpellsItems[point.X] = _draggedObject;
                                    Runers.Objects.RoomController.MyPlayer().spells[(point.X + 4 + 1)] = (Spell)_draggedObject;
                                    _extraSpellsItemThumbnails[point.X] = _draggedThumbnail;
                                    _draggedThumbnail = __thumbnail;
                                    _draggedObject = __piece;
                                    _draggedObjectType = DraggedObjectType.Spell;
                                }
                            }
                            else if (_spellsTrashArea.Contains(point))
                            {
                                #region Clean Up Old Item
                                // The spells trash holds one spell, so a spell already there is
                                // disposed before the new one takes its place.
                                if (_spellsTrashItem != null)
                                {
                                    (_spellsTrashItem as Spell).Dispose();
                                }
                                #endregion
                                point = getCellIndexFromPositionForSpellsTrash(point);
                                _spellsTrashItem = _draggedObject;
                                _spellsTrashThumbnail = _draggedThumbnail;
                                _draggedThumbnail = null;
                                _draggedObject = null;
                                _draggedObjectPoint = Point.Zero;
                                _draggedObjectType = DraggedObjectType.None;
                            }
                            #endregion
                        }
                    }
                    else
                    {
                        // Left click with an empty hand: try to pick up the item under the mouse.
                        TryHandleMouseClick(input, new Vector2(input.MouseState.X, input.MouseState.Y), FarseerPhysics.SamplesFramework.MouseButtons.LeftButton);
                    }
                }
                // Releasing a button re-arms it for the next press.
                if (mouseState.LeftButton == ButtonState.Released)
                {
                    _leftMouseHandled = false;
                }
                if (mouseState.RightButton == ButtonState.Released)
                {
                    _rightMouseHandled = false;
                }
                #region Update hovered item
                // Hover is looked up in the grid, combiner, loadout, storage and spells trash in
                // turn. Anything else, including the rune trash, clears the hover.
                Point mouseHoverPoint = new Point(input.MouseState.X, input.MouseState.Y);
                if (_inventoryArea.Contains(mouseHoverPoint))
                {
                    mouseHoverPoint = getCellIndexFromPositionForInventory(mouseHoverPoint);
                    if (_inventoryItems[mouseHoverPoint.Y, mouseHoverPoint.X] != null)
                    {
                        _hoveredObject = _inventoryItems[mouseHoverPoint.Y, mouseHoverPoint.X];
                        _hoveredObjectType = DraggedObjectType.Rune;
                        _hoveredObjectPoint = new Point(input.MouseState.X, input.MouseState.Y);
                    }
                    else
                    {
                        _hoveredObject = null;
                        _hoveredObjectType = DraggedObjectType.None;
                    }
                }
                else if (_combinerArea.Contains(mouseHoverPoint))
                {
                    mouseHoverPoint = getCellIndexFromPositionForCombiner(mouseHoverPoint);
                    if (_combinerItems[mouseHoverPoint.X] != null)
                    {
                        _hoveredObject = _combinerItems[mouseHoverPoint.X];
                        _hoveredObjectType = DraggedObjectType.Rune;
                        _hoveredObjectPoint = new Point(input.MouseState.X, input.MouseState.Y);
                    }
                    else
                    {
                        _hoveredObject = null;
                        _hoveredObjectType = DraggedObjectType.None;
                    }
                }
                else if (UberLibrary.uber_Misc.Contains(_spellsArea, mouseHoverPoint))
                {
                    mouseHoverPoint = getCellIndexFromPositionForSpells(mouseHoverPoint);
                    if (_spellsItems[mouseHoverPoint.X] != null)
                    {
                        _hoveredObject = _spellsItems[mouseHoverPoint.X];
                        _hoveredObjectType = DraggedObjectType.Spell;
                        _hoveredObjectPoint = new Point(input.MouseState.X, input.MouseState.Y);
                    }
                    else
                    {
                        _hoveredObject = null;
                        _hoveredObjectType = DraggedObjectType.None;
                    }
                }
                else if (UberLibrary.uber_Misc.Contains(_extraSpellsArea, mouseHoverPoint))
                {
                    mouseHoverPoint = getCellIndexFromPositionForExtraSpells(mouseHoverPoint);
                    if (_extraSpellsItems[mouseHoverPoint.X] != null)
                    {
                        _hoveredObject = _extraSpellsItems[mouseHoverPoint.X];
                        _hoveredObjectType = DraggedObjectType.Spell;
                        _hoveredObjectPoint = new Point(input.MouseState.X, input.MouseState.Y);
                    }
                    else
                    {
                        _hoveredObject = null;
                        _hoveredObjectType = DraggedObjectType.None;
                    }
                }
                else if (_spellsTrashArea.Contains(mouseHoverPoint))
                {
                    mouseHoverPoint = getCellIndexFromPositionForSpellsTrash(mouseHoverPoint);
                    if (_spellsTrashItem != null)
                    {
                        _hoveredObject = _spellsTrashItem;
                        _hoveredObjectType = DraggedObjectType.Spell;
                        _hoveredObjectPoint = new Point(input.MouseState.X, input.MouseState.Y);
                    }
                    else
                    {
                        _hoveredObject = null;
                        _hoveredObjectType = DraggedObjectType.None;
                    }
                }
                else
                {
                    _hoveredObject = null;
                    _hoveredObjectType = DraggedObjectType.None;
                }
                // While a spell is in the hand and no other spell is hovered, the demo shows the
                // held spell. It is reloaded only when the id changes, and the method returns
                // early after loading.
                if (_draggedObject != null && _draggedObjectType == DraggedObjectType.Spell)
                {
                    if (_hoveredObject == null || _hoveredObjectType != DraggedObjectType.Spell)
                    {
                        if (_hoveredObjectSpellID != ((Spell)_draggedObject).unique_object_id)
                        {
                            demo_screen.LoadSpell((MasterSpellList)((Spell)_draggedObject).unique_object_id);
                            _hoveredObjectSpellID = ((Spell)_draggedObject).unique_object_id;
                            return;
                        }
                    }
                }
                // With nothing hovered and no spell in the hand, the demo is cleared once and the
                // id is reset to -1.
                if (_hoveredObject == null && _hoveredObjectSpellID != -1)
                {
                    if (_draggedObject == null || _draggedObjectType != DraggedObjectType.Spell)
                    {
                        _hoveredObjectSpellID = -1;
                        demo_screen.Clear();
                        return;
                    }
                }
                // A hovered spell replaces the demo whenever its id differs from the one shown.
                if (_hoveredObject != null && _hoveredObjectType == DraggedObjectType.Spell)
                {
                    if (_hoveredObjectSpellID != ((Spell)_hoveredObject).unique_object_id)
                    {
                        demo_screen.LoadSpell((MasterSpellList)((Spell)_hoveredObject).unique_object_id);
                        _hoveredObjectSpellID = ((Spell)_hoveredObject).unique_object_id;
                        return;
                    }
                }
                #endregion
            }
            else
            {
                demo_screen.Clear();
            }
            #endregion
        }
        /// <summary>
        /// Converts a screen point to a grid cell, returned as X = column and Y = row. It returns
        /// (-1, -1) left of or above the grid, or four or more cells out. For example (370, 255) is
        /// offset (130, 125), giving column 2, row 2.
        /// </summary>
        protected Point getCellIndexFromPositionForInventory(Point pos)
        {
            Point index = new Point(-1, -1);
            pos.X = pos.X - _inventoryArea.X;
            pos.Y = pos.Y - _inventoryArea.Y;
            if (pos.X < 0 || pos.Y < 0) { return index; }
            index.X = pos.X / _singleCellSize.Width;
            index.Y = pos.Y / _singleCellSize.Height;
            if (index.X >= 4 || index.Y >= 4)
            {
                index.X = -1;
                index.Y = -1;
            }
            return index;
        }
        /// <summary>
        /// Returns (i, 0) for the loadout slot containing the point. Points in the gaps between
        /// slots return (-1, -1).
        /// </summary>
        protected Point getCellIndexFromPositionForSpells(Point pos)
        {
            Point index = new Point(-1, -1);
            for (int i = 0; i < _spellsArea.Length; i++)
            {
                if (_spellsArea[i].Contains(pos)) 
                {
                    return new Point(i, 0);
                }
            }
            return index;
        }
        /// <summary>
        /// Slot 0 and 1 read the first and second flags; any other value, including -1 from a gap,
        /// reads the third flag.
        /// </summary>
        private bool IsExtraSpellSlotUnlocked(int slot)
        {
            Player player = RoomController.MyPlayer();
            return slot == 0 ? player.firstExtraSpellUnlocked : slot == 1 ? player.secondExtraSpellUnlocked : player.thirdExtraSpellUnlocked;
        }
        /// <summary>
        /// Returns (i, 0) for the storage slot containing the point, or (-1, -1) when none contains
        /// it.
        /// </summary>
        protected Point getCellIndexFromPositionForExtraSpells(Point pos) {
            Point index = new Point(-1, -1);
            for (int i = 0; i < _extraSpellsArea.Length; i++) {
                if (_extraSpellsArea[i].Contains(pos)) {
                    return new Point(i, 0);
                }
            }
            return index;
        }
        /// <summary>
        /// Same cell arithmetic as the grid, applied to the single 60x60 rune trash. Inside its
        /// area the only result is (0, 0).
        /// </summary>
        protected Point GetCellIndexFromPositionForInventoryTrash(Point pos)
        {
            Point index = new Point(-1, -1);
            pos.X = pos.X - _inventoryTrashArea.X;
            pos.Y = pos.Y - _inventoryTrashArea.Y;
            if (pos.X < 0 || pos.Y < 0) { return index; }
            index.X = pos.X / _singleCellSize.Width;
            index.Y = pos.Y / _singleCellSize.Height;
            if (index.X >= 4 || index.Y >= 4)
            {
                index.X = -1;
                index.Y = -1;
            }
            return index;
        }
        /// <summary>
        /// Same cell arithmetic for the spells trash, whose 60x60 area also gives only (0, 0) for
        /// points inside it.
        /// </summary>
        protected Point getCellIndexFromPositionForSpellsTrash(Point pos)
        {
            Point index = new Point(-1, -1);
            pos.X = pos.X - _spellsTrashArea.X;
            pos.Y = pos.Y - _spellsTrashArea.Y;
            if (pos.X < 0 || pos.Y < 0) { return index; }
            index.X = pos.X / _singleCellSize.Width;
            index.Y = pos.Y / _singleCellSize.Height;
            if (index.X >= 4 || index.Y >= 4)
            {
                index.X = -1;
                index.Y = -1;
            }
            return index;
        }
        /// <summary>
        /// Same cell arithmetic for the combiner. Its 180 px width limits points inside it to
        /// columns 0 to 2.
        /// </summary>
        protected Point getCellIndexFromPositionForCombiner(Point pos)
        {
            Point index = new Point(-1, -1);
            pos.X = pos.X - _combinerArea.X;
            pos.Y = pos.Y - _combinerArea.Y;
            if (pos.X < 0 || pos.Y < 0) { return index; }
            index.X = pos.X / _singleCellSize.Width;
            index.Y = pos.Y / _singleCellSize.Height;
            if (index.X >= 4 || index.Y >= 4)
            {
                index.X = -1;
                index.Y = -1;
            }
            return index;
        }
        /// <summary>
        /// Exchanges the given object and thumbnail with the contents of the grid or combiner cell
        /// under the position, handing back the previous contents (null if empty). Player.runes is
        /// not updated. Positions outside both areas leave both references unchanged.
        /// </summary>
        public void Drop(Point position, ref object objectDropped, ref Texture2D thumbnail)
        {
            if (_inventoryArea.Contains(position))
            {
                #region Get Index.
                position = getCellIndexFromPositionForInventory(position);
                if (position.X == -1)
                {
                    return;
                }
                #endregion
                object __piece = objectDropped;
                objectDropped = _inventoryItems[position.Y, position.X];
                _inventoryItems[position.Y, position.X] = __piece;
                Texture2D __thumbnail = thumbnail;
                thumbnail = _inventoryItemThumbnails[position.Y, position.X];
                _inventoryItemThumbnails[position.Y, position.X] = __thumbnail;
                return;
            }
            if (_combinerArea.Contains(position))
            {
                #region Get Index.
                position = getCellIndexFromPositionForCombiner(position);
                if (position.X == -1)
                {
                    return;
                }
                #endregion
                object __piece = objectDropped;
                objectDropped = _combinerItems[position.X];
                _combinerItems[position.X] = __piece;
                Texture2D __thumbnail = thumbnail;
                thumbnail = _combinerItemThumbnails[position.X];
                _combinerItemThumbnails[position.X] = __thumbnail;
                return;
            }
        }
        #endregion
        #region spell search/data
        /// <summary>
        /// searches through the master spell list for the spell whose
        /// component runes match the runes given
        /// </summary>
        /// <param name="one"></param> rune one inputted
        /// <param name="two"></param> rune two inputted
        /// <returns></returns> The spelldata complete from the combination
        public static SpellData GetSpellDataFromRunes(Runes one, Runes two, Runes three)
        {
            // With no rune at all there is nothing to match.
            if (one == Runes.none && two == Runes.none && three == Runes.none)
            {
                return null;
            }
            // Returns the first entry in master list order whose three recipe runes match the
            // three inputs as a multiset; input order does not matter. Runes.none counts as a
            // value that must be matched too. So inputs (Fire, none, Water) match a recipe (Water,
            // Fire, none), but inputs (Fire, Water, none) do not match a recipe (Fire, none,
            // none).
            for (int i = 0; i < MasterSpellObject.master_spell_list.Count; i++)
            {
                SpellData result = MasterSpellObject.master_spell_list[i];
                if (result != null)
                {
                    // was_found for input k records which recipe slot claimed it, and index for
                    // recipe slot k records which input it took. Once an input is claimed it
                    // cannot match a second slot.
                    int rune_1_was_found = -1;
                    int rune_2_was_found = -1;
                    int rune_3_was_found = -1;
                    int rune_1_index = -1;
                    int rune_2_index = -1;
                    int rune_3_index = -1;
                    if (rune_1_index == -1)
                    {
                        if (rune_1_was_found == -1 && result.rune1 == one)
                        {
                            rune_1_index = 1;
                            rune_1_was_found = 1;
                        }
                        else if (rune_2_was_found == -1 && result.rune1 == two)
                        {
                            rune_1_index = 2;
                            rune_2_was_found = 1;
                        }
                        else if (rune_3_was_found == -1 && result.rune1 == three)
                        {
                            rune_1_index = 3;
                            rune_3_was_found = 1;
                        }
                    }
                    if (rune_2_index == -1)
                    {
                        if (rune_1_was_found == -1 && result.rune2 == one)
                        {
                            rune_2_index = 1;
                            rune_1_was_found = 2;
                        }
                        else if (rune_2_was_found == -1 && result.rune2 == two)
                        {
                            rune_2_index = 2;
                            rune_2_was_found = 2;
                        }
                        else if (rune_3_was_found == -1 && result.rune2 == three)
                        {
                            rune_2_index = 3;
                            rune_3_was_found = 2;
                        }
                    }
                    if (rune_3_index == -1)
                    {
                        if (rune_1_was_found == -1 && result.rune3 == one)
                        {
                            rune_3_index = 1;
                            rune_1_was_found = 3;
                        }
                        else if (rune_2_was_found == -1 && result.rune3 == two)
                        {
                            rune_3_index = 2;
                            rune_2_was_found = 3;
                        }
                        else if (rune_3_was_found == -1 && result.rune3 == three)
                        {
                            rune_3_index = 3;
                            rune_3_was_found = 3;
                        }
                    }
                    // A recipe matches only when all three recipe slots took an input and all
                    // three inputs were taken.
                    if (rune_1_was_found > 0 && rune_2_was_found > 0 && rune_3_was_found > 0 && rune_1_index > 0 && rune_2_index > 0 && rune_3_index > 0)
                    {
                        return result;
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// Returns true when the rune type with integer value i is one of the recipe's three runes.
        /// Callers loop i from 0 to 9 or cast a Runes value.
        /// </summary>
        protected bool RuneIsComponent(SpellData spellData, int i)
        {
            if (((int)spellData.rune1 == i))
            {
                return true;
            }
            if (((int)spellData.rune2 == i))
            {
                return true;
            }
            if (((int)spellData.rune3 == i))
            {
                return true;
            }
            return false;
        }
        #endregion

        #region Utilities
        /// <summary>
        /// Maps each of the ten rune types to its DataLoader texture. Any other value, including
        /// Runes.none, returns null.
        /// </summary>
        public static Texture2D GetRuneSprite(Runers.Utilities.Enums.Runes rune)
        {
            if (rune == Runers.Utilities.Enums.Runes.Water)
            {
                return Runers.Utilities.DataLoader.rune_water;
            }
            if (rune == Runers.Utilities.Enums.Runes.Earth)
            {
                return Runers.Utilities.DataLoader.rune_earth;
            }
            if (rune == Runers.Utilities.Enums.Runes.Air)
            {
                return Runers.Utilities.DataLoader.rune_air;
            }
            if (rune == Runers.Utilities.Enums.Runes.Fire)
            {
                return Runers.Utilities.DataLoader.rune_fire;
            }
            if (rune == Runers.Utilities.Enums.Runes.Dark)
            {
                return Runers.Utilities.DataLoader.rune_dark;
            }
            if (rune == Runers.Utilities.Enums.Runes.Light)
            {
                return Runers.Utilities.DataLoader.rune_light;
            }
            if (rune == Runers.Utilities.Enums.Runes.Shock)
            {
                return Runers.Utilities.DataLoader.rune_shock;
            }
            if (rune == Runers.Utilities.Enums.Runes.Entropy)
            {
                return Runers.Utilities.DataLoader.rune_entropy;
            }
            if (rune == Runers.Utilities.Enums.Runes.Speed)
            {
                return Runers.Utilities.DataLoader.rune_speed;
            }
            if (rune == Runers.Utilities.Enums.Runes.Mind)
            {
                return Runers.Utilities.DataLoader.rune_mind;
            }
            return null;
        }
        /// <summary>
        /// Same mapping as GetRuneSprite, with the master spell icon added for Runes.Master. Any
        /// other value returns null.
        /// </summary>
        public static Microsoft.Xna.Framework.Graphics.Texture2D GetRuneIcon(Runers.Utilities.Enums.Runes rune)
        {
            if (rune == Runers.Utilities.Enums.Runes.Water)
            {
                return Runers.Utilities.DataLoader.rune_water;
            }
            if (rune == Runers.Utilities.Enums.Runes.Earth)
            {
                return Runers.Utilities.DataLoader.rune_earth;
            }
            if (rune == Runers.Utilities.Enums.Runes.Air)
            {
                return Runers.Utilities.DataLoader.rune_air;
            }
            if (rune == Runers.Utilities.Enums.Runes.Fire)
            {
                return Runers.Utilities.DataLoader.rune_fire;
            }
            if (rune == Runers.Utilities.Enums.Runes.Dark)
            {
                return Runers.Utilities.DataLoader.rune_dark;
            }
            if (rune == Runers.Utilities.Enums.Runes.Light)
            {
                return Runers.Utilities.DataLoader.rune_light;
            }
            if (rune == Runers.Utilities.Enums.Runes.Shock)
            {
                return Runers.Utilities.DataLoader.rune_shock;
            }
            if (rune == Runers.Utilities.Enums.Runes.Entropy)
            {
                return Runers.Utilities.DataLoader.rune_entropy;
            }
            if (rune == Runers.Utilities.Enums.Runes.Speed)
            {
                return Runers.Utilities.DataLoader.rune_speed;
            }
            if (rune == Runers.Utilities.Enums.Runes.Mind)
            {
                return Runers.Utilities.DataLoader.rune_mind;
            }
            if (rune == Runers.Utilities.Enums.Runes.Master)
            {
                return Runers.Utilities.DataLoader.spell_icon_master;
            }
            return null;
        }

        /// <summary>
        /// Maps each of the ten rune types to its "up" buff icon; any other value returns null.
        /// </summary>
        public static Microsoft.Xna.Framework.Graphics.Texture2D GetRuneBuffIcon(Runers.Utilities.Enums.Runes rune)
        {
            if (rune == Runers.Utilities.Enums.Runes.Water)
            {
                return Runers.Utilities.DataLoader.buff_icon_water_up;
            }
            if (rune == Runers.Utilities.Enums.Runes.Earth)
            {
                return Runers.Utilities.DataLoader.buff_icon_earth_up;
            }
            if (rune == Runers.Utilities.Enums.Runes.Air)
            {
                return Runers.Utilities.DataLoader.buff_icon_air_up;
            }
            if (rune == Runers.Utilities.Enums.Runes.Fire)
            {
                return Runers.Utilities.DataLoader.buff_icon_fire_up;
            }
            if (rune == Runers.Utilities.Enums.Runes.Dark)
            {
                return Runers.Utilities.DataLoader.buff_icon_dark_up;
            }
            if (rune == Runers.Utilities.Enums.Runes.Light)
            {
                return Runers.Utilities.DataLoader.buff_icon_light_up;
            }
            if (rune == Runers.Utilities.Enums.Runes.Shock)
            {
                return Runers.Utilities.DataLoader.buff_icon_shock_up;
            }
            if (rune == Runers.Utilities.Enums.Runes.Entropy)
            {
                return Runers.Utilities.DataLoader.buff_icon_entropy_up;
            }
            if (rune == Runers.Utilities.Enums.Runes.Speed)
            {
                return Runers.Utilities.DataLoader.buff_icon_speed_up;
            }
            if (rune == Runers.Utilities.Enums.Runes.Mind)
            {
                return Runers.Utilities.DataLoader.buff_icon_mind_up;
            }
            return null;
        }
        #endregion
    }
}
