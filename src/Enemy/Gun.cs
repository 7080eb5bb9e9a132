/*
 * Fires Bullets at a fixed cadence from a stationary gun, can turn the gun to face the player each
 * frame, and manages the lifetimes of bullets and impact sparks. Update advances a decimal timer
 * and spawns a bullet when the timer is a multiple of the fire rate. It then updates every bullet,
 * dropping any that leave the padded level area or touch a visible block, ages the sparks and, for
 * rotating guns, recomputes the aim. LazerCannon derives from it and overrides Update, Draw and
 * ResetGun.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Audio;
using Charlie__Windows_.Block;
using Charlie__Windows_.Level;

namespace Charlie__Windows_.Enemy
{
        public class Gun
        {

            /// <summary>
            /// One sound instance shared by all guns, which has to be assigned before any gun
            /// fires.
            /// </summary>
            static public SoundEffectInstance gunshot { get; set; }

            Vector2 m_position;
            /// <summary>
            /// Decimal keeps repeated 0.025 steps exact, so the modulo test in Update can reach
            /// zero exactly.
            /// </summary>
            decimal m_fireRate;
            decimal timer;
            double m_bulletSpeed;
            double rotation;
            List<Bullet> bullets;
            List<Spark> sparks;
            Rectangle rect;
            Vector2 origin;

            bool m_rotating;
            Texture2D texture;
            Texture2D bulletTex;

            public Gun(Vector2 position, decimal fireRate, double bulletSpeed, bool rotating)
            {
                m_position = position;
                m_fireRate = fireRate;
                timer = 0.1M;
                m_bulletSpeed = bulletSpeed;
                bullets = new List<Bullet>();
                sparks = new List<Spark>();

                rotation = 0;

                m_rotating = rotating;


                if (m_rotating)
                {
                    texture = LevelLoader.rotatingGunTex;
                }
                else
                {
                    texture = LevelLoader.normalGunTex;
                }

                bulletTex = LevelLoader.bulletTex;
                // The rectangle is shifted by half the texture because Draw rotates about the
                // texture centre. When unrotated, the sprite's top-left corner lands on position.
                rect = new Rectangle((int)position.X + texture.Width / 2, (int)position.Y + texture.Height / 2, texture.Width, texture.Height);
                origin = new Vector2(texture.Width / 2, texture.Height / 2);
            }



            public virtual void Update()
            {
                timer += 0.025M;

                // Example with fire rate 1: the timer runs 0.1, 0.125 and so on, reaches 1.000
                // after 36 updates, and then fires every 40 updates.
                if (timer % m_fireRate == 0)
                {
                    bullets.Add(new Bullet(m_bulletSpeed, rotation, m_position, rect, bulletTex));
                    gunshot.Play();
                }

                
                // Iterating over a copy lets bullets be removed from the list inside the loop.
                foreach (Bullet x in bullets.ToList())
                {
                    x.Update();
                    // A bullet is removed only once it is more than the player's width or height
                    // past the level bounds. The right and bottom limits are compared with
                    // Area.Width and Area.Height directly.
                    if (x.Position.X >= Charlie.CurrentLevel.Area.Width + Charlie.CurrentPlayer.Hitbox.Width || x.Position.X <= Charlie.CurrentLevel.Area.X - Charlie.CurrentPlayer.Hitbox.Width || x.Position.Y >= Charlie.CurrentLevel.Area.Height + Charlie.CurrentPlayer.Hitbox.Height || x.Position.Y <= Charlie.CurrentLevel.Area.Y - Charlie.CurrentPlayer.Hitbox.Height)
                    {
                        bullets.Remove(x);
                    }
                    else
                    {

                        foreach (Block.Block block in Charlie.CurrentLevel.Blocks)
                        {

                            if (x.Hitbox.Intersects(block.Rect) && block.Visible)
                            {
                                // Only the first visible block hit counts: a spark appears at the
                                // bullet's position, the death sound plays, and break ends the
                                // block scan for the removed bullet.
                                sparks.Add(new Spark(x.Position, bulletTex.Width, bulletTex.Height));
                                bullets.Remove(x);
                                Level.Level.Death.Play();
                                break;
                            }

                        }
                    }
                }
                foreach (Spark x in sparks.ToList())
                {
                    x.Update();
                    // A spark is removed when its Timer equals exactly 2.
                    if (x.Timer == 2)
                    {
                        sparks.Remove(x);

                    }
                }


                if (m_rotating)
                {
                    // Atan2 measures the angle from the +X axis, and subtracting π/2 converts it
                    // to the bullet convention where 0 is down. Example: a player directly to the
                    // right gives atan2 0, which becomes −π/2, and the wrap below turns that into
                    // 3π/2, a shot to the right.
                    Vector2 heading = Charlie.CurrentPlayer.Position - this.m_position;
                    float angle = (float)Math.Atan2(heading.Y, heading.X);
                    rotation = MathHelper.WrapAngle(angle) + (-Math.PI / 2);
                    // WrapAngle yields (−π, π], so the sum falls in (−3π/2, π/2]. The ≤ 0 branch
                    // moves (−3π/2, 0] into (π/2, 2π], so the aim stays in (0, 2π] and a player
                    // straight below comes out as 2π rather than 0.
                    if (rotation >= MathHelper.TwoPi)
                    {
                        rotation -= 2 * Math.PI;
                    }
                    else if (rotation <= 0)
                    {
                        rotation += 2 * Math.PI;
                    }
                }
            }
            public virtual void Draw(SpriteBatch spriteBatch)
            {
                spriteBatch.Draw(texture, rect, null, Color.White, (float)rotation, origin, SpriteEffects.None, 0f);

                foreach (Bullet x in bullets)
                {
                    x.Draw(spriteBatch);
                }
                foreach (Spark x in sparks)
                {
                    x.Draw(spriteBatch);
                }
            }
            /// <summary>
            /// Sparks and rotation are left as they are; only the bullets and the firing cadence
            /// restart.
            /// </summary>
            public virtual void ResetGun()
            {
                bullets.Clear();
                timer = 0.1M;
            }
            /// <summary>
            /// Write-only. On a rotating gun the set value lasts only until the next Update
            /// recomputes the aim.
            /// </summary>
            public float Rotation
            {
                set { rotation = value; }
            }
        }
}
