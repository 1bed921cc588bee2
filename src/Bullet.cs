/*
 * Defines the game's projectiles: a base enemy bullet animated from a sprite sheet, and subclasses
 * that each have their own texture, motion and end test. Each bullet is built with a start
 * position and a speed. LoadContent must then load its texture and size its rectangles from the
 * sheet's frame count before Update or Draw runs. Update advances the animation frame on
 * millisecond timers, moves the rectangle once per call, and clears IsActive when the shot leaves
 * the screen, after which Draw skips it. Subclasses declare Update and Draw with the same
 * signatures, so they hide rather than override the base ones, and the variable's static type
 * decides which method runs.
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
    public class Bullet
    {
        /// <summary>
        /// Selects which of the three enemy shot textures LoadContent loads.
        /// </summary>
        public enum Enemy { Enemy, Bug, Bug1 };

        public Texture2D texBullet;
        public Rectangle recBullet;
        /// <summary>
        /// Source rectangle of the current frame within the sprite sheet; its X is the frame
        /// offset.
        /// </summary>
        public Rectangle recBulletAnimation;
        public Viewport Screen;
        public int bulletSpeed;
        /// <summary>
        /// Milliseconds counted while muendung is set; reaching 70 ends the first frame.
        /// </summary>
        public float AnimationTime = 0f;
        /// <summary>
        /// Milliseconds since the last frame step after the first frame; reset at every 100.
        /// </summary>
        public float AnimRotationTime = 0f;
        private float rotation;
        private Vector2 origin;

        public bool IsActive = true;
        /// <summary>
        /// While true, the bullet shows frame 0; Update clears it after 70 ms and nothing shown
        /// sets it again.
        /// </summary>
        public bool muendung = true;

        public Bullet(int x, int y, int speed)
        {
            recBullet.X = x;
            recBullet.Y = y;
            bulletSpeed = speed;
        }

        public void LoadContent(ContentManager Content, GraphicsDevice graphics, Enemy enemy)
        {
            switch (enemy)
            {
                case Enemy.Enemy:
                    texBullet = Content.Load<Texture2D>("BulletEnemy");
                    break;
                case Enemy.Bug:
                    texBullet = Content.Load<Texture2D>("BulletBug");
                    break;
                case Enemy.Bug1:
                    texBullet = Content.Load<Texture2D>("BulletBug1");
                    break;
            }
            // The sheet holds five frames side by side, so the frame and the drawn rectangle are
            // each a fifth of the texture width; for example, a 100-pixel texture gives 20-pixel
            // frames.
            recBullet.Width = texBullet.Width / 5;
            recBullet.Height = texBullet.Height;
            recBulletAnimation = new Rectangle(0, 0, texBullet.Width / 5, texBullet.Height);
        }

        public void Update(GameTime gameTime)
        {
            // Both timers grow even for an inactive bullet, because the IsActive check comes after
            // them.
            if (muendung) AnimationTime += gameTime.ElapsedGameTime.Milliseconds;
            else AnimRotationTime += gameTime.ElapsedGameTime.Milliseconds;
            if (!IsActive) return;
            // Frame 0 is shown for the first 70 ms only; after that, frames 1 to 4 cycle every 100
            // ms.
            if (AnimationTime >= 70f && muendung)
            {
                recBulletAnimation.X = texBullet.Width / 5;
                muendung = false;
            }
            if (AnimRotationTime >= 100f)
            {
                // With 20-pixel frames X goes 20, 40, 60, 80; at 80 the test 80 < 80 fails and X
                // wraps back to 20, so frame 0 is skipped from then on.
                if (recBulletAnimation.X < texBullet.Width * 4/5)
                {
                    recBulletAnimation.X += texBullet.Width / 5;
                }
                else
                {
                    recBulletAnimation.X = texBullet.Width / 5;
                }
                AnimRotationTime = 0f;
            }
            // Moves left by bulletSpeed pixels per call, not per elapsed millisecond.
            recBullet.X -= bulletSpeed;
            // Deactivates once the frame's right edge has passed the left screen edge.
            if (recBullet.X + texBullet.Width/5 < 0) IsActive = false;

        }
        public void Draw(SpriteBatch spriteBatch)
        {
            if (IsActive)
            {
                spriteBatch.Draw(texBullet, recBullet, recBulletAnimation, Color.White);
            }
        }

        /// <summary>
        /// Draws the whole texture rather than one frame into recBullet, turned by the angle from
        /// SetRotation around the point from SetOrigin.
        /// </summary>
        public void DrawRotated(SpriteBatch spriteBatch)
        {
            if (IsActive)
            {
                spriteBatch.Draw(texBullet, recBullet, null, Color.White, rotation, origin, SpriteEffects.None, 0);
            }
        }

        public void SetOrigin(Vector2 orig)
        {
            origin = orig;
        }

        public void SetRotation(float rot)
        {
            rotation = rot;
        }

        public void SetScreenlimit(Viewport screen)
        {
            Screen = screen;
        }
    }

    /// <summary>
    /// Enemy bullet that also steers vertically toward the height of the player's center at the
    /// moment the bullet was created.
    /// </summary>
    public class BulletAiming : Bullet
    {
        private int aimPosition;

        public BulletAiming(int x, int y, int speed) : base(x, y, speed)
        {
            recBullet.X = x;
            recBullet.Y = y;
            bulletSpeed = speed;
            // The target is the vertical center of Player.recPlayerPosition, read once here, so
            // later player movement is not followed.
            aimPosition = Player.recPlayerPosition.Y+Player.recPlayerPosition.Height/2;
        }

        public void Update(GameTime gameTime)
        {
            if (muendung) AnimationTime += gameTime.ElapsedGameTime.Milliseconds;
            else AnimRotationTime += gameTime.ElapsedGameTime.Milliseconds;
            if (!IsActive) return;
            if (AnimationTime >= 70f && muendung)
            {
                recBulletAnimation.X = texBullet.Width / 5;
                muendung = false;
            }
            if (AnimRotationTime >= 100f)
            {
                if (recBulletAnimation.X < texBullet.Width * 4/5)
                {
                    recBulletAnimation.X += texBullet.Width / 5;

                }
                else
                {
                    recBulletAnimation.X = texBullet.Width / 5;
                }
                AnimRotationTime = 0f;
            }
            // Three identical steps move the bullet's center up to 3 pixels per call toward
            // aimPosition and stop on it; for example, center 100 and aim 102 give 101, then 102,
            // then no change. recBullet.Height stays 0 until LoadContent runs, so until then the
            // center is just Y.
            if (recBullet.Y + recBullet.Height / 2 < aimPosition)
            {
                recBullet.Y+=1;
            }
            else if (recBullet.Y + recBullet.Height / 2 > aimPosition)
            {
                recBullet.Y-=1;
            }
            if (recBullet.Y + recBullet.Height / 2 < aimPosition)
            {
                recBullet.Y += 1;
            }
            else if (recBullet.Y + recBullet.Height / 2 > aimPosition)
            {
                recBullet.Y -= 1;
            }
            if (recBullet.Y + recBullet.Height / 2 < aimPosition)
            {
                recBullet.Y += 1;
            }
            else if (recBullet.Y + recBullet.Height / 2 > aimPosition)
            {
                recBullet.Y -= 1;
            }
            recBullet.X -= bulletSpeed;
            if (recBullet.X + texBullet.Width / 5 < 0) IsActive = false;

        }
    }

    /// <summary>
    /// Player shot with a four-frame sheet that moves right and is bounded by the stored Screen.
    /// </summary>
    public class BulletPlayer : Bullet
    {
        /// <summary>
        /// Per-call step; dx starts at bulletSpeed and dy at 0, and nothing shown changes either.
        /// </summary>
        private int dx;
        private int dy;
        public BulletPlayer(int x, int y, int speed) : base(x, y, speed)
        {
            recBullet.X = x;
            recBullet.Y = y;
            bulletSpeed = speed;
            dx = bulletSpeed;
            dy = 0;
        }

        public void LoadContent(ContentManager Content, GraphicsDevice graphics)
        {
            texBullet = Content.Load<Texture2D>("Charshoot");
            // Four frames, so each frame is a quarter of the texture width.
            recBullet.Width = texBullet.Width / 4;
            recBullet.Height = texBullet.Height;
            recBulletAnimation = new Rectangle(0, 0, texBullet.Width / 4, texBullet.Height);
        }

        public void Update(GameTime gameTime)
        {
            if (!IsActive) return;
            AnimationTime += gameTime.ElapsedGameTime.Milliseconds;
            // Cycles all four frames, 0 through 3, one every 70 ms; with an 80-pixel texture X
            // goes 0, 20, 40, 60, then back to 0.
            if (AnimationTime >= 70f)
            {
                if (recBulletAnimation.X < texBullet.Width * 3/4)
                {
                    recBulletAnimation.X += texBullet.Width / 4;
                }
                else
                {
                    recBulletAnimation.X = 0;
                }
                AnimationTime = 0;
            }
            recBullet.X += dx;
            recBullet.Y += dy;
            // Screen must be set by SetScreenlimit before this runs; the shot ends once it is
            // fully outside any side of that viewport.
            if (recBullet.X + texBullet.Width / 4 < 0 || recBullet.X > Screen.Width || recBullet.Y + texBullet.Height < 0 || recBullet.Y > Screen.Height) IsActive = false;
        }

       public void Draw(SpriteBatch spriteBatch)
        {
            if (IsActive)
            {
                spriteBatch.Draw(texBullet, recBullet,recBulletAnimation, Color.White);
            }
        }
    }

    /// <summary>
    /// Falling shot drawn as one whole-texture image, with no animation.
    /// </summary>
    public class BulletSpider : Bullet
    {
        public BulletSpider(int x, int y, int speed) : base(x, y, speed)
        {
            recBullet.X = x;
            recBullet.Y = y;
            bulletSpeed = speed;
        }

        public void LoadContent(ContentManager Content, GraphicsDevice graphics)
        {
            texBullet = Content.Load<Texture2D>("BulletSpider1");
            recBullet.Width = texBullet.Width;
            recBullet.Height = texBullet.Height;
    
        }

        public void Update(GameTime gameTime)
        {
            if (!IsActive) return;
            // Moves down by bulletSpeed each call; X never changes.
            recBullet.Y += bulletSpeed;
            // The lower bound is the fixed height 1280, not the viewport.
            if (recBullet.X + texBullet.Width < 0 || recBullet.Y >1280) IsActive = false;
        }

        public void Draw(SpriteBatch spriteBatch)
        {
            if (IsActive)
            {
                spriteBatch.Draw(texBullet, recBullet, Color.White);
            }
        }
    }

    /// <summary>
    /// Shot that flies left as one image, then after 500 ms splits into two that drift apart
    /// vertically.
    /// </summary>
    public class BulletAirplane : Bullet
    {
        /// <summary>
        /// Rectangle of the second copy; LoadContent copies it from recBullet, and it follows
        /// recBullet's X until the split.
        /// </summary>
        public Rectangle recBulletSpread;
        bool spread;
        /// <summary>
        /// Countdown in milliseconds to the split; both load methods start it at 500.
        /// </summary>
        float spreadTime;

        public BulletAirplane(int x, int y, int speed) : base(x, y, speed)
        {
        }

        public void LoadContent(ContentManager Content, GraphicsDevice graphics)
        {
            texBullet = Content.Load<Texture2D>("AirplaneShot");
            recBullet.Width = texBullet.Width /3;
            recBullet.Height = texBullet.Height;
            // Rectangle is a struct, so this copies the current size and position; recBullet must
            // already hold its start Y.
            recBulletSpread = recBullet;
            recBulletAnimation = new Rectangle(0, 0, texBullet.Width / 3, texBullet.Height);
            spread = false;
            spreadTime = 500f;
        }
        /// <summary>
        /// Same setup as LoadContent, using a different texture.
        /// </summary>
        public void LoadContentAlternate(ContentManager Content, GraphicsDevice graphics)
        {
            texBullet = Content.Load<Texture2D>("RoseShot");
            recBullet.Width = texBullet.Width / 3;
            recBullet.Height = texBullet.Height;
            recBulletSpread = recBullet;
            recBulletAnimation = new Rectangle(0, 0, texBullet.Width / 3, texBullet.Height);
            spread = false;
            spreadTime = 500f;
        }

        public void Update(GameTime gameTime)
        {
            AnimationTime += gameTime.ElapsedGameTime.Milliseconds;
            // Both timers run before the IsActive check.
            spreadTime -= gameTime.ElapsedGameTime.Milliseconds;

            if (!IsActive) return;
            if (AnimationTime >= 100f)
            {
                // Three frames: X steps through 0, a third and two thirds of the width every 100
                // ms, then wraps to 0.
                if (recBulletAnimation.X < texBullet.Width /3*2)
                { recBulletAnimation.X += texBullet.Width / 3;
                    }
                else
                {
                    recBulletAnimation.X = 0;
                }
                AnimationTime = 0;
            }
            if(spreadTime <= 0)
            {
                spread = true;
            }
            // After the split, the main shot rises and the copy sinks by 1 pixel per call, while
            // both keep moving left.
            if (spread)
            {
                recBullet.X -= bulletSpeed;
                recBullet.Y -= 1;
                recBulletSpread.X -= bulletSpeed;
                recBulletSpread.Y += 1;
            }
            else
            {
                recBullet.X -= bulletSpeed;
                recBulletSpread.X = recBullet.X;
            }
            // The bullet ends only when both shots are out, each being past the left edge, above
            // the top or below 1280.
            if ((recBullet.X + texBullet.Width / 3 < 0 || recBullet.Y + texBullet.Height < 0 || recBullet.Y > 1280) && (recBulletSpread.X + texBullet.Width / 3 < 0 || recBulletSpread.Y + texBullet.Height < 0 || recBulletSpread.Y > 1280)) IsActive = false;
        }

        public void Draw(SpriteBatch spriteBatch)
        {
            if (IsActive)
            {
                spriteBatch.Draw(texBullet, recBullet, recBulletAnimation, Color.White);
                // The copy appears only after the split and uses the main shot's current frame.
                if (spread) spriteBatch.Draw(texBullet, recBulletSpread,recBulletAnimation, Color.White);
            }
        }
    }
}
