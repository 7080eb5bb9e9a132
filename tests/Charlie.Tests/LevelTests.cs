/*
 * Starts each of the 64 levels in a fresh game whose save unlocks all of them, then checks the
 * level number, the spawn point and that 30 frames run without throwing.
 */
using Microsoft.Xna.Framework;
using Xunit;
using Game = Charlie__Windows_.Charlie;

namespace Charlie.Tests
{
    public class LevelTests
    {
        [Fact]
        public void EveryLevelLoadsAndRunsFromItsStartPosition()
        {
            for (int level = 0; level < 64; level++)
            {
                using (var game = new GameHarness(save => save[0] = "64"))
                {
                    game.StartLevel(level);
                    Assert.Equal(Game.State.LEVEL, Game.CurrentState);
                    Assert.Equal(level, Game.CurrentLevelNumber);
                    // The player spawns half a unit above the start position's Y.
                    Assert.Equal(new Vector2(Game.CurrentLevel.StartPos.X, Game.CurrentLevel.StartPos.Y - 0.5f), Game.CurrentPlayer.Position);
                    Assert.NotEmpty(Game.CurrentLevel.RecipePieceSet);
                    game.Frames(30);
                }
            }
        }
    }
}
