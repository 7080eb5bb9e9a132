/*
 * Plays short stretches of chosen levels with keys held, waiting on positions, states or
 * achievement entries in the save. The tests cover collecting pieces, dying and respawning,
 * teleporters, moving blocks, gravestones that raise ghosts, guns and lasers. Each game unlocks,
 * through save entry 0, just enough levels to reach the level under test.
 */
using System.IO;
using System.Linq;
using Charlie__Windows_.Block;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Xunit;
using Game = Charlie__Windows_.Charlie;

namespace Charlie.Tests
{
    public class PlayTests
    {
        [Fact]
        public void WalkingAndJumpingCollectThePiecesAndTheLastOneWins()
        {
            using (var game = new GameHarness(save => save[0] = "2"))
            {
                game.StartLevel(1);
                // Sprinting right until x 440 collects two pieces, and jumping as well for 60
                // frames picks up the third.
                game.Until(() => Game.CurrentPlayer.Position.X >= 440, 200, Keys.Right, Keys.LeftShift);
                Assert.Equal(2, Game.CurrentLevel.PiecesCollected);
                game.Frames(60, Keys.Right, Keys.LeftShift, Keys.Space);
                Assert.Equal(3, Game.CurrentLevel.PiecesCollected);
                game.Until(() => Game.CurrentState == Game.State.VICTORY, 200, Keys.Right, Keys.LeftShift);

                Assert.True(Game.newBestTime);
                Assert.True(Game.timeTrialPassed);
                string[] save = game.Save;
                // The fresh save counts no time trials, so the first one passed makes the count 1;
                // entry 3 holds level 1's best time, rounded to two places.
                Assert.Equal("1", save[1]);
                Assert.Equal(System.Math.Round(Game.CurrentLevel.CurrentTime.TotalSeconds, 2).ToString(), save[3]);
            }
        }

        [Fact]
        public void TouchingASpikeRestartsTheLevelAndUnlocksItsAchievementOnce()
        {
            using (var game = new GameHarness(save => save[0] = "7"))
            {
                game.StartLevel(6);
                Vector2 start = Game.CurrentPlayer.Position;
                game.Until(() => Game.CurrentPlayer.Position.X >= 180, 100, Keys.Right);
                // Holding jump at x 180 runs into the spike, and the death shows as achievement
                // entry 80 turning Unlocked.
                game.Until(() => game.Save[80] == "Unlocked", 60, Keys.Space);
                Assert.Equal(start, Game.CurrentPlayer.Position);
                Assert.Equal(0, Game.CurrentLevel.PiecesCollected);

                string[] save = game.Save;
                // The achievement is set back to Locked in the file and the player dies again, yet
                // the game does not write it a second time.
                save[80] = "Locked";
                File.WriteAllLines(game.SavePath, save);
                game.Until(() => Game.CurrentPlayer.Position.X >= 180, 100, Keys.Right);
                game.Until(() => Game.CurrentPlayer.Position == start, 60, Keys.Space);
                Assert.Equal("Locked", game.Save[80]);
            }
        }

        [Fact]
        public void ATeleporterMovesThePlayerToItsExit()
        {
            using (var game = new GameHarness(save => save[0] = "54"))
            {
                game.StartLevel(53);
                // X falling below 100 while running right shows that the teleporter sent the
                // player back toward the left.
                game.Until(() => Game.CurrentPlayer.Position.X < 100, 200, Keys.Right, Keys.LeftShift);
                // at the exit, (8, 9) in from its corner, moved one frame on
                Assert.InRange(Game.CurrentPlayer.Position.X, 8f, 8f + 3.5f);
                Assert.InRange(Game.CurrentPlayer.Position.Y, 233f, 233f + 4f);
                Assert.Equal(2, Game.CurrentLevel.PiecesCollected);
            }
        }

        [Fact]
        public void AMovingBlockCarriesThePlayer()
        {
            using (var game = new GameHarness(save => save[0] = "22"))
            {
                game.StartLevel(21);
                // The level's first block is expected to be a MovingBlock; the cast throws
                // otherwise.
                var block = (MovingBlock)Game.CurrentLevel.Blocks[0];
                game.Frames(5);
                float offset = Game.CurrentPlayer.Position.X - block.Position.X;
                game.Frames(30);
                Assert.True(block.Position.X >= 160);
                // After 30 frames the block has reached x 160 or beyond, yet the player's offset
                // from it is unchanged, so he rides along.
                Assert.Equal(offset, Game.CurrentPlayer.Position.X - block.Position.X);
                // He stands 48.5 above the block's rectangle, shifted by the block's MovementY.
                Assert.Equal(block.Rect.Y - 48 - 0.5f + block.MovementY, Game.CurrentPlayer.Position.Y);
            }
        }

        [Fact]
        public void AGravestoneThePlayerStandsOnRaisesAGhost()
        {
            using (var game = new GameHarness(save => save[0] = "47"))
            {
                game.StartLevel(46);
                Gravestone spawner = Game.CurrentLevel.Blocks.OfType<Gravestone>().First(grave => grave.SpawnRegular && grave.Position.Y == 416);
                // The player is put 8 to the right of and 60 above the ghost-spawning gravestone
                // at y 416, so he lands on it.
                Game.CurrentPlayer.Position = new Vector2(spawner.Position.X + 8, spawner.Position.Y - 60);
                game.Until(() => Game.CurrentLevel.Blocks.OfType<Ghost>().Any(), 80);
                Ghost ghost = Game.CurrentLevel.Blocks.OfType<Ghost>().Single();
                // Exactly one ghost appears: a riser at the gravestone's own position, while the
                // gravestone vanishes.
                Assert.True(ghost.Riser);
                Assert.Equal(spawner.Position, ghost.Position);
                Assert.False(spawner.Visible);
            }
        }

        [Fact]
        public void AGunsBulletKillsThePlayer()
        {
            using (var game = new GameHarness(save => save[0] = "9"))
            {
                game.StartLevel(8);
                game.Until(() => Game.CurrentPlayer.Position.X >= 376, 100, Keys.Right, Keys.LeftShift);
                // With no key held, the player waits at x 376 until a bullet kills him, shown by
                // entry 81; he respawns at (100, 367.5).
                game.Until(() => game.Save[81] == "Unlocked", 400);
                Assert.Equal(new Vector2(100, 367.5f), Game.CurrentPlayer.Position);
            }
        }

        [Fact]
        public void ALaserKillsThePlayer()
        {
            using (var game = new GameHarness(save => save[0] = "51"))
            {
                game.StartLevel(50);
                // Placed at (180, 367.5), the player is killed by the laser within 200 frames,
                // which unlocks entry 86.
                Game.CurrentPlayer.Position = new Vector2(180, 367.5f);
                game.Until(() => game.Save[86] == "Unlocked", 200);
                Assert.Equal(Game.CurrentLevel.StartPos.X, Game.CurrentPlayer.Position.X);
            }
        }
    }
}
