/*
 * Animates one textured sprite by stepping its rotation, size, opacity, position and tint colour
 * once per call to Update, either linearly or along a smoothstep curve, and then draws the result
 * with a SpriteBatch. Each property has an origin value, a target value, a rate counted in
 * updates, a pause counted in updates, a mode and a loop behaviour. The add_* setters fill these
 * in, and refresh() copies the origins into the current values and resets every timer and wait
 * counter. Update asserts that refresh_required is false, so after most add_* calls the caller
 * must call refresh() before the next update. Textures come from an uber_TextureManager, whose
 * standard animation supplies both the texture that is drawn and the rectangle from which
 * refresh() derives the draw origin.
 */
using System;
using System.Linq;

using FarseerPhysics;
using FarseerPhysics.SamplesFramework;
using Runers.Framework;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Runers.ScreenSystem;

using System.Diagnostics;

namespace UberLibrary
{
    public class uber_Image
    {
        public ImageCallback clicked_callback = null;

        /// <summary>
        /// Invoked from either Draw overload with this image, but only when the mouse point lies
        /// inside the image's on-screen rectangle. That rectangle is shifted left and up by half
        /// the current size.
        /// </summary>
        public ImageCallback hover_draw_callback = null;
        
        // 이미지에 첨부된 사용자 정의 데이터입니다.
        public object user_data = null;

        /// <summary>
        /// Assigned only by the (ScreenManager, x, y, path) constructor. The other constructors
        /// leave it null, so code that reads it must not assume an image built from textures has
        /// it.
        /// </summary>
        public ScreenManager sm;

        public bool is_sim_units = false;

        /// <summary>
        /// Puts every animation field into a resting state. All modes and loop behaviours are none,
        /// both sizes are 64x64 and opacities are 1, so Update changes nothing until an add_* call
        /// configures a property.
        /// </summary>
        private void _default()
        {
            rotation_reversed = false;
            position_reversed = false;
            opacity_reversed = false;
            scale_reversed = false;
            color_reversed = false;

            current_x = 0.0f;
            current_y = 0.0f;
            current_rotation = 0.0f;
            current_size = new Vector2(64, 64);
            current_opacity = 1;
            origin_xy = Vector2.Zero;

            color_timer = 0;
            position_timer = 0;
            opacity_timer = 0;
            scale_timer = 0;
            rotation_timer = 0;

            expired = false;
            expiration_time = 0;
            expiration_timer = 0;

            origin_color = Color.White;
            target_color = Color.White;

            color_rate = 0;

            color_mode = ColorMode.none;
            color_loop_behavior = ColorLoopBehavior.none;

            origin_x = 0;
            origin_y = 0;

            target_x = 0;
            target_y = 0;

            position_rate = 0;
            position_pause = 0;

            position_mode = PositionMode.none;
            position_loop_behavior = PositionLoopBehavior.none;

            origin_is_center = true;
            origin_angle = 0;
            target_angle = 0;

            rotation_rate = 0;
            rotation_pause = 0;

            rotation_mode = RotationMode.none;
            rotation_loop_behavior = RotationLoopBehavior.none;

            origin_size = new Vector2(64, 64);
            target_size = new Vector2(64, 64);

            size_rate = 1;
            scale_pause = 0;

            scale_mode = ScaleMode.none;
            scale_loop_behavior = ScaleLoopBehavior.none;

            origin_opacity = 1;
            target_opacity = 1;

            opacity_rate = 0;
            opacity_pause = 0;
            opacity_mode = OpacityMode.none;
            opacity_loop_behavior = OpacityLoopBehavior.none;
        }

        /// <summary>
        /// Registers the single texture as an animation and selects index 0 as the standard
        /// animation. It then calls refresh() itself, so this image can be updated immediately
        /// without tripping the refresh assertion in Update.
        /// </summary>
        public uber_Image(Texture2D tex, float x, float y)
        {
            // _default must run before origin_x/origin_y are assigned, because it resets both to
            // zero.
            _default();

            origin_x = x;
            origin_y = y;

            texture_manager = new uber_TextureManager();

            texture_manager.RegisterAnimation(tex);
            texture_manager.SetStandardAnimation(0);

            refresh();
        }

        /// <summary>
        /// Chains to the four-argument constructor with the origin at 0,0. That constructor leaves
        /// refresh_required set, so refresh() is still needed before the first Update.
        /// </summary>
        public uber_Image( ScreenManager sm, params string[] path ):
            this( sm, 0,0, path ) { }

        /// <summary>
        /// Creates an empty texture manager with no animation registered. Any texture must be added
        /// with set_texture before Draw, GetTexture or refresh() index into the animations.
        /// </summary>
        public uber_Image()
        {
            _default();
            texture_manager = new uber_TextureManager();
        }

        /// <summary>
        /// Registers all given textures in one call and selects the last index of animations as the
        /// standard animation. Unlike the single-texture constructor, this one does not call
        /// refresh().
        /// </summary>
        public uber_Image(params Texture2D[] textures)
        {
            _default();

            texture_manager = new uber_TextureManager();

            texture_manager.RegisterAnimation(textures);
            texture_manager.SetStandardAnimation(texture_manager.animations.Count - 1);
        }

        /// <summary>
        /// Loads the texture by path through the screen manager and selects the last registered
        /// animation. It sets refresh_required rather than calling refresh(), so the caller must
        /// call refresh() (directly or through add_position) before Update.
        /// </summary>
        public uber_Image( ScreenManager sm, float x, float y, params string[] path)
        {
            this.sm = sm;
            _default();

            texture_manager = new uber_TextureManager();

            texture_manager.RegisterAnimation( sm, path );
            texture_manager.SetStandardAnimation(texture_manager.animations.Count - 1);

            origin_x = x;
            origin_y = y;

            refresh_required = true;
        }

        /// <summary>
        /// Each set_texture overload registers another animation and makes the last one the
        /// standard animation. None of them calls refresh(), so origin_xy keeps the value computed
        /// for the previous texture until refresh() runs again.
        /// </summary>
        public void set_texture( ScreenManager sm, string path )
        {
            texture_manager.RegisterAnimation( sm, path );
            texture_manager.SetStandardAnimation(texture_manager.animations.Count - 1);
        }

        /// <summary>
        /// Sprite-sheet variant. The frame size, the number of frames across and down, and the
        /// frame points are passed straight to RegisterAnimation, which interprets them.
        /// </summary>
        public void set_texture( ScreenManager sm, string path,
            int frame_width,
            int frame_height,
            int num_frames_wide,
            int num_frames_high,
            params Point[] points )
        {
            texture_manager.RegisterAnimation( sm,
                path,
                frame_width,
                frame_height,
                num_frames_wide,
                num_frames_high,
                points );

            texture_manager.SetStandardAnimation(texture_manager.animations.Count - 1);
        }

        /// <summary>
        /// Sprite-sheet variant that also takes border widths and an explicit origin. All of these
        /// are forwarded unchanged to RegisterAnimation.
        /// </summary>
        public void set_texture( ScreenManager sm,
            string path,
            int frame_width,
            int width_border,
            int frame_height,
            int height_border,
            int num_frames_wide,
            int num_frames_high,
            Vector2 overridden_origin,
            params Point[] points )
        {
            texture_manager.RegisterAnimation( sm,
                path,
                frame_width,
                width_border,
                frame_height,
                height_border,
                num_frames_wide,
                num_frames_high,
                overridden_origin,
                points );

            texture_manager.SetStandardAnimation(texture_manager.animations.Count - 1);
        }

        /// <summary>
        /// Returns the uber_Texture entry at the manager's standard_animation index, not the
        /// Texture2D that Draw passes to SpriteBatch.
        /// </summary>
        public uber_Texture GetTexture()
        {
            return texture_manager.animations[texture_manager.standard_animation];
        }

        // refresh_required: 속성이 바뀐 뒤 refresh()가 호출되어야 하는지 표시합니다.
        private bool refresh_required { get; set; }

        // 처음은 모두 false입니다.  
        // 기본적으로 현재 값은 원점과 같습니다.  
        // 그래서 이미지가 정지되어 있습니다.
        private bool rotation_reversed { get; set; }
        private bool position_reversed { get; set; }
        private bool opacity_reversed { get; set; }    
        private bool scale_reversed { get; set; }
        private bool color_reversed { get; set; }

        /// <summary>
        /// Each *_timer counts updates spent moving in the current direction. A pass ends once it
        /// reaches the matching rate (opacity, position, rotation and scale) or exceeds it
        /// (colour).
        /// </summary>
        private int rotation_timer { get; set; }

        private int position_timer { get; set; }
        private int scale_timer { get; set; }
        private int opacity_timer { get; set; }
        private int color_timer { get; set; }

        //
        // 이미지의 현재 값입니다.
        //
        public float current_x { get; set; }
        public float current_y { get; set; }
        private float current_rotation { get; set; }
        private Vector2 current_size { get; set; }
        public float current_opacity { get; set; }
        private Color current_color { get; set; }

        //
        // origin_xy 변수는 직접 설정할 수 없으며
        // origin_is_center에 따라 refresh()에서 생성됩니다.
        //
        private Vector2 origin_xy { get; set; }

        public bool expired { get; set; }

        // 만료 전 실행 시간(업데이트 횟수)
        private int expiration_time { get; set; }

        public int expiration_timer { get; set; }

        /// <summary>
        /// The current, animated position, not the origin. It reflects movement applied by Update
        /// since the last refresh().
        /// </summary>
        public Vector2 PixelPosition
        {
            get
            {
                return new Vector2(current_x, current_y);
            }
        }

        /// <summary>
        /// 현재 바운드 상자를 가져옵니다.
        /// </summary>
        public Rectangle CurrentBoundingBox
        {
            // The box is centred on current_x/current_y. For example, x 100, y 50 and size 64x32
            // give Rectangle(68, 34, 64, 32), with each value rounded through uber_Misc.Round.
            get
            {
                return new Rectangle(
                    uber_Misc.Round(current_x - current_size.X / 2),
                    uber_Misc.Round(current_y - current_size.Y / 2),
                    uber_Misc.Round(current_size.X),
                    uber_Misc.Round(current_size.Y)
                );
            }
        }

        public uber_TextureManager texture_manager { get; set; }
        /// <summary>
        /// Resets the image to the start of every animation. It copies each origin into its current
        /// value, recomputes origin_xy from the current texture, clears every reversed flag and
        /// zeroes the timers. It is called from the Texture2D constructor and both position
        /// setters, and it must follow the other add_* calls before Update.
        /// </summary>
        public void refresh()
        {
            //1. 현재 지위를 원점으로
            current_x = origin_x;
            current_y = origin_y;
            current_rotation = origin_angle;
            current_size = origin_size;
            current_opacity = origin_opacity;
            current_color = origin_color;

            // For a sprite sheet, the origin is derived from the current frame rectangle.
            // Otherwise it is derived from a rectangle covering the whole texture. When
            // origin_is_center is false, drawing pivots on the top-left corner.
            if (origin_is_center)
            {
                if (texture_manager.IsCurrentSpritesheet())
                    origin_xy =
                        texture_manager.GetTextureOrigin(
                        texture_manager.GetTextureRect());
                else
                    origin_xy =
                        texture_manager.GetTextureOrigin(
                        new Rectangle(
                            0,
                            0,
                            texture_manager.GetTexture().Width,
                            texture_manager.GetTexture().Height
                        )
                        );
            }
            else
                origin_xy = Vector2.Zero;

            //2.되돌리기 비활성화
            rotation_reversed = false;
            position_reversed = false;
            opacity_reversed = false;
            scale_reversed = false;
            color_reversed = false;

            //3.초기 테스트
            rotation_wait = rotation_pause;
            scale_wait = scale_pause;
            position_wait = position_pause;
            opacity_wait = opacity_pause;
            color_wait = color_pause;
            color_timer = 0;
            position_timer = 0;
            opacity_timer = 0;
            scale_timer = 0;
            rotation_timer = 0;
            // Restarting the expiration count here means refresh() also restarts an add_expire
            // countdown from zero, although it does not clear an already-set expired flag.
            expiration_timer = 0;

            //4.재정독을 끄다
            refresh_required = false;
        }

        /// <summary>
        ///모든 변수가 서로 일치하는지 확인합니다.
        /// 그렇지 않으면 오류가 있습니다.
        /// </summary>
        public void check()
        {
            // Trace.Assert reports when its condition is false. A clockwise rotation needs target
            // >= origin and a counterclockwise one needs target <= origin, because the step
            // (target - origin) / rate must have the sign the mode moves in.
            Trace.Assert(rotation_mode != RotationMode.clockwise || (target_angle >= origin_angle),
                "Target angle error.",
                "The target angle is smaller than the origin when it should be larger."
                );

            Trace.Assert(rotation_mode != RotationMode.counterclockwise || (target_angle <= origin_angle),
                "Target angle error.",
                "The target angle is larger than the origin when it should be smaller."
                );

            Trace.Assert(origin_opacity >= 0 && origin_opacity <= 1,
                "Opacity error.",
                "Opacity is not between 0 and 1."
                );

            Trace.Assert(rotation_mode != RotationMode.counterclockwise || (target_angle <= origin_angle),
                "Target angle error.",
                "The target angle is larger than the origin when it should be smaller."
                );
        }

        //--------------------------------

        //
        // 업데이트 한 번에 적용할 변화량(예: diff/rate)을 계산합니다.
        //

        private float convert_linear_rate(float start, float end, float rate)
        {
            // Amount added per update in linear mode. For example, start 0, end 100 and rate 50
            // give 2 per update, so after 50 updates the value has covered the whole distance. A
            // rate of 0 makes this a float division by zero.
            return (end - start) / rate;
        }

        /// <summary>
        /// Returns an absolute value rather than a step. current_timer / rate is the fraction of
        /// the pass, passed to MathHelper.SmoothStep. With start 0, end 1 and rate 4, timers 0 to 3
        /// give 0, 0.15625, 0.5 and 0.84375, and the loop-end code handles timer 4.
        /// </summary>
        private float convert_exponential_rate(float start, float end, float rate, float current_timer)
        {
            return MathHelper.SmoothStep(start, end, current_timer / rate);
        }

        /// <summary>
        /// Component-wise linear step for sizes. For example, origin 64x64, target 128x32 and rate
        /// 32 give (2, -1) per update.
        /// </summary>
        private Vector2 convert_rate(Vector2 start, Vector2 end, float rate)
        {
            return new Vector2((end.X - start.X) / rate, (end.Y - start.Y) / rate);
        }

        public int drawn = 5;

        /// <summary>
        /// Holds a fixed angle. With origin equal to target and rate 1, each clockwise update adds
        /// (a - a) / 1 = 0, the timer reaches 1 at once, and return_to_start snaps the angle back
        /// to target_angle. The angle therefore never changes.
        /// </summary>
        public void add_rotation(float origin_angle)
        {
            this.origin_angle = origin_angle;
            this.target_angle = origin_angle;
            this.rotation_rate = 1;
            this.rotation_pause = 0;

            this.rotation_mode = RotationMode.clockwise;
            this.rotation_loop_behavior = RotationLoopBehavior.return_to_start;

            refresh_required = true;
            check();
        }

        /// <summary>
        /// Full rotation setup. The rate is the number of updates per pass and the pause is the
        /// number of updates waited between passes. check() runs afterwards, so a direction that
        /// contradicts the mode is reported immediately.
        /// </summary>
        public void add_rotation(float origin_angle,
                          float target_angle, float rotation_rate,
            int rotation_pause,
            RotationMode rotation_mode,
            RotationLoopBehavior rotation_loop_behavior)
        {
            this.origin_angle = origin_angle;
            this.target_angle = target_angle;
            this.rotation_rate = rotation_rate;
            this.rotation_pause = rotation_pause;

            this.rotation_mode = rotation_mode;
            this.rotation_loop_behavior = rotation_loop_behavior;

            refresh_required = true;
            check();
        }


        /// <summary>
        /// Holds a fixed size. Equal origin and target with rate 1 make every linear step zero and
        /// end each pass on the next update.
        /// </summary>
        public void add_scale(Vector2 origin_size)
        {
            this.origin_size = origin_size;
            this.target_size = origin_size;
            this.size_rate = 1;
            this.scale_pause = 0;

            this.scale_mode = ScaleMode.linear;
            this.scale_loop_behavior = ScaleLoopBehavior.return_to_start;
            refresh_required = true;
        }

        /// <summary>
        /// Full scale setup. Unlike the rotation setter, this one does not call check(); none of
        /// the asserts in check() concern size anyway.
        /// </summary>
        public void add_scale(Vector2 origin_size,
                                Vector2 target_size,
                                float size_rate,
            int size_pause,
            ScaleMode scale_mode,
            ScaleLoopBehavior scale_loop_behavior)
        {
            this.origin_size = origin_size;
            this.target_size = target_size;
            this.size_rate = size_rate;
            this.scale_pause = size_pause;

            this.scale_mode = scale_mode;
            this.scale_loop_behavior = scale_loop_behavior;

            refresh_required = true;
        }

        /// <summary>
        /// Plays the size change once. With loop behaviour none, the pass ends by flipping
        /// scale_reversed, after which Update's outer condition skips scaling for good.
        /// </summary>
        public void add_scale(Vector2 origin_size,
            Vector2 target_size,
            float size_rate
            )
        {
            this.origin_size = origin_size;
            this.target_size = target_size;
            this.size_rate = size_rate;
            this.scale_pause = 0;

            this.scale_mode = ScaleMode.linear;
            this.scale_loop_behavior = ScaleLoopBehavior.none;

            refresh_required = true;
            check();
        }

        /// <summary>
        /// Holds a fixed opacity. Origin and target are equal, so each linear step is zero. check()
        /// then asserts that the value lies between 0 and 1.
        /// </summary>
        public void add_opacity(float origin_opacity)
        {
            this.origin_opacity = origin_opacity;
            this.target_opacity = origin_opacity;
            this.opacity_rate = 1;
            this.opacity_pause = 0;
            this.opacity_mode = OpacityMode.linear;
            this.opacity_loop_behavior = OpacityLoopBehavior.return_to_start;
            refresh_required = true;
            check();
        }

        /// <summary>
        /// Full opacity setup. Only origin_opacity is range-checked by check(); target_opacity is
        /// not. Exponential mode moves along a smoothstep curve instead of by equal steps.
        /// </summary>
        public void add_opacity(float origin_opacity,
                                   float target_opacity,
                                   float opacity_rate,
            int opacity_pause,
            OpacityMode opacity_mode,
            OpacityLoopBehavior opacity_loop_behavior = OpacityLoopBehavior.none)
        {
            this.origin_opacity = origin_opacity;
            this.target_opacity = target_opacity;
            this.opacity_rate = opacity_rate;
            this.opacity_pause = opacity_pause;

            this.opacity_mode = opacity_mode;
            this.opacity_loop_behavior = opacity_loop_behavior;

            refresh_required = true;
            check();
        }

        /// <summary>
        /// Single linear fade with no pause and no repeat. For example, 1 to 0 over rate 30 lowers
        /// opacity by 1/30 per update and then stops.
        /// </summary>
        public void add_opacity(float origin_opacity, float target_opacity, float opacity_rate)
        {
            this.origin_opacity = origin_opacity;
            this.target_opacity = target_opacity;
            this.opacity_rate = opacity_rate;
            this.opacity_pause = 0;

            this.opacity_mode = OpacityMode.linear;
            this.opacity_loop_behavior = OpacityLoopBehavior.none;

            refresh_required = true;
            check();
        }

        //
        // 이러한 값은 외부에서 설정되며
        // refresh() 중에 현재 값으로 적용됩니다.
        public Vector2 origin_position {
            get
            {
                return new Vector2(origin_x, origin_y);
            }
            set
            {
                // Writing origin_position only changes the origin. The image does not move until
                // refresh() copies the origin into current_x/current_y.
                this.origin_x = value.X;
                this.origin_y = value.Y;
            }
        }

        /// <summary>
        /// Start point of position animation. refresh() copies it into current_x/current_y, and the
        /// reverse pass snaps back to it.
        /// </summary>
        public float origin_x { get; set; }
        public float origin_y { get; set; }

        public float target_x { get; set; }
        public float target_y { get; set; }

        /// <summary>
        /// Length of one position pass in updates. The pass ends when position_timer reaches it, so
        /// a non-integer rate ends on the first whole count at or above it.
        /// </summary>
        public float position_rate { get; set; }
        /// <summary>
        /// Counts updates of the pause between passes. Reaching position_pause resets
        /// position_timer and, for return_to_start, moves the image back to the origin. For
        /// expires, it marks the image expired.
        /// </summary>
        public int position_wait { get; set; }
        public int position_pause { get; set; }

        public PositionMode position_mode { get; set; }
        public PositionLoopBehavior position_loop_behavior { get; set; }

        //
        // true이면 원점을 이미지 중앙에 배치하고,
        // 그렇지 않으면 0,0입니다.
        // 이것은 refresh() 함수에서 설정됩니다.
        //
        public bool origin_is_center { get; set; }

        public float origin_angle { get; set; }
        public float target_angle { get; set; }
        public float rotation_rate { get; set; }

        public int rotation_wait { get; set; }
        public int rotation_pause { get; set; }
        public RotationMode rotation_mode { get; set; }
        public RotationLoopBehavior rotation_loop_behavior { get; set; }

        public Vector2 origin_size { get; set; }
        public Vector2 target_size { get; set; }

        public float size_rate { get; set; }
        public int scale_wait { get; set; }
        public int scale_pause { get; set; }

        public ScaleMode scale_mode { get; set; }
        public ScaleLoopBehavior scale_loop_behavior { get; set; }

        public float origin_opacity {get; set; }
        public float target_opacity {get; set; }
        public float opacity_rate { get; set; }

        public int opacity_wait { get; set; }
        public int opacity_pause { get; set; }

        public OpacityMode opacity_mode { get; set; }
        public OpacityLoopBehavior opacity_loop_behavior { get; set; }

        public Color origin_color { get; set; }
        public Color target_color { get; set; }

        /// <summary>
        /// Colour rate is a float here, but the add_color setters accept only int. The colour pass
        /// ends when color_timer exceeds this value rather than reaches it.
        /// </summary>
        public float color_rate { get; set; }
        public int color_pause {get; set; }
        public int color_wait {get; set; }

        public ColorMode color_mode { get; set; }
        public ColorLoopBehavior color_loop_behavior { get; set; }

        //
        // ColorLoopBehavior는 재생 후 수행할 작업입니다.
        //
        public enum ColorLoopBehavior
        {
            /// <summary>
            /// What Update does at the end of a pass. The "none" value plays once and stops,
            /// because the pass ends by setting the reversed flag and Update then skips the
            /// property. Return_to_start replays from the origin, "reverse" moves back and forth
            /// between origin and target, and "expires" marks the image expired.
            /// </summary>
            none,
            return_to_start,
            reverse,
            expires
        }

        public enum ColorMode
        {
            none,
            linear,
        }

        public enum OpacityLoopBehavior
        {
            none,
            return_to_start,
            reverse,
            expires
        }

        public enum OpacityMode
        {
            /// <summary>
            /// Linear adds a fixed step per update. Exponential sets the value directly from
            /// SmoothStep of the elapsed fraction, so it starts and finishes slowly.
            /// </summary>
            none,
            linear,
            exponential,
        }

        public enum PositionLoopBehavior
        {
            none,
            return_to_start,
            reverse,
            expires
        }

        public enum PositionMode
        {
            none,
            linear,
            exponential,
        }

        public enum RotationLoopBehavior
        {
            none,
            return_to_start,
            reverse,
            expires
        }

        public enum RotationMode
        {
            /// <summary>
            /// Clockwise adds the step (target - origin) / rate, and counterclockwise adds the same
            /// step, which is negative because check() requires target &lt;= origin.
            /// </summary>
            none,
            clockwise,
            counterclockwise,
        }

        public enum ScaleLoopBehavior
        {
            none,
            return_to_start,
            reverse,
            expires
        }

        public enum ScaleMode
        {
            none,
            linear,
        }

        /// <summary>
        /// Sets how many updates the image lives. An expiration_time of 0 never expires, because
        /// the countdown in Update only runs while expiration_timer is below it. For example, 3
        /// sets expired during the third update.
        /// </summary>
        public void add_expire( int expiration_time )
        {
            this.expiration_time = expiration_time;
            refresh_required = true;
            check();
        }

        /// <summary>
        /// Places the image at a fixed point and calls refresh() at once. This also resets every
        /// other property's current value and timer to its origin.
        /// </summary>
        public void add_position(Vector2 position)
        {
            this.origin_x = position.X;
            this.origin_y = position.Y;
            this.target_x = position.X;
            this.target_y = position.Y;
            this.position_rate = 1;
            this.position_pause = 0;
            this.position_mode = PositionMode.linear;
            this.position_loop_behavior = PositionLoopBehavior.return_to_start;
            refresh();
        }

        /// <summary>
        /// Full position setup. It sets refresh_required instead of refreshing, so the caller must
        /// call refresh() before the next Update.
        /// </summary>
        public void add_position( float origin_x,
                                float origin_y,
                                float target_x,
                                float target_y,
                                float position_rate,
            int position_pause,
            PositionMode position_mode,
            PositionLoopBehavior position_loop_behavior = PositionLoopBehavior.none)
        {
            this.origin_x = origin_x;
            this.origin_y = origin_y;
            this.target_x = target_x;
            this.target_y = target_y;
            this.position_rate = position_rate;
            this.position_pause = position_pause;

            this.position_mode = position_mode;
            this.position_loop_behavior = position_loop_behavior;

            refresh_required = true;
            check();
        }

/// <summary>
/// One linear move from origin to target that stops at the end. Because it calls refresh() itself,
/// the image jumps to the origin immediately and no separate refresh is needed.
/// </summary>
public void add_position( float origin_x,
                          float origin_y,
                          float target_x,
                          float target_y,
                          float position_rate)
{
    this.origin_x = origin_x;
    this.origin_y = origin_y;
    this.target_x = target_x;
    this.target_y = target_y;
    this.position_rate = position_rate;
    this.position_pause = 0;

    this.position_mode = PositionMode.linear;
    this.position_loop_behavior = PositionLoopBehavior.none;

    refresh();
}

        /// <summary>
        /// Holds a fixed tint. Origin and target are equal, so each linear colour step is zero.
        /// </summary>
        public void add_color( Color origin_color )
        {
            this.origin_color = origin_color;
            this.target_color = origin_color;
            this.color_rate = 1;
            this.color_pause = 0;
            this.color_mode = ColorMode.linear;
            this.color_loop_behavior = ColorLoopBehavior.return_to_start;

            refresh_required = true;
            check();
        }

        /// <summary>
        /// Full colour setup. The rate is converted to float on assignment, and the pause is
        /// counted in updates like the other properties.
        /// </summary>
        public void add_color( Color origin_color,
            Color target_color,
            int color_rate,
            int color_pause,
            ColorMode color_mode,
            ColorLoopBehavior color_loop_behavior )
        {
            this.origin_color = origin_color;
            this.target_color = target_color;
            this.color_rate = color_rate;
            this.color_pause = color_pause;

            this.color_mode = color_mode;
            this.color_loop_behavior = color_loop_behavior;

            refresh_required = true;
            check();
        }

        /// <summary>
        /// Single linear tint change with no pause and loop behaviour none. The colour stops
        /// changing once color_timer passes color_rate.
        /// </summary>
        public void add_color( Color origin_color,
            Color target_color,
            int color_rate )
        {
            this.origin_color = origin_color;
            this.target_color = target_color;
            this.color_rate = color_rate;
            this.color_pause = 0;

            this.color_mode = ColorMode.linear;
            this.color_loop_behavior = ColorLoopBehavior.none;

            refresh_required = true;
            check();
        }

        /// <summary>
        /// Advances the texture animation, the expiration countdown, and then rotation, scale,
        /// opacity, position and colour, in that order, each by one step. Every property follows
        /// the same cycle: wait out the pause, step forward for rate updates, apply the loop
        /// behaviour, and optionally step back in reverse.
        /// </summary>
        public void Update( GameTime theGameTime )
        {
            // The texture manager is updated before the expired check, so frame animation keeps
            // advancing even after the image has expired.
            texture_manager.Update();

            if ( expired )
                return;

            // The expiration check does not return, so the update in which expired is first set
            // still applies all property steps. Only the following updates return early.
            if (expiration_timer < expiration_time)
            {
                expiration_timer++;

                if ( expiration_timer == expiration_time )
                    expired = true;
            }

            // 처리 시작 - 회전/스케일/위치/불투명도/색상
            // 전환

            Trace.Assert(refresh_required == false,
                "String refresh",
                "String requires refresh. Modified attributes are not applied to the rotation properly.");

            if (rotation_mode != RotationMode.none)
            { //먼저 회전!
                // Stepping continues while the loop behaviour is anything but none, or while the
                // first pass has not finished. With none, the end-of-pass code sets
                // rotation_reversed, which then stops rotation permanently.
                if (rotation_loop_behavior != RotationLoopBehavior.none || rotation_reversed == false)
                {
                    // 지연이 작동해야 합니다.
                    // 따라서 값이 회전 지연 값과 같지 않을 때마다,
                    if (rotation_wait < rotation_pause)
                    {
                        // With a pause of 0 this branch is never entered, because 0 < 0 is false.
                        // The post-pass reset of rotation_timer is then done in the end-of-pass
                        // code instead.
                        rotation_wait++;

                        // 결과가 첫 번째 회전 지연 값과 같은 경우,
                        if (rotation_wait == rotation_pause)
                        {
                            // 타이머 값을 0으로 재설정합니다.  
                            // 처리가 새로 시작됩니다.
                            rotation_timer = 0;

                            // When a pause is set, return_to_start jumps back to the origin here
                            // at the end of the wait, and expires marks the image expired after
                            // waiting.
                            if (rotation_loop_behavior == RotationLoopBehavior.return_to_start)//reset start
                                current_rotation = origin_angle;
                            else if (rotation_loop_behavior == RotationLoopBehavior.expires)
                                expired = true;
                        }
                    }
                    else if (rotation_reversed == false)
                    {
                        // Forward clockwise pass. Example: origin 0, target 3.14 and rate 10 add
                        // 0.314 per update, and on the tenth update the timer reaches the rate and
                        // the angle is set exactly to target_angle.
                        if (rotation_mode == RotationMode.clockwise)
                        {
                            // 값을 증가시킵니다.
                            current_rotation += convert_linear_rate(origin_angle, target_angle, rotation_rate);
                            rotation_timer++;

                            if (rotation_timer >= rotation_rate)
                            {
                                if (rotation_loop_behavior == RotationLoopBehavior.return_to_start)//reset start
                                {
                                    current_rotation = target_angle;
                                    rotation_wait = 0;
                                }
                                else if (rotation_loop_behavior == RotationLoopBehavior.reverse)
                                {
                                    current_rotation = target_angle;
                                    rotation_wait = 0;
                                    rotation_reversed = !rotation_reversed;
                                }
                                else if (rotation_pause == 0 && rotation_loop_behavior == RotationLoopBehavior.expires)
                                    expired = true;
                                else
                                {
                                    // Loop behaviour none, and expires with a pause, both end up
                                    // here. Setting the reversed flag stops a none rotation. For
                                    // expires, the next updates count the pause, and expired is
                                    // set when the wait completes.
                                    rotation_wait = 0;
                                    rotation_reversed = !rotation_reversed;
                                }

                                // With a pause, the timer is cleared later when the wait
                                // completes. Without one, it must be cleared here or the next pass
                                // would end after a single step.
                                if (rotation_pause == 0)
                                    rotation_timer = 0;
                            }
                        }
                        else if (rotation_mode == RotationMode.counterclockwise)
                        {
                            // 값을 증가시킵니다.
                            current_rotation += convert_linear_rate(origin_angle, target_angle, rotation_rate);
                            rotation_timer++;
                            if (rotation_timer >= rotation_rate)
                            {
                                // Unlike the clockwise branch, return_to_start snaps to
                                // origin_angle at the end of a counterclockwise pass, while
                                // reverse snaps to target_angle before turning back.
                                if (rotation_loop_behavior == RotationLoopBehavior.return_to_start)
                                {
                                    // 시작 지점 재설정
                                    current_rotation = origin_angle;
                                    rotation_wait = 0;
                                }
                                else if (rotation_loop_behavior == RotationLoopBehavior.reverse)
                                {
                                    // 시작지점을 끝점으로 설정한다.
                                    current_rotation = target_angle;
                                    rotation_wait = 0;
                                    rotation_reversed = !rotation_reversed;
                                }
                                else if (rotation_pause == 0 && rotation_loop_behavior == RotationLoopBehavior.expires)
                                    expired = true;
                                else
                                {
                                    rotation_wait = 0;
                                    rotation_reversed = !rotation_reversed;
                                }
                                if (rotation_pause == 0)
                                    rotation_timer = 0;
                            }
                        }
                    }
                    else if ((rotation_reversed) == true)
                    {
                        // Return leg of a clockwise reverse loop. Subtracting the positive step
                        // walks the angle back down, and after rate updates it is snapped to
                        // origin_angle and the direction flips forward again.
                        if (rotation_mode == RotationMode.clockwise)
                        {
                            current_rotation -= convert_linear_rate(origin_angle, target_angle, rotation_rate);

                            rotation_timer += 1;
                            if (rotation_timer >= rotation_rate)
                            {
                                current_rotation = origin_angle;
                                rotation_wait = 0;
                                rotation_reversed = !rotation_reversed;

                                if (rotation_pause == 0)
                                    rotation_timer = 0;
                            }
                        }
                        else if (rotation_mode == RotationMode.counterclockwise)
                        {
                            // This branch subtracts the per-update step, which is negative here, so
                            // the angle climbs back toward the origin.
                            // It ends on the angle comparison rather than on the timer.
                            current_rotation -= convert_linear_rate(origin_angle, target_angle, rotation_rate);
                            if (current_rotation >= origin_angle)
                            {
                                current_rotation = origin_angle;
                                rotation_wait = 0;
                                rotation_reversed = !rotation_reversed;

                                if (rotation_pause == 0)
                                    rotation_timer = 0;
                            }
                        }
                    }
                }
            }

            // 스케일에 대해 위에서 설명한 것과 동일한 단계
            if (scale_mode != ScaleMode.none)
            {
                // Scale uses the same wait, forward, end-of-pass and reverse cycle as rotation,
                // with whole Vector2 steps from convert_rate. Only linear mode moves the size.
                if (scale_loop_behavior != ScaleLoopBehavior.none || scale_reversed == false)
                {
                    if (scale_wait < scale_pause)
                    {
                        scale_wait++;
                        if (scale_wait == scale_pause)
                        {
                            scale_timer = 0;

                            if (scale_loop_behavior == ScaleLoopBehavior.return_to_start)
                                current_size = origin_size;
                            else if (scale_loop_behavior == ScaleLoopBehavior.expires)
                                expired = true;
                        }
                    }
                    else if (scale_reversed == false)
                    {
                        if (scale_mode == ScaleMode.linear)
                        {
                            // Example: origin 64x64, target 128x128 and rate 16 grow the size by
                            // 4x4 per update. The sixteenth update reaches the rate and applies
                            // the loop behaviour.
                            current_size += convert_rate(origin_size, target_size, size_rate);

                            scale_timer += 1;
                            if (scale_timer >= size_rate)
                            {
                                if (scale_loop_behavior == ScaleLoopBehavior.return_to_start)//reset start
                                {
                                    current_size = origin_size;
                                    scale_wait = 0;
                                }
                                else if (scale_loop_behavior == ScaleLoopBehavior.reverse)
                                {
                                    current_size = target_size;
                                    scale_wait = 0;
                                    scale_reversed = !scale_reversed;
                                }
                                else if (scale_pause == 0 && scale_loop_behavior == ScaleLoopBehavior.expires)
                                    expired = true;
                                else
                                {
                                    scale_wait = 0;
                                    scale_reversed = !scale_reversed;
                                }
                                if (scale_pause == 0)
                                    scale_timer = 0;
                            }
                        }
                    }
                    else if (scale_reversed && scale_mode == ScaleMode.linear)
                    {
                        // The reverse leg subtracts the same per-update vector. After size_rate
                        // updates it snaps to origin_size, so accumulated float error does not
                        // carry into the next pass.
                        current_size = current_size - convert_rate(origin_size, target_size, size_rate);

                        scale_timer += 1;
                        if (scale_timer >= size_rate)
                        {
                            current_size = origin_size;
                            scale_wait = 0;
                            scale_reversed = !scale_reversed;

                            if (scale_pause == 0)
                                scale_timer = 0;
                        }
                    }
                }
            }

            // 투명도에 동일한 단계가 적용됩니다.
            if (opacity_mode != OpacityMode.none)
            {
                // Opacity follows the same cycle. The end-of-pass check below is shared by the
                // linear and exponential branches, so both end after opacity_rate updates.
                if (opacity_loop_behavior != OpacityLoopBehavior.none || opacity_reversed == false)
                {
                    if (opacity_wait < opacity_pause)
                    {
                        opacity_wait++;
                        if (opacity_wait == opacity_pause)
                        {
                            opacity_timer = 0;
                            if (opacity_loop_behavior == OpacityLoopBehavior.return_to_start)
                                current_opacity = origin_opacity;
                            else if (opacity_loop_behavior == OpacityLoopBehavior.expires)
                                expired = true;
                        }
                    }
                    else if (opacity_reversed == false)
                    {
                        if (opacity_mode == OpacityMode.linear)
                        {
                            current_opacity += convert_linear_rate(origin_opacity, target_opacity, opacity_rate);

                            opacity_timer += 1;
                        }
                        else if (opacity_mode == OpacityMode.exponential)
                        {
                            // Exponential mode assigns rather than accumulates. Because the timer
                            // is read before it is incremented, the first update of a pass yields
                            // exactly origin_opacity, and the last step lands just short of the
                            // target.
                            current_opacity = convert_exponential_rate(origin_opacity, target_opacity, opacity_rate, opacity_timer);
                            opacity_timer += 1;
                        }

                        // On a return_to_start or reverse loop the value is snapped to
                        // target_opacity. This also covers the exponential case, where the curve
                        // never reached the target on its own.
                        if (opacity_timer >= opacity_rate)
                        {
                            if (opacity_loop_behavior == OpacityLoopBehavior.return_to_start)
                            {
                                current_opacity = target_opacity;
                                opacity_wait = 0;
                            }
                            else if (opacity_loop_behavior == OpacityLoopBehavior.reverse)
                            {
                                current_opacity = target_opacity;
                                opacity_wait = 0;
                                opacity_reversed = !opacity_reversed;
                            }
                            else if (opacity_pause == 0 && opacity_loop_behavior == OpacityLoopBehavior.expires)
                                expired = true;
                            else
                            {
                                opacity_wait = 0;
                                opacity_reversed = !opacity_reversed;
                            }

                            if (opacity_pause == 0)
                                opacity_timer = 0;
                        }
                    }
                    else if (opacity_reversed)
                    {
                        if (opacity_mode == OpacityMode.linear)
                        {
                            current_opacity -= convert_linear_rate(origin_opacity, target_opacity, opacity_rate);

                            opacity_timer += 1;
                        }
                        else if (opacity_mode == OpacityMode.exponential)
                        {
                            // Start and end are swapped, so the reverse leg follows the same
                            // smoothstep curve from target back to origin, starting at
                            // target_opacity on the first step.
                            current_opacity = convert_exponential_rate(target_opacity, origin_opacity, opacity_rate, opacity_timer);
                            opacity_timer += 1;
                        }

                        if (opacity_timer >= opacity_rate)
                        {
                            current_opacity = origin_opacity;
                            opacity_wait = 0;
                            opacity_reversed = !opacity_reversed;

                            if (opacity_pause == 0)
                                opacity_timer = 0;
                        }
                    }
                }
            }

            if (position_mode != PositionMode.none)
            {
                // Position moves x and y together with one shared timer, using the same wait,
                // forward, end-of-pass and reverse cycle as the other properties.
                if (position_loop_behavior != PositionLoopBehavior.none || position_reversed == false)
                {
                    //비슷한 지연
                    if (position_wait < position_pause)
                    {
                        position_wait++;
                        if (position_wait == position_pause)
                        {
                            position_timer = 0;

                            if (position_loop_behavior == PositionLoopBehavior.return_to_start)
                            { //reset start
                                current_x = origin_x;
                                current_y = origin_y;
                            }
                            else if (position_loop_behavior == PositionLoopBehavior.expires)
                                expired = true;
                        }
                    }
                    else if (position_reversed == false)
                    {
                        if (position_mode == PositionMode.linear)
                        {
                            current_x += convert_linear_rate(origin_x, target_x, position_rate);
                            current_y += convert_linear_rate(origin_y, target_y, position_rate);

                            position_timer += 1;
                        }
                        else if (position_mode == PositionMode.exponential)
                        {
                            // Each axis is set from the same elapsed fraction. For example, origin
                            // (0,0), target (100,50) and rate 4 give (50,25) when position_timer
                            // is 2.
                            current_x = convert_exponential_rate(origin_x, target_x, position_rate, position_timer);
                            current_y = convert_exponential_rate(origin_y, target_y, position_rate, position_timer);
                            position_timer += 1;
                        }

                        if (position_timer >= position_rate)
                        {
                            if (position_loop_behavior == PositionLoopBehavior.return_to_start)
                            { //reset start
                                current_x = target_x;
                                current_y = target_y;
                                position_wait = 0;
                            }
                            else if (position_loop_behavior == PositionLoopBehavior.reverse)
                            {
                                current_x = target_x;
                                current_y = target_y;
                                position_wait = 0;
                                position_reversed = !position_reversed;
                            }
                            else if (position_pause == 0 && position_loop_behavior == PositionLoopBehavior.expires)
                                expired = true;
                            else
                            {
                                position_wait = 0;
                                position_reversed = !position_reversed;
                            }

                            if (position_pause == 0)
                                position_timer = 0;
                        }
                    }
                    else if (position_reversed)
                    {
                        if (position_mode == PositionMode.linear)
                        {
                            current_x -= convert_linear_rate(origin_x, target_x, position_rate);
                            current_y -= convert_linear_rate(origin_y, target_y, position_rate);
                            position_timer += 1;
                        }
                        else if (position_mode == PositionMode.exponential)
                        {
                            // Reverse exponential leg. Passing target first makes each axis travel
                            // from target back toward origin along the smoothstep curve, and the
                            // image is snapped to the origin after position_rate updates.
                            current_x = convert_exponential_rate(target_x, origin_x, position_rate, position_timer);
                            current_y = convert_exponential_rate(target_y, origin_y, position_rate, position_timer);
                            position_timer += 1;
                        }

                        if (position_timer >= position_rate)
                        { //reset to origin
                            current_x = origin_x;
                            current_y = origin_y;
                            position_wait = 0;
                            position_reversed = !position_reversed;

                            if (position_pause == 0)
                                position_timer = 0;
                        }
                    }
                }
            }

            // Colour is processed last, so the return statements in this block only end Update
            // early; no later property is skipped. Alpha is forced to 255 here because opacity is
            // applied separately at draw time.
            if (color_mode != ColorMode.none)
            {
                if (color_loop_behavior != ColorLoopBehavior.none || color_reversed == false)
                {
                    if (color_wait < color_pause)
                    {
                        color_wait++;
                        if (color_wait == color_pause)
                        {
                            color_timer = 0;
                            if (color_loop_behavior == ColorLoopBehavior.return_to_start)
                            {
                                current_color = origin_color;
                                // After the pause of a return_to_start colour loop, the tint
                                // restarts from origin_color.
                                return;
                            }
                            else if (color_loop_behavior == ColorLoopBehavior.expires)
                            {
                                expired = true;
                                return;
                            }
                        }
                    }
                    else if (color_reversed == false)
                    {
                        if (color_mode == ColorMode.linear)
                        {
                            // Each channel adds its own step to the current colour, then rounds
                            // and casts to byte. For example, R from 0 to 255 with rate 5 adds 51
                            // per update. Each step builds on the rounded value from the previous
                            // one.
                            current_color = new Color( 
                                (byte)uber_Misc.Round(current_color.R + convert_linear_rate(origin_color.R, target_color.R, color_rate)),
                                (byte)uber_Misc.Round(current_color.G + convert_linear_rate(origin_color.G, target_color.G, color_rate)),
                                (byte)uber_Misc.Round(current_color.B + convert_linear_rate(origin_color.B, target_color.B, color_rate)),
                                (byte)255);

                            color_timer += 1;
                            // The strict comparison means a colour pass ends when color_timer
                            // exceeds color_rate. For example, with rate 5 it ends on the sixth
                            // update instead of the fifth.
                            if (color_timer > color_rate)
                            {
                                if (color_loop_behavior == ColorLoopBehavior.return_to_start)//reset start
                                {
                                    current_color = target_color;
                                    color_wait = 0;
                                }
                                else if (color_loop_behavior == ColorLoopBehavior.reverse)
                                {
                                    current_color = target_color;
                                    color_wait = 0;
                                    color_reversed = !color_reversed;
                                }
                                else if (color_pause == 0 && color_loop_behavior == ColorLoopBehavior.expires)
                                    expired = true;
                                else
                                    color_reversed = !color_reversed;
                                // Without a pause the timer restarts here so the next pass starts
                                // counting from zero. With a pause, it is cleared when the wait
                                // completes.
                                if (color_pause == 0)
                                {
                                    color_timer = 0;
                                    return;
                                }
                            }
                        }
                    }
                    else if (color_reversed && color_mode == ColorMode.linear)
                    {
                        // Reverse colour leg. The per-channel step is subtracted, and after the
                        // pass the colour snaps to origin_color before the direction flips.
                        current_color = new Color(
                            (byte)uber_Misc.Round(current_color.R - convert_linear_rate(origin_color.R, target_color.R, color_rate)),
                            (byte)uber_Misc.Round(current_color.G - convert_linear_rate(origin_color.G, target_color.G, color_rate)),
                            (byte)uber_Misc.Round(current_color.B - convert_linear_rate(origin_color.B, target_color.B, color_rate)),
                            (byte)255);

                        color_timer += 1;
                        if (color_timer > color_rate)
                        {
                            current_color = origin_color;
                            color_wait = 0;
                            color_reversed = !color_reversed;
                            if (color_pause == 0)
                                color_timer = 0;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Draws at current_x/current_y with the current size as the destination rectangle,
        /// rotating about origin_xy. The opacity becomes the alpha byte through MathHelper.Lerp, so
        /// 0.5 gives 127.5, which the byte cast truncates to 127.
        /// </summary>
        public void Draw( SpriteBatch batch ) {
            Rectangle rq = new Rectangle(
                uber_Misc.Round(current_x),
                uber_Misc.Round(current_y),
                uber_Misc.Round(current_size.X),
                uber_Misc.Round(current_size.Y));

            // Sprite-sheet animations pass the current frame rectangle as the source. Single
            // textures pass null, which draws the whole texture.
            if (texture_manager.animations[texture_manager.standard_animation].sprite_sheet)
                batch.Draw(texture_manager.GetTexture(),
                    new Rectangle(
                        uber_Misc.Round(current_x),
                        uber_Misc.Round(current_y),
                        uber_Misc.Round(current_size.X),
                        uber_Misc.Round(current_size.Y)),
                    texture_manager.GetTextureRect(),
                    uber_Misc.ApplyAlpha(current_color, (byte)MathHelper.Lerp(0.0f, 255.0f, current_opacity)),
                    current_rotation,
                    origin_xy,
                    SpriteEffects.None,
                    0
                    );
            else
                batch.Draw(texture_manager.GetTexture(),
                    new Rectangle(
                        uber_Misc.Round(current_x),
                        uber_Misc.Round(current_y),
                        uber_Misc.Round(current_size.X),
                        uber_Misc.Round(current_size.Y)),
                    null,
                    uber_Misc.ApplyAlpha(current_color, (byte)MathHelper.Lerp(0.0f, 255.0f, current_opacity)),
                    current_rotation,
                    origin_xy,
                    SpriteEffects.None,
                    0
                    );

            drawn = 5;

            // The hover test rectangle is shifted left and up by half the rounded size, so it is
            // centred on the position. For example, x 100 and width 64 give a left edge of 68.
            rq = new Rectangle(
                rq.X - ( uber_Misc.Round( current_size.X ) / 2 ),
                rq.Y - ( uber_Misc.Round( current_size.Y ) / 2 ),
                rq.Width,
                rq.Height
                );

            if( hover_draw_callback != null )
                if( rq.Contains( InputHelper.GetMousePoint() ) == true )
                    hover_draw_callback( this );
        }

        /// <summary>
        /// Same as the other Draw, but the position is first converted from world to screen
        /// coordinates by the camera. The size is used unchanged in pixels.
        /// </summary>
        public void Draw( SpriteBatch batch, Camera2D camera ) {
            Vector2 v = camera.ConvertWorldToScreen(new Vector2(current_x, current_y));

            Rectangle rq = new Rectangle(
                uber_Misc.Round(v.X),
                uber_Misc.Round(v.Y),
                uber_Misc.Round(current_size.X),
                uber_Misc.Round(current_size.Y));

            if (texture_manager.animations[texture_manager.standard_animation].sprite_sheet)
                batch.Draw(texture_manager.GetTexture(),
                    rq,
                    texture_manager.GetTextureRect(),
                    uber_Misc.ApplyAlpha(current_color, (byte)MathHelper.Lerp(0.0f, 255.0f, current_opacity)),
                    current_rotation,
                    origin_xy,
                    SpriteEffects.None,
                    0
                    );
            else
                batch.Draw(texture_manager.GetTexture(),
                    rq,
                    null,
                    uber_Misc.ApplyAlpha(current_color, (byte)MathHelper.Lerp(0.0f, 255.0f, current_opacity)),
                    current_rotation,
                    origin_xy,
                    SpriteEffects.None,
                    0
                    );

            drawn = 5;

            // The hover rectangle is derived from the screen-space position, so the mouse point is
            // compared in screen coordinates.
            rq = new Rectangle(
                rq.X - ( uber_Misc.Round( current_size.X ) / 2 ),
                rq.Y - ( uber_Misc.Round( current_size.Y ) / 2 ),
                rq.Width,
                rq.Height
                );

            if( hover_draw_callback != null )
                if( rq.Contains( InputHelper.GetMousePoint() ) == true )
                    hover_draw_callback( this );
        }

        /// <summary>
        /// Signature shared by the click and hover callbacks. The image that triggered the callback
        /// is passed in, so one handler can serve several images.
        /// </summary>
        public delegate void ImageCallback( uber_Image image );
    }
}
