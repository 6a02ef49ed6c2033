/*
 * Declares the per-frame animation state of an uber_String and the constructors that build it.
 * Every constructor first calls _default to reset all settings and state, then assigns its
 * arguments. Constructors taking a ContentManager load the "defaultFont" asset and then call
 * refresh and check, so the string is ready for Update. The two without one leave font unset and
 * only flag refresh_required, so add_font and refresh must be called before the first Update.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace UberLibrary
{
  public partial class uber_String
  {
    //For running a string reversal detection if needed
    private bool refresh_required { get; set; }
    /// <summary>
    /// Each reversed flag turns true when a forward leg ends and turns false again when the
    /// following backward leg completes; Update flips it at each leg's end.
    /// </summary>
    private bool rotation_reversed { get; set; }
    private bool position_reversed { get; set; }
    private bool opacity_reversed { get; set; }
    private bool scale_reversed { get; set; }
    private bool color_reversed { get; set; }

    //String internal vars
    private int rotation_timer { get; set; }
    /// <summary>
    /// Timers count Update calls within the current leg of each channel, and the leg ends once a
    /// timer reaches its channel's rate.
    /// </summary>
    private int position_timer { get; set; }
    private int scale_timer { get; set; }
    private int opacity_timer { get; set; }
    private int color_timer { get; set; }
    /// <summary>
    /// Current values are what Draw renders; refresh sets them from the origin settings and Update
    /// steps them each frame.
    /// </summary>
    private float current_x { get; set; }
    private float current_y { get; set; }
    private float current_rotation { get; set; }  //Application should handle conversion from degrees to radians.  Easier to convert after modification of number itself.
    private float current_scale { get; set; }
    private float current_opacity { get; set; }
    private Color current_color { get; set; }
    /// <summary>
    /// Pivot given to DrawString for rotation and scaling; refresh sets it to half the measured
    /// text size when origin_is_center is true, otherwise to zero.
    /// </summary>
    private Vector2 origin_xy { get; set; }

    //String expiration timers
    public bool expired { get; set; }
    /// <summary>
    /// Number of Update calls before the string expires; 0 disables timed expiry because
    /// expiration_timer is never below it.
    /// </summary>
    private int expiration_time { get; set; }
    /// <summary>
    /// Counts Update calls up to expiration_time and is reset to 0 by refresh.
    /// </summary>
    public int expiration_timer { get; set; }

    //Properties
    public string text { get; set; }
    public SpriteFont font { get; set; }

    //Constructors
    public uber_String(string text)
    {
      _default(); //puts classes into default mode.
      this.text = text;
      // No font is loaded here, so refresh, which measures the text, is not run; the flag makes
      // Update's assertion fail until add_font and refresh have been called.
      this.refresh_required = true;
    }

    public uber_String(string text, float x, float y)
    {
      _default();
      this.text = text;
      this.origin_x = x;
      this.origin_y = y;
      this.refresh_required = true;
    }

    public uber_String(ContentManager content)
    {
      _default();
      // Loads the SpriteFont asset named defaultFont through the content pipeline; every
      // ContentManager constructor needs that asset to exist.
      this.font = content.Load<SpriteFont>("defaultFont");
      // refresh copies the origin settings into the current state and clears refresh_required, so
      // Update can be called right away.
      refresh();
      check();
    }

    public uber_String(ContentManager content, string text, float x, float y)
    {
      _default(); //puts classes into default mode.
      this.font = content.Load<SpriteFont>("defaultFont");
      this.text = text;
      this.origin_x = x;
      this.origin_y = y;
      refresh();
      check();
    }

    public uber_String(ContentManager content, string text, float x, float y, float origin_angle, float target_angle, float rotation_rate, int rotation_pause, RotationMode rotation_mode, RotationLoopBehavior rotation_loop_behavior)
    {
      _default();
      this.font = content.Load<SpriteFont>("defaultFont");
      this.text = text;
      this.origin_x = x;
      this.origin_y = y;
      this.origin_angle = origin_angle;
      this.target_angle = target_angle;
      this.rotation_rate = rotation_rate;
      this.rotation_pause = rotation_pause;
      this.rotation_mode = rotation_mode;
      this.rotation_loop_behavior = rotation_loop_behavior;
      refresh();
      check();
    }

    public uber_String(ContentManager content, string text, float x, float y, float origin_scale, float target_scale, float scale_rate, int scale_pause, ScaleMode scale_mode, ScaleLoopBehavior scale_loop_behavior)
    {
      _default();
      this.font = content.Load<SpriteFont>("defaultFont");
      this.text = text;
      this.origin_x = x;
      this.origin_y = y;
      this.origin_scale = origin_scale;
      this.target_scale = target_scale;
      this.scale_rate = scale_rate;
      this.scale_pause = scale_pause;
      this.scale_mode = scale_mode;
      this.scale_loop_behavior = scale_loop_behavior;
      refresh();
      check();
    }

    public uber_String(ContentManager content, string text, float x, float y, float origin_opacity, float target_opacity, float opacity_rate, int opacity_pause, OpacityMode opacity_mode, OpacityLoopBehavior opacity_loop_behavior)
    {
      _default();
      this.font = content.Load<SpriteFont>("defaultFont");
      this.text = text;
      this.origin_x = x;
      this.origin_y = y;
      this.origin_opacity = origin_opacity;
      this.target_opacity = target_opacity;
      this.opacity_rate = opacity_rate;
      this.opacity_pause = opacity_pause;
      this.opacity_mode = opacity_mode;
      this.opacity_loop_behavior = opacity_loop_behavior;
      refresh();
      check();
    }

    /// <summary>
    /// These parameter names shadow the origin_x and origin_y properties, hence the explicit this
    /// on the assignments.
    /// </summary>
    public uber_String(ContentManager content, string text, float origin_x, float origin_y, float target_x, float target_y, float position_rate, int position_pause, PositionMode position_mode, PositionLoopBehavior position_loop_behavior)
    {
      _default();
      this.font = content.Load<SpriteFont>("defaultFont");
      this.text = text;
      this.origin_x = origin_x;
      this.origin_y = origin_y;
      this.target_x = target_x;
      this.target_y = target_y;
      this.position_rate = position_rate;
      this.position_pause = position_pause;
      this.position_mode = position_mode;
      this.position_loop_behavior = position_loop_behavior;
      refresh();
      check();
    }

    /// <summary>
    /// Resets settings and state to neutral values: every channel off, scale and opacity 1, black
    /// colors, centered pivot and no expiry. The current values and timers set here are overwritten
    /// again by refresh.
    /// </summary>
    private void _default()
    {
      //Default values for those only intialized by application.
      rotation_reversed = false;
      position_reversed = false;
      opacity_reversed = false;
      scale_reversed = false;
      color_reversed = false;
      current_x = 0f;
      current_y = 0f;
      current_rotation = 0f;
      current_scale = 1f;
      current_opacity = 1f;
      origin_xy = Vector2.Zero;
      color_timer = 0;
      position_timer = 0;
      opacity_timer = 0;
      scale_timer = 0;
      rotation_timer = 0;
      expired = false;
      expiration_time = 0;
      expiration_timer = 0;

      //Object properties for automatically defined objects.
      text = "";

      //Properties that may also have default/non-default settings pre-tuned
      origin_color = Color.Black;
      target_color = Color.Black;
      color_rate = 0;
      color_mode = ColorMode.none;
      color_loop_behavior = ColorLoopBehavior.none;
      origin_x = 0f;
      origin_y = 0f;
      target_x = 0f;
      target_y = 0f;
      position_rate = 0f;
      position_pause = 0;
      position_mode = PositionMode.none;
      position_loop_behavior = PositionLoopBehavior.none;
      // Centering is on by default, so Draw pivots rotation and scale around the middle of the
      // text.
      origin_is_center = true;
      origin_angle = 0f;
      target_angle = 0f;
      rotation_rate = 0f;
      rotation_pause = 0;
      rotation_mode = RotationMode.none;
      rotation_loop_behavior = RotationLoopBehavior.none;
      origin_scale = 1f;
      target_scale = 1f;
      scale_rate = 0f;
      scale_pause = 0;
      scale_mode = ScaleMode.none;
      scale_loop_behavior = ScaleLoopBehavior.none;
      origin_opacity = 1f;
      target_opacity = 1f;
      opacity_rate = 0f;
      opacity_pause = 0;
      opacity_mode = OpacityMode.none;
      opacity_loop_behavior = OpacityLoopBehavior.none;
    }
  }
}
