using Charlie__Windows_.Level;
using Charlie__Windows_;
using System;
using System.Collections.Generic;
using System.Linq;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using System.IO;


namespace Charlie__Windows_.Menu
{
    public class LevelSelectMenu : Menu
    {
        //----------
		// CLASS VARIABLES
		//----------
		// Determines wether to track the up and down input presses or not
		bool arrowKeyPressed;
        public static bool spaceKeyPressed { get; set; }
        
        private List<string> levelNames;        
        public static List<string> bestTimes { get; set; }


        //----------
		// FUNCTIONS
		//----------
        /// <summary>
        /// Constructor for the LevelSelectMenu class
        /// </summary>
        public LevelSelectMenu()
        {
            // The first line of LevelData.txt holds the level count that sets how many "Level n"
            // entries exist. int.Parse throws if that line is not an integer, and First throws if
            // the file is empty.
            int numOfLevels = int.Parse(File.ReadLines("Content/LevelData.txt").Skip(0).Take(1).First());

            for (int i = 0; i < numOfLevels; i++)
            {
                Options.Add("Level " + (i + 1));
            }

            // The capacity of 64 only reserves space, and the count starts at zero. Because the
            // list is static, each new menu replaces the one every instance shares.
            bestTimes = new List<string>(64);

            // Names are indexed by zero-based level number. There are 64 of them, the same number
            // of slots Draw can show.
            levelNames = new List<string>();

            levelNames.Add("Humble beginnings");
            levelNames.Add("One giant leap");
            levelNames.Add("Stepping stones");
            levelNames.Add("Altitude");
            levelNames.Add("The staircase");
            levelNames.Add("Stay sharp");
            levelNames.Add("The minefield");
            levelNames.Add("Climb");
            levelNames.Add("Take aim");
            levelNames.Add("Stalker");
            levelNames.Add("Sniped");
            levelNames.Add("Agent of shield");
            levelNames.Add("Teamwork");
            levelNames.Add("The wall");
            levelNames.Add("Ice cream");
            levelNames.Add("Thread the needle");
            levelNames.Add("Mind your head");
            levelNames.Add("Death from above");
            levelNames.Add("Perry");
            levelNames.Add("Building bridges");
            levelNames.Add("Injection");
            levelNames.Add("Sweet chariot");
            levelNames.Add("Elevators to Heck");
            levelNames.Add("Golf");
            levelNames.Add("Stepping stones: Reborn");
            levelNames.Add("Leap of faith");
            levelNames.Add("The pit");
            levelNames.Add("Tetra");
            levelNames.Add("In n' out");
            levelNames.Add("Relay");
            levelNames.Add("Mr. Anderson");
            levelNames.Add("Bullet sandwich");
            levelNames.Add("The twilight zone");
            levelNames.Add("Stairway to Heaven");
            levelNames.Add("Skip rope");
            levelNames.Add("Busted");
            levelNames.Add("Just in slime");
            levelNames.Add("Ascension");
            levelNames.Add("Stoned");
            levelNames.Add("When graves float");
            levelNames.Add("Rations");
            levelNames.Add("Egg magic");
            levelNames.Add("Rise and slime");
            levelNames.Add("Sink");
            levelNames.Add("Ascension II: Ascend higher");
            levelNames.Add("Lure");
            levelNames.Add("Figure 8");
            levelNames.Add("Marathon");
            levelNames.Add("Belted");
            levelNames.Add("Push it");
            levelNames.Add("Classic internet meme");
            levelNames.Add("Snatch");
            levelNames.Add("Criss-cross");
            levelNames.Add("My molecules feel tingly");
            levelNames.Add("Scrambled eggs");
            levelNames.Add("Barbarians at the gate");
            levelNames.Add("Marty");
            levelNames.Add("Squeeze");
            levelNames.Add("Dentistry");
            levelNames.Add("Broadway");
            levelNames.Add("Waffle");
            levelNames.Add("The tower");
            levelNames.Add("Kenny");
            levelNames.Add("AFK");

            arrowKeyPressed = false;
        }

        /// <summary>
        /// Updates the level select menu
        /// </summary>
        /// <param name="controller">The controls to refer to when determining option selection</param>
        public void Update(Controls controller)
        {
            //Update option position variable
            base.Update(controller);

            // spaceKeyPressed is static so other menus can set it before switching here. Once set,
            // a level is picked only after ContinueButton has been released and pressed again.
            if (!spaceKeyPressed)//To ensure that your initial space input doesn't get read as a start input when you arrive at the level select menu
            {
                //When you click a level
                if (controller.ContinueButton)
                {
                    // OptionPos is zero-based, so "Level 1" sets CurrentLevelNumber to 0.
                    Charlie.CurrentLevelNumber = OptionPos; //Update charlie's class variable for his level number when level is selected
                    Charlie.CurrentState = Charlie.State.LEVEL; //Switch back to playing the game
                    Charlie.paused = false;                 // Make sure to break out of the pause menu

                    // Marking jump as already held stops the Continue press that started the level
                    // from also making Charlie jump.
                    Charlie.CurrentPlayer.JumpKeyPressed = true; //Make sure charlie doesn't jump right off the bat when the game starts
                    Charlie.CurrentPlayer.Jumping = false; //Make sure charlie doesn't jump right off the bat when the game starts       
                    Charlie.levelStarted = true;//Start the timer
                    // Resets the selection so the next visit starts on the first level.
                    OptionPos = 0;
                   
                }
                spaceKeyPressed = true;
            }

            //Check for down input
            if (controller.RightButton)
            {
                // The latch allows one column jump per press. It clears only when neither Left nor
                // Right is held.
                if (!arrowKeyPressed)
                {

                    //Make sure the down theshold isn't crossed
                    if (OptionPos  + 16 <= Options.Count - 1)
                    {
                        OptionPos += 16;
                    }
                    else //If it is crossed, move him to the end of the options
                    {
                        OptionPos = Options.Count() - 1; //Keep him in range
                    }

                    arrowKeyPressed = true;
                }
            }
            //Check for up input
            else if (controller.LeftButton)
            {
                if (!arrowKeyPressed)
                {
                    //Make sure the down theshold isn't crossed
                    if (OptionPos - 16 >= 0)
                    {
                        OptionPos -= 16;
                    }
                    else //If it is crossed, move him to the end of the options
                    {
                        OptionPos = 0; //Keep him in range
                    }

                    arrowKeyPressed = true;
                }
            }
            else
            {
                arrowKeyPressed = false;
            }

            //Setup the space key input for selecting a level
            if (!controller.ContinueButton)
            {
                // Releasing Continue re-arms selection for the next press.
                spaceKeyPressed = false;
            }
        }

        /// <summary>
        /// Draws the level select menu
        /// </summary>
        /// <param name="spriteBatch"></param>
        /// <param name="font"></param>
        public void Draw(SpriteBatch spriteBatch, SpriteFont font)
        {
            Color drawColor;

            // The grid has four columns of 16 rows at x = 15, 115, 215 and 315, with each row at y
            // = 20 + 28 * i. Option index = i + 16 * column, which matches the ±16 steps in
            // Update. For example, index 37 sits in column 2, row 5, at (215, 160). Only the first
            // 64 options ever get drawn.
            for (int i = 0; i < 16; i++)
            {
                // With fewer than 16 options the loop stops early, and with none it draws nothing.
                if (i >= Options.Count)
                    break;

                //Determine what color to draw the current level
                if (i == OptionPos)
                    drawColor = Color.Red;
                else
                    drawColor = Color.Black;

                // A scale of 0.5 draws the text at half font size. The zero origin makes the
                // position the top-left corner.
                spriteBatch.DrawString(font, Options[i], new Vector2(15, 20 + (28 * i))
							   , drawColor
							   , 0
							   , new Vector2(0, 0)
							   , 0.5f
							   , SpriteEffects.None
							   , 0);

                if (i + 16 < Options.Count())
                {
                    if (i + 16 == OptionPos)
                        drawColor = Color.Red;
                    else
                        drawColor = Color.Black;
                    spriteBatch.DrawString(font, Options[i + 16], new Vector2(115, 20 + (28 * i))
							   , drawColor
							   , 0
							   , new Vector2(0, 0)
							   , 0.5f
							   , SpriteEffects.None
							   , 0);
                }

                if (i + 32 < Options.Count())
                {
                    if (i + 32 == OptionPos)
                        drawColor = Color.Red;
                    else
                        drawColor = Color.Black;

                    spriteBatch.DrawString(font, Options[i + 32], new Vector2(215, 20 + (28 * i))
                                  , drawColor
                                  , 0
                                  , new Vector2(0, 0)
                                  , 0.5f
                                  , SpriteEffects.None
                                  , 0);
                }
                if (i + 48 < Options.Count())
                {
                    if (i + 48 == OptionPos)
                        drawColor = Color.Red;
                    else
                        drawColor = Color.Black;

                    spriteBatch.DrawString(font, Options[i + 48], new Vector2(315, 20 + (28 * i))
                                  , drawColor
                                  , 0
                                  , new Vector2(0, 0)
                                  , 0.5f
                                  , SpriteEffects.None
                                  , 0);
                }
            }

        }

        public List<string> LevelNames
        {
            get { return levelNames; }
        }
    }
}
