/*
 * Checks that a fresh game, after three frames, is on the title screen with its six options in a
 * fixed order and the menu song playing. The other tests' Up and Down counts depend on this order.
 */
using Charlie__Windows_;
using Microsoft.Xna.Framework.Media;
using Xunit;

namespace Charlie.Tests
{
    public class StartTests
    {
        [Fact]
        public void GameStartsOnTheTitleScreenWithItsSixOptionsAndTheMenuSong()
        {
            using (var game = new GameHarness())
            {
                game.Frames(3);
                Assert.Equal(global::Charlie__Windows_.Charlie.State.TITLE, global::Charlie__Windows_.Charlie.CurrentState);
                var titleMenu = GameHarness.Field<Charlie__Windows_.Menu.TitleMenu>(typeof(global::Charlie__Windows_.Charlie), "titleMenu");
                Assert.Equal(new[] { "Start", "Settings", "Achievements", "Soundtrack", "Downloadable content", "Quit" }, titleMenu.Options);
                Assert.Equal("Menu name needed", global::Charlie__Windows_.Charlie.song.Name);
                Assert.Equal(MediaState.Playing, MediaPlayer.State);
            }
        }
    }
}
