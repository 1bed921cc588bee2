/*
 * Runs the options screen of the pause menu. Each frame, Update reads the gamepad and compares it
 * with the previous frame's state, so a held button counts as one press. It moves a cursor between
 * five rows, which are identified by their exact Y pixel values, and edits the working copy
 * newSettings. Those edits take effect at once on MediaPlayer, SoundEffect and Game1.saveGame. A
 * commits the changes, B restores oldSettings, and Y loads defaults. Call LoadContent before
 * Update or Draw, and call LoadSettings to fill both copies from Game1.saveGame.
 */
using System;
using System.IO;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using EasyStorage;

namespace BelriZa {
	public class Options {
		private Texture2D texOptions, texScale, texDot, texCursor;
		private Vector2 vecOptions, vecMusic, vecSFX, vecScale, vecXPos, vecYPos, vecCursor;
		public int xPos, yPos;
		private SpriteFont optFont;
		/// <summary>
		/// oldSettings is the committed snapshot that B restores, and newSettings is the working
		/// copy that Update edits and Draw shows.
		/// </summary>
		public Settings oldSettings, newSettings;
		private static GamePadState padState1;
		/// <summary>
		/// Holds the previous frame's gamepad state for press detection, and is public static so it
		/// is shared with every other user of this field.
		/// </summary>
		public static GamePadState oldPadState1;

		/// <summary>
		/// Settings is a struct, so each assignment between the two fields copies it and later
		/// edits to newSettings leave oldSettings unchanged. The vecDot fields store the screen
		/// positions of the slider knobs and are saved with the values.
		/// </summary>
		public struct Settings {
			public float volMusic, volSFX, Scale;
			public int xPos, yPos;
			public Vector2 vecDotMusic, vecDotSFX, vecDotScale, vecDotXPos, vecDotYPos;
		}

		public Options() {
			oldSettings = new Settings();
			newSettings = new Settings();
		}

		public void LoadContent(ContentManager Content, GraphicsDevice graphics) {
			texOptions = Content.Load<Texture2D>("Options");
			texDot = Content.Load<Texture2D>("Dot");
			texScale = Content.Load<Texture2D>("Scale");
			texCursor = Content.Load<Texture2D>("MenuCursor");

			vecOptions = new Vector2(0, 0);
			vecMusic = new Vector2(433, 239);
			vecSFX = new Vector2(386, 279);
			vecScale = new Vector2(431, 396);
			vecXPos = new Vector2(534, 434);
			vecYPos = new Vector2(534, 473);
			// The cursor's right edge sits at x 314. Its starting Y of 239 must match the first
			// case of every switch in Update.
			vecCursor = new Vector2(314 - texCursor.Width, 239);

			optFont = Content.Load<SpriteFont>("fontOptions");

			// PadState
			oldPadState1 = GamePad.GetState(Game1.Index);
			padState1 = GamePad.GetState(Game1.Index);
		}

		public void Update() {
			padState1 = GamePad.GetState(Game1.Index);

			// The stick counts only when its previous Y was exactly 0, so holding it does not
			// repeat. Moving down from the last row (473) wraps to the first (239).
			if ((padState1.ThumbSticks.Left.Y < 0 && oldPadState1.ThumbSticks.Left.Y == 0) || (padState1.IsButtonDown(Buttons.DPadDown) && oldPadState1.IsButtonDown(Buttons.DPadDown) == false)) {
				MainMenu.MenuSwitch.Play();
				// The cast to int must give one of the five row values; any other Y matches no
				// case and the cursor stays put.
				switch ((int)vecCursor.Y) {
					case 239:
						vecCursor.Y = 279;
						break;
					case 279:
						vecCursor.Y = 396;
						break;
					case 396:
						vecCursor.Y = 434;
						break;
					case 434:
						vecCursor.Y = 473;
						break;
					case 473:
						vecCursor.Y = 239;
						break;
				}
			}


			if ((padState1.ThumbSticks.Left.Y > 0 && oldPadState1.ThumbSticks.Left.Y == 0) || (padState1.IsButtonDown(Buttons.DPadUp) && oldPadState1.IsButtonDown(Buttons.DPadUp) == false)) {
				MainMenu.MenuSwitch.Play();
				switch ((int)vecCursor.Y) {
					case 239:
						vecCursor.Y = 473;
						break;
					case 473:
						vecCursor.Y = 434;
						break;
					case 434:
						vecCursor.Y = 396;
						break;
					case 396:
						vecCursor.Y = 279;
						break;
					case 279:
						vecCursor.Y = 239;
						break;
				}
			}

			// The order matters: SaveOptions copies newSettings into Game1.saveGame before
			// SaveAsync, and the write lambda reads Game1.saveGame.
			if (padState1.IsButtonDown(Buttons.A) && oldPadState1.IsButtonUp(Buttons.A)) {
				MainMenu.MenuChoose.Play();
				MediaPlayer.Volume = newSettings.volMusic;
				SoundEffect.MasterVolume = newSettings.volSFX;
				SaveOptions(newSettings);
				oldSettings = newSettings;
				MainMenu.showOptions = false;
				MainMenu.showMenu = true;

				if (Global.SaveDevice.IsReady) {
					Global.SaveDevice.SaveAsync(Global.containerName, Global.fileName_options,
						stream => {
							using (StreamWriter writer = new StreamWriter(stream)) {
								writer.WriteLine(Game1.saveGame.volMusic);
								writer.WriteLine(Game1.saveGame.volSFX);
								writer.WriteLine(Game1.saveGame.Scale);
								writer.WriteLine(Game1.saveGame.xPos);
								writer.WriteLine(Game1.saveGame.yPos);
								writer.WriteLine(Game1.saveGame.vecDotMusic.X);
								writer.WriteLine(Game1.saveGame.vecDotMusic.Y);
								writer.WriteLine(Game1.saveGame.vecDotSFX.X);
								writer.WriteLine(Game1.saveGame.vecDotSFX.Y);
								writer.WriteLine(Game1.saveGame.vecDotScale.X);
								writer.WriteLine(Game1.saveGame.vecDotScale.Y);
								writer.WriteLine(Game1.saveGame.vecDotXPos.X);
								writer.WriteLine(Game1.saveGame.vecDotXPos.Y);
								writer.WriteLine(Game1.saveGame.vecDotYPos.X);
								writer.WriteLine(Game1.saveGame.vecDotYPos.Y);
							}
						}
					);
				}
				// Because this is updated here, the later checks in this same call that compare
				// against oldPadState1 see no new press.
				oldPadState1 = padState1;
			}

			// No previous state is checked, so this runs on every frame B is held. It restores the
			// live volume, scale and position values as well as the knob positions.
			if (padState1.IsButtonDown(Buttons.B)) {
				MainMenu.MenuChoose.Play();
				MainMenu.showOptions = false;
				MainMenu.showMenu = true;
				newSettings = oldSettings;
				Game1.saveGame.Scale = oldSettings.Scale;
				Game1.saveGame.xPos = oldSettings.xPos;
				Game1.saveGame.yPos = oldSettings.yPos;
				MediaPlayer.Volume = oldSettings.volMusic;
				SoundEffect.MasterVolume = oldSettings.volSFX;
				oldPadState1 = padState1;
			}

			// Only the working copy is reset; it is saved only if A is pressed, and B still
			// restores oldSettings.
			if (padState1.IsButtonDown(Buttons.Y)) {
				newSettings = SetToDefault();
				MediaPlayer.Volume = newSettings.volMusic;
				SoundEffect.MasterVolume = newSettings.volSFX;
				Game1.saveGame.Scale = newSettings.Scale;
				Game1.saveGame.xPos = newSettings.xPos;
				Game1.saveGame.yPos = newSettings.yPos;
			}

			// Each limit is a knob X position, not a value. Music moves 26 px per 0.1 step, so
			// from the default 703, ten presses reach 443 and stop at volume 0. The clamp to 0
			// absorbs float rounding error.
			if ((padState1.IsButtonDown(Buttons.DPadLeft) && oldPadState1.IsButtonUp(Buttons.DPadLeft)) || (padState1.IsButtonDown(Buttons.LeftStick) && oldPadState1.IsButtonUp(Buttons.LeftStick))) {
				switch ((int)vecCursor.Y) {
					case 239:
						if (newSettings.vecDotMusic.X > 443) {
							newSettings.volMusic -= 0.1f;
							newSettings.vecDotMusic.X -= 26;
							if (newSettings.volMusic < 0) newSettings.volMusic = 0.0f;
							MediaPlayer.Volume = newSettings.volMusic;
						}

						break;
					case 279:
						if (newSettings.vecDotSFX.X > 396) {
							newSettings.volSFX -= 0.1f;
							newSettings.vecDotSFX.X -= 26;
							if (newSettings.volSFX < 0) {
								newSettings.volSFX = 0.0f;
							}
							SoundEffect.MasterVolume = newSettings.volSFX;
							// Plays a sample at the new effects volume so the change can be heard.
							MainMenu.MenuChoose.Play();
						}
						break;
					case 396:
						// Scale moves 20 px per 0.05 step. From the default 641 that allows ten
						// steps down to 441 (scale 0.5) and three steps up to 701 (scale 1.15).
						if (newSettings.vecDotScale.X > 441) {
							newSettings.Scale -= 0.05f;
							newSettings.vecDotScale.X -= 20;
							Game1.saveGame.Scale = newSettings.Scale;
						}
						break;
					case 434:
						// Offsets move 10 px per 10 px step. From the default 664, twelve steps
						// reach 544 (offset -120) and thirteen steps reach 794 (offset +130).
						if (newSettings.vecDotXPos.X > 544) {
							newSettings.xPos -= 10;
							newSettings.vecDotXPos.X -= 10;
							Game1.saveGame.xPos = newSettings.xPos;
						}
						break;
					case 473:
						if (newSettings.vecDotYPos.X > 544) {
							newSettings.yPos -= 10;
							newSettings.vecDotYPos.X -= 10;
							Game1.saveGame.yPos = newSettings.yPos;
						}
						break;
				}
			}

			if ((padState1.IsButtonDown(Buttons.DPadRight) && oldPadState1.IsButtonUp(Buttons.DPadRight)) || (padState1.IsButtonDown(Buttons.RightStick) && oldPadState1.IsButtonUp(Buttons.RightStick))) {
				switch ((int)vecCursor.Y) {
					case 239:
						// The music and effects defaults already sit on their upper limits (703
						// and 656), so from the defaults the volume cannot go higher.
						if (newSettings.vecDotMusic.X < 703) {
							newSettings.volMusic += 0.1f;
							newSettings.vecDotMusic.X += 26;
							if (newSettings.volMusic > 1) newSettings.volMusic = 1.0f;
							MediaPlayer.Volume = newSettings.volMusic;
						}

						break;
					case 279:
						if (newSettings.vecDotSFX.X < 656) {
							newSettings.volSFX += 0.1f;
							newSettings.vecDotSFX.X += 26;
							if (newSettings.volSFX > 1) newSettings.volSFX = 1.0f;
							SoundEffect.MasterVolume = newSettings.volSFX;
							MainMenu.MenuChoose.Play();
						}
						break;
					case 396:
						if (newSettings.vecDotScale.X < 701) {
							newSettings.Scale += 0.05f;
							newSettings.vecDotScale.X += 20;
							Game1.saveGame.Scale = newSettings.Scale;
						}
						break;
					case 434:
						if (newSettings.vecDotXPos.X < 794) {
							newSettings.xPos += 10;
							newSettings.vecDotXPos.X += 10;
							Game1.saveGame.xPos = newSettings.xPos;
						}
						break;
					case 473:
						if (newSettings.vecDotYPos.X < 794) {
							newSettings.yPos += 10;
							newSettings.vecDotYPos.X += 10;
							Game1.saveGame.yPos = newSettings.yPos;
						}
						break;
				}
			}
			// Stores this frame's state for the next frame's press detection.
			oldPadState1 = padState1;
		}

		/// <summary>
		/// The background is drawn first and the cursor last, so the cursor appears on top of the
		/// sliders.
		/// </summary>
		public void Draw(SpriteBatch spriteBatch) {
			spriteBatch.Draw(texOptions, vecOptions, Color.White);
			spriteBatch.Draw(texScale, vecMusic, Color.White);
			spriteBatch.Draw(texScale, vecSFX, Color.White);
			spriteBatch.Draw(texScale, vecScale, Color.White);
			spriteBatch.Draw(texScale, vecXPos, Color.White);
			spriteBatch.Draw(texScale, vecYPos, Color.White);
			spriteBatch.Draw(texDot, newSettings.vecDotMusic, Color.White);
			spriteBatch.Draw(texDot, newSettings.vecDotSFX, Color.White);
			spriteBatch.Draw(texDot, newSettings.vecDotScale, Color.White);
			spriteBatch.Draw(texDot, newSettings.vecDotXPos, Color.White);
			spriteBatch.Draw(texDot, newSettings.vecDotYPos, Color.White);

			// Rounding hides float drift from the 0.1 steps, so an accumulated 0.6999 shows as 70
			// %.
			spriteBatch.DrawString(optFont, Math.Round(newSettings.volMusic * 100) + " %", new Vector2(175, 239), Color.White);
			spriteBatch.DrawString(optFont, Math.Round(newSettings.volSFX * 100) + " %", new Vector2(175, 278), Color.White);
			spriteBatch.DrawString(optFont, Math.Round(newSettings.Scale * 100) + " %", new Vector2(175, 395), Color.White);
			spriteBatch.DrawString(optFont, newSettings.xPos + " PX", new Vector2(175, 435), Color.White);
			spriteBatch.DrawString(optFont, newSettings.yPos + " PX", new Vector2(175, 474), Color.White);

			spriteBatch.Draw(texCursor, vecCursor, Color.White);
		}

		/// <summary>
		/// These knob positions set where the slider limits in Update fall; changing one means
		/// checking those bounds too.
		/// </summary>
		public Settings SetToDefault() {
			return new Settings() {
				volMusic = 1.0f,
				volSFX = 1.0f,
				Scale = 1.0f,
				xPos = 0,
				yPos = 0,
				vecDotMusic = new Vector2(703, 240),
				vecDotSFX = new Vector2(656, 280), 
				vecDotScale = new Vector2(641, 397), 
				vecDotXPos = new Vector2(664, 435),
				vecDotYPos = new Vector2(664, 474)
			};
		}

		/// <summary>
		/// Reads the in-memory Game1.saveGame, not the storage device.
		/// </summary>
		public Settings LoadOptions() {
			return new Settings() { volMusic = Game1.saveGame.volMusic, 
									volSFX = Game1.saveGame.volSFX,
									Scale = Game1.saveGame.Scale,
									xPos = Game1.saveGame.xPos,
									yPos = Game1.saveGame.yPos,
									vecDotMusic = Game1.saveGame.vecDotMusic,
									vecDotSFX = Game1.saveGame.vecDotSFX,
									vecDotScale = Game1.saveGame.vecDotScale,
									vecDotXPos = Game1.saveGame.vecDotXPos,
									vecDotYPos = Game1.saveGame.vecDotYPos
									};
		}

		/// <summary>
		/// oldSettings and newSettings start as equal, separate copies.
		/// </summary>
		public void LoadSettings() {
			oldSettings = LoadOptions();
			newSettings = oldSettings;
		}

		/// <summary>
		/// The parameter hides the field of the same name, and this method writes only to memory;
		/// the stored file is written by SaveAsync in Update.
		/// </summary>
		public void SaveOptions(Settings newSettings) {
			Game1.saveGame.volMusic = newSettings.volMusic;
			Game1.saveGame.volSFX = newSettings.volSFX;
			Game1.saveGame.Scale = newSettings.Scale;
			Game1.saveGame.xPos = newSettings.xPos;
			Game1.saveGame.yPos = newSettings.yPos;
			Game1.saveGame.vecDotMusic = newSettings.vecDotMusic;
			Game1.saveGame.vecDotSFX = newSettings.vecDotSFX;
			Game1.saveGame.vecDotScale = newSettings.vecDotScale;
			Game1.saveGame.vecDotXPos = newSettings.vecDotXPos;
			Game1.saveGame.vecDotYPos = newSettings.vecDotYPos;
		}
	}
}
