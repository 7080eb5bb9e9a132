/*
 * Presents six settings: three window sizes, fullscreen, and music and sound-effect volume
 * sliders. Update reads one Controls snapshot per frame. Confirming on any of the first four
 * entries raises Charlie.settingsChanged, while left and right move the highlighted slider one
 * step. Draw renders each entry, red for the one at OptionPos, with one bar per volume step. The
 * static spaceKeyPressed and musicVolume are shared with other menus: the title menu sets
 * spaceKeyPressed when it switches here, and the pause menu rebuilds MediaPlayer.Volume from
 * musicVolume.
 */
using Charlie__Windows_.Level;
using Charlie__Windows_;
using Charlie__Windows_.Enemy;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

using Microsoft.Xna;
using Microsoft.Xna.Framework.Audio;

namespace Charlie__Windows_.Menu
{
    /// <summary>
    /// Entry indices are fixed: 0 to 3 are display choices acted on by confirm, 4 and 5 are the
    /// sliders that Update and Draw address by number.
    /// </summary>
    public class SettingsMenu : Menu
    {
        //----------
		// CLASS VARIABLES
		//----------
		// Determines wether to track the up and down input presses or not
		bool arrowPressed;
        /// <summary>
        /// True while the confirm button is held after being seen, so one press acts only once.
        /// Setting it before entering this menu stops the press that opened the menu from being
        /// read here as a choice.
        /// </summary>
        public static bool spaceKeyPressed { get; set; }

        /// <summary>
        /// Music level on a 0 to 10 scale. The pause menu sets MediaPlayer.Volume to this divided
        /// by ten, so a level of 7 gives 0.7.
        /// </summary>
        public static int musicVolume { get; set; }
        /// <summary>
        /// SFX level on a 0 to 10 scale, used for the slider bounds and bar count; the sound
        /// volumes themselves are stepped alongside it.
        /// </summary>
        int sfxVolume;



        //----------
		// FUNCTIONS
		//----------
        /// <summary>
        /// Constructor for the SettingsMenu class
        /// </summary>
        public SettingsMenu()
        {
            // Adding an entry before "Music:" would shift the slider indices 4 and 5 that Update
            // and Draw hard-code.
            Options.Add("800x480");
            Options.Add("1024x720");
            Options.Add("1152x864");
            Options.Add("Fullscreen");
            Options.Add("Music:");
            Options.Add("SFX:");

            // Both sliders start at their maximum of 10, so the first right press on either does
            // nothing.
            musicVolume = 10;
            sfxVolume = 10;
            arrowPressed = false;
            
        }

        /// <summary>
        /// Updates the settings menu
        /// </summary>
        /// <param name="controller">The controls to refer to when determining option selection</param>
        public void Update(Controls controller)
        {
            base.Update(controller);

            //If the enter key is hit, move through the currently selected options
            if (!spaceKeyPressed)
            {
                //Change the size of the screen
                if (controller.ContinueButton)
                {
                    // Only the four display entries react to confirm; the sliders ignore it. This
                    // method only raises the flag, and whatever reads Charlie.settingsChanged
                    // applies the change.
                    if (OptionPos >= 0 && OptionPos < 4)
                    {
                        Charlie.settingsChanged = true;
                    }
                }

                // Set on every frame it was clear, then cleared below unless the button is still
                // down, so it ends a frame true only while confirm is held.
                spaceKeyPressed = true;
            }

            //Setup the space key input for selecting an option
            if (!controller.ContinueButton)
            {
                // Releasing confirm re-arms it, so the next press is read as a new choice.
                spaceKeyPressed = false;
            }
            
            //Check for left input
            if (controller.LeftButton)
            {
                // arrowPressed makes each press move a slider exactly one step; holding an arrow
                // does not repeat until both arrows are released.
                if (!arrowPressed)
                {
                    // The counter's lower bound of 0 is checked before the player volume changes,
                    // so both stay in step.
                    if (OptionPos == 4 && musicVolume > 0)
                    {
                        musicVolume--;
                        // MediaPlayer.Volume moves by 0.1 together with the counter, keeping it
                        // near musicVolume / 10.
                        MediaPlayer.Volume -= 0.1f;
                    }
                    else if (OptionPos == 5 && sfxVolume > 0)
                    {
                        sfxVolume--;
                        // Both sound volumes follow the gunshot's value alone. Above 0.1 they drop
                        // by 0.1; otherwise both are set to 0, so a gunshot volume of 0.05 goes to
                        // 0 rather than below it.
                        if (Gun.gunshot.Volume > 0.1f)
                        {
                            Gun.gunshot.Volume -= 0.1f;
                            Level.Level.Death.Volume -= 0.1f;
                        }
                        else
                        {
                            Gun.gunshot.Volume = 0;
                            Level.Level.Death.Volume = 0;
                        }

                    }
                    // Recorded even when the slider was already at its limit or another entry is
                    // highlighted, so the press is still consumed.
                    arrowPressed = true;
                }
            }
            //Check for right input
            else if (controller.RightButton)
            {
                if (!arrowPressed)
                {
                    // Upper bound of 10 matches the ten 0.1 steps from 0 to 1.
                    if (OptionPos == 4 && musicVolume < 10)
                    {
                        musicVolume++;
                        MediaPlayer.Volume += 0.1f;
                    }
                    else if (OptionPos == 5 && sfxVolume < 10)
                    {
                        sfxVolume++;
                        // Mirror of the lower bound: below 0.9 both rise by 0.1, otherwise both
                        // are set to 1, so 0.95 becomes 1 instead of 1.05.
                        if (Gun.gunshot.Volume < .9f)
                        {
                            Gun.gunshot.Volume += 0.1f;
                            Level.Level.Death.Volume += 0.1f;
                        }
                        else
                        {
                            Gun.gunshot.Volume = 1f;
                            Level.Level.Death.Volume = 1f;
                        }
                    }
                    arrowPressed = true;
                }
            }
            else
            {
                // Neither arrow is down, so the next left or right press counts again.
                arrowPressed = false;
            }
        }


		/// <summary>
		/// Function used to draw the menu  (assumed to be called in between spriteBatch.Begin() and spriteBatch.End())
		/// </summary>
		/// <param name="spriteBatch"></param>
		/// <param name="font"></param>
		/// <param name="windowWidth"></param>
		/// <param name="windowHeight"></param>
		public void Draw(SpriteBatch spriteBatch, SpriteFont font, int windowWidth, int windowHeight)
        {
            //Draw Menu Options
            for (int i = 0; i < 3; i++)
            {
                //Draw 
                if (i == OptionPos)
                    spriteBatch.DrawString(font, Options[i], new Vector2(windowWidth / 2 - 5 * Options[i].Length, (windowHeight / 8) + 50 * i)
                                          , Color.Red
                                          , 0
                                          , new Vector2(0, 0)
                                          , 0.5f
                                          , SpriteEffects.None
                                          , 0);
                else
                    spriteBatch.DrawString(font, Options[i], new Vector2(windowWidth / 2 - 5 * Options[i].Length, (windowHeight / 8) + 50 * i)
                                          , Color.Black
                                          , 0
                                          , new Vector2(0, 0)
                                          , 0.5f
                                          , SpriteEffects.None
                                          , 0);
            }

            // Fullscreen is drawn outside the loop with 4 px of centring offset per character
            // instead of 5. Its y of windowHeight / 8 + 150 continues the loop's 50 px row spacing
            // as a fourth row; at 800x480 the loop puts "800x480" at x 400 - 35 = 365, y 60.
            if (OptionPos == 3)
                spriteBatch.DrawString(font, Options[3], new Vector2(windowWidth / 2 - 4 * Options[3].Length, (windowHeight / 8) + 150)
                                      , Color.Red
                                      , 0
                                      , new Vector2(0, 0)
                                      , 0.5f
                                      , SpriteEffects.None
                                      , 0);
            else
                spriteBatch.DrawString(font, Options[3], new Vector2(windowWidth / 2 - 4 * Options[3].Length, (windowHeight / 8) + 150)
                                      , Color.Black
                                      , 0
                                      , new Vector2(0, 0)
                                      , 0.5f
                                      , SpriteEffects.None
                                      , 0);

            // The slider rows use fixed pixel positions that do not depend on windowWidth or
            // windowHeight, with the music label at (345, 250).
            if (OptionPos == 4)
            {
                spriteBatch.DrawString(font, Options[4], new Vector2(345, 250)
                                               , Color.Red
                                               , 0
                                               , new Vector2(0, 0)
                                               , 0.5f
                                               , SpriteEffects.None
                                               , 0);
                // One "|" per music step, 5 px apart starting at x 405, so a level of 10 draws
                // bars from x 405 to 450 and a level of 0 draws none.
                for (int i = 0; i < musicVolume; i++)
                {
                    spriteBatch.DrawString(font, "|", new Vector2(5 * i + 405, 250)
                                               , Color.Red
                                               , 0
                                               , new Vector2(0, 0)
                                               , 0.5f
                                               , SpriteEffects.None
                                               , 0);
                }
            }
            else
            {
                spriteBatch.DrawString(font, Options[4], new Vector2(345, 250)
                                               , Color.Black
                                               , 0
                                               , new Vector2(0, 0)
                                               , 0.5f
                                               , SpriteEffects.None
                                               , 0);
                // Same bars as the highlighted case, only black.
                for (int i = 0; i < musicVolume; i++)
                {
                    spriteBatch.DrawString(font, "|", new Vector2(5 * i + 405, 250)
                                               , Color.Black
                                               , 0
                                               , new Vector2(0, 0)
                                               , 0.5f
                                               , SpriteEffects.None
                                               , 0);
                }

            }

            // The SFX row sits 40 px below the music row, and its bars start at x 400 instead of
            // 405.
            if (OptionPos == 5)
            {
                spriteBatch.DrawString(font, Options[5], new Vector2(350, 290)
                                               , Color.Red
                                               , 0
                                               , new Vector2(0, 0)
                                               , 0.5f
                                               , SpriteEffects.None
                                               , 0);
                // Bar count follows sfxVolume, not the actual sound volumes, which the clamping
                // above can move off the counter's tenths.
                for (int i = 0; i < sfxVolume; i++)
                {
                    spriteBatch.DrawString(font, "|", new Vector2(5 * i + 400, 290)
                                               , Color.Red
                                               , 0
                                               , new Vector2(0, 0)
                                               , 0.5f
                                               , SpriteEffects.None
                                               , 0);
                }
            }
            else
            {
                spriteBatch.DrawString(font, Options[5], new Vector2(350, 290)
                                               , Color.Black
                                               , 0
                                               , new Vector2(0, 0)
                                               , 0.5f
                                               , SpriteEffects.None
                                               , 0);
                for (int i = 0; i < sfxVolume; i++)
                {
                    spriteBatch.DrawString(font, "|", new Vector2(5 * i + 400, 290)
                                               , Color.Black
                                               , 0
                                               , new Vector2(0, 0)
                                               , 0.5f
                                               , SpriteEffects.None
                                               , 0);
                }

            }
        }

    }
}
