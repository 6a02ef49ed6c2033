using System;
using System.Collections.Generic;

using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;

using UberLibrary; //For uber_Texture
using Runers.ScreenSystem; //For ScreenManager
using Runers.Utilities;

namespace UberLibrary
{
    /// <summary>
    /// Contains all of the different textures for a given object.
    /// Can keep track of multiple animations as well as insert an
    /// animation for a given amount of time.
    /// </summary>
    public class uber_TextureManager
    {
        /// <summary>
        /// Callback type for InsertAnimation. It is invoked once, when the inserted animation
        /// expires in Update.
        /// </summary>
        public delegate void Current_Callback_Funtion();

        public List<uber_Texture> animations; // The individual textures contained inside this manager.
        /// <summary>
        /// An insert with a lower priority than the insert already playing is ignored. An insert
        /// with equal or higher priority replaces it.
        /// </summary>
        public int inserted_priority;
        public Current_Callback_Funtion callback;

        // Settings
        public bool enabled = true; // Stops us from updating and drawing anything if enabled is set to false.

        // Current states
        public int standard_animation = -1; // The currently used standard animation.
        /// <summary>
        /// -1 means no insert is playing. While set, it takes precedence over standard_animation
        /// for texture, rect, origin, scale and update.
        /// </summary>
        public int inserted_animation = -1; // The currently used inserted animation.

        /// <summary>
        /// Scales frame advance only for animations whose use_movement_multiplier flag is set.
        /// </summary>
        public float movement_multiplier = 1f;

        /// <summary>
        /// Opacity every animation is drawn with, 0 to 1. FadeOut lowers it by fade_step each
        /// update.
        /// </summary>
        public float opacity = 1f;
        private float fade_step = 0f;
        /// <summary>
        /// Updates left for a timed insert (InsertAnimationTimed); -1 when the insert lasts until
        /// its animation ends.
        /// </summary>
        private int timed_updates_left = -1;
        //===========
        //Textures
        //===========

        /// <summary>
        /// Creates a new texture manager.
        /// </summary>
        public uber_TextureManager()
        {
            animations = new List<uber_Texture>();
        }

        /// <summary>
        /// Checks if we are playing one the desired animations.
        /// </summary>
        /// <param name="anims">A list of animations to check.</param>
        /// <returns>true if we are playing on the animations, otherwise false.</returns>
        public bool IsPlaying(params int[] anims)
        {
            // An empty list returns false. Passing -1 matches when no insert is active, because
            // inserted_animation is then -1.
            for (int i = 0; i < anims.Length; i++)
                if (anims[i] == inserted_animation || anims[i] == standard_animation)
                    return true;
            return false;
        }

        /// <summary>
        /// Registers a new animation based on a series of Texture2D's.
        /// </summary>
        /// <param name="textures">Textures to use in our animation.</param>
        /// <returns>The animation index of the animation.</returns>
        public int RegisterAnimation(params Texture2D[] textures)
        {
            // The texture keeps a reference to this manager so its Update can read
            // movement_multiplier.
            uber_Texture temp = new uber_Texture(this);
            for (int i = 0; i < textures.Length; i++)
                temp.textures.Add(textures[i]);
            animations.Add(temp);
            temp.mode = uber_Texture.TextureMode.TextureList;
            // The returned index is the handle callers pass to SetStandardAnimation,
            // InsertAnimation and the setters below.
            return animations.Count - 1;
        }

        /// <summary>
        /// Registers a new animation based on a series of paths to files.
        /// </summary>
        /// <param name="sm">Screenmanager for loading the textures.</param>
        /// <param name="path">Paths to use in order to find our textures.</param>
        /// <returns>The index of our animation within the animations vector.</returns>
        public int RegisterAnimation(ScreenManager sm, params string[] path)
        {
            uber_Texture temp = new uber_Texture(this);
            for (int i = 0; i < path.Length; i++)
                temp.textures.Add(sm.Content.Load<Texture2D>(path[i]));
            animations.Add(temp);
            temp.mode = uber_Texture.TextureMode.TextureList;
            return animations.Count - 1;
        }

        /// <summary>
        /// Registers a new animation from an spritesheet.
        /// ***This animation system assumes that each frame in the sprite sheet is of equal
        /// width and length***
        /// </summary>
        /// <param name="sm">Screenmanager for loading the textures.</param>
        /// <param name="path">Path to the spritesheet.</param>
        /// <param name="frame_width">The pixel width of each frame.</param>
        /// <param name="frame_height">The pixel height of each frame.</param>
        /// <param name="num_frames_wide">The number of frames in the width of the spritesheet.</param>
        /// <param name="num_frames_high">The number of frames in the height of the spritesheet.</param>
        /// <param name="points">A list of frame locations (userd to pull out which frames are in use).</param>
        /// <returns>The index of our animation within the animations vector.</returns>
        public int RegisterAnimation(ScreenManager sm, string path,
            int frame_width, int frame_height, int num_frames_wide, int num_frames_high,
            params Point[] points) // List of frames we want to create this animation from.
        {
            // Delegates with zero borders and an origin of (-1, -1). That value makes Draw centre
            // the origin on each frame.
            return RegisterAnimation(sm, path,
                frame_width, 0, frame_height, 0,
                num_frames_wide, num_frames_high,
                new Vector2(-1, -1),
                points);
        }
        /// <summary>
        /// With borders, column c starts at c * (frame_width + width_border), and rows work the
        /// same way. The frame count is the number of points given, not the sheet size.
        /// </summary>
        public int RegisterAnimation(ScreenManager sm, string path, 
            int frame_width, int width_border,
            int frame_height, int height_border,
            int num_frames_wide, int num_frames_high,
            Vector2 overridden_origin,
            params Point[] points) // List of frames we want to create this animation from.
        {
            uber_Texture temp = new uber_Texture(this);
            temp.path = path;
            // The path is kept so RegisterAnimationSingleFrameCopy can load the same sheet again
            // for a copy.
            temp.sprite_sheet_tex = sm.Content.Load<Texture2D>(path);
            temp.sprite_sheet = true;
            temp.sprite_sheet_frame_height = frame_height;
            temp.sprite_sheet_frame_width = frame_width;
            temp.sprite_sheet_frame_width_border = width_border;
            temp.sprite_sheet_frame_height_border = height_border;
            temp.sprite_sheet_height_in_frames = num_frames_high;
            temp.sprite_sheet_width_in_frames = num_frames_wide;
            temp.overrided_origin = overridden_origin;
            temp.mode = uber_Texture.TextureMode.SpriteSheetPointList;
            for (int i = 0; i < points.Length; i++)
                temp.texture_coords.Add(points[i]);
            animations.Add(temp);
            return animations.Count - 1;
        }

        /// <summary>
        /// Rect-list variant: each frame carries its own rectangle, so frames may differ in size.
        /// The per-frame width, height and border fields stay 0.
        /// </summary>
        public int RegisterAnimation(ScreenManager sm, string path,
            Vector2 overridden_origin,
            params Rectangle[] rects)
        {
            uber_Texture temp = new uber_Texture(this);
            temp.path = path;
            temp.sprite_sheet_tex = sm.Content.Load<Texture2D>(path);
            temp.sprite_sheet = true;
            temp.overrided_origin = overridden_origin;
            temp.mode = uber_Texture.TextureMode.SpriteSheetRectList;
            for (int i = 0; i < rects.Length; i++)
                temp.texture_rects.Add(rects[i]);
            animations.Add(temp);
            return animations.Count - 1;
        }

        /// <summary>
        /// Builds a new one-frame animation from whatever frame other_utm is showing right now.
        /// Only use_body_rotation and scale carry over; speed, pause and loop settings keep their
        /// defaults.
        /// </summary>
        public int RegisterAnimationSingleFrameCopy(ScreenManager sm, uber_TextureManager other_utm)
        {
            if (other_utm.IsCurrentSpritesheet())
            {
                uber_Texture current_frame = other_utm.GetCurrentAnimation();
                int frame_width = current_frame.sprite_sheet_frame_width;
                int frame_height = current_frame.sprite_sheet_frame_height;
                int border_width = current_frame.sprite_sheet_frame_width_border;
                int border_height = current_frame.sprite_sheet_frame_height_border;

                // size holds the index of the new animation in this manager.
                int size = current_frame.mode == uber_Texture.TextureMode.SpriteSheetRectList
                    ? RegisterAnimation(sm, current_frame.path, current_frame.overrided_origin,
                        current_frame.texture_rects[current_frame.current_frame])
                    : RegisterAnimation(sm, current_frame.path,
                    frame_width, border_width,
                    frame_height, border_height,
                    current_frame.sprite_sheet_width_in_frames, current_frame.sprite_sheet_height_in_frames,
                    current_frame.overrided_origin,
                    current_frame.texture_coords[current_frame.current_frame]);
                animations[size].use_body_rotation = current_frame.use_body_rotation;
                animations[size].scale = current_frame.scale;
                return size;
            }
            else
            {
                // Texture-list source: the current Texture2D becomes a single-frame list
                // animation.
                int size = RegisterAnimation(other_utm.GetCurrentAnimation().GetFrame());
                animations[size].use_body_rotation = other_utm.GetCurrentAnimation().use_body_rotation;
                animations[size].scale = other_utm.GetCurrentAnimation().scale;
                return size;
            }
        }
        /// <summary>
        /// Sets the index of our standard animation.
        /// *Note: does not actually play the animation, you may need to call Play/Update*
        /// </summary>
        /// <param name="x">Index of animation to set to our current standard animation.</param>
        public void SetStandardAnimation(int x)
        {
            standard_animation = x;
        }

        /// <summary>
        /// Sets the index of our insertion animation.
        /// *Note: does not actually play the animation, you may need to call Play/Update*
        /// </summary>
        /// <param name="x">Index of animation to set to our current inserted animation.</param>
        public void InsertAnimation(int x, Current_Callback_Funtion callback = null, int priority = 0)
        {
            // The priority check applies only while an insert is active. With no insert playing,
            // any priority is accepted.
            if (inserted_animation != -1 && priority < inserted_priority)
                return;

            // Inserting the animation that is already standard is rejected and reported.
            if (x == standard_animation)
            {
                Globals.ERROR("Cannot insert over current animation");
                return;
            }
            this.callback = callback;
            inserted_animation = x;
            inserted_priority = priority;
            timed_updates_left = -1;
            // Restart from the first frame and clear expired, so an animation inserted again
            // replays instead of ending at once.
            animations[x].current_frame = 0;
            animations[x].expired = false;
        }

        /// <summary>
        /// Inserts an animation for a set time, counted from start in the game's 60 updates a
        /// second, whether or not the animation ends first; then the callback runs.
        /// </summary>
        public void InsertAnimationTimed(int x, float seconds, TimeSpan start, Current_Callback_Funtion callback = null, int priority = 0)
        {
            InsertAnimation(x, callback, priority);
            if (inserted_animation == x)
                timed_updates_left = (int)Math.Round(seconds * 60f);
        }

        public void SetScaleAll(float scale)
        {
            foreach (uber_Texture animation in animations)
                animation.scale = scale;
        }

        public void SetOpacity(float opacity)
        {
            this.opacity = opacity;
            fade_step = 0f;
        }

        /// <summary>
        /// Fades the drawing out to nothing over the given seconds (60 updates a second).
        /// </summary>
        public void FadeOut(float seconds)
        {
            fade_step = opacity / Math.Max(1f, seconds * 60f);
        }

        /// <summary>
        /// True only for exactly one animation that has exactly one frame.
        /// </summary>
        public bool IsSingleFrame()
        {
            if (animations.Count == 1)
                if (animations[0].CountFrames() == 1)
                    return true;
            return false;
        }

        /// <summary>
        /// Returns the current frame of the given animation to draw.
        /// </summary>
        /// <returns>Texture of the current animation/frame.</returns>
        public Texture2D GetTexture()
        {
            // With no insert, standard_animation must be a valid index. If it is still -1, the
            // List indexer throws.
            if (inserted_animation != -1)
                return animations[inserted_animation].GetFrame();
            return animations[standard_animation].GetFrame();
        }

        public uber_Texture GetCurrentAnimation()
        {
            if (inserted_animation != -1)
                return animations[inserted_animation];
            return animations[standard_animation];
        }
        /// <summary>
        /// Only returns a real source rectangle if we are currently using a sprite sheet
        /// as our texture source
        /// </summary>
        /// <returns>The sourceRectangle for the current frame</returns>
        public Rectangle GetTextureRect()
        {
            // Texture-list animations return Rectangle.Empty here.
            if (inserted_animation != -1)
                return animations[inserted_animation].GetFrameRect();
            return animations[standard_animation].GetFrameRect();
        }

        public Vector2 GetTextureOrigin(Rectangle rect)
        {
            if (inserted_animation != -1)
            {
                // (-1, -1) means "use the rect centre". Integer division rounds down, so a 65x33
                // rect gives (32, 16).
                if (animations[inserted_animation].overrided_origin == new Vector2(-1, -1))
                    return new Vector2(rect.Width / 2, rect.Height / 2);
                return animations[inserted_animation].overrided_origin;
            }
            else
            {
                if (animations[standard_animation].overrided_origin == new Vector2(-1, -1))
                    return new Vector2(rect.Width / 2, rect.Height / 2);
                return animations[standard_animation].overrided_origin;
            }
        }

        public float GetScale()
        {
            if (inserted_animation != -1)
                return animations[inserted_animation].scale;
            return animations[standard_animation].scale;
        }

        public bool IsCurrentSpritesheet()
        {
            if (inserted_animation != -1)
                return animations[inserted_animation].sprite_sheet;
            return animations[standard_animation].sprite_sheet;
        }

        /// <summary>
        /// Simple update function that determines whether or not
        /// we need to expire our inserted animation, and continues to
        /// update the current animation we are using.
        /// </summary>
        public void Update()
        {
            // A disabled or empty manager neither advances frames nor fires callbacks.
            if (!enabled || animations.Count == 0)
                return;

            if (fade_step > 0f)
                opacity = Math.Max(0f, opacity - fade_step);

            if (inserted_animation != -1)
            {
                animations[inserted_animation].Update();
                bool done = timed_updates_left >= 0 ? --timed_updates_left < 0 : animations[inserted_animation].expired;
                if (done)
                {
                    timed_updates_left = -1;
                    // The insert is cleared before the callback runs. That lets the callback
                    // insert another animation without its priority being compared to the finished
                    // one.
                    inserted_animation = -1;
                    if (callback != null)
                        callback();
                }
            }
            else
                animations[standard_animation].Update();
        }

        public void Draw(SpriteBatch batch,
            Vector2 position,
            Rectangle? sourceRectangle,
            Color color,
            float rotation,
            SpriteEffects effects,
            float layerDepth,
            float visual_scale = 1f)
        {
            if (!enabled)
                return;
            color *= opacity;

            // Sprite sheets ignore the sourceRectangle argument and use the current frame's rect
            // and origin instead.
            if (IsCurrentSpritesheet())
            {
                Rectangle rect = GetTextureRect();
                Vector2 origin = GetTextureOrigin(rect);
                batch.Draw(GetTexture(), position, rect, color, rotation,
                    origin, GetScale() * visual_scale, effects, layerDepth);
            }
            else
                if (sourceRectangle != null) // Draw using the given source rectangle.
                    batch.Draw(GetTexture(), position, sourceRectangle, color, rotation,
                        new Vector2(sourceRectangle.Value.Width / 2, sourceRectangle.Value.Height / 2),
                        GetScale() * visual_scale, effects, layerDepth);
                else // Texture Draw
                    batch.Draw(GetTexture(), position, sourceRectangle, color, rotation,
                        new Vector2(GetTexture().Width / 2, GetTexture().Height / 2),
                        GetScale() * visual_scale, effects, layerDepth);
        }

        public void Draw(SpriteBatch batch, Vector2 position)
        {
            Draw(batch, position, null, Color.White, 0f, SpriteEffects.None, 0f);
        }

        /*****************************************
         * Getter and setter methods for each animation
         * ***************************************/

        public void SetPause(int x, int pause_amount)
        {
            // Setters take an animation index from RegisterAnimation. An out-of-range index throws
            // from the List indexer.
            animations[x].animation_pause = pause_amount;
        }

        public void SetSpeed(int x, float speed)
        {
            animations[x].animation_speed = speed;
        }

        public void SetScale(int x, float scale)
        {
            animations[x].scale = scale;
        }

        public void SetLoopBehavior(int x, uber_Texture.LoopBahvior behavior)
        {
            animations[x].animation_loop_behavior = behavior;
        }

        public void SetMovementMultiplier(int x, bool use_multiplier)
        {
            animations[x].use_movement_multiplier = use_multiplier;
        }

    }
}
