/*
 * Builds the list of blocks, hazards, conveyors, gravestones and ghosts for one numbered level,
 * placing each piece at fixed coordinates or at coordinates computed in loops. A first switch lays
 * a shared floor row for a group of levels. Later branches then add each level's own pieces on top
 * of that floor, so levels 4, 6 and 11 to 17 combine both passes. The per-level branches are split
 * across three switches and two if tests, and each matching branch returns at once except level
 * 63, which falls through to the final return. Positions come from the class's windowWidth,
 * windowHeight and blockSize values, ghosts use the ghostTex or slimerGhostTex textures, and level
 * 21 also reads Charlie.CurrentPlayer.
 */
using Microsoft.Xna.Framework;
using System.Collections.Generic;
using Charlie__Windows_.Block;

namespace Charlie__Windows_.Level
{
    partial class LevelLoader
    {
        /// <summary>
        /// Creates a new list and new piece objects on every call, and the caller receives that
        /// list. Ghost, Gravestone, Conveyor and the other piece types are added to a
        /// List&lt;Block.Block&gt;, so each must be assignable to Block.Block. A level number that
        /// no branch matches, such as 56 or a negative number, gets an empty list. Levels 0 and 8
        /// get only the first-pass floor.
        /// </summary>
        private List<Block.Block> LoadBlockSet(int levelNumber)
        {
            // Appended in a fixed order. Several cases later read earlier entries back by index,
            // so the order of each Add call matters as well as its coordinates.
            List<Block.Block> list = new List<Block.Block>();
            // First pass: a floor row shared by several levels. For levels that also have a case
            // in the second switch (4, 6 and 11 to 17), these floor blocks come first in the list.
            // Any index into list in those later cases therefore counts the floor blocks first.
            switch (levelNumber)
            {
                case 0:
                case 4:
                case 6:
                case 8:
                case 11:
                case 12:
                case 13:
                case 14:
                case 15:
                {
                    // Steps from x = 0 in blockSize increments while x is below windowWidth. The
                    // last block starts before windowWidth rather than at it, and the row holds
                    // windowWidth / blockSize blocks, rounded up.
                    for (int x = 0; x < windowWidth; x += blockSize)
                    {
                        list.Add(new NormalBlock(new Vector2(x, 416f)));
                    }
                    break;
                }
                // Level 16 gets the same floor at y = 416 as the grouped levels above. Its single
                // stalactite is added later, in the second switch.
                case 16:
                {
                    for (int x = 0; x < windowWidth; x += blockSize)
                    {
                        list.Add(new NormalBlock(new Vector2(x, 416f)));
                    }
                    break;
                }
                // Level 17 places its floor row at y = 294.4 instead of 416. The second switch
                // then adds a row of stalactites at y = 0 above it.
                case 17:
                {
                    for (int x = 0; x < windowWidth; x += blockSize)
                    {
                        list.Add(new NormalBlock(new Vector2(x, 294.4f)));
                    }
                    break;
                }
            }
            // Second pass: each case adds its level's own pieces and returns immediately, so no
            // later branch runs for levels 1 to 31. Levels 0 and 8 have no case here and fall
            // through every later branch with only their floor.
            switch (levelNumber)
            {
                case 1:
                {
                    for (int x = 0; x < windowWidth; x += blockSize)
                    {
                        // Leaves out the blocks at x = 512 and x = 576. The test removes blocks
                        // only when the blockSize steps from 0 land exactly on those values. If
                        // they do not, the row stays unbroken.
                        if ((x != 512) && (x != 576))
                        {
                            list.Add(new NormalBlock(new Vector2(x, 416f)));
                        }
                    }
                    return list;
                }
                case 2:
                {
                    // Steps by a fixed 128 rather than by blockSize, so the blocks sit at x = 0,
                    // 128, 256 and so on while x is below windowWidth. The spacing therefore stays
                    // the same if blockSize changes.
                    for (int x = 0; x < windowWidth; x += 128)
                    {
                        list.Add(new NormalBlock(new Vector2(x, 416f)));
                    }
                    return list;
                }
                case 3:
                {
                    // Builds two rows in one loop: a full row at y = 416 and an upper row at y =
                    // 240 that omits x = 640, 704 and 768. Within each column the lower block is
                    // appended before the upper one.
                    for (int x = 0; x < windowWidth; x += blockSize)
                    {
                        list.Add(new NormalBlock(new Vector2(x, 416f)));
                        if (((x != 640) && (x != 704)) && (x != 768))
                        {
                            list.Add(new NormalBlock(new Vector2(x, 240f)));
                        }
                    }
                    // One extra block at (736, 304), inside the x range left open in the upper
                    // row, between the two rows' y values. Level 32 repeats this exact layout.
                    list.Add(new NormalBlock(new Vector2(736f, 304f)));
                    return list;
                }
                case 4:
                {
                    // Level 4 already holds the full first-pass floor. These eight blocks form
                    // four pairs 64 apart in x, and y falls as x decreases: 736 and 672 at y =
                    // 320, 544 and 480 at 224, 352 and 288 at 128, then 128 and 64 also at 128.
                    list.Add(new NormalBlock(new Vector2(736f, 320f)));
                    list.Add(new NormalBlock(new Vector2(672f, 320f)));
                    list.Add(new NormalBlock(new Vector2(544f, 224f)));
                    list.Add(new NormalBlock(new Vector2(480f, 224f)));
                    list.Add(new NormalBlock(new Vector2(352f, 128f)));
                    list.Add(new NormalBlock(new Vector2(288f, 128f)));
                    list.Add(new NormalBlock(new Vector2(128f, 128f)));
                    list.Add(new NormalBlock(new Vector2(64f, 128f)));
                    return list;
                }
                case 5:
                {
                    // Level 5 has no case in the first pass, so the list starts empty. This floor
                    // omits x = 320 and 384.
                    for (int x = 0; x < windowWidth; x += blockSize)
                    {
                        if ((x != 384) && (x != 320))
                        {
                            list.Add(new NormalBlock(new Vector2(x, 416f)));
                        }
                    }
                    // The stacked blocks copy their X from floor entries by list index. Index 3 is
                    // the fourth floor block actually added, counted after the skipped columns.
                    // Entries 4 and 5 each get two blocks, at y = 352 and 288, and entries 3 and 6
                    // get one each at 352. Changing the floor loop or its skip list moves these
                    // stacks to other columns.
                    list.Add(new NormalBlock(new Vector2(list[4].Position.X, 352f)));
                    list.Add(new NormalBlock(new Vector2(list[4].Position.X, 288f)));
                    list.Add(new NormalBlock(new Vector2(list[3].Position.X, 352f)));
                    list.Add(new NormalBlock(new Vector2(list[5].Position.X, 352f)));
                    list.Add(new NormalBlock(new Vector2(list[5].Position.X, 288f)));
                    list.Add(new NormalBlock(new Vector2(list[6].Position.X, 352f)));
                    // The spike sits 96 to the right of floor entry 4 at y = 256. Every block
                    // added above is appended after the floor, so entry 4 is still that floor
                    // block when this line reads it.
                    list.Add(new SpikeBlock(new Vector2(list[4].Position.X + 96f, 256f)));
                    return list;
                }
                case 6:
                {
                    // Level 6's spikes take their X from the first-pass floor at odd indices 1 to
                    // 11, which puts a spike above every second floor block at y = 224. The spikes
                    // are appended as each line runs, so every index names a floor block only if
                    // the floor has at least 12 entries.
                    list.Add(new SpikeBlock(new Vector2(list[1].Position.X, 224f)));
                    list.Add(new SpikeBlock(new Vector2(list[3].Position.X, 224f)));
                    list.Add(new SpikeBlock(new Vector2(list[5].Position.X, 224f)));
                    list.Add(new SpikeBlock(new Vector2(list[7].Position.X, 224f)));
                    list.Add(new SpikeBlock(new Vector2(list[9].Position.X, 224f)));
                    list.Add(new SpikeBlock(new Vector2(list[11].Position.X, 224f)));
                    return list;
                }
                case 7:
                {
                    // Level 7 starts empty and its floor omits seven x values: 0, 192, 256, 448,
                    // 512, 704 and 768. Gaps appear only where the blockSize steps land on those
                    // values.
                    for (int x = 0; x < windowWidth; x += blockSize)
                    {
                        if (((x != 0) && (x != 192)) && (((x != 256) && (x != 448)) && ((x != 512) && (x != 704) && (x != 768))))
                        {
                            list.Add(new NormalBlock(new Vector2(x, 416f)));
                        }
                    }
                    // Five platforms climb from the right toward the left: (736, 320), (576, 224),
                    // then three at y = 128 with x = 384, 192 and 0.
                    list.Add(new NormalBlock(new Vector2(736f, 320f)));
                    list.Add(new NormalBlock(new Vector2(576f, 224f)));
                    list.Add(new NormalBlock(new Vector2(384f, 128f)));
                    list.Add(new NormalBlock(new Vector2(192f, 128f)));
                    list.Add(new NormalBlock(new Vector2(0f, 128f)));
                    // Each spike takes its coordinates from a list entry by index. Entries 1 and 3
                    // are floor blocks, and each gets a spike 96 to its right at y = 384. Entries
                    // 8 and 9 may be floor blocks or the platforms just added, depending on how
                    // many floor blocks the loop produced. Those spikes sit 96 left of and 32
                    // above their entry.
                    list.Add(new SpikeBlock(new Vector2(list[1].Position.X + 96f, 384f)));
                    list.Add(new SpikeBlock(new Vector2(list[3].Position.X + 96f, 384f)));
                    list.Add(new SpikeBlock(new Vector2(list[8].Position.X - 96f, list[8].Position.Y - 32f)));
                    list.Add(new SpikeBlock(new Vector2(list[9].Position.X - 96f, list[9].Position.Y - 32f)));
                    return list;
                }
                case 9:
                {
                    // Level 9 is a single floor row with the columns at x = 384 and 448 left out.
                    for (int x = 0; x < windowWidth; x += blockSize)
                    {
                        if ((x != 384) && (x != 448))
                        {
                            list.Add(new NormalBlock(new Vector2(x, 416f)));
                        }
                    }
                    return list;
                }
                case 10:
                {
                    // Level 10 starts empty and builds level 5's floor, leaving out the same x =
                    // 320 and 384.
                    for (int x = 0; x < windowWidth; x += blockSize)
                    {
                        if ((x != 320) && (x != 384))
                        {
                            list.Add(new NormalBlock(new Vector2(x, 416f)));
                        }
                    }
                    // The X values again come from floor entries by index: entries 4 and 5 get
                    // blocks at y = 352 and 288, and entries 3 and 6 get one at 352. The order
                    // differs from level 5, but the set of positions is the same. Three fixed
                    // blocks follow, at (608, 192), (736, 96) and (0, 288).
                    list.Add(new NormalBlock(new Vector2(list[4].Position.X, 352f)));
                    list.Add(new NormalBlock(new Vector2(list[4].Position.X, 288f)));
                    list.Add(new NormalBlock(new Vector2(list[3].Position.X, 352f)));
                    list.Add(new NormalBlock(new Vector2(list[6].Position.X, 352f)));
                    list.Add(new NormalBlock(new Vector2(list[5].Position.X, 352f)));
                    list.Add(new NormalBlock(new Vector2(list[5].Position.X, 288f)));
                    list.Add(new NormalBlock(new Vector2(608f, 192f)));
                    list.Add(new NormalBlock(new Vector2(736f, 96f)));
                    list.Add(new NormalBlock(new Vector2(0f, 288f)));
                    return list;
                }
                case 11:
                {
                    // Level 11 keeps the first-pass floor and adds nine platforms mirrored around
                    // x = 368. (0, 304) pairs with (736, 304), (128, 208) with (608, 208), and (0,
                    // 112) with (736, 112). Three more sit across y = 64.
                    list.Add(new NormalBlock(new Vector2(0f, 304f)));
                    list.Add(new NormalBlock(new Vector2(128f, 208f)));
                    list.Add(new NormalBlock(new Vector2(192f, 64f)));
                    list.Add(new NormalBlock(new Vector2(368f, 64f)));
                    list.Add(new NormalBlock(new Vector2(544f, 64f)));
                    list.Add(new NormalBlock(new Vector2(0f, 112f)));
                    list.Add(new NormalBlock(new Vector2(736f, 112f)));
                    list.Add(new NormalBlock(new Vector2(608f, 208f)));
                    list.Add(new NormalBlock(new Vector2(736f, 304f)));
                    return list;
                }
                case 12:
                {
                    // Level 12 is the shared floor plus two spikes at y = 240, at x = 128 and x =
                    // 608.
                    list.Add(new SpikeBlock(new Vector2(128f, 240f)));
                    list.Add(new SpikeBlock(new Vector2(608f, 240f)));
                    return list;
                }
                case 13:
                {
                    // A vertical column at x = 256, starting at y = 416 and rising by blockSize
                    // while y stays above 128. The top block is the last step still above 128.
                    for (int y = 416; y > 128; y -= blockSize)
                    {
                        list.Add(new NormalBlock(new Vector2(256f, y)));
                    }
                    // Side pieces around the column: normal blocks at (192, 320), (0, 224), (320,
                    // 320) and (192, 112), and spikes at (192, 176) and (0, 80).
                    list.Add(new NormalBlock(new Vector2(192f, 320f)));
                    list.Add(new SpikeBlock(new Vector2(192f, 176f)));
                    list.Add(new NormalBlock(new Vector2(0f, 224f)));
                    list.Add(new SpikeBlock(new Vector2(0f, 80f)));
                    list.Add(new NormalBlock(new Vector2(320f, 320f)));
                    list.Add(new NormalBlock(new Vector2(192f, 112f)));
                    return list;
                }
                case 14:
                {
                    // Level 14 first repeats level 13's column and side pieces exactly. It then
                    // adds a second section further right.
                    for (int y = 416; y > 128; y -= blockSize)
                    {
                        list.Add(new NormalBlock(new Vector2(256f, y)));
                    }
                    list.Add(new NormalBlock(new Vector2(192f, 320f)));
                    list.Add(new SpikeBlock(new Vector2(192f, 176f)));
                    list.Add(new NormalBlock(new Vector2(0f, 224f)));
                    list.Add(new SpikeBlock(new Vector2(0f, 80f)));
                    list.Add(new NormalBlock(new Vector2(320f, 320f)));
                    list.Add(new NormalBlock(new Vector2(192f, 112f)));
                    // A second column at x = 512, from y = 288 upward while y stays above -64. Any
                    // step that lands between -64 and 0 still gets a block with negative y.
                    for (int y = 288; y > -64; y -= blockSize)
                    {
                        list.Add(new NormalBlock(new Vector2(512f, y)));
                    }
                    // Blocks at (736, 320), (576, 224) and (736, 112), then spikes at (736, 176),
                    // (736, -32) and (576, 80).
                    list.Add(new NormalBlock(new Vector2(736f, 320f)));
                    list.Add(new NormalBlock(new Vector2(576f, 224f)));
                    list.Add(new NormalBlock(new Vector2(736f, 112f)));
                    list.Add(new SpikeBlock(new Vector2(736f, 176f)));
                    list.Add(new SpikeBlock(new Vector2(736f, -32f)));
                    list.Add(new SpikeBlock(new Vector2(576f, 80f)));
                    return list;
                }
                case 15:
                {
                    // Level 15: two blocks at the top left, one at (736, 320), and two diagonal
                    // spike lines. The first line runs from (192, 128) to (288, 320), moving 32
                    // right and 64 down per spike. The second runs from (328, 32) to (424, 224)
                    // with the same slope.
                    list.Add(new NormalBlock(new Vector2(0f, 128f)));
                    list.Add(new NormalBlock(new Vector2(64f, 128f)));
                    list.Add(new NormalBlock(new Vector2(736f, 320f)));
                    list.Add(new SpikeBlock(new Vector2(192f, 128f)));
                    list.Add(new SpikeBlock(new Vector2(224f, 192f)));
                    list.Add(new SpikeBlock(new Vector2(256f, 256f)));
                    list.Add(new SpikeBlock(new Vector2(288f, 320f)));
                    list.Add(new SpikeBlock(new Vector2(328f, 32f)));
                    list.Add(new SpikeBlock(new Vector2(360f, 96f)));
                    list.Add(new SpikeBlock(new Vector2(392f, 160f)));
                    list.Add(new SpikeBlock(new Vector2(424f, 224f)));
                    return list;
                }
                case 16:
                {
                    // The only addition for level 16: one stalactite at (368, 0) over the
                    // first-pass floor.
                    list.Add(new StalactiteBlock(new Vector2(368f, 0f)));
                    return list;
                }
                case 17:
                {
                    // Starts just above 120 and adds 64 until x reaches 560. This gives x ≈ 120,
                    // 184, 248, 312, 376, 440 and 504, seven stalactites in all; the next value,
                    // 568, fails the test.
                    float x = 0.00001f + 120f;
                    while (x < 560f)
                    {
                        list.Add(new StalactiteBlock(new Vector2(x, 0f)));
                        x += 64f;
                    }
                    return list;
                }
                case 18:
                {
                    // Level 18 has three rows. The top row is at y ≈ 70.4 and runs from x = 0
                    // while x is below 672, leaving out x = 320.
                    for (int x = 0; x < 672; x += blockSize)
                    {
                        if (x != 320)
                        {
                            list.Add(new NormalBlock(new Vector2(x, 70.399994f)));
                        }
                    }
                    // The middle row, at y = 275.2, starts at x = 128 rather than 0 and leaves out
                    // x = 384 and 448.
                    for (int x = 128; x < windowWidth; x += blockSize)
                    {
                        if ((x != 384) && (x != 448))
                        {
                            list.Add(new NormalBlock(new Vector2(x, 275.2f)));
                        }
                    }
                    // The bottom row, at y = 512, spans the full width and leaves out x = 256, 320
                    // and 384.
                    for (int x = 0; x < windowWidth; x += blockSize)
                    {
                        if (((x != 256) && (x != 320)) && (x != 384))
                        {
                            list.Add(new NormalBlock(new Vector2(x, 512f)));
                        }
                    }
                    // The first six lava blocks sit at exactly the x values skipped in each row:
                    // 320 on top, 384 and 448 in the middle, and 256, 320 and 384 at the bottom.
                    // The gaps turn into lava only where the blockSize steps hit those values. The
                    // remaining lava sits at x = -64, -128, -112 and 880.
                    list.Add(new LavaBlock(new Vector2(320f, 70.399994f)));
                    list.Add(new LavaBlock(new Vector2(384f, 275.2f)));
                    list.Add(new LavaBlock(new Vector2(448f, 275.2f)));
                    list.Add(new LavaBlock(new Vector2(256f, 512f)));
                    list.Add(new LavaBlock(new Vector2(320f, 512f)));
                    list.Add(new LavaBlock(new Vector2(384f, 512f)));
                    list.Add(new LavaBlock(new Vector2(-64f, 70.399994f)));
                    list.Add(new LavaBlock(new Vector2(-128f, 70.399994f)));
                    list.Add(new LavaBlock(new Vector2(880f, 416f)));
                    list.Add(new LavaBlock(new Vector2(880f, 352f)));
                    list.Add(new LavaBlock(new Vector2(880f, 288f)));
                    list.Add(new LavaBlock(new Vector2(-112f, 416f)));
                    list.Add(new LavaBlock(new Vector2(-112f, 352f)));
                    return list;
                }
                case 19:
                {
                    // Level 19 has three spans. Normal blocks run from 0 to below 192 and from 576
                    // to below windowWidth, all at y = 416.
                    for (int x = 0; x < 192; x += blockSize)
                    {
                        list.Add(new NormalBlock(new Vector2(x, 416f)));
                    }
                    // The middle span, from 192 to below 576, pairs a stalactite at y = 0 with a
                    // lava block at y = 416 in each column.
                    for (int x = 192; x < 576; x += blockSize)
                    {
                        list.Add(new StalactiteBlock(new Vector2(x, 0f)));
                        list.Add(new LavaBlock(new Vector2(x, 416f)));
                    }
                    for (int x = 576; x < windowWidth; x += blockSize)
                    {
                        list.Add(new NormalBlock(new Vector2(x, 416f)));
                    }
                    return list;
                }
                case 20:
                {
                    // Level 20 has four platform pairs at y = 304: 0/64, 192/256, 480/544 and
                    // 672/736. The three stalactites at x = 128, 368 and 608 fall between those
                    // pairs, and a full row of lava covers y = 416.
                    list.Add(new NormalBlock(new Vector2(0f, 304f)));
                    list.Add(new NormalBlock(new Vector2(64f, 304f)));
                    list.Add(new NormalBlock(new Vector2(192f, 304f)));
                    list.Add(new NormalBlock(new Vector2(256f, 304f)));
                    list.Add(new NormalBlock(new Vector2(736f, 304f)));
                    list.Add(new NormalBlock(new Vector2(672f, 304f)));
                    list.Add(new NormalBlock(new Vector2(544f, 304f)));
                    list.Add(new NormalBlock(new Vector2(480f, 304f)));
                    list.Add(new StalactiteBlock(new Vector2(128f, 0f)));
                    list.Add(new StalactiteBlock(new Vector2(368f, 0f)));
                    list.Add(new StalactiteBlock(new Vector2(608f, 0f)));
                    for (int x = 0; x < windowWidth; x += blockSize)
                    {
                        list.Add(new LavaBlock(new Vector2(x, 416f)));
                    }
                    return list;
                }
                case 21:
                {
                    // Level 21 adds one moving block, three stalactites 400 apart, two normal
                    // blocks left of x = 0, and a SecretBlock.
                    list.Add(new MovingBlock(new Vector2(100f, 352f), 2f, new Vector2(1500f, 352f)));
                    list.Add(new StalactiteBlock(new Vector2(400f, 0f)));
                    list.Add(new StalactiteBlock(new Vector2(800f, 0f)));
                    list.Add(new StalactiteBlock(new Vector2(1200f, 0f)));
                    // The blocks at x = -128 and -256 are list entries 4 and 5, because one moving
                    // block and three stalactites are added before them. The visibility test below
                    // depends on that order.
                    list.Add(new NormalBlock(new Vector2(-128f, 416f)));
                    list.Add(new NormalBlock(new Vector2(-256f, 416f)));
                    list.Add(new SecretBlock(new Vector2(-448f, 479f)));
                    // Unless CurrentPlayer.CharacterNum is 6, the two normal blocks at entries 4
                    // and 5 get Visible set to false. The SecretBlock at entry 6 is left as built.
                    if (Charlie.CurrentPlayer.CharacterNum != 6)
                    {
                        list[4].Visible = false;
                        list[5].Visible = false;
                    }
                    return list;
                }
                case 22:
                {
                    // Level 22: two blocks at the top left and three moving blocks whose two
                    // vectors share the same x. The outer two run between y = 384 and 128 with 2f.
                    // The middle one starts at 128, ends at 384 and uses 4f.
                    list.Add(new NormalBlock(new Vector2(0f, 128f)));
                    list.Add(new NormalBlock(new Vector2(64f, 128f)));
                    list.Add(new MovingBlock(new Vector2(200f, 384f), 2f, new Vector2(200f, 128f)));
                    list.Add(new MovingBlock(new Vector2(600f, 384f), 2f, new Vector2(600f, 128f)));
                    list.Add(new MovingBlock(new Vector2(400f, 128f), 4f, new Vector2(400f, 384f)));
                    // Lava grid: rows from windowHeight down to 352 inclusive, and columns from
                    // -64 up to windowWidth inclusive. If windowHeight is below 352, no row is
                    // added.
                    for (int y = windowHeight; y >= 352; y -= blockSize)
                    {
                        for (int x = -64; x <= windowWidth; x += blockSize)
                        {
                            list.Add(new LavaBlock(new Vector2(x, y)));
                        }
                    }
                    return list;
                }
                case 23:
                {
                    // Level 23: two blocks at y = 80 on the left, two rows of lava, and one moving
                    // block.
                    list.Add(new NormalBlock(new Vector2(0f, 80f)));
                    list.Add(new NormalBlock(new Vector2(64f, 80f)));
                    // Lava rows at y = 160 and 224, from x = -64 to windowWidth inclusive. Both
                    // rows leave out x = 256, so a one-column gap runs through both at the same x.
                    for (int x = -64; x <= windowWidth; x += blockSize)
                    {
                        if (x != 256)
                        {
                            list.Add(new LavaBlock(new Vector2(x, 160f)));
                            list.Add(new LavaBlock(new Vector2(x, 224f)));
                        }
                    }
                    // A moving block at y = 384 between x = 64 and 672 with the float 8f, the
                    // largest value given to any moving block in this method.
                    list.Add(new MovingBlock(new Vector2(64f, 384f), 8f, new Vector2(672f, 384f)));
                    return list;
                }
                case 24:
                {
                    // Level 24 has two floor levels, y = 832 and y = 416. Each has blocks near the
                    // left edge, and the lower level also has four on the right from 640 to 832.
                    list.Add(new NormalBlock(new Vector2(-64f, 832f)));
                    list.Add(new NormalBlock(new Vector2(0f, 832f)));
                    list.Add(new NormalBlock(new Vector2(64f, 832f)));
                    list.Add(new NormalBlock(new Vector2(640f, 832f)));
                    list.Add(new NormalBlock(new Vector2(704f, 832f)));
                    list.Add(new NormalBlock(new Vector2(768f, 832f)));
                    list.Add(new NormalBlock(new Vector2(832f, 832f)));
                    list.Add(new NormalBlock(new Vector2(0f, 416f)));
                    list.Add(new NormalBlock(new Vector2(64f, 416f)));
                    list.Add(new NormalBlock(new Vector2(640f, 416f)));
                    list.Add(new NormalBlock(new Vector2(-64f, 416f)));
                    // Stalactites at y = 480 with x = 192, 320 and 448, then at y = 64 shifted 64
                    // right, at 256, 384 and 512.
                    list.Add(new StalactiteBlock(new Vector2(192f, 480f)));
                    list.Add(new StalactiteBlock(new Vector2(320f, 480f)));
                    list.Add(new StalactiteBlock(new Vector2(448f, 480f)));
                    list.Add(new StalactiteBlock(new Vector2(256f, 64f)));
                    list.Add(new StalactiteBlock(new Vector2(384f, 64f)));
                    list.Add(new StalactiteBlock(new Vector2(512f, 64f)));
                    // A moving block at x = 736 whose two vectors run from y = 768 to y = 352,
                    // spanning the two floor levels.
                    list.Add(new MovingBlock(new Vector2(736f, 768f), 2f, new Vector2(736f, 352f)));
                    // Lava from x = 128 to below 640 fills the stretch between the left and right
                    // blocks on both levels, at y = 832 and y = 416.
                    for (int x = 128; x < 640; x += blockSize)
                    {
                        list.Add(new LavaBlock(new Vector2(x, 832f)));
                        list.Add(new LavaBlock(new Vector2(x, 416f)));
                    }
                    // Two more blocks at y = 768, at x = 0 and -64, appended after the lava.
                    list.Add(new NormalBlock(new Vector2(0f, 768f)));
                    list.Add(new NormalBlock(new Vector2(-64f, 768f)));
                    return list;
                }
                case 25:
                {
                    // Level 25: two moving blocks at y = 96 and y = 384, then four stalactites 192
                    // apart from x = 1664.
                    list.Add(new MovingBlock(new Vector2(0f, 96f), 2f, new Vector2(1000f, 96f)));
                    list.Add(new MovingBlock(new Vector2(1500f, 384f), 2f, new Vector2(2500f, 384f)));
                    // list[1] is the second moving block, added on the line above; the cast
                    // depends on that position. It then receives UpdateRect with 700 as the first
                    // argument and ExtraStartPos of (700, 0), the same 700 in both places. Levels
                    // 37 and 44 follow this pattern with 320 and -320 in the y place.
                    MovingBlock movingBlock = (MovingBlock) list[1];
                    movingBlock.UpdateRect(700, 0, 0, 0);
                    movingBlock.ExtraStartPos = new Vector2(700f, 0f);
                    list.Add(new StalactiteBlock(new Vector2(1664f, 0f)));
                    list.Add(new StalactiteBlock(new Vector2(1856f, 0f)));
                    list.Add(new StalactiteBlock(new Vector2(2048f, 0f)));
                    list.Add(new StalactiteBlock(new Vector2(2240f, 0f)));
                    return list;
                }
                case 26:
                {
                    // Level 26 is a tall vertical level: one moving block at x = 96 whose vectors
                    // run from y = 960 up to -608, using 3.5f.
                    list.Add(new MovingBlock(new Vector2(96f, 960f), 3.5f, new Vector2(96f, -608f)));
                    // Lava rows at y = 1088 up to below 1216, each running from x = -64 to 864
                    // inclusive.
                    for (int y = 1088; y < 1216; y += blockSize)
                    {
                        for (int x = -64; x <= 864; x += blockSize)
                        {
                            list.Add(new LavaBlock(new Vector2(x, y)));
                        }
                    }
                    // A wall at x = 192 from y = 1024 up to -608 inclusive, running the length of
                    // the moving block's path.
                    for (int y = 1024; y >= -608; y -= blockSize)
                    {
                        list.Add(new NormalBlock(new Vector2(192f, y)));
                    }
                    // Three stalactites, each with a normal block exactly 320 below it: (288,
                    // -512) with (288, -192), (736, -160) with (736, 160), and (288, 192) with
                    // (288, 512). One more block sits at (512, 960).
                    list.Add(new StalactiteBlock(new Vector2(288f, -512f)));
                    list.Add(new StalactiteBlock(new Vector2(736f, -160f)));
                    list.Add(new StalactiteBlock(new Vector2(288f, 192f)));
                    list.Add(new NormalBlock(new Vector2(288f, -192f)));
                    list.Add(new NormalBlock(new Vector2(736f, 160f)));
                    list.Add(new NormalBlock(new Vector2(288f, 512f)));
                    list.Add(new NormalBlock(new Vector2(512f, 960f)));
                    return list;
                }
                case 27:
                {
                    // Level 27: four moving blocks using 2f. The two horizontal ones run between x
                    // = 660 and 66 at y = 416 and at y ≈ -177.33, in opposite directions. The two
                    // vertical ones, at x = 0 and x = 736, run between those same two y values.
                    list.Add(new MovingBlock(new Vector2(660f, 416f), 2f, new Vector2(66f, 416f)));
                    list.Add(new MovingBlock(new Vector2(66f, -177.33333f), 2f, new Vector2(660f, -177.33333f)));
                    list.Add(new MovingBlock(new Vector2(0f, -177.33333f), 2f, new Vector2(0f, 416f)));
                    list.Add(new MovingBlock(new Vector2(736f, 416f), 2f, new Vector2(736f, -177.33333f)));
                    // Five stalactites: two at y = -300 on the left and right edges, one at (368,
                    // ≈ -440), and two at y ≈ 156.
                    list.Add(new StalactiteBlock(new Vector2(0f, -300f)));
                    list.Add(new StalactiteBlock(new Vector2(736f, -300f)));
                    list.Add(new StalactiteBlock(new Vector2(368f, -439.99997f)));
                    list.Add(new StalactiteBlock(new Vector2(168f, 155.99998f)));
                    list.Add(new StalactiteBlock(new Vector2(568f, 155.99998f)));
                    // Lava rows from y = 544 to below 672, each spanning x = -64 to 864 inclusive.
                    for (int y = 544; y < 672; y += blockSize)
                    {
                        for (int x = -64; x <= 864; x += blockSize)
                        {
                            list.Add(new LavaBlock(new Vector2(x, y)));
                        }
                    }
                    return list;
                }
                case 28:
                {
                    // Level 28's float loop runs from 208 by 64 while x is 568 or less: 208, 272,
                    // 336, 400, 464 and 528, six blocks at y = 288. The next value, 592, ends the
                    // loop.
                    for (float x = 208f; x <= 568f; x += 64f)
                    {
                        list.Add(new NormalBlock(new Vector2(x, 288f)));
                    }
                    // Blocks at the outer columns x = 32 and 704, first at y = 288 and then at y =
                    // -64, where x = 208 and 520 also get one.
                    list.Add(new NormalBlock(new Vector2(32f, 288f)));
                    list.Add(new NormalBlock(new Vector2(704f, 288f)));
                    list.Add(new NormalBlock(new Vector2(32f, -64f)));
                    list.Add(new NormalBlock(new Vector2(704f, -64f)));
                    list.Add(new NormalBlock(new Vector2(208f, -64f)));
                    list.Add(new NormalBlock(new Vector2(520f, -64f)));
                    // Stalactites at y = 0 directly below the four blocks at y = -64, then another
                    // four at y = -352.
                    list.Add(new StalactiteBlock(new Vector2(32f, 0f)));
                    list.Add(new StalactiteBlock(new Vector2(704f, 0f)));
                    list.Add(new StalactiteBlock(new Vector2(208f, 0f)));
                    list.Add(new StalactiteBlock(new Vector2(520f, 0f)));
                    list.Add(new StalactiteBlock(new Vector2(32f, -352f)));
                    list.Add(new StalactiteBlock(new Vector2(704f, -352f)));
                    list.Add(new StalactiteBlock(new Vector2(200f, -352f)));
                    list.Add(new StalactiteBlock(new Vector2(520f, -352f)));
                    // A moving block at x = 368 whose vectors run from y = 224 to y = -64.
                    list.Add(new MovingBlock(new Vector2(368f, 224f), 2f, new Vector2(368f, -64f)));
                    // Lava rows from y = 416 to below 544, each spanning x = -64 to 864 inclusive.
                    for (int y = 416; y < 544; y += blockSize)
                    {
                        for (int x = -64; x <= 864; x += blockSize)
                        {
                            list.Add(new LavaBlock(new Vector2(x, y)));
                        }
                    }
                    return list;
                }
                case 29:
                {
                    // Level 29 is a long horizontal level: spikes at y = 208 spread from x = 384
                    // to 3488, plus one at (3488, 0).
                    list.Add(new SpikeBlock(new Vector2(384f, 208f)));
                    list.Add(new SpikeBlock(new Vector2(1088f, 208f)));
                    list.Add(new SpikeBlock(new Vector2(1792f, 208f)));
                    list.Add(new SpikeBlock(new Vector2(2304f, 208f)));
                    list.Add(new SpikeBlock(new Vector2(2816f, 208f)));
                    list.Add(new SpikeBlock(new Vector2(3200f, 208f)));
                    list.Add(new SpikeBlock(new Vector2(3488f, 208f)));
                    list.Add(new SpikeBlock(new Vector2(3488f, 0f)));
                    // Four moving blocks at y = 240 with spans 128–640, 1472–704, 1536–2560 and
                    // 3392–2624, using 2f, 3f, 4f and 3f. A normal block at x = 3584 ends the
                    // level.
                    list.Add(new MovingBlock(new Vector2(128f, 240f), 2f, new Vector2(640f, 240f)));
                    list.Add(new MovingBlock(new Vector2(1472f, 240f), 3f, new Vector2(704f, 240f)));
                    list.Add(new MovingBlock(new Vector2(1536f, 240f), 4f, new Vector2(2560f, 240f)));
                    list.Add(new MovingBlock(new Vector2(3392f, 240f), 3f, new Vector2(2624f, 240f)));
                    list.Add(new NormalBlock(new Vector2(3584f, 240f)));
                    return list;
                }
                case 30:
                {
                    // Level 30 holds only one moving block at y = 352, between x = 68 and 668.
                    list.Add(new MovingBlock(new Vector2(68f, 352f), 2f, new Vector2(668f, 352f)));
                    return list;
                }
                case 31:
                {
                    // Level 31 uses <= windowWidth, unlike most floors here, so a block is also
                    // placed at x = windowWidth when windowWidth is a multiple of blockSize.
                    for (int x = 0; x <= windowWidth; x += blockSize)
                    {
                        list.Add(new NormalBlock(new Vector2(x, 352f)));
                    }
                    // Four stalactites at y = 0, 200 apart from x = 68.
                    list.Add(new StalactiteBlock(new Vector2(68f, 0f)));
                    list.Add(new StalactiteBlock(new Vector2(268f, 0f)));
                    list.Add(new StalactiteBlock(new Vector2(468f, 0f)));
                    list.Add(new StalactiteBlock(new Vector2(668f, 0f)));
                    return list;
                }
            }
            // Level 32 is handled outside the switches. It gets level 3's two-row layout with the
            // (736, 304) block, plus one Ghost at (100, 120) drawn with ghostTex.
            if (levelNumber == 32)
            {
                for (int x = 0; x < windowWidth; x += blockSize)
                {
                    list.Add(new NormalBlock(new Vector2(x, 416f)));
                    if (((x != 640) && (x != 704)) && (x != 768))
                    {
                        list.Add(new NormalBlock(new Vector2(x, 240f)));
                    }
                }
                list.Add(new NormalBlock(new Vector2(736f, 304f)));
                list.Add(new Ghost(new Vector2(100f, 120f), ghostTex));
                return list;
            }
            // Third switch, for levels 33 to 47. The cases appear out of numeric order (47, 46,
            // 45), which has no effect on which one is chosen.
            switch (levelNumber)
            {
                case 33:
                {
                    // Level 33: a floor at y = 896 from x = -64 to below 864.
                    for (int x = -64; x < 864; x += blockSize)
                    {
                        list.Add(new NormalBlock(new Vector2(x, 896f)));
                    }
                    // Two staircases. The first climbs left from (736, 784) to (96, 400), 160 left
                    // and 96 up per step, then ends at (0, 304). The second climbs right from
                    // (144, 192) to (736, -192), 96 up per step and mostly 160 apart in x.
                    list.Add(new NormalBlock(new Vector2(736f, 784f)));
                    list.Add(new NormalBlock(new Vector2(576f, 688f)));
                    list.Add(new NormalBlock(new Vector2(416f, 592f)));
                    list.Add(new NormalBlock(new Vector2(256f, 496f)));
                    list.Add(new NormalBlock(new Vector2(96f, 400f)));
                    list.Add(new NormalBlock(new Vector2(0f, 304f)));
                    list.Add(new NormalBlock(new Vector2(736f, -192f)));
                    list.Add(new NormalBlock(new Vector2(624f, -96f)));
                    list.Add(new NormalBlock(new Vector2(464f, 0f)));
                    list.Add(new NormalBlock(new Vector2(304f, 96f)));
                    list.Add(new NormalBlock(new Vector2(144f, 192f)));
                    // Three regular ghosts at increasing heights: (400, 640), (400, -192) and
                    // (640, -768).
                    list.Add(new Ghost(new Vector2(400f, 640f), ghostTex));
                    list.Add(new Ghost(new Vector2(400f, -192f), ghostTex));
                    list.Add(new Ghost(new Vector2(640f, -768f), ghostTex));
                    return list;
                }
                case 34:
                {
                    // Level 34: nine blocks mirrored around x = 368, since each pair's x values
                    // sum to 736 (192 with 544, 16 with 720), with the mirrored blocks sharing y
                    // values.
                    list.Add(new NormalBlock(new Vector2(368f, 192f)));
                    list.Add(new NormalBlock(new Vector2(192f, 128f)));
                    list.Add(new NormalBlock(new Vector2(16f, 64f)));
                    list.Add(new NormalBlock(new Vector2(192f, 288f)));
                    list.Add(new NormalBlock(new Vector2(16f, 352f)));
                    list.Add(new NormalBlock(new Vector2(544f, 128f)));
                    list.Add(new NormalBlock(new Vector2(720f, 64f)));
                    list.Add(new NormalBlock(new Vector2(544f, 288f)));
                    list.Add(new NormalBlock(new Vector2(720f, 352f)));
                    // Four regular ghosts at x = 208 and 544, each at y = 272 and y = 400.
                    list.Add(new Ghost(new Vector2(208f, 272f), ghostTex));
                    list.Add(new Ghost(new Vector2(208f, 400f), ghostTex));
                    list.Add(new Ghost(new Vector2(544f, 272f), ghostTex));
                    list.Add(new Ghost(new Vector2(544f, 400f), ghostTex));
                    return list;
                }
                case 35:
                {
                    // Level 35: a floor at y = 416 across the window.
                    for (int x = 0; x < windowWidth; x += blockSize)
                    {
                        list.Add(new NormalBlock(new Vector2(x, 416f)));
                    }
                    // A staircase for steps 2 to 5, with x = (step + 1) * blockSize and y =
                    // windowHeight - step * blockSize. Each block is one blockSize right of and
                    // one blockSize above the previous one, giving four blocks.
                    for (int step = 2; step < 6; step++)
                    {
                        list.Add(new NormalBlock(new Vector2((step + 1) * blockSize, windowHeight - (step * blockSize))));
                    }
                    // Three loose blocks at (448, 224), (512, 288) and (672, 352).
                    list.Add(new NormalBlock(new Vector2(448f, 224f)));
                    list.Add(new NormalBlock(new Vector2(512f, 288f)));
                    list.Add(new NormalBlock(new Vector2(672f, 352f)));
                    // One ghost at the origin drawn with slimerGhostTex, with Slimer set in an
                    // object initializer after the constructor runs.
                    list.Add(new Ghost(new Vector2(0f, 0f), slimerGhostTex) { Slimer = true });
                    return list;
                }
                case 36:
                {
                    // Level 36: a floor at y = 416 across the window.
                    for (int x = 0; x < windowWidth; x += blockSize)
                    {
                        list.Add(new NormalBlock(new Vector2(x, 416f)));
                    }
                    // Two moving blocks running between y = 352 and 80, the left one starting low
                    // and the right one starting high. Three blocks at y = 80, 200 apart, sit
                    // between them.
                    list.Add(new MovingBlock(new Vector2(50f, 352f), 2f, new Vector2(50f, 80f)));
                    list.Add(new MovingBlock(new Vector2(700f, 80f), 2f, new Vector2(700f, 352f)));
                    list.Add(new NormalBlock(new Vector2(168f, 80f)));
                    list.Add(new NormalBlock(new Vector2(368f, 80f)));
                    list.Add(new NormalBlock(new Vector2(568f, 80f)));
                    // Three slimer ghosts are centred on x = 400, 280 and 520 by subtracting half
                    // the texture width. Width / 2 is integer division, so an odd width leaves the
                    // ghost half a pixel right of centre.
                    list.Add(new Ghost(new Vector2(400 - (slimerGhostTex.Width / 2), 144f), slimerGhostTex) { Slimer = true });
                    list.Add(new Ghost(new Vector2((280f - (slimerGhostTex.Width / 2)), 192f), slimerGhostTex) { Slimer = true });
                    list.Add(new Ghost(new Vector2((520f - (slimerGhostTex.Width / 2)), 192f), slimerGhostTex) { Slimer = true });
                    return list;
                }
                case 37:
                {
                    // Level 37: a floor at y = 416 from x = -64 to below 864.
                    for (int x = -64; x < 864; x += blockSize)
                    {
                        list.Add(new NormalBlock(new Vector2(x, 416f)));
                    }
                    // Each moving block gets an ExtraStartPos and an UpdateRect call with the same
                    // y offset: 320 for the block at x = 468 and -320 for the one at x = 268. The
                    // two are set together, so a change to one should be matched in the other.
                    MovingBlock lowerBlock = new MovingBlock(new Vector2(468f, -160f), 2f, new Vector2(468f, 352f)) {
                        ExtraStartPos = new Vector2(0f, 320f)
                    };
                    lowerBlock.UpdateRect(0, 320, 0, 0);
                    MovingBlock upperBlock = new MovingBlock(new Vector2(268f, -160f), 2f, new Vector2(268f, -672f)) {
                        ExtraStartPos = new Vector2(0f, -320f)
                    };
                    upperBlock.UpdateRect(0, -320, 0, 0);
                    list.Add(lowerBlock);
                    list.Add(upperBlock);
                    // Two slimer ghosts at y = 560 near x = 200 and 600, and a third at (-256,
                    // -720).
                    list.Add(new Ghost(new Vector2(200 - (ghostTex.Width / 2), 560f), slimerGhostTex) { Slimer = true });
                    list.Add(new Ghost(new Vector2((600f - (ghostTex.Width / 2)), 560f), slimerGhostTex) { Slimer = true });
                    list.Add(new Ghost(new Vector2(-256f, -720f), slimerGhostTex) { Slimer = true });
                    return list;
                }
                case 38:
                {
                    // Level 38: three blocks on each side at y = 352, with three gravestones 160
                    // apart between them.
                    list.Add(new NormalBlock(new Vector2(0f, 352f)));
                    list.Add(new NormalBlock(new Vector2(64f, 352f)));
                    list.Add(new NormalBlock(new Vector2(128f, 352f)));
                    list.Add(new Gravestone(new Vector2(256f, 352f)));
                    list.Add(new Gravestone(new Vector2(416f, 352f)));
                    list.Add(new Gravestone(new Vector2(576f, 352f)));
                    list.Add(new NormalBlock(new Vector2(704f, 352f)));
                    list.Add(new NormalBlock(new Vector2(768f, 352f)));
                    return list;
                }
                case 39:
                {
                    // Level 39: two blocks on the right at y = 416.
                    list.Add(new NormalBlock(new Vector2(736f, 416f)));
                    list.Add(new NormalBlock(new Vector2(672f, 416f)));
                    // Gravestones climbing left: (560, 320), (448, 224), (336, 128), 112 left and
                    // 96 up per step. Four more follow at fixed points.
                    list.Add(new Gravestone(new Vector2(560f, 320f)));
                    list.Add(new Gravestone(new Vector2(448f, 224f)));
                    list.Add(new Gravestone(new Vector2(336f, 128f)));
                    list.Add(new Gravestone(new Vector2(32f, 80f)));
                    list.Add(new Gravestone(new Vector2(96f, 80f)));
                    list.Add(new Gravestone(new Vector2(0f, 288f)));
                    list.Add(new Gravestone(new Vector2(192f, 288f)));
                    // Spikes at y = 416 from x = 608 down by blockSize while x stays above -64.
                    // They cover the ground left of the blocks at 672 and 736.
                    for (int x = 608; x > -64; x -= blockSize)
                    {
                        list.Add(new SpikeBlock(new Vector2(x, 416f)));
                    }
                    return list;
                }
                case 40:
                {
                    // Level 40: two blocks at y = 320, at x = 0 and -64.
                    list.Add(new NormalBlock(new Vector2(0f, 320f)));
                    list.Add(new NormalBlock(new Vector2(-64f, 320f)));
                    // For steps 1 to 6 the right gravestone lands at x = 64 * step * 2.25: 144,
                    // 288, 432, 576, 720 and 864. The left one lands at -64 minus the same amount:
                    // -208, -352, -496, -640, -784 and -928. All sit at y = 320, spaced 144 apart
                    // outward from the two blocks.
                    for (int step = 1; step < 7; step++)
                    {
                        list.Add(new Gravestone(new Vector2(-64f - (64f * (step * 2.25f)), 320f)));
                        list.Add(new Gravestone(new Vector2(64f * (step * 2.25f), 320f)));
                    }
                    return list;
                }
                case 41:
                {
                    // Level 41: two blocks at the bottom middle, and four plain gravestones
                    // mirrored around x = 368 at y = 352 and 160.
                    list.Add(new NormalBlock(new Vector2(336f, 416f)));
                    list.Add(new NormalBlock(new Vector2(400f, 416f)));
                    list.Add(new Gravestone(new Vector2(176f, 352f)));
                    list.Add(new Gravestone(new Vector2(560f, 352f)));
                    list.Add(new Gravestone(new Vector2(176f, 160f)));
                    list.Add(new Gravestone(new Vector2(560f, 160f)));
                    // These three gravestones have SpawnRegular set to true; the others keep the
                    // property's default.
                    list.Add(new Gravestone(new Vector2(0f, 256f)) { SpawnRegular = true });
                    list.Add(new Gravestone(new Vector2(736f, 256f)) { SpawnRegular = true });
                    list.Add(new Gravestone(new Vector2(368f, 64f)) { SpawnRegular = true });
                    return list;
                }
                case 42:
                {
                    // Level 42: three blocks on the right at y = 416 and gravestones placed across
                    // the screen.
                    list.Add(new NormalBlock(new Vector2(736f, 416f)));
                    list.Add(new NormalBlock(new Vector2(672f, 416f)));
                    list.Add(new NormalBlock(new Vector2(608f, 416f)));
                    list.Add(new Gravestone(new Vector2(160f, 352f)));
                    list.Add(new Gravestone(new Vector2(32f, 256f)));
                    // A row at y = 192 from x = 224 to below 608.
                    for (int x = 224; x < 608; x += blockSize)
                    {
                        list.Add(new NormalBlock(new Vector2(x, 192f)));
                    }
                    list.Add(new Gravestone(new Vector2(688f, 128f)));
                    list.Add(new Gravestone(new Vector2(512f, 64f)));
                    list.Add(new Gravestone(new Vector2(288f, 64f)));
                    list.Add(new Gravestone(new Vector2(64f, 64f)));
                    // The two gravestones on the floor, at x = 448 and 288, have SpawnSlimer set
                    // to true.
                    list.Add(new Gravestone(new Vector2(448f, 416f)) { SpawnSlimer = true });
                    list.Add(new Gravestone(new Vector2(288f, 416f)) { SpawnSlimer = true });
                    return list;
                }
                case 43:
                {
                    // Level 43 spans a tall vertical range, mostly at negative y. A stack of
                    // gravestones at x = 368 ends in one with SpawnRegular, and a row of blocks
                    // runs right from it.
                    list.Add(new Gravestone(new Vector2(368f, -832f)));
                    list.Add(new Gravestone(new Vector2(368f, -704f)));
                    list.Add(new Gravestone(new Vector2(368f, -576f)));
                    list.Add(new Gravestone(new Vector2(368f, -448f)) { SpawnRegular = true });
                    list.Add(new NormalBlock(new Vector2(432f, -448f)));
                    list.Add(new NormalBlock(new Vector2(496f, -448f)));
                    list.Add(new NormalBlock(new Vector2(560f, -448f)));
                    list.Add(new NormalBlock(new Vector2(624f, -448f)));
                    // A column of gravestones at x = 688 descends from y = -448. Its lowest one,
                    // at -64, has SpawnSlimer set.
                    list.Add(new Gravestone(new Vector2(688f, -448f)));
                    list.Add(new Gravestone(new Vector2(688f, -384f)));
                    list.Add(new Gravestone(new Vector2(688f, -320f)));
                    list.Add(new Gravestone(new Vector2(688f, -256f)));
                    list.Add(new Gravestone(new Vector2(688f, -192f)));
                    list.Add(new Gravestone(new Vector2(688f, -64f)) { SpawnSlimer = true });
                    // A row at y = -64 with a SpawnSlimer gravestone at x = 368 among the blocks,
                    // ending at a gravestone column at x = 48.
                    list.Add(new NormalBlock(new Vector2(432f, -64f)));
                    list.Add(new NormalBlock(new Vector2(496f, -64f)));
                    list.Add(new NormalBlock(new Vector2(560f, -64f)));
                    list.Add(new NormalBlock(new Vector2(624f, -64f)));
                    list.Add(new NormalBlock(new Vector2(304f, -64f)));
                    list.Add(new Gravestone(new Vector2(368f, -64f)) { SpawnSlimer = true });
                    list.Add(new NormalBlock(new Vector2(240f, -64f)));
                    list.Add(new NormalBlock(new Vector2(176f, -64f)));
                    list.Add(new NormalBlock(new Vector2(112f, -64f)));
                    list.Add(new Gravestone(new Vector2(48f, -64f)));
                    list.Add(new Gravestone(new Vector2(48f, 0f)));
                    list.Add(new Gravestone(new Vector2(48f, 192f)));
                    list.Add(new Gravestone(new Vector2(48f, 384f)));
                    list.Add(new Gravestone(new Vector2(48f, 576f)));
                    // A row at y = 576 from x = 112 to 368, plus a lone block at (368, -1152).
                    list.Add(new NormalBlock(new Vector2(112f, 576f)));
                    list.Add(new NormalBlock(new Vector2(176f, 576f)));
                    list.Add(new NormalBlock(new Vector2(240f, 576f)));
                    list.Add(new NormalBlock(new Vector2(304f, 576f)));
                    list.Add(new NormalBlock(new Vector2(368f, 576f)));
                    list.Add(new NormalBlock(new Vector2(368f, -1152f)));
                    // These column loops place blocks at y = -960 + blockSize * row, so each row
                    // index is one block height. The column at x = 304 covers rows -2 to 8, and
                    // the one at 432 covers rows -2 to 6.
                    for (int row = -2; row < 9; row++)
                    {
                        list.Add(new NormalBlock(new Vector2(304f, -960 + (blockSize * row))));
                    }
                    for (int row = -2; row < 7; row++)
                    {
                        list.Add(new NormalBlock(new Vector2(432f, -960 + (blockSize * row))));
                    }
                    // A row at y = -576 for columns 1 to 5, at x = 432 + blockSize * column,
                    // running right from the x = 432 column.
                    for (int column = 1; column < 6; column++)
                    {
                        list.Add(new NormalBlock(new Vector2(432 + (blockSize * column), -576f)));
                    }
                    // A column at x = 752 for rows 6 to 14, and a shorter one at x = 624 for rows
                    // 9 to 12.
                    for (int row = 6; row < 15; row++)
                    {
                        list.Add(new NormalBlock(new Vector2(752f, -960 + (blockSize * row))));
                    }
                    for (int row = 9; row < 13; row++)
                    {
                        list.Add(new NormalBlock(new Vector2(624f, -960 + (blockSize * row))));
                    }
                    // Offsets from -6.5 to 2.5 in steps of 1 give ten blocks at y = -192 with x =
                    // 400 + 64 * offset: -16, 48, 112 and so on up to 560.
                    for (float offset = -6.5f; offset < 3.5f; offset += 1f)
                    {
                        list.Add(new NormalBlock(new Vector2(400f + (64f * offset), -192f)));
                    }
                    // Rows 13 to 24 each get a block at x = -16. The inner column at x = 112
                    // leaves out rows 13, 23 and 24, so it covers rows 14 to 22 only.
                    for (int row = 13; row < 25; row++)
                    {
                        list.Add(new NormalBlock(new Vector2(-16f, -960 + (blockSize * row))));
                        if ((((row != 13) && (row != 23)) && (row != 24)) && (row != 25))
                        {
                            list.Add(new NormalBlock(new Vector2(112f, -960 + (blockSize * row))));
                        }
                    }
                    return list;
                }
                case 44:
                {
                    // Level 44: a floor at y = 416 from x = -64 to below 864.
                    for (int x = -64; x < 864; x += blockSize)
                    {
                        list.Add(new NormalBlock(new Vector2(x, 416f)));
                    }
                    // Three moving blocks, each set up with ExtraStartPos and a matching
                    // UpdateRect y offset. The first and third use 320 and the second uses -320.
                    // Their paths run through y = -160 and -672, extending the climb upward.
                    MovingBlock firstBlock = new MovingBlock(new Vector2(268f, -160f), 2f, new Vector2(268f, 352f)) {
                        ExtraStartPos = new Vector2(0f, 320f)
                    };
                    firstBlock.UpdateRect(0, 320, 0, 0);
                    MovingBlock secondBlock = new MovingBlock(new Vector2(468f, -160f), 2f, new Vector2(468f, -672f)) {
                        ExtraStartPos = new Vector2(0f, -320f)
                    };
                    secondBlock.UpdateRect(0, -320, 0, 0);
                    MovingBlock thirdBlock = new MovingBlock(new Vector2(268f, -1184f), 2f, new Vector2(268f, -672f)) {
                        ExtraStartPos = new Vector2(0f, 320f)
                    };
                    thirdBlock.UpdateRect(0, 320, 0, 0);
                    list.Add(firstBlock);
                    list.Add(secondBlock);
                    list.Add(thirdBlock);
                    // Three blocks at y = -1248, 200 apart from x = 168.
                    list.Add(new NormalBlock(new Vector2(168f, -1248f)));
                    list.Add(new NormalBlock(new Vector2(368f, -1248f)));
                    list.Add(new NormalBlock(new Vector2(568f, -1248f)));
                    // Regular and slimer ghosts: two high at y = -2464, two slimers at x = 600,
                    // and two regular ones at x = -80.
                    list.Add(new Ghost(new Vector2((200f - (ghostTex.Width / 2)), -2464f), ghostTex));
                    list.Add(new Ghost(new Vector2((1280f - (ghostTex.Width / 2)), -2464f), ghostTex));
                    list.Add(new Ghost(new Vector2(600f, -96f), slimerGhostTex) { Slimer = true });
                    list.Add(new Ghost(new Vector2(600f, 224f), slimerGhostTex) { Slimer = true });
                    list.Add(new Ghost(new Vector2(-80f, -928f), ghostTex));
                    list.Add(new Ghost(new Vector2(-80f, -608f), ghostTex));
                    return list;
                }
                case 47:
                {
                    // Level 47: one long floor at y = 352 from x = 0 to below 3200.
                    for (int x = 0; x < 3200; x += blockSize)
                    {
                        list.Add(new NormalBlock(new Vector2(x, 352f)));
                    }
                    // Ten ghosts spread along the floor, both far above and far below it, using
                    // the plain texture and then the slimer texture with Slimer set.
                    list.Add(new Ghost(new Vector2(448f, 432f), ghostTex));
                    list.Add(new Ghost(new Vector2(896f, 528f), ghostTex));
                    list.Add(new Ghost(new Vector2(896f, -144f), ghostTex));
                    list.Add(new Ghost(new Vector2(1344f, 624f), ghostTex));
                    list.Add(new Ghost(new Vector2(1344f, -240f), slimerGhostTex) { Slimer = true });
                    list.Add(new Ghost(new Vector2(1792f, -192f), slimerGhostTex) { Slimer = true });
                    list.Add(new Ghost(new Vector2(2560f, 888f), ghostTex));
                    list.Add(new Ghost(new Vector2(2880f, -576f), slimerGhostTex) { Slimer = true });
                    list.Add(new Ghost(new Vector2(3136f, -576f), slimerGhostTex) { Slimer = true });
                    list.Add(new Ghost(new Vector2(3392f, 1152f), slimerGhostTex) { Slimer = true });
                    return list;
                }
                case 46:
                {
                    // Level 46: two blocks at x = -64 and 0, with gravestones mirrored around x =
                    // -32. Each left/right pair's x values sum to -64 and the pair shares y and
                    // spawn settings, for example -576 with 512 at y = 416, both SpawnRegular.
                    list.Add(new NormalBlock(new Vector2(-64f, 416f)));
                    list.Add(new NormalBlock(new Vector2(0f, 416f)));
                    list.Add(new Gravestone(new Vector2(-320f, 416f)));
                    list.Add(new Gravestone(new Vector2(-832f, 416f)));
                    list.Add(new Gravestone(new Vector2(-1248f, 304f)));
                    list.Add(new Gravestone(new Vector2(-1088f, 192f)));
                    list.Add(new Gravestone(new Vector2(-576f, 192f)));
                    list.Add(new Gravestone(new Vector2(256f, 416f)));
                    list.Add(new Gravestone(new Vector2(768f, 416f)));
                    list.Add(new Gravestone(new Vector2(1184f, 304f)));
                    list.Add(new Gravestone(new Vector2(1024f, 192f)));
                    list.Add(new Gravestone(new Vector2(512f, 192f)));
                    list.Add(new Gravestone(new Vector2(256f, 192f)));
                    list.Add(new Gravestone(new Vector2(-320f, 192f)));
                    list.Add(new Gravestone(new Vector2(-576f, 416f)) { SpawnRegular = true });
                    list.Add(new Gravestone(new Vector2(-1088f, 416f)) { SpawnSlimer = true });
                    list.Add(new Gravestone(new Vector2(-832f, 192f)) { SpawnRegular = true });
                    list.Add(new Gravestone(new Vector2(512f, 416f)) { SpawnRegular = true });
                    list.Add(new Gravestone(new Vector2(1024f, 416f)) { SpawnSlimer = true });
                    list.Add(new Gravestone(new Vector2(768f, 192f)) { SpawnRegular = true });
                    return list;
                }
                case 45:
                {
                    // When column reaches 5 it is set to 9 before the block is added. The loop
                    // therefore places columns 1 to 4 and 9 to 13, nine blocks at x = windowWidth
                    // - blockSize * column, leaving out columns 5 to 8.
                    for (int column = 1; column < 14; column++)
                    {
                        if (column == 5)
                        {
                            column = 9;
                        }
                        list.Add(new NormalBlock(new Vector2(windowWidth - (blockSize * column), 416f)));
                    }
                    // Four SpawnRegular gravestones at y = 416, from x = 480 down to 288 in steps
                    // of 64.
                    list.Add(new Gravestone(new Vector2(480f, 416f)) { SpawnRegular = true });
                    list.Add(new Gravestone(new Vector2(416f, 416f)) { SpawnRegular = true });
                    list.Add(new Gravestone(new Vector2(352f, 416f)) { SpawnRegular = true });
                    list.Add(new Gravestone(new Vector2(288f, 416f)) { SpawnRegular = true });
                    list.Add(new NormalBlock(new Vector2(0f, 320f)));
                    // The same jump for columns 1 to 10 places columns 1 to 4, 9 and 10: six
                    // blocks at y = 256.
                    for (int column = 1; column < 11; column++)
                    {
                        if (column == 5)
                        {
                            column = 9;
                        }
                        list.Add(new NormalBlock(new Vector2(windowWidth - (blockSize * column), 256f)));
                    }
                    // Four SpawnSlimer gravestones at y = 256, at the same x values as the row
                    // below.
                    list.Add(new Gravestone(new Vector2(480f, 256f)) { SpawnSlimer = true });
                    list.Add(new Gravestone(new Vector2(416f, 256f)) { SpawnSlimer = true });
                    list.Add(new Gravestone(new Vector2(352f, 256f)) { SpawnSlimer = true });
                    list.Add(new Gravestone(new Vector2(288f, 256f)) { SpawnSlimer = true });
                    list.Add(new NormalBlock(new Vector2(736f, 160f)));
                    // Offsets from 3.5 to 12.5 give ten blocks at y = 96 with x = 800 - 64 *
                    // offset, from 576 down to 0.
                    for (float offset = 3.5f; offset < 13.5f; offset += 1f)
                    {
                        list.Add(new NormalBlock(new Vector2(800f - (64f * offset), 96f)));
                    }
                    return list;
                }
            }
            // Level 48 is handled outside the switches: one row of conveyors at y = 416 from x =
            // -64 to below 864, all given -0.7.
            if (levelNumber == 48)
            {
                for (int x = -64; x < 864; x += blockSize)
                {
                    list.Add(new Conveyor(new Vector2(x, 416f), -0.7f));
                }
                return list;
            }
            // Fourth switch, for levels 49 to 63. Every case returns at once except 63, which
            // breaks.
            switch (levelNumber)
            {
                case 49:
                {
                    // Level 49: two blocks on the left at y = 416.
                    list.Add(new NormalBlock(new Vector2(-32f, 416f)));
                    list.Add(new NormalBlock(new Vector2(32f, 416f)));
                    // Lower conveyors: x = 96 to below 336 get -3.6, and x = 448 to below
                    // windowWidth get 3.6. The opposite signs split the lower row into two halves.
                    for (int x = 96; x < 336; x += blockSize)
                    {
                        list.Add(new Conveyor(new Vector2(x, 416f), -3.6f));
                    }
                    for (int x = 448; x < windowWidth; x += blockSize)
                    {
                        list.Add(new Conveyor(new Vector2(x, 416f), 3.6f));
                    }
                    // A moving block at x = 368 whose vectors run between y = 160 and 352, using
                    // 1f.
                    list.Add(new MovingBlock(new Vector2(368f, 160f), 1f, new Vector2(368f, 352f)));
                    // Upper conveyors at y = 160: x = -96 to below 272 get -3.6.
                    for (int x = -96; x < 272; x += blockSize)
                    {
                        list.Add(new Conveyor(new Vector2(x, 160f), -3.6f));
                    }
                    // The right half of the upper row runs from x = 896 down by blockSize while x
                    // stays above 464, with 3.6.
                    for (int x = 896; x > 464; x -= blockSize)
                    {
                        list.Add(new Conveyor(new Vector2(x, 160f), 3.6f));
                    }
                    // Four spikes, two at y = -22.4 and two at y = 224, at x = 168 and 568.
                    list.Add(new SpikeBlock(new Vector2(168f, -22.4f)));
                    list.Add(new SpikeBlock(new Vector2(568f, -22.4f)));
                    list.Add(new SpikeBlock(new Vector2(168f, 224f)));
                    list.Add(new SpikeBlock(new Vector2(568f, 224f)));
                    return list;
                }
                case 50:
                {
                    // Level 50: a floor row and four spikes at y = 372.8.
                    for (int x = 0; x < windowWidth; x += blockSize)
                    {
                        list.Add(new NormalBlock(new Vector2(x, 416f)));
                    }
                    list.Add(new SpikeBlock(new Vector2(96f, 372.8f)));
                    list.Add(new SpikeBlock(new Vector2(240f, 372.8f)));
                    list.Add(new SpikeBlock(new Vector2(496f, 372.8f)));
                    list.Add(new SpikeBlock(new Vector2(640f, 372.8f)));
                    return list;
                }
                case 51:
                {
                    for (int x = 0; x < windowWidth; x += blockSize)
                    {
                        list.Add(new NormalBlock(new Vector2(x, 416f)));
                    }
                    // Level 51: a floor row, then three groups of three blocks at y = 302.992,
                    // from x = -64, 288 and 640.
                    list.Add(new NormalBlock(new Vector2(-64f, 302.992f)));
                    list.Add(new NormalBlock(new Vector2(0f, 302.992f)));
                    list.Add(new NormalBlock(new Vector2(64f, 302.992f)));
                    list.Add(new NormalBlock(new Vector2(288f, 302.992f)));
                    list.Add(new NormalBlock(new Vector2(352f, 302.992f)));
                    list.Add(new NormalBlock(new Vector2(416f, 302.992f)));
                    list.Add(new NormalBlock(new Vector2(640f, 302.992f)));
                    list.Add(new NormalBlock(new Vector2(704f, 302.992f)));
                    list.Add(new NormalBlock(new Vector2(768f, 302.992f)));
                    return list;
                }
                case 52:
                {
                    // Level 52: three blocks on the left at y = 416.
                    list.Add(new NormalBlock(new Vector2(0f, 416f)));
                    list.Add(new NormalBlock(new Vector2(64f, 416f)));
                    list.Add(new NormalBlock(new Vector2(128f, 416f)));
                    // A staircase for steps 2 to 7, with x = (step + 1) * blockSize and y =
                    // windowHeight - blockSize * step. Each block is one blockSize right of and
                    // one above the last, giving six blocks.
                    for (int step = 2; step < 8; step++)
                    {
                        list.Add(new NormalBlock(new Vector2((step + 1) * blockSize, windowHeight - (blockSize * step))));
                    }
                    // A block at (576, 32), then two at y = 416 on the right.
                    list.Add(new NormalBlock(new Vector2(576f, 32f)));
                    list.Add(new NormalBlock(new Vector2(704f, 416f)));
                    list.Add(new NormalBlock(new Vector2(768f, 416f)));
                    return list;
                }
                case 53:
                {
                    // Level 53: a row at y = 288 from x = -80 to below 928.
                    for (int x = -80; x < 928; x += blockSize)
                    {
                        list.Add(new NormalBlock(new Vector2(x, 288f)));
                    }
                    // A pillar at x = 368 from y = 224 up to -32, 64 apart.
                    list.Add(new NormalBlock(new Vector2(368f, 224f)));
                    list.Add(new NormalBlock(new Vector2(368f, 160f)));
                    list.Add(new NormalBlock(new Vector2(368f, 96f)));
                    list.Add(new NormalBlock(new Vector2(368f, 32f)));
                    list.Add(new NormalBlock(new Vector2(368f, -32f)));
                    return list;
                }
                case 54:
                {
                    // Level 54: each loop step adds three blocks in one column, at y = 448, 128
                    // and ≈ 284.8. The left group starts at 304 and steps down while x is above 0;
                    // the right group runs from 432 to below 736.
                    for (int x = 304; x > 0; x -= blockSize)
                    {
                        list.Add(new NormalBlock(new Vector2(x, 448f)));
                        list.Add(new NormalBlock(new Vector2(x, 128f)));
                        list.Add(new NormalBlock(new Vector2(x, 284.80002f)));
                    }
                    for (int x = 432; x < 736; x += blockSize)
                    {
                        list.Add(new NormalBlock(new Vector2(x, 448f)));
                        list.Add(new NormalBlock(new Vector2(x, 128f)));
                        list.Add(new NormalBlock(new Vector2(x, 284.80002f)));
                    }
                    // Three walls, at x = -16, 368 and 752, from y = 0 to below windowHeight.
                    for (int y = 0; y < windowHeight; y += blockSize)
                    {
                        list.Add(new NormalBlock(new Vector2(-16f, y)));
                        list.Add(new NormalBlock(new Vector2(368f, y)));
                        list.Add(new NormalBlock(new Vector2(752f, y)));
                    }
                    return list;
                }
                case 55:
                {
                    // Level 55 uses level 54's layout with two rows, at y = 416 and 176, instead
                    // of three.
                    for (int x = 304; x > 0; x -= blockSize)
                    {
                        list.Add(new NormalBlock(new Vector2(x, 416f)));
                        list.Add(new NormalBlock(new Vector2(x, 176f)));
                    }
                    for (int x = 432; x < 736; x += blockSize)
                    {
                        list.Add(new NormalBlock(new Vector2(x, 416f)));
                        list.Add(new NormalBlock(new Vector2(x, 176f)));
                    }
                    // The same three walls as level 54.
                    for (int y = 0; y < windowHeight; y += blockSize)
                    {
                        list.Add(new NormalBlock(new Vector2(-16f, y)));
                        list.Add(new NormalBlock(new Vector2(368f, y)));
                        list.Add(new NormalBlock(new Vector2(752f, y)));
                    }
                    return list;
                }
                case 57:
                {
                    // Level 57: one block at x = 0, then conveyors with -3.6 from x = blockSize to
                    // below windowWidth.
                    list.Add(new NormalBlock(new Vector2(0f, 416f)));
                    for (int x = blockSize; x < windowWidth; x += blockSize)
                    {
                        list.Add(new Conveyor(new Vector2(x, 416f), -3.6f));
                    }
                    // An upper conveyor row at y = 176 from x = 0 to below 672 with 3.6, the
                    // opposite sign to the lower row.
                    for (int x = 0; x < 672; x += blockSize)
                    {
                        list.Add(new Conveyor(new Vector2(x, 176f), 3.6f));
                    }
                    // A moving block at x = 720 whose vectors run from y = 352 to y = 176.
                    list.Add(new MovingBlock(new Vector2(720f, 352f), 2f, new Vector2(720f, 176f)));
                    return list;
                }
                case 58:
                {
                    // Level 58: two blocks, at (256, 416) and (512, 464), then conveyors with -0.5
                    // from 320 to below 512 and with -3.6 from 576 onward.
                    list.Add(new NormalBlock(new Vector2(256f, 416f)));
                    list.Add(new NormalBlock(new Vector2(512f, 464f)));
                    for (int x = 320; x < 512; x += blockSize)
                    {
                        list.Add(new Conveyor(new Vector2(x, 416f), -0.5f));
                    }
                    for (int x = 576; x < windowWidth; x += blockSize)
                    {
                        list.Add(new Conveyor(new Vector2(x, 416f), -3.6f));
                    }
                    // A moving block at x = 704 whose vectors run from y = 352 to y = 128.
                    list.Add(new MovingBlock(new Vector2(704f, 352f), 2f, new Vector2(704f, 128f)));
                    // An upper conveyor row at y = 160 from 256 to below 640, with 3.6, that
                    // leaves out x = 320 and 448. Two normal blocks are added at those same x
                    // values, at y = 208.
                    for (int x = 256; x < 640; x += blockSize)
                    {
                        if ((x != 320) && (x != 448))
                        {
                            list.Add(new Conveyor(new Vector2(x, 160f), 3.6f));
                        }
                    }
                    // Three blocks along x = 0 at y = 352, 224 and 96.
                    list.Add(new NormalBlock(new Vector2(0f, 352f)));
                    list.Add(new NormalBlock(new Vector2(0f, 224f)));
                    list.Add(new NormalBlock(new Vector2(0f, 96f)));
                    list.Add(new NormalBlock(new Vector2(320f, 208f)));
                    list.Add(new NormalBlock(new Vector2(448f, 208f)));
                    // Spikes along y = 416 from x = 0 to below 256, and a spike column at x = 192
                    // from y = 352 while y stays above 128.
                    for (int x = 0; x < 256; x += blockSize)
                    {
                        list.Add(new SpikeBlock(new Vector2(x, 416f)));
                    }
                    for (int y = 352; y > 128; y -= blockSize)
                    {
                        list.Add(new SpikeBlock(new Vector2(192f, y)));
                    }
                    return list;
                }
                case 59:
                {
                    // Level 59 is a long horizontal level: blocks at rising heights out to x =
                    // 1568, four conveyors with -6, then a block at (2944, 448).
                    list.Add(new NormalBlock(new Vector2(0f, 416f)));
                    list.Add(new NormalBlock(new Vector2(64f, 416f)));
                    list.Add(new NormalBlock(new Vector2(224f, 320f)));
                    list.Add(new NormalBlock(new Vector2(448f, 320f)));
                    list.Add(new NormalBlock(new Vector2(704f, 320f)));
                    list.Add(new NormalBlock(new Vector2(992f, 320f)));
                    list.Add(new NormalBlock(new Vector2(1184f, 272f)));
                    list.Add(new NormalBlock(new Vector2(1376f, 224f)));
                    list.Add(new NormalBlock(new Vector2(1568f, 176f)));
                    list.Add(new Conveyor(new Vector2(1760f, 128f), -6f));
                    list.Add(new Conveyor(new Vector2(2016f, 128f), -6f));
                    list.Add(new Conveyor(new Vector2(2272f, 128f), -6f));
                    list.Add(new Conveyor(new Vector2(2560f, 224f), -6f));
                    list.Add(new NormalBlock(new Vector2(2944f, 448f)));
                    // Spikes at y = 416 from x = 128 to below 2944, plus one more at 3008, past
                    // the block at 2944.
                    for (int x = 128; x < 2944; x += blockSize)
                    {
                        list.Add(new SpikeBlock(new Vector2(x, 416f)));
                    }
                    list.Add(new SpikeBlock(new Vector2(3008f, 416f)));
                    return list;
                }
                case 60:
                {
                    // Level 60 descends through groups of conveyors at y = 208, 464, 704, 832 and
                    // 960. The conveyors on the right use positive values and those on the left
                    // negative.
                    list.Add(new NormalBlock(new Vector2(336f, 0f)));
                    list.Add(new NormalBlock(new Vector2(400f, 0f)));
                    list.Add(new Conveyor(new Vector2(672f, 208f), 3.6f));
                    list.Add(new Conveyor(new Vector2(736f, 208f), 3.6f));
                    list.Add(new Conveyor(new Vector2(800f, 208f), 3.6f));
                    list.Add(new Conveyor(new Vector2(864f, 208f), 3.6f));
                    list.Add(new Conveyor(new Vector2(608f, 208f), 3.6f));
                    list.Add(new Conveyor(new Vector2(-128f, 464f), -3.6f));
                    list.Add(new Conveyor(new Vector2(-64f, 464f), -3.6f));
                    list.Add(new Conveyor(new Vector2(0f, 464f), -3.6f));
                    list.Add(new Conveyor(new Vector2(64f, 464f), -3.6f));
                    list.Add(new Conveyor(new Vector2(128f, 464f), -3.6f));
                    list.Add(new NormalBlock(new Vector2(288f, 576f)));
                    list.Add(new NormalBlock(new Vector2(448.00003f, 576f)));
                    list.Add(new Conveyor(new Vector2(864f, 704f), 3.6f));
                    list.Add(new Conveyor(new Vector2(800f, 704f), 3.6f));
                    list.Add(new Conveyor(new Vector2(736f, 704f), 3.6f));
                    list.Add(new Conveyor(new Vector2(672f, 704f), 3.6f));
                    list.Add(new Conveyor(new Vector2(218f, 960f), -4.5f));
                    list.Add(new Conveyor(new Vector2(518f, 832f), 4.5f));
                    // Landing blocks at y = 1216 on the left and at y = 1792 on the right.
                    list.Add(new NormalBlock(new Vector2(64f, 1216f)));
                    list.Add(new NormalBlock(new Vector2(0f, 1216f)));
                    list.Add(new NormalBlock(new Vector2(-64f, 1216f)));
                    list.Add(new NormalBlock(new Vector2(864f, 1792f)));
                    list.Add(new NormalBlock(new Vector2(800f, 1792f)));
                    list.Add(new NormalBlock(new Vector2(736f, 1792f)));
                    list.Add(new NormalBlock(new Vector2(672f, 1792f)));
                    // Spikes along y = 1920 from x = -64 to below 928.
                    for (int x = -64; x < 928; x += blockSize)
                    {
                        list.Add(new SpikeBlock(new Vector2(x, 1920f)));
                    }
                    return list;
                }
                case 61:
                {
                    // Level 61: five moving blocks 96 apart in x (176, 272, 368, 464, 560), all
                    // with vectors from y = 1920 to 0 and 2f.
                    list.Add(new MovingBlock(new Vector2(368f, 1920f), 2f, new Vector2(368f, 0f)));
                    list.Add(new MovingBlock(new Vector2(272f, 1920f), 2f, new Vector2(272f, 0f)));
                    list.Add(new MovingBlock(new Vector2(176f, 1920f), 2f, new Vector2(176f, 0f)));
                    list.Add(new MovingBlock(new Vector2(464f, 1920f), 2f, new Vector2(464f, 0f)));
                    list.Add(new MovingBlock(new Vector2(560f, 1920f), 2f, new Vector2(560f, 0f)));
                    // Rows of spikes at falling y values within those five columns. Each row
                    // except the last, at y = 0, leaves at least one column empty; for example the
                    // row at 1664 leaves out 368.
                    list.Add(new SpikeBlock(new Vector2(176f, 1664f)));
                    list.Add(new SpikeBlock(new Vector2(272f, 1664f)));
                    list.Add(new SpikeBlock(new Vector2(464f, 1664f)));
                    list.Add(new SpikeBlock(new Vector2(560f, 1664f)));
                    list.Add(new SpikeBlock(new Vector2(176f, 1536f)));
                    list.Add(new SpikeBlock(new Vector2(368f, 1536f)));
                    list.Add(new SpikeBlock(new Vector2(560f, 1536f)));
                    list.Add(new SpikeBlock(new Vector2(176f, 1408f)));
                    list.Add(new SpikeBlock(new Vector2(272f, 1408f)));
                    list.Add(new SpikeBlock(new Vector2(464f, 1408f)));
                    list.Add(new SpikeBlock(new Vector2(560f, 1408f)));
                    list.Add(new SpikeBlock(new Vector2(272f, 1216f)));
                    list.Add(new SpikeBlock(new Vector2(368f, 1216f)));
                    list.Add(new SpikeBlock(new Vector2(464f, 1216f)));
                    list.Add(new SpikeBlock(new Vector2(560f, 1216f)));
                    list.Add(new SpikeBlock(new Vector2(272f, 944f)));
                    list.Add(new SpikeBlock(new Vector2(368f, 944f)));
                    list.Add(new SpikeBlock(new Vector2(464f, 944f)));
                    list.Add(new SpikeBlock(new Vector2(176f, 944f)));
                    list.Add(new SpikeBlock(new Vector2(272f, 676.16003f)));
                    list.Add(new SpikeBlock(new Vector2(368f, 676.16003f)));
                    list.Add(new SpikeBlock(new Vector2(464f, 676.16003f)));
                    list.Add(new SpikeBlock(new Vector2(560f, 676.16003f)));
                    list.Add(new SpikeBlock(new Vector2(272f, 412.47998f)));
                    list.Add(new SpikeBlock(new Vector2(368f, 412.47998f)));
                    list.Add(new SpikeBlock(new Vector2(464f, 412.47998f)));
                    list.Add(new SpikeBlock(new Vector2(176f, 412.47998f)));
                    list.Add(new SpikeBlock(new Vector2(272f, 0f)));
                    list.Add(new SpikeBlock(new Vector2(368f, 0f)));
                    list.Add(new SpikeBlock(new Vector2(464f, 0f)));
                    list.Add(new SpikeBlock(new Vector2(560f, 0f)));
                    list.Add(new SpikeBlock(new Vector2(176f, 0f)));
                    // Side walls at x = 112 and 624 from y = 1920 down by 96 while y stays above
                    // 0: 1920, 1824 and so on to 96. That gives twenty pairs, or forty spikes.
                    for (float y = 1920f; y > 0f; y -= 96f)
                    {
                        list.Add(new SpikeBlock(new Vector2(112f, y)));
                        list.Add(new SpikeBlock(new Vector2(624f, y)));
                    }
                    return list;
                }
                case 62:
                {
                    // Level 62: the y loop picks the x values of each pair of spikes by band. The
                    // bands are tested in order: windowHeight to below 544 uses 24 and 176, and
                    // 544 to below 608 uses 41.6 and 208.
                    for (int y = 0; y < 1440; y += blockSize)
                    {
                        // 608 to below 960 uses 65.6 and 209.6, 960 to below 1024 uses 41.6 and
                        // 208, and 1024 to below 1088 uses 24 and 176. Any other y, including
                        // values under both windowHeight and 544 and every value from 1088 up,
                        // falls to 0 and 144.
                        if ((y >= windowHeight) && (y < 544))
                        {
                            list.Add(new SpikeBlock(new Vector2(24f, y)));
                            list.Add(new SpikeBlock(new Vector2(176f, y)));
                        }
                        else if ((y >= 544) && (y < 608))
                        {
                            list.Add(new SpikeBlock(new Vector2(41.6f, y)));
                            list.Add(new SpikeBlock(new Vector2(208f, y)));
                        }
                        else if ((y >= 608) && (y < 960))
                        {
                            list.Add(new SpikeBlock(new Vector2(65.6f, y)));
                            list.Add(new SpikeBlock(new Vector2(209.6f, y)));
                        }
                        else if ((y >= 960) && (y < 1024))
                        {
                            list.Add(new SpikeBlock(new Vector2(41.6f, y)));
                            list.Add(new SpikeBlock(new Vector2(208f, y)));
                        }
                        else if ((y >= 1024) && (y < 1088))
                        {
                            list.Add(new SpikeBlock(new Vector2(24f, y)));
                            list.Add(new SpikeBlock(new Vector2(176f, y)));
                        }
                        else
                        {
                            list.Add(new SpikeBlock(new Vector2(0f, y)));
                            list.Add(new SpikeBlock(new Vector2(144f, y)));
                        }
                    }
                    // Two blocks at x = 272 and four single spikes, at y = 960 and 1280, between
                    // the left spike columns and the walls below.
                    list.Add(new NormalBlock(new Vector2(272f, 192f)));
                    list.Add(new NormalBlock(new Vector2(272f, 640f)));
                    list.Add(new SpikeBlock(new Vector2(400f, 960f)));
                    list.Add(new SpikeBlock(new Vector2(528f, 960f)));
                    list.Add(new SpikeBlock(new Vector2(528f, 1280f)));
                    list.Add(new SpikeBlock(new Vector2(656f, 1280f)));
                    // Spike walls at x = 800 and 1632 from y = 0 to below 1440, bounding a second
                    // area to the right.
                    for (int y = 0; y < 1440; y += blockSize)
                    {
                        list.Add(new SpikeBlock(new Vector2(800f, y)));
                        list.Add(new SpikeBlock(new Vector2(1632f, y)));
                    }
                    list.Add(new NormalBlock(new Vector2(928f, 192f)));
                    // Between those walls, conveyors at y = 320 from 1248 to below 1632 use 6, and
                    // conveyors at y = 512 from 864 to below 1248 use -6.
                    for (int x = 1248; x < 1632; x += blockSize)
                    {
                        list.Add(new Conveyor(new Vector2(x, 320f), 6f));
                    }
                    for (int x = 864; x < 1248; x += blockSize)
                    {
                        list.Add(new Conveyor(new Vector2(x, 512f), -6f));
                    }
                    // Four spikes and a block at (1280, 1152) complete the right-hand area.
                    list.Add(new SpikeBlock(new Vector2(1024f, 480f)));
                    list.Add(new SpikeBlock(new Vector2(1408f, 288f)));
                    list.Add(new SpikeBlock(new Vector2(1216f, 1024f)));
                    list.Add(new SpikeBlock(new Vector2(1344f, 1024f)));
                    list.Add(new NormalBlock(new Vector2(1280f, 1152f)));
                    return list;
                }
                case 63:
                {
                    // Level 63: a float loop stepping by blockSize places conveyors with 3 at y =
                    // 544, from x = 100 to below 572.
                    for (float x = 100f; x < 572f; x += blockSize)
                    {
                        list.Add(new Conveyor(new Vector2(x, 544f), 3f));
                    }
                    // A second row at y = 768 from x = 164. Conveyors with x from 484 to 612
                    // inclusive get -0.9, and the rest get -3.27.
                    for (float x = 164f; x < 636f; x += blockSize)
                    {
                        if ((x >= 484f) && (x <= 612f))
                        {
                            list.Add(new Conveyor(new Vector2(x, 768f), -0.9f));
                        }
                        else
                        {
                            list.Add(new Conveyor(new Vector2(x, 768f), -3.27f));
                        }
                    }
                    // A moving block at y = 1568 whose vectors run from x = 99 to 636.
                    list.Add(new MovingBlock(new Vector2(99f, 1568f), 2f, new Vector2(636f, 1568f)));
                    // Each conveyor in the bottom row, at y = 2464, gets the current acceleration,
                    // which is multiplied by 1.5 after each block while it is under 18. The values
                    // run 2.5, 3.75, 5.625, 8.4375, 12.65625, then 18.984375 for every block after
                    // that.
                    float acceleration = 2.5f;
                    for (float x = 100f; x < 700f; x += blockSize)
                    {
                        list.Add(new Conveyor(new Vector2(x, 2464f), acceleration));
                        if (acceleration < 18f)
                        {
                            acceleration *= 1.5f;
                        }
                    }
                    // Breaks instead of returning, so it reaches the return below with the same
                    // list.
                    break;
                }
            }
            // Reached by level 63, by levels 0 and 8, which keep only the first-pass floor, and by
            // any level number that no branch matches, such as 56, which gets an empty list.
            return list;
        }
    }
}
