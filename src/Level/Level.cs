/*
 * Holds one level's blocks, recipe pieces, guns and teleporters, and runs them each frame against
 * the static current player. Update adds elapsed time, then updates pieces and blocks. A deadly
 * block or leaving the level area triggers ResetLevel, which restores the player and every moving
 * object. Otherwise guns and teleporters update, and once all pieces are collected the level
 * switches to victory. Achievements and best times are kept as lines of Content/LevelData.txt.
 * Each change reads the whole file, rewrites lines by index and writes it back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Charlie__Windows_.Block;
using Charlie__Windows_.Enemy;
using Charlie__Windows_.Item;

namespace Charlie__Windows_.Level
{
    public class Level
    {
        private List<Gun> m_guns;
        private List<RecipePiece> m_recipePieces;
        private List<Block.Block> m_blocks;
        private List<Teleporter> m_teleporters;
        private Rectangle m_rect;
        private Vector2 m_startPos;
        /// <summary>
        /// Raised by RecipePiece.Update through the PiecesCollected property and zeroed by
        /// ResetLevel.
        /// </summary>
        private int piecesCollected;
        /// <summary>
        /// Target time in seconds, compared with currentTime.TotalSeconds when the level is
        /// completed.
        /// </summary>
        private double timeTrial;
        /// <summary>
        /// Time spent in the current attempt; ResetLevel sets it back to zero.
        /// </summary>
        private TimeSpan currentTime;
        public static SoundEffectInstance Death { get; set; }

        /// <summary>
        /// While true, the first death from leaving the level area unlocks a stored achievement and
        /// clears this flag.
        /// </summary>
        public static bool viewportDeathLocked { get; set; }

        public Level()
        {
            m_recipePieces = new List<RecipePiece>();
            m_blocks = new List<Block.Block>();
            m_guns = new List<Gun>();
            m_teleporters = new List<Teleporter>();
            piecesCollected = 0;
            timeTrial = 0;
            currentTime = new TimeSpan(0);
        }

        public void Update(GameTime gameTime)
        {
            // Time is added before anything else, so the frame that completes the level is
            // included in the recorded time.
            currentTime += gameTime.ElapsedGameTime;
            #region RECIPE PIECES UPDATE
            foreach (RecipePiece piece in m_recipePieces)
                piece.Update();
            #endregion
            #region BLOCKS UPDATE
            // Loops over a copy of the list because ResetLevel, called from inside this loop,
            // removes rising ghosts from m_blocks.
            foreach (Block.Block block in m_blocks.ToList())
            {
                // Kills Charlie 
                if (block is DeathBlock)
                {
                    // For ghost, lava and spike deaths, the first death of that kind unlocks a
                    // line of the data file and shows the matching achievement, then clears its
                    // static flag. Every deadly hit then resets the level.
                    if (((DeathBlock)block).KillPlayer(Charlie.CurrentPlayer.Hitbox))
                    {
                        if (block is Ghost) 
                        {
                            // ACCESS LevelData.txt
                            if (Ghost.deathLocked)
                            {
                                string[] info = File.ReadAllLines("Content/LevelData.txt");
                                info[79 + 5] = "Unlocked";
                                Charlie.DisplayAchievement(14 + 5);
                                Ghost.deathLocked = false;
                                File.WriteAllLines("Content/LevelData.txt", info);
                            }
                        }
                        else if (block is LavaBlock)
                        {
                            if (LavaBlock.deathLocked)
                            {
                                string[] info = File.ReadAllLines("Content/LevelData.txt");
                                info[79 + 4] = "Unlocked";
                                Charlie.DisplayAchievement(14 + 4);
                                LavaBlock.deathLocked = false;
                                File.WriteAllLines("Content/LevelData.txt", info);
                            }
                        }
                        else if (block is SpikeBlock)
                        {
                            if (SpikeBlock.deathLocked)
                            {
                                string[] info = File.ReadAllLines("Content/LevelData.txt");
                                info[79 + 1] = "Unlocked";
                                Charlie.DisplayAchievement(14 + 1);
                                SpikeBlock.deathLocked = false;
                                File.WriteAllLines("Content/LevelData.txt", info);
                            }
                        }
                        ResetLevel(true);
                        // Returning skips the remaining blocks, the out-of-bounds check and the
                        // completion check for this frame, since the level has just been restored.
                        return;
                    }
                }

                // Exclusive object movement
                if (m_blocks.OfType<StalactiteBlock>().Any())
                    if (block is StalactiteBlock)
                    {
                        StalactiteBlock sblock = (StalactiteBlock)block;
                        if (sblock.Visible)
                            sblock.Update();
                    }
                if (m_blocks.OfType<Conveyor>().Any())
                    if (block is Conveyor)
                    {
                        Conveyor cblock = (Conveyor)block;
                        cblock.Update();
                    }
                if (m_blocks.OfType<Ghost>().Any())
                    if (block is Ghost)
                    {
                        Ghost gblock = (Ghost)block;
                        gblock.Update();
                    }
                if (m_blocks.OfType<MovingBlock>().Any())
                    if (block is MovingBlock)
                    {
                        MovingBlock mblock = (MovingBlock)block;
                        mblock.Update();
                    }
                if (m_blocks.OfType<Gravestone>().Any())
                    if (block is Gravestone)
                    {
                        Gravestone gblock = (Gravestone)block;
                        if (gblock.Visible)
                            gblock.Update();
                    }
            }
            #endregion
            #region VIEWPORT DEATH TRIGGER
            // Dies once more than two hitbox sizes past the bottom, left or right edge. With an
            // area height of 600 and a hitbox height of 32, that happens when Y exceeds 664.
            if (Charlie.CurrentPlayer.Position.Y > m_rect.Height + (Charlie.CurrentPlayer.Hitbox.Height * 2)
                || Charlie.CurrentPlayer.Position.X <= m_rect.X - (Charlie.CurrentPlayer.Hitbox.Width * 2)
                || Charlie.CurrentPlayer.Position.X >= m_rect.Width + (Charlie.CurrentPlayer.Hitbox.Width * 2))
            {
                if (viewportDeathLocked)
                {
                    string[] info = File.ReadAllLines("Content/LevelData.txt");
                    info[79] = "Unlocked";
                    Charlie.DisplayAchievement(14);
                    viewportDeathLocked = false;
                    File.WriteAllLines("Content/LevelData.txt", info);
                }
                // No return here, but the else below still skips guns, teleporters and the
                // completion check for this frame.
                ResetLevel(true);
            }
            #endregion
            else
            {
                #region GUN UPDATE
                if (m_guns.Count() != 0)
                    foreach (Gun gun in m_guns)
                        gun.Update();
                #endregion
                #region TELEPORTER UPDATE
                if (m_teleporters.Count() != 0)
                    foreach (Teleporter tele in m_teleporters)
                        tele.Update();
                #endregion
                #region LEVEL COMPLETE
                // Reached when the count equals the number of pieces. A level with no pieces
                // completes on its first frame inside the area.
                if (piecesCollected >= m_recipePieces.Count())
                {
                    Charlie.CurrentState = Charlie.State.VICTORY;

                    string[] info = File.ReadAllLines("Content/LevelData.txt");
                    // The stored best time for the current level sits two lines past its level
                    // number. It is read before any overwrite, so the checks below compare against
                    // the previous best.
                    double timeToComplete = double.Parse(info[Charlie.CurrentLevelNumber + 2]);
                    bool writeFile = false;

                    // Counts a time trial only the first time it is beaten: this run is under the
                    // target, and the previous best was not.
                    if (currentTime.TotalSeconds < timeTrial && timeToComplete > timeTrial)
                    {
                        Charlie.timeTrialPassed = true;
                        info[1] = (int.Parse(info[1]) + 1).ToString();
                        writeFile = true;
                        if (info[1] == "10" && info[72] == "Locked")
                        {
                            info[72] = "Unlocked";
                            Charlie.DisplayAchievement(7);
                        }
                        else if (info[1] == "30" && info[73] == "Locked")
                        {
                            info[73] = "Unlocked";
                            Charlie.DisplayAchievement(8);
                        }
                        else if (info[1] == "64" && info[74] == "Locked")
                        {
                            info[74] = "Unlocked";
                            Charlie.DisplayAchievement(9);
                        }
                    }

                    // If they beat your best time
                    if (currentTime.TotalSeconds < timeToComplete)
                    {
                        // Stored rounded to two decimals; 12.3456 seconds is written as 12.35.
                        info[Charlie.CurrentLevelNumber + 2] = Math.Round(currentTime.TotalSeconds, 2).ToString();
                        writeFile = true;
                        Charlie.newBestTime = true;
                    }
                    if (Charlie.CurrentLevelNumber == 0)
                    {
                        // Only on level 0, finishing at or over the target time unlocks another
                        // stored achievement.
                        if (currentTime.TotalSeconds >= timeTrial && info[75] == "Locked")
                        {
                            info[75] = "Unlocked";
                            writeFile = true;
                            Charlie.DisplayAchievement(10);
                        }
                    }

                    // The file is rewritten only if some line changed.
                    if (writeFile)
                        File.WriteAllLines("Content/LevelData.txt", info);
                }
                #endregion 
            }
        }

        public void Draw(SpriteBatch spriteBatch, Controls controller)
        {
            // Level
            foreach (Block.Block block in m_blocks)
                if (block.Visible)
                    block.Draw(spriteBatch);
            // Items
            foreach (RecipePiece piece in m_recipePieces)
                piece.Draw(spriteBatch);
            // Enemy
            if (m_guns.Count() != 0)
                foreach (Gun gun in m_guns)
                    gun.Draw(spriteBatch);
            // Teleporter
            if (m_teleporters.Count() != 0)
                foreach (Teleporter tele in m_teleporters)
                    tele.Draw(spriteBatch);

            // The player is drawn after every level object.
            Charlie.CurrentPlayer.Draw(spriteBatch, controller);
        }
        #region RESETS
        /// <summary>
        /// Puts the level back to its starting state for a new attempt. playSound chooses whether
        /// the static Death sound, which must then be set, plays first.
        /// </summary>
        public void ResetLevel(bool playSound)
        {
            if (playSound)
                Death.Play();

            #region PLAYER RESET
            // Placed half a pixel above the start point. The hitbox is rebuilt from the new
            // position because it is not moved together with Position here.
            Charlie.CurrentPlayer.Position = new Vector2(m_startPos.X, m_startPos.Y - .5f);
            Charlie.CurrentPlayer.Hitbox = new Rectangle((int)Charlie.CurrentPlayer.Position.X, (int)Charlie.CurrentPlayer.Position.Y, Charlie.CurrentPlayer.Hitbox.Width, Charlie.CurrentPlayer.Hitbox.Height);
            Charlie.CurrentPlayer.Jumping = false;
            Charlie.CurrentPlayer.JumpKeyPressed = true; // Fixes bug where falling from Charlie's death state would make him instantly jump.
            #endregion 
            #region GUN RESET
            if (m_guns.Count() != 0)
                foreach (Gun gun in m_guns)
                    gun.ResetGun();
            #endregion
            #region ITEM RESET
            piecesCollected = 0;
            currentTime = new TimeSpan(0);
            foreach (RecipePiece piece in m_recipePieces)
            {
                piece.Visible = true;
                // Zeroing the ramp restarts each piece's swing from the upright angle.
                piece.SpareWobble = 0;
            }
            #endregion 
            #region BLOCK RESET
            // Exclusive object movement
            if (m_blocks.OfType<StalactiteBlock>().Any() || m_blocks.OfType<Gravestone>().Any() || m_blocks.OfType<Ghost>().Any() || m_blocks.OfType<MovingBlock>().Any() || m_blocks.OfType<Conveyor>().Any())
                foreach (Block.Block block in m_blocks.ToList())
                {
                    if (block is StalactiteBlock)
                    {
                        StalactiteBlock sblock = (StalactiteBlock)block;
                        sblock.Rect = sblock.OriginalRect;
                        sblock.Position = sblock.OriginalPosition;
                        sblock.Visible = true;
                        sblock.Falling = false;
                        // The fall speed goes back to 7 along with the original rectangle and
                        // position, so a stalactite that has already fallen hangs again.
                        sblock.FallSpeed = 7;
                    }
                    else if (block is Gravestone)
                    {
                        Gravestone gblock = (Gravestone)block;
                        gblock.Timer = 0;
                        gblock.Visible = true;
                        gblock.Triggered = false;
                    }
                    else if (block is Ghost)
                    {
                        Ghost gblock = (Ghost)block;
                        // Rising ghosts are removed rather than reset; other ghosts restore
                        // themselves through ResetGhost.
                        if (gblock.Riser) // Deletes if riser
                            m_blocks.Remove(gblock);
                        else
                            gblock.ResetGhost();
                    }
                    else if (block is MovingBlock)
                    {
                        MovingBlock mblock = (MovingBlock)block;
                        // Restarts from the original rectangle offset by ExtraStartPos. The
                        // position's Y is taken from the original rectangle, while its X comes
                        // from the original position.
                        mblock.Rect = new Rectangle(mblock.OriginalRect.X + (int)mblock.ExtraStartPos.X, mblock.OriginalRect.Y + (int)mblock.ExtraStartPos.Y, mblock.OriginalRect.Width, mblock.OriginalRect.Height);
                        mblock.Position = new Vector2(mblock.OriginalPosition.X + mblock.ExtraStartPos.X, mblock.OriginalRect.Y + mblock.ExtraStartPos.Y);
                        // A block caught heading back has its movement reversed, so it heads to
                        // its destination again. A MovementX of -2 becomes 2.
                        if (!mblock.TowardDestination)
                        {
                            mblock.MovementX *= -1;
                            mblock.MovementY *= -1;
                        }
                        mblock.TowardDestination = true;
                    }
                    else if (block is Conveyor)
                    {
                        Conveyor cblock = (Conveyor)block;
                        cblock.Timer = 0;
                    }
                }
            #endregion 
        }
        #endregion 
        #region PROPERTIES
        /// <summary>
        /// Accessors used to fill and read the level. TimeTrial is write-only and stays 0 until
        /// set. With 0, no time trial can pass, and the level 0 over-time achievement condition
        /// always holds.
        /// </summary>
        public Vector2 StartPos { get { return m_startPos; } set { m_startPos = value; } }
        public List<Block.Block> Blocks { get { return m_blocks; } set { m_blocks = value; } }
        public List<RecipePiece> RecipePieceSet { get { return m_recipePieces; } set { m_recipePieces = value; } }
        public List<Gun> Guns { get { return m_guns; } set { m_guns = value; } }
        public List<Teleporter> Teleporters { get { return m_teleporters; } set { m_teleporters = value; } }

        public int PiecesCollected { get { return piecesCollected; } set { piecesCollected = value; } }
        public Rectangle Area { get { return m_rect; } set { m_rect = value; } }
        public double TimeTrial { set { timeTrial = value; } }
        public TimeSpan CurrentTime { get { return currentTime; } }
        #endregion 
    }
}
