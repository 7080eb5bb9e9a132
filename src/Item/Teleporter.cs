/*
 * A linked pair of equal-sized pads, sized by the static texture, which must be set before
 * construction. When the current player stands inside either pad, Update moves them just inside
 * the other one, and they start falling. The triggered flag stops the arrival pad from sending the
 * player straight back. It clears only once the player is outside both pads. Draw tints both pads
 * with the same colour.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
namespace Charlie__Windows_.Item
{
    public class Teleporter
    {
        public static Texture2D m_texture { get; set; }
        private Rectangle entrance, exit;
        private Color m_color;
        private bool triggered;

        public Teleporter(Vector2 entranceLocation, Vector2 exitLocation, Color color)
        {
            m_color = color;
            entrance = new Rectangle((int)entranceLocation.X, (int)entranceLocation.Y, m_texture.Width, m_texture.Height);
            exit = new Rectangle((int)exitLocation.X, (int)exitLocation.Y, m_texture.Width, m_texture.Height);
            triggered = false;
        }

        public void Update()
        {
            // The player counts as inside a pad only when both their top-left corner and their
            // bottom-right corner lie within it. The bottom corner is raised 2 pixels, so the feet
            // may rest slightly below the pad.
            bool 
                playerEntrance = entrance.Contains(new Point((int)Charlie.CurrentPlayer.Position.X, (int)Charlie.CurrentPlayer.Position.Y)) && entrance.Contains(new Point((int)Charlie.CurrentPlayer.Position.X + Charlie.CurrentPlayer.Hitbox.Width, (int)Charlie.CurrentPlayer.Position.Y + (Charlie.CurrentPlayer.Hitbox.Height - 2))),
                playerExit = exit.Contains(new Point((int)Charlie.CurrentPlayer.Position.X, (int)Charlie.CurrentPlayer.Position.Y)) && exit.Contains(new Point((int)Charlie.CurrentPlayer.Position.X + Charlie.CurrentPlayer.Hitbox.Width, (int)Charlie.CurrentPlayer.Position.Y + (Charlie.CurrentPlayer.Hitbox.Height - 2)));

            if (playerEntrance && !triggered)
            {
                // Lands 8 right and 9 down from the exit's corner, forced into falling so a jump
                // in progress does not carry on.
                Charlie.CurrentPlayer.Position = new Vector2(exit.X + 8, exit.Y + 9);
                Charlie.CurrentPlayer.Falling = true;
                Charlie.CurrentPlayer.Jumping = false;
                triggered = true;
            }
            else if (playerExit && !triggered)
            {
                Charlie.CurrentPlayer.Position = new Vector2(entrance.X + 8, entrance.Y + 9);
                Charlie.CurrentPlayer.Falling = true;
                Charlie.CurrentPlayer.Jumping = false;
                triggered = true;
            }
            else if (!playerEntrance && !playerExit && triggered)
                triggered = false;
        }

        public void Draw(SpriteBatch spriteBatch)
        {
            spriteBatch.Draw(m_texture, entrance, m_color);
            spriteBatch.Draw(m_texture, exit, m_color);
        }
    }
}
