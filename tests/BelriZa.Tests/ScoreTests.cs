/*
 * Checks Score's ranking rules directly, without pad input. Rank builds a Score from counters for
 * a level with the given number of enemies and returns its Level2 ranking. The second test shows
 * when a saved ranking is kept or replaced and written.
 */
using System.IO;
using Xunit;

namespace BelriZa.Tests
{
    public class ScoreTests
    {
        static Ranking Rank(int shots, int killed, int lost, int enemies)
        {
            Score score = new Score();
            score.SetTempEnemies(enemies);
            for (int i = 0; i < shots; i++) score.IncBulletsShot();
            for (int i = 0; i < killed; i++) score.IncEnemiesDefeated();
            for (int i = 0; i < lost; i++) score.IncHealthLost();
            score.CalcNewRanking(LevelCreator.Levels.Level2);
            return score.GetLevelScore(LevelCreator.Levels.Level2);
        }

        [Fact]
        public void RankingFollowsTheThresholds()
        {
            TestGame game = new TestGame();
            game.Step(2);
            // Between the first two cases only the shots rise, from 10 to 11, which drops gold to
            // silver. With nine kills, gold still holds with 3 health lost but not with 4.
            Assert.Equal(Ranking.gold, Rank(10, 8, 0, 10));
            Assert.Equal(Ranking.silver, Rank(11, 8, 0, 10));
            Assert.Equal(Ranking.gold, Rank(11, 9, 3, 10));
            Assert.Equal(Ranking.silver, Rank(11, 9, 4, 10));
            Assert.Equal(Ranking.bronze, Rank(10, 5, 4, 10));
        }

        [Fact]
        public void OnlyABetterRankingIsKeptAndWritten()
        {
            TestGame game = new TestGame();
            game.Step(2);
            Game1.saveGame.LV1Ranking = Ranking.silver;
            Score score = new Score();
            score.LoadRankings();
            score.SetTempEnemies(10);
            // With no kills the new result is worse than the saved silver, so silver stays and no
            // ranking file is written.
            score.CalcNewRanking(LevelCreator.Levels.Level1);
            Assert.Equal(Ranking.silver, score.GetLevelScore(LevelCreator.Levels.Level1));
            Assert.False(File.Exists(game.SaveFile(Global.fileName_ranking)));

            for (int i = 0; i < 10; i++) { score.IncBulletsShot(); score.IncEnemiesDefeated(); }
            score.CalcNewRanking(LevelCreator.Levels.Level1);
            Assert.Equal(Ranking.gold, Game1.saveGame.LV1Ranking);
            Assert.Equal("gold", File.ReadAllLines(game.SaveFile(Global.fileName_ranking))[0]);
        }
    }
}
