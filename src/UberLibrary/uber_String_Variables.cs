/*
 * Declares the public settings of each animation channel and the enums that choose its mode and
 * end-of-leg behavior. For each channel, origin and target bound a leg, rate is the leg's length
 * in Update calls, pause is the number of frames waited between legs, and wait counts that pause.
 * Update in the main part reads these, and refresh copies the origins into the current state.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace UberLibrary
{
  public partial class uber_String
  {
    //Color-specific properties
    public Color origin_color { get; set; }
    public Color target_color { get; set; }
    public float color_rate { get; set; }
    public int color_pause { get; set; }
    /// <summary>
    /// Wait counters are public and writable; refresh sets each one equal to its pause.
    /// </summary>
    public int color_wait { get; set; }
    public ColorMode color_mode { get; set; }
    public ColorLoopBehavior color_loop_behavior { get; set; }
    /// <summary>
    /// Float copy of the current color stepped by Update, so per-frame changes smaller than one
    /// byte step accumulate instead of being rounded away; refresh and the loop snaps reset it.
    /// </summary>
    private Vector3 working_rgb = Vector3.Zero;

    //Position-specific properties
    public float origin_x { get; set; }
    public float origin_y { get; set; }
    public float target_x { get; set; }
    public float target_y { get; set; }
    public float position_rate { get; set; }
    public int position_wait { get; set; }
    public int position_pause { get; set; }
    public PositionMode position_mode { get; set; }
    public PositionLoopBehavior position_loop_behavior { get; set; }
    /// <summary>
    /// When true, refresh puts the drawing pivot at the text's center, so origin_x and origin_y
    /// give where that center is drawn.
    /// </summary>
    public bool origin_is_center { get; set; }

    //Rotation-specific properties
    public float origin_angle { get; set; }
    public float target_angle { get; set; }
    public float rotation_rate { get; set; }
    public int rotation_wait { get; set; }
    public int rotation_pause { get; set; }
    public RotationMode rotation_mode { get; set; }
    public RotationLoopBehavior rotation_loop_behavior { get; set; }

    //Scale-specific properties
    public float origin_scale { get; set; }
    public float target_scale { get; set; }
    public float scale_rate { get; set; }
    public int scale_wait { get; set; }
    public int scale_pause { get; set; }
    public ScaleMode scale_mode { get; set; }
    public ScaleLoopBehavior scale_loop_behavior { get; set; }

    //Opacity-specific properties
    public float origin_opacity { get; set; }
    public float target_opacity { get; set; }
    public float opacity_rate { get; set; }
    public int opacity_wait { get; set; }
    public int opacity_pause { get; set; }
    public OpacityMode opacity_mode { get; set; }
    public OpacityLoopBehavior opacity_loop_behavior { get; set; }
    
    //Mode enums for each parameter
    public enum ColorMode { none, linear };
    /// <summary>
    /// none switches a channel off in Update; return_to_start snaps back to origin after the pause,
    /// reverse alternates forward and backward legs, expires sets expired, and loop none plays one
    /// leg.
    /// </summary>
    public enum ColorLoopBehavior { none, return_to_start, reverse, expires };
    public enum PositionMode { none, linear };
    public enum PositionLoopBehavior { none, return_to_start, reverse, expires };
    /// <summary>
    /// The rotation direction only decides which angle order check requires; both directions use
    /// the same signed step.
    /// </summary>
    public enum RotationMode { none, clockwise, counterclockwise };
    public enum RotationLoopBehavior { none, return_to_start, reverse, expires };
    public enum ScaleMode { none, linear };
    public enum ScaleLoopBehavior { none, return_to_start, reverse, expires };
    public enum OpacityMode { none, linear };
    public enum OpacityLoopBehavior { none, return_to_start, reverse, expires };
  }
}
