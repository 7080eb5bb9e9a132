/*
 * Moves a 48-pixel square player through the current level's blocks once per frame and draws it.
 * Update copies the position into the hitbox, then checks the hitbox edges against every non-death
 * block with line-segment tests to find blockers above, below and to the side. It then applies
 * horizontal speed scaled to window width and jump or fall motion scaled to window height, and
 * applies the effects of a special block the player stands on. Jump counts and achievements are
 * kept in lines of Content/LevelData.txt, and each unlock rewrites the whole file. Draw shows the
 * walking frame chosen by Update and mirrors it when moving left.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Charlie__Windows_.Block;
using System.IO;

namespace Charlie__Windows_
{
    public class Player
    {
        //set variables
        private Rectangle m_hitbox;
        /// <summary>
        /// Only the position is moved by Update. The hitbox catches up at the start of the next
        /// Update, so collisions and Draw both use the position from before this frame's movement.
        /// </summary>
        private Vector2 m_position;
        /// <summary>
        /// jumpStartPos is the Y where the current jump began. jumpPeak is how far above that the
        /// player may rise, and it grows while jump is held.
        /// </summary>
        private float jumpStartPos, jumpPeak;
        /// <summary>
        /// speed and delay are recomputed on every Update, so these initial values only matter
        /// before the first walking frame.
        /// </summary>
        private float speed = 1f;
        private float delay = 200f;
        /// <summary>
        /// jumpKeyPressed records that jump was already held last frame, so a held key counts as
        /// one press.
        /// </summary>
        private bool jumping, falling, jumpKeyPressed;
        /// <summary>
        /// These blocked flags and blocker references are cleared and rebuilt on each Update by the
        /// block loop.
        /// </summary>
        private bool rightBlocked, leftBlocked, topBlocked, bottomBlocked;
        private Block.Block topBlocker, bottomBlocker, sideBlocker;
        private Texture2D m_walkTex;
        private Rectangle sourceRect;
        /// <summary>
        /// elapsed is the milliseconds since the walking frame last changed; frames cycles 0, 1, 2.
        /// </summary>
        private float elapsed;
        private int frames, timesJumped, characterNum;

        public Player(Texture2D walkTex)
        {
            jumping = false;
            falling = true;
            jumpKeyPressed = false;
            // m_position is still (0,0) here, so the hitbox starts at the origin until the first
            // Update copies the real position in.
            m_hitbox = new Rectangle((int)m_position.X, (int)m_position.Y, 48, 48);
            sourceRect = new Rectangle(frames * 48, 0, 48, 48);
            m_walkTex = walkTex;
            // jumpPeak is reset to 30 at every jump start before it is used. The next statement
            // parses the line with index 90 of the save file as the jump count; it throws if the
            // file has fewer than 91 lines or that line is not an integer.
            jumpPeak = 20;

            //get dataset
            timesJumped = int.Parse(File.ReadAllLines(@"Content/LevelData.txt").Skip(90).Take(1).First());
        }

        public void Update(GameTime gameTime, Controls controller, int windowWidth, int windowHeight)
        {
            // Truncating to int keeps the hitbox on whole pixels for the Point and Rectangle
            // collision tests below.
            m_hitbox.X = (int)m_position.X;
            m_hitbox.Y = (int)m_position.Y;

            rightBlocked = false;
            leftBlocked = false;
            topBlocked = false;
            bottomBlocked = false;
            topBlocker = null;
            bottomBlocker = null;
            sideBlocker = null;

            bool blockVisible, secretVisible, sideCheck;

            //foreach loops
            #region Block loop
            foreach (Block.Block block in Charlie.CurrentLevel.Blocks)
            {
                // Death blocks never block movement in any direction.
                if (!(block is DeathBlock))
                {
                    //check for blockers
                    if (!topBlocked)
                    {
                        blockVisible = true;
                        if (!block.Visible)
                        {
                            blockVisible = false;
                        }
                        if (blockVisible)
                        {
                            // Top probe: a segment along the hitbox's top edge, inset 4 px on each
                            // side, tested against the lower half of the block. With the hitbox at
                            // X=100 the segment runs from 104 to 144.
                            if (LineIntersectsRect(new Point(m_hitbox.X + 4, m_hitbox.Y),
                                new Point(m_hitbox.X + m_hitbox.Width - 4, m_hitbox.Y),
                                new Rectangle(block.Rect.X, block.Rect.Y + block.Rect.Height / 2, block.Rect.Width, block.Rect.Height / 2)))
                            {
                                topBlocked = true;
                                topBlocker = block;
                            }
                        }
                    }

                    if (!bottomBlocked)
                    {
                        //reset secretVisible variable
                        secretVisible = true;

                        // Invisible blocks are not ground, except in level 21, where the blocks at
                        // indices 4 and 5 of the level's list still hold the player up.
                        if(!block.Visible)
                        {
                            secretVisible = false;
                            if (Charlie.CurrentLevelNumber == 21)
                            {
                                //if block is either of the two secret blocks
                                if (block == Charlie.CurrentLevel.Blocks[4] || block == Charlie.CurrentLevel.Blocks[5])
                                {
                                    secretVisible = true; //allow secretVisible
                                }
                            }
                        }
                        if (secretVisible)
                        {
                            // Bottom probe: a segment one pixel below the hitbox, inset 4 px,
                            // tested against the top tenth of the block. A 48 px block gives a
                            // band (int)4.8 = 4 px tall.
                            if (LineIntersectsRect(new Point(m_hitbox.X + 4, m_hitbox.Y + m_hitbox.Height + 1),
                                new Point(m_hitbox.X + m_hitbox.Width - 4, m_hitbox.Y + m_hitbox.Height + 1),
                                new Rectangle(block.Rect.X, block.Rect.Y, block.Rect.Width, (int)(block.Rect.Height * 0.1f))))
                            {
                                bottomBlocked = true;
                                bottomBlocker = block;
                            }
                        }
                    }

                    // Side probes stop once either side is blocked. The right edge is tested
                    // against the block's left half; otherwise the left edge is tested against its
                    // right half.
                    if (!rightBlocked && !leftBlocked)
                    {
                        sideCheck = true;
                        if (!block.Visible)
                        {
                            sideCheck = false;
                        }
                        if (sideCheck)
                        {
                            if (LineIntersectsRect(new Point(m_hitbox.X + m_hitbox.Width, m_hitbox.Y),
                                new Point(m_hitbox.X + m_hitbox.Width, m_hitbox.Y + m_hitbox.Height),
                                new Rectangle(block.Rect.X, block.Rect.Y, block.Rect.Width / 2, block.Rect.Height)))
                            {
                                // The block being stood on is never a side blocker, and while
                                // standing on a MovingBlock nothing is. bottomBlocker only holds
                                // what the loop has found so far, so block order affects this
                                // test.
                                if (!(bottomBlocker is MovingBlock) && block != bottomBlocker)
                                {
                                    rightBlocked = true;
                                    sideBlocker = block;
                                }
                            }
                            else if (LineIntersectsRect(new Point(m_hitbox.X, m_hitbox.Y),
                                new Point(m_hitbox.X, m_hitbox.Y + m_hitbox.Height),
                                new Rectangle(block.Rect.X + block.Rect.Width / 2, block.Rect.Y, block.Rect.Width / 2, block.Rect.Height)))
                            {
                                if (!(bottomBlocker is MovingBlock) && block != bottomBlocker)
                                {
                                    leftBlocked = true;
                                    sideBlocker = block;
                                }
                            }
                        }
                    }

                    // Once every direction is found, the remaining blocks cannot change the
                    // result.
                    if (topBlocked && bottomBlocked && (rightBlocked || leftBlocked))
                    {
                        break;
                    }
                }
            }
            #endregion

            //if player jumps off platform
            if (!bottomBlocked && !jumping)
            {
                // Walking off an edge starts a fall without a jump.
                falling = true;
            }

            //set speed based off player and sprint button
            if (controller.SprintButton)
            {
                // Example at width 800: character 1 sprints at 7 px per frame, the others at 3.5,
                // and walking is 1 px.
                if (characterNum == 1)
                    speed = windowWidth * 0.00875f;
                else
                    speed = windowWidth * 0.004375f;
            }
            else
            {
                speed = windowWidth * 0.00125f;
            }

            //left and right stuff
            if (controller.RightButton || controller.LeftButton)
            {
                if (controller.RightButton)
                {
                    if (!rightBlocked)
                        m_position.X += speed;
                }
                if (controller.LeftButton)
                {
                    if (!leftBlocked)
                        m_position.X -= speed;
                }
            }
            else
            {
                // With no direction held, a side blocker pushes the player one speed step away
                // from it.
                if (rightBlocked)
                    m_position.X -= speed;
                if (leftBlocked)
                    m_position.X += speed;
            }

            #region jump stuff
            // A jump starts only on a fresh press while standing. jumpKeyPressed is set even when
            // the jump is refused, so holding jump through a landing does not jump again.
            if (!jumpKeyPressed)
            {
                if (controller.JumpButton)
                {
                    if (!jumping)
                    {
                        if (!falling)
                        {
                            jumpStartPos = m_position.Y;
                            jumpPeak = 30;
                            jumping = true;
                            //record jump
                            if (timesJumped != 1000)
                            {
                                timesJumped++;
                                if (timesJumped == 100)
                                {
                                    if (File.ReadLines(@"Content/LevelData.txt").Skip(76).Take(1).First() == "Locked")
                                    {
                                        var contentList = File.ReadAllLines(@"Content/LevelData.txt");
                                        contentList[76] = "Unlocked";
                                        Charlie.DisplayAchievement(11);
                                        File.WriteAllLines(@"Content/LevelData.txt", contentList);
                                    }
                                }
                                else if (timesJumped == 500)
                                {
                                    if (File.ReadLines(@"Content/LevelData.txt").Skip(77).Take(1).First() == "Locked")
                                    {
                                        var contentList = File.ReadAllLines(@"Content/LevelData.txt");
                                        contentList[77] = "Unlocked";
                                        Charlie.DisplayAchievement(12);
                                        File.WriteAllLines(@"Content/LevelData.txt", contentList);
                                    }
                                }
                                else if (timesJumped == 1000)
                                {
                                    if (File.ReadLines(@"Content/LevelData.txt").Skip(78).Take(1).First() == "Locked")
                                    {
                                        var contentList = File.ReadAllLines(@"Content/LevelData.txt");
                                        contentList[78] = "Unlocked";
                                        Charlie.DisplayAchievement(13);
                                        File.WriteAllLines(@"Content/LevelData.txt", contentList);
                                    }
                                }
                            }
                        }
                    }
                    jumpKeyPressed = true;
                    Charlie.continueKeyPressed = true;
                }
            }

            if (!controller.JumpButton)
            {
                // Charlie.continueKeyPressed follows the same held-key state as the jump key.
                jumpKeyPressed = false; //prevents double jumping
                Charlie.continueKeyPressed = false;
            }

            // While jump is held, the peak grows every frame up to a cap. At height 600 the cap is
            // 147.5 for most characters: from 30, adding 2.875 per frame reaches it after 41
            // frames. For character 2 the cap is about 201.5, with 5.275 added per frame.
            if (jumping)
            {
                if (characterNum == 2) //has variable jump height
                {
                    if (jumpKeyPressed && jumpPeak < windowHeight * 0.33583334f)
                    {
                        jumpPeak += 5.275f;
                    }
                }
                else
                {
                    if (jumpKeyPressed && jumpPeak < windowHeight * 0.24583334f)
                    {
                        jumpPeak += 2.875f;
                    }
                }

                // The player rises while still below jumpStartPos minus jumpPeak: 5 px per frame
                // at height 600, or about 7.4 px for character 2. Passing that line ends the jump
                // and starts the fall.
                if (m_position.Y >= jumpStartPos - jumpPeak)
                {
                    if (characterNum == 2)
                        m_position.Y -= windowHeight * 0.012333333f;
                    else
                        m_position.Y -= windowHeight * 0.008333333f;

                    if (topBlocked)
                    {
                        // A stalactite overhead kills. The reset returns at once so that no later
                        // step uses the old level state.
                        if (topBlocker is StalactiteBlock)
                        {
                            if (StalactiteBlock.deathLocked)
                            {
                                var contentList = File.ReadAllLines(@"Content/LevelData.txt");
                                contentList[82] = "Unlocked";
                                Charlie.DisplayAchievement(17);
                                StalactiteBlock.deathLocked = false;
                                File.WriteAllLines(@"Content/LevelData.txt", contentList);
                            }
                            Charlie.CurrentLevel.ResetLevel(true);
                            return;
                        }
                        else
                        {
                            // Hitting any other ceiling pushes the player down by about 10 px at
                            // height 600 and turns the jump into a fall.
                            m_position.Y += windowHeight * 0.016666f;
                            jumping = false;
                            falling = true;
                        }
                    }
                }
                else
                {
                    jumping = false;
                    falling = true;
                }
            }

            if (falling)
            {
                //if player is the ghost and jump is currently held, reduce falling speed
                if (characterNum == 5 && controller.JumpButton)
                    m_position.Y += windowHeight * 0.00333333f;
                else
                    m_position.Y += windowHeight * 0.00833333f;

                if (bottomBlocked)
                {
                    falling = false;
                    // Snapping to the block top minus 48 minus 1 leaves the bottom probe exactly
                    // on the block's top row, so the player stays grounded next frame.
                    m_position.Y = bottomBlocker.Rect.Y - m_hitbox.Height - 1;
                    if (Charlie.CurrentLevelNumber == 21 && bottomBlocker is SecretBlock)
                    {
                        Charlie.CurrentState = Charlie.State.SECRET;
                        Charlie.CurrentLevel.ResetLevel(false);
                        if (SecretBlock.secretLocked)
                        {
                            var contentList = File.ReadAllLines(@"Content/LevelData.txt");
                            contentList[70] = "Unlocked";
                            Charlie.DisplayAchievement(5);
                            SecretBlock.secretLocked = false;
                            File.WriteAllLines(@"Content/LevelData.txt", contentList);
                        }
                        return;
                    }
                }
            }

            // A visible stalactite also kills outside a jump, for example one that comes down onto
            // a standing player.
            if (topBlocked && topBlocker is StalactiteBlock)
            {
                StalactiteBlock temp = (StalactiteBlock)topBlocker;
                if (temp.Visible)
                {
                    if (StalactiteBlock.deathLocked)
                    {
                        var contentList = File.ReadAllLines(@"Content/LevelData.txt");
                        contentList[82] = "Unlocked";
                        Charlie.DisplayAchievement(17);
                        StalactiteBlock.deathLocked = false;
                        File.WriteAllLines(@"Content/LevelData.txt", contentList);
                    }
                    Charlie.CurrentLevel.ResetLevel(true);
                    return;
                }
            }

            #endregion

            //check if on moving platform
            if (bottomBlocked)
            {
                if (bottomBlocker is MovingBlock)
                {
                    MovingBlock temp = (MovingBlock)bottomBlocker;
                    m_position.X += temp.MovementX;
                    // A moving platform carries the player by its per-frame movement. Unless
                    // jumping, Y is pinned just above the platform, offset by its vertical
                    // movement.
                    if (!jumping)
                        m_position.Y = temp.Rect.Y - m_hitbox.Height + temp.MovementY - 0.5f;
                }
                else if (bottomBlocker is Gravestone)
                {
                    Gravestone temp = (Gravestone)bottomBlocker;
                    // Standing on a gravestone triggers it. For character 3 it triggers only when
                    // it spawns a regular or slimer enemy.
                    if (characterNum != 3)
                        temp.Triggered = true;
                    else
                    {
                        if (temp.SpawnRegular || temp.SpawnSlimer)
                            temp.Triggered = true;
                    }
                }
                else if (bottomBlocker is Conveyor)
                {
                    Conveyor temp = (Conveyor)bottomBlocker;
                    // A conveyor adds its speed to X on every frame the player stands on it.
                    m_position.X += temp.Speed;
                }
            }

            //walking animation section
            if (controller.LeftButton || controller.RightButton)
            {
                // The walking animation only advances while on the ground.
                if (!jumping)
                {
                    if (!falling)
                    {
                        elapsed += (float)gameTime.ElapsedGameTime.TotalMilliseconds;
                        if (controller.SprintButton)
                        {
                            delay = 100f;
                        }
                        else
                        {
                            delay = 200f;
                        }
                        // The frame changes every 200 ms, or every 100 ms when sprinting. The
                        // source X then steps through 0, 48 and 96.
                        if (elapsed >= delay)
                        {
                            if (frames >= 2) { frames = 0; }
                            else { frames++; }
                            elapsed = 0f;
                        }
                        sourceRect = new Rectangle(frames * 48, 0, 48, 48);
                    }
                }
            }
        }

        /// <summary>
        /// Right takes priority when both directions are held. When paused or idle, frame 0 is
        /// drawn.
        /// </summary>
        public void Draw(SpriteBatch spriteBatch, Controls controller)
        {
            if (Charlie.paused)
            {
                spriteBatch.Draw(m_walkTex, m_hitbox, new Rectangle(0, 0, 48, 48), Color.White);
            }
            else
            {
                if (controller.RightButton)
                {
                    spriteBatch.Draw(m_walkTex, m_hitbox, sourceRect, Color.White);
                }
                else if (controller.LeftButton)
                {
                    spriteBatch.Draw(m_walkTex, m_hitbox, sourceRect, Color.White, 0, new Vector2(), SpriteEffects.FlipHorizontally, 0);
                }
                else
                {
                    spriteBatch.Draw(m_walkTex, m_hitbox, new Rectangle(0, 0, 48, 48), Color.White);
                }
            }
        }

        /// <summary>
        /// True if the segment crosses any edge of the rectangle or lies wholly inside it. Example:
        /// a horizontal probe from X 24 to 64 on the top row of a block spanning 0 to 96 runs
        /// parallel to the top edge and meets neither side edge. Only the Contains clause catches
        /// it.
        /// </summary>
        private bool LineIntersectsRect(Point p1, Point p2, Rectangle r)
        {
            return LineIntersectsLine(p1, p2, new Point(r.X, r.Y), new Point(r.X + r.Width, r.Y)) ||
                LineIntersectsLine(p1, p2, new Point(r.X + r.Width, r.Y), new Point(r.X + r.Width, r.Y + r.Height)) ||
                LineIntersectsLine(p1, p2, new Point(r.X + r.Width, r.Y + r.Height), new Point(r.X, r.Y + r.Height)) ||
                LineIntersectsLine(p1, p2, new Point(r.X, r.Y + r.Height), new Point(r.X, r.Y)) ||
                (r.Contains(p1) && r.Contains(p2));
        }

        private bool LineIntersectsLine(Point l1p1, Point l1p2, Point l2p1, Point l2p2)
        {
            // These are parametric segment tests: d is the cross product of the two directions,
            // and the q values give each intersection parameter scaled by d.
            float q = (l1p1.Y - l2p1.Y) * (l2p2.X - l2p1.X) - (l1p1.X - l2p1.X) * (l2p2.Y - l2p1.Y);
            float d = (l1p2.X - l1p1.X) * (l2p2.Y - l2p1.Y) - (l1p2.Y - l1p1.Y) * (l2p2.X - l2p1.X);

            // Parallel or collinear segments report no hit, even when they overlap.
            if (d == 0)
            {
                return false;
            }

            float r = q / d;

            q = (l1p1.Y - l2p1.Y) * (l1p2.X - l1p1.X) - (l1p1.X - l2p1.X) * (l1p2.Y - l1p1.Y);
            float s = q / d;

            // r is the position along the first segment and s along the second. Both must lie in
            // 0..1, so endpoints that only touch count as a hit.
            if (r < 0 || r > 1 || s < 0 || s > 1)
            {
                return false;
            }

            return true;
        }

        //properties
        #region public properties

        public Vector2 Position
        {
            get { return m_position; }
            // Setting Position does not move the hitbox until the next Update.
            set { m_position = value; }
        }

        public Rectangle Hitbox
        {
            get { return m_hitbox; }
            // Update overwrites the hitbox X and Y each frame from the position; only the width
            // and height set here last.
            set { m_hitbox = value; }
        }

        public bool Jumping
        {
            // The write-only Jumping, Falling and JumpKeyPressed setters let other code change
            // motion state directly.
            set { jumping = value; }
        }

        public bool Falling
        {
            set { falling = value; }
        }

        public bool JumpKeyPressed
        {
            set { jumpKeyPressed = value; }
        }

        public int TimesJumped
        {
            get { return timesJumped; }
        }

        public Texture2D PlayerTexture
        {
            get { return m_walkTex; }
            set { m_walkTex = value; }
        }

        /// <summary>
        /// Characters 1, 2, 3 and 5 get special speed, jump, gravestone or fall handling in Update.
        /// Any other value, including the default 0, uses the common behaviour.
        /// </summary>
        public int CharacterNum
        {
            get { return characterNum; }
            set { characterNum = value; }
        }
        #endregion
    }
}
