/*
 * Drives the menus with key presses on a fresh game and reads their private menu objects. The
 * tests check cursor moves, wrapping and stopping at the ends, which characters and levels the
 * save unlocks, and where each choice leads. Menus held in static fields are read through the game
 * type, and the achievements menu through the game instance.
 */
using System.Linq;
using Charlie__Windows_.Menu;
using Microsoft.Xna.Framework.Input;
using Xunit;
using Game = Charlie__Windows_.Charlie;

namespace Charlie.Tests
{
    public class MenuTests
    {
        static TitleMenu TitleMenu => GameHarness.Field<TitleMenu>(typeof(Game), "titleMenu");

        [Fact]
        public void TitleMenuMovesAndWrapsAndOpensEachScreenThenQuits()
        {
            using (var game = new GameHarness())
            {
                game.Frames(1);
                // Up from the first of six options wraps to the last, index 5, and Down wraps back
                // to 0.
                game.Press(Keys.Up);
                Assert.Equal(5, TitleMenu.OptionPos);
                game.Press(Keys.Down);
                Assert.Equal(0, TitleMenu.OptionPos);

                // Title options 0 to 4 open these screens in order. Escape returns to the title
                // and Down moves on, so the loop leaves the cursor on option 5, the quit entry.
                var screens = new[] { Game.State.CHARACTERSELECT, Game.State.SETTINGS, Game.State.ACHIEVEMENTS, Game.State.SOUNDTRACK, Game.State.DLC };
                foreach (Game.State screen in screens)
                {
                    game.Press(Keys.Enter);
                    Assert.Equal(screen, Game.CurrentState);
                    game.Press(Keys.Escape);
                    Assert.Equal(Game.State.TITLE, Game.CurrentState);
                    game.Press(Keys.Down);
                }

                bool closed = false;
                // Choosing quit disposes the game, which the Disposed handler records.
                game.Game.Disposed += (sender, args) => closed = true;
                game.Press(Keys.Enter);
                Assert.True(Game.exit);
                Assert.True(closed);
            }
        }

        [Fact]
        public void HeldKeysMoveOnceAndEveryMenuWrapsOrStopsAtItsEnds()
        {
            // Save entry 0 sets the number of unlocked levels and entry 1 the number of time
            // trials passed; 64 trials unlock all seven characters.
            using (var game = new GameHarness(save => { save[0] = "20"; save[1] = "64"; }))
            {
                game.Frames(1);
                // Holding Down for ten frames moves the cursor once, from 0 to 1; the two Ups then
                // go 1 to 0 and wrap to 5.
                game.Frames(10, Keys.Down);
                game.Frames(1);
                Assert.Equal(1, TitleMenu.OptionPos);
                game.Press(Keys.Up, Keys.Up);
                Assert.Equal(5, TitleMenu.OptionPos);

                // characters wrap both ways
                game.Press(Keys.Down, Keys.Enter);
                var characterMenu = GameHarness.Field<CharacterMenu>(typeof(Game), "characterMenu");
                game.Press(Keys.Left);
                // Left from the first character wraps to the seventh, index 6.
                Assert.Equal(6, characterMenu.OptionPos);
                game.Press(Keys.Right);
                Assert.Equal(0, characterMenu.OptionPos);

                // level columns stop at the first and the last level
                game.Press(Keys.Enter);
                var levelSelectMenu = GameHarness.Field<LevelSelectMenu>(typeof(Game), "levelSelectMenu");
                // Down moves one level and Right a column of 16, so 0 becomes 1 and then 17;
                // another Right stops at 19, the last of the 20 levels.
                game.Press(Keys.Down, Keys.Right);
                Assert.Equal(17, levelSelectMenu.OptionPos);
                game.Press(Keys.Right);
                Assert.Equal(19, levelSelectMenu.OptionPos);
                game.Press(Keys.Left, Keys.Left);
                // Two Lefts from 19 stop at 0 rather than going below, yet Up from 0 wraps round
                // to 19.
                Assert.Equal(0, levelSelectMenu.OptionPos);
                game.Press(Keys.Up);
                Assert.Equal(19, levelSelectMenu.OptionPos);

                // achievement pages wrap
                game.Press(Keys.Escape, Keys.Escape);
                // Two Escapes lead back to the title with the cursor still on option 0, and four
                // Ups go 0, 5, 4, 3, 2, the achievements entry.
                game.Press(Keys.Up, Keys.Up, Keys.Up, Keys.Up, Keys.Enter);
                Assert.Equal(Game.State.ACHIEVEMENTS, Game.CurrentState);
                var achievementsMenu = GameHarness.Field<AchievementsMenu>(game.Game, "achievementsMenu");
                game.Press(Keys.Left);
                // Left from the first page wraps to page 4, so there are five pages.
                Assert.Equal(4, GameHarness.Field<int>(achievementsMenu, "pageNumber"));
                game.Press(Keys.Right);
                Assert.Equal(0, GameHarness.Field<int>(achievementsMenu, "pageNumber"));
            }
        }

        [Fact]
        public void CharacterSelectLetsOnlyUnlockedCharactersBePickedAndReadsTheBestTimes()
        {
            // Sixteen trials unlock two characters, and save entry 2 holds level 0's best time.
            using (var game = new GameHarness(save => { save[1] = "16"; save[2] = "7.5"; }))
            {
                game.Frames(1);
                game.Press(Keys.Enter);
                // Character 2 is still locked, so Enter on it leaves the game in character select.
                game.Press(Keys.Right, Keys.Right, Keys.Enter);
                Assert.Equal(Game.State.CHARACTERSELECT, Game.CurrentState);

                game.Press(Keys.Left, Keys.Enter);
                Assert.Equal(Game.State.LEVELSELECT, Game.CurrentState);
                Assert.Equal(1, Game.CurrentPlayer.CharacterNum);
                var characterMenu = GameHarness.Field<CharacterMenu>(typeof(Game), "characterMenu");
                Assert.Same(characterMenu.Characters[1], Game.CurrentPlayer.PlayerTexture);
                // The level select holds a best time for each of the 64 levels; one never set
                // reads 999.
                Assert.Equal(64, LevelSelectMenu.bestTimes.Count);
                Assert.Equal("7.5", LevelSelectMenu.bestTimes[0]);
                Assert.Equal("999", LevelSelectMenu.bestTimes[63]);
            }
        }

        [Fact]
        public void EachCharacterUnlocksAtItsNumberOfTimeTrials()
        {
            using (var game = new GameHarness())
            {
                game.Frames(1);
                // Each pair gives a count just below a threshold and one at it: a character
                // unlocks at 16 trials and at every 8 after that, up to seven at 56.
                int[] trials = { 15, 16, 23, 24, 31, 32, 39, 40, 47, 48, 55, 56 };
                int[] unlocked = { 1, 2, 2, 3, 3, 4, 4, 5, 5, 6, 6, 7 };
                for (int i = 0; i < trials.Length; i++)
                {
                    // The save is rewritten while the game runs; opening character select reads it
                    // again, so results follows the new count.
                    string[] save = game.Save;
                    save[1] = trials[i].ToString();
                    System.IO.File.WriteAllLines(game.SavePath, save);
                    game.Press(Keys.Enter);
                    Assert.Equal(unlocked[i], CharacterMenu.results.Count(result => result));
                    // Characters unlock in order, so the true results are always the first ones.
                    Assert.True(CharacterMenu.results.Take(unlocked[i]).All(result => result));
                    game.Press(Keys.Escape);
                }
            }
        }

        [Fact]
        public void LevelSelectListsTheUnlockedLevelsAndStartsTheChosenOne()
        {
            using (var game = new GameHarness(save => save[0] = "20"))
            {
                game.Frames(1);
                game.Press(Keys.Enter, Keys.Enter);
                var levelSelectMenu = GameHarness.Field<LevelSelectMenu>(typeof(Game), "levelSelectMenu");
                // Twenty unlocked levels give exactly twenty options, numbered from 1.
                Assert.Equal(Enumerable.Range(1, 20).Select(i => "Level " + i), levelSelectMenu.Options);
                game.Press(Keys.Right);
                Assert.Equal(16, levelSelectMenu.OptionPos);
                // Left goes back to 0 and two Downs reach level 2; after Enter, one more frame is
                // needed before the level state is in place.
                game.Press(Keys.Left, Keys.Down, Keys.Down, Keys.Enter);
                game.Frames(1);

                Assert.Equal(Game.State.LEVEL, Game.CurrentState);
                Assert.Equal(2, Game.CurrentLevelNumber);
                Assert.Equal(Game.CurrentLevel.StartPos.X, Game.CurrentPlayer.Position.X);
                Assert.NotEmpty(Game.CurrentLevel.Blocks);
                Assert.Equal(4, Game.CurrentLevel.RecipePieceSet.Count);
            }
        }
    }
}
