using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Graphics;

namespace Charlie__Windows_.Menu
{
    public class CharacterMenu : Menu
    {
        public static bool[] results { get; set; }    //Contains whether player characters are unlocked
        public static bool spaceKeyPressed { get; set; } //Space key is pressed
        private bool arrowPressed;  //Whether the left or right arrow key is being pressed
        private bool gameStarted;   //Whether the game has started
        private List<Texture2D> characters; //List of textures for the characters
        private ContentManager content; //Contains the character sprites

        /// <summary>
        /// Determines whether the game has started
        /// </summary>
        public bool GameStarted
        {
            get
            {
                return gameStarted;
            }
            set
            {
                gameStarted = value;
            }
        }

        /// <summary>
        /// Returns the character textures
        /// </summary>
        public List<Texture2D> Characters
        {
            get
            {
                return characters;
            }
        }

        /// <summary>
        /// Initializes the character menu
        /// </summary>
        /// <param name="services">available game services</param>
        public CharacterMenu(IServiceProvider services)
        {
            content = new ContentManager(services);
            content.RootDirectory = "Content/PlayerAnimations";
            Options.Add("Charlie-Iconic headband");
            Options.Add("Charlene-Run fast");
            Options.Add("Frank-Jump high");
            Options.Add("Gary-Tread lightly");
            Options.Add("Selena-Bulletproof");
            Options.Add("Laura-Fall slowly");
            Options.Add("Dave-See hidden blocks");
            // This is static, so constructing another CharacterMenu locks every character again
            // except the first.
            results = new bool[7];
            results[0] = true;  //First character is always unlocked
            for (int i = 1; i < results.Length; i++)
            {
                results[i] = false;
            }
            arrowPressed = false;
            gameStarted = false;
            spaceKeyPressed = false;
        }

        /// <summary>
        /// Loads character textures
        /// </summary>
        public void LoadContent()
        {
            // The order must match Options and results, so that index i in each refers to the same
            // character.
            characters = new List<Texture2D>();
            characters.Add(content.Load<Texture2D>("Charlie"));
            characters.Add(content.Load<Texture2D>("Charlene"));
            characters.Add(content.Load<Texture2D>("Frank"));
            characters.Add(content.Load<Texture2D>("Gary"));
            characters.Add(content.Load<Texture2D>("Selena"));
            characters.Add(content.Load<Texture2D>("Laura"));
            characters.Add(content.Load<Texture2D>("Dave"));
        }

        /// <summary>
        /// Unloads character textures
        /// </summary>
        public void UnloadContent()
        {
            content.Unload();
            characters.Clear();
        }

        /// <summary>
        /// Updates the character menu
        /// </summary>
        /// <param name="controller">used to test for input from the player</param>
        public void Update(Controls controller)
        {
            // This method hides Menu.Update instead of overriding it, so the base up and down
            // handling is called here explicitly.
            base.Update(controller);
            // spaceKeyPressed ignores a Continue press still held from the previous screen, and it
            // clears only once Continue is released. A locked character can't be chosen.
            if (!spaceKeyPressed && controller.ContinueButton && results[OptionPos])    //If the space key is pressed and the character is unlocked
            {
                Charlie.CurrentState = Charlie.State.LEVELSELECT;
                // The list is cleared first, so entering this screen again doesn't append a second
                // set of 64 times.
                LevelSelectMenu.bestTimes.Clear();
                for (int i = 0; i < 64; i++)    //64 editable levels
                {
                    string bestTime = File.ReadLines(@"Content/LevelData.txt").Skip(2 + i).Take(1).First();
                    LevelSelectMenu.bestTimes.Add(bestTime);    //Update the collection of best times for the level select menu
                }
                LevelSelectMenu.spaceKeyPressed = true; //Make sure that the next click doesn't select any of the level bundles
                gameStarted = true;
            }
            if (!controller.ContinueButton)
            {
                spaceKeyPressed = false;
            }
            if (controller.LeftButton)
            {
                if (!arrowPressed)
                {
                    if (OptionPos > 0)
                    {
                        OptionPos--;
                    }
                    else
                    {
                        // Selection wraps over indices 0 to 6, fixed to the seven characters added
                        // in the constructor.
                        OptionPos = 6;
                    }
                    arrowPressed = true;
                    return;
                }
            }
            else if (controller.RightButton)
            {
                if (!arrowPressed)
                {
                    if (OptionPos < 6)
                    {
                        OptionPos++;
                    }
                    else
                    {
                        OptionPos = 0;
                    }
                    arrowPressed = true;
                    return;
                }
            }
            else
            {
                arrowPressed = false;
            }
        }

        /// <summary>
        /// Draws the character menu
        /// </summary>
        /// <param name="spriteBatch">spritebatch used for drawing</param>
        /// <param name="font">font used for drawing text</param>
        public void Draw(SpriteBatch spriteBatch, SpriteFont font)
        {
            spriteBatch.DrawString(font, "Select your character", new Vector2(227.0f, 80.0f), Color.Yellow);  //Draw title
            if (results[OptionPos]) //Check if the character is unlocked and display the descriptions accordingly
            {
                string[] description = new string[2];   //Character name and description
                description = Options[OptionPos].Split(new char[] { '-' });
                spriteBatch.DrawString(font, description[0], new Vector2(44 + 100 * OptionPos, 330.0f), Color.Yellow, 0.0f, new Vector2(), 0.75f, SpriteEffects.None, 0.0f);
                spriteBatch.DrawString(font, description[1], new Vector2(44 + 100 * OptionPos, 370.0f), Color.Yellow, 0.0f, new Vector2(), 0.5f, SpriteEffects.None, 0.0f);
            }
            else
            {
                // Unlock thresholds rise by 8 from 16. OptionPos 1 needs 16 time trials, 2 needs
                // 24, and so on up to 6, which needs 56. Index 0 never reaches this branch while
                // results[0] stays true.
                spriteBatch.DrawString(font, "Complete " + (16 + 8 * (OptionPos - 1)).ToString() + " time trials to unlock this character", new Vector2(44.0f, 370.0f), Color.Yellow, 0.0f, new Vector2(), 0.5f, SpriteEffects.None, 0.0f);
            }
            for (int i = 0; i < 7; i++)
            {
                if (results[i])
                {
                    if (i == OptionPos)
                    {
                        // The source rectangle takes the 48-pixel frame at the sheet's corner. The
                        // selected character is drawn at twice that size, and the others at 48.
                        spriteBatch.Draw(characters[i], new Rectangle(44 + 100 * i, 200, 96, 96), new Rectangle(0, 0, 48, 48), Color.White);
                    }
                    else
                    {
                        spriteBatch.Draw(characters[i], new Rectangle(69 + 100 * i, 200, 48, 48), new Rectangle(0, 0, 48, 48), Color.White);
                    }
                }
                else if (i == OptionPos)   //If the character is locked, make it appear black
                {
                    // A locked character is drawn with the first character's sprite tinted black,
                    // so its own sprite is not shown.
                    spriteBatch.Draw(characters[0], new Rectangle(44 + 100 * i, 200, 96, 96), new Rectangle(0, 0, 48, 48), Color.Black);
                }
                else
                {
                    spriteBatch.Draw(characters[0], new Rectangle(69 + 100 * i, 200, 48, 48), new Rectangle(0, 0, 48, 48), Color.Black);
                }
            }
        }
    }
}
