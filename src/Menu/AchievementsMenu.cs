using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Graphics;

namespace Charlie__Windows_.Menu
{
    public class AchievementsMenu : Menu
    {
        /// <summary>
        /// This is static, so every new AchievementsMenu replaces it with a fresh array and any
        /// earlier values are lost.
        /// </summary>
        public static string[] results { get; set; }  //Whether a particular achievement has been unlocked
        private int pageNumber; //Current page number
        private int pages;  //Last page number
        private bool arrowPressed;  //Whether the key for moving to different achievement pages is pressed down

        /// <summary>
        /// Write-only property for the page number
        /// </summary>
        public int PageNumber
        {
            // The value is not range-checked; Draw expects a page from 0 to pages.
            set
            {
                pageNumber = value;
            }
        }

        /// <summary>
        /// Initializes the achievements menu
        /// </summary>
        public AchievementsMenu() : base()
        {
            Options.Add("Just getting started-Complete the grasslands"); //1 - Just getting started
            Options.Add("Spelunker-Complete the cave"); //2 - Spelunker
            Options.Add("I ain't afraid of no ghosts-Complete the graveyard"); //3 - I ain't afraid of no ghosts
            Options.Add("Tastes like victory-Complete the factory"); //4 - Tastes like victory
            Options.Add("Keep it secret, keep it safe-Find the secret credits screen"); //5 - Keep it secret, keep it safe
            Options.Add("Thanks, sucker... I mean 'customer'-Buy some DLC"); //6 - Thanks, sucker... I mean 'customer'
            Options.Add("Speedy-Get the par time in 10 levels"); //7 - Speedy
            Options.Add("Lightning fast-Get the par time in 30 levels"); //8 - Lightning fast
            Options.Add("Cyan speedster-Get the par time in every level"); //9 - Cyan speedster
            Options.Add("Slowcoach-Fail to get the par time in the first level"); //10 - Slowcoach
            Options.Add("I say 'Jump'-Jump 100 times"); //11 - I say 'Jump'
            Options.Add("You say 'How high?'-Jump 500 times"); //12 - You say 'How high'
            Options.Add("Terraphobia-Jump 1000 times"); //13 - Terraphobia
            Options.Add("Death by viewport-Die by going outside the level boundary"); //14 - Death by viewport
            Options.Add("Get the point-Die by touching a spike block"); //15 - Get the point
            Options.Add("Smile, you son of a...-Die by getting shot with a gun bullet"); //16 - Smile, you son of a
            Options.Add("Cool piercing-Die by getting stabbed by a stalactite"); //17 - Cool piercing
            Options.Add("Extra crispy-Die by falling in lava"); //18 - Extra crispy
            Options.Add("2spooky4me-Die by getting touched by a ghost"); //19 - 2spooky4me
            Options.Add("Actual physical contact-Die by getting slimed by a yellow ghost"); //20 - Actual physical contact
            Options.Add("BWAAAAAARGH!-Die by getting shot with a laser beam"); //21 - BWAAAAAARGH!
            Options.Add("Cheater, cheater, cubic metre-Enter a secret password to skip 'Kenny'"); //22 - Cheater, cheater, cubic metre
            Options.Add("Happy birthday to Dusty-Play on the developer's birthday"); //23 - Happy birthday
            Options.Add("True chocoholic - Unlock every achievement"); //24 - True chocoholic
            pageNumber = 0;
            pages = 0;  //page numbers = 0, 1, 2, 3, 4
            // The array must have at least as many entries as Options, because Draw reads
            // results[i] for every option index. Entries start null, and only the exact string
            // "Unlocked" is drawn in yellow.
            results = new string[24];   //24 achievements - 5 pages
            // This counts every fifth option. With 24 options, i + 1 hits 5, 10, 15 and 20, so
            // pages = 4: pages run from 0 to 4, and the last one holds options 20 to 23.
            for (int i = 0; i < Options.Count(); i++)   //Determine the last page number
            {
                if ((i + 1) % 5 == 0)
                {
                    pages++;
                }
            }
            arrowPressed = false;
        }

        /// <summary>
        /// Updates the menu based on controller states
        /// </summary>
        /// <param name="controller">controller to check the states of</param>
        public new void Update(Controls controller)
        {
            base.Update(controller);    //Update for up and down key presses
            // arrowPressed makes a held Left or Right turn only one page, and it resets once
            // neither key is held. Paging wraps between page 0 and the last page.
            if (controller.LeftButton)  //Test the left arrow key for going to the previous page
            {
                if (!arrowPressed)
                {
                    if (pageNumber > 0)
                    {
                        pageNumber--;
                    }
                    else
                    {
                        pageNumber = pages;
                    }
                    arrowPressed = true;
                    return;
                }
            }
            else if (controller.RightButton)    //Test the right arrow key for going to the next page
            {
                if (!arrowPressed)
                {
                    if (pageNumber < pages)
                    {
                        pageNumber++;
                    }
                    else
                    {
                        pageNumber = 0;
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
        /// Displays each bundle of achievements based on the page number
        /// </summary>
        /// <param name="spriteBatch">spritebatch in use</param>
        /// <param name="font">font in use</param>
        /// <param name="windowWidth">width of the game window</param>
        /// <param name="windowHeight">height of the game window</param>
        public void Draw(SpriteBatch spriteBatch, SpriteFont font, int windowWidth, int windowHeight)
        {
            string[] description = new string[2];   //brief description of an achievement
            for (int i = 5 * pageNumber; i < 5 + 5 * pageNumber; i++)
            {
                if (i >= Options.Count())  //If all achievements have been drawn
                {
                    return;
                }
                // The option is split at '-', so each option needs at least one hyphen. Text after
                // a second hyphen is never drawn.
                description = Options[i].Split(new char[] { '-' });
                if (results[i] == "Unlocked")   //Show the achievement's name and brief description in yellow
                {
                    // The row is i - 5 * pageNumber. For a 480-high window, row 2's name is at
                    // 19.2 + 90 * 2 = 199.2, and its half-scale description is 50 pixels lower, at
                    // 249.2.
                    spriteBatch.DrawString(font, description[0], new Vector2(windowWidth / 8, windowHeight * 0.04f + windowHeight * 0.1875f * (i - 5 * pageNumber)), Color.Yellow);
                    spriteBatch.DrawString(font, description[1], new Vector2(windowWidth / 8, windowHeight * 0.04f + windowHeight * 0.1875f * (i - 5 * pageNumber) + windowHeight * 0.104166664f), Color.Yellow, 0.0f, new Vector2(), 0.5f, SpriteEffects.None, 0.0f);
                }
                else    //Show the achievement's name and brief description in gray
                {
                    spriteBatch.DrawString(font, description[0], new Vector2(windowWidth / 8, windowHeight * 0.04f + windowHeight * 0.1875f * (i - 5 * pageNumber)), Color.Gray);
                    spriteBatch.DrawString(font, description[1], new Vector2(windowWidth / 8, windowHeight * 0.04f + windowHeight * 0.1875f * (i - 5 * pageNumber) + windowHeight * 0.104166664f), Color.Gray, 0.0f, new Vector2(), 0.5f, SpriteEffects.None, 0.0f);
                }
            }
        }
    }
}
