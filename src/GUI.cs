/*
 * Draws the player's health icon and, once the static playerKilled flag is true, a game over
 * overlay with a two-row cursor steered by the pad at Game1.Index. Update picks the health frame
 * from player.Health and starts the death sequence when health reaches zero. While playerKilled is
 * set, Update reads the pad to move the cursor, or to restart the level or return to the main menu
 * through Game1's static flags. LoadContent must run before Update or Draw, since both use the
 * textures and rectangles it creates.
 */
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace BelriZa
{
    public class GUI
    {
        #region alle textures voor de GUI
        private Texture2D texHealth, texGameOver, texCursor;
        /// <summary>
        /// recHealth is where the icon goes on screen and recHealthAnimation is the frame cut from
        /// the health sheet; both are a quarter of the sheet wide.
        /// </summary>
        public Rectangle recHealth, recHealthAnimation, recGameOver, recCursor;
        #endregion
        protected Viewport Screen;
        private GamePadState padState1, oldPadState1;
        /// <summary>
        /// Static and shared: Update's menu handling and Draw's overlay only run while it is true,
        /// and LoadContent resets it to false.
        /// </summary>
        public static bool playerKilled;
        #region geluid
        private SoundEffect DeathSound;
        #endregion

        public GUI() // constructor
        {
        }

        public void LoadContent(ContentManager Content, GraphicsDevice graphics)
        {
            texHealth = Content.Load<Texture2D>("Char_Health");
            texGameOver = Content.Load<Texture2D>("GameOver");
            texCursor = Content.Load<Texture2D>("MenuCursor");
            DeathSound = Content.Load<SoundEffect>("DeathSound");
            // The health sheet holds four frames side by side, so each rectangle takes a quarter
            // of its width.
            recHealth = new Rectangle(0, 0, texHealth.Width / 4, texHealth.Height);
            recHealthAnimation = new Rectangle(0, 0, texHealth.Width / 4, texHealth.Height);
            recGameOver = new Rectangle(0, 0, texGameOver.Width, texGameOver.Height);
            // The cursor's right edge sits at x 400, and it starts on the upper row at Y 430.
            recCursor = new Rectangle(400 - texCursor.Width, 430, texCursor.Width, texCursor.Height);
            playerKilled = false;
        }

        public void Update(Player player)
        {
            #region umpdate life symbool
            // Frame X is (4 - Health) quarter widths: with a 400-pixel sheet, Health 2 gives X
            // 200. Health outside 1 to 4 leaves the last chosen frame in place.
            if (player.Health == 4)
                recHealthAnimation.X = 0;
            if (player.Health == 3)
                recHealthAnimation.X = texHealth.Width / 4;
            if (player.Health == 2)
                recHealthAnimation.X = texHealth.Width/4 * 2;
            if (player.Health == 1)
                recHealthAnimation.X = texHealth.Width / 4 * 3;
            #endregion
            #region speler is dood
            // This method never sets playerKilled, so the block runs on each Update while health
            // is at or below zero and the flag stays false.
            if (player.Health <= 0 && playerKilled == false)
            {
                MediaPlayer.Stop(); // muziek stoppen
                DeathSound.Play(); // geluid
                Player.DeathAnimation = true; // speler is dood
            }
            #endregion

            #region cursor controls + speler restart
            // Input is read only while the game over overlay is active.
            if (playerKilled == true) // als de speler dood is
            {
                padState1 = GamePad.GetState(Game1.Index);
                GamePad.SetVibration(Game1.Index, 0f, 0f); // rumbling stoppen
                #region cursor bewegingen
                // A press counts only on its first frame: the stick must have been exactly at rest
                // in the previous state, or the D-pad button up. From 430 a down step gives 495,
                // and from 495 it wraps back to 430.
                if ((padState1.ThumbSticks.Left.Y < 0f && oldPadState1.ThumbSticks.Left.Y == 0) || (padState1.IsButtonDown(Buttons.DPadDown) && !oldPadState1.IsButtonDown(Buttons.DPadDown)))
                {
                    if (recCursor.Y < 495)
                        recCursor.Y += 65;

                    else
                        recCursor.Y = 430;
                }
                if ((padState1.ThumbSticks.Left.Y > 0f && oldPadState1.ThumbSticks.Left.Y == 0) || (padState1.IsButtonDown(Buttons.DPadUp) && !oldPadState1.IsButtonDown(Buttons.DPadUp)))
                {
                    if (recCursor.Y > 430)
                        recCursor.Y -= 65;
                    else
                        recCursor.Y = 495;
                }
                #endregion
                #region als de speler selecteert
                // Row 430 reloads the current level and row 495 asks Game1 for a reset to the main
                // menu; both unpause the game and act while A is down.
                if (recCursor.Y == 430 && padState1.IsButtonDown(Buttons.A)) // level opnieuw
                {
                    LevelCreator.CreateLevel(Game1.currentLevel); // laad level
                    Game1.pause = false; // pauzeer uit
                }
                if (recCursor.Y == 495 && padState1.IsButtonDown(Buttons.A)) // exit naar main menu
                {
                    Game1.DoPauseReset = true; // reset aanvragen
                    Game1.pause = false; // pauzeer uit
                }
                #endregion
                // oldPadState1 is refreshed only while the overlay is active, so on the next game
                // over screen it still holds the last state read here.
                oldPadState1 = padState1;
            }
            #endregion
        }

        public void SetScreen(Viewport screen) // scherm doorgeven aan gui
        {
            Screen = screen;
        }

        public void Draw(SpriteBatch spriteBatch)
        {
            // The health frame is drawn every frame; the overlay and cursor come after it only
            // once playerKilled is set, so they sit on top.
            spriteBatch.Draw(texHealth, recHealth, recHealthAnimation, Color.White);
            if (playerKilled == true)
            {
                spriteBatch.Draw(texGameOver, recGameOver, Color.White);
                spriteBatch.Draw(texCursor, recCursor, Color.White);
            }
        }
    }
}
