/*
 * Implements an on-screen menu for a game screen: uber_Menu holds the items and any scrollers, and
 * forwards Draw, Update and HandleInput to them each frame. An item hit-tests the mouse and
 * follows its navigation links on directional presses. In both cases it calls its host's
 * SelectItem, which unhighlights the other items, passes the choice to every scroller and plays
 * the move sound. Scrollers show a window of their items by moving the visible ones and switching
 * the active flag on the rest; the grid variant does this by rows. A highlight fades in and out
 * through each item's signed _fader. Menu defaults and scroller navigation fields must be set
 * before AddItem, because they are copied when an item is added. Removed items leave null slots
 * that the next Update compacts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Runers.ScreenSystem;

namespace UberLibrary
{
    /// <summary>
    /// Selection changes go through SelectItem, so after that call only the given item can remain
    /// highlighted; items reach it through their host field, which AddItem sets.
    /// </summary>
    public class uber_Menu
    {
        /// <summary>
        /// May hold null slots left by RemoveItem until the next Update compacts them; Draw,
        /// HandleInput and the selection getters skip them, but Count and GetLastItem still see
        /// them.
        /// </summary>
        public List<uber_MenuItem> items;
        /// <summary>
        /// Each scroller gets every SelectItem call plus Draw, Update and HandleInput, but it draws
        /// only its scroll controls; its items are drawn and receive input only if they are also
        /// added to items through AddItem.
        /// </summary>
        public List<uber_MenuScroller> scrollers;

        public GameScreen screen_source = null;

        /// <summary>
        /// The font, highlight texture and fade time are copied into items only by AddItem, so
        /// changing them later does not affect items already added.
        /// </summary>
        public SpriteFont default_font = null;
        private Texture2D default_texture_highlighted = null;
        public float default_fade_time = 0.0f;
        /// <summary>
        /// Sound ids and volumes are read each time a sound plays, so they apply to existing items
        /// too; the constructor replaces these initial values with the ones from screen_source.
        /// </summary>
        public int default_s_highlight = -1;
        public float default_s_highlight_volume = 0.5f;
        public int default_s_accept = -1;
        public float default_s_accept_volume = 0.5f;

        public int Count
        {
            get { return items.Count; }
        }

        /// <summary>
        /// screen_source must not be null, because its sound fields are read here.
        /// </summary>
        public uber_Menu(GameScreen screen_source, SpriteFont font,
            Texture2D texture_highlighted)
        {
            items = new List<uber_MenuItem>();
            scrollers = new List<uber_MenuScroller>();
            this.screen_source = screen_source;
            default_font = font;
            default_texture_highlighted = texture_highlighted;
            default_s_highlight = screen_source.s_menu_move;
            default_s_highlight_volume = screen_source.s_menu_move_volume;
            default_s_accept = screen_source.s_menu_accept;
            default_s_accept_volume = screen_source.s_menu_accept_volume;
        }

        /// <summary>
        /// Fills in only what the item lacks: an item that brings its own font or highlight texture
        /// keeps it, and the fade time is copied only when the menu default is nonzero and the
        /// item's is zero. Navigation links are not set here; WrapItemNavigation can build them
        /// afterwards.
        /// </summary>
        public void AddItem(uber_MenuItem item)
        {
            item.host = this;

            if (item.font == null)
                item.font = default_font;

            if (item.texture_highlighted == null && default_texture_highlighted
                != null)
                item.texture_highlighted = default_texture_highlighted;

            if (default_fade_time != 0.0f && item.fade_time == 0.0f)
                item.fade_time = default_fade_time;

            items.Add(item);
        }

        /// <summary>
        /// Moves the highlight to the previous slot, or to the last slot when the item is first,
        /// before emptying the item's own slot. If that neighbouring slot is already null,
        /// SelectItem ignores it and no other item gets the highlight.
        /// </summary>
        public void RemoveItem(uber_MenuItem item)
        {
            int i = items.FindIndex(delegate(uber_MenuItem find) { return find == item; });
            if (i >= 0)
            {
                if (item.is_highlighted)
                {
                    if (i > 0)
                    {
                        SelectItem(items[i - 1]);
                    }
                    else
                    {
                        SelectItem(items[items.Count - 1]);
                    }
                }
                // Nulling keeps the list length unchanged, so a foreach over items that is in
                // progress (for example in HandleInput when an activation handler removes items)
                // is not invalidated; Update removes the slot later.
                items[i] = null;
            }
        }

        /// <summary>
        /// A null item is ignored, with no sound and no changes. Otherwise every other non-null
        /// item is unhighlighted and each scroller scrolls to show the item.
        /// </summary>
        public void SelectItem(uber_MenuItem item)
        {
            if (item != null)
            {
                foreach (uber_MenuItem i in items)
                {
                    if (i != null)
                    {
                        if (i != item)
                        {
                            i.UnHighlightItem();
                        }
                        else if(i.highlightable)
                        {
                            // A target that is not highlightable stays unhighlighted while all the
                            // others were cleared, which leaves the menu with no highlight.
                            i.HighlightItem();
                        }
                    }
                }

                foreach (uber_MenuScroller s in scrollers)
                    s.SelectItem(item);

                // The move sound plays on every non-null call, even when the item was already
                // highlighted or cannot be highlighted, and also for selections made by scroller
                // scrolling.
                screen_source.PlaySEMSoundEffect(Vector2.Zero,
                    default_s_highlight, default_s_highlight_volume, 0);
            }
        }

        /// <summary>
        /// Scroller controls are drawn after the items, so they appear on top of any item they
        /// overlap.
        /// </summary>
        public void Draw()
        {
            foreach (uber_MenuItem item in items)
            {
                if (item != null)
                    item.Draw(screen_source.ScreenManager);
            }

            foreach (uber_MenuScroller scroller in scrollers)
            {
                if (scroller != null)
                    scroller.Draw(screen_source.ScreenManager);
            }
        }

        /// <summary>
        /// Also compacts the null slots that RemoveItem left behind.
        /// </summary>
        public void Update(GameTime gameTime)
        {
            for (int i = 0; i < items.Count; i++)
            {
                if (items[i] != null)
                    items[i].Update(gameTime, screen_source.ScreenManager);
                else
                {
                    // RemoveAt shifts later items down one slot, so i-- revisits the index: with
                    // [A, null, B], B moves to index 1 and is still updated in this pass.
                    items.RemoveAt(i);
                    i--;
                }
            }

            for (int i = 0; i < scrollers.Count; i++)
            {
                if (scrollers[i] != null)
                    scrollers[i].Update(gameTime, screen_source.ScreenManager);
            }
        }

        /// <summary>
        /// Items are polled in list order and polling stops at the first one that reports a
        /// selection or an activation. Scrollers are polled every frame whether or not an item
        /// consumed the input.
        /// </summary>
        public void HandleInput(FarseerPhysics.SamplesFramework.InputHelper input)
        {
            foreach (uber_MenuItem item in items)
            {
                if (item != null)
                {
                    // Without the break, a newly highlighted item later in the list would read the
                    // same press in this pass and move the selection again. A link to a null
                    // target also returns Selected, so such a press is consumed even though
                    // nothing changes.
                    if (item.HandleInput(input) != uber_MenuItem.HandleInputRetcode.None)
                        break; //A small sacrifice for lots of gain
                }
            }

            foreach (uber_MenuScroller scroller in scrollers)
            {
                if (scroller != null)
                    scroller.HandleInput(input);
            }
        }

        public uber_MenuItem GetSelectedItem()
        {
            for (int i = 0; i < items.Count; i++)
            {
                // Slots nulled by RemoveItem since the last Update are skipped.
                if (items[i] != null && items[i].is_highlighted)
                    return items[i];
            }
            return null;
        }

        /// <summary>
        /// The index counts null slots not yet compacted, so it matches positions in items only
        /// until the next Update.
        /// </summary>
        public int GetSelectedItemIndex()
        {
            for (int i = 0; i < items.Count; i++)
            {
                if (items[i] != null && items[i].is_highlighted)
                    return i;
            }
            return -1;
        }

        public void WrapItemNavigationLeftRight()
        {
            WrapItemNavigationLeftRight(items);
        }

        /// <summary>
        /// Links each item to its neighbours in a ring: for [A, B, C], A.right is B, C.right is A
        /// and A.left is C. The list must not contain nulls; an empty list does nothing and a
        /// single item links to itself.
        /// </summary>
        public static void WrapItemNavigationLeftRight(List<uber_MenuItem> list)
        {
            for (int i = 0; i < list.Count; i++)
            {
                if (i < list.Count - 1)
                    list[i].item_nav_right = list[i + 1];
                else
                    list[i].item_nav_right = list[0];

                if (i == 0)
                    list[i].item_nav_left = list[list.Count - 1];
                else
                    list[i].item_nav_left = list[i - 1];
            }
        }

        public void WrapItemNavigation()
        {
            WrapItemNavigation(items);
        }

        /// <summary>
        /// Same ring as the left/right version, but on the up/down links, so pressing down on the
        /// last item goes to the first.
        /// </summary>
        public static void WrapItemNavigation(List<uber_MenuItem> list)
        {
            for (int i = 0; i < list.Count; i++)
            {
                if (i < list.Count - 1)
                    list[i].item_nav_down = list[i + 1];
                else
                    list[i].item_nav_down = list[0];

                if (i == 0)
                    list[i].item_nav_up = list[list.Count - 1];
                else
                    list[i].item_nav_up = list[i - 1];
            }
        }

        public void ClearToggles()
        {
            ClearToggles(items);
        }

        /// <summary>
        /// Works on any list passed in, not only this menu's items; null entries are not allowed.
        /// </summary>
        public void ClearToggles(List<uber_MenuItem> list)
        {
            for (int i = 0; i < list.Count; i++)
                list[i].is_toggled = false;
        }

        /// <summary>
        /// Throws ArgumentOutOfRangeException on an empty menu, and returns null if the last slot
        /// was removed but not yet compacted.
        /// </summary>
        public uber_MenuItem GetLastItem()
        {
            return items[items.Count - 1];
        }

        public void SelectFirstItem()
        {
            SelectItem(items[0]);
        }
    }

    /// <summary>
    /// A rectangular menu entry that draws a fading highlight texture, a toggle texture, texts and
    /// textures. It routes selection back through host, so host must be set before the item handles
    /// input.
    /// </summary>
    public class uber_MenuItem
    {
        public uber_Menu host;

        /// <summary>
        /// Bit flags that can be combined; All is 15, the four named flags together.
        /// </summary>
        [Flags]
        public enum FadeFlags
        {
            None = 0,
            Toggle = 1,
            Highlight = 2,
            Text = 4,
            Textures = 8,
            All = (1 << 0) | (1 << 1) | (1 << 2) | (1 << 3),
        }
        public FadeFlags fade_flags = FadeFlags.Highlight;

        public bool highlightable = true;

        /// <summary>
        /// Top-left corner and size in pixels; only SetPosition changes the corner, and the size is
        /// fixed at construction.
        /// </summary>
        private int x;
        private int y;
        private int w;
        private int h;

        /// <summary>
        /// Drawn stretched over the bounding box, faded in and out by _fader.
        /// </summary>
        public Texture2D texture_highlighted;
        public Texture2D texture_toggled;//A toggled parameter reserved for a highlighted, toggled xbox controller menu item
        /// <summary>
        /// Each text is drawn with font, vertically centred on the item's centre plus its own
        /// offset.
        /// </summary>
        public List<uber_menuItemText> texts;
        public List<uber_menuItemTexture> textures;
        public float fade_time;

        /// <summary>
        /// A null link makes that press a no-op, though HandleInput still reports it as Selected.
        /// </summary>
        public uber_MenuItem item_nav_up;
        public uber_MenuItem item_nav_down;
        public uber_MenuItem item_nav_left;
        public uber_MenuItem item_nav_right;

        public SpriteFont font;

        private EventHandler maw = null; //"maw" = "method activated when"
        /// <summary>
        /// Add and remove read the current delegate, build the combined one and swap it in with
        /// Interlocked.CompareExchange, retrying if another thread changed maw in between, so
        /// concurrent subscriptions are not lost.
        /// </summary>
        public event EventHandler event_activated
        {
            add { EventHandler handler; EventHandler check; do { handler = maw; check = (EventHandler)System.Delegate.Combine(handler, value); } while (System.Threading.Interlocked.CompareExchange(ref maw, check, handler) != handler); }
            remove { EventHandler handler; EventHandler check; do { handler = maw; check = (EventHandler)System.Delegate.Remove(handler, value); } while (System.Threading.Interlocked.CompareExchange(ref maw, check, handler) != handler); }
        }
        private EventHandler may = null; //"may" = "method always"
        /// <summary>
        /// Raised with null event args on every HighlightItem call, including repeat calls on an
        /// item that is already highlighted.
        /// </summary>
        public event EventHandler event_highlighted
        {
            add { EventHandler handler; EventHandler check; do { handler = may; check = (EventHandler)System.Delegate.Combine(handler, value); } while (System.Threading.Interlocked.CompareExchange(ref may, check, handler) != handler); }
            remove { EventHandler handler; EventHandler check; do { handler = may; check = (EventHandler)System.Delegate.Remove(handler, value); } while (System.Threading.Interlocked.CompareExchange(ref may, check, handler) != handler); }
        }

        public object user_data; //For the end user only!

        /// <summary>
        /// Write-only. It rebuilds _draw_color from white and each text's _text_color from its base
        /// text_color through uber_Misc.ApplyAlpha, so repeated sets start from the base colours
        /// and do not compound.
        /// </summary>
        public float opacity
        {
            set
            {
                _draw_color = uber_Misc.ApplyAlpha(Color.White, value);
                foreach (uber_menuItemText text in texts)
                    text._text_color = uber_Misc.ApplyAlpha(text.text_color, value);
            }
        }

        public int identifier;

        /// <summary>
        /// Built fresh on each get, so changing the returned Rectangle does not move the item.
        /// </summary>
        public Rectangle bounding_box
        {
            get { return new Rectangle(x, y, w, h); }
        }

        public bool is_highlighted = false;
        public bool is_toggled = false;

        public float font_scale = 1.0f;

        /// <summary>
        /// Signed fade progress; the highlight is drawn at alpha 1 - |_fader|. A positive value
        /// falls toward 0 (fading in) and a value in (-1, 0) falls toward -1 (fading out). -1 means
        /// fully hidden and is the starting value.
        /// </summary>
        public float _fader = -1;

        /// <summary>
        /// When false, Draw, Update and HandleInput return at once and Contains reports false;
        /// scrollers switch this for items outside their window.
        /// </summary>
        public bool active = true;

        /// <summary>
        /// Tint for every texture the item draws; it stays white until opacity is set.
        /// </summary>
        private Color _draw_color = Color.White;

        /// <summary>
        /// eh becomes the only subscriber to event_activated at first, and later subscribers are
        /// added to it.
        /// </summary>
        public uber_MenuItem(int _x, int _y, int _w, int _h, EventHandler eh = null)
        {
            texts = new List<uber_menuItemText>();
            textures = new List<uber_menuItemTexture>();
            x = _x;
            y = _y;
            w = _w;
            h = _h;
            maw = eh; //This is the event handler directly on the menu
        }

        /// <summary>
        /// An extra image drawn centred on the item's centre plus offset, scaled around its own
        /// middle.
        /// </summary>
        public class uber_menuItemTexture
        {
            public Texture2D texture;
            public Vector2 offset = Vector2.Zero;
            public float scale = 1.0f;
            /// <summary>
            /// The part of the texture drawn (a frame of a sheet); null draws all of it.
            /// </summary>
            public Rectangle? source_rectangle;

            public uber_menuItemTexture(Texture2D _texture, Vector2 _offset, float _scale)
            {
                texture = _texture;
                offset = _offset;
                scale = _scale;
            }

            public uber_menuItemTexture(Texture2D _texture, Vector2 _offset, float _scale, Rectangle _source_rectangle)
                : this(_texture, _offset, _scale)
            {
                source_rectangle = _source_rectangle;
            }
        }

        /// <summary>
        /// A caption line; text_color is the base colour and _text_color is the one actually drawn.
        /// </summary>
        public class uber_menuItemText
        {
            public string text;
            public Vector2 offset = Vector2.Zero;
            public Color text_color = Color.Black;
            /// <summary>
            /// Starts equal to text_color; the opacity setter rewrites it.
            /// </summary>
            public Color _text_color = Color.Black;
            public float scale = 1.0f;
            public bool shadowed;
            public Runers.Utilities.Enums.HAlign halign = Runers.Utilities.Enums.HAlign.Center;

            public uber_menuItemText(string _text, Color __text_color, Vector2 _offset,
                Runers.Utilities.Enums.HAlign _halign, float _scale = 1f, bool _shadowed = false)
            {
                text = _text;
                text_color = __text_color;
                _text_color = __text_color;
                offset = _offset;
                scale = _scale;
                shadowed = _shadowed;
                halign = _halign;
            }
        }

        /// <summary>
        /// Draws in this order: highlight, toggle texture, texts, then textures, so later layers
        /// cover earlier ones.
        /// </summary>
        public void Draw(ScreenManager sm)
        {
            if (!active)
                return;

            // With a zero fade time, a highlighted item is drawn at full colour without looking at
            // _fader.
            if (fade_time == 0.0f && is_highlighted)
            {
                if (texture_highlighted != null)
                    sm.SpriteBatch.Draw(texture_highlighted, bounding_box, _draw_color);
            }
            else
            {
                // Scales the tint by 1 - |_fader|: a fader of 0.25 draws at 75% and a fader of -1
                // draws nothing, so a fade-out keeps showing after unhighlighting.
                if (texture_highlighted != null)
                    sm.SpriteBatch.Draw(texture_highlighted, bounding_box, _draw_color * (1.0f - Math.Abs(_fader)));
            }

            // Shown for as long as the item is toggled, whether or not it is highlighted.
            if(texture_toggled != null && is_toggled)
                sm.SpriteBatch.Draw(texture_toggled, bounding_box, _draw_color);

            foreach (uber_menuItemText text in texts)
            {
                uber_Misc.DrawTextFast(sm.SpriteBatch, font, text.text, GetCenterV() + text.offset, text.halign,
                    Runers.Utilities.Enums.VAlign.Middle, text._text_color, text.scale, text.shadowed);
            }

            foreach (uber_menuItemTexture texture in textures)
            {
                // The origin is the middle of the drawn region (the source rectangle, or the whole
                // texture), so scaling keeps the image centred on its position.
                Rectangle drawn = texture.source_rectangle ?? texture.texture.Bounds;
                sm.SpriteBatch.Draw(texture.texture, GetCenterV() + texture.offset, texture.source_rectangle, _draw_color,
                    0, new Vector2(drawn.Width / 2f, drawn.Height / 2f), texture.scale,
                    SpriteEffects.None, 0.0f);
            }
        }
        
        /// <summary>
        /// Moves _fader one step of 1 / fade_time / 60 per call: with fade_time 0.5 the step is
        /// 1/30, so a fade from 1 to 0 takes 30 calls.
        /// </summary>
        public void Update(GameTime gameTime, ScreenManager sm)
        {
            if (!active)
                return;

            // Snaps to zero when less than one step away, so the fade-in stops exactly at full
            // visibility instead of passing zero into the negative range, which would start a
            // fade-out.
            if (fade_time != 0.0f && Math.Abs(_fader) < (1.0f / fade_time / 60))
              _fader = 0;

            // -1 and 0 are resting values; only values above zero or strictly between -1 and 0
            // keep moving.
            if(_fader > 0 || (_fader < 0 && _fader > -1))
              _fader -= 1.0f / fade_time / 60.0f;
        }

        /// <summary>
        /// Tells the menu whether this item consumed the input, so it can stop polling later items.
        /// </summary>
        public enum HandleInputRetcode
        {
            None = 0,
            Selected,
            Activated,
        }

        /// <summary>
        /// Checks in priority order: mouse movement onto a non-highlighted item, then a left click
        /// inside the box, then the keyboard or pad keys, which only the highlighted item handles.
        /// </summary>
        public HandleInputRetcode HandleInput(FarseerPhysics.SamplesFramework.InputHelper input)
        {
            
            if (!active)
                return HandleInputRetcode.None;

            // Hover selects only on a frame in which the cursor moved, so a still mouse does not
            // take the selection back from keyboard navigation.
            if (input._cursorMoved && !is_highlighted)
            {
                Rectangle b_box = bounding_box;

                if (b_box.Contains(input.MousePosition))
                {
                    host.SelectItem(this);
                    return HandleInputRetcode.Selected;
                }
            }

            // A click activates the item even when it is not highlighted, and it does not select
            // it.
            if (bounding_box.Contains(input.MousePosition) &&
                input.IsNewMouseButtonPress(FarseerPhysics.SamplesFramework.MouseButtons.LeftButton))
            {
                ActivateItem();
                return HandleInputRetcode.Activated;

            }
            else
            {
                // Directional keys follow this item's links; the first match wins, so down takes
                // precedence over up, right and left in the same frame.
                if (is_highlighted)
                {
                    if (input.IsDownPress())
                    {
                        host.SelectItem(item_nav_down);
                        return HandleInputRetcode.Selected;
                    }
                    else if (input.IsUpPress())
                    {
                        host.SelectItem(item_nav_up);
                        return HandleInputRetcode.Selected;
                    }
                    else if (input.IsRightPress())
                    {
                        host.SelectItem(item_nav_right);
                        return HandleInputRetcode.Selected;
                    }
                    else if (input.IsLeftPress())
                    {
                        host.SelectItem(item_nav_left);
                        return HandleInputRetcode.Selected;
                    }
                    else if (input.IsMenuSelect())
                    {
                        ActivateItem();
                        return HandleInputRetcode.Activated;
                    }
                }
                
            }
            return HandleInputRetcode.None;
        }

        /// <summary>
        /// Starts or reverses the fade-in only when the item was not highlighted. The highlighted
        /// flag and the event are applied on every call.
        /// </summary>
        public void HighlightItem()
        {
            if (!this.is_highlighted)
            {
                // A fader near zero means the highlight is fully shown, for example after a
                // completed fade-in, so the fade restarts from fully hidden at 1.
                if (MathHelper.Distance(_fader, 0) < 0.00001)
                {
                    _fader = 1;
                }
                else
                {
                    // Reverses a fade in progress without a jump: -0.4 (alpha 0.6, fading out)
                    // becomes 0.4 (alpha 0.6, fading in).
                    _fader = -_fader;
                }
            }

            is_highlighted = true;

            if (may != null)
                may(this, null);
        }

        public void UnHighlightItem()
        {
            if (is_highlighted)
            {
                if (MathHelper.Distance(_fader, 0) < 0.00001)
                {
                    // Starts the fade-out one step below zero, because Update only moves negative
                    // values that lie strictly between -1 and 0; an exact 0 would never fade.
                    _fader = -(1.0f / this.fade_time) / 60;
                }
                else
                {
                    // A fade-in in progress, such as 0.3, becomes -0.3, which keeps the same alpha
                    // and starts fading out.
                    _fader = -_fader;
                }
            }
            is_highlighted = false;
        }

        /// <summary>
        /// Toggles on every activation; the accept sound and the handler run only when someone has
        /// subscribed.
        /// </summary>
        private void ActivateItem()
        {
            is_toggled = !is_toggled;

            if (maw != null)
            {
                host.screen_source.PlaySEMSoundEffect(Vector2.Zero,
                    host.default_s_accept, host.default_s_accept_volume, 0);
                maw(this, null);
            }
        }

        /// <summary>
        /// Inactive items never contain a point, so hidden scroller items do not react to hit
        /// tests.
        /// </summary>
        public bool Contains(Point p)
        {
            if (active)
            {
                if (bounding_box.Contains(p))
                {
                    return true;
                }
            }
            return false;
        }

        public void SetPosition(Point p)
        {
            x = p.X;
            y = p.Y;
        }

        public Point GetPosition()
        {
            return new Point(x, y);
        }

        /// <summary>
        /// Truncates the half-size to whole pixels: with w = 25 the centre is x + 12, whereas
        /// GetCenterV gives x + 12.5.
        /// </summary>
        public Point GetCenter()
        {
            return new Point(x + (int)(w / 2.0f), y + (int)(h / 2.0f));
        }

        public Vector2 GetCenterV()
        {
            return new Vector2(x + w / 2.0f, y + h / 2.0f);
        }
    }

    /// <summary>
    /// Shows a vertical window of num_items items out of its list. When there are more items than
    /// fit, a scroll track with up and down buttons and a slider runs down the right edge, and the
    /// selection is kept inside the window.
    /// </summary>
    public class uber_MenuScroller
    {
        /// <summary>
        /// Pixel sizes of the square scroll buttons and of the slider's height.
        /// </summary>
        private const int CONTROL_SIZE = 20;
        private const int SLIDER_SIZE = 50;

        protected uber_Menu host;

        public List<uber_MenuItem> items;

        protected int x;
        protected int y;
        private int w;
        private int h;

        /// <summary>
        /// num_items is how many items fit in the window; item_spacing is the vertical gap between
        /// them.
        /// </summary>
        protected int item_spacing;
        protected int num_items;

        /// <summary>
        /// Read only by AddItem, so these must be set before items are added.
        /// </summary>
        public uber_MenuItem first_item_nav_up;
        public uber_MenuItem last_item_nav_down;
        public uber_MenuItem all_item_nav_left;
        public uber_MenuItem all_item_nav_right;

        public Texture2D texture_scroll_up;
        public Texture2D texture_scroll_down;
        public Texture2D texture_scroll_bar;

        /// <summary>
        /// Index of the first visible item.
        /// </summary>
        protected int top_index;
        /// <summary>
        /// Index last passed to SelectItem, or -1 before any selection.
        /// </summary>
        private int selected_index = -1;

        private bool dragging = false;

        /// <summary>
        /// tier_mins holds the drag thresholds in screen Y, one per scroll position past the first;
        /// tier_rect_pos holds the slider's Y for each top_index, so it has one more entry than
        /// tier_mins.
        /// </summary>
        private List<int> tier_mins = new List<int>();
        private List<int> tier_rect_pos = new List<int>();

        private Rectangle scroll_up_rectangle;
        private Rectangle scroll_down_rectangle;
        private Rectangle scroll_slider_rectangle;
        private Rectangle scroll_box_rectangle;

        public Rectangle bounding_box
        {
            get { return new Rectangle(x, y, w, h); }
        }

        protected bool active = true;

        public uber_MenuScroller(uber_Menu _host, int _x, int _y, int _w, int _h,
            int _item_spacing, int _num_items)
        {
            items = new List<uber_MenuItem>();
            this.host = _host;
            this.x = _x;
            this.y = _y;
            this.w = _w;
            this.h = _h;

            this.item_spacing = _item_spacing;
            this.num_items = _num_items;

            // All controls sit in a CONTROL_SIZE-wide column at the right edge: the up button at
            // the top, the down button at the bottom, and the slider starting just below the up
            // button.
            scroll_up_rectangle = new Rectangle(x + w - CONTROL_SIZE, y, CONTROL_SIZE, CONTROL_SIZE);
            scroll_down_rectangle = new Rectangle(x + w - CONTROL_SIZE, y + h - CONTROL_SIZE, CONTROL_SIZE, CONTROL_SIZE);
            scroll_slider_rectangle = new Rectangle(x + w - CONTROL_SIZE, y + CONTROL_SIZE, CONTROL_SIZE, SLIDER_SIZE);
            // h - 40 is the track between the two 20-pixel buttons.
            scroll_box_rectangle = new Rectangle(x + w - CONTROL_SIZE, y + CONTROL_SIZE, CONTROL_SIZE, h - 40);
        }

        /// <summary>
        /// Chains the new item below the previous last one, resets the view to the top, and
        /// rebuilds the slider layout for the new item count.
        /// </summary>
        public virtual void AddItem(uber_MenuItem item)
        {
            if (items.Count > 0)
            {
                items[items.Count - 1].item_nav_down = item;
                item.item_nav_up = items[items.Count - 1];
            }
            else if (items.Count == 0)
            {
                item.item_nav_up = first_item_nav_up;
            }

            // Every new item takes last_item_nav_down; the previous last item's link was already
            // pointed at the new item above.
            item.item_nav_down = last_item_nav_down;
            item.item_nav_left = all_item_nav_left;
            item.item_nav_right = all_item_nav_right;

            top_index = 0;
            items.Add(item);

            tier_mins.Clear();
            tier_rect_pos.Clear();
            // One extra scroll position for each item beyond what fits: 6 items with num_items 4
            // give 2 tiers and top_index values 0 to 2.
            int num_tiers = items.Count - num_items;
            if (num_tiers > 0)
            {
                for (int i = 0; i < num_tiers; i++)
                {
                    // The thresholds split the track, inset 25 pixels at each end, into num_tiers
                    // + 1 equal bands. With y 0, h 200 and 2 tiers the span is 155 - 45 = 110, so
                    // the thresholds fall at about 82 and 118.
                    float t = ((y + h - CONTROL_SIZE - 25) - (y + CONTROL_SIZE + 25)) / (num_tiers + 1f);
                    tier_mins.Add(y + CONTROL_SIZE + 25 + uber_Misc.Round(t * (i + 1)));
                    // Slider positions are spread evenly from the track top to the lowest spot
                    // where the whole slider still fits: 20 and 75 here, then 130 from the line
                    // below.
                    tier_rect_pos.Add(uber_Misc.Round(MathHelper.Lerp(y + CONTROL_SIZE,
                        y + h - CONTROL_SIZE - SLIDER_SIZE, ((float)i) / num_tiers)));
                }
                tier_rect_pos.Add(uber_Misc.Round(MathHelper.Lerp(y + CONTROL_SIZE,
                        y + h - CONTROL_SIZE - SLIDER_SIZE, 1.0f)));
            }

            RecalibrateList();
        }

        public uber_MenuItem GetSelectedItem()
        {
            for (int i = 0; i < items.Count; i++)
                if (items[i].is_highlighted)
                    return items[i];
            return null;
        }

        public int GetSelectedItemIndex()
        {
            for (int i = 0; i < items.Count; i++)
            {
                if (items[i].is_highlighted)
                    return i;
            }
            return -1;
        }

        /// <summary>
        /// The controls appear only when there are more items than fit in the window; without
        /// textures, outlines are drawn instead.
        /// </summary>
        public void Draw(ScreenManager sm)
        {
            if (!active)
                return;

            if (tier_mins.Count > 0)
            {
                if (texture_scroll_up != null)
                    sm.SpriteBatch.Draw(texture_scroll_up, scroll_up_rectangle, Color.White);
                else
                    uber_Misc.DrawBorderAroundRectangle(sm.SpriteBatch, scroll_up_rectangle,
                        Color.Blue, 1);

                if (texture_scroll_down != null)
                    sm.SpriteBatch.Draw(texture_scroll_down, scroll_down_rectangle, Color.White);
                else
                    uber_Misc.DrawBorderAroundRectangle(sm.SpriteBatch, scroll_down_rectangle,
                        Color.Blue, 1);

                if (texture_scroll_bar != null)
                    sm.SpriteBatch.Draw(texture_scroll_bar, scroll_slider_rectangle, Color.White);
                else
                    uber_Misc.DrawBorderAroundRectangle(sm.SpriteBatch, scroll_slider_rectangle,
                        Color.Red, 1);
            }
        }

        public void Update(GameTime gameTime, ScreenManager sm)
        {
            if (!active)
                return;
        }

        /// <summary>
        /// The wheel scrolls one item while the mouse is over the scroller, and the buttons scroll
        /// one item per click. Clicks on the track page by num_items - 1, and pressing the slider
        /// starts a drag that lasts until the button is released.
        /// </summary>
        public virtual void HandleInput(FarseerPhysics.SamplesFramework.InputHelper input)
        {
            if (!active)
                return;

            if (bounding_box.Contains(input.MousePosition))
            {
                if (input.IsScrollWheelDown())
                {
                    ScrollDown();
                }
                if (input.IsScrollWheelUp())
                {
                    ScrollUp();
                }
            }

            if (scroll_up_rectangle.Contains(input.MousePosition) &&
                    input.IsNewMouseButtonPress(FarseerPhysics.SamplesFramework.MouseButtons.LeftButton))
            {
                ScrollUp();
            }

            if (scroll_down_rectangle.Contains(input.MousePosition) &&
                    input.IsNewMouseButtonPress(FarseerPhysics.SamplesFramework.MouseButtons.LeftButton))
            {
                ScrollDown();
            }

            // Guards the tier_rect_pos[top_index] lookup below; both tier lists stay empty until
            // the items overflow the window.
            if (tier_rect_pos.Count > 0)
            {
                // A click on the track above the slider's upper part (the slider top plus 25)
                // pages up.
                if (scroll_box_rectangle.Contains(input.MousePosition) &&
                  input.IsNewMouseButtonPress(FarseerPhysics.SamplesFramework.MouseButtons.LeftButton) &&
                  !scroll_slider_rectangle.Contains(input.MousePosition) &&
                  input.MousePosition.Y < tier_rect_pos[top_index] + 25)
                {
                    for (int i = 0; i < num_items - 1; i++)
                    {
                        ScrollUp();
                    }
                }
                else
                {
                    if (scroll_box_rectangle.Contains(input.MousePosition) &&
                      input.IsNewMouseButtonPress(FarseerPhysics.SamplesFramework.MouseButtons.LeftButton) &&
                      !scroll_slider_rectangle.Contains(input.MousePosition))
                    {
                        // Any other track click off the slider pages down.
                        for (int i = 0; i < num_items - 1; i++)
                        {
                            ScrollDown();
                        }
                    }
                    else
                    {
                        if (tier_mins.Count > 0)
                        {
                            if (!dragging && scroll_slider_rectangle.Contains(input.MousePosition) &&
                                input.IsNewMouseButtonPress(FarseerPhysics.SamplesFramework.MouseButtons.LeftButton))
                            {
                                dragging = true;
                            }
                            else if (input.IsNewMouseButtonRelease(FarseerPhysics.SamplesFramework.MouseButtons.LeftButton))
                            {
                                dragging = false;
                            }
                        }

                        if (dragging)
                        {
                            // Picks the first band whose threshold lies below the mouse; with
                            // thresholds 82 and 118, Y = 100 gives tier 1, and any Y of 118 or
                            // more gives the last tier, 2.
                            int desired_tier = 0;
                            for (; desired_tier < tier_mins.Count; desired_tier++)
                            {
                                if (input.MousePosition.Y < tier_mins[desired_tier])
                                    break;
                            }

                            // The slider snaps to the tier's position instead of following the
                            // mouse pixel by pixel.
                            scroll_slider_rectangle = new Rectangle(scroll_slider_rectangle.X, tier_rect_pos[desired_tier], CONTROL_SIZE, SLIDER_SIZE);

                            // Steps one row at a time so ScrollUp and ScrollDown keep the
                            // selection inside the window on every step.
                            while (desired_tier < top_index)
                                ScrollUp();
                            while (desired_tier > top_index)
                                ScrollDown();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// If the selection is at or above the top row (including -1 for none), the item that
        /// becomes the new top is selected before scrolling, so the selection stays visible.
        /// </summary>
        private void ScrollDown()
        {
            if (top_index + num_items < items.Count)
            {
                if (selected_index <= top_index)
                {
                    host.SelectItem(items[top_index + 1]);
                }

                top_index += 1;
                RecalibrateList();
            }
        }

        /// <summary>
        /// If the selection is in the bottom visible row, the row above it is selected first: with
        /// top 3 and num_items 4, showing 3 to 6, selecting 6 moves to 5, and the view becomes 2 to
        /// 5.
        /// </summary>
        private void ScrollUp()
        {
            if (top_index > 0)
            {
                if (selected_index > top_index - 2 + num_items)
                {
                    host.SelectItem(items[(top_index - 2) + num_items]);
                }

                top_index -= 1;
                RecalibrateList();
            }
        }

        /// <summary>
        /// Recalibrating makes the items in the window active again.
        /// </summary>
        public void Activate()
        {
            this.active = true;
            RecalibrateList();
        }

        /// <summary>
        /// Hides every item and resets its fader to -1, so the highlight reappears with a fresh
        /// fade-in.
        /// </summary>
        public void Deactivate()
        {
            this.active = false;
            for (int i = 0; i < items.Count; i++)
            {
                items[i]._fader = -1;
                items[i].active = false;
            }
        }

        /// <summary>
        /// Stacks the visible items downward from (x, y) and switches off the rest, then moves the
        /// slider to the current tier.
        /// </summary>
        protected virtual void RecalibrateList()
        {
            for (int i = 0; i < items.Count; i++)
            {
                if (i >= top_index && i < top_index + num_items)
                {
                    // Uses each item's own height plus the spacing: with top_index 2, item 4 lands
                    // at y + 2 * (height + spacing).
                    Point p = new Point(x, y + ((i - top_index) * (items[i].bounding_box.Height + item_spacing)));
                    items[i].SetPosition(p);
                    items[i].active = true;
                }
                else
                {
                    items[i].active = false;
                }
            }

            if (tier_mins.Count > 0)
            {
                scroll_slider_rectangle = new Rectangle(scroll_slider_rectangle.X, tier_rect_pos[top_index],
                    CONTROL_SIZE, SLIDER_SIZE);
            }
        }

        /// <summary>
        /// Makes the navigation wrap: up from the first item goes to the last and down from the
        /// last to the first.
        /// </summary>
        public virtual void WrapItems()
        {
            // Fewer than two items gives nothing to wrap.
            if (items.Count < 2)
                return;
            items[0].item_nav_up = items[items.Count - 1];
            items[items.Count - 1].item_nav_down = items[0];
        }

        /// <summary>
        /// Removes every item from both this scroller and the host, then resets the view and the
        /// slider layout.
        /// </summary>
        public void Clear()
        {
            // The increment step undoes itself, so i stays 0 and each pass removes the current
            // front item until the list is empty.
            for (int i = 0; i < items.Count; i--, i++)
            {
                host.RemoveItem(items[i]);
                items.RemoveAt(i);
            }
            top_index = 0;
            selected_index = -1;
            tier_mins.Clear();
            tier_rect_pos.Clear();
        }

        /// <summary>
        /// Called by the host for every selection; items not in this scroller are ignored.
        /// Otherwise the view scrolls just far enough: with num_items 4 and top 0, selecting index
        /// 6 sets top to 3.
        /// </summary>
        public virtual void SelectItem(uber_MenuItem item)
        {
            int i = items.FindIndex(delegate(uber_MenuItem find) { return find == item; });
            if (i >= 0)
            {
                selected_index = i;
                if (i < top_index)
                {
                    top_index = i;
                }
                else if (i > top_index + num_items - 1)
                {
                    top_index = i - num_items + 1;
                }

                RecalibrateList();
            }
        }
    }

    /// <summary>
    /// A scroller that lays its items out in a grid, columns across and rows down, and scrolls a
    /// row at a time with the mouse wheel; the view follows the selection.
    /// </summary>
    public class uber_MenuGridScroller : uber_MenuScroller
    {
        /// <summary>
        /// Number of items per row; item i sits in row i / columns and column i % columns.
        /// </summary>
        private int columns;

        /// <summary>
        /// The row count is passed as num_items, so in this class top_index and num_items count
        /// rows, not items.
        /// </summary>
        public uber_MenuGridScroller(uber_Menu _host, int _x, int _y, int _w, int _h,
            int _item_spacing, int _columns, int _rows)
            : base(_host, _x, _y, _w, _h, _item_spacing, _rows)
        {
            columns = _columns;
        }

        /// <summary>
        /// Builds no navigation links and no slider tiers, so the base class draws no scroll
        /// controls; WrapItems builds the links once all items are added.
        /// </summary>
        public override void AddItem(uber_MenuItem item)
        {
            items.Add(item);
            top_index = 0;
            RecalibrateList();
        }

        /// <summary>
        /// Links every item to its grid neighbours, wrapping around each row and each column.
        /// </summary>
        public override void WrapItems()
        {
            // For 7 items in 3 columns there are 3 rows, and the last row holds only item 6, so
            // its left and right links point back to itself.
            int count = items.Count;
            int rows = (count + columns - 1) / columns;
            for (int i = 0; i < count; i++)
            {
                int row = i / columns;
                int col = i % columns;
                int row_start = row * columns;
                int row_length = Math.Min(columns, count - row_start);
                items[i].item_nav_left = items[row_start + (col + row_length - 1) % row_length];
                items[i].item_nav_right = items[row_start + (col + 1) % row_length];

                int up = i - columns;
                if (up < 0)
                {
                    // Wraps to the same column in the bottom row, or one row higher when the short
                    // last row lacks that column: for i = 1, 7 is out of range, so the link goes
                    // to 4.
                    up = (rows - 1) * columns + col;
                    if (up >= count)
                        up -= columns;
                }
                items[i].item_nav_up = items[Math.Max(up, 0)];
                // Past the bottom, the link goes back to the same column in the first row: item 4
                // in the 7-item example links down to 1.
                items[i].item_nav_down = items[i + columns < count ? i + columns : col];
            }
        }

        /// <summary>
        /// Handles only the wheel, one row per notch, and does nothing while the mouse is outside
        /// the scroller.
        /// </summary>
        public override void HandleInput(FarseerPhysics.SamplesFramework.InputHelper input)
        {
            if (!active || !bounding_box.Contains(input.MousePosition))
                return;
            // Scrolls down only while rows remain below the window: with 3 columns, 2 visible rows
            // and top 0, 6 < 7 allows it for 7 items.
            if (input.IsScrollWheelDown() && (top_index + num_items) * columns < items.Count)
                top_index++;
            if (input.IsScrollWheelUp() && top_index > 0)
                top_index--;
            RecalibrateList();
        }

        /// <summary>
        /// Scrolls by whole rows so that the selected item's row is within the window.
        /// </summary>
        public override void SelectItem(uber_MenuItem item)
        {
            int i = items.IndexOf(item);
            if (i < 0)
                return;
            int row = i / columns;
            if (row < top_index)
                top_index = row;
            else if (row >= top_index + num_items)
                top_index = row - num_items + 1;
            RecalibrateList();
        }

        /// <summary>
        /// Places each visible item by column and by row within the window, using its own size plus
        /// the spacing: with 3 columns and top 1, item 5 goes to column 2 of window row 0.
        /// </summary>
        protected override void RecalibrateList()
        {
            for (int i = 0; i < items.Count; i++)
            {
                int row = i / columns - top_index;
                if (row >= 0 && row < num_items)
                {
                    Rectangle size = items[i].bounding_box;
                    items[i].SetPosition(new Point(x + (i % columns) * (size.Width + item_spacing), y + row * (size.Height + item_spacing)));
                    items[i].active = true;
                }
                else
                {
                    items[i].active = false;
                }
            }
        }
    }
}
