using Charlie__Windows_.Level;
using Charlie__Windows_;
using System.Linq;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Content;
using System.IO;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Media;

namespace Charlie__Windows_.Menu
{
    public class TitleMenu : Menu
    {
        //----------
		// CLASS VARIABLES
		//----------
        //
        //Prevents the space key input from carrying over between menus
        public static bool SpaceKeyPressed { get; set; }
        //
        //----------
		// FUNCTIONS
		//----------
        /// <summary>
        /// Constructor of the Title class
        /// </summary>
        public TitleMenu()
        {
            Options.Add("Start");
            Options.Add("Settings");
            Options.Add("Achievements");
            Options.Add("Soundtrack");
            Options.Add("Downloadable content");
            Options.Add("Quit");
        }
        
        /// <summary>
        /// Updates the game title menu
        /// </summary>
        /// <param name="controller">The controls to refer to when determining option selection</param>
        public void Update(Controls controller)
        {
            //Update option position variable
            base.Update(controller);

            //When the user selects an element
            if (!SpaceKeyPressed && controller.ContinueButton)
            {
                //If he selects start
                if (OptionPos == 0)
                {
                    //Switch to character selection menu
                    Charlie.CurrentState = Charlie.State.CHARACTERSELECT;

                    //Make the player register the space key input to start picking a character
                    CharacterMenu.spaceKeyPressed = true;

                    //If Charlie is not already unlocked, update the unlocked characters from the saved progress
                    if (!CharacterMenu.results[6])
                    {
                        // The second line of LevelData.txt holds the level number that unlocks
                        // characters. From 16 upward, every 8 levels adds one. For example, 45
                        // unlocks the first five of the seven.
                        int levelNum = int.Parse(File.ReadLines("Content/LevelData.txt").Skip(1).Take(1).First());

                        bool[] result;
                        if (levelNum >= 56)
                        {
                            result = new bool[7] { true, true, true, true, true, true, true };
                        }
                        else if (levelNum >= 48)
                        {
                            result = new bool[7] { true, true, true, true, true, true, false };
                        }
                        else if (levelNum >= 40)
                        {
                            result = new bool[7] { true, true, true, true, true, false, false };
                        }
                        else if (levelNum >= 32)
                        {
                            result = new bool[7] { true, true, true, true, false, false, false };
                        }
                        else if (levelNum >= 24)
                        {
                            result = new bool[7] { true, true, true, false, false, false, false };
                        }
                        else if (levelNum >= 16)
                        {
                            result = new bool[7] { true, true, false, false, false, false, false };
                        }
                        else
                        {
                            result = new bool[7] { true, false, false, false, false, false, false };
                        }
                        CharacterMenu.results = result;
                    }
                }
                //If he selects settings
                else if (OptionPos == 1)
                {
                    //Switch to Settings menu
                    Charlie.CurrentState = Charlie.State.SETTINGS;
                    // Arms the next menu's latch so this same press is not read there.
                    SettingsMenu.spaceKeyPressed = true;
                }
                //If he selects Achievements
                else if (OptionPos == 2)
                {
                    //Check whether or not to unlock the last achievement
                    string[] checkBeatenAchievement = new string[24];
                    bool completedAllAchievements = true;
                    for (int i = 0; i < 24; i++)
                    {
                        checkBeatenAchievement[i] = File.ReadLines("Content/LevelData.txt").Skip(66 + i).Take(1).First();
                        // The final achievement is left out of its own check.
                        if (checkBeatenAchievement[i] == "Locked" && i != 23)
                        {
                            completedAllAchievements = false;
                        }
                    }
                    if (completedAllAchievements && checkBeatenAchievement[23] == "Locked")
                    {
                        string[] data = File.ReadAllLines("Content/LevelData.txt");
                        checkBeatenAchievement[23] = "Unlocked";
                        // Index 89 is 66 + 23, the same line read for the final achievement. The
                        // whole file is then written back with only that line changed.
                        data[89] = checkBeatenAchievement[23];

                        // DisplayAchievement takes the one-based number, so 24 means index 23.
                        Charlie.DisplayAchievement(24);

                        File.WriteAllLines("Content/LevelData.txt", data);
                    }
                    
                    //Switch to achievements screen
                    Charlie.CurrentState = Charlie.State.ACHIEVEMENTS;
                    // This gets the updated array, so a just-unlocked final achievement shows as
                    // unlocked.
                    AchievementsMenu.results = checkBeatenAchievement;
                }
                //If he selects soundtrack
                else if (OptionPos == 3)
                {
                    // The first file line holds the level count, which decides how many songs are
                    // offered.
                    int numLevels = int.Parse(File.ReadLines("Content/LevelData.txt").Skip(0).Take(1).First());
                    Charlie.CurrentState = Charlie.State.SOUNDTRACK;
                    Charlie.SoundtrackMenu.UpdateOptions(numLevels);
                    Charlie.SoundtrackMenu.SpaceKeyPressed = true;

                    // Stopping playback lets choosing the first song restart it even when it is
                    // already loaded.
                    MediaPlayer.Stop();
                }
                //If he selects DLC
                else if (OptionPos == 4)
                {
                    //Change to downloadablecontent
                    Charlie.CurrentState = Charlie.State.DLC;
                    Charlie.continueKeyPressed = true;
                }
                //If he selects quit
                else if (OptionPos == 5)
                {
                    //Exit the game
                    Charlie.exit = true;
                }

                // The latch is set on every Continue press, even when OptionPos matches no branch.
                SpaceKeyPressed = true;
            }

            //Setup the space key input for selecting an option
            if (!controller.ContinueButton)
            {
                SpaceKeyPressed = false;
            }
        }

        /// <summary>
        /// Function used to draw the menu  (assumed to be called in between spriteBatch.Begin() and spriteBatch.End())
        /// </summary>
        /// <param name="spriteBatch"></param>
        /// <param name="font"></param>
        /// <param name="height"></param>
        /// <param name="windowWidth"></param>
        /// <param name="windowHeight"></param>
        public void Draw(SpriteBatch spriteBatch, SpriteFont font, float height, int windowWidth, int windowHeight)
        {
            base.Draw(spriteBatch, font, height, windowWidth, windowHeight);
        }
    }
}
