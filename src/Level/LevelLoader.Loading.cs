/*
 * Fills a Level object with per-level data and loads the textures that blocks, guns, enemies and
 * items draw with. The constructor creates a private ContentManager and builds a table of
 * time-trial values indexed by level number. LoadLevelContent must run before drawing: it stores
 * most textures in static fields of other classes, keeps a few in this loader, and picks the
 * normal block texture from Charlie.CurrentLevelNumber. LoadLevel resets the level and then
 * assigns area, start position, blocks, teleporters, recipe pieces, guns and time trial. LoadArea
 * and LoadStartPos turn a level number into pixel rectangles and positions built from the block
 * and window constants below.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using System;
using System.Collections.Generic;
using Charlie__Windows_.Block;
using Charlie__Windows_.Enemy;
using Charlie__Windows_.Item;

namespace Charlie__Windows_.Level
{
	/// <summary>
	/// a class that loads a given level into a level object. It also loads all
	/// the art assets, and retains a reference to them.
	/// </summary>
	partial class LevelLoader
	{
		/// <summary>
		/// Side of one block in pixels; start heights are counted in blocks, so windowHeight -
		/// blockSize = 416 is the top of a floor one block tall.
		/// </summary>
		const int blockSize = 64;
		/// <summary>
		/// Screen size in pixels; LoadArea uses these as units, so 5 * windowHeight is an area 2400
		/// pixels tall.
		/// </summary>
		const int windowWidth = 800;
		const int windowHeight = 480;

		/// <summary>
		/// Private content manager; everything loaded through it is released together by
		/// UnloadContent, but textures loaded through the backgroundManager argument are not.
		/// </summary>
		ContentManager levelContentManager;
		/// <summary>
		/// Time-trial value per level, read by LoadLevel as timeTrials[levelNumber]; the
		/// constructor adds 64 entries, so only level numbers 0 to 63 can be looked up without an
		/// ArgumentOutOfRangeException.
		/// </summary>
		List<double> timeTrials;

		public LevelLoader(IServiceProvider services)
		{
			// ContentManager finds the graphics device through the given service provider, so
			// Texture2D loads need a provider that supplies it.
			levelContentManager = new ContentManager(services);
			levelContentManager.RootDirectory = "Content";
			timeTrials = new List<double>();


			// Entry i belongs to level i, so level 0 gets 12 and level 63 gets 22; every
			// f-suffixed literal here is a whole or half number, so widening it to double keeps it
			// exact.
			timeTrials.Add(12);
			timeTrials.Add(4);
			timeTrials.Add(3.5f);
			timeTrials.Add(6.5f);
			timeTrials.Add(6);
			timeTrials.Add(4.2);
			timeTrials.Add(7.5f);
			timeTrials.Add(7.5f);
			timeTrials.Add(3.5f);
			timeTrials.Add(4);
			timeTrials.Add(6.5f);
			timeTrials.Add(8);
			timeTrials.Add(5.5f);
			timeTrials.Add(6);
			timeTrials.Add(8.5f);
			timeTrials.Add(5);
			timeTrials.Add(3.5f);
			timeTrials.Add(3);
			timeTrials.Add(10.5f);
			timeTrials.Add(10);
			timeTrials.Add(7);
			timeTrials.Add(10);
			timeTrials.Add(3.8);
			timeTrials.Add(5);
			timeTrials.Add(19);
			timeTrials.Add(18);
			timeTrials.Add(18.5f);
			timeTrials.Add(17.7);
			timeTrials.Add(16);
			timeTrials.Add(18.2);
			timeTrials.Add(4.3);
			timeTrials.Add(6.8);
			timeTrials.Add(7.2);
			timeTrials.Add(11);
			timeTrials.Add(12);
			timeTrials.Add(6.5f);
			timeTrials.Add(9);
			timeTrials.Add(10.3);
			timeTrials.Add(3);
			timeTrials.Add(6);
			timeTrials.Add(13.4);
			timeTrials.Add(6);
			timeTrials.Add(9.5f);
			timeTrials.Add(23);
			timeTrials.Add(18);
			timeTrials.Add(13);
			timeTrials.Add(22.2);
			timeTrials.Add(16.2);
			timeTrials.Add(3);
			timeTrials.Add(13.0f);
			timeTrials.Add(5.7);
			timeTrials.Add(9);
			timeTrials.Add(9.5f);
			timeTrials.Add(5.5f);
			timeTrials.Add(13);
			timeTrials.Add(5.5f);
			timeTrials.Add(9);
			timeTrials.Add(14.5f);
			timeTrials.Add(15);
			timeTrials.Add(18.2);
			timeTrials.Add(19.3);
			timeTrials.Add(14.4);
			timeTrials.Add(40);
			timeTrials.Add(22);
		}

		/// <summary>
		/// Loads all art assets for the level
		/// </summary>
		public void LoadLevelContent(ContentManager backgroundManager)
		{
			// Set on every call and shared by all recipe pieces, since the field is static.
			Charlie__Windows_.Item.RecipePiece.texture = levelContentManager.Load<Texture2D>("RecipePiece");
			// Block style follows level ranges: 0-15 grass, 16-31 and 48-63 cave, 32-47 graveyard;
			// for any other number no branch matches and normalBlockTex keeps its earlier value.
			if (Charlie.CurrentLevelNumber >= 0 && Charlie.CurrentLevelNumber < 16)
			{
				normalBlockTex = backgroundManager.Load<Texture2D>("GrassBlock");
			}
			else if ((Charlie.CurrentLevelNumber >= 16 && Charlie.CurrentLevelNumber < 32) || (Charlie.CurrentLevelNumber >= 48 && Charlie.CurrentLevelNumber < 64))
			{
				normalBlockTex = backgroundManager.Load<Texture2D>("CaveBlock");
			}
			else if(Charlie.CurrentLevelNumber >= 32 && Charlie.CurrentLevelNumber < 48)
			{
				normalBlockTex = backgroundManager.Load<Texture2D>("GraveyardGrassBlock");
			}
			// Assigning to static fields makes every instance of these classes draw the same
			// texture; after UnloadContent these textures are disposed until this method runs
			// again.
			Conveyor.m_texture = levelContentManager.Load<Texture2D>("ConveyorBlock");
			SpikeBlock.texture = levelContentManager.Load<Texture2D>("SpikeBlock");
			StalactiteBlock.texture = levelContentManager.Load<Texture2D>("Stalactite");
			LavaBlock.texture = levelContentManager.Load<Texture2D>("LavaBlock");
			MovingBlock.texture = levelContentManager.Load<Texture2D>("MovingBlock");

			// Gun, bullet and some enemy textures are held in this loader's own fields instead of
			// statics.
			normalGunTex = levelContentManager.Load<Texture2D>("Gun");
			rotatingGunTex = levelContentManager.Load<Texture2D>("RotatingGun");
			bulletTex = levelContentManager.Load<Texture2D>("Bullet");

			LazerCannon.m_texture = levelContentManager.Load<Texture2D>("Cannon");
			Lazer.m_texture = levelContentManager.Load<Texture2D>("Lazer");
			Teleporter.m_texture = levelContentManager.Load<Texture2D>("Teleporter");

			slimeTex = levelContentManager.Load<Texture2D>("Slime");
			Spark.texture = levelContentManager.Load<Texture2D>("Spark");
			dotTex = levelContentManager.Load<Texture2D>("Dot");
			ghostTex = levelContentManager.Load<Texture2D>("CreepyGhost");
			slimerGhostTex = levelContentManager.Load<Texture2D>("SlimerGhost");
			Gravestone.normal = levelContentManager.Load<Texture2D>("Grave");
			Gravestone.cracked = levelContentManager.Load<Texture2D>("GraveCracked");
			Gravestone.superCracked = levelContentManager.Load<Texture2D>("GraveSuperCracked");
		}

		/// <summary>
		/// Unloads all art assets for the level
		/// </summary>
		public void UnloadContent()
		{
			// Disposes every asset loaded through levelContentManager, including the static
			// textures set in LoadLevelContent; the block texture from backgroundManager stays
			// loaded.
			levelContentManager.Unload();
		}

		/// <summary>
		/// loads a level into a the given level object, to play
		/// </summary>
		/// <param name="levelNumber">the number of the level to load</param>
		/// <param name="level">the level object to load into</param>
		public void LoadLevel(int levelNumber, Level level)
		{
			// Reset comes first so state from the previous level is cleared before the new sets
			// are assigned over it.
			level.ResetLevel(false);
			// LoadStartPos reads Charlie.CurrentPlayer.PlayerTexture, so the player and its
			// texture must exist before LoadLevel is called.
			level.Area = LoadArea(levelNumber);
			level.StartPos = LoadStartPos(levelNumber);
			level.Blocks = LoadBlockSet(levelNumber);
			// Only levels 53 and up get teleporters; earlier levels clear any left from a previous
			// level, which needs level.Teleporters to be non-null.
			if (levelNumber >= 53)
			{
				level.Teleporters = LoadTeleporterSet(levelNumber);
			}
			else if (level.Teleporters.Count != 0)
			{
				level.Teleporters.Clear();
			}
			level.RecipePieceSet = LoadRecipePieceSet(levelNumber);
			level.Guns = LoadGunSet(levelNumber);
			// Indexes the constructor's table, so levelNumber must be 0 to 63 or this line throws
			// after the other sets are already assigned.
			level.TimeTrial = timeTrials[levelNumber];
		}


		/// <summary>
		/// loads block textures for the level
		/// </summary>
		public void LoadBlockTexture(bool loadGrass, bool loadCave, bool loadGrave, ContentManager backgroundManager)
		{
			// Flags are checked in the order grass, cave, grave, so the first true one wins; with
			// all three false the texture is left unchanged.
			if (loadGrass)
			{
				normalBlockTex = backgroundManager.Load<Texture2D>("GrassBlock");
			}
			else if (loadCave)
			{
				normalBlockTex = backgroundManager.Load<Texture2D>("CaveBlock");
			}
			else if (loadGrave)
			{
				normalBlockTex = backgroundManager.Load<Texture2D>("GraveyardGrassBlock");
			}
		}

		/// <summary>
		/// sets the dimentions of the level area (where characters can go)
		/// </summary>
		/// <param name="levelNumber">the number of the level to load</param>
		private Rectangle LoadArea(int levelNumber)
		{
			// Rectangle in pixels whose X and Y may be negative, letting a level extend left of or
			// above the screen origin; for example level 18 gives Y -480 and height 1440, spanning
			// -480 to 960.
			Rectangle result;

			// Levels listed here are exactly one screen, 800 by 480 at the origin.
			if ((levelNumber >= 0 && levelNumber <= 17) 
				|| levelNumber == 19 || levelNumber == 20 || levelNumber == 22 || levelNumber == 23
				|| (levelNumber >= 30 && levelNumber <= 32) || (levelNumber >= 34 && levelNumber <= 36)
				|| levelNumber == 38 || levelNumber == 39 || levelNumber == 41 || levelNumber == 42
				|| levelNumber == 45 || (levelNumber >= 48 && levelNumber <= 58))
			{
				result = new Rectangle(0, 0, windowWidth, windowHeight);
			}
			else if (levelNumber == 18)
			{
				result = new Rectangle(0, -1 * windowHeight, windowWidth, 3 * windowHeight);
			}
			else if (levelNumber == 21)
			{
				// Level 21 spans X from -1600 to 2800, five and a half screens wide.
				result = new Rectangle(-1600, 0, 4400, windowHeight);
			}
			else if (levelNumber == 24)
			{
				result = new Rectangle(0, -1 * windowHeight, windowWidth, 2 * windowHeight);
			}
			else if(levelNumber == 25)
			{
				result = new Rectangle(-1600, 0, 5200, windowHeight);
			}
			else if (levelNumber == 26)
			{
				result = new Rectangle(0, -3 * windowHeight, windowWidth, 6 * windowHeight);
			}
			else if (levelNumber == 27)
			{
				result = new Rectangle(0, -2 * windowHeight, windowWidth, 2 * windowHeight);
			}
			else if (levelNumber == 28)
			{
				result = new Rectangle(0, 0, windowWidth, 2 * windowHeight);
			}
			else if (levelNumber == 29)
			{
				result = new Rectangle(-1 * windowWidth, 0, 7 * windowWidth, windowHeight);
			}
			else if (levelNumber == 33)
			{
				result = new Rectangle(0, -1 * windowHeight, windowWidth, 2 * windowHeight);
			}
			else if (levelNumber == 37)
			{
				result = new Rectangle(0, -3 * windowHeight, windowWidth, 4 * windowHeight);
			}
			else if(levelNumber == 40 || levelNumber == 46)
			{
				// Width 3200 starting at -1600, so the area runs from -1600 to 1600.
				result = new Rectangle(-1600, 0, 4 * windowWidth, windowHeight);
			}
			else if(levelNumber == 43)
			{
				// Y -1200 with height 1920 spans -1200 to 720.
				result = new Rectangle(0, -1200, windowWidth, 4 * windowHeight);
			}
			else if(levelNumber == 44)
			{
				result = new Rectangle(0, -4 * windowHeight, windowWidth, 5 * windowHeight);
			}
			else if(levelNumber == 47)
			{
				result = new Rectangle(-windowWidth, 0, 5 * windowWidth, windowHeight);
			}
			else if (levelNumber == 59)
			{
				result = new Rectangle(-1 * windowWidth, 0, 6 * windowWidth, windowHeight);
			}
			else if (levelNumber == 60 || levelNumber == 61)
			{
				result = new Rectangle(0, 0, windowWidth, 5 * windowHeight);
			}
			else if (levelNumber == 62)
			{
				result = new Rectangle(0, 0, 2 * windowWidth, 3 * windowHeight);
			}
			else 
			{
				// Fallback for every number not listed, including 63 and any number outside 0 to
				// 63: one screen wide and five screens tall.
				result = new Rectangle(0, 0, windowWidth, 5 * windowHeight);
			}
			return result;
		}

		/// <summary>
		/// sets the player's starting position
		/// </summary>
		/// <param name="levelNumber">the number of the level to load</param>
		private Vector2 LoadStartPos(int levelNumber)
		{
			// Position of the sprite's top-left corner; most branches subtract the player texture
			// height from a floor line so the sprite's bottom edge sits on that line.
			Vector2 playerPosition;
			// && binds tighter than ||, so the first clause means 0 <= n < 2; levels 0, 1, 3-9,
			// 11-14, 19, 32 and 35 start at X 100 on the bottom floor.
			if (levelNumber >= 0 && levelNumber < 2 || (levelNumber >= 3 && levelNumber < 10) || (levelNumber >= 11 
				&& levelNumber < 15) || levelNumber == 19 || levelNumber == 32 || levelNumber == 35)
			{
				// With a 64-pixel-tall texture this gives Y = 480 - 64 - 64 = 352.
				playerPosition = new Vector2(100, windowHeight - blockSize - Charlie.CurrentPlayer.PlayerTexture.Height);
			}
			else if (levelNumber == 2)
			{
				playerPosition = new Vector2(133, windowHeight - blockSize - Charlie.CurrentPlayer.PlayerTexture.Height);
			}
			else if (levelNumber == 10)
			{
				playerPosition = new Vector2(8, windowHeight - blockSize - Charlie.CurrentPlayer.PlayerTexture.Height);
			}
			else if (levelNumber == 15)
			{
				playerPosition = new Vector2(32, 2 * blockSize - Charlie.CurrentPlayer.PlayerTexture.Height);
			}
			else if (levelNumber == 16)
			{
				playerPosition = new Vector2(32, windowHeight - blockSize - Charlie.CurrentPlayer.PlayerTexture.Height);
			}
			else if(levelNumber == 17)
			{
				playerPosition = new Vector2(32, (float)(windowHeight*0.612) - Charlie.CurrentPlayer.PlayerTexture.Height);
			}
			else if (levelNumber == 18)
			{
				playerPosition = new Vector2(100, 70.399994f - Charlie.CurrentPlayer.PlayerTexture.Height);
			}
			else if (levelNumber == 20)
			{
				playerPosition = new Vector2(32, blockSize * 4.75f - Charlie.CurrentPlayer.PlayerTexture.Height);
			}
			else if (levelNumber == 21)
			{
				playerPosition = new Vector2(100, windowHeight - blockSize*2 - Charlie.CurrentPlayer.PlayerTexture.Height);
			}
			else if (levelNumber == 22)
			{
				playerPosition = new Vector2(32, 2 * blockSize - Charlie.CurrentPlayer.PlayerTexture.Height);
			}
			else if (levelNumber == 23)
			{
				playerPosition = new Vector2(32, blockSize * 1.25f - Charlie.CurrentPlayer.PlayerTexture.Height);
			}
			else if (levelNumber == 24)
			{
				playerPosition = new Vector2(8, 2 * windowHeight - 3 * blockSize - Charlie.CurrentPlayer.PlayerTexture.Height);
			}
			else if (levelNumber == 25)
			{
				playerPosition = new Vector2(0, (float)(blockSize * 1.5) - Charlie.CurrentPlayer.PlayerTexture.Height);
			}
			else if (levelNumber == 26)
			{
				playerPosition = new Vector2((float)(blockSize * 1.5), 2 * windowHeight - Charlie.CurrentPlayer.PlayerTexture.Height);
			}
			else if (levelNumber == 27)
			{
				playerPosition = new Vector2(66f, -177.33333f - Charlie.CurrentPlayer.PlayerTexture.Height);
			}
			else if (levelNumber == 28)
			{
				playerPosition = new Vector2(blockSize * 4.75f, windowHeight - 3 * blockSize - Charlie.CurrentPlayer.PlayerTexture.Height);
			}
			else if (levelNumber == 29)
			{
				// windowHeight / 2 is integer division, giving 240.
				playerPosition = new Vector2(blockSize * 2, windowHeight / 2 - Charlie.CurrentPlayer.PlayerTexture.Height);
			}
			else if (levelNumber == 30)
			{
				playerPosition = new Vector2(100, windowHeight - blockSize*2 - Charlie.CurrentPlayer.PlayerTexture.Height);
			}
			else if (levelNumber == 31)
			{

				// PlayerTexture.Width / 6 is integer division and truncates before the
				// subtraction, so a width of 100 shifts the sprite left of X 400 by 16, not 16.67.
				playerPosition = new Vector2(windowWidth/2 - Charlie.CurrentPlayer.PlayerTexture.Width/6, windowHeight - 2*blockSize - Charlie.CurrentPlayer.PlayerTexture.Height);
				
			}
			else if (levelNumber == 33)
			{

				playerPosition = new Vector2(100,2*windowHeight - blockSize - Charlie.CurrentPlayer.PlayerTexture.Height);
			}
			else if (levelNumber == 34)
			{

				playerPosition = new Vector2(windowWidth / 2 - Charlie.CurrentPlayer.PlayerTexture.Width / 6, 3*blockSize- Charlie.CurrentPlayer.PlayerTexture.Height);
			}
			else if(levelNumber == 36)
			{
				playerPosition = new Vector2(windowWidth / 2 - Charlie.CurrentPlayer.PlayerTexture.Width / 6, windowHeight - blockSize - Charlie.CurrentPlayer.PlayerTexture.Height);
			}
			else if(levelNumber == 37)
			{
				playerPosition = new Vector2(windowWidth / 2 - Charlie.CurrentPlayer.PlayerTexture.Width / 6, windowHeight - blockSize - Charlie.CurrentPlayer.PlayerTexture.Height);
			}
			else if(levelNumber == 38)
			{
				playerPosition = new Vector2(100, windowHeight - blockSize * 2 - Charlie.CurrentPlayer.PlayerTexture.Height);
			}
			else if (levelNumber == 39)
			{
				playerPosition = new Vector2(700, windowHeight - blockSize - Charlie.CurrentPlayer.PlayerTexture.Height);
			}
			else if (levelNumber == 40)
			{
				// Negative X places part of the sprite left of X 0, inside this level's area,
				// which starts at -1600.
				playerPosition = new Vector2(-Charlie.CurrentPlayer.PlayerTexture.Width / 6, 5*blockSize - Charlie.CurrentPlayer.PlayerTexture.Height);
			}
			else if (levelNumber == 41)
			{
				playerPosition = new Vector2(windowWidth / 2 - Charlie.CurrentPlayer.PlayerTexture.Width / 6, windowHeight - blockSize - Charlie.CurrentPlayer.PlayerTexture.Height);
			}
			else if (levelNumber == 42)
			{
				playerPosition = new Vector2(700f - Charlie.CurrentPlayer.PlayerTexture.Width/6, windowHeight - blockSize - Charlie.CurrentPlayer.PlayerTexture.Height);
			}
			else if (levelNumber == 43)
			{
				// -16 * blockSize is -1024, inside level 43's area, which starts at Y -1200.
				playerPosition = new Vector2(windowWidth / 2 - Charlie.CurrentPlayer.PlayerTexture.Width / 6, -16 * blockSize - Charlie.CurrentPlayer.PlayerTexture.Height);
			}
			else if (levelNumber == 44)
			{
				playerPosition = new Vector2(windowWidth / 2 - Charlie.CurrentPlayer.PlayerTexture.Width / 6, windowHeight - blockSize - Charlie.CurrentPlayer.PlayerTexture.Height);
			}
			else if (levelNumber == 45)
			{
				playerPosition = new Vector2(688, windowHeight - blockSize - Charlie.CurrentPlayer.PlayerTexture.Height);
			}
			else if (levelNumber == 46)
			{
				playerPosition = new Vector2(-1*Charlie.CurrentPlayer.PlayerTexture.Width/6, windowHeight - blockSize - Charlie.CurrentPlayer.PlayerTexture.Height);
			}
			else if (levelNumber == 47)
			{
				playerPosition = new Vector2(0, windowHeight - blockSize*2 - Charlie.CurrentPlayer.PlayerTexture.Height);
			}
			else if (levelNumber == 48)
			{
				playerPosition = new Vector2((float)(blockSize * 3.125), windowHeight - blockSize - Charlie.CurrentPlayer.PlayerTexture.Height);
			}
			else if (levelNumber == 49 || levelNumber == 52)
			{
				playerPosition = new Vector2(blockSize * 0.5f, windowHeight - blockSize - Charlie.CurrentPlayer.PlayerTexture.Height);
			}
			else if (levelNumber == 50)
			{
				playerPosition = new Vector2(blockSize * 0.25f, windowHeight - blockSize - Charlie.CurrentPlayer.PlayerTexture.Height);
			}
			else if (levelNumber == 51)
			{
				playerPosition = new Vector2(blockSize*0.5f, 4.72f*blockSize - Charlie.CurrentPlayer.PlayerTexture.Height);
			}
			else if (levelNumber == 53)
			{
				playerPosition = new Vector2((float)(blockSize * 6.75), windowHeight - 3*blockSize - Charlie.CurrentPlayer.PlayerTexture.Height);
			}
			else if (levelNumber == 54)
			{
				playerPosition = new Vector2(blockSize*4.75f, 2*blockSize - Charlie.CurrentPlayer.PlayerTexture.Height);
			}
			else if (levelNumber == 55)
			{
				playerPosition = new Vector2(100, 176 - Charlie.CurrentPlayer.PlayerTexture.Height);
			}
			else if (levelNumber == 56)
			{
				// Texture height is not subtracted here, so Y 120 is the sprite's top edge.
				playerPosition = new Vector2(100 - Charlie.CurrentPlayer.PlayerTexture.Width/6, 1.875f*blockSize );
			}
			else if (levelNumber == 57)
			{
				playerPosition = new Vector2(blockSize *0.25f, windowHeight - blockSize - Charlie.CurrentPlayer.PlayerTexture.Height);
			}
			else if (levelNumber == 58)
			{
				playerPosition = new Vector2(4*blockSize + Charlie.CurrentPlayer.PlayerTexture.Width/12, windowHeight - blockSize  - Charlie.CurrentPlayer.PlayerTexture.Height);
			}
			else if (levelNumber == 59)
			{
				playerPosition = new Vector2(blockSize - Charlie.CurrentPlayer.PlayerTexture.Width / 6, windowHeight - blockSize - Charlie.CurrentPlayer.PlayerTexture.Height);
			}
			else if (levelNumber == 60)
			{
				// Y is one pixel above minus the texture height, so the whole sprite starts above
				// Y 0, the top of this level's area.
				playerPosition = new Vector2(windowWidth / 2 - Charlie.CurrentPlayer.PlayerTexture.Width / 6, -Charlie.CurrentPlayer.PlayerTexture.Height - 1);
			}
			else if (levelNumber == 61)
			{
				// 4 * windowHeight is 1920, inside level 61's area, which is 2400 tall.
				playerPosition = new Vector2(windowWidth / 2 - Charlie.CurrentPlayer.PlayerTexture.Width / 6, 4 * windowHeight - Charlie.CurrentPlayer.PlayerTexture.Height);
			}
			else if (levelNumber == 62)
			{
				// Fixed point with no texture offsets, so it does not depend on the player
				// sprite's size.
				playerPosition = new Vector2(80, 0);
			}
			else
			{
				// Fallback for level 63 and any number not listed above.
				playerPosition = new Vector2(100, 0);
			}

			return playerPosition;
		}
	}
}
