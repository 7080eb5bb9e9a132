using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Charlie__Windows_.Level;
using Charlie__Windows_.Menu;
using Charlie__Windows_.Block;
using Charlie__Windows_.Enemy;

namespace Charlie__Windows_
{
    /// <summary>
    /// This is the main type for your game
    /// </summary>
    public class Charlie : Game
    {
        //Graphics and resolution parameters
        private GraphicsDeviceManager graphics;
        SpriteBatch spriteBatch;
        /// <summary>
        /// The layout resolution: every Draw position is in 800x480, and transform scales it to the
        /// real backbuffer.
        /// </summary>
        const int windowWidth = 800, windowHeight = 480;

        //Everything related to level promo images
        List<Texture2D> levelPromos;
        Texture2D Background;

        //Variable to hold giant Arial font
        SpriteFont giantArialFont;

        //Enumeration for game states
        public enum State
        {
            TITLE,
            LEVELSELECT,
            ACHIEVEMENTS,
            SETTINGS,
            LEVEL,
            VICTORY,
            SECRET,
            DLC,
            SOUNDTRACK,
            CUTSCENE,
            CHARACTERSELECT
        };

        //Creates the player as a static member so it can be accessed by other classes
        public static Player CurrentPlayer { get; set; }

        //Blocks and block positions for the level as a static member so it can be accessed by other classes
        public static Level.Level CurrentLevel { get; set; }

        //Defines the current state
        public static State CurrentState { get; set; }

        //Bool to check whether the game has ended
        bool victoryEnded;

        //Defines the current level
        public static int CurrentLevelNumber { get; set; }

        //Variable to hold current song so that MediaPlayer can loop uninterrupted
        public static Song song { get; set; }

        //New menus are defined
        //The menu shown when the player pauses the level
        Menu.PauseMenu pauseMenu;

        //The title screen menu
        private static Menu.TitleMenu titleMenu;

        //The settings menu
        static SettingsMenu settingsMenu;

        public static SoundtrackMenu SoundtrackMenu { get; set; }

        //The level select menu
        static Menu.LevelSelectMenu levelSelectMenu;

        //The menu showing off the game's achievements
        AchievementsMenu achievementsMenu;

        //The character select menu
        static CharacterMenu characterMenu;

        //Defines a camera
        Camera camera;

        //Defines the 'achievement' unlocked sound effects
        static SoundEffect achievementUnlockOne, achievementUnlockTwo, achievementUnlockThree, achievementUnlockBirthday, achievementUnlockAll;

        //Defines the content manager used to open the level select screen's content
        Microsoft.Xna.Framework.Content.ContentManager levelSelectContentManager;

        //Defines the content manager used to open the background
        Microsoft.Xna.Framework.Content.ContentManager backgroundLoader;

        //Defines the content manager that loads songs
        static Microsoft.Xna.Framework.Content.ContentManager songLoader;

        //Defines stamp for when the achievement has been unlocked
        static TimeSpan achievementStamp;

        //Holds the unlocked number for the 'achievement'
        static int unlockedNum;

        //Bool to check if game has been paused
        public static bool paused { get; set; }

        //Bool to check if exit button pressed
        public static bool exit { get; set; }

        //Bool to check if level has started
        public static bool levelStarted { get; set; }

        //Bool to check if settings has changed
        public static bool settingsChanged { get; set; }

        //Bool to check if new best time has been set
        public static bool newBestTime { get; set; }

        //Bool to check if time trial was passed
        public static bool timeTrialPassed { get; set; }

        //Bool to check if pause button has been pressed
        public static bool pauseKeyPressed { get; set; }

        //Bool to check if continue button has been pressed
        public static bool continueKeyPressed { get; set; }

        //Bool to check whether the cutscene has been initiated
        bool cutsceneInitiated;

        //Bool to check whether the 64th level is locked or not
        bool dlcLocked;

        //Random number generator used for after each level to improve variation
        static Random random;

        //Defines the level loader object used for loading levels and level content
        Charlie__Windows_.Level.LevelLoader levelLoader;

        //Defines the controls for all menus e.g. Keyboard and Controller
        private static Controls controller;

        //*SECRET KEY*!!

        //Defines the string used to store character inputs and compare them with the
        //cheat code
        string password;

        //Defines the cutscene class
        Cutscene cutscene;

        //Defines a matrix transform for completely scaling the game up or down
        Matrix transform;

        //Constructor
        public Charlie()
        {
            //Create new GraphicsDeviceManager
            graphics = new GraphicsDeviceManager(this);

            //Disables VSync
            this.IsFixedTimeStep = false;

            //Initialise content managers with current content root directory
            backgroundLoader = new Microsoft.Xna.Framework.Content.ContentManager(this.Services);
            // Separate managers let each group be unloaded alone; Unload on one leaves the others'
            // assets in place.
            levelSelectContentManager = new Microsoft.Xna.Framework.Content.ContentManager(this.Services);
            songLoader = new Microsoft.Xna.Framework.Content.ContentManager(this.Services);

            //Set content root directories of content managers
            Content.RootDirectory = "Content";
            backgroundLoader.RootDirectory = "Content";
            levelSelectContentManager.RootDirectory = "Content";
            // Song asset names in LoadSong are relative to Content/Music.
            songLoader.RootDirectory = "Content/Music";

            //Set window title
            Window.Title = "Charlie The Chocoholic (Beta)";

            //Initialise level loader
            levelLoader = new Charlie__Windows_.Level.LevelLoader(Services);

            //Initialise other variables
            cutsceneInitiated = false;
            paused = false;
            exit = false;
            continueKeyPressed = false;
            victoryEnded = false;
            settingsChanged = false;
            CurrentState = State.TITLE;

            //Initialise menus
            pauseMenu = new Menu.PauseMenu();
            titleMenu = new Menu.TitleMenu();
            settingsMenu = new SettingsMenu();
            achievementsMenu = new AchievementsMenu();
            SoundtrackMenu = new SoundtrackMenu();
            levelSelectMenu = new Menu.LevelSelectMenu();
            characterMenu = new CharacterMenu(Services);

            //Initialise achievement stamp
            achievementStamp = new TimeSpan(0, 0, 5);

            //Set up time trial bools
            newBestTime = false;
            timeTrialPassed = false;

            //Set password to nothing
            password = " ";

            //Create controller
            controller = new Controls();
        }

        /// <summary>
        /// base.Initialize() runs LoadContent, so the data-file reads and sound loads there happen
        /// before the check below.
        /// </summary>
        protected override void Initialize()
        {
            //Initialise camera
            camera = new Camera(graphics.GraphicsDevice.Viewport);

            //Initialise base game
            base.Initialize();

            //*ACHIEVEMENTS*!!
            //Tests to see whether the birthday achievement has been unlocked
            if (File.ReadLines("Content/LevelData.txt").Skip(88).Take(1).First() == "Locked")
            {
                //Checks that the date is April 1st
                if (DateTime.Now.Day == 1 && DateTime.Now.Month == 4)
                {
                    //Loads the sound effect
                    achievementUnlockBirthday = Content.Load<SoundEffect>("SoundEffects/UnlockBirthday");

                    //Unlocks the achievement
                    string[] newGameList = File.ReadAllLines("Content/LevelData.txt");
                    newGameList[88] = "Unlocked";

                    //Displays the achievement
                    DisplayAchievement(23);
                    File.WriteAllLines("Content/LevelData.txt", newGameList);
                }
            }
        }

        protected override void LoadContent()
        {
            // Create a new SpriteBatch, which can be used to draw textures.
            spriteBatch = new SpriteBatch(GraphicsDevice);

            //Overrides false visibility
            this.IsMouseVisible = true;

            //Sets the graphics into 800x480 resolution
            graphics.PreferredBackBufferWidth = windowWidth;
            graphics.PreferredBackBufferHeight = windowHeight;

            //Applies graphics
            graphics.ApplyChanges();

            // At the native 800x480 the scale is 1. The settings screen rebuilds it as backbuffer
            // width / 800 by backbuffer height / 480, so 1280x720 gives 1.6 by 1.5. All drawing
            // coordinates stay in 800x480 space.
            transform = Matrix.CreateScale(1f);

            //Load the Arial font
            giantArialFont = Content.Load<SpriteFont>("GiantArial");

            //Load the initial background
            Background = backgroundLoader.Load<Texture2D>("Background");
            // Name records which background is loaded. LoadBackground and the resets compare
            // against these exact strings.
            Background.Name = "Grassland";

            //Load song
            song = songLoader.Load<Song>("Menu name needed");

            //Load sound effects
            Gun.gunshot = Content.Load<SoundEffect>("SoundEffects/gunshot").CreateInstance();
            Level.Level.Death = Content.Load<SoundEffect>("SoundEffects/lavadeath").CreateInstance();

            //Load the character select menu
            characterMenu.LoadContent();

            //Initialise player
            CurrentPlayer = new Player(characterMenu.Characters[0]);
            CurrentPlayer.CharacterNum = 0;

            //Tests whether achievements have been unlocked
            if (File.ReadLines("Content/LevelData.txt").Skip(89).Take(1).First() == "Locked")
            {
                //Defines the random number generator
                random = new Random();

                //Loads all sound files for achievement unlocked sound effects
                achievementUnlockOne = Content.Load<SoundEffect>("SoundEffects/Unlock1");
                // The unlock sounds are loaded only on this path. DisplayAchievement plays them
                // for every unlock except 23 and 24.
                achievementUnlockTwo = Content.Load<SoundEffect>("SoundEffects/Unlock2");
                achievementUnlockThree = Content.Load<SoundEffect>("SoundEffects/Unlock3");
                achievementUnlockAll = Content.Load<SoundEffect>("SoundEffects/UnlockAll");

                //Tests to see if certain achievements are unlocked
                StalactiteBlock.deathLocked = File.ReadLines("Content/LevelData.txt").Skip(82).Take(1).First() == "Locked";
                // Each flag is true only while its line reads exactly "Locked"; any other text
                // counts as unlocked.
                SecretBlock.secretLocked = File.ReadLines("Content/LevelData.txt").Skip(70).Take(1).First() == "Locked";
                Bullet.bulletLocked = File.ReadLines("Content/LevelData.txt").Skip(81).Take(1).First() == "Locked";
                Bullet.slimeLocked = File.ReadLines("Content/LevelData.txt").Skip(85).Take(1).First() == "Locked";
                LazerCannon.deathLocked = File.ReadLines("Content/LevelData.txt").Skip(86).Take(1).First() == "Locked";
                Ghost.deathLocked = File.ReadLines("Content/LevelData.txt").Skip(84).Take(1).First() == "Locked";
                LavaBlock.deathLocked = File.ReadLines("Content/LevelData.txt").Skip(83).Take(1).First() == "Locked";
                SpikeBlock.deathLocked = File.ReadLines("Content/LevelData.txt").Skip(80).Take(1).First() == "Locked";
                Level.Level.viewportDeathLocked = File.ReadLines("Content/LevelData.txt").Skip(79).Take(1).First() == "Locked";
                dlcLocked = File.ReadLines("Content/LevelData.txt").Skip(71).Take(1).First() == "Locked";
            }
            else //Else all achievements were unlocked so set them all to false
            {
                //All achievements unlocked
                StalactiteBlock.deathLocked = false;
                SecretBlock.secretLocked = false;
                Bullet.bulletLocked = false;
                Bullet.slimeLocked = false;
                LazerCannon.deathLocked = false;
                Ghost.deathLocked = false;
                LavaBlock.deathLocked = false;
                SpikeBlock.deathLocked = false;
                Level.Level.viewportDeathLocked = false;
                dlcLocked = false;
            }

            //Defines the current level as level 1
            CurrentLevelNumber = 0;

            //Loads the current level and defines the background and blocks
            levelPromos = new List<Texture2D>();
            CurrentLevel = new Level.Level();

            //When LoadContent() is called, start playing the music
            MediaPlayer.Play(song);

            //Set song to repeat
            MediaPlayer.IsRepeating = true;
        }

        //Sub for loading things in the level select screen
        void LoadLevelSelectContent()
        {
            //Read file and pick out the first line and find the count
            int levels = int.Parse(File.ReadLines("Content/LevelData.txt").Skip(0).Take(1).First());

            //Load all levelpromo images up until current level
            for (int i = 0; i < levels; i++)
            {
                //Loads specific level promos
                string loadString = "LevelPromos/" + (i + 1).ToString();
                levelPromos.Add(levelSelectContentManager.Load<Texture2D>(loadString));
            }
        }

        //Unloads the game contennt
        protected override void UnloadContent()
        {
            //Show the mouse again
            if (this.IsMouseVisible == false)
            {
                this.IsMouseVisible = true;
            }

            //When game is shut down, stop the MediaPlayer
            MediaPlayer.Stop();            

            //Saves the times jumped to progress achievements as long as it's no more than 1000
            if (CurrentPlayer.TimesJumped <= 1000)
            {
                //Saves to file
                string[] newLevelData = File.ReadAllLines("Content/LevelData.txt");
                newLevelData[90] = CurrentPlayer.TimesJumped.ToString();
                File.WriteAllLines("Content/LevelData.txt", newLevelData);
            }

            //Unload the master content
            Content.Unload();

            //Unload the content managers
            backgroundLoader.Unload();
            levelLoader.UnloadContent();
            levelSelectContentManager.Unload();
            songLoader.Unload();

            //Unloads character menu
            characterMenu.UnloadContent();
            
            //Clear the level
            CurrentLevel.RecipePieceSet.Clear();
            CurrentLevel.Guns.Clear();
            CurrentLevel.Teleporters.Clear();
            CurrentLevel.Blocks.Clear();
            levelPromos.Clear();
            levelLoader.TimeTrials.Clear();

            base.Dispose();
        }

        protected override void Update(GameTime gameTime)
        {
            // Exit() does not end this frame; the rest of Update still runs.
            if (exit == true)
            {
                this.Exit();
            }

            base.Update(gameTime);

            //If 'achievement' has been unlocked then add game time
            if (achievementStamp.TotalSeconds < 7)
            {
                // The banner clock starts at 5 s, so nothing shows at launch. DisplayAchievement
                // resets it to 0, Draw shows the banner while it is under 5 s, and counting stops
                // once it reaches 7.
                achievementStamp += gameTime.ElapsedGameTime;
            }

            //Checks whether game is in title screen
            if (CurrentState == State.TITLE)
            {
                //Update menu
                titleMenu.Update(controller);

                //If game is in level select screen
            }
            else if (CurrentState == State.LEVELSELECT)
            {
                //Update menu
                levelSelectMenu.Update(controller);

                //Test for back button
                if (controller.BackButton == true)
                {
                    //Check for debounce
                    if (pauseKeyPressed == false)
                    {
                        // pauseKeyPressed doubles as the Back latch in every menu. It is set when
                        // Back acts and cleared once Back is up, so one press moves exactly one
                        // screen.
                        CurrentState = State.CHARACTERSELECT;
                        levelSelectContentManager.Unload();
                        levelPromos.Clear();
                        levelSelectMenu.OptionPos = 0;//Sets menu position back to 0 for later loads

                        //Set pause key to pressed
                        pauseKeyPressed = true;
                    }
                }
                else
                {
                    pauseKeyPressed = false;
                }

                //Test for cutscenes
                if (levelStarted == true && (CurrentLevelNumber == 0 || CurrentLevelNumber == 16
                    || CurrentLevelNumber == 32 || CurrentLevelNumber == 48))
                {
                    // Levels 0, 16, 32 and 48 open with a story. Their content is loaded when the
                    // cutscene finishes, so only the promos are freed here.
                    levelSelectContentManager.Unload();
                    levelPromos.Clear();
                    CurrentState = State.CUTSCENE;

                    //Stop music
                    MediaPlayer.Stop();
                }
                else if (levelStarted == true)
                {
                    //Loads the new background
                    levelSelectContentManager.Unload();
                    // levelStarted is left set; the LEVEL branch loads the layout and places the
                    // player while it is true.
                    levelPromos.Clear();
                    levelLoader.LoadLevelContent(backgroundLoader);
                    LoadBackground();

                    //Loads new songs
                    if (CurrentLevelNumber < 16)
                    {
                        // Songs follow the same 16-level bands as backgrounds. Level index 20,
                        // shown as "Level 21", plays song 2.
                        LoadSong(1);
                    }
                    else if (CurrentLevelNumber >= 16 && CurrentLevelNumber < 32)
                    {
                        LoadSong(2);
                    }
                    else if (CurrentLevelNumber >= 32 && CurrentLevelNumber < 48)
                    {
                        LoadSong(3);
                    }
                    else if (CurrentLevelNumber >= 48)
                    {
                        LoadSong(4);
                    }
                }
            }
            //If game is in achievement screen
            else if (CurrentState == State.ACHIEVEMENTS)
            {
                //Update menu
                achievementsMenu.Update(controller);

                //Test for back button
                if (controller.BackButton == true)
                {
                    //Check for debounce
                    if (pauseKeyPressed == false)
                    {
                        CurrentState = State.TITLE;
                        achievementsMenu.PageNumber = 0;

                        //Set pause key to pressed
                        pauseKeyPressed = true;
                    }
                }
                else
                {
                    pauseKeyPressed = false;
                }
            }
            else if (CurrentState == State.CHARACTERSELECT)
            {
                //Update character menu
                characterMenu.Update(controller);

                //Test for game started
                if (characterMenu.GameStarted == true)
                {
                    //Test for character selected
                    CurrentPlayer.PlayerTexture = characterMenu.Characters[characterMenu.OptionPos];
                    CurrentPlayer.CharacterNum = characterMenu.OptionPos;

                    //Loads the first level's background
                    LoadLevelSelectContent();

                    // GameStarted is cleared so the promos load once per selection; a second
                    // LoadLevelSelectContent call would add them again.
                    characterMenu.GameStarted = false;
                    characterMenu.OptionPos = 0;
                }

                //Test for back button
                if (controller.BackButton == true)
                {
                    //Check for debounce
                    if (pauseKeyPressed == false)
                    {
                        CurrentState = State.TITLE;
                        characterMenu.OptionPos = 0;

                        //Set pause key to pressed
                        pauseKeyPressed = true;
                    }
                }
                else
                {
                    pauseKeyPressed = false;
                }
            }
            //If game is in soundtrack
            else if (CurrentState == State.SOUNDTRACK)
            {
                //Update menu
                SoundtrackMenu.Update(controller);

                if (controller.BackButton == true)
                {
                    //Check for debounce
                    if (pauseKeyPressed == false)
                    {
                        CurrentState = State.TITLE;
                        // The menu song is reloaded only when nothing is playing or a different
                        // song is current. If the menu track is already playing, it carries on
                        // uninterrupted.
                        if (MediaPlayer.Queue.ActiveSong == null || song.Name != "Menu name needed")
                        {
                            LoadSong(0);
                        }
                        SoundtrackMenu.OptionPos = 0;

                        //Set pause key to pressed
                        pauseKeyPressed = true;
                    }
                }
                else
                {
                    pauseKeyPressed = false;
                }
            }
            //If game is in settings screen
            else if (CurrentState == State.SETTINGS)
            {
                //Update menu
                settingsMenu.Update(controller);

                //Test for back button
                if (controller.BackButton == true)
                {
                    //Check for debounce
                    if (pauseKeyPressed == false)
                    {
                        CurrentState = State.TITLE;

                        //Set pause key to pressed
                        pauseKeyPressed = true;
                    }
                }
                else
                {
                    pauseKeyPressed = false;
                }

                //Test to see if settings have changed
                if (settingsChanged == true)
                {
                    //Test to see if fullscreen was selected
                    if (settingsMenu.Options[settingsMenu.OptionPos] == "Fullscreen")
                    {
                        //Set windowed mode to fullscreen
                        graphics.IsFullScreen = true;

                        //Applies graphics
                        graphics.ApplyChanges();

                        //Hides the cursour
                        this.IsMouseVisible = false;
                    }
                    else //New settings are selected
                    {
                        string[] screen = new string[2];
                        // Every option other than "Fullscreen" must be "WIDTHxHEIGHT". "1280x720"
                        // splits into "1280" and "720"; int.Parse throws on anything else. Split
                        // replaces the two-element array created above.
                        screen = settingsMenu.Options[settingsMenu.OptionPos].Split('x');

                        //Bring back to default windowed mode
                        graphics.IsFullScreen = false;

                        graphics.PreferredBackBufferWidth = int.Parse(screen[0]);
                        graphics.PreferredBackBufferHeight = int.Parse(screen[1]);

                        //Applies graphics
                        graphics.ApplyChanges();

                        if (this.IsMouseVisible == false)
                        {
                            this.IsMouseVisible = true;
                        }
                    }

                    //Sclaes window to desired resolution with new matrix
                    transform = Matrix.CreateScale((float)base.GraphicsDevice.Viewport.Width / (float)windowWidth, (float)base.GraphicsDevice.Viewport.Height / (float)windowHeight, 0);

                    //Sets settings changed to false
                    settingsChanged = false;
                }
            }
            //If game is at level screen
            else if (CurrentState == State.LEVEL)
            {
                //Test for new level
                if (levelStarted == true)
                {
                    //Loads the level
                    levelLoader.LoadLevel(CurrentLevelNumber, CurrentLevel);
                    LoadBackground();

                    //Loads in player's position
                    CurrentPlayer.Position = new Vector2(CurrentLevel.StartPos.X, CurrentLevel.StartPos.Y - 0.5f);
                    // The player starts half a pixel above StartPos. The (int) cast truncates, so
                    // StartPos.Y 100 puts the hitbox top at 99 while Position keeps 99.5. Width
                    // and height are carried over from the old hitbox.
                    CurrentPlayer.Hitbox = new Rectangle((int)CurrentPlayer.Position.X, (int)CurrentPlayer.Position.Y, CurrentPlayer.Hitbox.Width, CurrentPlayer.Hitbox.Height);

                    //Set level started to false
                    levelStarted = false;
                    // The return skips the pause check and camera update on the load frame. With
                    // levelStarted cleared, Draw shows the level from now on.
                    return;
                }

                //If game has not been paused
                else if (paused == false)
                {
                    //Updates the level
                    CurrentLevel.Update(gameTime);

                    //Update score and player
                    CurrentPlayer.Update(gameTime, controller, windowWidth, windowHeight); 
                }
                else //Game is now paused
                {
                    //Update pause menu
                    pauseMenu.Update(controller);

                    //Test to see if game has ended
                    if (pauseMenu.GameExited == true)
                    {
                        //Unload level
                        levelLoader.UnloadContent();

                        //Unload unique background
                        if (Background.Name != "Grassland")
                        {
                            Background = backgroundLoader.Load<Texture2D>("Background");
                            Background.Name = "Grassland";
                        }

                        // Cleared so the exit is handled only once.
                        pauseMenu.GameExited = false;
                    }

                    //Test for back button
                    if (controller.BackButton == true)
                    {
                        //Check for debounce
                        if (pauseKeyPressed == false)
                        {
                            // Back while paused resumes and restores the full music volume.
                            MediaPlayer.Volume = SettingsMenu.musicVolume / 10f;
                            pauseKeyPressed = true;
                            paused = false;
                            pauseMenu.SpaceKeyPressed = true;
                        }
                    }
                }

                //Test to see if game was paused
                if (controller.PauseButton == true)
                {
                    //Check for debounce
                    if (pauseKeyPressed == false)
                    {
                        //Determines volume of music
                        if (paused == false)
                        {
                            // Pausing drops music to a tenth of the setting and unpausing restores
                            // it. musicVolume 7 plays at 0.7 and at 0.07 while paused.
                            MediaPlayer.Volume = ((SettingsMenu.musicVolume / 10f) * 0.1f);
                        }
                        else
                        {
                            MediaPlayer.Volume = SettingsMenu.musicVolume / 10f;
                        }

                        paused = !paused;
                        pauseKeyPressed = true;
                        pauseMenu.SpaceKeyPressed = true;
                    }
                }
                else if (controller.BackButton == false) //If pause key not pressed
                {
                    // In LEVEL the latch is shared by Pause and Back, because Back also resumes
                    // from pause. It is cleared only when neither button is held.
                    pauseKeyPressed = false;
                }

                //Updates the camera
                camera.Update(CurrentPlayer, CurrentLevel.Area, windowWidth, windowHeight);

                //*SECRET ACHIEVEMENT*!!!
                if (CurrentLevelNumber == 62)
                {
                    //Grabs keyboard input from player
                    KeyboardState keyboardState = Keyboard.GetState();

                    // Only the first pressed key counts each frame, as its upper-cased key name. A
                    // key equal to the last stored character is skipped, so holding a letter adds
                    // it once. "IAMAWIMP" has no letter twice in a row, so this filter never
                    // blocks it. Key names longer than one character never equal a single
                    // character, so they are appended every frame they are held. password starts
                    // as one space, so password.Length - 1 is always a valid index.
                    if (keyboardState.GetPressedKeys().Length > 0)
                    {
                        //Stores input if input isn't spammed
                        if (password[password.Length - 1].ToString() != Keyboard.GetState().GetPressedKeys()[0].ToString().ToUpper())
                        {
                            //Stores input
                            password += Keyboard.GetState().GetPressedKeys()[0].ToString().ToUpper();
                        }
                    }

                    //Test for cheat
                    if (password.EndsWith("IAMAWIMP") == true)
                    {
                        password = " ";
                        // The cheat goes straight to VICTORY, which then advances like a normal
                        // win. password goes back to one space so the same letters cannot match
                        // again.
                        CurrentState = State.VICTORY; //Cheat works if direct passes to victory state
                        CurrentLevel.ResetLevel(false);//Resets the level

                        //Check for achievement
                        if (File.ReadLines("Content/LevelData.txt").Skip(87).Take(1).First() == "Locked")
                        {
                            //Displays an achievement message
                            string[] newGameList = File.ReadAllLines("Content/LevelData.txt");
                            newGameList[87] = "Unlocked";
                            DisplayAchievement(22);
                            File.WriteAllLines("Content/LevelData.txt", newGameList);
                        }
                    }
                }
            }
            else if (CurrentState == State.VICTORY)
            {
                // Continue counts only on a frame where the latch is clear. The latch is then set
                // and cleared only when Continue is up, so holding it ends the screen once.
                if (continueKeyPressed == false)
                {
                    //If help mode is enabled then user can skip victory screen
                    if (controller.ContinueButton == true)
                    {
                        victoryEnded = true;
                    }

                    //Single press debounce
                    continueKeyPressed = true;
                }

                if (controller.ContinueButton == false)
                {
                    continueKeyPressed = false;
                }

                if (victoryEnded == true)
                {
                    //Sets bool back to false
                    if (newBestTime == true)
                    {
                        newBestTime = false;
                    }

                    //Sets bool back to false
                    if (timeTrialPassed == true)
                    {
                        timeTrialPassed = false;
                    }

                    //Reads the biggest level number
                    int levels = int.Parse(File.ReadLines("Content/LevelData.txt").Skip(0).Take(1).First());

                    //Gets achievement for completing the 64th level
                    if (CurrentLevelNumber == 63 && File.ReadAllLines("Content/LevelData.txt").Skip(69).Take(1).First() == "Locked")
                    {
                        //Displays an achievement message (DLC)
                        string[] newGameList = File.ReadAllLines("Content/LevelData.txt");
                        newGameList[69] = "Unlocked";
                        DisplayAchievement(4);
                        File.WriteAllLines("Content/LevelData.txt", newGameList);
                    }

                    //Test for new level and unlock achievements
                    if (CurrentLevelNumber == levels - 1 && levels < levelSelectMenu.LevelNames.Count)
                    {
                        levelSelectMenu.Options.Add("Level " + (levels + 1));
                        string[] newGameList = File.ReadAllLines("Content/LevelData.txt");
                        // CurrentLevelNumber is only incremented after these checks, so every test
                        // here uses the level just finished.
                        newGameList[0] = (levels + 1).ToString();

                        //Checks to see if first cutscene has been viewed
                        if (newGameList[66] == "Locked" && CurrentLevelNumber == 15)
                        {
                            //Unlocks achievement
                            newGameList[66] = "Unlocked";
                            // Finishing index 15, 31 or 47 comes right before the cutscenes at 16,
                            // 32 and 48. Each achievement line is checked first, so it is set only
                            // once.
                            DisplayAchievement(1);

                            //Unlocks music
                            SoundtrackMenu.Options.Add("Spelunk and funk");

                        }//Checks to see if second cutscene has been viewed
                        else if (newGameList[67] == "Locked" && CurrentLevelNumber == 31)
                        {
                            //Unlocks achievement
                            newGameList[67] = "Unlocked";
                            DisplayAchievement(2);

                            //Unlocks music
                            SoundtrackMenu.Options.Add("Graveyard name needed");

                        }//Checks to see if third cutscene has been viewed
                        else if (newGameList[68] == "Locked" && CurrentLevelNumber == 47)
                        {
                            //Unlocks achievement
                            newGameList[68] = "Unlocked";
                            DisplayAchievement(3);
                        }

                        File.WriteAllLines("Content/LevelData.txt", newGameList);
                    }

                    //Defines current level
                    CurrentLevelNumber++;

                    //Makes sure player doesn't jump when starting a new level
                    CurrentPlayer.JumpKeyPressed = true;
                    CurrentPlayer.Jumping = false;

                    //If win game then new game is automatically loaded
                    if (CurrentLevelNumber >= levelSelectMenu.Options.Count)
                    {
                        // Passing the last unlocked level leads to the closing cutscene. For
                        // example, finishing index 63 with 64 options gives 64. That number is not
                        // 0, 16, 32 or 48, so the ending text is picked, and when it finishes the
                        // game goes to TITLE.
                        CurrentState = State.CUTSCENE;
                        levelLoader.UnloadContent();

                        //Set background to default
                        if (Background.Name != "Grassland")
                        {
                            backgroundLoader.Unload();
                            Background = backgroundLoader.Load<Texture2D>("Background");
                            Background.Name = "Grassland";
                        }

                        //Stops music
                        MediaPlayer.Stop();
                    }
                    else if (CurrentLevelNumber == 16 || CurrentLevelNumber == 32 || CurrentLevelNumber == 48)
                    {
                        //Cutscene
                        CurrentState = State.CUTSCENE;

                        //Stops music
                        MediaPlayer.Stop();
                    }
                    else //New level is selected
                    {
                        //Loads the level
                        levelLoader.LoadLevel(CurrentLevelNumber, CurrentLevel);
                        // Levels 16, 32 and 48 go through CUTSCENE, which loads the level itself;
                        // every other level loads right here.
                        LoadBackground();

                        //Loads in player's position
                        CurrentPlayer.Position = new Vector2(CurrentLevel.StartPos.X, CurrentLevel.StartPos.Y - 0.5f);
                        CurrentPlayer.Hitbox = new Rectangle((int)CurrentPlayer.Position.X, (int)CurrentPlayer.Position.Y, CurrentPlayer.Hitbox.Width, CurrentPlayer.Hitbox.Height);

                        CurrentState = State.LEVEL;
                    }

                    continueKeyPressed = false;
                    victoryEnded = false;
                }
            }
            //If game is in secret screen
            else if (CurrentState == State.SECRET)
            {
                //Test for back button
                if (controller.BackButton == true || controller.ContinueButton == true)
                {
                    //Check for debounce
                    if (pauseKeyPressed == false)
                    {
                        CurrentState = State.TITLE;
                        levelLoader.UnloadContent();

                        //Set background to default
                        if (Background.Name != "Grassland")
                        {
                            backgroundLoader.Unload();
                            Background = backgroundLoader.Load<Texture2D>("Background");
                            Background.Name = "Grassland";
                        }

                        //Stops music
                        LoadSong(0);

                        //Set pause key to pressed
                        pauseKeyPressed = true;
                        // Both latches are set because either Back or Continue leaves this screen.
                        continueKeyPressed = true;
                    }
                }
                else
                {
                    pauseKeyPressed = false;
                    continueKeyPressed = false;
                }
            }
            else if (CurrentState == State.DLC)
            {
                //Bugs prevention
                if (controller.ContinueButton == true)
                {
                    if (continueKeyPressed == false)
                    {
                        continueKeyPressed = true;

                        //Check for achievement
                        if (dlcLocked == true)
                        {
                            //Displays an achievement message
                            string[] newGameList = File.ReadAllLines("Content/LevelData.txt");
                            newGameList[71] = "Unlocked";
                            DisplayAchievement(6);
                            dlcLocked = false;
                            File.WriteAllLines("Content/LevelData.txt", newGameList);
                        }
                    }
                }
                else
                {
                    continueKeyPressed = false;
                }

                //Test for back button
                if (controller.BackButton == true)
                {
                    //Check for debounce
                    if (pauseKeyPressed == false)
                    {
                        CurrentState = State.TITLE;

                        //Set pause key to pressed
                        pauseKeyPressed = true;
                    }
                }
                else
                {
                    pauseKeyPressed = false;
                }
            }
            else if (CurrentState == State.CUTSCENE)
            {
                // The Cutscene is built on the first CUTSCENE frame and updated from the next.
                // cutsceneInitiated is cleared when it finishes, so each visit builds a new one.
                if (cutsceneInitiated == false)
                {
                    //Loads the intro text and transitional stories
                    string[] text;

                    // The text is chosen by the level about to start. 0, 16, 32 and 48 each have
                    // their own story; any other number gets the ending.
                    if (CurrentLevelNumber == 0)
                    {
                        // Each array element is one page. Inside a page, '/' starts a new line
                        // when drawn.
                        text = new string[] { "Once upon a time in a magical land, there was/" +
                            "an ordinary man called Charlie. An ordinary/man called Charlie who loved chocolate. He/" +
                            "loved it like you would love a family member or/" +
                            "a really good episode of your favourite sitcom./" +
                            "He loved it so much that he dedicated his/entire life to creating the ultimate chocolate/recipe.",
                            "The experimentation process brought him to his/" + 
                            "knees, but after many painful years of failure.../he had done it. He had created the ultimate/" +
                            "chocolate recipe.",
                            "And that brings us to today's story. Charlie/had just woken up and was craving some/" +
                            "chocolate. He went to the cupboard to get/" +
                            "some, but when he opened the door, he saw/the true horror that lay within. His entire supply/" +
                            "of chocolate had run out.",
                            "Charlie was hit with a wave of shock and fear,/" +
                            "but he assured himself that all he had to do/was make another batch and the day would/" +
                            "be saved. He went to the safe where he kept/" +
                            "the ultimate chocolate recipe. He opened it up/" +
                            "and was horrified by what he saw. The recipe/" +
                            "was gone. Someone had stolen it.",
                            "Charlie couldn't handle this revelation. He felt/" +
                            "ready to pass out... when all of a sudden, he/" +
                            "noticed a small piece of paper on the floor./" +
                            "He picked it up and gasped. It was a piece of/" +
                            "the recipe. He looked back to the floor and/" +
                            "saw another recipe piece. This one was/" +
                            "placed right next to the front door, which was/" +
                            "slightly ajar.",
                            "Charlie picked up the second piece and opened/" +
                            "the door. He looked outside and saw an/" +
                            "entire trail of recipe pieces leading into the/" +
                            "wilderness. Donning his iconic headband,/" +
                            "Charlie set out for the unknown. He was/" +
                            "determined to reassemble the recipe and/" +
                            "apprehend the culprit." };
                    }
                    else if (CurrentLevelNumber == 16)
                    {
                        text = new string[] { "Charlie stopped to catch his breath. He looked/" +
                            "all around, but he couldn't see any more/" +
                            "recipe pieces. The trail had dried up. And yet,/" +
                            "the recipe was still incomplete. Charlie/" +
                            "felt defeated. He turned around and began/" +
                            "to make his way home.",
                            "All of a sudden, a piece of paper flew past his/" +
                            "head. It was another recipe piece. Charlie/" +
                            "chased after it and managed to grab it/" +
                            "before the wind swept it away forever. After a/" +
                            "brief celebration, Charlie realised where the/" +
                            "recipe piece had led him.",
                            "He was standing at the entrance of a giant cave/" +
                            "and there was a fresh trail of recipe pieces/" +
                            "leading inside. Charlie felt frightened. The/" +
                            "cave looked dangerous. He considered/" +
                            "turning back... but he soon snapped out of/" +
                            "it.",
                            "He knew that he'd come too far to give up now./" +
                            "He wasn't going to stop until he'd collected/" +
                            "every single recipe piece and captured the/" +
                            "thief. Tightening his headband, Charlie entered/" +
                            "the cave and continued following the trail." };
                    }
                    else if (CurrentLevelNumber == 32)
                    {
                        text = new string[] { "Charlie kept running through the cave. He/" +
                            "jumped over pools of lava and ducked under/" +
                            "falling stalactites, still collecting every recipe/" +
                            "piece along the way. He looked ahead and saw/" +
                            "a bright light. He had finally reached the exit.",
                            "He emerged from the cave to find that the sun/" +
                            "was beginning to set. He had been out all/" +
                            "day collecting recipe pieces, and yet the recipe/" +
                            "was still incomplete. To make matters worse,/" +
                            "the trail had still not ended. It was leading/" +
                            "toward the gates of a graveyard.",
                            "Charlie was beginning to grow concerned./" +
                            "Was the ultimate chocolate recipe really worth/" +
                            "all this trouble? Surely not. He wanted to give/" +
                            "up and make his way home... but he couldn't/" +
                            "bring himself to do it. He had been travelling/" +
                            "for miles on the quest of his lifetime. He was/" +
                            "past the point of no return. He had to get his/" +
                            "recipe back.",
                            "Tightening his headband once more, Charlie/" +
                            "started following the trail again and slipped his/" +
                            "way through the gates."};
                    }
                    else if (CurrentLevelNumber == 48)
                    {
                        text = new string[] { "Leaping over more gravestones and avoiding/" +
                            "more ghosts, Charlie just barely managed to/" +
                            "escape from the graveyard. Having finally/" +
                            "reached the other side, he jumped through the/" +
                            "gates to safety. And yet, his journey was still not/" +
                            "over. The recipe remained incomplete.",
                            "Charlie had had enough. It was now the middle/" +
                            "of the night. He decided that it was finally/" +
                            "time to give up and go home. Or, at least, he/" +
                            "would have done if he hadn't heard a loud/" +
                            "noise behind him. He turned around to find that/" +
                            "he was standing next to a large factory. He/" +
                            "looked inside and saw even more recipe pieces/" +
                            "scattered everywhere.",
                            "However, what really caught his attention was/" +
                            "a moving shadow in the corner. Someone was/" +
                            "inside. It had to be the thief. His determination/" +
                            "rekindled, Charlie burst through the door./" +
                            "It was finally time for him to reassemble the/" +
                            "recipe and apprehend the culprit." };
                    }
                    else
                    {
                        text = new string[] { "Charlie grabbed hold of the final recipe piece./" +
                            "He had done it. He had reassembled the/" +
                            "ultimate chocolate recipe. But one question/" +
                            "remained... Where was the thief? All of a/" +
                            "sudden, the lights in the factory went out and/" +
                            "Charlie was suddenly afraid.",
                            "As he heard the distinct sound of the front door/" +
                            "being locked, Charlie began to think the worst./" +
                            "What if the thief was dangerous? Was he/" +
                            "trapped with a psycopathic mass murderer?/" +
                            "Just as Charlie accepted his fate, the lights/" +
                            "began to turn back on.",
                            "A figure emerged from the darkness and/" +
                            "spoke with a raspy voice...",
                            "''I'm sorry I stole your chocolate recipe, but it/" +
                            "was the only way that I would be able to lead/" +
                            "you here. The truth is...''",
                            "''You're the only one who can save the world/" +
                            "from destruction...''",
                            "To be continued in...///" +
                            "Charlie The Chocoholic 2 - The Sugar Wars" };
                    }

                    cutscene = new Cutscene(text);

                    //Defines player opened the cutscene
                    cutsceneInitiated = true;

                    //Starts cutscene
                    cutscene.CurrentState = Cutscene.State.Playing;

                    //Debouncing
                    continueKeyPressed = true;
                    // The button that led here may still be held. Presetting the skip latch stops
                    // that press from ending the scene before it has been released.
                    cutscene.SkipButtonPressed = true;
                }
                else
                {
                    cutscene.Update(gameTime, controller);

                    //Test to see if cutscene has finished
                    if (cutscene.CurrentState == Cutscene.State.Finished)
                    {
                        //Loads in levels if player has not reached the end, usually it flows from level to cutscene to level but there are
                        //a few exceptions, this if statement accounts for that
                        if (CurrentLevelNumber < 64)
                        {
                            //Loads the level
                            levelLoader.UnloadContent();

                            //Loads the background
                            LoadBackground();
                            // Keep LoadBackground ahead of LoadLevelContent. LoadBackground may
                            // call backgroundLoader.Unload(), which drops every asset that manager
                            // holds, and backgroundLoader is the manager LoadLevelContent is given
                            // here.
                            levelLoader.LoadLevelContent(backgroundLoader);
                            levelLoader.LoadLevel(CurrentLevelNumber, CurrentLevel);

                            //Loads in player's position
                            CurrentPlayer.Position = new Vector2(CurrentLevel.StartPos.X, CurrentLevel.StartPos.Y - 0.5f);
                            CurrentPlayer.Hitbox = new Rectangle((int)CurrentPlayer.Position.X, (int)CurrentPlayer.Position.Y, CurrentPlayer.Hitbox.Width, CurrentPlayer.Hitbox.Height);

                            //Starts the level
                            CurrentState = State.LEVEL;

                            //Loads new songs
                            if (CurrentLevelNumber < 16)
                            {
                                // Same bands as the level-select path.
                                LoadSong(1);
                            }
                            else if (CurrentLevelNumber >= 16 && CurrentLevelNumber < 32)
                            {
                                LoadSong(2);
                            }
                            else if (CurrentLevelNumber >= 32 && CurrentLevelNumber < 48)
                            {
                                LoadSong(3);
                            }
                            else if (CurrentLevelNumber >= 48)
                            {
                                LoadSong(4);
                            }
                        }
                        else
                        {
                            // Reached only after the ending cutscene, once the number has gone
                            // past the last level.
                            CurrentState = State.TITLE;
                            LoadSong(0);
                        }

                        //Sets cutscene initiated bool back to false so no bugs occur
                        cutsceneInitiated = false;
                    }
                }
            }
        }

        protected override void Draw(GameTime gameTime)
        {
            //Clears the screen
            GraphicsDevice.Clear(Color.CornflowerBlue);

            //Draws the game components
            base.Draw(gameTime);

            // The background gets its own batch without the camera, so it stays still while the
            // level moves. Ending this batch first means the level is drawn over it.
            if (CurrentState == State.LEVEL) //Not camera added in this state
            {
                //Begins the sprite batch
                spriteBatch.Begin(SpriteSortMode.Deferred, null, null, null, null, null, transform);

                //Draws the background
                spriteBatch.Draw(Background, new Rectangle(0, 0, windowWidth, windowHeight), Color.White);

                //Ends the sprite batch
                spriteBatch.End();
            }

            //Test to see if camera is actually needed to move around the screen
            if (CurrentState == State.LEVEL && (CurrentLevel.Area.Width > windowWidth
                || CurrentLevel.Area.Height > windowHeight))
            {
                // camera.transform * transform applies the camera offset first, then the
                // resolution scale. The camera is used only when the level is larger than 800x480.
                spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, null, null, null, null, camera.transform * transform);
                //Draws the level and give the level a location to draw
            }
            else
            {
                spriteBatch.Begin(SpriteSortMode.Deferred, null, null, null, null, null, transform);
                //The above is to fix the camera not moving when player moves sometimes
            }

            //Checks to see if the player is in title screen
            if (CurrentState == State.TITLE)
            {
                //Draws background
                spriteBatch.Draw(Background, new Rectangle(0, 0, windowWidth, windowHeight), Color.White);

                //Draws title
                spriteBatch.DrawString(giantArialFont, "Charlie The Chocoholic (Beta)", new Vector2(400 - "Charlie The Chocoholic (Beta)".Length * 8, 24), Color.Red);

                //Draws menu
                titleMenu.Draw(spriteBatch, giantArialFont, 160, windowWidth, windowHeight);
            }
            else if (CurrentState == State.LEVELSELECT)
            {
                //Draws menu
                levelSelectMenu.Draw(spriteBatch, giantArialFont);

                //Draws level promo images
                spriteBatch.Draw(levelPromos[levelSelectMenu.OptionPos], new Rectangle(400, 48, 384, 230), Color.White);

                //Draws level name
                spriteBatch.DrawString(giantArialFont, levelSelectMenu.LevelNames[levelSelectMenu.OptionPos], new Vector2(400, 288), Color.White, 0, new Vector2(), 0.8f, SpriteEffects.None, 0);

                //Draws time
                //Tests to see if time has decimal doesn't have decimal
                //There was a bug that stated if decimal then add 00 before frames otherwise don't add
                //This was fixed with random zeroes everywhere
                if (levelLoader.TimeTrials[levelSelectMenu.OptionPos] % 1 == 0)
                {
                    // Whole values get ".00" and all others get one "0". So 12 shows "12.00" and
                    // 12.5 shows "12.50".
                    spriteBatch.DrawString(giantArialFont, "Time trial: " +
                        levelLoader.TimeTrials[levelSelectMenu.OptionPos] + ".00", new Vector2(400, 336),
                        Color.White, 0, new Vector2(), 0.7f, SpriteEffects.None, 0);
                }
                else
                {
                    spriteBatch.DrawString(giantArialFont, "Time trial: " +
                        levelLoader.TimeTrials[levelSelectMenu.OptionPos] + "0", new Vector2(400, 336),
                        Color.White, 0, new Vector2(), 0.7f, SpriteEffects.None, 0);
                }

                // bestTimes is indexed by OptionPos, like the promos and time trials.
                spriteBatch.DrawString(giantArialFont, "Best time: " +
                    LevelSelectMenu.bestTimes[levelSelectMenu.OptionPos], new Vector2(400, 374.4f),
                    Color.White, 0, new Vector2(), 0.7f, SpriteEffects.None, 0);
            }
            else if (CurrentState == State.SOUNDTRACK)
            {
                //Draw menu
                SoundtrackMenu.Draw(spriteBatch, giantArialFont, 48, windowWidth, windowHeight);
            }
            else if (CurrentState == State.ACHIEVEMENTS)
            {
                //Draw menu
                achievementsMenu.Draw(spriteBatch, giantArialFont, windowWidth, windowHeight);
            }
            else if (CurrentState == State.CHARACTERSELECT)
            {
                //Draw menu
                characterMenu.Draw(spriteBatch, giantArialFont);
            }
            else if (CurrentState == State.SETTINGS)
            {
                //Draw menu
                settingsMenu.Draw(spriteBatch, giantArialFont, windowWidth, windowHeight);
            }
            else if (CurrentState == State.LEVEL)
            {
                //Is not drawn until player presses space, its an introduction
                if (levelStarted == false)
                {
                    //Draws the level
                    CurrentLevel.Draw(spriteBatch, controller);

                    //Check to see if the camera draw was unnecessary
                    if (CurrentLevel.Area.Width > windowWidth || CurrentLevel.Area.Height > windowHeight)
                    {
                        //Removes all aspects of the camera but still have another level of protection with the camera's "Contains" call
                        spriteBatch.End();
                        // The batch is restarted without the camera, under the same condition it
                        // was begun with. This keeps the pause menu and HUD at fixed screen
                        // positions while the level scrolls.
                        spriteBatch.Begin(SpriteSortMode.Deferred, null, null, null, null, null, transform);
                    }

                    //Draws pause menu
                    if (paused == true)
                    {
                        pauseMenu.Draw(spriteBatch, giantArialFont, 160, windowWidth, windowHeight);
                    }

                    //Draws level & score
                    spriteBatch.DrawString(giantArialFont, "Level " + (CurrentLevelNumber + 1).ToString(), new Vector2(30, 30), Color.Red, 0, new Vector2(), 0.5f, SpriteEffects.None, 0);
                    spriteBatch.DrawString(giantArialFont, "Recipe pieces collected: " + CurrentLevel.PiecesCollected.ToString() + "/" + CurrentLevel.RecipePieceSet.Count.ToString(), new Vector2(30, 60), Color.Red, 0, new Vector2(), 0.5f, SpriteEffects.None, 0);
                    // Rounded to two decimals for display.
                    spriteBatch.DrawString(giantArialFont, "Time: " + Math.Round(CurrentLevel.CurrentTime.TotalSeconds, 2).ToString(), new Vector2(30, 90), Color.Red, 0, new Vector2(), 0.5f, SpriteEffects.None, 0);
                }
            }
            else if (CurrentState == State.VICTORY)
            {
                // Centred at 11 px per character: 14 characters start at x 246.
                spriteBatch.DrawString(giantArialFont, "YOU'RE WINNER!", new Vector2(400 - "YOU'RE WINNER!".Length * 11, 48), Color.Yellow);

                //Test for new best time
                if (newBestTime == true)
                {
                    // Centred at 5 px per character at 0.5 scale. "New best time: 12.34" has 20
                    // characters and starts at x 300.
                    spriteBatch.DrawString(giantArialFont, "New best time: " + Math.Round(CurrentLevel.CurrentTime.TotalSeconds, 2).ToString(), new Vector2(400 - ("New best time: " + Math.Round(CurrentLevel.CurrentTime.TotalSeconds, 2).ToString()).Length * 5, 336), Color.Yellow, 0, new Vector2(), 0.5f, SpriteEffects.None, 0);
                }

                if (timeTrialPassed == true)
                {
                    spriteBatch.DrawString(giantArialFont, "Time trial passed!", new Vector2(310, 360), Color.Yellow, 0, new Vector2(), 0.5f, SpriteEffects.None, 0);
                }
            }
            else if (CurrentState == State.SECRET)
            {
                spriteBatch.DrawString(giantArialFont, "Oh, snap! You found the secret credits screen! :D", new Vector2(30, 30), Color.Yellow);
                spriteBatch.DrawString(giantArialFont, "Programming: Sam Ortell", new Vector2(30, 110), Color.Yellow, 0, new Vector2(), 0.5f, SpriteEffects.None, 0);
                spriteBatch.DrawString(giantArialFont, "Game design: Sam Ortell", new Vector2(30, 140), Color.Yellow, 0, new Vector2(), 0.5f, SpriteEffects.None, 0);
                spriteBatch.DrawString(giantArialFont, "Graphics: Sam Ortell (Why yes, they are rubbish. I can't draw. :P)", new Vector2(30, 170), Color.Yellow, 0, new Vector2(), 0.5f, SpriteEffects.None, 0);
                spriteBatch.DrawString(giantArialFont, "Music: Jo Wrenfield", new Vector2(30, 200), Color.Yellow, 0, new Vector2(), 0.5f, SpriteEffects.None, 0);
                spriteBatch.DrawString(giantArialFont, "Special thanks to Team Meat for inspiring me to make this game.", new Vector2(30, 230), Color.Yellow, 0, new Vector2(), 0.5f, SpriteEffects.None, 0);
                spriteBatch.DrawString(giantArialFont, "Extra special thanks to my university lecturers for teaching me to code.", new Vector2(30, 260), Color.Yellow, 0, new Vector2(), 0.5f, SpriteEffects.None, 0);
                spriteBatch.DrawString(giantArialFont, "Ultra special thanks to my friends and family for being supportive. :)", new Vector2(30, 290), Color.Yellow, 0, new Vector2(), 0.5f, SpriteEffects.None, 0);
                spriteBatch.DrawString(giantArialFont, "Created by QuietHeron42", new Vector2(400, 400), Color.Yellow, 0, new Vector2(), 0.8f, SpriteEffects.None, 0);
            }
            else if (CurrentState == State.DLC)
            {
                if (dlcLocked == true)
                {
                    spriteBatch.DrawString(giantArialFont, "Welcome to the store. Now gimme yo' money!", new Vector2(20, 48), Color.Yellow);
                    spriteBatch.DrawString(giantArialFont, "Achievement x 1", new Vector2(400 - "Achievement x 1".Length *5, 240), Color.Yellow, 0, new Vector2(), 0.5f, SpriteEffects.None, 0);
                    spriteBatch.DrawString(giantArialFont, "$0.00", new Vector2(400 - "$0.00".Length * 5, 264), Color.Yellow, 0, new Vector2(), 0.5f, SpriteEffects.None, 0);
                }
                else
                {
                    spriteBatch.DrawString(giantArialFont, "Thanks for cleaning out the store, sucker!", new Vector2(70, 192), Color.Yellow);
                }
            }
            else if (CurrentState == State.CUTSCENE)
            {
                if (cutscene != null)
                {
                    cutscene.Draw(spriteBatch, giantArialFont);
                }
            }

            //Test to see if achievement is unlocked
            if (achievementStamp.TotalSeconds < 5)
            {
                string[] achievementText = new string[2];
                // unlockedNum is 1-based, so unlock 23 reads Options[22]. Only the text before the
                // first '-' is shown as the banner title.
                achievementText = achievementsMenu.Options[unlockedNum - 1].Split('-');
                spriteBatch.DrawString(giantArialFont, "Achievement unlocked!", new Vector2(30, 384), Color.Yellow, 0, new Vector2(), 0.5f, SpriteEffects.None, 0);
                spriteBatch.DrawString(giantArialFont, achievementText[0], new Vector2(30, 408), Color.Yellow, 0, new Vector2(), 0.5f, SpriteEffects.None, 0);
            }

            //Stops the sprite batch from batching for the next batch
            spriteBatch.End();
        }

        /// <summary>
        /// Levels 0-15 use Grassland, 16-31 Cave, 32-47 Graveyard and 48-63 Factory.
        /// Background.Name records which one is loaded, so a level in the same band reloads
        /// nothing. Going from 15 to 16 sees "Grassland" and loads the cave. Numbers outside 0-63
        /// change nothing.
        /// </summary>
        private void LoadBackground()
        {
            //Determines whether to load a new background
            bool grasslandLoad = (CurrentLevelNumber >= 0 && CurrentLevelNumber < 16)
                && Background.Name != "Grassland";

            //Determines whether to load a new background
            bool cavesLoad = (CurrentLevelNumber >= 16 && CurrentLevelNumber < 32)
                && Background.Name != "Cave";

            //Determines whether to load a new background
            bool graveyardLoad = (CurrentLevelNumber >= 32 && CurrentLevelNumber < 48)
                && Background.Name != "Graveyard";

            //Determines whether to load a new background
            bool factoryLoad = (CurrentLevelNumber >= 48 && CurrentLevelNumber < 64)
                && Background.Name != "Factory";

            //Loads the background since current level is different to one loaded in
            if (grasslandLoad || cavesLoad || graveyardLoad || factoryLoad)
            {
                //Unloads the old background
                backgroundLoader.Unload();

                // Unload above freed the old texture along with everything else in
                // backgroundLoader. The new one must be loaded and its Name set again, and block
                // textures are then reloaded for the new band.
                if (grasslandLoad)
                {
                    Background = backgroundLoader.Load<Texture2D>("Background");
                    Background.Name = "Grassland";
                }
                else if (cavesLoad)
                {
                    Background = backgroundLoader.Load<Texture2D>("CaveBackground");
                    Background.Name = "Cave";
                }
                else if (graveyardLoad)
                {
                    Background = backgroundLoader.Load<Texture2D>("GraveyardBackground");
                    Background.Name = "Graveyard";
                }
                else if (factoryLoad)
                {
                    Background = backgroundLoader.Load<Texture2D>("FactoryBackground");
                    Background.Name = "Factory";
                }

                //Reloads block textures
                levelLoader.LoadBlockTexture(grasslandLoad, cavesLoad || factoryLoad, graveyardLoad, backgroundLoader);
            }
        }

        /// <summary>
        /// Valid numbers are 0 to 4. The previous song's content is unloaded before the new one
        /// loads. Being static, this needs songLoader to have been created by the constructor.
        /// </summary>
        public static void LoadSong(int number)
        {
            //Stops any old songs from playing
            MediaPlayer.Stop();

            //Unloads existing song loader
            songLoader.Unload();

            switch (number)
            {
                case 0:
                    //Loads menu music
                    song = songLoader.Load<Song>("Menu name needed");
                    break;
                case 1:
                    //Loads first song
                    song = songLoader.Load<Song>("Grasslands name needed");
                    break;
                case 2:
                    //Loads second song
                    song = songLoader.Load<Song>("Spelunk and funk");
                    break;
                case 3:
                    //Loads third song
                    song = songLoader.Load<Song>("Graveyard name needed");
                    break;
                case 4:
                    //Loads fourth song
                    song = songLoader.Load<Song>("Graveyard name needed");
                    break;
            }

            //Begin song
            MediaPlayer.Play(song);
        }

        /// <summary>
        /// Restarts the banner clock and plays a sound. unlock is stored 1-based for Draw to look
        /// up the banner text.
        /// </summary>
        public static void DisplayAchievement(int unlock)
        {
            //Reset achievement stamp
            achievementStamp = new TimeSpan(0, 0, 0);

            //Sets unlocked num
            unlockedNum = unlock;

            // 23 plays the sound loaded only in Initialize's date branch, and 24 plays UnlockAll;
            // any other number picks one of three sounds at random.
            if (unlock == 23)
            {
                achievementUnlockBirthday.Play();
            }
            else if (unlock == 24)
            {
                achievementUnlockAll.Play();
            }
            else
            {
                int genNum = random.Next(1, 4);

                if (genNum == 1)
                {
                    achievementUnlockOne.Play();
                }
                else if (genNum == 2)
                {
                    achievementUnlockTwo.Play();
                }
                else
                {
                    achievementUnlockThree.Play();
                }
            }
        }
    }
}
