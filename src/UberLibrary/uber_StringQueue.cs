/*
 * A first-in, first-out queue of on-screen strings, each stored with a return code. Only the head
 * string is updated and drawn. On the frame it expires, Update removes it and hands back its code,
 * so the caller learns which message has finished. The next string starts on the following call.
 * Strings that could never expire are refused at add time, because they would block the queue for
 * good.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace UberLibrary
{
    class uber_StringQueue
    {
        /// <summary>
        /// queue and queue_retcode are parallel lists. Index i of each belongs to the same entry,
        /// so both must always gain and lose items together.
        /// </summary>
        public List<uber_String> queue = new List<uber_String>();
        public List<uber_Retcodes.StringQueueReturns> queue_retcode = new List<uber_Retcodes.StringQueueReturns>();

        public uber_StringQueue()
        {

        }
        public void add(uber_String str, uber_Retcodes.StringQueueReturns retcode)
        {
            // A string is refused only when none of its five loop behaviours is expires; one
            // expiring channel is enough to get it queued.
            if (str.color_loop_behavior != uber_String.ColorLoopBehavior.expires
                && str.position_loop_behavior != uber_String.PositionLoopBehavior.expires
                && str.opacity_loop_behavior != uber_String.OpacityLoopBehavior.expires
                && str.rotation_loop_behavior != uber_String.RotationLoopBehavior.expires
                && str.scale_loop_behavior != uber_String.ScaleLoopBehavior.expires)
            {
                System.Console.WriteLine("String with text {0} has no expiration timer and was not added to the string queue.", str.text);
                return;
            }
            queue.Add(str);
            queue_retcode.Add(retcode);
        }

        /// <summary>
        /// Returns queue_empty when nothing is queued, none while the head is still showing, and
        /// the head's stored code on the call where it expires.
        /// </summary>
        public uber_Retcodes.StringQueueReturns Update(GameTime theGameTime)
        {
            if (queue.Count > 0)
            {
                uber_String lead_string = queue.ElementAt(0);
                lead_string.Update(theGameTime);
                if (lead_string.expired)
                {
                    uber_Retcodes.StringQueueReturns retcode = queue_retcode.ElementAt(0);
                    // Both lists drop their first item together so the code for the next string
                    // stays at index 0.
                    queue.RemoveAt(0);
                    queue_retcode.RemoveAt(0);
                    return retcode;
                }
                return uber_Retcodes.StringQueueReturns.none;
            }
            return uber_Retcodes.StringQueueReturns.queue_empty;
        }

        public void Draw(SpriteBatch batch)
        {
            if (queue.Count > 0)
            {
                uber_String lead_string = queue.ElementAt(0);
                lead_string.Draw(batch);
            }
        }
            
    }
}
