/*
 * Drives an uber_String's animation: setters store channel settings, refresh copies origins into
 * the current state, Update advances each channel one frame, and Draw renders it. Every add_
 * setter marks refresh_required and Update asserts refresh has run since, so the order is
 * configure, refresh, then Update and Draw each frame. Rotation, scale, opacity, position and
 * color are independent channels sharing one pattern: a forward leg from origin to target over
 * rate frames, a pause of pause frames, then whatever the loop behavior selects. Any channel or
 * the expiry timer can set expired, after which Update does nothing.
 */
using System;
using System.Diagnostics;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace UberLibrary
{
  public partial class uber_String
  {

    //Basic helper functions
    private float convert_rate(float start, float end, float rate)
    {
      // Per-frame step that covers end minus start in rate frames; for 0 to 90 with rate 30 it
      // returns 3. The sign follows the direction of travel, and a rate of 0 yields an infinite or
      // NaN step because this is float division.
      return (float)((end - start) / rate);
    }

    //Add a font object to be used by the class.
    public void add_font(SpriteFont font)
    {
      // Swapping the font does not remeasure the pivot; origin_xy only changes when refresh runs.
      this.font = font;
    }

    //Returns string to default
    public void refresh()
    {
      if (font == null)
      {
        Console.WriteLine("Font is NULL on your string handler!");
      }

      // Restarts every channel from its origin values; working_rgb is the float copy of the color
      // that the color channel steps.
      current_x = origin_x;
      current_y = origin_y;
      current_rotation = origin_angle;
      current_scale = origin_scale;
      current_opacity = origin_opacity;
      current_color = origin_color;
      working_rgb = origin_color.ToVector3();

      if (origin_is_center)
      {
        // MeasureString gives the text's size in pixels at scale 1; text measuring 100 by 20 gets
        // a pivot of (50, 10).
        Vector2 measurements = font.MeasureString(text);
        origin_xy = new Vector2(measurements.X / 2, measurements.Y / 2);
      }
      else
      {
        origin_xy = Vector2.Zero;
      }

      rotation_reversed = false;
      position_reversed = false;
      opacity_reversed = false;
      scale_reversed = false;
      color_reversed = false;
      // Setting each wait equal to its pause marks the pause as already over, so the first Update
      // starts a forward leg immediately instead of pausing.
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
      expiration_timer = 0;
      // Clearing the flag lets the assertion in Update pass.
      refresh_required = false;
    }

    //Add properties to set the rotation criteria.
    public void add_rotation(float origin_angle, float target_angle, float rotation_rate, int rotation_pause, RotationMode rotation_mode, RotationLoopBehavior rotation_loop_behavior)
    {
      // The add_ setters only store settings; refresh_required keeps Update asserting until
      // refresh applies them, while check validates the new values at once.
      this.origin_angle = origin_angle;
      this.target_angle = target_angle;
      this.rotation_rate = rotation_rate;
      this.rotation_pause = rotation_pause;
      this.rotation_mode = rotation_mode;
      this.rotation_loop_behavior = rotation_loop_behavior;
      this.refresh_required = true;
      check();
    }
    //Add properties to set the scale criteria.
    public void add_scale(float origin_scale, float target_scale, float scale_rate, int scale_pause, ScaleMode scale_mode, ScaleLoopBehavior scale_loop_behavior)
    {
      this.origin_scale = origin_scale;
      this.target_scale = target_scale;
      this.scale_rate = scale_rate;
      this.scale_pause = scale_pause;
      this.scale_mode = scale_mode;
      this.scale_loop_behavior = scale_loop_behavior;
      this.refresh_required = true;
      check();
    }
    /// <summary>
    /// Short form: linear, no pause, and the string expires as soon as the first forward leg ends.
    /// </summary>
    public void add_scale(float origin_scale, float target_scale, float scale_rate)
    {
      this.origin_scale = origin_scale;
      this.target_scale = target_scale;
      this.scale_rate = scale_rate;
      this.scale_pause = 0;
      this.scale_mode = ScaleMode.linear;
      this.scale_loop_behavior = ScaleLoopBehavior.expires;
      this.refresh_required = true;
      check();
    }
    //Add properties to set the opacity criteria.
    public void add_opacity(float origin_opacity, float target_opacity, float opacity_rate, int opacity_pause, OpacityMode opacity_mode, OpacityLoopBehavior opacity_loop_behavior)
    {
      this.origin_opacity = origin_opacity;
      this.target_opacity = target_opacity;
      this.opacity_rate = opacity_rate;
      this.opacity_pause = opacity_pause;
      this.opacity_mode = opacity_mode;
      this.opacity_loop_behavior = opacity_loop_behavior;
      this.refresh_required = true;
      check();
    }
    public void add_opacity(float origin_opacity, float target_opacity, float opacity_rate)
    {
      this.origin_opacity = origin_opacity;
      this.target_opacity = target_opacity;
      this.opacity_rate = opacity_rate;
      this.opacity_pause = 0;
      this.opacity_mode = OpacityMode.linear;
      this.opacity_loop_behavior = OpacityLoopBehavior.expires;
      this.refresh_required = true;
      check();
    }
    //Add properties to set the position criteria.
    public void add_position(float origin_x, float origin_y, float target_x, float target_y, float position_rate, int position_pause, PositionMode position_mode, PositionLoopBehavior position_loop_behavior)
    {
      this.origin_x = origin_x;
      this.origin_y = origin_y;
      this.target_x = target_x;
      this.target_y = target_y;
      this.position_rate = position_rate;
      this.position_pause = position_pause;
      this.position_mode = position_mode;
      this.position_loop_behavior = position_loop_behavior;
      this.refresh_required = true;
      check();
    }
    public void add_position(float origin_x, float origin_y, float target_x, float target_y, float position_rate)
    {
      this.origin_x = origin_x;
      this.origin_y = origin_y;
      this.target_x = target_x;
      this.target_y = target_y;
      this.position_rate = position_rate;
      this.position_pause = 0;
      this.position_mode = PositionMode.linear;
      this.position_loop_behavior = PositionLoopBehavior.expires;
      this.refresh_required = true;
      check();
    }
    //Add properties to set the color criteria.
    public void add_color(Color origin_color, Color target_color, int color_rate, int color_pause, ColorMode color_mode, ColorLoopBehavior color_loop_behavior)
    {
      this.origin_color = origin_color;
      this.target_color = target_color;
      this.color_rate = color_rate;
      this.color_pause = color_pause;
      this.color_mode = color_mode;
      this.color_loop_behavior = color_loop_behavior;
      this.refresh_required = true;
      check();
    }
    public void add_color(Color origin_color, Color target_color, int color_rate)
    {
      this.origin_color = origin_color;
      this.target_color = target_color;
      this.color_rate = color_rate;
      this.color_pause = 0;
      this.color_mode = ColorMode.linear;
      this.color_loop_behavior = ColorLoopBehavior.expires;
      this.refresh_required = true;
      check();
    }
    //Add expire criteria to string.
    public void add_expire(int expiration_time)
    {
      // Counted in Update calls; with 60, the 60th Update sets expired.
      this.expiration_time = expiration_time;
      this.refresh_required = true;
      check();
    }






    //Update all modes.
    public void Update(GameTime theGameTime)
    {
      // An expired string is frozen: neither the timers nor any channel advance.
      if (expired)
      {
        return;
      }
      // The timer stops counting once it reaches expiration_time; the rest of this frame still
      // runs after expired is set, and later calls return at the top.
      if (expiration_timer < expiration_time)
      {
        expiration_timer += 1;
        if (expiration_timer == expiration_time)
        {
          expired = true;
        }
      }
      //The refresh function is required.  Re-establish the strings parameters before attempting this.
      Trace.Assert(!refresh_required, "String refresh", "String requires refresh. Modified attributes are not applied to the rotation properly.");
      // Skips a channel that is off, or one with loop none whose single forward leg has ended;
      // that leg sets the reversed flag, so loop none plays once and holds where the leg finished.
      if (rotation_mode != RotationMode.none && !(rotation_loop_behavior == RotationLoopBehavior.none && rotation_reversed))
      {
        // Pause phase: counts wait up to pause. On the frame it completes, the leg timer restarts;
        // return_to_start snaps back to origin and expires ends the string, while reverse resumes
        // with the leg the reversed flag selects.
        if (rotation_wait < rotation_pause)
        {
          rotation_wait += 1;
          if (rotation_wait == rotation_pause)
          {
            rotation_timer = 0;
            if(rotation_loop_behavior == UberLibrary.uber_String.RotationLoopBehavior.return_to_start)
            {
              current_rotation = origin_angle;
            }
            else if(rotation_loop_behavior == UberLibrary.uber_String.RotationLoopBehavior.expires)
            {
              expired = true;
            }
          }
        }



        else if (!rotation_reversed)
        {
          if (rotation_mode == RotationMode.clockwise)
          {
            current_rotation += convert_rate(origin_angle, target_angle, rotation_rate);
            rotation_timer += 1;
            // The leg ends after rate frames, e.g. on the 30th call for rate 30; since rate is a
            // float, >= lets 30.5 end on the 31st call.
            if (rotation_timer >= rotation_rate)
            {
              if (rotation_loop_behavior == RotationLoopBehavior.return_to_start)
              {
                // Snapping to the exact target discards float drift from the repeated additions;
                // setting rotation_wait to 0 starts the pause, whose end returns the angle to
                // origin.
                current_rotation = target_angle;
                rotation_wait = 0;
              }
              else if (rotation_loop_behavior == RotationLoopBehavior.reverse)
              {
                current_rotation = target_angle;
                rotation_wait = 0;
                // Flipping reversed makes the next leg, after any pause, run back toward origin.
                rotation_reversed = !rotation_reversed;
              }
              else if (rotation_pause == 0 && rotation_loop_behavior == RotationLoopBehavior.expires)
              {
                expired = true;
              }
              else
              {
                // Reached by loop none and by expires with a pause: the flipped flag stops a none
                // channel at the top check and routes expires through the pause.
                rotation_wait = 0;
                rotation_reversed = !rotation_reversed;
              }
              // With a pause, the timer is reset instead when the pause ends, in the pause phase
              // above.
              if (rotation_pause == 0)
              {
                rotation_timer = 0;
              }

            }

          }
          // Same steps as the clockwise branch, with a negative step.
          if (rotation_mode == RotationMode.counterclockwise)
          {
            current_rotation += convert_rate(origin_angle, target_angle, rotation_rate);
            rotation_timer += 1;
            if (rotation_timer >= rotation_rate)
            {
              if (rotation_loop_behavior == RotationLoopBehavior.return_to_start)
              {
                // In this direction return_to_start sets the angle to origin at the end of the
                // leg.
                current_rotation = origin_angle;
                rotation_wait = 0;
              }
              else if (rotation_loop_behavior == RotationLoopBehavior.reverse)
              {
                current_rotation = target_angle;
                rotation_wait = 0;
                rotation_reversed = !rotation_reversed;
              }
              else if (rotation_pause == 0 && rotation_loop_behavior == RotationLoopBehavior.expires)
              {
                expired = true;
              }
              else
              {
                rotation_wait = 0;
                rotation_reversed = !rotation_reversed;
              }
              if (rotation_pause == 0)
              {
                rotation_timer = 0;
              }
            }
          }
        }
        else if (rotation_reversed)
        {
          // Backward leg: subtracts the same step for rate frames, then snaps to origin, starts
          // the pause and flips back to a forward leg, so reverse alternates without end.
          if (rotation_mode == RotationMode.clockwise)
          {
            current_rotation -= convert_rate(origin_angle, target_angle, rotation_rate);
            rotation_timer += 1;
            if (rotation_timer >= rotation_rate)
            {
              current_rotation = origin_angle;
              rotation_wait = 0;
              rotation_reversed = !rotation_reversed;
              if (rotation_pause == 0)
              {
                rotation_timer = 0;
              }
            }
          }
          if (rotation_mode == RotationMode.counterclockwise)
          {
            current_rotation -= convert_rate(origin_angle, target_angle, rotation_rate);
            rotation_timer += 1;
            if (rotation_timer >= rotation_rate)
            {
              current_rotation = origin_angle;
              rotation_wait = 0;
              rotation_reversed = !rotation_reversed;
              if (rotation_pause == 0)
              {
                rotation_timer = 0;
              }
            }
          }
        }
      }


      // Scale follows the rotation pattern with a single linear mode; only the stepped value
      // differs.
      if (scale_mode != ScaleMode.none && !(scale_loop_behavior == ScaleLoopBehavior.none && scale_reversed))
      {
        if (scale_wait < scale_pause)
        {
          scale_wait += 1;
          if (scale_wait == scale_pause)
          {
            scale_timer = 0;
            if (scale_loop_behavior == UberLibrary.uber_String.ScaleLoopBehavior.return_to_start)
            {
              current_scale = origin_scale;
            }
            else if (scale_loop_behavior == UberLibrary.uber_String.ScaleLoopBehavior.expires)
            {
              expired = true;
            }
          }
        }

        else if (!scale_reversed)
        {
          if (scale_mode == ScaleMode.linear)
          {
            current_scale += convert_rate(origin_scale, target_scale, scale_rate);
            scale_timer += 1;
            if (scale_timer >= scale_rate)
            {
              if (scale_loop_behavior == ScaleLoopBehavior.return_to_start)
              {
                current_scale = target_scale;
                scale_wait = 0;
              }
              else if (scale_loop_behavior == ScaleLoopBehavior.reverse)
              {
                current_scale = target_scale;
                scale_wait = 0;
                scale_reversed = !scale_reversed;
              }
              else if (scale_pause == 0 && scale_loop_behavior == ScaleLoopBehavior.expires)
              {
                expired = true;
              }
              else
              {
                scale_wait = 0;
                scale_reversed = !scale_reversed;
              }
              if (scale_pause == 0)
              {
                scale_timer = 0;
              }
            }
          }
        }
        else if (scale_reversed && scale_mode == ScaleMode.linear)
        {
          // Backward leg for scale, mirroring the forward step until it snaps back to
          // origin_scale.
          current_scale -= convert_rate(origin_scale, target_scale, scale_rate);
          scale_timer += 1;
          if (scale_timer >= scale_rate)
          {
            current_scale = origin_scale;
            scale_wait = 0;
            scale_reversed = !scale_reversed;
            if (scale_pause == 0)
            {
              scale_timer = 0;
            }
          }
        }
      }


      if (opacity_mode != OpacityMode.none && !(opacity_loop_behavior == OpacityLoopBehavior.none && opacity_reversed))
      {
        if (opacity_wait < opacity_pause)
        {
          opacity_wait += 1;
          if (opacity_wait == opacity_pause)
          {
            opacity_timer = 0;
            if (opacity_loop_behavior == UberLibrary.uber_String.OpacityLoopBehavior.return_to_start)
            {
              current_opacity = origin_opacity;
            }
            else if (opacity_loop_behavior == UberLibrary.uber_String.OpacityLoopBehavior.expires)
            {
              expired = true;
            }
          }
        }

        else if (!opacity_reversed)
        {
          if (opacity_mode == OpacityMode.linear)
          {
            // Opacity is stepped on a 0 to 1 scale, which Draw maps to an alpha byte.
            current_opacity += convert_rate(origin_opacity, target_opacity, opacity_rate);
            opacity_timer += 1;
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
              {
                expired = true;
              }
              else
              {
                opacity_wait = 0;
                opacity_reversed = !opacity_reversed;
              }
              if (opacity_pause == 0)
              {
                opacity_timer = 0;
              }
            }
          }
        }
        else if (opacity_reversed && opacity_mode == OpacityMode.linear)
        {
          current_opacity -= convert_rate(origin_opacity, target_opacity, opacity_rate);
          opacity_timer += 1;
          if (opacity_timer >= opacity_rate)
          {
            current_opacity = origin_opacity;
            opacity_wait = 0;
            opacity_reversed = !opacity_reversed;
            if (opacity_pause == 0)
            {
              opacity_timer = 0;
            }
          }
        }
      }



      // Position runs the same pattern, stepping x and y together.
      if (position_mode != PositionMode.none && !(position_loop_behavior == PositionLoopBehavior.none && position_reversed))
      {
        if (position_wait < position_pause)
        {
          position_wait += 1;
          if (position_wait == position_pause)
          {
            position_timer = 0;
            if (position_loop_behavior == UberLibrary.uber_String.PositionLoopBehavior.return_to_start)
            {
              current_x = origin_x;
              current_y = origin_y;
            }
            else if (position_loop_behavior == UberLibrary.uber_String.PositionLoopBehavior.expires)
            {
              expired = true;
            }
          }
        }

        else if (!position_reversed)
        {
          if (position_mode == PositionMode.linear)
          {
            // x and y share position_rate, so both arrive on the same frame; (0,0) to (300,150)
            // over 60 frames steps by (5, 2.5).
            current_x += convert_rate(origin_x, target_x, position_rate);
            current_y += convert_rate(origin_y, target_y, position_rate);
            position_timer += 1;
            if (position_timer >= position_rate)
            {
              if (position_loop_behavior == PositionLoopBehavior.return_to_start)
              {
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
              {
                expired = true;
              }
              else
              {
                position_wait = 0;
                position_reversed = !position_reversed;
              }
              if (position_pause == 0)
              {
                position_timer = 0;
              }
            }
          }
        }
        else if (position_reversed && position_mode == PositionMode.linear)
        {
          current_x -= convert_rate(origin_x, target_x, position_rate);
          current_y -= convert_rate(origin_y, target_y, position_rate);
          position_timer += 1;
          if (position_timer >= position_rate)
          {
            current_x = origin_x;
            current_y = origin_y;
            position_wait = 0;
            position_reversed = !position_reversed;
            if (position_pause == 0)
            {
              position_timer = 0;
            }
          }
        }
      }



      // Color is stepped in working_rgb, whose components run 0 to 1, and converted to
      // current_color with full alpha each frame; opacity is applied separately in Draw.
      if (color_mode != ColorMode.none && !(color_loop_behavior == ColorLoopBehavior.none && color_reversed))
      {
        if (color_wait < color_pause)
        {
          color_wait += 1;
          if (color_wait == color_pause)
          {
            color_timer = 0;
            if (color_loop_behavior == UberLibrary.uber_String.ColorLoopBehavior.return_to_start)
            {
              current_color = origin_color;
              working_rgb = origin_color.ToVector3();
              // Color is the last channel, so this return only ends the current Update call.
              return;
            }
            else if (color_loop_behavior == UberLibrary.uber_String.ColorLoopBehavior.expires)
            {
              expired = true;
              return;
            }
          }
        }

        else if (!color_reversed)
        {
          if (color_mode == ColorMode.linear)
          {
            Vector3 start_rgb = origin_color.ToVector3();
            Vector3 end_rgb = target_color.ToVector3();
            // Each component steps separately; black to white over 50 frames adds 0.02 to each
            // component per frame.
            working_rgb = working_rgb + new Vector3(convert_rate(start_rgb.X, end_rgb.X, color_rate), convert_rate(start_rgb.Y, end_rgb.Y, color_rate), convert_rate(start_rgb.Z, end_rgb.Z, color_rate));
            // The float Color constructor takes 0 to 1 components and stores bytes, which is why
            // stepping is done on working_rgb rather than on current_color.
            current_color = new Color(working_rgb.X, working_rgb.Y, working_rgb.Z, 1f);

            color_timer += 1;
            if (color_timer >= color_rate)
            {
              if (color_loop_behavior == ColorLoopBehavior.return_to_start)
              {
                current_color = target_color;
                working_rgb = target_color.ToVector3();
                color_wait = 0;
              }
              else if (color_loop_behavior == ColorLoopBehavior.reverse)
              {
                current_color = target_color;
                working_rgb = target_color.ToVector3();
                color_wait = 0;
                color_reversed = !color_reversed;
              }
              else if (color_pause == 0 && color_loop_behavior == ColorLoopBehavior.expires)
              {
                expired = true;
              }
              else
              {
                color_reversed = !color_reversed;
              }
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

          Vector3 start_rgb = origin_color.ToVector3();
          Vector3 end_rgb = target_color.ToVector3();




          // Backward leg subtracts the same per-component step until color_rate frames pass, then
          // snaps to origin_color.
          working_rgb = working_rgb - new Vector3(convert_rate(start_rgb.X, end_rgb.X, color_rate), convert_rate(start_rgb.Y, end_rgb.Y, color_rate), convert_rate(start_rgb.Z, end_rgb.Z, color_rate));


          current_color = new Color(working_rgb.X, working_rgb.Y, working_rgb.Z, 1f);

          color_timer += 1;
          if (color_timer >= color_rate)
          {
            current_color = origin_color;
            working_rgb = origin_color.ToVector3();
            color_wait = 0;
            color_reversed = !color_reversed;
            if (color_pause == 0)
            {
              color_timer = 0;
            }
          }
        }
      }
    }



    //Draw this string.
    public void Draw(SpriteBatch batch)
    {
      // Opacity becomes an alpha byte; 0.5 gives 127.5, truncated to 127. FromNonPremultiplied
      // multiplies RGB by that alpha, as SpriteBatch's default alpha blending expects. Rotation is
      // converted from degrees to radians, and origin_xy is the pivot for both rotation and scale.
      batch.DrawString(font, text, new Vector2(current_x, current_y), Color.FromNonPremultiplied((int)current_color.R, (int)current_color.G, (int)current_color.B, (byte)MathHelper.Lerp(0, 255, current_opacity)), MathHelper.ToRadians(current_rotation), origin_xy, current_scale, SpriteEffects.None, 0);
    }
  }
}
