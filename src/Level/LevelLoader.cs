/*
 * Holds the block, gun, bullet and enemy textures that the level code shares, exposes the
 * time-trial best times, and builds the gun set for a level from its number. LoadGunSet reads the
 * block list from Charlie.CurrentLevel and the sizes of normalGunTex, so both must be set before
 * it runs. Some guns are placed at fixed coordinates, some against windowWidth, and some relative
 * to specific blocks, so changing a level's block layout can move its guns. Level numbers with no
 * branch get an empty list.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Graphics;
using Charlie__Windows_.Block;
using Charlie__Windows_.Enemy;

namespace Charlie__Windows_.Level
{
    partial class LevelLoader
    {
        /// <summary>
        /// These textures are static, so one assignment serves every LevelLoader. normalGunTex must
        /// be loaded before LoadGunSet, which uses its Width and Height to position guns.
        /// </summary>
        public static Texture2D normalBlockTex { get; set; } //normal block texture
        public static Texture2D normalGunTex { get; set; } //normal gun texture
        public static Texture2D rotatingGunTex { get; set; } //rotating gun texture
        public static Texture2D bulletTex { get; set; } //bullet texture
        public static Texture2D slimeTex { get; set; } //slime enemy texture
        public static Texture2D ghostTex { get; set; } //ghost enemy texture
        public static Texture2D slimerGhostTex { get; set; } //slimer ghost enemy texture
        public static Texture2D dotTex { get; set; } //invisible dot block texture

        /// <summary>
        /// Returns a list of the best times for time trials
        /// </summary>
        public List<double> TimeTrials
        {
            get
            {
                // This returns the list object itself, not a copy, so changes a caller makes to it
                // show up in this loader.
                return timeTrials;
            }
        }
        
        /// <summary>
        /// Loads a predefined set of gun enemies for a given level
        /// </summary>
        /// <param name="levelNumber">the game level being loaded</param>
        /// <returns>a list of gun enemies</returns>
        private List<Gun> LoadGunSet(int levelNumber)
        {
            // The indexed lookups below, such as blocks[13] and blocks[14] in level 12, assume the
            // current level's blocks are already loaded in a fixed order and that the list is long
            // enough. Otherwise they throw ArgumentOutOfRangeException.
            List<Block.Block> blocks = Charlie.CurrentLevel.Blocks;     //Blocks in the level
            List<Gun> guns = new List<Gun>();   //List of guns hat will get returned by this method
            //The interval is the number of seconds for the gun's firing interval, and moving is whether
            //the gun is rotating or not
            if (levelNumber == 8)
            {
                // Subtracting half the texture width centres the gun on the window's midline.
                // Texture2D.Width is an int, so Width / 2 rounds down for odd widths. For a
                // 32-pixel texture and an 800-wide window, x is 400 - 16 = 384.
                guns.Add(new Gun(new Vector2(windowWidth / 2 - normalGunTex.Width / 2, 0.0f), 2.0m, 3.0, false));
            }
            else if (levelNumber == 9)
            {
                guns.Add(new Gun(new Vector2(200 - normalGunTex.Width / 2, 0.0f), 2.0m, 3.0, false));
                // This mirrors the gun on the previous line: it sits 200 pixels in from the right
                // edge instead of the left.
                guns.Add(new Gun(new Vector2(windowWidth - 200.0f - normalGunTex.Width / 2, 0.0f), 2.0m, 2.5, true));
            }
            else if (levelNumber == 10)
            {
                // Subtracting half the texture height centres the gun vertically on y = 120
                // against the left edge.
                guns.Add(new Gun(new Vector2(0.0f, 120 - normalGunTex.Height / 2), 1.5m, 2.5, true));
            }
            else if (levelNumber == 11)
            {
                guns.Add(new Gun(new Vector2(windowWidth / 2 - normalGunTex.Width / 2, 240 - normalGunTex.Height / 2), 0.5m, 3.8, true));
            }
            else if (levelNumber == 12)
            {
                // Both guns are placed relative to blocks, one 160 pixels (4 * 40) right of block
                // 13 and one 144 pixels left of block 14. They therefore follow those blocks if
                // the layout moves.
                guns.Add(new Gun(new Vector2(blocks[13].Position.X + 4 * 40.0f, 240.0f), 1.8m, 3.8, false));
                guns.Add(new Gun(new Vector2(blocks[14].Position.X - 144.0f, 240.0f), 1.8m, 3.8, false));
            }
            else if (levelNumber == 13)
            {
                guns.Add(new Gun(new Vector2(blocks[9].Position.X + 32.0f, 96.0f), 2.2m, 3.5, true));
            }
            else if (levelNumber == 14)
            {
                guns.Add(new Gun(new Vector2(blocks[6].Position.X + 32.0f, 32.0f), 2.6m, 4.8, false));
            }
            else if (levelNumber == 15)
            {
                guns.Add(new Gun(new Vector2(640 - 40.0f, 0.0f), 1.6m, 4.8, false));
            }
            else if (levelNumber == 30)
            {
                guns.Add(new Gun(new Vector2(windowWidth / 2 - normalGunTex.Width / 2, 0.0f), 0.6m, 10.0, true));
            }
            else if (levelNumber == 31)
            {
                // Subtracting the full texture height puts the gun's bottom edge at y = 352 on
                // each side wall.
                guns.Add(new Gun(new Vector2(0.0f, 352.0f - normalGunTex.Height), 2.5m, 3.0, false));
                guns.Add(new Gun(new Vector2(windowWidth - normalGunTex.Width, 352.0f - normalGunTex.Height), 2.5m, 3.0, false));
                // Rotations are set by index after both guns are added, so the order of the Add
                // calls matters. guns[0] is the left-wall gun and gets 3π/2 radians. guns[1] is
                // the right-wall gun and gets π/2.
                guns[0].Rotation = (float)Math.PI + (float)Math.PI / 2.0f;
                guns[1].Rotation = (float)Math.PI / 2.0f;
            }
			else if (levelNumber == 50)
            {
                // LazerCannon objects go into the same List<Gun>, so callers handle them as guns.
                // Cannons at x = 0 on the left edge use the same π + π/2 angle that level 31 gives
                // its left-wall gun.
                guns.Add(new LazerCannon(new Vector2(176.0f, 0.0f), 0.0));
                guns.Add(new LazerCannon(new Vector2(576.0f, 0.0f), 0.0));
            }
            else if (levelNumber == 51)
            {
                guns.Add(new LazerCannon(new Vector2(0.0f, 368.0f), Math.PI + Math.PI / 2.0));
            }
            else if (levelNumber == 52)
            {
                guns.Add(new LazerCannon(new Vector2(0.0f, 240.0f), Math.PI + Math.PI / 2.0));
                guns.Add(new LazerCannon(new Vector2(0.0f, 48.0f), Math.PI + Math.PI / 2.0));
                guns.Add(new LazerCannon(new Vector2(192.0f, 0.0f), 0.0));
                guns.Add(new LazerCannon(new Vector2(384.0f, 0.0f), 0.0));
                // These two cannons are anchored 64 pixels to the right of blocks 6 and 4, at
                // those blocks' own heights.
                guns.Add(new LazerCannon(new Vector2(blocks[6].Position.X + 64.0f, blocks[6].Position.Y), Math.PI + Math.PI / 2.0));
                guns.Add(new LazerCannon(new Vector2(blocks[4].Position.X + 64.0f, blocks[4].Position.Y), Math.PI + Math.PI / 2.0));
            }
            else if (levelNumber == 53)
            {
                guns.Add(new LazerCannon(new Vector2(windowWidth - 144.0f, 0.0f), 0.0));
                guns.Add(new LazerCannon(new Vector2(96.0f, 0.0f), 0.0));
            }
            else if (levelNumber == 54)
            {
                guns.Add(new LazerCannon(new Vector2(176.0f, 192.0f), 0.0));
                guns.Add(new LazerCannon(new Vector2(576.0f, 192.0f), 0.0));
            }
            else if (levelNumber == 55)
            {
                guns.Add(new LazerCannon(new Vector2(432.0f, 0.0f), 0.0));
                guns.Add(new LazerCannon(new Vector2(704.0f, 128.0f), Math.PI / 2.0));
                guns.Add(new LazerCannon(new Vector2(432.0f, 240.0f), 0.0));
                guns.Add(new LazerCannon(new Vector2(704.0f, 368.0f), Math.PI / 2.0));
            }
            else if (levelNumber == 56)
            {
                guns.Add(new LazerCannon(new Vector2(276.0f, 0.0f), 0.0));
                guns.Add(new LazerCannon(new Vector2(676.0f, 0.0f), 0.0));
            }
            else if (levelNumber == 57)
            {
                guns.Add(new LazerCannon(new Vector2(128.0f, 0.0f), 0.0));
                guns.Add(new LazerCannon(new Vector2(256.0f, 0.0f), 0.0));
                guns.Add(new LazerCannon(new Vector2(384.0f, 0.0f), 0.0));
                guns.Add(new LazerCannon(new Vector2(512.0f, 0.0f), 0.0));
                guns.Add(new LazerCannon(new Vector2(128.0f, 240.0f), 0.0));
                guns.Add(new LazerCannon(new Vector2(256.0f, 240.0f), 0.0));
                guns.Add(new LazerCannon(new Vector2(384.0f, 240.0f), 0.0));
                guns.Add(new LazerCannon(new Vector2(512.0f, 240.0f), 0.0));
            }
            else if (levelNumber == 58)
            {
                guns.Add(new LazerCannon(new Vector2(520.0f, 224.0f), 0.0));
                guns.Add(new LazerCannon(new Vector2(328.0f, 0.0f), 0.0));
                guns.Add(new LazerCannon(new Vector2(456.0f, 0.0f), 0.0));
                guns.Add(new LazerCannon(new Vector2(144.0f, 296.0f), Math.PI / 2.0));
                guns.Add(new LazerCannon(new Vector2(144.0f, 168.0f), Math.PI / 2.0));
            }
            else if (levelNumber == 59)
            {
                // Each cannon sits 6 pixels right of its block's X at the top of the level. Blocks
                // 4, 5, 8, 9 and 11 must exist in that order.
                guns.Add(new LazerCannon(new Vector2(blocks[4].Position.X + 6.0f, 0.0f), 0.0));
                guns.Add(new LazerCannon(new Vector2(blocks[5].Position.X + 6.0f, 0.0f), 0.0));
                guns.Add(new LazerCannon(new Vector2(blocks[8].Position.X + 6.0f, 0.0f), 0.0));
                guns.Add(new LazerCannon(new Vector2(blocks[9].Position.X + 6.0f, 0.0f), 0.0));
                guns.Add(new LazerCannon(new Vector2(blocks[11].Position.X + 6.0f, 0.0f), 0.0));
            }
            else if (levelNumber == 60)
            {
                // A y of 1856 is far below one window height, so this level extends past a single
                // screen. All five cannons share the angle π.
                guns.Add(new LazerCannon(new Vector2(376.0f, 1856.0f), Math.PI));
                guns.Add(new LazerCannon(new Vector2(294.0f, 1856.0f), Math.PI));
                guns.Add(new LazerCannon(new Vector2(224.0f, 1856.0f), Math.PI));
                guns.Add(new LazerCannon(new Vector2(454.00003f, 1856.0f), Math.PI));
                guns.Add(new LazerCannon(new Vector2(524.0f, 1856.0f), Math.PI));
            }
            else if (levelNumber == 62)
            {
                guns.Add(new LazerCannon(new Vector2(272.0f, 320.0f), Math.PI + Math.PI / 2.0));
                guns.Add(new LazerCannon(new Vector2(272.0f, 368.0f), Math.PI + Math.PI / 2.0));
                guns.Add(new LazerCannon(new Vector2(272.0f, 416.0f), Math.PI + Math.PI / 2.0));
                guns.Add(new LazerCannon(new Vector2(272.0f, 464.0f), 0.0));
                guns.Add(new LazerCannon(new Vector2(272.0f, 1024.0f), Math.PI + Math.PI / 2.0));
                guns.Add(new LazerCannon(new Vector2(1584.0f, 576.0f), Math.PI / 2.0));
            }
            else if (levelNumber == 63)
            {
                // Fractional coordinates such as 423.68 and 2323.2 are used exactly as given. They
                // are not derived from block or texture sizes.
                guns.Add(new LazerCannon(new Vector2(0.0f, 423.68f), Math.PI + Math.PI / 2.0));
                guns.Add(new LazerCannon(new Vector2(448.0f, 608.0f), 0.0));
                guns.Add(new LazerCannon(new Vector2(198.0f, 608.0f), 0.0));
                guns.Add(new LazerCannon(new Vector2(752.0f, 1216.0f), Math.PI / 2.0));
                guns.Add(new LazerCannon(new Vector2(0.0f, 2323.2f), Math.PI + Math.PI / 2.0));
            }
            // The list is empty for level numbers with no branch, such as those below 8 or level
            // 61, so callers get no guns rather than null.
            return guns;
        }
    }
}
