/*
 * Shows a level-end sign that waits out a millisecond countdown, then slides in from the right.
 * Once it reaches its stopping point it halts background scrolling, stops the music and plays the
 * win sound. LoadContent must run before Update or Draw, since both use the texture.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Media;

namespace BelriZa {
	public class Sign {
		protected float SpawnTime;
		protected Texture2D texSign;
		public Rectangle recSign;
		protected bool IsActive;
		protected SoundEffect LevelEnd;
		private LevelCreator.Levels currentLevel;

		public Sign(int spawn, LevelCreator.Levels level) {
			SpawnTime = spawn;
			currentLevel = level;
			IsActive = true;
		}

		public void LoadContent(ContentManager Content, GraphicsDevice graphics) {
			switch (currentLevel) {
				case LevelCreator.Levels.Level1: 
					texSign = Content.Load<Texture2D>("LV1Sign");
					break;
				case LevelCreator.Levels.Level2:
					texSign = Content.Load<Texture2D>("LV2Sign");
					break;
				case LevelCreator.Levels.Level3:
					texSign = Content.Load<Texture2D>("LV3Sign");
					break;
			}
			// The sign starts at x 1280 and Update moves it left from there.
			recSign = new Rectangle(1280, 450, texSign.Width, texSign.Height);
			LevelEnd = Content.Load<SoundEffect>("BossWin");
		}
		public void Update(GameTime gameTime) {
			SpawnTime -= gameTime.ElapsedGameTime.Milliseconds;

			if (IsActive) {
				if (SpawnTime <= 0) {
					// Moves 2 pixels per update until its left edge is at 640 minus half its
					// width.
					if (recSign.X > 640 - texSign.Width / 2) {
						recSign.X -= 2;
					} else {
						// Clearing Background.scrolling makes the stop-and-play run only once.
						if (Background.scrolling) {
							Background.scrolling = false;
							MediaPlayer.Stop();
							LevelEnd.Play();
							}
						}

					// Either the sign leaving the screen or the level clock reaching 258500 hides
					// it.
					if (recSign.X + texSign.Width < 0 || LevelCreator.TotalLevelTime >= 258500) {
						IsActive = false;
						MediaPlayer.Stop();
					}
				}
			}
		}
		public void Draw(SpriteBatch spriteBatch) {
			if (IsActive)
				spriteBatch.Draw(texSign, recSign, Color.White);
		}
	}
}
