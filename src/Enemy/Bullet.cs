/*
 * Moves one enemy projectile each Update along a direction set by its rotation, tests it against
 * the current player, and draws it rotated about its centre. A hit resets the current level,
 * except that character number 4 survives outside levels 35 to 47. The first hit that qualifies
 * also clears a static achievement flag, rewrites one line of Content/LevelData.txt and shows the
 * achievement. Gun creates, updates, removes and draws the bullets; Bullet never removes itself.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Charlie__Windows_.Enemy
{
    class Bullet
    {
        /// <summary>
        /// Static flags shared by all bullets. While a flag is true its achievement is still to be
        /// unlocked, and the first qualifying hit clears it so that the file is written only once.
        /// </summary>
        static public bool bulletLocked { get; set; }
        static public bool slimeLocked { get; set; }

        double m_speed;
        /// <summary>
        /// Radians, with 0 meaning straight down, π/2 left, π up and 3π/2 right. This matches the
        /// clockwise sprite rotation that Draw applies in screen space.
        /// </summary>
        double m_rotation;
        Vector2 m_position;
        Rectangle m_hitbox;
        Rectangle source;
        Vector2 origin;
        Texture2D m_texture;
        public Bullet(double speed, double rotation, Vector2 position, Rectangle rect, Texture2D texture)
        {
            m_speed = speed;
            m_rotation = rotation;
            // Starts at the horizontal centre and bottom edge of the gun's rectangle, and the
            // quadrant branches below then shift it by amounts that scale with the rotation. Terms
            // such as rect.Width / 8 use integer division, so a 30-pixel-wide rectangle gives 3,
            // not 3.75.
            m_position = new Vector2(position.X + rect.Width / 2, position.Y + rect.Height);
            m_texture = texture;

            // Rotation 0 also passes the first range test below, so it gets this shift and the
            // first branch's eighth-size shift as well.
            if (m_rotation == 0)
            {
                m_position.X -= texture.Width / 8;
            }
            if (m_rotation >= 0 && m_rotation <= Math.PI / 2)
            {
                m_position.X -= (float)(rect.Width * (rotation / (Math.PI)) + (rect.Width / 8));
                m_position.Y -= (float)(rect.Height * (rotation / (Math.PI)) + (rect.Height / 8));
            }
            else if (m_rotation > Math.PI / 2 && m_rotation <= Math.PI)
            {
                m_position.X -= (float)(rect.Width * (1 - (rotation / Math.PI)) + (rect.Width / 8));
                m_position.Y -= (float)(rect.Height * (rotation / Math.PI) + (rect.Height / 8));
            }
            else if (m_rotation > Math.PI && m_rotation <= 3 * Math.PI / 2)
            {
                m_position.X -= (float)(rect.Width * (1 - (rotation / Math.PI)) + (rect.Width / 8));
                m_position.Y -= (float)(rect.Height * (1 - (rotation / Math.PI)) + rect.Height + (rect.Height / 8));
            }
            else if (m_rotation > 3 * Math.PI / 2 && m_rotation <= 2 * Math.PI)
            {
                m_position.X += (float)(rect.Width * (1 - (rotation / (2 * Math.PI))) - (rect.Width / 8));
                m_position.Y += (float)(rect.Height * (rotation / (2 * Math.PI)) - rect.Height - (rect.Height / 4));
            }

            // The hitbox has the texture's size at the computed position. source starts as a copy,
            // and Update offsets it by half the texture so that, with the origin at the texture
            // centre, the drawn sprite covers the hitbox.
            m_hitbox = new Rectangle((int)m_position.X, (int)m_position.Y, texture.Width, texture.Height);
            source = m_hitbox;
            origin = new Vector2(texture.Width / 2, texture.Height / 2);
        }



        public void Update()
        {
            
            // Each branch blends linearly between the two axis directions at its ends instead of
            // using sine and cosine, so |dx| + |dy| always equals the speed. Example with speed 4
            // and rotation π/4: (π/4 − π/2)/(π/2) = −0.5, so X changes by 4 × (−1 + 0.5) = −2 and
            // Y by +2, a diagonal step down and to the left.
            if (m_rotation > 0 && m_rotation <= Math.PI / 2)
            {
                m_position.X += (float)(m_speed * (-1 - ((m_rotation - Math.PI / 2) / (Math.PI / 2))));
                m_position.Y -= (float)(m_speed * ((m_rotation - Math.PI / 2) / (Math.PI / 2)));
            }
            else if (m_rotation > Math.PI / 2 && m_rotation <= Math.PI)
            {
                m_position.X += (float)(m_speed * (-1 - (1 - (m_rotation / (Math.PI / 2)))));
                m_position.Y += (float)(m_speed * (1 - (m_rotation / (Math.PI / 2))));
            }
            else if (m_rotation > Math.PI && m_rotation <= 3 * Math.PI / 2)
            {
                m_position.X += (float)(m_speed * (-1 - (-1 - (m_rotation - Math.PI) / (Math.PI / 2))));
                m_position.Y -= (float)(m_speed * (1 - (m_rotation - Math.PI) / (Math.PI / 2)));
            }
            else if (m_rotation > 3 * Math.PI / 2 && m_rotation <= 2 * Math.PI)
            {
                m_position.X += (float)(m_speed * (1 - (m_rotation - 3 * Math.PI / 2) / (Math.PI / 2)));
                m_position.Y += (float)(m_speed * ((m_rotation - 3 * Math.PI / 2) / (Math.PI / 2)));
            }
            else
            {
                // Reached for a rotation of exactly 0, because the sectors above begin just past
                // 0, and for any value outside 0 to 2π. The bullet then moves straight down.
                m_position.Y += (float)m_speed;
            }
            m_hitbox.X = (int)m_position.X;
            m_hitbox.Y = (int)m_position.Y;

            source.X = (int)m_position.X + m_texture.Width / 2;
            source.Y = (int)m_position.Y + m_texture.Height / 2;

            if (m_hitbox.Intersects(Charlie.CurrentPlayer.Hitbox))
            {
                // Level numbers 35 to 47 inclusive select the achievement and death rules.
                if (Charlie.CurrentLevelNumber >= 35 && Charlie.CurrentLevelNumber <= 47)
                {
                    if (slimeLocked)
                    {
                        // Reads the whole file, replaces one line by its index and writes
                        // everything back. The flag is cleared before the write, so later hits
                        // skip the file.
                        string[] achievements = System.IO.File.ReadAllLines("Content/LevelData.txt");
                        achievements[85] = "Unlocked";
                        Charlie.DisplayAchievement(20);
                        slimeLocked = false;
                        System.IO.File.WriteAllLines("Content/LevelData.txt", achievements);
                    }
                }
                else
                {

                    if (Charlie.CurrentPlayer.CharacterNum != 4)
                    {
                        if (bulletLocked)
                        {
                            string[] achievements = System.IO.File.ReadAllLines("Content/LevelData.txt");
                            achievements[81] = "Unlocked";
                            Charlie.DisplayAchievement(16);
                            bulletLocked = false;
                            System.IO.File.WriteAllLines("Content/LevelData.txt", achievements);
                        }
                        
                    }
                }

                // The reset comes after the achievement check, so the achievement is recorded even
                // on the hit that restarts the level.
                if (Charlie.CurrentPlayer.CharacterNum == 4) //if shadow, bullets only kill the player in slime levels
                {
                    if (Charlie.CurrentLevelNumber >= 35 && Charlie.CurrentLevelNumber <= 47)
                    {
                        Charlie.CurrentLevel.ResetLevel(true);
                    }
                }
                else
                {
                    Charlie.CurrentLevel.ResetLevel(true);
                }
            }

        }

        public void Draw(SpriteBatch spriteBatch)
        {
            // source serves as the destination rectangle here, and the rotation turns the sprite
            // about its centre.
            spriteBatch.Draw(m_texture, source, null, Color.White, (float)m_rotation, origin, SpriteEffects.None, 0f);
        }

        public Vector2 Position
        {
            get { return m_position; }
        }
        public Rectangle Hitbox
        {
            get { return m_hitbox; }
        }
    }
}
