/*
 * Checks each character's abilities and the rules for bullets, lasers and resets after death.
 * Every test starts through Play, which unlocks every level and character and starts the chosen
 * one. Each helper measures a sprint, a held jump or whether a gravestone crumbles in its own
 * game, which it disposes before returning the number.
 */
using System;
using System.Linq;
using Charlie__Windows_.Block;
using Charlie__Windows_.Enemy;
using Charlie__Windows_.Level;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Xunit;
using Game = Charlie__Windows_.Charlie;

namespace Charlie.Tests
{
    public class RuleTests
    {
        // A game on the level with the character chosen, all characters unlocked.
        static GameHarness Play(int level, int character = 0)
        {
            // The caller must dispose the returned game, which restores the working folder and
            // deletes its copy of the save; 56 trials unlock all seven characters.
            var game = new GameHarness(save => { save[0] = "64"; save[1] = "56"; });
            game.StartLevel(level, character);
            Assert.Equal(character, Game.CurrentPlayer.CharacterNum);
            return game;
        }

        static float SprintDistance(int character)
        {
            using (var game = Play(0, character))
            {
                float start = Game.CurrentPlayer.Position.X;
                // Ten frames of Right with LeftShift, from level 0's start, give the distance
                // travelled.
                game.Frames(10, Keys.Right, Keys.LeftShift);
                return Game.CurrentPlayer.Position.X - start;
            }
        }

        // How high a held jump rises, and how many frames it stays in the air.
        static (float height, int frames) HeldJump(int character)
        {
            using (var game = Play(0, character))
            {
                game.Frames(2);
                // Two frames let the player settle. Y grows downward, so the top of the jump is
                // the smallest Y seen.
                float ground = Game.CurrentPlayer.Position.Y, top = ground;
                int frames = 0;
                do
                {
                    game.Frames(1, Keys.Space);
                    top = Math.Min(top, Game.CurrentPlayer.Position.Y);
                    frames++;
                }
                while (Game.CurrentPlayer.Position.Y < ground && frames < 300);
                return (ground - top, frames);
            }
        }

        // Whether a plain gravestone he stands on crumbles.
        static bool PlainGravestoneCrumbles(int character)
        {
            using (var game = Play(46, character))
            {
                // The chosen gravestone at y 416 spawns neither ghosts nor slimers; the player is
                // dropped onto it from 60 above and given 80 frames.
                Gravestone grave = Game.CurrentLevel.Blocks.OfType<Gravestone>().First(g => !g.SpawnRegular && !g.SpawnSlimer && g.Position.Y == 416);
                Game.CurrentPlayer.Position = new Vector2(grave.Position.X + 8, grave.Position.Y - 60);
                game.Frames(80);
                return !grave.Visible;
            }
        }

        [Fact]
        public void EachCharacterHasItsAbility()
        {
            // A precision of 1 compares to one decimal place: character 0 sprints 35 in ten
            // frames, and character 1 twice as far.
            Assert.Equal(35f, SprintDistance(0), 1);
            Assert.Equal(70f, SprintDistance(1), 1);

            var charlie = HeldJump(0);
            // Character 0's held jump rises 118 to 124; character 2 rises over 160, and character
            // 5 stays in the air more than 30 frames longer.
            Assert.InRange(charlie.height, 118f, 124f);
            Assert.True(HeldJump(2).height > 160f);
            Assert.True(HeldJump(5).frames > charlie.frames + 30);

            Assert.True(PlainGravestoneCrumbles(0));
            // Character 3 stands on the same gravestone without it crumbling.
            Assert.False(PlainGravestoneCrumbles(3));

            foreach (int character in new[] { 0, 6 })
                using (var game = Play(21, character))
                {
                    // On level 21, blocks 4 and 5 are visible only to character 6.
                    Assert.Equal(character == 6, Game.CurrentLevel.Blocks[4].Visible);
                    Assert.Equal(character == 6, Game.CurrentLevel.Blocks[5].Visible);
                }
        }

        // The player moved away from his start, then a bullet fired down onto him, moved one frame.
        static void ShootPlayer(GameHarness game)
        {
            // Moving 200 to the right takes the player off his start X, so a respawn shows as his
            // X returning to it.
            Game.CurrentPlayer.Position += new Vector2(200, 0);
            game.Frames(1);
            GameHarness.OnGameThread(() =>
                new Bullet(2, 0, Game.CurrentPlayer.Position, Game.CurrentPlayer.Hitbox, LevelLoader.bulletTex).Update());
        }

        [Fact]
        public void BulletsMoveByTheirRotationAndKillByTheirRules()
        {
            using (var game = Play(8))
            {
                // Each rotation is paired with the step of one Update moving 2: 0 goes down, a
                // quarter turn left, a half turn up and three quarters right.
                foreach (var (rotation, step) in new[] { (0.0, new Vector2(0, 2)), (Math.PI / 2, new Vector2(-2, 0)), (Math.PI, new Vector2(0, -2)), (3 * Math.PI / 2, new Vector2(2, 0)) })
                {
                    var bullet = new Bullet(2, rotation, new Vector2(400, 100), new Rectangle(400, 100, 48, 48), LevelLoader.bulletTex);
                    Vector2 before = bullet.Position;
                    bullet.Update();
                    // Three decimal places allow for floating-point rounding in the step.
                    Assert.Equal(step.X, bullet.Position.X - before.X, 3);
                    Assert.Equal(step.Y, bullet.Position.Y - before.Y, 3);
                }

                ShootPlayer(game);
                // The shot respawns character 0 and unlocks save entry 81.
                Assert.Equal(Game.CurrentLevel.StartPos.X, Game.CurrentPlayer.Position.X);
                Assert.Equal("Unlocked", game.Save[81]);
            }

            // Selena is bulletproof, but not against slime
            using (var game = Play(8, 4))
            {
                ShootPlayer(game);
                Assert.NotEqual(Game.CurrentLevel.StartPos.X, Game.CurrentPlayer.Position.X);
                Assert.Equal("Locked", game.Save[81]);
            }
            // On level 36 the same shot kills character 4 too, and is recorded under entry 85
            // instead of 81.
            using (var game = Play(36, 4))
            {
                ShootPlayer(game);
                Assert.Equal(Game.CurrentLevel.StartPos.X, Game.CurrentPlayer.Position.X);
                Assert.Equal("Unlocked", game.Save[85]);
                Assert.Equal("Locked", game.Save[81]);
            }
        }

        [Fact]
        public void LasersReachTheNearestBlockOrTheLevelsEdgeInEachDirection()
        {
            using (var game = Play(50))
            {
                // Each Lazer is built on the game thread inside level 50, whose blocks stop the
                // beams.
                GameHarness.OnGameThread(() =>
                {
                    // down onto the floor, or onto a nearer spike
                    Assert.Equal(new Rectangle(176, 48, 48, 368), new Lazer(new Vector2(176, 0), 0, 48, 48).Rect);
                    // From x 90 the downward beam ends at y 372, above the floor at 416 that the
                    // beam from x 176 reaches.
                    Assert.Equal(372, new Lazer(new Vector2(90, 0), 0, 48, 48).Rect.Bottom);
                    // left with nothing in the way: to the level's edge
                    Assert.Equal(new Rectangle(0, 300, 704, 48), new Lazer(new Vector2(704, 300), Math.PI / 2, 48, 48).Rect);
                    // up to the level's top
                    Assert.Equal(new Rectangle(400, 0, 48, 400), new Lazer(new Vector2(400, 400), Math.PI, 48, 48).Rect);
                    // right, stopped by the first spike, or by the nearer floor
                    Assert.Equal(new Rectangle(48, 360, 48, 48), new Lazer(new Vector2(0, 360), 3 * Math.PI / 2, 48, 48).Rect);
                    // Both rightward beams begin 48 past their origin; from y 360 the beam ends at
                    // x 96, and from y 380 at x 64.
                    Assert.Equal(new Rectangle(48, 380, 16, 48), new Lazer(new Vector2(0, 380), 3 * Math.PI / 2, 48, 48).Rect);
                });
            }
        }

        [Fact]
        public void DeathPutsFallenStalactitesAndCrumbledGravestonesBack()
        {
            using (var game = Play(16))
            {
                StalactiteBlock stalactite = Game.CurrentLevel.Blocks.OfType<StalactiteBlock>().Single();
                Game.CurrentPlayer.Position = new Vector2(376, Game.CurrentPlayer.Position.Y);
                // Moving under the stalactite at x 376 starts its fall within five frames; the
                // death then shows as entry 82 turning Unlocked.
                game.Until(() => stalactite.Position.Y > 0, 5);
                game.Until(() => game.Save[82] == "Unlocked", 100);
                // After the death the stalactite is back at its original rectangle and visible,
                // and five more frames leave it there.
                Assert.Equal(stalactite.OriginalRect, stalactite.Rect);
                Assert.True(stalactite.Visible);
                game.Frames(5);
                Assert.Equal(stalactite.OriginalRect, stalactite.Rect);
            }

            using (var game = Play(46))
            {
                Gravestone spawner = Game.CurrentLevel.Blocks.OfType<Gravestone>().First(grave => grave.SpawnRegular && grave.Position.Y == 416);
                Game.CurrentPlayer.Position = new Vector2(spawner.Position.X + 8, spawner.Position.Y - 60);
                game.Until(() => !spawner.Visible, 80);
                // After the ghost-spawning gravestone crumbles, the death shows as entry 84; the
                // gravestone then returns and no ghost is left.
                game.Until(() => game.Save[84] == "Unlocked", 100);
                Assert.True(spawner.Visible);
                Assert.Empty(Game.CurrentLevel.Blocks.OfType<Ghost>());
                game.Frames(5);
                Assert.True(spawner.Visible);
            }
        }
    }
}
