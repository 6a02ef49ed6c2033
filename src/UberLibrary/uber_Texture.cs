using System;
using System.Collections.Generic;
using System.Linq;

using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;

using Runers;
using Runers.Utilities;

namespace UberLibrary
{
    /// <summary>
    /// A texture class that allows a developer to update a single
    /// drawable entity based on a series of animation (frame) textures
    /// and updates through a single Update function.
    /// </summary>
    public class uber_Texture
    {
        // Runtime Settings
        private uber_TextureManager utm; // The manager that contains the textures, used to change the playback speed of an animation.
        /// <summary>
        /// Frames advance per Update, so 0.5 gives a new frame every second Update. Only one whole
        /// unit is removed per Update, so at most one frame advances per call.
        /// </summary>
        public float animation_speed; // Sets the speed of our animation.
        /// <summary>
        /// Number of Updates to hold on the end frame before the loop behaviour applies. At 0, the
        /// loop action happens in the same Update that reaches the end.
        /// </summary>
        public int animation_pause; // Sets the amount of time to pause at a given key frame.
        public LoopBahvior animation_loop_behavior; // New way to denote our animation behavior.
        public bool use_movement_multiplier;

        // Animation Settings
        public int initial_pause; // Initial time to hang out on a frame before we start playing
        public List<Texture2D> textures; // Our given textures that we use to animate.
        public int current_frame; // Our current frame in the given animation to use to tell which texture to use.
        public bool use_body_rotation; // Tells us that we need to rotate our sprites to the rotation of our body.
        public TextureMode mode; // Tells us what mode we are currently in, either a texture list or sprite sheet.
        public string path;

        // SPRITESHEET SPECIFIC VARIABLES
        public bool sprite_sheet; // Sets whether or not we are currently using a spritesheet.
        public Texture2D sprite_sheet_tex; // The texture of an entire sprite sheet.
        // either use's these to work their magic
        public List<Point> texture_coords; // List of column, rows to get our animation location.
        public List<Rectangle> texture_rects;
        public int sprite_sheet_frame_width; // Width of each frame in a given spritesheet.
        public int sprite_sheet_frame_height; // Height of each farme in a given spritesheet.
        public int sprite_sheet_frame_width_border;
        public int sprite_sheet_frame_height_border;
        public int sprite_sheet_width_in_frames; // Number of frames in width of spritesheet.
        public int sprite_sheet_height_in_frames; // Number of frames in height of spritesheet.

        /// <summary>
        /// Set each time the end pause finishes, whatever the loop behaviour. The manager uses it
        /// to end inserted animations.
        /// </summary>
        public bool expired; // Bool that allows textures to mark themselves as either reacade for inserted anims,
        // or allows us to mark when animations end.
        private bool counting_up = true; // Tells us whether or not we need to increment or decrement our frame to continue playback.
        private int pause_counter = -1; // -1 means not paused, 0 is paused on the last frame, and >0 is paused on a frame in between.
        /// <summary>
        /// Keeps the fractional part of the speed between Updates.
        /// </summary>
        private float frame_ticker; // Allows for non whole number animation speeds.
        public float scale = 1f;
        public Vector2 overrided_origin = new Vector2(-1, -1);
        /// <summary>
        /// Point.Zero means the end pause is animation_pause. Any other value draws the pause at
        /// random from X to Y.
        /// </summary>
        private Point random_pause_range = Point.Zero; // Gives us initial pause range (on non animated spells)

        //Gets a new Texture Element
        public uber_Texture(uber_TextureManager manager)
        {
            utm = manager;
            textures = new List<Texture2D>();
            texture_coords = new List<Point>();
            texture_rects = new List<Rectangle>();
            animation_speed = 1f;
            animation_pause = 0;
            animation_loop_behavior = LoopBahvior.Restart;
        }

        /// <summary>
        /// Returns the number of frames contained in this animation.
        /// </summary>
        /// <returns>The number of frames.</returns>
        public int CountFrames()
        {
            // The frame count comes from the list that matches the current mode.
            if (mode == TextureMode.SpriteSheetPointList)
                return texture_coords.Count;
            else
                if (mode == TextureMode.SpriteSheetRectList)
                    return texture_rects.Count;
                else
                    return textures.Count;
        }

        /// <summary>
        /// With this method we draw the correct frame to the screen using the
        /// frame index as our key for the list
        /// </summary>
        /// <returns>texture frame</returns>
        public Texture2D GetFrame()
        {
            // For sheets this is the whole sheet; the part drawn comes from GetFrameRect.
            if (sprite_sheet)
                return sprite_sheet_tex;
            return textures[current_frame];
        }

        public Rectangle GetFrameRect()
        {
            if (mode == TextureMode.SpriteSheetPointList)
            {
                // Example: 64x32 frames, 2-pixel borders, point (3, 1) gives Rectangle(198, 34,
                // 64, 32).
                Point point = texture_coords[current_frame];
                return new Rectangle(
                    point.X * sprite_sheet_frame_width + (point.X * sprite_sheet_frame_width_border),
                    point.Y * sprite_sheet_frame_height + (point.Y * sprite_sheet_frame_height_border),
                    sprite_sheet_frame_width, sprite_sheet_frame_height);
            }
            else
                if (mode == TextureMode.SpriteSheetRectList)
                    return texture_rects[current_frame];
            return Rectangle.Empty;
        }

        /// <summary>
        /// initial_pause_frames counts Update calls. The starting frame can be offset so copies do
        /// not play in step.
        /// </summary>
        public void SetInitialPause(int initial_pause_frames, int initial_frame_index, Point random_pause_range)
        {
            current_frame = initial_frame_index;
            initial_pause = initial_pause_frames;
            this.random_pause_range = random_pause_range;
        }

        /// <summary>
        /// This is our key function for updating our textures.  It increments
        /// the frame we are currently using, in addition to changing the frame using the
        /// looping behaviors...
        /// </summary>
        public void Update()
        {
            int size = CountFrames();

            // If we have an initial pause, use that as our only update action
            // until we are ready to go...
            if (initial_pause > 0)
            {
                // During the initial pause, neither the ticker nor the end pause advances.
                initial_pause--;
                return;
            }

            if (pause_counter > 0) // Update our pause counter and disregard speed.
                pause_counter--;
            else
            {
                if (use_movement_multiplier)
                    frame_ticker += animation_speed * utm.movement_multiplier;
                else
                    frame_ticker += animation_speed; // "frame_ticker does math with our playback speed"
            }

            if (frame_ticker >= 1)
            {
                frame_ticker--; // Remove a whole number from the frame_ticker
                if (counting_up) // Increment our frames or reverse them based on
                // whether or not we need to reverse the animation.
                {
                    current_frame++;
                    // The overshoot is stepped back to the last frame, and the end pause begins.
                    if (current_frame >= size) // Start reversing at the end of our animation.
                    {
                        pause_counter = (random_pause_range == Point.Zero) ?
                            animation_pause :
                            Globals.RandomIntBetween(random_pause_range.X, random_pause_range.Y);
                        current_frame--;
                    }
                }
                else
                {
                    current_frame--;
                    if (current_frame < 0) // Stop at the start of our animation.
                    {
                        pause_counter = (random_pause_range == Point.Zero) ?
                            animation_pause :
                            Globals.RandomIntBetween(random_pause_range.X, random_pause_range.Y);
                        current_frame++;
                    }
                }
            }

            // This runs once the end pause reaches 0. A one-frame animation skips the frame change
            // but still marks itself expired each cycle.
            if (pause_counter == 0) // Interesting pausing behavior so that we can mark expirations...
            {
                pause_counter = -1; // Reset our pause counter
                if (size > 1)
                {
                    if (animation_loop_behavior == LoopBahvior.Restart)
                        current_frame = 0;
                    else
                        if (animation_loop_behavior == LoopBahvior.Reverse) // Turn us around and swap the count direction and return to the normal playback speed.
                        {
                            // Flip direction and step one frame at once, so the end frame is not
                            // shown twice. With 4 frames the order is 0,1,2,3,2,1,0,1.
                            counting_up = !counting_up;
                            if (counting_up)
                                current_frame++;
                            if (!counting_up)
                                current_frame--;
                        }
                        else
                            if (animation_loop_behavior == LoopBahvior.None) // Go back to the first frame, and mark us as expired.
                            {
                                // None also returns to frame 0. Stopping playback is left to
                                // expired, as InsertAnimation's caller relies on.
                                current_frame = 0;
                            }
                }
                expired = true;
            }
        }

        /// <summary>
        /// All possible loop behavior modes.
        /// </summary>
        public enum LoopBahvior
        {
            None = 0,
            Reverse = 1,
            Restart = 2
        }

        /// <summary>
        /// All possible texture modes.
        /// </summary>
        public enum TextureMode
        {
            TextureList = 0,
            SpriteSheetPointList = 1,
            SpriteSheetRectList = 2
        }


    }


}
