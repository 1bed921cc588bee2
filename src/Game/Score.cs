/*
 * Tracks kills, shots and lives lost for the current level and turns them into a gold, silver or
 * bronze ranking that is kept per level and written to storage. Initialize clears the counters,
 * SetTempEnemies gives the level's enemy total, and the Inc methods count events during play.
 * CalcNewRanking scores the counters and stores the result if it beats the stored rank. The four
 * per-level ranks are copied from and to Game1.saveGame by LoadRankings and SaveRankings, so
 * LoadRankings needs to run before CalcNewRanking for the comparison to see saved values.
 */
using Microsoft.Xna.Framework;
using BelriZa;
using System;
using Microsoft.Xna.Framework.Input;

namespace BelriZa
{
    public class Score
    {
        /// <summary>
        /// Counters for the current level only. Bullets and enemies are doubles so that the ratios
        /// in CalcAccuracy and CalcDefeatedEnemies divide in floating point rather than as
        /// integers.
        /// </summary>
        private int tempEnemiesKilled;
        private int tempHealthLost;
        private double tempEnemies;
        private double tempBulletsShot;

        Ranking LV1Score, LV2Score, LV3Score, LV4Score;

        public Score()
        {
            Initialize();
        }

        public void Initialize()
        {
            tempEnemies = 0;
            tempEnemiesKilled = 0;
            tempHealthLost = 0;
            tempBulletsShot = 0;
        }

        /// <summary>
        /// Kills per bullet fired, as a rounded percentage, and 0 when nothing was fired. For
        /// example, 17 kills from 20 shots gives 85.
        /// </summary>
        public int CalcAccuracy() //Genauigkeit berechnen
        {
            double result = 0;

            if (tempBulletsShot > 0) result = ((tempEnemiesKilled / tempBulletsShot) * 100);

            return (int)System.Math.Round(result, 0);
        }

        public int CalcHealth() //Leben verloren berechnen
        {
            return tempHealthLost;
        }

        /// <summary>
        /// Kills as a rounded percentage of the total passed to SetTempEnemies. For example, 9 of
        /// 12 gives 75.
        /// </summary>
        public int CalcDefeatedEnemies() //Besiegte Gegner
        {
            return (int)System.Math.Round((tempEnemiesKilled / tempEnemies * 100), 0);
        }

        public void IncBulletsShot() //Addiert anzahl schüsse
        {
            tempBulletsShot++;
        }

        public void IncEnemiesDefeated() //Addiert besiegte Gegner
        {
            tempEnemiesKilled++;
        }

        public void IncHealthLost() //Addiert verlorene leben
        {
            tempHealthLost++;
        }

        public void SetTempEnemies(int enem) //stetzt die temporäre anzahl der Gegner im aktuellen level
        {
            tempEnemies = enem;
        }

        public int GetTempEnemies()
        {
            return (int)tempEnemies;
        }

        public int GetTempEnemiesKilled()
        {
            return tempEnemiesKilled;
        }

        /// <summary>
        /// Accuracy, health lost and defeated percentage each add 1 (best) to 3 points. The sum of
        /// 3 to 9 is divided by 3 and rounded to 1 gold, 2 silver or 3 bronze. For example,
        /// accuracy 85 adds 1, two lives lost adds 2 and 75 percent defeated adds 3, so 6 / 3 = 2
        /// gives silver.
        /// </summary>
        public void CalcNewRanking(LevelCreator.Levels level) //errechnet einen neuen ranking
        {
            double result = 0;

            if(CalcAccuracy() >= 80)
            { result = 1; }
            else if(CalcAccuracy() >= 60)
            { result = 2; }
            else
            { result = 3; }
            if(CalcHealth() <= 0)
            { result = result + 1; }
            else if (CalcHealth() <= 3)
            { result = result + 2; }
            else 
            { result = result + 3; }
            if(CalcDefeatedEnemies() >= 90)
            { result++; }
            else if(CalcDefeatedEnemies() >= 80)
            { result += 2; }
            else
            { result += 3; }
            // A sum divided by 3 never ends in .5, so rounding is plain: 4 gives 1.33 and rounds
            // to 1, while 5 gives 1.67 and rounds to 2.
            result = result / 3;
            result = Math.Round(result);

            Ranking newRank = new Ranking();
            
            switch((int)result)
            {
                case 1:
                    newRank = Ranking.gold;
                    break;
                case 2:
                    newRank = Ranking.silver;
                    break;
                case 3:
                    newRank = Ranking.bronze;
                    break;
                // Reached only if the result falls outside 1 to 3; the rank then falls back to
                // bronze and a message is written to the console.
                default:
                    newRank = Ranking.bronze;
                    Console.WriteLine("Fehler beim Errechnen des Scores in Score.cs aufgetreten!");
                    break;
            }
            
            // Stores and persists only when the new rank compares greater than the stored one
            // under the Ranking enum's ordering.
            if(newRank > GetLevelScore(level))
            {
                SetLevelScore(level, newRank);
                // SaveRankings first copies the fields into Game1.saveGame. The async write then
                // puts those four values on one line each, from level 1 to level 4.
                SaveRankings();
                // If the save device is not ready, the new rank stays in memory and in
                // Game1.saveGame but is not written.
                if (Global.SaveDevice.IsReady)
                {
                    Global.SaveDevice.SaveAsync(Global.containerName, Global.fileName_ranking, stream =>
                        {
                            using (System.IO.StreamWriter writer = new System.IO.StreamWriter(stream))
                            {
                                writer.WriteLine(Game1.saveGame.LV1Ranking);
                                writer.WriteLine(Game1.saveGame.LV2Ranking);
                                writer.WriteLine(Game1.saveGame.LV3Ranking);
                                writer.WriteLine(Game1.saveGame.LV4Ranking);
                            }
                    });
                }
            }
        }

        public void LoadRankings()
        {
            LV1Score = Game1.saveGame.LV1Ranking;
            LV2Score = Game1.saveGame.LV2Ranking;
            LV3Score = Game1.saveGame.LV3Ranking;
            LV4Score = Game1.saveGame.LV4Ranking;
        }

        public void SaveRankings()
        {
            Game1.saveGame.LV1Ranking = LV1Score;
            Game1.saveGame.LV2Ranking = LV2Score;
            Game1.saveGame.LV3Ranking = LV3Score;
            Game1.saveGame.LV4Ranking = LV4Score;
        }

        public void SetLevelScore(LevelCreator.Levels level, Ranking ranking)
        {
            switch (level)
            {
                case LevelCreator.Levels.Level1:
                    LV1Score = ranking;
                    break;
                case LevelCreator.Levels.Level2:
                    LV2Score = ranking;
                    break;
                case LevelCreator.Levels.Level3:
                    LV3Score = ranking;
                    break;
                case LevelCreator.Levels.Level4:
                    LV4Score = ranking;
                    break;
            }
        }
        public Ranking GetLevelScore(LevelCreator.Levels level)
        {
            switch (level)
            {
                case LevelCreator.Levels.Level1:
                    return LV1Score;
                case LevelCreator.Levels.Level2:
                    return LV2Score;
                case LevelCreator.Levels.Level3:
                    return LV3Score;
                case LevelCreator.Levels.Level4:
                    return LV4Score;
                // Levels not listed read level 1's rank, whereas SetLevelScore ignores them.
                default:
                    return LV1Score;
            }
        }
    }
}
