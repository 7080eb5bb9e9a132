using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Graphics;

namespace Charlie__Windows_.Menu
{
    public abstract class Menu
    {
        private List<string> m_options; //List of options to display
        private bool keyPressed;    //Whether the current key has been pressed
        private int optionPos;  //Position of the option in the menu

        /// <summary>
        /// Returns the list of options available in the menu
        /// </summary>
        public List<string> Options
        {
            get
            {
                return m_options;
            }
        }

        /// <summary>
        /// Property for the option's position in the menu
        /// </summary>
        public int OptionPos
        {
            get
            {
                return optionPos;
            }
            set
            {
                optionPos = value;
            }
        }

        /// <summary>
        /// Instantiates a new menu with available options
        /// </summary>
        public Menu()
        {
            m_options = new List<string>();
            optionPos = 0;
            keyPressed = false;
        }

        /// <summary>
        /// Updates the options menu
        /// </summary>
        /// <param name="controller">the controller to check the input of</param>
        public void Update(Controls controller)
        {
            // Update is not virtual and subclasses hide it, so a call through a Menu reference
            // runs only this up and down handling.
            if (m_options != null)
            {
                if (controller.UpButton)
                {
                    // Up and Down share one keyPressed flag. A held key moves only one step, and
                    // nothing moves again until both keys are released. The selection wraps at
                    // either end.
                    if (!keyPressed)
                    {
                        if (optionPos > 0)
                        {
                            optionPos--;
                        }
                        else
                        {
                            optionPos = m_options.Count() - 1;
                        }
                        keyPressed = true;
                        return;
                    }
                }
                else if (controller.DownButton)
                {
                    if (!keyPressed)
                    {
                        if (optionPos < m_options.Count() - 1)
                        {
                            optionPos++;
                        }
                        else
                        {
                            optionPos = 0;
                        }
                        keyPressed = true;
                        return;
                    }
                }
                else
                {
                    keyPressed = false;
                }
            }
        }

        /// <summary>
        /// Draws the menu on the screen
        /// </summary>
        /// <param name="spriteBatch">spritebatch used for drawing the menu</param>
        /// <param name="font">font of the menu's text</param>
        /// <param name="y">height at which the menu has to be drawn</param>
        /// <param name="windowWidth">width of the window</param>
        /// <param name="windowHeight">height of the window</param>
        public void Draw(SpriteBatch spriteBatch, SpriteFont font, float y, int windowWidth, int windowHeight)
        {
            int i = 0;
            Color optionColor;
            foreach (string m_option in m_options)    //Display any other options not chosen in black
            {
                if (i == optionPos)   //Display the option chosen in red
                {
                    optionColor = Color.Red;
                }
                else
                {
                    optionColor = Color.Black;
                }
                // x = 0.51 * width - 5 * length roughly centres the half-scale text, allowing 5
                // pixels per character. For an 800-wide window and a 7-letter option, x = 408 - 35
                // = 373. Rows are 0.104166664 * height apart, which is 50 pixels for a 480-high
                // window.
                spriteBatch.DrawString(font, m_option, new Vector2(windowWidth * 0.51f - 5 * m_option.Length, y + windowHeight * 0.104166664f * i), optionColor, 0.0f, new Vector2(), 0.5f, SpriteEffects.None, 0.0f);
                i++;
            }
        }
    }
}
