/*
 * A fixed sprite that draws the shared static texture, untinted, into the rectangle set at
 * construction. Update only advances a counter that callers read through Timer; the texture must
 * be assigned before Draw.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
namespace Charlie__Windows_.Enemy
{
    internal class Spark
    {
        private Vector2 m_position;
        private Rectangle m_rect;
        private double  timer;
        public static Texture2D texture { get; set; }

        public Spark(Vector2 position, int width, int height)
        {
            m_position = position;
            m_rect = new Rectangle((int)m_position.X, (int)m_position.Y, width, height);

            timer  = 0; 
        }

        /// <summary>
        /// Each call adds 0.25, so four updates raise Timer by 1.0.
        /// </summary>
        public void Update() { timer += .25; }
        public void Draw(SpriteBatch spriteBatch) { spriteBatch.Draw(texture, m_rect, Color.White); }
        public double Timer { get { return timer; } }
    }
}
