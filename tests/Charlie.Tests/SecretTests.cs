using System.Linq;
using Charlie__Windows_.Block;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Xunit;
using Game = Charlie__Windows_.Charlie;

namespace Charlie.Tests
{
    public class SecretTests
    {
        [Fact]
        public void LandingOnTheHiddenBlockLeftOfInjectionOpensTheSecretCredits()
        {
            using (var game = new GameHarness(save => save[0] = "22"))
            {
                game.StartLevel(21);
                // Single() requires level 21 to hold exactly one SecretBlock. The player is placed
                // 8 right of its left edge and 80 above it so that it falls onto the block.
                SecretBlock secret = Game.CurrentLevel.Blocks.OfType<SecretBlock>().Single();
                Game.CurrentPlayer.Position = new Vector2(secret.Position.X + 8, secret.Position.Y - 80);
                // Until runs frames, up to 30, until the state becomes SECRET.
                game.Until(() => Game.CurrentState == Game.State.SECRET, 30);
                Assert.Equal("Unlocked", game.Save[70]);

                game.Press(Keys.Enter);
                Assert.Equal(Game.State.TITLE, Game.CurrentState);
            }
        }

        [Fact]
        public void TypingIAMAWIMPOnKennyWinsItAndUnlocksTheCheatAchievement()
        {
            using (var game = new GameHarness(save => save[0] = "63"))
            {
                game.StartLevel(62);
                // The letters alone must not end the level; only the P that follows brings
                // victory.
                game.Press(Keys.I, Keys.A, Keys.M, Keys.A, Keys.W, Keys.I, Keys.M);
                Assert.Equal(Game.State.LEVEL, Game.CurrentState);
                game.Press(Keys.P);
                Assert.Equal(Game.State.VICTORY, Game.CurrentState);
                Assert.Equal("Unlocked", game.Save[87]);
            }
        }

        [Fact]
        public void TheHundredthJumpUnlocksISayJumpAndTheCountIsSavedWhenTheGameCloses()
        {
            // The saved count starts at 98, so the first jump makes 99 and the second makes 100.
            // The 40 frames between them let the player land first.
            using (var game = new GameHarness(save => save[90] = "98"))
            {
                game.StartLevel(0);
                game.Frames(2);
                game.Press(Keys.Space);
                game.Frames(40);
                Assert.Equal("Locked", game.Save[76]);
                game.Press(Keys.Space);
                Assert.Equal("Unlocked", game.Save[76]);
                Assert.Equal("98", game.Save[90]);

                // Escape, Down, Enter returns to the title; Up wraps from Start to Quit, and
                // quitting writes 100.
                game.Press(Keys.Escape, Keys.Down, Keys.Enter);
                game.Press(Keys.Up, Keys.Enter);
                Assert.Equal("100", game.Save[90]);
            }
        }
    }
}
