/*
 * Holds load counters that other code advances. WaitForLoad blocks its caller, polling every 50
 * ms, until progress equals max_progress.
 */
using System.Threading;

namespace Runers.ScreenSystem
{
    public class LoadStr
    {
        public int to_load = 0;
        public int progress = 0;
        public int max_progress = 0;
        public void WaitForLoad()
        {
            while (this.progress != this.max_progress)
            {
                Thread.Sleep((int)50);
            }
        }
        public LoadStr() { }
        int[] fakeInts = new int[2048];
    }
}
