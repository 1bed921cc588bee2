/*
 * Holds saved settings and progress: volumes, scale, x/y offsets, the vecDot positions, the four
 * level rankings, the next level and a first-start flag.
 */
using Microsoft.Xna.Framework;

namespace BelriZa {
	public struct SaveGameData {
		public float volMusic, volSFX, Scale;
		public int xPos, yPos;
		public Vector2 vecDotMusic, vecDotSFX, vecDotScale, vecDotXPos, vecDotYPos;
		public Ranking LV1Ranking, LV2Ranking, LV3Ranking, LV4Ranking;
		public LevelCreator.Levels nextLevel;
		public bool firstStart;
		public int Count;

		/// <summary>
		/// Fills defaults: full volumes, scale 1, zero offsets, Level1 next, no rankings, first
		/// start, and fixed vecDot positions.
		/// </summary>
		public SaveGameData(int count) {
			nextLevel = LevelCreator.Levels.Level1;
			volMusic = 1.0f;
			volSFX = 1.0f;
			Scale = 1.0f;
			xPos = 0;
			yPos = 0;
			firstStart = true;
			vecDotMusic = new Vector2(703, 240);
			vecDotSFX = new Vector2(656, 280);
			vecDotScale = new Vector2(641, 397);
			vecDotXPos = new Vector2(664, 435);
			vecDotYPos = new Vector2(664, 474);
			LV1Ranking = Ranking.none;
			LV2Ranking = Ranking.none;
			LV3Ranking = Ranking.none;
			LV4Ranking = Ranking.none;
			Count = count;
		}
	}
}
