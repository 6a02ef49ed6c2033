/*
 * Keeps several first-in, first-out queues of uber_String messages. Only the head of each queue is
 * updated and drawn, so separate queues run side by side while entries in one queue appear one
 * after another. add_new starts a new chain in a free queue and makes it current, and add_current
 * appends to that queue. Update drops each head once it expires, and the next entry takes over.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UberLibrary;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace UberLibrary
{
    class uber_StringQueueManager
    {
        List<uber_StringQueue> queue_list = new List<uber_StringQueue>();
        /// <summary>
        /// -1 means no queue has been chosen yet, so add_current drops strings until add_new has
        /// been called.
        /// </summary>
        int current_index = -1;

        public uber_StringQueueManager()
        {
        }

        public void add_new(uber_String str)
        {
            int index = -1;
            // Reuses the first empty queue. With queues [two entries, empty], the string goes into
            // index 1; if none is empty, a new queue is appended, so the list never shrinks.
            for (int i = 0; i < queue_list.Count; i++)
            {
                if (queue_list.ElementAt(i).queue.Count == 0)
                {
                    index = i;
                    break;
                }
            }
            if (index == -1)
            {
                queue_list.Add(new uber_StringQueue());
                index = queue_list.Count - 1;
            }

            // The first entry of a chain always gets the none retcode.
            queue_list.ElementAt(index).add(str, uber_Retcodes.StringQueueReturns.none);
            current_index = index;
        }
        public void add_current(uber_String str, uber_Retcodes.StringQueueReturns retcode)
        {
            if (current_index == -1)
            {
                // The string is logged as a failure and dropped.
                System.Console.WriteLine("Failure adding to current queue, no selected queue");
                return;
            }
            // Appends behind whatever the current queue still holds, so it shows after the earlier
            // entries expire.
            queue_list.ElementAt(current_index).add(str, retcode);
        }

        public void Update(GameTime theGameTime)
        {
            for (int i = 0; i < queue_list.Count; i++)
            {
                uber_StringQueue a = queue_list.ElementAt(i);
                if (a.queue.Count > 0)
                {
                    uber_String b = a.queue.ElementAt(0);
                    b.Update(theGameTime);
                    if (b.expired)
                    {
                        // The head's retcode is removed along with the string, which keeps queue
                        // and queue_retcode lined up by index.
                        uber_Retcodes.StringQueueReturns r = a.queue_retcode.ElementAt(0);
                        a.queue.RemoveAt(0);
                        a.queue_retcode.RemoveAt(0);
                    }
                }
            }
        }

        public void Draw(SpriteBatch batch)
        {
            for (int i = 0; i < queue_list.Count; i++)
            {
                uber_StringQueue a = queue_list.ElementAt(i);
                if (a.queue.Count > 0)
                {
                    uber_String b = a.queue.ElementAt(0);
                    b.Draw(batch);
                }
            }
        }
    }
}
