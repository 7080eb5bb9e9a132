/*
 * Checks the cutscene both inside the running game and on its own. The first test reaches the
 * opening cutscene from the title using keyboard and gamepad input, then reads its private text.
 * The second gives a bare Cutscene frames of one second each to pin down the timing of its pages.
 */
using System;
using Charlie__Windows_;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Xunit;
using Game = Charlie__Windows_.Charlie;

namespace Charlie.Tests
{
    public class CutsceneTests
    {
        [Fact]
        public void TheOpeningCutsceneTypesItsTextPausesOnEscOrGamepadBackAndIsSkippedIntoTheLevel()
        {
            using (var game = new GameHarness())
            {
                game.Frames(1);
                // Each Press is one frame held and one released, so the three Enters take six
                // frames: start, character, then level, which opens on the cutscene.
                game.Press(Keys.Enter, Keys.Enter, Keys.Enter);
                Assert.Equal(Game.State.CUTSCENE, Game.CurrentState);
                game.Frames(36);
                var cutscene = GameHarness.Field<Cutscene>(game.Game, "cutscene");
                // After 36 more frames only the first nine characters of the page have been typed.
                Assert.Equal("Once upon", GameHarness.Field<string>(cutscene, "displayText"));

                game.Press(Keys.Escape);
                Assert.Equal(Cutscene.State.Paused, cutscene.CurrentState);
                // Twenty frames while paused leave the text unchanged, so pausing stops the
                // typing.
                game.Frames(20);
                Assert.Equal("Once upon", GameHarness.Field<string>(cutscene, "displayText"));
                game.Press(Keys.Escape);
                Assert.Equal(Cutscene.State.Playing, cutscene.CurrentState);
                // Button 4 is the gamepad's Back in SDL's order, and it toggles pause just as
                // Escape does.
                game.PressGamePad(4);
                Assert.Equal(Cutscene.State.Paused, cutscene.CurrentState);
                game.PressGamePad(4);
                Assert.Equal(Cutscene.State.Playing, cutscene.CurrentState);

                game.Press(Keys.Space);
                // The skip takes effect on the next frame, which loads level 0 with its three
                // recipe pieces and its song.
                game.Frames(1);
                Assert.Equal(Game.State.LEVEL, Game.CurrentState);
                Assert.Equal(0, Game.CurrentLevelNumber);
                Assert.Equal(3, Game.CurrentLevel.RecipePieceSet.Count);
                Assert.Equal("Grasslands name needed", Game.song.Name);
            }
        }

        [Fact]
        public void EachPageIsTypedThenHeldThreeSecondsAndTheLastPageFinishes()
        {
            using (var game = new GameHarness())
            {
                // The Cutscene is built and updated on the game thread like every other game step.
                GameHarness.OnGameThread(() =>
                {
                    var cutscene = new Cutscene(new[] { "ab", "c" });
                    var controller = new Controls();
                    // Every update reports one elapsed second, so each call stands for a second of
                    // cutscene time.
                    var frame = new GameTime(TimeSpan.Zero, TimeSpan.FromSeconds(1));
                    for (int i = 0; i < 8; i++)
                        cutscene.Update(frame, controller);
                    Assert.Equal("ab", GameHarness.Field<string>(cutscene, "displayText"));
                    cutscene.Update(frame, controller);
                    cutscene.Update(frame, controller);
                    Assert.Equal("ab", GameHarness.Field<string>(cutscene, "displayText"));
                    cutscene.Update(frame, controller);
                    // The page is still shown after the ninth and tenth updates and is cleared on
                    // the eleventh, while the cutscene stays Playing into the next page.
                    Assert.Equal("", GameHarness.Field<string>(cutscene, "displayText"));
                    Assert.Equal(Cutscene.State.Playing, cutscene.CurrentState);
                    for (int i = 0; i < 4; i++)
                        cutscene.Update(frame, controller);
                    Assert.Equal("c", GameHarness.Field<string>(cutscene, "displayText"));
                    for (int i = 0; i < 3; i++)
                        cutscene.Update(frame, controller);
                    Assert.Equal(Cutscene.State.Finished, cutscene.CurrentState);
                });
            }
        }
    }
}
