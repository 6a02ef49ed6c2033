/*
 * Holds a game-time total plus a step length. It converts to and from XNA GameTime: gameTime maps
 * to the total and stepTime to the elapsed time.
 */
using System;
using Microsoft.Xna.Framework;

namespace Runers.Utilities
{
    public class RunersTime
    {
        public TimeSpan gameTime;
        public TimeSpan realTime;
        public TimeSpan stepTime;

        public RunersTime()
        {
            // stepTime is not assigned here, so it keeps the default TimeSpan of zero.
            gameTime = default(TimeSpan);
            realTime = default(TimeSpan);
        }

        public RunersTime(TimeSpan total, TimeSpan step)
        {
            gameTime = total;
            // realTime gets the step length, not a total, so it matches stepTime.
            realTime = step;
            stepTime = step;
        }

        /// <summary>
        /// Uses stepTime as the elapsed value. The two-argument constructor sets stepTime.
        /// </summary>
        public static GameTime MakeGameTime(RunersTime time)
        {
            return new GameTime(time.gameTime, time.stepTime);
        }

        public static RunersTime MakeRunersTime(GameTime time)
        {
            // ElapsedGameTime fills both realTime and stepTime; TotalRealTime is not used.
            return new RunersTime(time.TotalGameTime, time.ElapsedGameTime);
        }

        public string FormatTimeDifference(TimeSpan t, RunersTime r)
        {
            return null;
        }
    }
}
