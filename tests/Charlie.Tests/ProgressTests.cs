/*
 * Checks what winning a level records. Win forces victory by counting every piece as collected.
 * The tests then follow Continue into the next level or area and read the save's unlocked-level
 * count, time-trial count, best times and achievement entries.
 */
using System.Linq;
using Charlie__Windows_;
using Charlie__Windows_.Menu;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Xunit;
using Game = Charlie__Windows_.Charlie;

namespace Charlie.Tests
{
    public class ProgressTests
    {
        // Every recipe piece counted as collected, so the next frame ends the level.
        static void Win(GameHarness game)
        {
            Game.CurrentLevel.PiecesCollected = Game.CurrentLevel.RecipePieceSet.Count;
            game.Frames(1);
            Assert.Equal(Game.State.VICTORY, Game.CurrentState);
        }

        [Fact]
        public void ContinueAfterAVictoryLoadsTheNextLevelAndUnlocksIt()
        {
            using (var game = new GameHarness(save => save[0] = "3"))
            {
                game.StartLevel(2);
                Win(game);
                // Enter on the victory screen continues to the next level, raising save entry 0
                // from 3 to 4 and adding Level 4 to the level list.
                game.Press(Keys.Enter);

                Assert.Equal(Game.State.LEVEL, Game.CurrentState);
                Assert.Equal(3, Game.CurrentLevelNumber);
                Assert.Equal("4", game.Save[0]);
                var levelSelectMenu = GameHarness.Field<LevelSelectMenu>(typeof(Game), "levelSelectMenu");
                Assert.Equal("Level 4", levelSelectMenu.Options.Last());
                Assert.Equal(Game.CurrentLevel.StartPos.X, Game.CurrentPlayer.Position.X);
            }
        }

        [Fact]
        public void FinishingTheGrasslandsPlaysTheCaveCutsceneAndUnlocksItsAchievementAndSong()
        {
            using (var game = new GameHarness(save => save[0] = "16"))
            {
                game.StartLevel(15);
                Win(game);
                // Level 15 is the last of the first sixteen, so continuing raises entry 0 to 17,
                // unlocks achievement 66 and the cave song, and plays a cutscene instead of the
                // level.
                game.Press(Keys.Enter);

                Assert.Equal(Game.State.CUTSCENE, Game.CurrentState);
                Assert.Equal("17", game.Save[0]);
                Assert.Equal("Unlocked", game.Save[66]);
                Assert.Contains("Spelunk and funk", Game.SoundtrackMenu.Options);
                game.Frames(5);
                string[] texts = GameHarness.Field<string[]>(GameHarness.Field<Cutscene>(game.Game, "cutscene"), "texts");
                Assert.StartsWith("Charlie stopped to catch his breath", texts[0]);

                game.Press(Keys.Space);
                game.Frames(1);
                Assert.Equal(Game.State.LEVEL, Game.CurrentState);
                Assert.Equal(16, Game.CurrentLevelNumber);
                // Skipping the cutscene loads level 16 with the cave background and the cave song.
                Assert.Equal("Cave", GameHarness.Field<Texture2D>(game.Game, "Background").Name);
                Assert.Equal("Spelunk and funk", Game.song.Name);
            }
        }

        [Fact]
        public void TimeTrialsAndBestTimesAreRecordedByTheirRules()
        {
            // a first finish under the trial: the trial is passed and the 10th unlocks "Speedy"
            using (var game = new GameHarness(save => { save[0] = "2"; save[1] = "9"; }))
            {
                game.StartLevel(1);
                Win(game);
                // A first finish under the trial sets both flags on the game.
                Assert.True(Game.timeTrialPassed);
                Assert.True(Game.newBestTime);
                string[] save = game.Save;
                // Nine trials become ten, and the tenth unlocks achievement 72.
                Assert.Equal("10", save[1]);
                Assert.Equal("Unlocked", save[72]);
                Assert.Equal(System.Math.Round(Game.CurrentLevel.CurrentTime.TotalSeconds, 2).ToString(), save[3]);
            }

            // a best time already under the trial: no trial is counted twice, a slower time is not kept
            using (var game = new GameHarness(save => { save[0] = "2"; save[1] = "5"; save[3] = "0.05"; }))
            {
                game.StartLevel(1);
                // Waiting until the clock passes 0.05 seconds, for at most 1000 frames, makes this
                // finish slower than the stored best.
                game.Until(() => Game.CurrentLevel.CurrentTime.TotalSeconds > 0.05, 1000);
                Win(game);
                Assert.False(Game.timeTrialPassed);
                Assert.False(Game.newBestTime);
                Assert.Equal("5", game.Save[1]);
                // Neither the trial count nor the stored best time changes.
                Assert.Equal("0.05", game.Save[3]);
            }

            // a best time over the trial, beaten under it: the trial is passed now
            using (var game = new GameHarness(save => { save[0] = "2"; save[1] = "5"; save[3] = "4.5"; }))
            {
                game.StartLevel(1);
                Win(game);
                // The count goes from 5 to 6, and achievement 72 stays locked because the count is
                // not ten.
                Assert.Equal("6", game.Save[1]);
                Assert.Equal("Locked", game.Save[72]);
            }
        }

        [Fact]
        public void FinishingTheFirstLevelOverItsTimeTrialUnlocksSlowcoach()
        {
            using (var game = new GameHarness())
            {
                game.StartLevel(0);
                // the level's clock is the game's: 12 seconds pass in 25 frames of half a second
                for (int i = 0; i < 25; i++)
                {
                    System.Threading.Thread.Sleep(500);
                    game.Frames(1);
                }
                Assert.True(Game.CurrentLevel.CurrentTime.TotalSeconds >= 12);
                Win(game);
                // Finishing over the trial leaves the trial count at 0 and unlocks achievement 75.
                Assert.False(Game.timeTrialPassed);
                Assert.Equal("0", game.Save[1]);
                Assert.Equal("Unlocked", game.Save[75]);
            }
        }
    }
}
