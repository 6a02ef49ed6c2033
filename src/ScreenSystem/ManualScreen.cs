/*
 * Shows a paged manual as a menu screen with five pages: table of contents, runes, terms, buffs
 * and event rooms. Each page has its own image handler, string handler, text-block list and demo
 * list, all built once in LoadContent. LoadManualPage points the shared current_* fields and
 * special_draw at the selected page's set, and Update and Draw work only through those references.
 * The scroll wheel, the A and D keys and clicks on the numbered boxes along the bottom change the
 * inherited _selectedEntry index, and the page references are then reloaded. LoadContent must run
 * before Update or Draw, since the current_* fields stay null until its last step.
 */
#region File Description
#endregion
#region using statements
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using FarseerPhysics.SamplesFramework;
using Microsoft.Xna.Framework.Input.Touch;
using Runers.Utilities;
using ProjectMercury.Emitters;
using ProjectMercury;
using UberLibrary;
#endregion
namespace Runers.ScreenSystem
{
    /// <summary>
    /// The page index lives in the base class's _selectedEntry and the heading in its _menuTitle;
    /// this class only reads and sets them.
    /// </summary>
    public class ManualScreen : MenuScreen
    {
        /// <summary>
        /// Last wheel value seen; HandleInput compares the live wheel value against it to detect
        /// scrolling.
        /// </summary>
        int scrollWheelValue;
        /// <summary>
        /// Guards the one-time capture of the starting wheel position, so a stored baseline of 0 is
        /// not captured again on later frames.
        /// </summary>
        bool scrollWheelSet = false;

        /// <summary>
        /// Signature of the optional per-page overlay, which Draw runs between the content batch
        /// and the navigation batch; each overlay opens and closes its own SpriteBatch.
        /// </summary>
        public delegate void SpecialDrawFunc();
        /// <summary>
        /// Page order. Each value is the index into page_rects and the _selectedEntry value that
        /// LoadManualPage matches, and its name is the hover label in Draw. count must stay last
        /// because num_pages is taken from it. A new page needs a value before count, a loader and
        /// a branch in LoadManualPage.
        /// </summary>
        enum ManualPage
        {
            TableOfContents = 0,
            Runes,
            Terms,
            Buffs,
            EventRooms,
            count
        }

        /// <summary>
        /// Five with the current enum; it sizes the button strip and bounds the wraparound in
        /// AddSelectedIndex and SubtractSelectedIndex.
        /// </summary>
        int num_pages = (int)ManualPage.count;
        #region TOC
        /// <summary>
        /// Per-page content sets. Each page keeps its own handlers and lists, built once in its
        /// Load method and not rebuilt when the page changes.
        /// </summary>
        uber_ImageHandler toc_ih;
        uber_StringHandler toc_sh;
        List<TextBlock> toc_textblocks;
        List<SpellDemoScreen> toc_demos;
        #endregion
        #region Terms
        uber_ImageHandler terms_ih;
        uber_StringHandler terms_sh;
        List<TextBlock> terms_textblocks;
        List<SpellDemoScreen> terms_demos;
        #endregion
        #region Runes
        uber_ImageHandler runes_ih;
        uber_StringHandler runes_sh;
        List<TextBlock> runes_textblocks;
        List<SpellDemoScreen> runes_demos;
        #endregion
        #region Buffs
        uber_ImageHandler buffs_ih;
        uber_StringHandler buffs_sh;
        List<TextBlock> buffs_textblocks;
        List<SpellDemoScreen> buffs_demos;
        #endregion
        #region EventRooms
        uber_ImageHandler eventrooms_ih;
        uber_StringHandler eventrooms_sh;
        List<TextBlock> eventrooms_textblocks;
        List<SpellDemoScreen> eventrooms_demos;
        #endregion

        /// <summary>
        /// References to the selected page's set, assigned only in LoadManualPage and null until
        /// LoadContent finishes.
        /// </summary>
        uber_ImageHandler current_ih;
        uber_StringHandler current_sh;
        List<TextBlock> current_textblocks;
        List<SpellDemoScreen> current_demos;
        #region Special Darw Function
        /// <summary>
        /// Overlay for the selected page, or null when the page has none (table of contents, event
        /// rooms).
        /// </summary>
        SpecialDrawFunc special_draw;
        #endregion
        /// <summary>
        /// Rectangles of the numbered page buttons, one per page in enum order, used both for
        /// drawing and for click hit tests.
        /// </summary>
        List<Rectangle> page_rects;

        /// <summary>
        /// Creates only the empty button list; the rectangles and page content need the
        /// ScreenManager fonts and Resolution, so LoadContent builds them.
        /// </summary>
        public ManualScreen()
            :base("", true)
        {
            page_rects = new List<Rectangle>();
        }

        public override void LoadContent()
        {
            base.LoadContent();
            int dist = 2;
            int size = 32;
            // Strip width for num_pages buttons of 32 px with 2 px gaps: (32 + 2) * 5 - 2 = 168.
            int width = ((size + dist) * num_pages) - dist;

            for(int i = 0; i < num_pages; i++)
            {
                // x is the right edge of button i, and subtracting size below gives its left edge,
                // VWidth/2 - 82 + 34 * i. So button 0 starts at VWidth/2 - 82 and button 4 ends at
                // VWidth/2 + 86, all at y = 680 in virtual coordinates.
                int x = (Resolution.VWidth / 2) - (width / 2) + size + dist + (i * (size + dist));
                page_rects.Add(new Rectangle(x - size, 680, size, size));  //Bottom Side
            }
            // Every page set is built before LoadManualPage, so whichever page _selectedEntry
            // names already has its handlers and lists.
            LoadTOC();
            LoadRunes();
            LoadTerms();
            LoadBuffs();
            LoadEventRooms();
            LoadManualPage();
        }
        /// <summary>
        /// Text only, no images or demos. Entry numbers match the 1-based labels on the page
        /// buttons, and entries 2 to 5 sit 30 px apart below a 60 px gap after entry 1.
        /// </summary>
        void LoadTOC()
        {
            toc_demos = new List<SpellDemoScreen>();

            toc_ih = new uber_ImageHandler();
            toc_sh = new uber_StringHandler(ScreenManager.Fonts.DefaultFont);
            toc_textblocks = new List<TextBlock>();
            toc_textblocks.Add(new TextBlock(100, 120, 800, ScreenManager.Fonts.MenuSpriteFont, "1. Table of contents"));
            toc_textblocks.Add(new TextBlock(100, 180, 800, ScreenManager.Fonts.MenuSpriteFont, "2. Runes"));
            toc_textblocks.Add(new TextBlock(100, 210, 800, ScreenManager.Fonts.MenuSpriteFont, "3. Terms"));
            toc_textblocks.Add(new TextBlock(100, 240, 800, ScreenManager.Fonts.MenuSpriteFont, "4. Buffs"));
            toc_textblocks.Add(new TextBlock(100, 270, 800, ScreenManager.Fonts.MenuSpriteFont, "5. Event Rooms"));
            
        }
        /// <summary>
        /// Two columns of five rune icons, spaced 75 px apart from y = 250: primary runes at x =
        /// 100 and secondary runes at VWidth/2 + 100.
        /// </summary>
        void LoadRunes()
        {
            runes_demos = new List<SpellDemoScreen>();

            runes_ih = new uber_ImageHandler();
            runes_sh = new uber_StringHandler(ScreenManager.Fonts.DefaultFont);
            runes_textblocks = new List<TextBlock>();
            runes_ih.add(new uber_Image(DataLoader.rune_fire, 100, 250));
            runes_ih.add(new uber_Image(DataLoader.rune_water, 100, 325));
            runes_ih.add(new uber_Image(DataLoader.rune_earth, 100, 400));
            runes_ih.add(new uber_Image(DataLoader.rune_air, 100, 475));
            runes_ih.add(new uber_Image(DataLoader.rune_shock, 100, 550));

            runes_ih.add(new uber_Image(DataLoader.rune_speed, Resolution.VWidth / 2 + 100, 250));
            runes_ih.add(new uber_Image(DataLoader.rune_mind, Resolution.VWidth / 2 + 100, 325));
            runes_ih.add(new uber_Image(DataLoader.rune_dark, Resolution.VWidth / 2 + 100, 400));
            runes_ih.add(new uber_Image(DataLoader.rune_light, Resolution.VWidth / 2 + 100, 475));
            runes_ih.add(new uber_Image(DataLoader.rune_entropy, Resolution.VWidth / 2 + 100, 550));

            // Description blocks are added in the same order as the icons, each 30 px above its
            // icon's y (220 for the icon at 250) and 427 px wide. Left blocks start at x = 145 and
            // right ones at x = 785. Key phrases go through uber_Misc.ColorText with Color.Yellow.
            runes_textblocks.Add(new TextBlock(145, 220, 427, ScreenManager.Fonts.DetailsFont, "Fire is known for dealing high " 
                + uber_Misc.ColorText(Color.Yellow, "damage") + ". Typically, fire spells do not have special traits, other than "
                + "dealing above average damage. Fire spells are more likely to do damage over time than other runes."));

            runes_textblocks.Add(new TextBlock(145, 295, 427, ScreenManager.Fonts.DetailsFont, "Water is known for dealing damage in an "
                + uber_Misc.ColorText(Color.Yellow, "area of effect") + " and " + uber_Misc.ColorText(Color.Yellow, "slowing movement") 
                + ". Many water spells have a slowing component, while "
                + "others do damage in a radius. Some water spells can do both."));

            runes_textblocks.Add(new TextBlock(145, 370, 427, ScreenManager.Fonts.DetailsFont, "Earth is known for " 
                + uber_Misc.ColorText(Color.Yellow, "protection") + " and " 
                + uber_Misc.ColorText(Color.Yellow, "large") 
                + " bullets. There are a number of buffs with earth that increase defense, and many that can stun or have above "
                + "average bullet sizes."));

            runes_textblocks.Add(new TextBlock(145, 445, 427, ScreenManager.Fonts.DetailsFont, "Air is known for having high " 
                + uber_Misc.ColorText(Color.Yellow, "knockback") 
                + ". The specialty of Air spells are the ability to knock enemies around, and controlling the battlefield. "
                + "Air does little damage, but offers good defensive options."));

            runes_textblocks.Add(new TextBlock(145, 520, 427, ScreenManager.Fonts.DetailsFont, "Shock is known for travelling instantly "
                + "as a " + uber_Misc.ColorText(Color.Yellow, "beam") + ". Beams travel instantly in most cases, and makes targeting "
                + "with them very accurate and precise. Shock spells tend to have lower cooldown and lower accuracy."));

            runes_textblocks.Add(new TextBlock(785, 220, 427, ScreenManager.Fonts.DetailsFont, "Speed is known for travelling "
                + uber_Misc.ColorText(Color.Yellow, "fast") + ". Bullets usually travel faster than normal, or provides buffs to "
                + "increase the speeds of the caster, or lower the speeds of the target. This may include movement like water, "
                + "or cast speeds."));

            runes_textblocks.Add(new TextBlock(785, 295, 427, ScreenManager.Fonts.DetailsFont, "Mind is known for " 
                + uber_Misc.ColorText(Color.Yellow, "unusual properties") + ". Some of these effects may include homing, "
                + "automatic targeting, periodic effects, or " + uber_Misc.ColorText(Color.Yellow, "piercing bullets") 
                + ". Mind spells do not always have a set theme."));

            runes_textblocks.Add(new TextBlock(785, 370, 427, ScreenManager.Fonts.DetailsFont, "Dark is known for " 
                + uber_Misc.ColorText(Color.Yellow, "debuffs") + " and " + uber_Misc.ColorText(Color.Yellow, "curses") 
                + ". Dark can harm enemies in various ways, by increasing their cooldowns, lowering their defense, lowering "
                + "their damage, or more."));

            runes_textblocks.Add(new TextBlock(785, 445, 427, ScreenManager.Fonts.DetailsFont, "Light is known for lowering " 
                + uber_Misc.ColorText(Color.Yellow, "cooldowns") + " of the caster. Light offers a number of buffs that "
                + "increase cast speed, or various other buffs. Light spells fire relatively fast and are helpful when used "
                + "in conjunction with other spells."));

            runes_textblocks.Add(new TextBlock(785, 520, 427, ScreenManager.Fonts.DetailsFont, "Entropy is known for being " 
                + uber_Misc.ColorText(Color.Yellow, "random") + ". All Entropy spells have some random component to them, be it targeting, "
                + "damage, or strength of the effect. Entropy spells may be unreliable but can prove very useful when they "
                + "work out in your favor."));


            // Column headings and their intros; DrawSpecialRunes draws a bracket below each
            // heading, with its stem at x = 320 and x = 960.
            runes_textblocks.Add(new TextBlock(210, 60, 800, ScreenManager.Fonts.DefaultFont, "Primary Runes"));
            runes_textblocks.Add(new TextBlock(100, 100, 400, ScreenManager.Fonts.DetailsFont, "Primary Runes generally have more "
                + "immediate effects. Damage spells are more likely to be comprised of primary runes, with less "
                + "spells being buffs."));

            runes_textblocks.Add(new TextBlock(840, 60, 800, ScreenManager.Fonts.DefaultFont, "Secondary Runes"));
            runes_textblocks.Add(new TextBlock(740, 100, 400, ScreenManager.Fonts.DetailsFont, "Secondary Runes generally have "
                + "less direct effects, such as buffing or debuffing entities, or causing various effects in the room."));
        }
        /// <summary>
        /// Builds a two-column glossary: each term at x = 115 and its definition at x = 265 on the
        /// same y, with rows 20 or 40 px apart. DrawSpecialTerms underlines the Player Stats
        /// heading at y = 150.
        /// </summary>
        void LoadTerms()
        {
            terms_demos = new List<SpellDemoScreen>();

            terms_ih = new uber_ImageHandler();
            terms_sh = new uber_StringHandler(ScreenManager.Fonts.DefaultFont);
            terms_textblocks = new List<TextBlock>();

            terms_textblocks.Add(new TextBlock(115, 110, 340, ScreenManager.Fonts.DefaultFont, "Player Stats"));

            terms_textblocks.Add(new TextBlock(115, 160, 340, ScreenManager.Fonts.DetailsFont, uber_Misc.ColorText(Color.Yellow, "Damage Output")));
            terms_textblocks.Add(new TextBlock(265, 160, 340, ScreenManager.Fonts.DetailsFont, "The amount of damage dealt from any source"));
            terms_textblocks.Add(new TextBlock(115, 180, 340, ScreenManager.Fonts.DetailsFont, uber_Misc.ColorText(Color.Yellow, "Damage Input")));
            terms_textblocks.Add(new TextBlock(265, 180, 340, ScreenManager.Fonts.DetailsFont, "The amount of damage received from any source"));

            terms_textblocks.Add(new TextBlock(115, 220, 340, ScreenManager.Fonts.DetailsFont, uber_Misc.ColorText(Color.Yellow, "Cooldown")));
            terms_textblocks.Add(new TextBlock(265, 220, 340, ScreenManager.Fonts.DetailsFont, "Time between a single spell's casts"));
            terms_textblocks.Add(new TextBlock(115, 240, 340, ScreenManager.Fonts.DetailsFont, uber_Misc.ColorText(Color.Yellow, "Global Cooldown")));
            terms_textblocks.Add(new TextBlock(265, 240, 340, ScreenManager.Fonts.DetailsFont, "Time between a spell cast and a different spell cast"));

            terms_textblocks.Add(new TextBlock(115, 280, 340, ScreenManager.Fonts.DetailsFont, uber_Misc.ColorText(Color.Yellow, "Density")));
            terms_textblocks.Add(new TextBlock(265, 280, 340, ScreenManager.Fonts.DetailsFont, "How heavy something is. Increased density reduces knockback received"));
            terms_textblocks.Add(new TextBlock(115, 320, 340, ScreenManager.Fonts.DetailsFont, uber_Misc.ColorText(Color.Yellow, "Bullet Density")));
            terms_textblocks.Add(new TextBlock(265, 320, 340, ScreenManager.Fonts.DetailsFont, "How heavy a bullet is. Increased density increases knockback applied to targets"));

            terms_textblocks.Add(new TextBlock(115, 360, 340, ScreenManager.Fonts.DetailsFont, uber_Misc.ColorText(Color.Yellow, "Bullet Speed")));
            terms_textblocks.Add(new TextBlock(265, 360, 340, ScreenManager.Fonts.DetailsFont, "The speed at which a bullet travels. Faster bullets do not travel farther"));
            terms_textblocks.Add(new TextBlock(115, 400, 340, ScreenManager.Fonts.DetailsFont, uber_Misc.ColorText(Color.Yellow, "Bullet Duration")));
            terms_textblocks.Add(new TextBlock(265, 400, 340, ScreenManager.Fonts.DetailsFont, "The length of time the bullet lasts. This causes bullets to travel farther"));
            terms_textblocks.Add(new TextBlock(115, 440, 340, ScreenManager.Fonts.DetailsFont, uber_Misc.ColorText(Color.Yellow, "Knockback")));
            terms_textblocks.Add(new TextBlock(265, 440, 340, ScreenManager.Fonts.DetailsFont, "The amount of force something has. SImilar to bullet density, but may apply to non-bullets"));

            terms_textblocks.Add(new TextBlock(115, 480, 340, ScreenManager.Fonts.DetailsFont, uber_Misc.ColorText(Color.Yellow, "DoT Damage Output")));
            terms_textblocks.Add(new TextBlock(265, 480, 340, ScreenManager.Fonts.DetailsFont, "The amount of damage dealt from damage over time sources"));
            terms_textblocks.Add(new TextBlock(115, 520, 340, ScreenManager.Fonts.DetailsFont, uber_Misc.ColorText(Color.Yellow, "DoT Damage Input")));
            terms_textblocks.Add(new TextBlock(265, 520, 340, ScreenManager.Fonts.DetailsFont, "The amount of damage received from any damage over time sources"));
        }
        /// <summary>
        /// Two DetailsFont paragraphs with a gold Damage over Time heading in MenuSpriteFont
        /// between them, at y = 120, 500 and 560; no images or demos.
        /// </summary>
        void LoadBuffs()
        {
            buffs_demos = new List<SpellDemoScreen>();

            buffs_ih = new uber_ImageHandler();
            buffs_sh = new uber_StringHandler(ScreenManager.Fonts.DefaultFont);
            buffs_textblocks = new List<TextBlock>();

            buffs_textblocks.Add(new TextBlock(300, 120, 700, ScreenManager.Fonts.DetailsFont, "Buffs are effects on a unit that "
                + "modifies its stats. Buffs can affect a large variety of stats, can last for any length of time, and "
                + "can even have extra effects. Buffs can effect a unit negatively as well, these "
                + "are called " + uber_Misc.ColorText(Color.Yellow, "debuffs") + ". Debuffs are best placed on "
                + "enemies, to lower their effectiveness."));

            buffs_textblocks.Add(new TextBlock(500, 500, 700, ScreenManager.Fonts.MenuSpriteFont, uber_Misc.ColorText(Color.Gold
                , "Damage over Time")));
            buffs_textblocks.Add(new TextBlock(300, 560, 700, ScreenManager.Fonts.DetailsFont, "Damage over time effects (abbreviated as "
                + uber_Misc.ColorText(Color.Yellow, "DoT") + " are effects that caused the afflicted unit to take damage. Typical DoT effects "
                + "are burning, which may come from various fire-based spells. Damage over time from buffs and debuffs is applied every 0.25 seconds. The total "
                + "damage dealt is determined when the buff is initially applied."));
        }
        /// <summary>
        /// Creates only empty containers, so this page shows just its title and the navigation
        /// strip.
        /// </summary>
        void LoadEventRooms()
        {
            eventrooms_demos = new List<SpellDemoScreen>();

            eventrooms_ih = new uber_ImageHandler();
            eventrooms_sh = new uber_StringHandler(ScreenManager.Fonts.DefaultFont);
            eventrooms_textblocks = new List<TextBlock>();
        }
        public override void HandleInput(InputHelper input, GameTime gameTime)
        {
            // Set by any input that changed the page this frame, so the sound and reload below
            // happen at most once.
            bool perform_action = false;
            #region Scroll Wheel
            // Takes the first wheel reading as the baseline, so a wheel position left over from
            // before the screen opened does not count as a scroll.
            if (scrollWheelValue == 0 && scrollWheelSet == false)
            {
                scrollWheelValue = input.MouseState.ScrollWheelValue;
                scrollWheelSet = true;
            }
            // The body sets the stored value equal to the live one, so the loop runs at most once
            // per frame: one page step however far the wheel moved. A smaller value (wheel turned
            // down) goes back a page and a larger one goes forward.
            while (scrollWheelValue != input.MouseState.ScrollWheelValue)
            {
                if (scrollWheelValue > input.MouseState.ScrollWheelValue)
                {
                    scrollWheelValue = input.MouseState.ScrollWheelValue;
                    SubtractSelectedIndex();
                }
                else if (scrollWheelValue < input.MouseState.ScrollWheelValue)
                {
                    scrollWheelValue = input.MouseState.ScrollWheelValue;
                    AddSelectedIndex();
                }
                perform_action = true;
            }
            #endregion
            #region Buttons
            // A and D step back and forward with wraparound. Pressing both in one frame returns to
            // the same page but still plays the sound and reloads it.
            if (input.IsNewKeyPress(Keys.A))
            {
                SubtractSelectedIndex();
                perform_action = true;
            }
            if (input.IsNewKeyPress(Keys.D))
            {
                AddSelectedIndex();
                perform_action = true;
            }
            #endregion
            #region Mouse Input
            // A click on any button except the current one jumps to that page. The current button
            // is skipped, so clicking it triggers no sound or reload.
            if (input.IsNewMouseButtonPress(MouseButtons.LeftButton))
            {
                for (int i = 0; i < page_rects.Count; i++)
                {
                    
                    if (i != _selectedEntry)
                    {
                        if (page_rects[i].Contains(new Point(input.MouseState.X, input.MouseState.Y)))
                        {
                            perform_action = true;
                            _selectedEntry = i;
                        }
                    }
                }
            }
            #endregion
            // LoadManualPage must follow every index change, or Draw and Update keep using the
            // previous page's content.
            if (perform_action)
            {
                PlaySEMSoundEffect(Vector2.Zero, s_move, .2f, 0);
                LoadManualPage();
            }
            // Checked after the page handling, so a frame with both a page change and Escape still
            // plays the sound before exiting.
            if (input.IsNewKeyPress(Keys.Escape)) //Esc->close this screen
            {
                ExitScreen();
            }
        }
        /// <summary>
        /// Wraps past the last page to the first: with five pages, 4 becomes 0.
        /// </summary>
        void AddSelectedIndex()
        {
            _selectedEntry++;
            if (_selectedEntry == num_pages)
                _selectedEntry = 0;
        }
        /// <summary>
        /// Wraps below the first page to the last: 0 becomes 4.
        /// </summary>
        void SubtractSelectedIndex()
        {
            _selectedEntry--;
            if (_selectedEntry < 0)
                _selectedEntry = num_pages - 1;
        }
        /// <summary>
        /// Swaps references only and rebuilds nothing, so a page's handlers keep whatever state
        /// they had when last shown. Each branch matches one enum value, so branch order does not
        /// change the result.
        /// </summary>
        void LoadManualPage()
        {
            // The runes branch also sets special_draw, so the bracket overlay appears only with
            // this content.
            if (_selectedEntry == (int)ManualPage.Runes)
            {
                current_textblocks = runes_textblocks;
                current_sh = runes_sh;
                current_ih = runes_ih;
                current_demos = runes_demos;
                special_draw = DrawSpecialRunes;
                _menuTitle = "Runes";
            }
            else if (_selectedEntry == (int)ManualPage.TableOfContents)
            {
                current_textblocks = toc_textblocks;
                current_sh = toc_sh;
                current_ih = toc_ih;
                current_demos = toc_demos;
                special_draw = null;
                _menuTitle = "Table of Contents";
            }
            else if (_selectedEntry == (int)ManualPage.Terms)
            {
                current_textblocks = terms_textblocks;
                current_sh = terms_sh;
                current_ih = terms_ih;
                current_demos = terms_demos;
                special_draw = DrawSpecialTerms;
                _menuTitle = "Terms";
            }
            else if (_selectedEntry == (int)ManualPage.EventRooms)
            {
                current_textblocks = eventrooms_textblocks;
                current_sh = eventrooms_sh;
                current_ih = eventrooms_ih;
                current_demos = eventrooms_demos;
                special_draw = null;
                _menuTitle = "Event Rooms";
            }
            else if (_selectedEntry == (int)ManualPage.Buffs)
            {
                current_textblocks = buffs_textblocks;
                current_sh = buffs_sh;
                current_ih = buffs_ih;
                current_demos = buffs_demos;
                special_draw = DrawSpecialBuffs;
                _menuTitle = "Buffs";
            }
            else
            {
                current_textblocks = runes_textblocks;
                current_sh = runes_sh;
                current_ih = runes_ih;
                current_demos = runes_demos;
                special_draw = DrawSpecialRunes;
                _menuTitle = "Not Runes";
            }
        }
        public override void Draw(GameTime gameTime)
        {
            // First pass draws the page's demos, images and text blocks under the resolution
            // transform.
            ScreenManager.SpriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, SamplerState.LinearClamp,
                 DepthStencilState.Default, RasterizerState.CullNone, null, Resolution.getTransformationMatrix());

            foreach (SpellDemoScreen sds in current_demos)
            {
                sds.Draw(gameTime);
            }

            current_ih.Draw(ScreenManager.SpriteBatch);
            foreach (TextBlock tb in current_textblocks)
            {
                tb.Draw(ScreenManager);
            }
            // The batch is closed here because each overlay calls Begin itself, and XNA throws
            // when Begin is called on a batch that is already open. The string handler is then
            // drawn with Matrix.Identity rather than the resolution transform.
            ScreenManager.SpriteBatch.End();

            current_sh.Draw(ScreenManager.SpriteBatch, Matrix.Identity);

            if (special_draw != null)
                special_draw();
                
            // Second pass reopens the batch with the same settings for the navigation strip.
            ScreenManager.SpriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, SamplerState.LinearClamp,
                DepthStencilState.Default, RasterizerState.CullNone, null, Resolution.getTransformationMatrix());
            #region Draw Sections
            // Numbered buttons: the selected page's box and number are drawn in OrangeRed and the
            // rest in Gold; labels are index + 1.
            for (int i = 0; i < page_rects.Count; i++)
            {
                Globals.DrawRectangle(page_rects[i], 2, DataLoader.UI_white_pixel, null, ScreenManager.SpriteBatch, i == _selectedEntry ? Color.OrangeRed : Color.Gold);
                uber_Misc.DrawText(ScreenManager.SpriteBatch, ScreenManager.Fonts.GenericFont, (i + 1).ToString(), new Vector2(page_rects[i].Center.X, page_rects[i].Center.Y), Runers.Utilities.Enums.HAlign.Center, Runers.Utilities.Enums.VAlign.Middle, i == _selectedEntry ? Color.OrangeRed : Color.Gold, 1, 0, false);
            }
            // Hover label: the enum name of the button under the mouse (EventRooms for button 5)
            // on a yellow box whose bottom edge lies on the button's top. The box top is Y -
            // textHeight - 4 and its height textHeight + 4; its left edge is at the mouse X, with
            // the text 2 px in from it.
            for (int i = 0; i < page_rects.Count; i++)
            {
                Point mouse_point = InputHelper.GetMousePoint();
                if (page_rects[i].Contains(mouse_point))
                {
                    
                    Vector2 text_dim = ScreenManager.Fonts.GenericFont.MeasureString(((ManualPage)i).ToString());
                    Globals.DrawRectangle(mouse_point.X, uber_Misc.Round(page_rects[i].Y - text_dim.Y - 4), uber_Misc.Round(text_dim.X + 4),uber_Misc.Round(text_dim.Y + 4), 0, null, DataLoader.UI_white_pixel, ScreenManager.SpriteBatch,Color.Yellow);
                    uber_Misc.DrawTextFast(ScreenManager.SpriteBatch, ScreenManager.Fonts.GenericFont, ((ManualPage)i).ToString(), new Vector2(mouse_point.X + 2, page_rects[i].Y - 2 - text_dim.Y), Runers.Utilities.Enums.HAlign.Left, Color.Black, 1f,false);
                }
            }
            // Larger page number above the strip, drawn at scale 2 and left-aligned from the
            // horizontal centre of the virtual screen.
            uber_Misc.DrawTextFast(ScreenManager.SpriteBatch, ScreenManager.Fonts.DetailsFont, (_selectedEntry + 1).ToString(), new Vector2(Resolution.VWidth / 2, 630), Runers.Utilities.Enums.HAlign.Left, Color.White, 2, false);
            #endregion
            ScreenManager.SpriteBatch.End();

            // Base menu drawing runs last, after the manual content and the strip.
            base.Draw(gameTime);
        }
        /// <summary>
        /// Runs only while the runes page is selected, in its own batch under the resolution
        /// transform.
        /// </summary>
        void DrawSpecialRunes()
        {
            ScreenManager.SpriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, SamplerState.LinearClamp,
                     DepthStencilState.Default, RasterizerState.CullNone, null, Resolution.getTransformationMatrix());
            
            // Bracket under the Primary Runes heading: a bar at y = 180 from x = 60 to 580, 20 px
            // drops at both ends, and a stem up to y = 160 at the midpoint (60 + 580) / 2 = 320.
            uber_Misc.DrawLineWidth(ScreenManager.SpriteBatch, new Vector2(60, 180), new Vector2(60, 200), Color.White, 4);
            uber_Misc.DrawLineWidth(ScreenManager.SpriteBatch, new Vector2(580, 180), new Vector2(580, 200), Color.White, 4);
            uber_Misc.DrawLineWidth(ScreenManager.SpriteBatch, new Vector2(60, 180), new Vector2(580, 180), Color.White, 4);
            uber_Misc.DrawLineWidth(ScreenManager.SpriteBatch, new Vector2(320, 160), new Vector2(320, 180), Color.White, 4);

            // The same bracket for Secondary Runes, from x = 700 to 1220 with its stem at (700 +
            // 1220) / 2 = 960.
            uber_Misc.DrawLineWidth(ScreenManager.SpriteBatch, new Vector2(700, 180), new Vector2(700, 200), Color.White, 4);
            uber_Misc.DrawLineWidth(ScreenManager.SpriteBatch, new Vector2(1220, 180), new Vector2(1220, 200), Color.White, 4);
            uber_Misc.DrawLineWidth(ScreenManager.SpriteBatch, new Vector2(700, 180), new Vector2(1220, 180), Color.White, 4);
            uber_Misc.DrawLineWidth(ScreenManager.SpriteBatch, new Vector2(960, 160), new Vector2(960, 180), Color.White, 4);
            ScreenManager.SpriteBatch.End();
        }
        /// <summary>
        /// Runs only on the terms page and draws a 160 px line below the Player Stats heading at
        /// (115, 110).
        /// </summary>
        void DrawSpecialTerms()
        {
            ScreenManager.SpriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, SamplerState.LinearClamp,
                     DepthStencilState.Default, RasterizerState.CullNone, null, Resolution.getTransformationMatrix());

            uber_Misc.DrawLineWidth(ScreenManager.SpriteBatch, new Vector2(115, 150), new Vector2(275, 150), Color.White, 2);
            ScreenManager.SpriteBatch.End();
        }
        /// <summary>
        /// Runs only on the buffs page and draws one 2 px white line at y = 50 from x = 500 to 760.
        /// </summary>
        void DrawSpecialBuffs()
        {
            ScreenManager.SpriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, SamplerState.LinearClamp,
                     DepthStencilState.Default, RasterizerState.CullNone, null, Resolution.getTransformationMatrix());

            uber_Misc.DrawLineWidth(ScreenManager.SpriteBatch, new Vector2(500, 50), new Vector2(760, 50), Color.White, 2);
            ScreenManager.SpriteBatch.End();
        }
        /// <summary>
        /// Runs the base update first, then only the selected page's demos and handlers. Hidden
        /// pages are not updated and pick up from their last state when shown again.
        /// </summary>
        public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
        {
            base.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);

            foreach (SpellDemoScreen sds in current_demos)
            {
                sds.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);
            }
            current_ih.Update(gameTime);
            current_sh.Update(gameTime);
        }
        /// <summary>
        /// Empty overrides: nothing runs when the screen is entered or left, and the base versions
        /// are not called.
        /// </summary>
        public override void LeaveScreen()
        {
        }
        public override void EnterScreen()
        {
        }
        /// <summary>
        /// Cancel from the base menu closes the screen, the same action Escape takes in
        /// HandleInput.
        /// </summary>
        public override void MenuCancel()
        {
            ExitScreen();
        }
    }
}
