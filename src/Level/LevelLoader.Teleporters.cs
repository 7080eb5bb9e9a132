/*
 * Builds the teleporter set for one level from hard-coded data, each teleporter made from two
 * positions and a colour. The caller passes a level number and gets back a new list.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Charlie__Windows_.Enemy;
using Charlie__Windows_.Item;
using Microsoft.Xna.Framework.Content;

namespace Charlie__Windows_.Level
{
    partial class LevelLoader
    {
        /// <summary>
        /// A fresh list is made on each call, so changing the returned list never alters the set
        /// another call returns. Teleporters appear in the order of their Add calls.
        /// </summary>
        private List<Teleporter> LoadTeleporterSet(int levelNumber)
        {
            List<Teleporter> teleporters = new List<Teleporter>();
            // Branches match exact level numbers: only 53 to 56 and 61 to 63 add anything, so
            // level 57 falls through every test.
            if (levelNumber == 53)
            {
                teleporters.Add(new Teleporter(new Vector2(736, 224), new Vector2(0, 224), Color.Red));
            }
            else if (levelNumber == 54)
            {
                // Coordinates recur across this level's entries, such as y 220.80002 and 384, so
                // moving one spot may need the same edit in another line.
                teleporters.Add(new Teleporter(new Vector2(48, 64), new Vector2(432, 220.80002f), Color.Navy));
                teleporters.Add(new Teleporter(new Vector2(688, 220.80002f), new Vector2(432, 64), Color.Orange));
                teleporters.Add(new Teleporter(new Vector2(688, 64), new Vector2(304, 384), Color.Plum));
                teleporters.Add(new Teleporter(new Vector2(48, 384), new Vector2(432, 384), Color.Yellow));
                teleporters.Add(new Teleporter(new Vector2(688, 384), new Vector2(304, 220.80002f), Color.Brown));
            }
            else if (levelNumber == 55)
            {
                teleporters.Add(new Teleporter(new Vector2(304, 112), new Vector2(432, 112), Color.HotPink));
                teleporters.Add(new Teleporter(new Vector2(688, 0), new Vector2(48, 352), Color.SandyBrown));
                teleporters.Add(new Teleporter(new Vector2(304, 352), new Vector2(432, 352), Color.SpringGreen));
            }
            else if (levelNumber == 56)
            {
                // In level 56 each teleporter keeps its x and only moves y from 88 to 328, with x
                // stepping by 200 from 68.
                teleporters.Add(new Teleporter(new Vector2(68, 88), new Vector2(68, 328), Color.Aqua));
                teleporters.Add(new Teleporter(new Vector2(268, 88), new Vector2(268, 328), Color.Gold));
                teleporters.Add(new Teleporter(new Vector2(468, 88), new Vector2(468, 328), Color.Purple));
                teleporters.Add(new Teleporter(new Vector2(668, 88), new Vector2(668, 328), Color.Lime));
            }
            else if (levelNumber == 61)
            {
                teleporters.Add(new Teleporter(new Vector2(368, 192), new Vector2(368, 1984), Color.ForestGreen));
            }
            else if (levelNumber == 62)
            {
                teleporters.Add(new Teleporter(new Vector2(72, 1440), new Vector2(272, 0), Color.Orange));
                teleporters.Add(new Teleporter(new Vector2(600, 1440), new Vector2(928, 0), Color.Aqua));
            }
            else if (levelNumber == 63)
            {
                teleporters.Add(new Teleporter(new Vector2(100, 1024), new Vector2(636, 1024), Color.Green));
                teleporters.Add(new Teleporter(new Vector2(100, 1504), new Vector2(100, 1760), Color.Blue));
            }
            // Levels without a branch get an empty list, not null, so callers can loop over the
            // result without a check.
            return teleporters;
        }
    }
}
