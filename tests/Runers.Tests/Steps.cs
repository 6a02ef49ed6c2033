using System;
using Microsoft.Xna.Framework;
using Xunit;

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

        /// <summary>Runs the game through the steps; the test fails at a step that fails.</summary>
        public static void Run(Game game, params Func<bool>[] steps)
        {
            Steps runner = new Steps(game, steps);
            game.Components.Add(runner);
            game.Run();
            Assert.True(runner.failure == null, runner.failure);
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
