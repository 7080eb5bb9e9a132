using Charlie__Windows_.Level;
using Charlie__Windows_;
using System;
using System.Collections.Generic;
using System.Linq;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Audio;


namespace Charlie__Windows_.Menu
{
    public class SoundtrackMenu : Menu
    {
        bool spaceKeyPressed;

        /// <summary>
        /// Updates the soundtrack menu
        /// </summary>
        /// <param name="controller">The controls to refer to when determining option selection</param>
        public void Update(Controls controller)
        {
            //Update option position variable
            base.Update(controller);

            //When the user selects an element
            if (!spaceKeyPressed && controller.ContinueButton)
            {
                string name = Charlie.song.Name;
                // The song reloads only when the chosen one differs from the current Song.Name, or
                // when the first one is chosen while nothing is playing. The option text must
                // therefore equal the song names. Short-circuiting means Options[k] is read only
                // when OptionPos is k.
                if ((OptionPos == 0 && name != Options[0]) || (OptionPos == 0 && name == Options[0] && MediaPlayer.State != MediaState.Playing) || (OptionPos == 1 && name != Options[1]) || (OptionPos == 2 && name != Options[2]) || (OptionPos == 3 && name != Options[3]) || (OptionPos == 4 && name != Options[4]))
                {
                    // LoadSong takes the option index as the song number.
                    Charlie.LoadSong(OptionPos);
                }

                spaceKeyPressed = true;
            }

            //Setup the space key input for selecting a song
            if (!controller.ContinueButton)
            {
                spaceKeyPressed = false;
            }
        }

        /// <summary>
        /// Draws the soundtrack menu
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

        /// <summary>
        /// Update options based on what content was downloaded
        /// </summary>
        /// <param name="number"> Number of levels available</param>
        public void UpdateOptions(int number)
        {
            // The list is rebuilt only when the counts differ. Songs unlock every 16 levels: 16
            // levels give 2 options, 20 give 3, and 40 give 4.
            if (number != Options.Count)
            {
                //Clear current song name options
                Options.Clear();

                //List the songs avaialble

                Options.Add("Menu name needed");
                Options.Add("Grasslands name needed");
                if (number > 16)
                    Options.Add("Spelunk and funk");
                if (number > 32)
                    Options.Add("Graveyard name needed");

            }



        }

        /// <summary>
        /// Allows you to set space key pressed
        /// </summary>
        public bool SpaceKeyPressed
        {
            set
            {
                spaceKeyPressed = value;
            }
        }
    }
}
