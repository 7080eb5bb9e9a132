using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System.Collections.Generic;

namespace Charlie__Windows_.Block
{
    /// <summary>
    /// Base for every tile in a level. Rect is what drawing and collision use, and Position is kept
    /// in step with it only through UpdateRect.
    /// </summary>
    public abstract class Block
    {
        Vector2 m_location;                     // the initial position of the block
        Texture2D m_texture;                    // the texture of the block
        Rectangle m_rect;                       // the collision rectangle of the block
        bool m_visible;                         // tells us whether or not to draw the block

        public Block(Vector2 location, Texture2D texture)
        {
            m_location = location;
            m_texture = texture;
            // The texture must already be set, because its size fixes the rectangle. Subclasses
            // pass static textures, so those must be assigned before the first block of that kind
            // is built. The location is truncated to whole pixels.
            m_rect = new Rectangle((int)location.X, (int)location.Y, texture.Width, texture.Height);
            m_visible = true;
        }

        /// <summary>
        /// Determines whether or not the block intersects the player's hitbox and
        /// thus whether or not the player will die if it touches it (if it's a deathblock)
        /// </summary>
        /// <param name="playerBox"> The player's hitbox </param>
        /// <returns> True if the block CAN kill the player; otherwise false </returns>
        public bool KillPlayer(Rectangle playerBox)
        {
            // This is plain overlap for any block type. Edges that only touch do not count as
            // intersecting.
            if (m_rect.Intersects(playerBox))
            {
                return true;
            }
            return false;
        }


        /// <summary>
        /// Draws the texture of each block.
        /// </summary>
        /// <param name="spriteBatch"></param>
        public virtual void Draw(SpriteBatch spriteBatch)
        {
            spriteBatch.Draw(m_texture, m_rect, Color.White);
        }

        /// <summary>
        /// Updates the position and texture-size of the block's rectangle.
        /// </summary>
        /// <param name="x"> The number to add onto the block's x-position </param>
        /// <param name="y"> The number to add onto the block's y-position </param>
        /// <param name="width"> The number to add onto the size of the block's width </param>
        /// <param name="height"> The number to add onto the size of the block's height </param>
        public void UpdateRect(int x, int y, int width, int height)
        {
            // Width and height change only the rectangle. The stored location moves by x and y
            // alone.
            m_rect.X += x;
            m_rect.Y += y;
            m_rect.Width += width;
            m_rect.Height += height;

            m_location.X += x;
            m_location.Y += y;            
        }
        
        /// <summary>
        /// Gets/Sets the current position of the object.
        /// </summary>
        /// <value>The position of the object.</value>
        public Vector2 Position
        {
            get { return m_location; }
            // Setting Position leaves Rect where it was, so code that relocates a block sets both,
            // as ResetGhost does.
            set { m_location = value; }
        }

        public Rectangle Rect
        {
            get { return m_rect; }
            set { m_rect = value; }
        }

        public bool Visible
        {
            get { return m_visible; }
            set { m_visible = value; }
        }
    }



    class Conveyor : Block
    {
        double timer;
        float m_speed;
        Rectangle source;                               // the rectangle of the texture, adjusted for rotations around angles

        public Conveyor(Vector2 location, float speed)
            : base(location, m_texture)
        {
            timer = 0;
            m_speed = speed;
            // Drawing rotates about the texture's centre, and that origin lands on the
            // destination's corner. Shifting the destination by half the texture size keeps the
            // rotated sprite over the block's own cell.
            source = Rect;
            source.X += m_texture.Width / 2;
            source.Y += m_texture.Height / 2;
        }
        public void Update()
        {
            // At speed 5 the timer grows by 0.1 per update, so each quarter turn lasts 10 updates
            // and the whole cycle lasts 40. A negative speed runs the cycle the other way.
            timer += m_speed / 50;
        }
        /// <summary>
        /// Draws the texture of each block.
        /// </summary>
        /// <param name="spriteBatch"></param>
        public override void Draw(SpriteBatch spriteBatch)
        {
            // Timer bands pick one of four rotations. Counting up: 0 to 1 up, 1 to 2 right, 2 to 3
            // down, 3 to 4 left. Counting down: 0 to -1 up, -1 to -2 left, -2 to -3 down, -3 to -4
            // right. The timer is wrapped back to 0 only here, inside Draw.
            if (timer > -1 && timer < 1)
            {
                //| moving up
                spriteBatch.Draw(m_texture, source, null, Color.White, 0.0f, new Vector2(Rect.Width / 2, Rect.Height / 2), SpriteEffects.None, 0f);
            }
            else if ((timer >= 1 && timer < 2) || (timer >= -5 && timer < -3))
            {
                //- moving right
                spriteBatch.Draw(m_texture, source, null, Color.White, (float)Math.PI / 2, new Vector2(Rect.Width / 2, Rect.Height / 2), SpriteEffects.None, 0f);
                // This wraps the downward cycle once it passes -4. The band reaches down to -5, so
                // a late wrap still draws rightward.
                if (timer < -4)
                    timer = 0;
            }
            else if ((timer >= 2 && timer < 3) || (timer >= -3 && timer < -2))
            {
                //| moving down
                spriteBatch.Draw(m_texture, source, null, Color.White, (float)Math.PI, new Vector2(Rect.Width / 2, Rect.Height / 2), SpriteEffects.None, 0f);
            }
            else
            {
                //- moving left
                spriteBatch.Draw(m_texture, source, null, Color.White, 3 * (float)Math.PI / 2, new Vector2(Rect.Width / 2, Rect.Height / 2), SpriteEffects.None, 0f);
                // This wraps the upward cycle at 4.
                if (timer >= 4)
                    timer = 0;
            }

        }

        public float Speed
        {
            get { return m_speed; }
        }

        public double Timer
        {
            set { timer = value; }
        }

        public static Texture2D m_texture { get; set; }
    }

    // an obstacle that will make the player die
    abstract class DeathBlock : Block
    {
        public DeathBlock(Vector2 location, Texture2D texture)
            : base(location, texture)
        {
        }
    }

    /// <summary>
    /// A death block that chases the player one pixel per axis per update. As a slimer it also
    /// fires bullets at the player.
    /// </summary>
    class Ghost : DeathBlock
    {
        Vector2 originalPosition;                           // the original position of the ghost
        Rectangle originalRect;                             // the original rectangle of the ghost
        bool slimer;                                        // does the ghost lob lobs with his arm?
        bool riser;                                         // was the ghost made to surface out of the ground (Gravestone)
        decimal timer;                                      // times how frequently the ghost throws lobs
        List<Enemy.Bullet> slimes;                          // stores all current lobs

        public Ghost(Vector2 location, Texture2D texture)
            : base(location, texture)
        {
            originalPosition = location;
            originalRect = Rect;
            slimer = false;
            riser = false;
            timer = 0.0M;
            slimes = new List<Enemy.Bullet>();
        }


        // makes the ghost 'glide' towards the position of the player
        public void Update()
        {
            // On an axis where the ghost already matches the player it still steps by -1, so it
            // moves back and forth by a pixel around that coordinate.
            if (Position.X < Charlie.CurrentPlayer.Position.X)
                UpdateRect(1, 0, 0, 0);
            else
                UpdateRect(-1, 0, 0, 0);

            if (Position.Y < Charlie.CurrentPlayer.Position.Y)
                UpdateRect(0, 1, 0, 0);
            else
                UpdateRect(0, -1, 0, 0);

            if (slimer)
            {
                // decimal keeps the 0.025 steps exact, so the remainder hits exactly 0 every 120
                // updates (3.0 / 0.025). The first shot comes on the 120th update, not the first.
                timer += 0.025M;
                if (timer % 3.0M == 0)
                {
                    Vector2 diff = Charlie.CurrentPlayer.Position - Position;
                    float angle = (float)Math.Atan2(diff.Y, diff.X);
                    // The direction to the player is turned back a quarter turn and brought into
                    // (0, 2π]. For a player straight to the right, Atan2 gives 0, minus π/2 is
                    // -π/2, and plus 2π gives 3π/2.
                    double angle2 =  MathHelper.WrapAngle(angle) - Math.PI/2;
                    if (angle2 >= MathHelper.TwoPi)
                        angle2 -= 2 * Math.PI;
                    else if (angle2 <= 0)
                        angle2 += 2 * Math.PI;
                    slimes.Add(new Enemy.Bullet(5, angle2, Position, Rect, Level.LevelLoader.slimeTex));
                    
                }

                // This loops over a copy so bullets can be removed from slimes inside the loop. A
                // bullet is dropped once it is more than one player hitbox beyond the level area.
                foreach (Enemy.Bullet b in slimes.ToList<Enemy.Bullet>())
                {
                    b.Update();
                    if (b.Position.X >= Charlie.CurrentLevel.Area.Width + Charlie.CurrentPlayer.Hitbox.Width
                        || b.Position.X <= Charlie.CurrentLevel.Area.X - Charlie.CurrentPlayer.Hitbox.Width
                        || b.Position.Y >= Charlie.CurrentLevel.Area.Height + Charlie.CurrentPlayer.Hitbox.Height
                        || b.Position.Y <= Charlie.CurrentLevel.Area.Y - Charlie.CurrentPlayer.Hitbox.Height)
                            slimes.Remove(b);
                }
               
            }
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            base.Draw(spriteBatch);
            if (slimer)
            {
                foreach (Enemy.Bullet b in slimes)
                    b.Draw(spriteBatch);
            }
        }

        public void ResetGhost()
        {
            // Rect and Position are restored together because the Position setter does not move
            // Rect. The timer restarts, so the next shot is again 120 updates away.
            Rect = originalRect;
            Position = originalPosition;
            if (slimer)
                slimes.Clear();
            timer = 0.0M;
        }

        public bool Slimer
        {
            set { slimer = value; }
        }

        public bool Riser
        {
            get { return riser; }
            set { riser = value; }
        }

        public static bool deathLocked { get; set; }

    }

    // a gravestone that spawns ghosts when the player is near
    class Gravestone : Block
    {
        bool triggered;                 // has the player triggered the block?
        bool spawnRegular;              // does the block spawn a normal ghost?
        bool spawnSlimer;               // does the block spawn a slimer?
        double timer;                   // times how long until the ghost spawns
        Color color;                    // color of the block (used for differentiating the different gravestones)

        public Gravestone(Vector2 location)
            : base(location, normal)
        {
            triggered = false;
            timer = 0;
            spawnRegular = false;
            spawnSlimer = false;
            color = Color.White;
        }

        // updates the ghost
        public void Update()
        {
            if (triggered)
            {
                // At 0.05 per update the ghost appears about 40 updates after triggering. The
                // stone looks cracked from the first update and super cracked from about the 20th,
                // when timer reaches 1.0.
                timer += 0.05;
                if (timer >= 2.0)                       // wait a couple seconds before spawning the ghost
                {
                    Visible = false;                    // make the gravestone invisible (to simulate the ghost rising from the ground)
                    // A regular spawn takes precedence when both flags are set. With neither flag
                    // set, the stone only vanishes.
                    if (spawnRegular)                   // create the normal ghost
                    {
                        Ghost g = new Ghost(Position, Level.LevelLoader.ghostTex);
                        g.Riser = true;
                        Charlie.CurrentLevel.Blocks.Add(g);
                    }
                    else if (spawnSlimer)               // creat the slimer ghost
                    {
                        Ghost g = new Ghost(Position, Level.LevelLoader.slimerGhostTex);
                        g.Riser = true;
                        g.Slimer = true;
                        Charlie.CurrentLevel.Blocks.Add(g);
                    }
                }
            }
        }

        // draws the block (changes the texture depending on the timer)
        public override void Draw(SpriteBatch spriteBatch)
        {
            // timer is exactly 0 only before triggering or after Timer is set back to 0.
            if (timer == 0)
                spriteBatch.Draw(normal, Rect, color);
            else if (timer < 1.0)
                spriteBatch.Draw(cracked, Rect, color);
            else
                spriteBatch.Draw(superCracked, Rect, color);
        }

        public bool Triggered
        {
            set { triggered = value; }
        }

        /// <summary>
        /// Setting the flag true tints the stone, and setting it false keeps the old tint. With
        /// both flags set, the tint comes from whichever was set last, while Update spawns the
        /// regular ghost.
        /// </summary>
        public bool SpawnRegular
        {
            get { return spawnRegular; }
            set
            {
                spawnRegular = value;
                if(spawnRegular)                    // change the block's color
                    color = Color.DeepPink;
            }
        }

        public bool SpawnSlimer
        {
            get { return spawnSlimer; }
            set
            {
                spawnSlimer = value;
                if(spawnSlimer)                     // change the block's color
                    color = Color.Orange;
            }
        }

        public double Timer
        {
            set { timer = value; }
        }

        public static Texture2D normal { get; set; }
        public static Texture2D cracked { get; set; }
        public static Texture2D superCracked { get; set; }
    }

    // an obstacle that will make the player die
    class LavaBlock : DeathBlock
    {
        public LavaBlock(Vector2 location)
            : base(location, texture)
        {
        }

        public static Texture2D texture { get; set; }

        public static bool deathLocked { get; set; }
    }

    // blocks that move (there are both vertical and horizontal ones)
    class MovingBlock : Block
    {
        Vector2 m_destination;                          // where the block will move toward
        float m_speedX;                                 // the x-value of the speed
        float m_speedY;                                 // the y-value of the speed
        Vector2 originalPosition;                       // the starting position of the block
        Rectangle originalRect;                         // the original collision rectangle of the block
        Vector2 extraStartPos;                          // extra blocks that attach to the moving block
        bool towardDest;                                // is the block moving towards its destination

        public MovingBlock(Vector2 location, float speed, Vector2 destination)
            : base(location, texture)
        {
            m_speedX = 0;
            m_speedY = 0;
            m_destination = destination;
            originalRect = Rect;
            originalPosition = location;
            extraStartPos = new Vector2(0, 0);
            towardDest = true;

            // Speed goes to one axis only: X when start and destination share Y, otherwise Y when
            // they share X. If they differ on both axes, both speeds stay 0 and the block never
            // moves. Example: from (100, 50) to (20, 50) at speed 3 gives m_speedX = -3.
            if (destination.Y - location.Y == 0)
                m_speedX = speed;
            else if (destination.X - location.X == 0)
                m_speedY = speed;
            if (destination.X < location.X)
                m_speedX *= -1;
            if (destination.Y < location.Y)
                m_speedY *= -1;
        }


        /// <summary>
        /// Moves the block back and forth
        /// </summary>
        public void Update()
        {
            // Speeds are truncated to whole pixels here, so a speed between -1 and 1 moves
            // nothing.
            UpdateRect((int)m_speedX, (int)m_speedY, 0, 0);

            // The block turns only once both axes have reached or passed their target, compared as
            // truncated ints. An axis without motion already sits on its target and never holds
            // the turn back. Example: start x 0, destination 10, speed 3 moves 3, 6, 9, 12 and
            // turns at 12, then 9, 6, 3, 0 and turns at 0.
            bool changeDirections = true;
            if (towardDest)                                                                         // check if we should stop moving toward the destination
            {
                if ((int)m_destination.X > (int)originalPosition.X)
                {
                    if ((int)Position.X < (int)m_destination.X)
                        changeDirections = false;
                }
                else if ((int)Position.X > (int)m_destination.X)
                    changeDirections = false;

                if ((int)m_destination.Y > (int)originalPosition.Y)
                {
                    if ((int)Position.Y < (int)m_destination.Y)
                        changeDirections = false;
                }
                else if ((int)Position.Y > (int)m_destination.Y)
                    changeDirections = false;
            }
            else                                                                                    // check if we should stop moving toward the starting position
            {
                if ((int)m_destination.X > (int)originalPosition.X)
                {
                    if ((int)Position.X > (int)originalPosition.X)
                        changeDirections = false;
                }
                else if ((int)Position.X < (int)originalPosition.X)
                    changeDirections = false;

                if ((int)m_destination.Y > (int)originalPosition.Y)
                {
                    if ((int)Position.Y > (int)originalPosition.Y)
                        changeDirections = false;
                }
                else if ((int)Position.Y < (int)originalPosition.Y)
                    changeDirections = false;
            }

            if (changeDirections)                                                                           // change directions if the block has reached its destination or start position
            {
                towardDest = !towardDest;
                m_speedX *= -1;
                m_speedY *= -1;
            }
        }

        // draws the block and its trajectory
        public override void Draw(SpriteBatch spriteBatch)
        {
            // The track starts from the smaller of start and destination, offset by half the block
            // size so it runs through the block's centre, and spans their distance. An axis
            // without movement gets a thickness of 5. Example: from (100, 50) to (20, 50) with a
            // 32-pixel block gives X 36, Y 66, width 80, height 5.
            Rectangle traj = new Rectangle();

            if (originalPosition.X < m_destination.X || originalPosition.X == m_destination.X)       
                traj.X = (int)originalPosition.X + originalRect.Width / 2;                               
            else
                traj.X = (int)m_destination.X + originalRect.Width / 2;
            
            if (originalPosition.Y < m_destination.Y || originalPosition.Y == m_destination.Y)
                traj.Y = (int)originalPosition.Y + originalRect.Height / 2;
            else                      
                traj.Y = (int)m_destination.Y + originalRect.Height / 2;

            if (originalPosition.X == m_destination.X)
                traj.Width = 5;
            else if (originalPosition.X < m_destination.X)
                traj.Width = (int)(m_destination.X - originalPosition.X);
            else
                traj.Width = (int)(originalPosition.X - m_destination.X);
            if (originalPosition.Y == m_destination.Y)
                traj.Height = 5;
            else if (originalPosition.Y < m_destination.Y)
                traj.Height = (int)(m_destination.Y - originalPosition.Y);
            else
                traj.Height = (int)(originalPosition.Y - m_destination.Y);
            

            // The track is drawn before the block so the block covers its own track.
            spriteBatch.Draw(Level.LevelLoader.dotTex, traj, null, Color.Black);

            base.Draw(spriteBatch);
        }

        public Rectangle OriginalRect
        {
            get { return originalRect; }
            set { originalRect = value; }
        }

        public Vector2 OriginalPosition
        {
            get { return originalPosition; }
            set { originalPosition = value; }
        }

        public Vector2 ExtraStartPos
        {
            get { return extraStartPos; }
            set { extraStartPos = value; }
        }

        public bool TowardDestination
        {
            get { return towardDest; }
            set { towardDest = value; }
        }

        public float MovementX
        {
            get { return m_speedX; }
            set { m_speedX = value; }
        }

        public float MovementY
        {
            get { return m_speedY; }
            set { m_speedY = value; }
        }

        public static Texture2D texture { get; set; }
    }

    // just a normal block (no special features)
    class NormalBlock : Block
    {
        public NormalBlock(Vector2 location)
            : base(location, Level.LevelLoader.normalBlockTex)
        {
        }
    }

    // block that can only be seen if the player goes left of all the woods
    class SecretBlock : NormalBlock
    {
        public SecretBlock(Vector2 location)
            : base(location)
        {
        }

        public static bool secretLocked { get; set; }
    }

    // an obstacle that will make the player die
    class SpikeBlock : DeathBlock
    {
        public SpikeBlock(Vector2 location)
            : base(location, texture)
        {
        }

        public static Texture2D texture { get; set; }

        public static bool deathLocked { get; set; }
    }

    // block that will fall when the player walks in its path
    class StalactiteBlock : Block
    {
        bool falling;                           // will the block be falling
        Rectangle originalRect;                 // the rectangle of the block on creation
        Vector2 originalPosition;               // the position of the block on creation
        int fallSpeed;                          // the speed with which the block falls

        public StalactiteBlock(Vector2 location)
            : base(location, texture)
        {
            falling = false;
            originalRect = this.Rect;
            originalPosition = location;
            fallSpeed = 7;
        }

        // update the fall position of the block in alignment with the player's movement
        public void Update()
        {
            if (!falling)
            {
                // The trigger needs the player's horizontal centre within the block's width and
                // the top of the player's hitbox below the block's top.
                if (Charlie.CurrentPlayer.Position.X + Charlie.CurrentPlayer.Hitbox.Width / 2 >= Position.X
                        && Charlie.CurrentPlayer.Position.X + Charlie.CurrentPlayer.Hitbox.Width / 2 <= Position.X + Rect.Width
                        && Charlie.CurrentPlayer.Hitbox.Y > Position.Y)
                {
                    // shouldFall becomes true when another block sits wholly in the stalactite's
                    // column, below its bottom and above the player, and being true keeps it from
                    // falling.
                    bool shouldFall = false;
                    foreach (Block b in Charlie.CurrentLevel.Blocks)
                    {
                        if (b != this && b.Position.X + b.Rect.Width > originalPosition.X && b.Position.X < originalPosition.X + originalRect.Width
                            && b.Position.Y > originalPosition.Y + originalRect.Height && b.Position.Y + b.Rect.Height < Charlie.CurrentPlayer.Position.Y)
                        {
                            shouldFall = true;
                            break;
                        }
                    }
                    if (!shouldFall)
                        falling = true;
                }

            }
            else
            {
                // Once falling, it drops fallSpeed pixels per update, starting at 7.
                if (fallSpeed > 0)
                    UpdateRect(0, fallSpeed, 0, 0);
            }

            // Each update spent overlapping lava lowers the speed by 1 per lava block touched, so
            // it sinks into lava and stops once the speed reaches 0. Touching any other block
            // hides it.
            if (falling && fallSpeed > 0)
            {
                foreach (Block b in Charlie.CurrentLevel.Blocks)
                {
                    if (b != this)
                    {
                        if (this.Rect.Intersects(b.Rect))
                        {
                            if (b is LavaBlock)
                                fallSpeed--;
                            else
                                this.Visible = false;      // should poof out of existence when it hits a block
                        }
                    }
                }
            }
        }

        public Rectangle OriginalRect
        {
            get { return originalRect; }
        }

        public Vector2 OriginalPosition
        {
            get { return originalPosition; }
        }

        public bool Falling
        {
            set { falling = value; }
        }

        public int FallSpeed
        {
            get { return fallSpeed; }
            set { fallSpeed = value; }
        }

        public static bool deathLocked { get; set; }

        public static Texture2D texture { get; set; }
    }
}
