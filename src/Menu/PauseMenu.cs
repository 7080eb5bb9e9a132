using Charlie__Windows_.Level;
using Charlie__Windows_;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Media;

namespace Charlie__Windows_.Menu
{
    internal class PauseMenu : Menu
    {
        //----------
		// MENU VARIABLES
		//----------
		private bool gameExited; //Used to return to title screen
		private bool spaceKeyPressed; // prevents space key bugs while switching menus after using space key


        /// <summary>
        /// Constructor for the PauseMenu class
        /// </summary>
		public PauseMenu()
			: base()
		{
			gameExited = false;
            
            Options.Add("Continue");
            Options.Add("Exit");
        }

        /// <summary>
        /// Updates the pause menu
        /// </summary>
        /// <param name="controller">The controls to refer to when determining option selection</param>
		public void Update(Controls controller)
		{
            base.Update(controller);

			//If the enter key is hit, move through the currently selected options
			if (!spaceKeyPressed)
			{
				//The game is no longer paused if you select continue
				if (controller.ContinueButton)
				{
					//If you select continue
					if (OptionPos == 0)
					{
						Charlie.paused = false;
                        Charlie.CurrentPlayer.JumpKeyPressed = true;
                        // Volume is set from the music setting divided by 10f. A setting of 10
                        // gives 1.0, which is full volume.
                        MediaPlayer.Volume = SettingsMenu.musicVolume / 10f;
                        Charlie.pauseKeyPressed = true;
					}
					//If you select exit
					else
					{
						Charlie.CurrentState = Charlie.State.TITLE;
						// Arms the title menu's latch so the held Continue key does not pick
						// "Start" right away.
						TitleMenu.SpaceKeyPressed = true;
						// The level is reset before leaving so the next start begins fresh.
						Charlie.CurrentLevel.ResetLevel(false);
						gameExited = true;
                        Charlie.LoadSong(0);
                        // Resets the selection so the next pause opens on "Continue".
                        OptionPos = 0;
                        MediaPlayer.Volume = SettingsMenu.musicVolume/10f;
                        Charlie.pauseKeyPressed = true;
					}
				}
				
				// The latch is set after any Continue press, so holding the key cannot trigger a
				// second action.
				spaceKeyPressed = true;
			}

			//Setup the space key input for selecting an option (so it doesn't enter movement)
			if (!controller.ContinueButton)
			{
				spaceKeyPressed = false;
			}
		}

        /// <summary>
        /// Draws the pause menu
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

		//----------
		// GET/SET FUNCTIONS
		//----------
		public bool GameExited
		{
			get
			{
				return gameExited;
			}
			set
			{
				gameExited = value;
			}
		}
		/// <summary>
		/// This is write-only so other menus can arm the latch when switching here.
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
