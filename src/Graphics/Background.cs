/*
 * Draws and scrolls the parallax backdrop for one of four levels, chosen once in the constructor.
 * SetScreenlimit has to be called before LoadContent, because the layer rectangles are placed from
 * the viewport's size. Each frame, Update advances the level's animations and, while the static
 * scrolling flag is set, moves two copies of each scrolling layer left and wraps them around. Draw
 * paints the back layers and DrawForeground paints the front strip, so other sprites can be drawn
 * between the two calls. Because scrolling is static, the boss code can stop every layer, and
 * constructing a new Background turns scrolling back on.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;


namespace BelriZa
{
    public class Background
    {
        #region Variablen
        protected Texture2D texCave;
        public float AnimTime = 0;
        protected Texture2D texBackground;
        protected Texture2D texForeground;
        protected Texture2D texSun;
        protected Texture2D texSunFront;
        protected Texture2D texSunBack;
        protected Texture2D texBG2;
        protected Rectangle recCave;
        protected Rectangle recBackground;
        protected Rectangle recBackground1;
        protected Rectangle recForeground;
        protected Rectangle recForeground1;
        protected Rectangle recBG2;
        protected Rectangle recBG2scroll;
        /// <summary>
        /// Source rectangle that picks one of the two side-by-side rain frames in level 4.
        /// </summary>
        public Rectangle recBG2Anim;
        protected Rectangle recSun;
        protected Rectangle recSunAnimation;
        protected Rectangle recSunFront;
        protected Rectangle recSunBack;
        protected bool SunBlink;
        /// <summary>
        /// The sun face texture is cut into texSunSpalten frames across and texSunZeilen frames
        /// down; levels 1 and 2 set these to 2 by 1.
        /// </summary>
        protected int texSunZeilen;
        protected int texSunSpalten;

        protected Viewport Screen;

        /// <summary>
        /// sunTime drives the face blink, and sunRotation grows every frame without limit to turn
        /// the two ray layers.
        /// </summary>
        protected float sunTime;
        protected float sunRotation;

        /// <summary>
        /// Static, so it is shared across instances and with other classes. When it is false,
        /// Update leaves every scrolling layer in place, but the sun and rain animations keep
        /// running.
        /// </summary>
        public static bool scrolling;

        /// <summary>
        /// The constructor sets at most one of these flags. LoadContent, Update and Draw branch on
        /// them in order from 1 to 4, and level 4 is the only level that uses AnimTime.
        /// </summary>
        protected bool level1;
        protected bool level2;
        protected bool level3;
        protected bool level4;

        public enum Levels { Level1, Level2, Level3, Level4 }

        #endregion

        public Background(Levels level)
        {
            level1 = false;
            level2 = false;
            level3 = false;
            level4 = false;

            switch(level)
            {
                case Levels.Level1:
                    level1 = true;
                    break;
                case Levels.Level2:
                    level2 = true;
                    break;
                case Levels.Level3:
                    level3 = true;
                    break;
                case Levels.Level4:
                    level4 = true;
                    break;
            }

            // Resets the shared flag, which the boss encounter clears, so a newly built level
            // starts scrolling again.
            scrolling = true;
        }

        public void SetScreenlimit(Viewport screen)
        {
            Screen = screen;
        }

        public void LoadContent(ContentManager Content, GraphicsDevice graphics)
        {

            if (level1)
            {
                texBackground = Content.Load<Texture2D>("BG1_sky");
                texForeground = Content.Load<Texture2D>("FG1");
                texSunBack = Content.Load<Texture2D>("Sun_Hinten");
                texSunFront = Content.Load<Texture2D>("Sun_Vorne");
                texSun = Content.Load<Texture2D>("Sun_Face");

                SunBlink = false;

                texSunSpalten = 2;
                texSunZeilen = 1;

                sunRotation = 0;

                recBackground = new Rectangle(0, 0, texBackground.Width, texBackground.Height);
                // The foreground is aligned to the screen bottom. Its second copy starts one
                // screen width to the right, so the two copies tile the screen while scrolling.
                recForeground = new Rectangle(0, Screen.Height - texForeground.Height, texForeground.Width, texForeground.Height);
                recForeground1 = new Rectangle(Screen.Width, Screen.Height - texForeground.Height, texForeground.Width, texForeground.Height);

                // The sun face sits in the top-right corner, one frame wide, and its animation
                // source starts on frame 0.
                recSun = new Rectangle(Screen.Width - texSun.Width / texSunSpalten, 0, texSun.Width / texSunSpalten, texSun.Height / texSunZeilen);
                recSunAnimation = new Rectangle(0, 0, texSun.Width / texSunSpalten, texSun.Height / texSunZeilen);

                // These are drawn with the rotation origin at the texture's centre, so X and Y
                // give the sprite's centre. Unrotated, the sprite's right edge touches the
                // screen's right edge and its top edge touches the screen's top.
                recSunFront = new Rectangle(Screen.Width - texSunFront.Width / 2, texSunFront.Height / 2, texSunFront.Width, texSunFront.Height);
                recSunBack = new Rectangle(Screen.Width - texSunBack.Width / 2, texSunBack.Height / 2, texSunBack.Width, texSunBack.Height);
            }
            else if (level2)
            {
                texBackground = Content.Load<Texture2D>("BG2_day");
                texBG2 = Content.Load<Texture2D>("BG2_Trees");
                texForeground = Content.Load<Texture2D>("FG2");
                texSun = Content.Load<Texture2D>("Sun_Face");
                texSunFront = Content.Load<Texture2D>("Sun_Vorne");
                texSunBack = Content.Load<Texture2D>("Sun_Hinten");

                texSunSpalten = 2;
                texSunZeilen = 1;

                sunRotation = 0;

                SunBlink = false;

                recBackground = new Rectangle(0, 0, texBackground.Width, texBackground.Height);
                recBG2 = new Rectangle(0, Screen.Height - texBG2.Height, texBG2.Width, texBG2.Height);
                // The second tree copy sits one texture width right of the first. These copies
                // wrap by texture width, while the foreground wraps by screen width.
                recBG2scroll = new Rectangle(texBG2.Width, Screen.Height - texBG2.Height, texBG2.Width, texBG2.Height);
                recForeground = new Rectangle(0, Screen.Height - texForeground.Height, texForeground.Width, texForeground.Height);
                recForeground1 = new Rectangle(Screen.Width, Screen.Height - texForeground.Height, texForeground.Width, texForeground.Height);
                recSun = new Rectangle(Screen.Width - texSun.Width / texSunSpalten, 0, texSun.Width / texSunSpalten, texSun.Height / texSunZeilen);
                recSunAnimation = new Rectangle(0, 0, texSun.Width / texSunSpalten, texSun.Height / texSunZeilen);

                recSunFront = new Rectangle(Screen.Width - texSunFront.Width / 2, texSunFront.Height / 2, texSunFront.Width, texSunFront.Height);
                recSunBack = new Rectangle(Screen.Width - texSunBack.Width / 2, texSunBack.Height / 2, texSunBack.Width, texSunBack.Height);
            }
            else if (level3)
            {
                // The cave image is placed at the origin and never moves; Draw paints it behind
                // every other level 3 layer.
                texCave = Content.Load<Texture2D>("Cave3");
                recCave = new Rectangle(0, 0, texCave.Width, texCave.Height);

                texBackground = Content.Load<Texture2D>("BG3_back");
                texBG2 = Content.Load<Texture2D>("BG3_front");
                texForeground = Content.Load<Texture2D>("FG3");

                recBackground = new Rectangle(0, 0, texBackground.Width, texBackground.Height);
                // Level 3 also scrolls its back layer, so that layer gets a second copy one
                // texture width to the right.
                recBackground1 = new Rectangle(texBackground.Width, 0, texBackground.Width, texBackground.Height);
                recBG2 = new Rectangle(0, Screen.Height - texBG2.Height, texBG2.Width, texBG2.Height);
                recBG2scroll = new Rectangle(texBG2.Width, Screen.Height - texBG2.Height, texBG2.Width, texBG2.Height);
                recForeground = new Rectangle(0, Screen.Height - texForeground.Height, texForeground.Width, texForeground.Height);
                recForeground1 = new Rectangle(Screen.Width, Screen.Height - texForeground.Height, texForeground.Width, texForeground.Height);
            }
            else if(level4)
            {
                texBackground = Content.Load<Texture2D>("BG4");
                texBG2 = Content.Load<Texture2D>("Rain");
                texForeground = Content.Load<Texture2D>("FG4");

                recBackground = new Rectangle(0, 0, texBackground.Width, texBackground.Height);
                recBackground1 = new Rectangle(texBackground.Width, 0, texBackground.Width, texBackground.Height);
                // The rain texture holds two frames side by side, so the layer shows half its
                // width and recBG2Anim selects the frame. The first swap comes 50 ms after
                // loading.
                recBG2 = new Rectangle(0, Screen.Height - texBG2.Height, texBG2.Width / 2, texBG2.Height);
                recBG2Anim = new Rectangle(0, 0, recBG2.Width, recBG2.Height);
                AnimTime = 50;
                recForeground = new Rectangle(0, Screen.Height - texForeground.Height, texForeground.Width, texForeground.Height);
                recForeground1 = new Rectangle(Screen.Width, Screen.Height - texForeground.Height, texForeground.Width, texForeground.Height);
            }
        }

        public void SetScrolling(bool scroll)
        {
            scrolling = scroll;
        }

        public void Update(GameTime gameTime)
        {
            if (level1)
            {
                // The sun face shows its second frame from 4000 ms to 4200 ms, and then the cycle
                // restarts. The rays turn by 0.004 radians per frame, whatever the frame length.
                sunTime = sunTime + gameTime.ElapsedGameTime.Milliseconds;
                sunRotation = sunRotation + 0.004f;

                if (sunTime >= 4000 && !SunBlink)
                {
                    recSunAnimation.X = texSun.Width / texSunSpalten;
                    SunBlink = true;
                }
                else if (sunTime >= 4200 && SunBlink)
                {
                    recSunAnimation.X = 0;
                    sunTime = 0;
                    SunBlink = false;
                }

                if (scrolling)
                {
                    // A copy that has moved a full screen width off the left is placed right after
                    // the other one. With a 1280-wide screen, after 427 frames the copies are at
                    // -1281 and -1. On the next update the first copy moves to -1 + 1280 = 1279,
                    // then both shift 3 to 1276 and -4, so they stay one screen apart.
                    if (recForeground.X <= -Screen.Width)
                        recForeground.X = recForeground1.X + Screen.Width;
                    if (recForeground1.X <= -Screen.Width)
                        recForeground1.X = recForeground.X + Screen.Width;

                    recForeground.X -= 3;
                    recForeground1.X -= 3;
                }
            }
            else if(level2)
            {
                sunTime = sunTime + gameTime.ElapsedGameTime.Milliseconds;
                sunRotation = sunRotation + 0.004f;

                if (sunTime >= 4000 && !SunBlink)
                {
                    recSunAnimation.X = texSun.Width / texSunSpalten;
                    SunBlink = true;
                }
                else if (sunTime >= 4200 && SunBlink)
                {
                    recSunAnimation.X = 0;
                    sunTime = 0;
                    SunBlink = false;
                }
            
            
                if (scrolling)
                {
                    if (recForeground.X <= -Screen.Width)
                        recForeground.X = recForeground1.X + Screen.Width;
                    if (recForeground1.X <= -Screen.Width)
                        recForeground1.X = recForeground.X + Screen.Width;

                    recForeground.X -= 3;
                    recForeground1.X -= 3;



                    // The tree layer moves 1 pixel per frame against the foreground's 3, which
                    // gives a sense of depth, and it wraps on its own texture width.
                    if (recBG2.X <= -texBG2.Width)
                        recBG2.X = recBG2scroll.X + texBG2.Width;
                    if (recBG2scroll.X <= -texBG2.Width)
                        recBG2scroll.X = recBG2.X + texBG2.Width;

                    recBG2.X -= 1;
                    recBG2scroll.X -= 1;
                }
            }
            else if(level3)
            {
                // Level 3 scrolls at three speeds: the back layer at 1, the middle layer at 2 and
                // the foreground at 3 pixels per frame.
                if (scrolling)
                {
                    if (recForeground.X <= -Screen.Width)
                        recForeground.X = recForeground1.X + Screen.Width;
                    if (recForeground1.X <= -Screen.Width)
                        recForeground1.X = recForeground.X + Screen.Width;

                    recForeground.X -= 3;
                    recForeground1.X -= 3;



                    if (recBackground.X <= -texBackground.Width)
                        recBackground.X = recBackground1.X + texBackground.Width;
                    if (recBackground1.X <= -texBackground.Width)
                        recBackground1.X = recBackground.X + texBackground.Width;

                    recBackground.X -= 1;
                    recBackground1.X -= 1;



                    if (recBG2.X <= -texBG2.Width)
                        recBG2.X = recBG2scroll.X + texBG2.Width;
                    if (recBG2scroll.X <= -texBG2.Width)
                        recBG2scroll.X = recBG2.X + texBG2.Width;

                    recBG2.X -= 2;
                    recBG2scroll.X -= 2;
                }
            }
            else if(level4)
            {
                // The rain timer runs even while scrolling is off, so the rain keeps animating
                // after the boss stops the scroll.
                AnimTime -= gameTime.ElapsedGameTime.Milliseconds;

                if (scrolling)
                {
                    if (recForeground.X <= -Screen.Width)
                        recForeground.X = recForeground1.X + Screen.Width;
                    if (recForeground1.X <= -Screen.Width)
                        recForeground1.X = recForeground.X + Screen.Width;

                    recForeground.X -= 3;
                    recForeground1.X -= 3;
                }

                // Every 50 ms the rain source alternates between X 0 and half the texture width,
                // switching between the two frames.
                if (AnimTime <= 0)
                {
                    if (recBG2Anim.X < texBG2.Width / 2)
                        recBG2Anim.X += texBG2.Width / 2;
                    else
                        recBG2Anim.X = 0;

                    AnimTime = 50;
                }
            }
        }

        /// <summary>
        /// Layers are drawn back to front: sky, then the back and front sun rays, then the sun
        /// face, then the trees in level 2. The foreground is left to DrawForeground.
        /// </summary>
        public void Draw(SpriteBatch spriteBatch)
        {
            if(level1)
            {
                spriteBatch.Draw(texBackground, recBackground, Color.White);
                // The negative angle makes the back ray layer spin against the front one.
                spriteBatch.Draw(texSunBack, recSunBack, null, Color.White, -sunRotation, new Vector2(texSunBack.Width / 2, texSunBack.Height / 2), SpriteEffects.None, 0);
                spriteBatch.Draw(texSunFront, recSunFront, null, Color.White, sunRotation, new Vector2(texSunFront.Width / 2, texSunFront.Height / 2), SpriteEffects.None, 0);
                spriteBatch.Draw(texSun, recSun, recSunAnimation, Color.White);
            }
            else if(level2)
            {
                spriteBatch.Draw(texBackground, recBackground, Color.White);
                spriteBatch.Draw(texSunBack, recSunBack, null, Color.White, -sunRotation, new Vector2(texSunBack.Width / 2, texSunBack.Height / 2), SpriteEffects.None, 0);
                spriteBatch.Draw(texSunFront, recSunFront, null, Color.White, sunRotation, new Vector2(texSunFront.Width / 2, texSunFront.Height / 2), SpriteEffects.None, 0);
                spriteBatch.Draw(texSun, recSun, recSunAnimation, Color.White);

                spriteBatch.Draw(texBG2, recBG2, Color.White);
                spriteBatch.Draw(texBG2, recBG2scroll, Color.White);
            }
            else if(level3)
            {
                // Level 3 draws the fixed cave image first, then both copies of each of its
                // scrolling layers.
                spriteBatch.Draw(texCave, recCave, Color.White);
                spriteBatch.Draw(texBackground, recBackground, Color.White);
                spriteBatch.Draw(texBackground, recBackground1, Color.White);
                spriteBatch.Draw(texBG2, recBG2, Color.White);
                spriteBatch.Draw(texBG2, recBG2scroll, Color.White);
            }
            else if(level4)
            {
                // Level 4 draws only one copy of the sky, and the rain layer through the current
                // animation frame.
                spriteBatch.Draw(texBackground, recBackground, Color.White);
                spriteBatch.Draw(texBG2, recBG2, recBG2Anim, Color.White);
            }
        }

        /// <summary>
        /// Serves all four levels. Both copies are drawn because, once scrolled, the screen is
        /// covered partly by one copy and partly by the other.
        /// </summary>
        public void DrawForeground(SpriteBatch spriteBatch)
        {
            spriteBatch.Draw(texForeground, recForeground, Color.White);
            spriteBatch.Draw(texForeground, recForeground1, Color.White);
        }
    }
}
