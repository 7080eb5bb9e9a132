/*
 * Drives the game through its screens with simulated key presses and then checks static game
 * state: pausing and resuming a level, the settings screen's resolution and volume controls, the
 * achievements list read from the save, the soundtrack picker and the downloadable-content
 * purchase. Each test builds its own GameHarness, which can edit the save lines before the game
 * starts, and disposes of it when the using block ends. The assertions read statics on the game
 * and menu classes, private fields fetched through GameHarness.Field, and the save file as reread
 * through game.Save.
 */
using System.IO;
using System.Linq;
using Charlie__Windows_.Enemy;
using Charlie__Windows_.Menu;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Input;
using Xunit;
using Game = Charlie__Windows_.Charlie;

namespace Charlie.Tests
{
    public class ScreenTests
    {
        [Fact]
        public void EscPausesALevelContinueResumesItAndExitReturnsToTheTitle()
        {
            using (var game = new GameHarness(save => save[0] = "2"))
            {
                game.StartLevel(1);
                game.Press(Keys.Escape);
                Assert.True(Game.paused);
                // The position is captured after pausing, so ten frames of holding Right must
                // leave it unchanged if updates stop while the game is paused.
                Vector2 position = Game.CurrentPlayer.Position;
                game.Frames(10, Keys.Right);
                Assert.Equal(position, Game.CurrentPlayer.Position);

                // Enter on the pause menu's first option resumes play, and the same ten frames of
                // Right must now increase X.
                game.Press(Keys.Enter);
                Assert.False(Game.paused);
                game.Frames(10, Keys.Right);
                Assert.True(Game.CurrentPlayer.Position.X > position.X);

                // Escape reopens the pause menu, and Down then Enter picks its second option,
                // which leads back to the title; the title music must be playing again.
                game.Press(Keys.Escape, Keys.Down, Keys.Enter);
                Assert.Equal(Game.State.TITLE, Game.CurrentState);
                Assert.Equal("Menu name needed", Game.song.Name);
            }
        }

        [Fact]
        public void SettingsResizeTheBackBufferAndChangeTheVolumes()
        {
            using (var game = new GameHarness())
            {
                // One frame runs first so that the title screen is active before any keys are
                // sent.
                game.Frames(1);
                // Down from Start selects the second title option, Settings.
                game.Press(Keys.Down, Keys.Enter);
                Assert.Equal(Game.State.SETTINGS, Game.CurrentState);
                // The second settings option gives a 1024 by 720 back buffer, and one more frame
                // runs before PresentationParameters is read.
                game.Press(Keys.Down, Keys.Enter);
                game.Frames(1);
                Assert.Equal(1024, game.Game.GraphicsDevice.PresentationParameters.BackBufferWidth);
                Assert.Equal(720, game.Game.GraphicsDevice.PresentationParameters.BackBufferHeight);

                // Three more Downs reach the music volume. Two Lefts give 8 and one Right gives 9,
                // so each press moves the level by one, and MediaPlayer.Volume follows as the
                // level over ten (0.8 to three decimal places).
                game.Press(Keys.Down, Keys.Down, Keys.Down, Keys.Left, Keys.Left);
                Assert.Equal(8, SettingsMenu.musicVolume);
                Assert.Equal(0.8f, MediaPlayer.Volume, 3);
                game.Press(Keys.Right);
                Assert.Equal(9, SettingsMenu.musicVolume);

                // The next row is the sound-effects volume: one Left gives 9, and both the gunshot
                // and the death sound take 0.9.
                game.Press(Keys.Down, Keys.Left);
                var settingsMenu = GameHarness.Field<SettingsMenu>(typeof(Game), "settingsMenu");
                Assert.Equal(9, GameHarness.Field<int>(settingsMenu, "sfxVolume"));
                Assert.Equal(0.9f, Gun.gunshot.Volume, 3);
                Assert.Equal(0.9f, Charlie__Windows_.Level.Level.Death.Volume, 3);
            }
        }

        [Fact]
        public void AchievementsShowTheSavedOnesAndUnlockTrueChocoholicWhenAllOthersAre()
        {
            using (var game = new GameHarness(save => save[70] = "Unlocked"))
            {
                game.Frames(1);
                // Two Downs select the third title option, Achievements.
                game.Press(Keys.Down, Keys.Down, Keys.Enter);
                Assert.Equal(Game.State.ACHIEVEMENTS, Game.CurrentState);
                Assert.Equal(game.Save.Skip(66).Take(24), AchievementsMenu.results);
                Assert.Equal("Unlocked", AchievementsMenu.results[4]);
                Assert.Equal("Locked", game.Save[89]);
            }

            using (var game = new GameHarness(save => { for (int i = 66; i < 89; i++) save[i] = "Unlocked"; }))
            {
                game.Frames(1);
                game.Press(Keys.Down, Keys.Down, Keys.Enter);
                Assert.Equal("Unlocked", game.Save[89]);
                Assert.Equal("Unlocked", AchievementsMenu.results[23]);
            }
        }

        [Fact]
        public void TheSoundtrackListsTheSongsOfTheWorldsReachedAndPlaysTheChosenOne()
        {
            using (var game = new GameHarness(save => save[0] = "17"))
            {
                game.Frames(1);
                // Up wraps from Start to Quit, so three Ups go 0→5→4→3 and land on Soundtrack.
                game.Press(Keys.Up, Keys.Up, Keys.Up, Keys.Enter);
                Assert.Equal(Game.State.SOUNDTRACK, Game.CurrentState);
                Assert.Equal(new[] { "Menu name needed", "Grasslands name needed", "Spelunk and funk" }, Game.SoundtrackMenu.Options);

                // Two Downs pick the third entry, and that song must be the one now playing.
                game.Press(Keys.Down, Keys.Down, Keys.Enter);
                Assert.Equal("Spelunk and funk", Game.song.Name);
                Assert.Equal(MediaState.Playing, MediaPlayer.State);

                game.Press(Keys.Escape);
                Assert.Equal(Game.State.TITLE, Game.CurrentState);
                Assert.Equal("Menu name needed", Game.song.Name);
            }
        }

        [Fact]
        public void BuyingTheDownloadableContentUnlocksItsAchievementOnce()
        {
            using (var game = new GameHarness())
            {
                game.Frames(1);
                // Two Ups go 0→5→4 and land on Downloadable content.
                game.Press(Keys.Up, Keys.Up, Keys.Enter);
                Assert.Equal(Game.State.DLC, Game.CurrentState);
                game.Press(Keys.Enter);
                Assert.Equal("Unlocked", game.Save[71]);

                // The achievement is relocked on disk before a second purchase, which must leave
                // it Locked and stay on the DLC screen.
                string[] save = game.Save;
                save[71] = "Locked";
                File.WriteAllLines(game.SavePath, save);
                game.Press(Keys.Enter);
                Assert.Equal("Locked", game.Save[71]);
                Assert.Equal(Game.State.DLC, Game.CurrentState);
            }
        }
    }
}
