/*
 * A collectible that rocks back and forth while visible and vanishes the first time the current
 * player's hitbox touches it, adding one to the current level's collected count. Update turns a
 * rising counter into a rotation angle that Draw uses, while the hitbox stays unrotated at the
 * spawn point. The static texture must be set before construction because its size sets both
 * rectangles. The level resets a piece through the Visible and SpareWobble setters.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
namespace Charlie__Windows_.Item
{
    public class RecipePiece
    {
        private Vector2 m_location;
        private bool visible;
        private double m_wobble;
        /// <summary>
        /// Ramps from 0 toward 4 in wobbleSpeed steps, then wraps to 0; m_wobble is derived from
        /// it.
        /// </summary>
        private double spareWobble;
        private double wobbleSpeed;
        private Rectangle m_hitbox, source;
        private Vector2 origin;

        public RecipePiece(Vector2 location)
        {
            m_location = location;
            visible = true;
            m_wobble = 0;
            spareWobble = m_wobble;
            wobbleSpeed = .025;
            m_hitbox = new Rectangle((int)m_location.X, (int)m_location.Y, texture.Width, texture.Height);
            source = m_hitbox;
            // Shifted by half the texture size because the rotation origin is the texture centre,
            // so the unrotated sprite covers the hitbox.
            source.X += texture.Width / 2;
            source.Y += texture.Height / 2;
            origin = new Vector2(texture.Width / 2.0f, texture.Height / 2.0f);
        }

        public void Update()
        {
            if (visible)
            {
                if (spareWobble >= 4)
                    spareWobble = 0;
                else
                    spareWobble += wobbleSpeed;
                m_wobble = spareWobble;

                // Folds the ramp into a swing between -1 and 1 radian: 0.5 stays 0.5, 2.5 gives
                // -0.5, 3.5 gives -0.5. A last step landing just past 4 still hits the third
                // branch.
                if (spareWobble >= 1 && spareWobble < 3)
                    m_wobble = 2 - spareWobble;
                else if (spareWobble >= 3 && spareWobble < 4 + wobbleSpeed)
                {
                    m_wobble = spareWobble - 4;
                }

                // Only runs while visible, so a piece is counted once until the level makes it
                // visible again.
                if (Charlie.CurrentPlayer.Hitbox.Intersects(m_hitbox))
                {
                    visible = false;
                    ++Charlie.CurrentLevel.PiecesCollected;
                }
            }
        }

        public void Draw(SpriteBatch spriteBatch)
        {
            if (visible)
                spriteBatch.Draw(texture, source, null, Color.White, (float)m_wobble, origin, SpriteEffects.None, 0);
        }

        public bool Visible { set { visible = value; } }                     
        public double SpareWobble { set { spareWobble = value; } }

        public static Texture2D texture { get; set; }
    }
}
