/*
 * Builds a laser beam rectangle that runs from a cannon's edge in one of four directions to the
 * nearest block or the level boundary, and draws it as a stretched texture. The length is found
 * once, in the constructor, by scanning Charlie.CurrentLevel.Blocks, so the beam keeps that length
 * for its whole lifetime. Visibility is only stored here; LazerCannon toggles it and decides when
 * the beam is drawn and when it kills.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Charlie__Windows_.Block;

namespace Charlie__Windows_.Enemy
{
    public class Lazer
    {
        /// <summary>
        /// Shared texture that has to be assigned before any beam is drawn.
        /// </summary>
        public static Texture2D m_texture { get; set; }


        Vector2 m_position;
        Rectangle m_hitbox;
        bool visible;

        public Lazer(Vector2 position, double rotation, float cannonWidth, float cannonHeight)
        {
            visible = false;

            // Rotation is compared exactly with 0, π/2, π and 3π/2. Any other value matches no
            // branch and leaves the position and hitbox at their zero defaults.
            if (rotation == 0) //downwards
            {
                // A downward beam starts at the cannon's bottom edge and is as wide as the cannon.
                m_position = new Vector2(position.X, position.Y + cannonHeight);
                m_hitbox = new Rectangle((int)m_position.X, (int)m_position.Y, (int)cannonWidth, 0);

                float level_bottomY = Charlie.CurrentLevel.Area.Height;

                foreach (Block.Block x in Charlie.CurrentLevel.Blocks)
                {
                    // A block counts if its top lies below the beam start and above the current
                    // bottom and it overlaps the beam horizontally; every block in the list
                    // counts, visible or not. Each match raises the bound, so the loop ends at the
                    // nearest block whatever the list order. Example: with a start of 100 and
                    // blocks at 300 then 200, the bottom becomes 300, then 200, giving a height of
                    // 100.
                    if (x.Position.Y > m_position.Y && x.Position.Y < level_bottomY &&
                        x.Position.X < m_position.X + m_hitbox.Width && x.Position.X + x.Rect.Width > m_position.X)
                    {

                        level_bottomY = x.Position.Y; //initial bottom of the level, updated
                        // at the closest block
                    }
                }
                m_hitbox.Height = (int)(level_bottomY - m_hitbox.Y);

            }
            else if (rotation == Math.PI / 2)//left
            {
                // Left and upward beams start at the cannon's top-left corner. The hitbox origin
                // is moved to the far end once the limit is known.
                m_position = new Vector2(position.X, position.Y);
                m_hitbox = new Rectangle((int)m_position.X, (int)m_position.Y, 0, (int)cannonHeight);

                float level_leftX = Charlie.CurrentLevel.Area.X;

                foreach (Block.Block x in Charlie.CurrentLevel.Blocks)
                {
                    // A block qualifies if it starts left of the beam, reaches past the current
                    // limit and overlaps the beam's rows. The limit then becomes that block's
                    // right edge.
                    if (x.Position.X < m_position.X && x.Position.X + x.Rect.Width > level_leftX &&
                        x.Position.Y < m_position.Y + m_hitbox.Height && x.Position.Y + x.Rect.Height > m_position.Y)
                    {

                        level_leftX = x.Position.X + x.Rect.Width; //initial left of the level, updated
                        // at the closest block
                    }
                }
                m_hitbox.X = (int)level_leftX;
                // The width is measured from the far limit back to the cannon's left edge.
                m_hitbox.Width = (int)(position.X - m_hitbox.X);
            }
            else if (rotation == Math.PI)//upwards
            {
                m_position = new Vector2(position.X, position.Y);
                m_hitbox = new Rectangle((int)m_position.X, (int)m_position.Y, (int)cannonWidth, 0);

                float level_topY = Charlie.CurrentLevel.Area.Y;

                foreach (Block.Block x in Charlie.CurrentLevel.Blocks)
                {
                    if (x.Position.Y < m_position.Y && x.Position.Y + x.Rect.Height > level_topY &&
                        x.Position.X < m_position.X + m_hitbox.Width && x.Position.X + x.Rect.Width > m_position.X)
                    {

                        level_topY = x.Position.Y + x.Rect.Height; //initial top of the level, updated
                        // at the closest block
                    }
                }
                m_hitbox.Y = (int)level_topY;
                m_hitbox.Height = (int)(position.Y - m_hitbox.Y);
            }
            else if (rotation == 3*Math.PI / 2)//right
            {
                // A rightward beam starts at the cannon's right edge. Horizontal beams take the
                // cannon texture's height as their thickness, and vertical beams take its width.
                m_position = new Vector2(position.X + cannonWidth, position.Y);
                m_hitbox = new Rectangle((int)m_position.X, (int)m_position.Y, 0, (int)cannonHeight);

                // Area.Width is used as the right-hand coordinate, just as Area.Height is used for
                // the bottom.
                float level_rightX = Charlie.CurrentLevel.Area.Width;

                foreach (Block.Block x in Charlie.CurrentLevel.Blocks)
                {
                    if (x.Position.X > m_position.X && x.Position.X < level_rightX &&
                        x.Position.Y + x.Rect.Height > m_position.Y && x.Position.Y < m_position.Y + m_hitbox.Height)
                    {

                        level_rightX = x.Position.X; //initial right of the level, updated
                        // at the closest block
                    }
                }
                m_hitbox.Width = (int)(level_rightX - m_hitbox.X);
            }
            // A negative size, which occurs when a limit ends up on the near side of the start, is
            // made positive before the rectangle is used for Intersects and Draw.
            if (m_hitbox.Width < 0)
            {
                m_hitbox.Width *= -1;
            }
            if (m_hitbox.Height < 0)
            {
                m_hitbox.Height *= -1;
            }
        }

        public void Draw(SpriteBatch spriteBatch)
        {
            // The texture is stretched to fill the whole beam rectangle.
            spriteBatch.Draw(m_texture, m_hitbox, Color.White);
        }

        public Rectangle Rect
        {
            get { return m_hitbox; }
        }

        public bool Visible
        {
            get { return visible; }
            set { visible = value; }
        }
    }
}
