/*
 * Plays levels through TestGame, covering movement, shooting, enemies, health, pausing, game over,
 * the trial's end and the full run to the final boss. Tests reach play with ToPlay or ToMainMenu
 * and remove enemies with ClearEnemies where they would interfere. They then step or press until
 * flags in LevelCreator, Player, GUI and Game1 change. Progress files are read back from the save
 * folder. Guide.IsTrialMode is static, so the test that clears it sets it back in a finally block.
 */
using System.IO;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Media;
using Xunit;

namespace BelriZa.Tests
{
    public class PlayTests
    {
        [Fact]
        public void NewGamePlaysLevel1UntilItsScoreScreen()
        {
            TestGame game = new TestGame();
            game.ToMainMenu();
            game.Press("A");
            Assert.True(Game1.showStoryScreen);
            game.StepUntil(() => !Game1.showStoryScreen);
            Assert.True(LevelCreator.LevelScreen);
            Assert.Equal(LevelCreator.Levels.Level1, LevelCreator.currentLevel);
            // The level screen is still up after 310 steps and gone 3 steps later, which pins its
            // end between those counts.
            game.Step(310);
            Assert.True(LevelCreator.LevelScreen);
            game.Step(3);
            Assert.False(LevelCreator.LevelScreen);
            Assert.Same(LevelCreator.SongLevel, MediaPlayer.Queue.ActiveSong);

            int x = Player.recPlayerPosition.X;
            // Ten steps with the stick fully right move the player by exactly 45 pixels.
            game.Pad.Apply("stick 1 0");
            game.Step(10);
            game.Pad.Apply("stick 0 0");
            Assert.Equal(x + 45, Player.recPlayerPosition.X);

            // Two RightTrigger presses in a row give only one bullet. After 30 more steps,
            // RightShoulder fires a second.
            game.Press("RightTrigger");
            game.Press("RightTrigger");
            Assert.Single(LevelCreator.Blowball.bulletList);
            game.Step(30);
            game.Press("RightShoulder");
            Assert.Equal(2, LevelCreator.Blowball.bulletList.Count);

            Enemy wasp = LevelCreator.enemyList[0];
            Assert.Equal(1280, wasp.recEnemy.X);
            game.StepUntil(() => LevelCreator.TotalLevelTime > 4100);
            Assert.True(wasp.recEnemy.X < 1280);
            Assert.NotEmpty(wasp.bulletList);

            // With enemies cleared, the level runs to its score screen within 900 steps. The level
            // time is then at least 258000, and the ranking, not none, is the first line of the
            // ranking file.
            TestGame.ClearEnemies();
            game.StepUntil(() => LevelCreator.showScoreScreen, 900);
            Assert.True(LevelCreator.TotalLevelTime >= 258000);
            Ranking ranking = LevelCreator.LevelScore.GetLevelScore(LevelCreator.Levels.Level1);
            Assert.NotEqual(Ranking.none, ranking);
            Assert.Equal(ranking.ToString(), File.ReadAllLines(game.SaveFile(Global.fileName_ranking))[0]);
        }

        [Fact]
        public void ShotsHitEnemiesAndEnemiesHurtThePlayer()
        {
            TestGame game = new TestGame();
            game.ToPlay();
            Enemy wasp = LevelCreator.enemyList[0];
            game.StepUntil(() => wasp.recEnemy.X < 1000);
            game.Press("RightTrigger");
            game.StepUntil(() => wasp.IsHit);
            Assert.Equal(1, LevelCreator.LevelScore.GetTempEnemiesKilled());

            // Health starts at 4. The health lost counts in the score and, one step later, shifts
            // the health bar by that many widths of its frame.
            game.StepUntil(() => LevelCreator.Blowball.Health < 4);
            int lost = 4 - LevelCreator.Blowball.Health;
            Assert.Equal(lost, LevelCreator.LevelScore.CalcHealth());
            game.Step();
            Assert.Equal(lost * LevelCreator.Gui.recHealthAnimation.Width, LevelCreator.Gui.recHealthAnimation.X);
        }

        [Fact]
        public void HealthUpGivesHealthBackUpToFour()
        {
            TestGame game = new TestGame();
            game.ToPlay();
            TestGame.ClearEnemies();
            // The first pickup is taken at full health and leaves it at 4. After two hits 130
            // steps apart, the next pickup raises health from 2 to 3.
            HealthUp first = LevelCreator.HealthUpList[0];
            game.StepUntil(() => !first.IsActive);
            Assert.Equal(4, LevelCreator.Blowball.Health);

            LevelCreator.Blowball.DecreaseHealth();
            game.Step(130);
            LevelCreator.Blowball.DecreaseHealth();
            Assert.Equal(2, LevelCreator.Blowball.Health);
            HealthUp second = LevelCreator.HealthUpList[0];
            game.StepUntil(() => !second.IsActive);
            Assert.Equal(3, LevelCreator.Blowball.Health);
        }

        [Fact]
        public void PauseMenuResumesRestartsAndLeavesToMainMenu()
        {
            TestGame game = new TestGame();
            game.ToPlay();
            // Pausing also pauses the music and holds the level time still over 10 steps; A
            // resumes both.
            game.Press("Start");
            Assert.True(Game1.pause);
            Assert.Equal(MediaState.Paused, MediaPlayer.State);
            float time = LevelCreator.TotalLevelTime;
            game.Step(10);
            Assert.Equal(time, LevelCreator.TotalLevelTime);
            game.Press("A");
            Assert.False(Game1.pause);
            Assert.Equal(MediaState.Playing, MediaPlayer.State);

            // Ein Pad, das nicht mehr verbunden ist, pausiert das Spiel auch
            Game1.Index = Microsoft.Xna.Framework.PlayerIndex.Two;
            game.Step();
            Assert.True(Game1.pause);
            Game1.Index = Microsoft.Xna.Framework.PlayerIndex.One;
            game.Press("A");
            Assert.False(Game1.pause);

            // The same three presses, Start, DPadDown and A, first restart the level with the time
            // back at 0. On the next pause they end in the main menu with its song.
            game.Step(10);
            game.Press("Start");
            game.Press("DPadDown");
            game.Press("A");
            Assert.False(Game1.pause);
            Assert.True(LevelCreator.LevelScreen);
            Assert.Equal(0, LevelCreator.TotalLevelTime);

            game.StepUntil(() => !LevelCreator.LevelScreen);
            game.Press("Start");
            game.Press("DPadDown");
            game.Press("A");
            game.Step();
            Assert.True(Game1.showMainMenu);
            Assert.True(MainMenu.showMenu);
            Assert.Same(MainMenu.MenuSong, MediaPlayer.Queue.ActiveSong);
        }

        /// <summary>
        /// With enemies gone, four hits 130 steps apart start the death animation. Steps then run
        /// until the GUI shows the player killed.
        /// </summary>
        static void Die(TestGame game)
        {
            TestGame.ClearEnemies();
            for (int i = 0; i < 4; i++)
            {
                LevelCreator.Blowball.DecreaseHealth();
                game.Step(130);
            }
            Assert.True(Player.DeathAnimation);
            game.StepUntil(() => GUI.playerKilled);
        }

        [Fact]
        public void GameOverOffersRetryAndMainMenu()
        {
            TestGame game = new TestGame();
            game.ToPlay();
            Die(game);
            // Game over stops the music. A retries with health back at 4 on the level screen, and
            // DPadDown then A leaves to the main menu.
            Assert.Equal(MediaState.Stopped, MediaPlayer.State);
            game.Press("A");
            Assert.False(GUI.playerKilled);
            Assert.Equal(4, LevelCreator.Blowball.Health);
            Assert.True(LevelCreator.LevelScreen);

            game.StepUntil(() => !LevelCreator.LevelScreen);
            Die(game);
            game.Press("DPadDown");
            game.Press("A");
            game.Step();
            Assert.True(Game1.showMainMenu);
        }

        [Fact]
        public void TrialEndsAfterLevel1WithTheBuyScreen()
        {
            TestGame game = new TestGame();
            game.ToPlay();
            TestGame.ClearEnemies();
            game.StepUntil(() => LevelCreator.showScoreScreen, 900);
            // B is held from the score screen for 3 steps to reach the buy screen. The held B does
            // not exit, even after its release; only a fresh B press sets exitGame.
            game.Pad.Apply("press B");
            game.Step(3);
            Assert.True(LevelCreator.BuyScreen);
            game.Press("X");
            Assert.True(Guide.IsTrialMode);
            Assert.False(Game1.exitGame);
            game.Pad.Apply("release B");
            game.Step();
            Assert.False(Game1.exitGame);
            game.Press("B");
            Assert.True(Game1.exitGame);
        }

        /// <summary>
        /// B on the score screen starts the next level, whose name becomes the first line of the
        /// level file.
        /// </summary>
        static void FinishLevel(TestGame game, LevelCreator.Levels next)
        {
            TestGame.ClearEnemies();
            game.StepUntil(() => LevelCreator.showScoreScreen, 900);
            game.Press("B");
            game.Step();
            Assert.Equal(next, LevelCreator.currentLevel);
            Assert.Equal(next.ToString(), File.ReadAllLines(game.SaveFile(Global.fileName_level))[0]);
            game.StepUntil(() => !LevelCreator.LevelScreen);
        }

        [Fact]
        public void FullVersionPlaysAllLevelsAndEndsWithTheRose()
        {
            Guide.IsTrialMode = false;
            try
            {
                TestGame game = new TestGame();
                game.ToPlay();
                FinishLevel(game, LevelCreator.Levels.Level2);
                FinishLevel(game, LevelCreator.Levels.Level3);
                FinishLevel(game, LevelCreator.Levels.Level4);

                // Outside the trial, the row at 177 is no longer passed over, and A there
                // continues at Level4, the last level saved.
                TestGame again = new TestGame(game.SaveFolder);
                again.ToMainMenu();
                again.Press("DPadDown");
                Assert.Equal(177, MainMenu.recCursor.Y);
                again.Press("A");
                again.StepUntil(() => !Game1.showStoryScreen);
                again.Step();
                Assert.Equal(LevelCreator.Levels.Level4, LevelCreator.currentLevel);
                again.StepUntil(() => !LevelCreator.LevelScreen);
                Assert.True(LevelCreator.LaserSignActive);

                // Der Wurm trifft nur, wenn er aus dem Boden ist
                Worm worm = LevelCreator.wormList[0];
                // The animation frame's X decides the case: at its first frame the worm does not
                // hit, and one frame width further it does.
                Assert.False(worm.CheckCollision(worm.recEnemyCollision));
                worm.recEnemyAnimation.X = worm.recEnemyAnimation.Width;
                Assert.True(worm.CheckCollision(worm.recEnemyCollision));

                TestGame.ClearEnemies();
                again.StepUntil(() => Player.BossBarriere, 100);
                Assert.False(Background.scrolling);
                Assert.Equal(0, LevelCreator.recHealthBossesAnim.X);
                for (int i = 0; i < 200 && LevelCreator.BossLevel4.IsActive; i++)
                {
                    again.Press("RightTrigger");
                    again.Step(30);
                }
                Assert.Equal(0, LevelCreator.BossLevel4.Health);
                Assert.True(LevelCreator.showScoreScreen);
                Assert.NotEqual("none", File.ReadAllLines(again.SaveFile(Global.fileName_ranking))[3]);

                // B after the boss shows the end screen, which is still up after 1240 steps before
                // the game returns to the intro.
                again.Press("B");
                Assert.True(LevelCreator.ShowEndscreen);
                again.Step(1240);
                Assert.True(LevelCreator.ShowEndscreen);
                again.StepUntil(() => Game1.showIntroScreen);
            }
            finally
            {
                Guide.IsTrialMode = true;
            }
        }
    }
}
