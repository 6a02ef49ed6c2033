/*
 * Validates rotation and opacity settings with Trace.Assert, which reports a failed condition with
 * its message and detail instead of throwing. The ContentManager constructors and every add_
 * setter except add_font call it after assigning values.
 */
using System.Diagnostics;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace UberLibrary
{
  public partial class uber_String
  {
    //Checks that settings are correct before being used.
    public void check()
    {
      // Each rotation test reads "mode differs or angles are ordered", so it only constrains the
      // mode it names; with mode none, any angles pass.
      Trace.Assert((rotation_mode != RotationMode.clockwise || target_angle >= origin_angle), "Target angle error.", "The target angle is smaller than the origin when it should be larger.");
      Trace.Assert((rotation_mode != RotationMode.counterclockwise || target_angle <= origin_angle), "Target angle error.", "The target angle is larger than the origin when it should be smaller.");
      Trace.Assert(((origin_opacity >= 0f) && (origin_opacity <= 1f)), "Opacity error.", "Opacity is not between 0 and 1.");
      Trace.Assert((rotation_mode != RotationMode.counterclockwise || target_angle <= origin_angle), "Target angle error.", "The target angle is larger than the origin when it should be smaller.");
    }
  }
}
