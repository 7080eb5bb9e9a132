/*
 * A gun that fires a fixed laser instead of bullets. The Lazer is built once from the cannon's
 * position and rotation, so the current level has to be loaded first. Update then switches the
 * beam on and off on a decimal timer and resets the level when the visible beam touches the
 * player.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Charlie__Windows_.Block;

namespace Charlie__Windows_.Enemy
{
    public class LazerCannon : Gun
    {
        /// <summary>
        /// While true, the first laser death writes "Unlocked" at index 86 of
        /// Content/LevelData.txt, shows the achievement and clears the flag.
        /// </summary>
        static public bool deathLocked { get; set; }
        public static Texture2D m_texture { get; set; }

        Vector2 m_position;
        decimal timer;
        double m_rotation;
        Rectangle rect;
        Vector2 origin;
        Lazer lazer;
        /// <summary>
        /// The base Gun receives a fire rate and speed of zero and the non-rotating texture. The
        /// overrides below never call back into it.
        /// </summary>
        public LazerCannon(Vector2 position, double rotation) : base(position, 0, 0, false)
        {

            m_position = position;
            timer = 0.1M;

            m_rotation = rotation;
            rect = new Rectangle((int)position.X + m_texture.Width / 2, (int)position.Y + m_texture.Height / 2, m_texture.Width, m_texture.Height);
            origin = new Vector2(m_texture.Width / 2, m_texture.Height / 2);

            lazer = new Lazer(position, rotation, m_texture.Width, m_texture.Height);
        }



        public override void Update()
        {
            timer += 0.025M;

            // Starting at 0.1 and adding 0.025, the timer first reaches 3.0 after 116 updates and
            // then every 120, so the beam alternates between on and off in 120-update spans.
            if (timer % 3 == 0)
            {
                lazer.Visible = !lazer.Visible;
            }

            if (lazer.Visible) 
            {
                if (lazer.Rect.Intersects(Charlie.CurrentPlayer.Hitbox))
                {
                    if (deathLocked)
                    {
                        string[] achievements = System.IO.File.ReadAllLines("Content/LevelData.txt");
                        achievements[86] = "Unlocked";
                        Charlie.DisplayAchievement(21);
                        deathLocked = false;
                        System.IO.File.WriteAllLines("Content/LevelData.txt", achievements);
                    }
                    Charlie.CurrentLevel.ResetLevel(true);
                }
            }
        }
        public override void Draw(SpriteBatch spriteBatch)
        {
            spriteBatch.Draw(m_texture, rect, null, Color.White, (float)m_rotation, origin, SpriteEffects.None, 0f);
            if (lazer.Visible)
            {
                lazer.Draw(spriteBatch);
            }
        }
        /// <summary>
        /// Restarts the cadence with the beam hidden, so after a reset the beam stays off for 116
        /// updates.
        /// </summary>
        public override void ResetGun()
        {
            timer = 0.1M;
            lazer.Visible = false;
        }
    }
}
