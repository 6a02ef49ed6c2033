using System;
using Microsoft.Xna.Framework;

namespace Runers.Tests
{
    /// <summary>
    /// Runs the steps one a frame, each until it returns true (for at most a minute), then
    /// ends the game.
    /// </summary>
    internal class Steps : GameComponent
    {
        readonly Func<bool>[] steps;
        int step, frames;
        public string failure;

        public Steps(Game game, params Func<bool>[] steps) : base(game)
        {
            this.steps = steps;
            UpdateOrder = int.MaxValue;
        }

        public override void Update(GameTime gameTime)
        {
            try
            {
                if (steps[step]())
                {
                    step++;
                    frames = 0;
                }
                else if (++frames > 3600)
                    failure = "step " + step + " not reached";
            }
            catch (Exception e)
            {
                failure = "step " + step + ": " + e;
            }
            if (failure != null || step == steps.Length)
                Game.Exit();
        }
    }
}
