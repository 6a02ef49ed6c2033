using System;
using System.Linq;
using FarseerPhysics.SamplesFramework;
using Microsoft.Xna.Framework;
using Runers.Objects;
using Runers.ScreenSystem;
using Runers.Utilities;
using Xunit;

namespace Runers.Tests
{
    /// <summary>The spells a run starts with, fired in a run at an enemy.</summary>
    public class StartingSpellTests : RunSetup
    {
        /// <summary>
        /// Droplet (a projectile) and Spark (a beam), starting spells of the Water and Shock runes,
        /// and Delta Spreader (a volley) hurt a rat three units in front of the player.
        /// </summary>
        [Fact]
        public void DropletSparkAndDeltaSpreaderHurtAnEnemyInFront()
        {
            using (FarseerPhysicsGame game = new FarseerPhysicsGame())
            {
                ScreenManager sm = game.ScreenManager;
                Player player = null;
                Enemy rat = null;
                Func<int, Func<bool>> fire = slot => () =>
                {
                    // A rat left unhurt bites on until the player is dead, and the step is not reached.
                    if (player.dead)
                        return false;
                    if (rat == null)
                    {
                        rat = EnemyPackLibrary.SpawnSpecificEnemy(Enums.MasterEnemyList.Rat, sm.Game_Screen, -1);
                        rat.ReadyGo(player.body.Position + new Vector2(3, 0));
                    }
                    // A rat killed outright by a bullet between frames has no body left to aim at.
                    if (rat.body != null)
                    {
                        Vector2 to = rat.body.Position - player.body.Position;
                        player.body.Rotation = (float)Math.Atan2(to.Y, to.X);
                        player.spells[slot].Shoot();
                    }
                    if (rat.current_hp >= rat.max_hp)
                        return false;
                    rat.RemoveDrops();
                    rat.Die();
                    rat = null;
                    return true;
                };

                Steps.Run(game,
                    () => sm.GetScreens().Any(s => s is MainMenuScreen),
                    () =>
                    {
                        player = StartRun(sm, p =>
                        {
                            p.spells[1] = new Objects.Spells.Spell_Droplet(p, false, -1);
                            p.spells[2] = new Objects.Spells.Spell_Spark(p, false, -1);
                            p.spells[3] = new Objects.Spells.Spell_Delta_Spreader(p, false, -1);
                        });
                        return true;
                    },
                    () => sm.Game_Screen != null && sm.Loading_Screen == null,
                    fire(1),
                    fire(2),
                    fire(3));
            }
        }
    }
}
