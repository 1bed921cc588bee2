/*
 * A static pause menu with a cursor that steps among three rows at y 460, 525 and 590 on gamepad
 * input, wrapping at both ends. Pressing A acts on the selected row: 460 resumes play and music,
 * 525 rebuilds the current level, and 590 raises Game1.DoPauseReset. Each action also clears
 * Game1.pause. Up and down moves compare against the previous frame's pad state, so LoadContent
 * must seed both states before Update runs.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace BelriZa {
	public static class Menu {
		public static Texture2D texMenuScreen;
		public static Texture2D texMenuCursor;
		public static Rectangle recMenuScreen;
		public static Rectangle recMenuCursor;
		private static GamePadState padState1, oldPadState1;
		

		public static void LoadContent(ContentManager Content, GraphicsDevice graphics) {
			texMenuScreen = Content.Load<Texture2D>("MenuScreen");
			texMenuCursor = Content.Load<Texture2D>("MenuCursor");

			recMenuScreen = new Rectangle(0, 0, texMenuScreen.Width, texMenuScreen.Height);
			recMenuCursor = new Rectangle(500 - texMenuCursor.Width, 460, texMenuCursor.Width, texMenuCursor.Height);

			// PadState
			oldPadState1 = GamePad.GetState(Game1.Index);
			padState1 = GamePad.GetState(Game1.Index);
		}

		public static void Update() {
			padState1 = GamePad.GetState(Game1.Index);

			// A held stick only counts when the last frame's Y was exactly 0, so holding moves one
			// row: 460→525→590, then wraps to 460.
			if ((padState1.ThumbSticks.Left.Y < 0 && oldPadState1.ThumbSticks.Left.Y == 0) || (padState1.IsButtonDown(Buttons.DPadDown) && oldPadState1.IsButtonDown(Buttons.DPadDown) == false)) {
				if (recMenuCursor.Y < 590) {
					recMenuCursor.Y += 65;
				} else {
					recMenuCursor.Y = 460;
				}
			}

			// Going up past 460 wraps to 590.
			if ((padState1.ThumbSticks.Left.Y > 0 && oldPadState1.ThumbSticks.Left.Y == 0) || (padState1.IsButtonDown(Buttons.DPadUp) && oldPadState1.IsButtonDown(Buttons.DPadUp) == false)) {
				if (recMenuCursor.Y > 460) {
					recMenuCursor.Y -= 65;
				} else {
					recMenuCursor.Y = 590;
				}
			}

			// A is read as held, not as a fresh press, so it fires on every frame it is down.
			if (recMenuCursor.Y == 460 && padState1.IsButtonDown(Buttons.A)) {
				Game1.pause = false;
				Game1.PauseSound.Play();
				MediaPlayer.Resume();
			}

			if (recMenuCursor.Y == 525 && padState1.IsButtonDown(Buttons.A)) {
				LevelCreator.CreateLevel(Game1.currentLevel);
				Game1.pause = false;
			}

			if (recMenuCursor.Y == 590 && padState1.IsButtonDown(Buttons.A)) {
				Game1.DoPauseReset = true;
				Game1.pause = false;
			}
			// Saved here for the next frame's comparisons.
			oldPadState1 = padState1;
		}
		public static void Draw(SpriteBatch spriteBatch) {
			spriteBatch.Draw(texMenuScreen, recMenuScreen, Color.White);
			spriteBatch.Draw(texMenuCursor, recMenuCursor, Color.White);
		}
	}
}
