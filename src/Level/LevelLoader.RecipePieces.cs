/*
 * Builds the recipe pieces for one level number, placing each piece at fixed coordinates or at an
 * offset from a block in the current level's block list. The method reads
 * Charlie.CurrentLevel.Blocks, so that level's blocks must already be in that list when it runs.
 * Every block index a branch uses must exist there, or the List indexer throws
 * ArgumentOutOfRangeException. A chain of level-number tests picks one placement table, and that
 * table adds RecipePiece objects in a fixed order to a fresh list, which is returned. Each number
 * from 0 to 63 has a branch, so any number outside that range yields an empty list.
 */
using Microsoft.Xna.Framework;
using System.Collections.Generic;
using Charlie__Windows_.Block;
using Charlie__Windows_.Item;

namespace Charlie__Windows_.Level
{
    partial class LevelLoader
    {
        /// <summary>
        /// Returns a new list on every call, so a caller can keep or change it without affecting
        /// later calls. Offsets are in the same units as Block.Position. For example, a block at
        /// (320, 400) with the common +16 on X and -48 on Y gives a piece at (336, 352), which is
        /// above the block because Y grows downward in XNA screen space.
        /// </summary>
        private List<RecipePiece> LoadRecipePieceSet(int levelNumber)
        {
            // This is a reference to the live block list, not a copy, and this method only reads
            // it. Pieces are tied to blocks by index, so inserting or removing a block earlier in
            // a level's layout changes which block an index names and moves the pieces with it.
            List<Block.Block> blocks = Charlie.CurrentLevel.Blocks;
            // The list starts empty and only the matching branch adds to it. Its order is the
            // order of the Add calls, not any order by position.
            List<RecipePiece> recipeSet = new List<RecipePiece>();

            // Every test is an exact equality on levelNumber and no number matches two branches,
            // so the order of the chain does not change the result. Branches 47, 46 and 45 appear
            // out of numeric order below for the same reason.
            if (levelNumber == 0)
            {
                // These pieces take their X from a block plus 21 and use a fixed Y of 368, so only
                // the block's X position matters. For example, blocks[4] at X 256 gives a piece at
                // (277, 368). The largest index is 10, so this level needs at least 11 blocks.
                recipeSet.Add(new RecipePiece(new Vector2(blocks[4].Position.X + 21f, 368f)));
                recipeSet.Add(new RecipePiece(new Vector2(blocks[7].Position.X + 21f, 368f)));
                recipeSet.Add(new RecipePiece(new Vector2(blocks[10].Position.X + 21f, 368f)));
            }
            else if (levelNumber == 1)
            {
                // Same +21 and Y 368 scheme as level 0, using blocks 4, 6 and 9. The largest index
                // is 9, so at least 10 blocks must exist.
                recipeSet.Add(new RecipePiece(new Vector2(blocks[4].Position.X + 21f, 368f)));
                recipeSet.Add(new RecipePiece(new Vector2(blocks[6].Position.X + 21f, 368f)));
                recipeSet.Add(new RecipePiece(new Vector2(blocks[9].Position.X + 21f, 368f)));
                // This piece is shifted a further 96 to the right of block 7, for 117 in all, and
                // sits higher than the other three, at Y 288 instead of 368.
                recipeSet.Add(new RecipePiece(new Vector2(blocks[7].Position.X + 96f + 21f, 288f)));
            }
            else if (levelNumber == 2)
            {
                // Four consecutive blocks, 2 through 5, each get a piece at the shared floor
                // height of 368. The level needs at least 6 blocks.
                recipeSet.Add(new RecipePiece(new Vector2(blocks[2].Position.X + 21f, 368f)));
                recipeSet.Add(new RecipePiece(new Vector2(blocks[3].Position.X + 21f, 368f)));
                recipeSet.Add(new RecipePiece(new Vector2(blocks[4].Position.X + 21f, 368f)));
                recipeSet.Add(new RecipePiece(new Vector2(blocks[5].Position.X + 21f, 368f)));
            }
            else if (levelNumber == 3 || levelNumber == 32) //test tuning block (like elevator) (includes GrenadeLama)
            {
                // From here the Y also comes from a block, 48 above its Position, so the piece
                // moves with the block's height when the layout changes. Levels 3 and 32 share
                // this table.
                recipeSet.Add(new RecipePiece(new Vector2(blocks[3].Position.X + 21f, blocks[3].Position.Y - 48f)));
                // X is read from block 9 but Y from block 7, so moving either of those blocks
                // shifts this piece. The next piece does the same with blocks 15 and 11.
                recipeSet.Add(new RecipePiece(new Vector2(blocks[9].Position.X + 21f, blocks[7].Position.Y - 48f)));
                recipeSet.Add(new RecipePiece(new Vector2(blocks[15].Position.X + 21f, blocks[11].Position.Y - 48f)));
                // Blocks 9 and 17 supply only X here, with Y fixed at the floor height 368, so
                // raising those blocks does not raise these two pieces.
                recipeSet.Add(new RecipePiece(new Vector2(blocks[9].Position.X + 21f, 368f)));
                recipeSet.Add(new RecipePiece(new Vector2(blocks[17].Position.X + 21f, 368f)));
                // The largest index is 23, so levels 3 and 32 both need at least 24 blocks.
                recipeSet.Add(new RecipePiece(new Vector2(blocks[23].Position.X + 21f, blocks[23].Position.Y - 48f)));
            }
            else if (levelNumber == 4) //test tuning block (lifts charlie up to platforms) (includes GrenadeLama)
            {
                // Here the offset is -16, which puts these four pieces left of the odd blocks 13
                // through 19. The last three pieces of this level use +21 instead.
                recipeSet.Add(new RecipePiece(new Vector2(blocks[13].Position.X - 16f, blocks[13].Position.Y - 48f)));
                recipeSet.Add(new RecipePiece(new Vector2(blocks[15].Position.X - 16f, blocks[15].Position.Y - 48f)));
                recipeSet.Add(new RecipePiece(new Vector2(blocks[17].Position.X - 16f, blocks[17].Position.Y - 48f)));
                recipeSet.Add(new RecipePiece(new Vector2(blocks[19].Position.X - 16f, blocks[19].Position.Y - 48f)));
                // Blocks 8, 6 and 4 are added in descending index order, and the list keeps that
                // order. The level needs at least 20 blocks because of blocks[19].
                recipeSet.Add(new RecipePiece(new Vector2(blocks[8].Position.X + 21f, blocks[8].Position.Y - 48f)));
                recipeSet.Add(new RecipePiece(new Vector2(blocks[6].Position.X + 21f, blocks[6].Position.Y - 48f)));
                recipeSet.Add(new RecipePiece(new Vector2(blocks[4].Position.X + 21f, blocks[4].Position.Y - 48f)));
            }
            else if (levelNumber == 5)
            {
                // Three pieces sit 48 above blocks 13, 9 and 16, which means at least 17 blocks
                // must exist.
                recipeSet.Add(new RecipePiece(new Vector2(blocks[13].Position.X + 21f, blocks[13].Position.Y - 48f)));
                recipeSet.Add(new RecipePiece(new Vector2(blocks[9].Position.X + 21f, blocks[9].Position.Y - 48f)));
                recipeSet.Add(new RecipePiece(new Vector2(blocks[16].Position.X + 21f, blocks[16].Position.Y - 48f)));
                // Uses whatever block is last in the list and places the piece 64 above it rather
                // than 48. Since blocks[16] is required above, this index is at least 16.
                recipeSet.Add(new RecipePiece(new Vector2(blocks[blocks.Count - 1].Position.X + 21f, blocks[blocks.Count - 1].Position.Y - 64f)));
            }
            else if (levelNumber == 6)
            {
                // Five pieces over the even blocks 2 through 10, all at a fixed Y of 240, so only
                // each block's X is used. At least 11 blocks are needed.
                recipeSet.Add(new RecipePiece(new Vector2(blocks[2].Position.X + 21f, 240f)));
                recipeSet.Add(new RecipePiece(new Vector2(blocks[4].Position.X + 21f, 240f)));
                recipeSet.Add(new RecipePiece(new Vector2(blocks[6].Position.X + 21f, 240f)));
                recipeSet.Add(new RecipePiece(new Vector2(blocks[8].Position.X + 21f, 240f)));
                recipeSet.Add(new RecipePiece(new Vector2(blocks[10].Position.X + 21f, 240f)));
            }
            else if (levelNumber == 7)
            {
                // A -16 offset puts the first two pieces just left of blocks 3 and 5, at the floor
                // height 368.
                recipeSet.Add(new RecipePiece(new Vector2(blocks[3].Position.X - 16f, 368f)));
                recipeSet.Add(new RecipePiece(new Vector2(blocks[5].Position.X - 16f, 368f)));
                // This piece uses a fixed Y of 272, which lies between the floor pieces before it
                // and the block-relative ones after it.
                recipeSet.Add(new RecipePiece(new Vector2(blocks[6].Position.X + 21f, 272f)));
                // The last three pieces follow blocks 8, 9 and 10 in both X and Y, so at least 11
                // blocks are needed.
                recipeSet.Add(new RecipePiece(new Vector2(blocks[8].Position.X + 21f, blocks[8].Position.Y - 48f)));
                recipeSet.Add(new RecipePiece(new Vector2(blocks[9].Position.X + 21f, blocks[9].Position.Y - 48f)));
                recipeSet.Add(new RecipePiece(new Vector2(blocks[10].Position.X + 21f, blocks[10].Position.Y - 48f)));
            }
            else if (levelNumber == 8)
            {
                // These are the same three placements as level 0. The branches are separate, so
                // editing one does not change the other.
                recipeSet.Add(new RecipePiece(new Vector2(blocks[4].Position.X + 21f, 368f)));
                recipeSet.Add(new RecipePiece(new Vector2(blocks[7].Position.X + 21f, 368f)));
                recipeSet.Add(new RecipePiece(new Vector2(blocks[10].Position.X + 21f, 368f)));
            }
            else if (levelNumber == 9)
            {
                recipeSet.Add(new RecipePiece(new Vector2(blocks[3].Position.X + 21f, 368f)));
                // A -80 offset puts this piece well left of block 6, at Y 304, which is 64 above
                // the 368 used by the pieces around it.
                recipeSet.Add(new RecipePiece(new Vector2(blocks[6].Position.X - 80f, 304f)));
                recipeSet.Add(new RecipePiece(new Vector2(blocks[7].Position.X + 21f, 368f)));
                recipeSet.Add(new RecipePiece(new Vector2(blocks[9].Position.X + 21f, 368f)));
            }
            else if (levelNumber == 10) //(contains BadVenturePack)
            {
                // Both of the first two pieces sit at a fixed Y of 304, with X taken from blocks 3
                // and 6 plus 21.
                recipeSet.Add(new RecipePiece(new Vector2(blocks[3].Position.X + 21f, 304f)));
                recipeSet.Add(new RecipePiece(new Vector2(blocks[6].Position.X + 21f, 304f)));
                // X is block 4's X plus 112, at a fixed Y of 192, which is much higher than the
                // other pieces of this level.
                recipeSet.Add(new RecipePiece(new Vector2(blocks[4].Position.X + 112f, 192f)));
                recipeSet.Add(new RecipePiece(new Vector2(blocks[9].Position.X - 16f, blocks[9].Position.Y - 48f)));
                recipeSet.Add(new RecipePiece(new Vector2(blocks[17].Position.X + 21f, blocks[17].Position.Y - 48f)));
                // X is fixed at 752 but Y comes from block 18. This level therefore needs at least
                // 19 blocks even though block 18's X is never used.
                recipeSet.Add(new RecipePiece(new Vector2(752f, blocks[18].Position.Y - 48f)));
            }
            else if (levelNumber == 11) //(contains GrenadeLama)
            {
                // Nine pieces sit over the consecutive blocks 13 through 21, each 16 right of and
                // 48 above its block. The level needs at least 22 blocks.
                recipeSet.Add(new RecipePiece(new Vector2(blocks[13].Position.X + 16f, blocks[13].Position.Y - 48f)));
                recipeSet.Add(new RecipePiece(new Vector2(blocks[14].Position.X + 16f, blocks[14].Position.Y - 48f)));
                recipeSet.Add(new RecipePiece(new Vector2(blocks[15].Position.X + 16f, blocks[15].Position.Y - 48f)));
                recipeSet.Add(new RecipePiece(new Vector2(blocks[16].Position.X + 16f, blocks[16].Position.Y - 48f)));
                recipeSet.Add(new RecipePiece(new Vector2(blocks[17].Position.X + 16f, blocks[17].Position.Y - 48f)));
                recipeSet.Add(new RecipePiece(new Vector2(blocks[18].Position.X + 16f, blocks[18].Position.Y - 48f)));
                recipeSet.Add(new RecipePiece(new Vector2(blocks[19].Position.X + 16f, blocks[19].Position.Y - 48f)));
                recipeSet.Add(new RecipePiece(new Vector2(blocks[20].Position.X + 16f, blocks[20].Position.Y - 48f)));
                recipeSet.Add(new RecipePiece(new Vector2(blocks[21].Position.X + 16f, blocks[21].Position.Y - 48f)));
            }
            else if (levelNumber == 12) //test tuning block (causes fall until hit wall) (includes GrenadeLama)
            {
                // Every piece in this level shares Y 256. Only the first two depend on blocks, at
                // 96 right of block 13 and 64 left of block 14.
                recipeSet.Add(new RecipePiece(new Vector2(blocks[13].Position.X + 96f, 256f)));
                recipeSet.Add(new RecipePiece(new Vector2(blocks[14].Position.X - 64f, 256f)));
                // These three use fixed X values and read no block, so they do not move when the
                // layout changes.
                recipeSet.Add(new RecipePiece(new Vector2(384f, 256f)));
                recipeSet.Add(new RecipePiece(new Vector2(48f, 256f)));
                recipeSet.Add(new RecipePiece(new Vector2(720f, 256f)));
            }
            else if (levelNumber == 13) //contains GrenadeLama and BadventurePack
            {
                // The first three pieces match level 13's order of blocks 18, 20 and then 17.
                // Block 20 sets the minimum of 21 blocks for this level.
                recipeSet.Add(new RecipePiece(new Vector2(blocks[18].Position.X + 16f, blocks[18].Position.Y - 48f)));
                recipeSet.Add(new RecipePiece(new Vector2(blocks[20].Position.X + 16f, blocks[20].Position.Y - 48f)));
                recipeSet.Add(new RecipePiece(new Vector2(blocks[17].Position.X + 16f, blocks[17].Position.Y - 48f)));
                // Blocks 8, 11 and 6 give only X here. Y is fixed at the floor height 368, or at
                // 240 for the last piece.
                recipeSet.Add(new RecipePiece(new Vector2(blocks[8].Position.X + 16f, 368f)));
                recipeSet.Add(new RecipePiece(new Vector2(blocks[11].Position.X + 16f, 368f)));
                recipeSet.Add(new RecipePiece(new Vector2(blocks[6].Position.X + 16f, 240f)));
            }
            else if (levelNumber == 14) //contains GrenadeLama
            {
                // This table repeats level 13 except that block 11's floor piece is dropped. It
                // then adds pieces over blocks 30 to 32, so at least 33 blocks are needed.
                recipeSet.Add(new RecipePiece(new Vector2(blocks[18].Position.X + 16f, blocks[18].Position.Y - 48f)));
                recipeSet.Add(new RecipePiece(new Vector2(blocks[20].Position.X + 16f, blocks[20].Position.Y - 48f)));
                recipeSet.Add(new RecipePiece(new Vector2(blocks[17].Position.X + 16f, blocks[17].Position.Y - 48f)));
                recipeSet.Add(new RecipePiece(new Vector2(blocks[8].Position.X + 16f, 368f)));
                recipeSet.Add(new RecipePiece(new Vector2(blocks[6].Position.X + 16f, 240f)));
                recipeSet.Add(new RecipePiece(new Vector2(blocks[30].Position.X + 16f, blocks[30].Position.Y - 48f)));
                recipeSet.Add(new RecipePiece(new Vector2(blocks[31].Position.X + 16f, blocks[31].Position.Y - 48f)));
                recipeSet.Add(new RecipePiece(new Vector2(blocks[32].Position.X + 16f, blocks[32].Position.Y - 48f)));
            }
            else if (levelNumber == 15) //test tuning block (causes jump) (includes BadVenturePack)
            {
                // The offset is -21, mirroring the usual +21, and puts this piece left of block 7
                // at the floor height.
                recipeSet.Add(new RecipePiece(new Vector2(blocks[7].Position.X - 21f, 368f)));
                recipeSet.Add(new RecipePiece(new Vector2(blocks[9].Position.X + 16f, 368f)));
                // Only this piece of the level is placed 48 above its block, here block 15.
                recipeSet.Add(new RecipePiece(new Vector2(blocks[15].Position.X + 16f, blocks[15].Position.Y - 48f)));
                // Y equals the block's own Y with no offset, and X is 96 past the block. These
                // three pieces therefore sit level with blocks 16 through 18 and to their right,
                // rather than above them.
                recipeSet.Add(new RecipePiece(new Vector2(blocks[16].Position.X + 96f, blocks[16].Position.Y)));
                recipeSet.Add(new RecipePiece(new Vector2(blocks[17].Position.X + 96f, blocks[17].Position.Y)));
                recipeSet.Add(new RecipePiece(new Vector2(blocks[18].Position.X + 96f, blocks[18].Position.Y)));
            }
            else if (levelNumber == 16) //test jumping block (contains BadVenturePack)
            {
                // Three pieces sit above blocks 4, 7 and 10, three indices apart, so at least 11
                // blocks are needed.
                recipeSet.Add(new RecipePiece(new Vector2(blocks[4].Position.X + 16f, blocks[4].Position.Y - 48f)));
                recipeSet.Add(new RecipePiece(new Vector2(blocks[7].Position.X + 16f, blocks[7].Position.Y - 48f)));
                recipeSet.Add(new RecipePiece(new Vector2(blocks[10].Position.X + 16f, blocks[10].Position.Y - 48f)));
            }
            else if (levelNumber == 17) //test jumping block (contains Airballoon and BadVenturePack)
            {
                // These placements are identical to level 16's but kept as a separate branch, so
                // each can change independently.
                recipeSet.Add(new RecipePiece(new Vector2(blocks[4].Position.X + 16f, blocks[4].Position.Y - 48f)));
                recipeSet.Add(new RecipePiece(new Vector2(blocks[7].Position.X + 16f, blocks[7].Position.Y - 48f)));
                recipeSet.Add(new RecipePiece(new Vector2(blocks[10].Position.X + 16f, blocks[10].Position.Y - 48f)));
            }
            else if (levelNumber == 18) //test different jumping block (includes BadVenturePack)
            {
                // Seven pieces sit above blocks 3, 7, 11, 16, 21, 24 and 27. Block 27 sets the
                // minimum of 28 blocks.
                recipeSet.Add(new RecipePiece(new Vector2(blocks[3].Position.X + 16f, blocks[3].Position.Y - 48f)));
                recipeSet.Add(new RecipePiece(new Vector2(blocks[7].Position.X + 16f, blocks[7].Position.Y - 48f)));
                recipeSet.Add(new RecipePiece(new Vector2(blocks[11].Position.X + 16f, blocks[11].Position.Y - 48f)));
                recipeSet.Add(new RecipePiece(new Vector2(blocks[16].Position.X + 16f, blocks[16].Position.Y - 48f)));
                recipeSet.Add(new RecipePiece(new Vector2(blocks[21].Position.X + 16f, blocks[21].Position.Y - 48f)));
                recipeSet.Add(new RecipePiece(new Vector2(blocks[24].Position.X + 16f, blocks[24].Position.Y - 48f)));
                recipeSet.Add(new RecipePiece(new Vector2(blocks[27].Position.X + 16f, blocks[27].Position.Y - 48f)));
            }
            else if (levelNumber == 19)
            {
                // Adds one piece every blockSize units, starting at X 208 and stopping before 576,
                // so the count is 368 divided by blockSize and rounded up. This branch reads no
                // block, but blockSize must be positive for the loop to finish normally.
                for (int x = 208; x < 576; x += blockSize)
                {
                    // The int x converts implicitly to float for the Vector2. Y stays at 336 for
                    // the whole row.
                    recipeSet.Add(new RecipePiece(new Vector2(x, 336f)));
                }
                // This lone piece is added after the loop, so it is always last in this level's
                // list whatever blockSize is.
                recipeSet.Add(new RecipePiece(new Vector2(720f, 368f)));
            }
            else if (levelNumber == 20) //(contains BadVenturePack)
            {
                // This level and the fixed-coordinate levels after it read no blocks, so they need
                // no minimum block count. Their pieces stay put even if the block layout changes.
                recipeSet.Add(new RecipePiece(new Vector2(144f, 320f)));
                recipeSet.Add(new RecipePiece(new Vector2(624f, 320f)));
                recipeSet.Add(new RecipePiece(new Vector2(384f, 320f)));
                recipeSet.Add(new RecipePiece(new Vector2(240f, 256f)));
                recipeSet.Add(new RecipePiece(new Vector2(528f, 256f)));
            }
            else if (levelNumber == 21) //test single recipe piece in extra wide level (contains BadVenturePack)
            {
                // The pieces are spaced 400 apart from X 200 to 1400, all at Y 240.
                recipeSet.Add(new RecipePiece(new Vector2(200f, 240f)));
                recipeSet.Add(new RecipePiece(new Vector2(600f, 240f)));
                recipeSet.Add(new RecipePiece(new Vector2(1000f, 240f)));
                recipeSet.Add(new RecipePiece(new Vector2(1400f, 240f)));
            }
            else if (levelNumber == 22) //test extra high level (a bit buggy)
            {
                // Three columns at X 216, 616 and 416, each with a piece at Y 128 and another at Y
                // 256. The pairs are added column by column.
                recipeSet.Add(new RecipePiece(new Vector2(216f, 128f)));
                recipeSet.Add(new RecipePiece(new Vector2(216f, 256f)));
                recipeSet.Add(new RecipePiece(new Vector2(616f, 128f)));
                recipeSet.Add(new RecipePiece(new Vector2(616f, 256f)));
                recipeSet.Add(new RecipePiece(new Vector2(416f, 128f)));
                recipeSet.Add(new RecipePiece(new Vector2(416f, 256f)));
            }
            else if (levelNumber == 23) //(similar to test) (contains BadVenturePack)
            {
                // These four pieces form a column at X 272, stepping down from Y 112 to 304 in
                // steps of 64.
                recipeSet.Add(new RecipePiece(new Vector2(272f, 112f)));
                recipeSet.Add(new RecipePiece(new Vector2(272f, 176f)));
                recipeSet.Add(new RecipePiece(new Vector2(272f, 240f)));
                recipeSet.Add(new RecipePiece(new Vector2(272f, 304f)));
                // Two more pieces sit near the left and right at Y 336. They come after the column
                // in the list.
                recipeSet.Add(new RecipePiece(new Vector2(80f, 336f)));
                recipeSet.Add(new RecipePiece(new Vector2(688f, 336f)));
            }
            else if (levelNumber == 24)
            {
                // Y 736 is the largest Y in this table. These three pieces are 128 apart on X.
                recipeSet.Add(new RecipePiece(new Vector2(208f, 736f)));
                recipeSet.Add(new RecipePiece(new Vector2(336f, 736f)));
                recipeSet.Add(new RecipePiece(new Vector2(464f, 736f)));
                // The middle row sits at Y 320, and its X values are also 128 apart but offset by
                // 64 from the row above.
                recipeSet.Add(new RecipePiece(new Vector2(272f, 320f)));
                recipeSet.Add(new RecipePiece(new Vector2(400f, 320f)));
                recipeSet.Add(new RecipePiece(new Vector2(528f, 320f)));
                // This last piece sits alone near the left at Y 352.
                recipeSet.Add(new RecipePiece(new Vector2(48f, 352f)));
            }
            else if(levelNumber == 25)
            {
                // Four pieces run along Y 48, from X 256 to 1088.
                recipeSet.Add(new RecipePiece(new Vector2(256f, 48f)));
                recipeSet.Add(new RecipePiece(new Vector2(512f, 48f)));
                recipeSet.Add(new RecipePiece(new Vector2(768f, 48f)));
                recipeSet.Add(new RecipePiece(new Vector2(1088f, 48f)));
                // Four more run along Y 336, from X 1792 to 2368 in steps of 192.
                recipeSet.Add(new RecipePiece(new Vector2(1792f, 336f)));
                recipeSet.Add(new RecipePiece(new Vector2(1984f, 336f)));
                recipeSet.Add(new RecipePiece(new Vector2(2176f, 336f)));
                recipeSet.Add(new RecipePiece(new Vector2(2368f, 336f)));
            }
            else if (levelNumber == 26) //contains Airballoon
            {
                // Pieces sit above blocks 60 through 63, so this level needs at least 64 blocks.
                recipeSet.Add(new RecipePiece(new Vector2(blocks[60].Position.X + 16f, blocks[60].Position.Y - 48f)));
                recipeSet.Add(new RecipePiece(new Vector2(blocks[61].Position.X + 16f, blocks[61].Position.Y - 48f)));
                recipeSet.Add(new RecipePiece(new Vector2(blocks[62].Position.X + 16f, blocks[62].Position.Y - 48f)));
                recipeSet.Add(new RecipePiece(new Vector2(blocks[63].Position.X + 16f, blocks[63].Position.Y - 48f)));
            }
            else if (levelNumber == 27)
            {
                // X is fixed for these two pieces, while Y is 48 above block 1. The level
                // therefore needs at least 2 blocks.
                recipeSet.Add(new RecipePiece(new Vector2(184f, blocks[1].Position.Y - 48f)));
                recipeSet.Add(new RecipePiece(new Vector2(584f, blocks[1].Position.Y - 48f)));
                recipeSet.Add(new RecipePiece(new Vector2(752f, 288f)));
                // A negative Y places the piece above Y 0. The X 16 pieces below mirror this pair
                // at X 752 at the same two heights.
                recipeSet.Add(new RecipePiece(new Vector2(752f, -48f)));
                recipeSet.Add(new RecipePiece(new Vector2(16f, 288f)));
                recipeSet.Add(new RecipePiece(new Vector2(16f, -48f)));
                // This last piece sits at the floor height 368, centred between the fixed-X pairs.
                recipeSet.Add(new RecipePiece(new Vector2(384f, 368f)));
            }
            else if (levelNumber == 28)
            {
                // Blocks 0, 5, 6 and 7 give only X here, with Y fixed at 240.
                recipeSet.Add(new RecipePiece(new Vector2(blocks[0].Position.X + 16f, 240f)));
                recipeSet.Add(new RecipePiece(new Vector2(blocks[5].Position.X + 16f, 240f)));
                recipeSet.Add(new RecipePiece(new Vector2(blocks[6].Position.X + 16f, 240f)));
                recipeSet.Add(new RecipePiece(new Vector2(blocks[7].Position.X + 16f, 240f)));
                // From here the pieces follow blocks 8 to 11 in both axes, so at least 12 blocks
                // are needed.
                recipeSet.Add(new RecipePiece(new Vector2(blocks[8].Position.X + 16f, blocks[8].Position.Y - 48f)));
                recipeSet.Add(new RecipePiece(new Vector2(blocks[9].Position.X + 16f, blocks[9].Position.Y - 48f)));
                recipeSet.Add(new RecipePiece(new Vector2(blocks[10].Position.X + 16f, blocks[10].Position.Y - 48f)));
                recipeSet.Add(new RecipePiece(new Vector2(blocks[11].Position.X + 16f, blocks[11].Position.Y - 48f)));
            }
            else if (levelNumber == 29)
            {
                // Eleven pieces share Y 192 and are added in ascending X order, from 256 to 3600,
                // with uneven gaps between them.
                recipeSet.Add(new RecipePiece(new Vector2(256f, 192f)));
                recipeSet.Add(new RecipePiece(new Vector2(544f, 192f)));
                recipeSet.Add(new RecipePiece(new Vector2(896f, 192f)));
                recipeSet.Add(new RecipePiece(new Vector2(1312f, 192f)));
                recipeSet.Add(new RecipePiece(new Vector2(1664f, 192f)));
                recipeSet.Add(new RecipePiece(new Vector2(2080f, 192f)));
                recipeSet.Add(new RecipePiece(new Vector2(2464f, 192f)));
                recipeSet.Add(new RecipePiece(new Vector2(2720f, 192f)));
                recipeSet.Add(new RecipePiece(new Vector2(3040f, 192f)));
                recipeSet.Add(new RecipePiece(new Vector2(3328f, 192f)));
                recipeSet.Add(new RecipePiece(new Vector2(3600f, 192f)));
            }
            else if (levelNumber == 30) //test minimum distance between blocks for block height (and temporarily contains BadVenturePack)
            {
                // Five pieces are spaced evenly 150 apart, from X 84 to 684, all at Y 224.
                recipeSet.Add(new RecipePiece(new Vector2(84f, 224f)));
                recipeSet.Add(new RecipePiece(new Vector2(234f, 224f)));
                recipeSet.Add(new RecipePiece(new Vector2(384f, 224f)));
                recipeSet.Add(new RecipePiece(new Vector2(534f, 224f)));
                recipeSet.Add(new RecipePiece(new Vector2(684f, 224f)));
            }
            else if (levelNumber == 31)
            {
                // Three centre pieces are 200 apart, and two edge pieces follow, all at Y 224.
                recipeSet.Add(new RecipePiece(new Vector2(184f, 224f)));
                recipeSet.Add(new RecipePiece(new Vector2(384f, 224f)));
                recipeSet.Add(new RecipePiece(new Vector2(584f, 224f)));
                // The edge pieces at X 16 and 764 come after the centre three in the list.
                recipeSet.Add(new RecipePiece(new Vector2(16f, 224f)));
                recipeSet.Add(new RecipePiece(new Vector2(764f, 224f)));
            }
            else if (levelNumber == 33)
            {
                // Eight pieces sit above block 5, block 9 and the odd blocks 15 through 25. Block
                // 25 sets the minimum of 26 blocks.
                recipeSet.Add(new RecipePiece(new Vector2(blocks[5].Position.X + 16f, blocks[5].Position.Y - 48f)));
                recipeSet.Add(new RecipePiece(new Vector2(blocks[9].Position.X + 16f, blocks[9].Position.Y - 48f)));
                recipeSet.Add(new RecipePiece(new Vector2(blocks[15].Position.X + 16f, blocks[15].Position.Y - 48f)));
                recipeSet.Add(new RecipePiece(new Vector2(blocks[17].Position.X + 16f, blocks[17].Position.Y - 48f)));
                recipeSet.Add(new RecipePiece(new Vector2(blocks[19].Position.X + 16f, blocks[19].Position.Y - 48f)));
                recipeSet.Add(new RecipePiece(new Vector2(blocks[21].Position.X + 16f, blocks[21].Position.Y - 48f)));
                recipeSet.Add(new RecipePiece(new Vector2(blocks[23].Position.X + 16f, blocks[23].Position.Y - 48f)));
                recipeSet.Add(new RecipePiece(new Vector2(blocks[25].Position.X + 16f, blocks[25].Position.Y - 48f)));
            }
            else if (levelNumber == 34)
            {
                // Four pieces sit above the even blocks 2 through 8, so at least 9 blocks are
                // needed.
                recipeSet.Add(new RecipePiece(new Vector2(blocks[2].Position.X + 16f, blocks[2].Position.Y - 48f)));
                recipeSet.Add(new RecipePiece(new Vector2(blocks[4].Position.X + 16f, blocks[4].Position.Y - 48f)));
                recipeSet.Add(new RecipePiece(new Vector2(blocks[6].Position.X + 16f, blocks[6].Position.Y - 48f)));
                recipeSet.Add(new RecipePiece(new Vector2(blocks[8].Position.X + 16f, blocks[8].Position.Y - 48f)));
            }
            else if (levelNumber == 35)
            {
                // Block 4 and blocks 14 to 19 (except 15 and 17) each get a piece 48 above. This
                // level needs at least 20 blocks.
                recipeSet.Add(new RecipePiece(new Vector2(blocks[4].Position.X + 16f, blocks[4].Position.Y - 48f)));
                recipeSet.Add(new RecipePiece(new Vector2(blocks[14].Position.X + 16f, blocks[14].Position.Y - 48f)));
                recipeSet.Add(new RecipePiece(new Vector2(blocks[16].Position.X + 16f, blocks[16].Position.Y - 48f)));
                recipeSet.Add(new RecipePiece(new Vector2(blocks[18].Position.X + 16f, blocks[18].Position.Y - 48f)));
                recipeSet.Add(new RecipePiece(new Vector2(blocks[19].Position.X + 16f, blocks[19].Position.Y - 48f)));
                // This is a second piece tied to block 16. It uses +80 on Y to sit below that
                // block instead of above it: a block at Y 300 gives 380.
                recipeSet.Add(new RecipePiece(new Vector2(blocks[16].Position.X + 16f, blocks[16].Position.Y + 80f)));
            }
            else if (levelNumber == 36)
            {
                // Three pieces follow blocks 15 to 17, so at least 18 blocks are needed.
                recipeSet.Add(new RecipePiece(new Vector2(blocks[15].Position.X + 16f, blocks[15].Position.Y - 48f)));
                recipeSet.Add(new RecipePiece(new Vector2(blocks[16].Position.X + 16f, blocks[16].Position.Y - 48f)));
                recipeSet.Add(new RecipePiece(new Vector2(blocks[17].Position.X + 16f, blocks[17].Position.Y - 48f)));
                // Two fixed pairs sit near the right at X 716 and the left at X 66, each at Y 112
                // and Y 288.
                recipeSet.Add(new RecipePiece(new Vector2(716f, 112f)));
                recipeSet.Add(new RecipePiece(new Vector2(716f, 288f)));
                recipeSet.Add(new RecipePiece(new Vector2(66f, 112f)));
                recipeSet.Add(new RecipePiece(new Vector2(66f, 288f)));
            }
            else if (levelNumber == 37) //test recipe collection above and below level //contains Airballoon and BadVenturePack
            {
                // All four Y values here are fixed. Three are negative, down to -720, which places
                // those pieces above Y 0.
                recipeSet.Add(new RecipePiece(new Vector2(484f, -80f)));
                recipeSet.Add(new RecipePiece(new Vector2(484f, 176f)));
                recipeSet.Add(new RecipePiece(new Vector2(284f, -464f)));
                recipeSet.Add(new RecipePiece(new Vector2(284f, -720f)));
            }
            else if (levelNumber == 38)
            {
                // Four pieces at Y 304, spaced 160 apart except for the last gap of 128.
                recipeSet.Add(new RecipePiece(new Vector2(272f, 304f)));
                recipeSet.Add(new RecipePiece(new Vector2(432f, 304f)));
                recipeSet.Add(new RecipePiece(new Vector2(592f, 304f)));
                recipeSet.Add(new RecipePiece(new Vector2(720f, 304f)));
            }
            else if (levelNumber == 39)
            {
                // Seven pieces over the consecutive blocks 2 to 8, so at least 9 blocks are
                // needed.
                recipeSet.Add(new RecipePiece(new Vector2(blocks[2].Position.X + 16f, blocks[2].Position.Y - 48f)));
                recipeSet.Add(new RecipePiece(new Vector2(blocks[3].Position.X + 16f, blocks[3].Position.Y - 48f)));
                recipeSet.Add(new RecipePiece(new Vector2(blocks[4].Position.X + 16f, blocks[4].Position.Y - 48f)));
                recipeSet.Add(new RecipePiece(new Vector2(blocks[5].Position.X + 16f, blocks[5].Position.Y - 48f)));
                recipeSet.Add(new RecipePiece(new Vector2(blocks[6].Position.X + 16f, blocks[6].Position.Y - 48f)));
                recipeSet.Add(new RecipePiece(new Vector2(blocks[7].Position.X + 16f, blocks[7].Position.Y - 48f)));
                recipeSet.Add(new RecipePiece(new Vector2(blocks[8].Position.X + 16f, blocks[8].Position.Y - 48f)));
            }
            else if (levelNumber == 40)
            {
                // All eight pieces share Y 272. Blocks 2 to 5 and 10 to 13 supply only X, and the
                // second group is added in the order 12, 13, 11, 10.
                recipeSet.Add(new RecipePiece(new Vector2(blocks[2].Position.X + 16f, 272f)));
                recipeSet.Add(new RecipePiece(new Vector2(blocks[3].Position.X + 16f, 272f)));
                recipeSet.Add(new RecipePiece(new Vector2(blocks[4].Position.X + 16f, 272f)));
                recipeSet.Add(new RecipePiece(new Vector2(blocks[5].Position.X + 16f, 272f)));
                recipeSet.Add(new RecipePiece(new Vector2(blocks[12].Position.X + 16f, 272f)));
                recipeSet.Add(new RecipePiece(new Vector2(blocks[13].Position.X + 16f, 272f)));
                recipeSet.Add(new RecipePiece(new Vector2(blocks[11].Position.X + 16f, 272f)));
                recipeSet.Add(new RecipePiece(new Vector2(blocks[10].Position.X + 16f, 272f)));
            }
            else if (levelNumber == 41)
            {
                // Places one piece above every block from index 2 to the last, so the count is
                // blocks.Count - 2. For example, 10 blocks give 8 pieces. With two or fewer blocks
                // the loop never runs and the list stays empty.
                for (int i = 2; i < blocks.Count; i++)
                {
                    // Blocks 0 and 1 are skipped by the loop's starting index. Each piece uses the
                    // usual +16 and -48 offsets.
                    recipeSet.Add(new RecipePiece(new Vector2(blocks[i].Position.X + 16f, blocks[i].Position.Y - 48f)));
                }
            }
            else if (levelNumber == 42)
            {
                // Four fixed picks above blocks 3, 4, 6 and 9 come first in the list.
                recipeSet.Add(new RecipePiece(new Vector2(blocks[3].Position.X + 16f, blocks[3].Position.Y - 48f)));
                recipeSet.Add(new RecipePiece(new Vector2(blocks[4].Position.X + 16f, blocks[4].Position.Y - 48f)));
                recipeSet.Add(new RecipePiece(new Vector2(blocks[6].Position.X + 16f, blocks[6].Position.Y - 48f)));
                recipeSet.Add(new RecipePiece(new Vector2(blocks[9].Position.X + 16f, blocks[9].Position.Y - 48f)));
                // Indices 11 through 16 add six more pieces, ten in all. The level needs at least
                // 17 blocks.
                for (int i = 11; i < 17; i++)
                {
                    recipeSet.Add(new RecipePiece(new Vector2(blocks[i].Position.X + 16f, blocks[i].Position.Y - 48f)));
                }
            }
            else if (levelNumber == 43)
            {
                // Seven pieces over blocks 3 to 32 at uneven intervals. Block 32 sets the minimum
                // of 33 blocks.
                recipeSet.Add(new RecipePiece(new Vector2(blocks[3].Position.X + 16f, blocks[3].Position.Y - 48f)));
                recipeSet.Add(new RecipePiece(new Vector2(blocks[8].Position.X + 16f, blocks[8].Position.Y - 48f)));
                recipeSet.Add(new RecipePiece(new Vector2(blocks[13].Position.X + 16f, blocks[13].Position.Y - 48f)));
                recipeSet.Add(new RecipePiece(new Vector2(blocks[19].Position.X + 16f, blocks[19].Position.Y - 48f)));
                recipeSet.Add(new RecipePiece(new Vector2(blocks[23].Position.X + 16f, blocks[23].Position.Y - 48f)));
                recipeSet.Add(new RecipePiece(new Vector2(blocks[27].Position.X + 16f, blocks[27].Position.Y - 48f)));
                recipeSet.Add(new RecipePiece(new Vector2(blocks[32].Position.X + 16f, blocks[32].Position.Y - 48f)));
            }
            else if (levelNumber == 44) //test scrolling above and below (contains BadVenturePack and Airballoon)
            {
                // The first six pieces are fixed, most at negative Y above Y 0, in two columns at
                // X 284 and 484.
                recipeSet.Add(new RecipePiece(new Vector2(284f, -800f)));
                recipeSet.Add(new RecipePiece(new Vector2(284f, -1056f)));
                recipeSet.Add(new RecipePiece(new Vector2(284f, -32f)));
                recipeSet.Add(new RecipePiece(new Vector2(284f, 224f)));
                recipeSet.Add(new RecipePiece(new Vector2(484f, -288f)));
                recipeSet.Add(new RecipePiece(new Vector2(484f, -544f)));
                // The last three follow blocks 18 to 20, so this level needs at least 21 blocks.
                recipeSet.Add(new RecipePiece(new Vector2(blocks[18].Position.X + 16f, blocks[18].Position.Y - 48f)));
                recipeSet.Add(new RecipePiece(new Vector2(blocks[19].Position.X + 16f, blocks[19].Position.Y - 48f)));
                recipeSet.Add(new RecipePiece(new Vector2(blocks[20].Position.X + 16f, blocks[20].Position.Y - 48f)));
            }
            else if (levelNumber == 47) //test static moving floor(contains GrenadeLama)
            {
                // Block 49 is the highest index used, so this level needs at least 50 blocks.
                recipeSet.Add(new RecipePiece(new Vector2(blocks[9].Position.X + 16f, blocks[9].Position.Y - 48f)));
                recipeSet.Add(new RecipePiece(new Vector2(blocks[14].Position.X + 16f, blocks[14].Position.Y - 48f)));
                recipeSet.Add(new RecipePiece(new Vector2(blocks[20].Position.X + 16f, blocks[20].Position.Y - 48f)));
                recipeSet.Add(new RecipePiece(new Vector2(blocks[27].Position.X + 16f, blocks[27].Position.Y - 48f)));
                recipeSet.Add(new RecipePiece(new Vector2(blocks[35].Position.X + 16f, blocks[35].Position.Y - 48f)));
                recipeSet.Add(new RecipePiece(new Vector2(blocks[49].Position.X + 16f, blocks[49].Position.Y - 48f)));
            }
            else if (levelNumber == 46)
            {
                // Ten pieces in runs over blocks 2 to 4, 7 to 9, 12 to 13, then 16 and 19. At
                // least 20 blocks are needed.
                recipeSet.Add(new RecipePiece(new Vector2(blocks[2].Position.X + 16f, blocks[2].Position.Y - 48f)));
                recipeSet.Add(new RecipePiece(new Vector2(blocks[3].Position.X + 16f, blocks[3].Position.Y - 48f)));
                recipeSet.Add(new RecipePiece(new Vector2(blocks[4].Position.X + 16f, blocks[4].Position.Y - 48f)));
                recipeSet.Add(new RecipePiece(new Vector2(blocks[7].Position.X + 16f, blocks[7].Position.Y - 48f)));
                recipeSet.Add(new RecipePiece(new Vector2(blocks[8].Position.X + 16f, blocks[8].Position.Y - 48f)));
                recipeSet.Add(new RecipePiece(new Vector2(blocks[9].Position.X + 16f, blocks[9].Position.Y - 48f)));
                recipeSet.Add(new RecipePiece(new Vector2(blocks[12].Position.X + 16f, blocks[12].Position.Y - 48f)));
                recipeSet.Add(new RecipePiece(new Vector2(blocks[13].Position.X + 16f, blocks[13].Position.Y - 48f)));
                recipeSet.Add(new RecipePiece(new Vector2(blocks[16].Position.X + 16f, blocks[16].Position.Y - 48f)));
                recipeSet.Add(new RecipePiece(new Vector2(blocks[19].Position.X + 16f, blocks[19].Position.Y - 48f)));
            }
            else if (levelNumber == 45) //test moving floor trip (contains GrenadeLama)
            {
                // The first two pieces take only X from blocks 9 and 11 and sit at the floor
                // height 368.
                recipeSet.Add(new RecipePiece(new Vector2(blocks[9].Position.X + 16f, 368f)));
                recipeSet.Add(new RecipePiece(new Vector2(blocks[11].Position.X + 16f, 368f)));
                // The rest follow their blocks in both axes. Block 33 sets the minimum of 34
                // blocks.
                recipeSet.Add(new RecipePiece(new Vector2(blocks[13].Position.X + 16f, blocks[13].Position.Y - 48f)));
                recipeSet.Add(new RecipePiece(new Vector2(blocks[21].Position.X + 16f, blocks[21].Position.Y - 48f)));
                recipeSet.Add(new RecipePiece(new Vector2(blocks[23].Position.X + 16f, blocks[23].Position.Y - 48f)));
                recipeSet.Add(new RecipePiece(new Vector2(blocks[24].Position.X + 16f, blocks[24].Position.Y - 48f)));
                recipeSet.Add(new RecipePiece(new Vector2(blocks[28].Position.X + 16f, blocks[28].Position.Y - 48f)));
                recipeSet.Add(new RecipePiece(new Vector2(blocks[33].Position.X + 16f, blocks[33].Position.Y - 48f)));
            }
            else if (levelNumber == 48) //test hp cannon
            {
                // Three fixed floor-height pieces 192 apart. No blocks are read.
                recipeSet.Add(new RecipePiece(new Vector2(336f, 368f)));
                recipeSet.Add(new RecipePiece(new Vector2(528f, 368f)));
                recipeSet.Add(new RecipePiece(new Vector2(720f, 368f)));
            }
            else if (levelNumber == 49) //test squash moving
            {
                // The first two pieces use blocks 3 and 10 at the floor height 368.
                recipeSet.Add(new RecipePiece(new Vector2(blocks[3].Position.X + 16f, 368f)));
                recipeSet.Add(new RecipePiece(new Vector2(blocks[10].Position.X + 16f, 368f)));
                recipeSet.Add(new RecipePiece(new Vector2(blocks[15].Position.X + 16f, 112f)));
                // Block 10's X is used again at Y 112, giving two pieces in one column. Block 15
                // sets the minimum of 16 blocks.
                recipeSet.Add(new RecipePiece(new Vector2(blocks[10].Position.X + 16f, 112f)));
            }
            else if (levelNumber == 50) //test hp cannon extended
            {
                // Four fixed pieces at Y 368, added out of X order: 184, 584, 384, 744.
                recipeSet.Add(new RecipePiece(new Vector2(184f, 368f)));
                recipeSet.Add(new RecipePiece(new Vector2(584f, 368f)));
                recipeSet.Add(new RecipePiece(new Vector2(384f, 368f)));
                recipeSet.Add(new RecipePiece(new Vector2(744f, 368f)));
            }
            else if (levelNumber == 51) //test cube transport
            {
                // Blocks 1, 6 and 11 give X at the floor height. The -16 on block 6 puts that
                // piece left of it.
                recipeSet.Add(new RecipePiece(new Vector2(blocks[1].Position.X + 16f, 368f)));
                recipeSet.Add(new RecipePiece(new Vector2(blocks[6].Position.X - 16f, 368f)));
                recipeSet.Add(new RecipePiece(new Vector2(blocks[11].Position.X + 16f, 368f)));
                // The final two follow blocks 17 and 20, so at least 21 blocks are needed.
                recipeSet.Add(new RecipePiece(new Vector2(blocks[17].Position.X + 16f, blocks[17].Position.Y - 48f)));
                recipeSet.Add(new RecipePiece(new Vector2(blocks[20].Position.X + 16f, blocks[20].Position.Y - 48f)));
            }
            else if (levelNumber == 52) //test charlie above cube block
            {
                // Six pieces above blocks 3 to 10, with block 4 added before block 3.
                recipeSet.Add(new RecipePiece(new Vector2(blocks[4].Position.X + 16f, blocks[4].Position.Y - 48f)));
                recipeSet.Add(new RecipePiece(new Vector2(blocks[3].Position.X + 16f, blocks[3].Position.Y - 48f)));
                recipeSet.Add(new RecipePiece(new Vector2(blocks[6].Position.X + 16f, blocks[6].Position.Y - 48f)));
                recipeSet.Add(new RecipePiece(new Vector2(blocks[7].Position.X + 16f, blocks[7].Position.Y - 48f)));
                recipeSet.Add(new RecipePiece(new Vector2(blocks[9].Position.X + 16f, blocks[9].Position.Y - 48f)));
                recipeSet.Add(new RecipePiece(new Vector2(blocks[10].Position.X + 16f, blocks[10].Position.Y - 48f)));
            }
            else if (levelNumber == 53) //test cube block (contains Airballoon)
            {
                recipeSet.Add(new RecipePiece(new Vector2(blocks[10].Position.X + 16f, blocks[10].Position.Y - 48f)));
                // Block 13's X is used with no +16, unlike the other pieces of this level.
                recipeSet.Add(new RecipePiece(new Vector2(blocks[13].Position.X, blocks[13].Position.Y - 48f)));
                recipeSet.Add(new RecipePiece(new Vector2(blocks[6].Position.X + 16f, blocks[6].Position.Y - 48f)));
                // X is fixed at 16 while Y comes from block 2. Block 13 sets this level's minimum
                // of 14 blocks.
                recipeSet.Add(new RecipePiece(new Vector2(16f, blocks[2].Position.Y - 48f)));
            }
            else if (levelNumber == 54) //test cube roll stopper
            {
                // Two groups of three, blocks 12 to 14 and 27 to 29, each added in a non-ascending
                // order. At least 30 blocks are needed.
                recipeSet.Add(new RecipePiece(new Vector2(blocks[13].Position.X + 16f, blocks[13].Position.Y - 48f)));
                recipeSet.Add(new RecipePiece(new Vector2(blocks[14].Position.X + 16f, blocks[14].Position.Y - 48f)));
                recipeSet.Add(new RecipePiece(new Vector2(blocks[12].Position.X + 16f, blocks[12].Position.Y - 48f)));
                recipeSet.Add(new RecipePiece(new Vector2(blocks[29].Position.X + 16f, blocks[29].Position.Y - 48f)));
                recipeSet.Add(new RecipePiece(new Vector2(blocks[28].Position.X + 16f, blocks[28].Position.Y - 48f)));
                recipeSet.Add(new RecipePiece(new Vector2(blocks[27].Position.X + 16f, blocks[27].Position.Y - 48f)));
            }
            else if (levelNumber == 55) //test cube roll stopper plusplus
            {
                // Blocks 0 and 1 get the usual placement 48 above.
                recipeSet.Add(new RecipePiece(new Vector2(blocks[0].Position.X + 16f, blocks[0].Position.Y - 48f)));
                recipeSet.Add(new RecipePiece(new Vector2(blocks[1].Position.X + 16f, blocks[1].Position.Y - 48f)));
                // The -160 offset puts these two pieces 112 higher than the usual 48 above blocks
                // 18 and 19. At least 20 blocks are needed.
                recipeSet.Add(new RecipePiece(new Vector2(blocks[18].Position.X + 16f, blocks[18].Position.Y - 160f)));
                recipeSet.Add(new RecipePiece(new Vector2(blocks[19].Position.X + 16f, blocks[19].Position.Y - 160f)));
            }
            else if (levelNumber == 56) //test double grenade lama
            {
                // Four fixed pieces at Y 344, 200 apart, with the X 284 piece added first.
                recipeSet.Add(new RecipePiece(new Vector2(284f, 344f)));
                recipeSet.Add(new RecipePiece(new Vector2(84f, 344f)));
                recipeSet.Add(new RecipePiece(new Vector2(484f, 344f)));
                recipeSet.Add(new RecipePiece(new Vector2(684f, 344f)));
            }
            else if (levelNumber == 57) //test double hpcannon
            {
                // Two rows of three pieces 128 apart, at Y 368 and Y 128.
                recipeSet.Add(new RecipePiece(new Vector2(200f, 368f)));
                recipeSet.Add(new RecipePiece(new Vector2(328f, 368f)));
                recipeSet.Add(new RecipePiece(new Vector2(456f, 368f)));
                recipeSet.Add(new RecipePiece(new Vector2(200f, 128f)));
                recipeSet.Add(new RecipePiece(new Vector2(328f, 128f)));
                recipeSet.Add(new RecipePiece(new Vector2(456f, 128f)));
                // This piece sits at the far left of the upper row and is added last.
                recipeSet.Add(new RecipePiece(new Vector2(16f, 128f)));
            }
            else if (levelNumber == 58) //test opposite falling block
            {
                // Blocks 14, 15, 17 and 18 come first, and block 1 comes last. Block 18 sets the
                // minimum of 19 blocks.
                recipeSet.Add(new RecipePiece(new Vector2(blocks[15].Position.X + 16f, blocks[15].Position.Y - 48f)));
                recipeSet.Add(new RecipePiece(new Vector2(blocks[14].Position.X + 16f, blocks[14].Position.Y - 48f)));
                recipeSet.Add(new RecipePiece(new Vector2(blocks[17].Position.X + 16f, blocks[17].Position.Y - 48f)));
                recipeSet.Add(new RecipePiece(new Vector2(blocks[18].Position.X + 16f, blocks[18].Position.Y - 48f)));
                recipeSet.Add(new RecipePiece(new Vector2(blocks[1].Position.X + 16f, blocks[1].Position.Y - 48f)));
            }
            else if (levelNumber == 59) //test inverse teleport block
            {
                // Five pieces above blocks 3 to 13, so at least 14 blocks are needed.
                recipeSet.Add(new RecipePiece(new Vector2(blocks[3].Position.X + 16f, blocks[3].Position.Y - 48f)));
                recipeSet.Add(new RecipePiece(new Vector2(blocks[7].Position.X + 16f, blocks[7].Position.Y - 48f)));
                recipeSet.Add(new RecipePiece(new Vector2(blocks[10].Position.X + 16f, blocks[10].Position.Y - 48f)));
                recipeSet.Add(new RecipePiece(new Vector2(blocks[12].Position.X + 16f, blocks[12].Position.Y - 48f)));
                recipeSet.Add(new RecipePiece(new Vector2(blocks[13].Position.X + 16f, blocks[13].Position.Y - 48f)));
            }
            else if (levelNumber == 60) //test redirect floor block
            {
                // Block 25 is the highest index, so at least 26 blocks are needed. Block 16's
                // piece is added after block 21's.
                recipeSet.Add(new RecipePiece(new Vector2(blocks[2].Position.X + 16f, blocks[2].Position.Y - 48f)));
                recipeSet.Add(new RecipePiece(new Vector2(blocks[10].Position.X + 16f, blocks[10].Position.Y - 48f)));
                recipeSet.Add(new RecipePiece(new Vector2(blocks[21].Position.X + 16f, blocks[21].Position.Y - 48f)));
                recipeSet.Add(new RecipePiece(new Vector2(blocks[16].Position.X + 16f, blocks[16].Position.Y - 48f)));
                recipeSet.Add(new RecipePiece(new Vector2(blocks[25].Position.X + 16f, blocks[25].Position.Y - 48f)));
            }
            else if (levelNumber == 61) //test three different cannons topdown shooter
            {
                //normal cannon
                recipeSet.Add(new RecipePiece(new Vector2(384f, 1680f)));
                // Every coordinate here is fixed, and Y goes as far as 2176. No blocks are read.
                recipeSet.Add(new RecipePiece(new Vector2(384f, 1424f)));
                recipeSet.Add(new RecipePiece(new Vector2(384f, 2176f)));

                //telegraph
                recipeSet.Add(new RecipePiece(new Vector2(208f, 1232f)));
                // Fractional literals such as 692.16003 are float values used exactly as written.
                recipeSet.Add(new RecipePiece(new Vector2(208f, 692.16003f)));

                //grenade lama
                recipeSet.Add(new RecipePiece(new Vector2(566.4f, 960f)));
                // Both of these pieces share X 566.4 and differ only in Y.
                recipeSet.Add(new RecipePiece(new Vector2(566.4f, 428.47998f)));
            }
            else if (levelNumber == 62) //test lots of different mechanics
            {
                //bad venture
                recipeSet.Add(new RecipePiece(new Vector2(blocks[47].Position.X + 16f, blocks[47].Position.Y - 48f)));

                //redirect
                recipeSet.Add(new RecipePiece(new Vector2(blocks[50].Position.X + 64f + 16f, blocks[50].Position.Y + 8f)));

                //hp
                recipeSet.Add(new RecipePiece(new Vector2(blocks[26].Position.X + 64f + 32f, blocks[26].Position.Y - 48f)));

                //grenade
                recipeSet.Add(new RecipePiece(new Vector2(blocks[105].Position.X + 16f, blocks[105].Position.Y - 48f)));

                //air
                recipeSet.Add(new RecipePiece(new Vector2(blocks[104].Position.X + 16f, blocks[104].Position.Y - 48f)));

                //inverse teleport
                recipeSet.Add(new RecipePiece(new Vector2(blocks[115].Position.X + 16f, blocks[115].Position.Y - 48f)));
            }
            else if (levelNumber == 63) //flip flop
            {
                // The first three pieces follow blocks 3, 7 and 14 in the usual way.
                recipeSet.Add(new RecipePiece(new Vector2(blocks[3].Position.X + 16f, blocks[3].Position.Y - 48f)));
                recipeSet.Add(new RecipePiece(new Vector2(blocks[7].Position.X + 16f, blocks[7].Position.Y - 48f)));
                recipeSet.Add(new RecipePiece(new Vector2(blocks[14].Position.X + 16f, blocks[14].Position.Y - 48f)));
                // X is fixed at 668 while Y comes from block 16. The piece at X 116 below uses the
                // same Y.
                recipeSet.Add(new RecipePiece(new Vector2(668f, blocks[16].Position.Y - 48f)));
                recipeSet.Add(new RecipePiece(new Vector2(blocks[10].Position.X + 16f, blocks[10].Position.Y - 48f)));
                recipeSet.Add(new RecipePiece(new Vector2(116f, blocks[16].Position.Y - 48f)));
                // Uses whatever block is last in the list, so this piece moves if blocks are
                // appended to the level. Block 16 requires at least 17 blocks.
                recipeSet.Add(new RecipePiece(new Vector2(blocks[blocks.Count - 1].Position.X + 16f, blocks[blocks.Count - 1].Position.Y - 48f)));
            }

            // Returns the filled list, or an empty one when no branch matched. It is never null.
            return recipeSet;
        }
    }
}
