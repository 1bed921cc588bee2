/*
 * Runs an enemy that starts at x = Screen.Width and moves left 2 pixels per update. Once TotalTime
 * reaches SpawnTime, it fires a BulletAiming every ShootDelay milliseconds. One of the two loaders
 * must run first: each loads the texture, builds the display, animation and collision rectangles,
 * and stores the ContentManager and GraphicsDevice used for every new bullet. The two loaders
 * differ only in the texture. Setting IsHit elsewhere switches Update to a shrinking, blinking
 * exit that ends after HitTime, and Draw renders the enemy and then every bullet.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace BelriZa
{
    public class Bug1 : Bug
    {
        //Constructor
        public Bug1()
        {
            recX = Screen.Width;
            recY = 0;
            bulletY = 59;
            texPlayerZeilen = 1;
            texPlayerSpalten = 2;
            AnimationSpeed = 200;
            ShootDelay = 3000;
            IsActive = true;
            IsHit = false;
            this.HitTime = 4000;
            this.HitAnimationTime = 100f;
            blinking = false;
            scale = 1f;
        }

        /// <summary>
        /// Bullets fired by this enemy. They are updated only in the active branches of Update but
        /// drawn on every Draw call.
        /// </summary>
        public List<BulletAiming> bulletAimingList = new List<BulletAiming>();

        public void LoadContent(ContentManager Content, GraphicsDevice graphics)
        {
            texEnemy = Content.Load<Texture2D>("Bug1");

            recEnemy = new Rectangle(recX, recY, texEnemy.Width / texPlayerSpalten, texEnemy.Height / texPlayerZeilen);
            // Starts on the second frame (X = one frame width), which is the resting pose between
            // shots.
            recEnemyAnimation = new Rectangle(texEnemy.Width / texPlayerSpalten, 0, texEnemy.Width / texPlayerSpalten, texEnemy.Height / texPlayerZeilen);
            recEnemyCollision = new Rectangle(recX, recY + 40, 128, 97);
            recEnemyCollision1 = new Rectangle(recX + 55, recY, 76, 40);
            EnemyHit = Content.Load<SoundEffect>("EnemyHit");
            EnemyShot = Content.Load<SoundEffect>("EnemyShot");

            this.Content = Content;
            this.graphics = graphics;
        }

        /// <summary>
        /// Same setup as LoadContent except for the texture, so the alternate sprite must share the
        /// two-column layout and the hard-coded collision sizes.
        /// </summary>
        public void LoadContentAlternate(ContentManager Content, GraphicsDevice graphics)
        {
            texEnemy = Content.Load<Texture2D>("Bug1Alternate");

            recEnemy = new Rectangle(recX, recY, texEnemy.Width / texPlayerSpalten, texEnemy.Height / texPlayerZeilen);
            recEnemyAnimation = new Rectangle(texEnemy.Width / texPlayerSpalten, 0, texEnemy.Width / texPlayerSpalten, texEnemy.Height / texPlayerZeilen);
            recEnemyCollision = new Rectangle(recX, recY + 40, 128, 97);
            recEnemyCollision1 = new Rectangle(recX + 55, recY, 76, 40);
            EnemyHit = Content.Load<SoundEffect>("EnemyHit");
            EnemyShot = Content.Load<SoundEffect>("EnemyShot");

            this.Content = Content;
            this.graphics = graphics;
        }

        public void Update(GameTime gameTime)
        {
            TotalTime += gameTime.ElapsedGameTime.Milliseconds;
            Time += gameTime.ElapsedGameTime.Milliseconds;
            ShootTime += gameTime.ElapsedGameTime.Milliseconds;

            if (IsActive)
            {
                if (IsHit)
                {
                    //Hit = Animation
                    HitTime -= gameTime.ElapsedGameTime.Milliseconds;
                    if (HitTime <= 0) { IsActive = false; }
                    else
                    {
                        scale *= .8f;
                        HitAnimationTime -= gameTime.ElapsedGameTime.Milliseconds;
                        if (HitAnimationTime <= 0) { blinking = !blinking; HitAnimationTime = 200f; }
                        recEnemy.X -= 2;
                        foreach (BulletAiming p in bulletAimingList) { p.Update(gameTime); }
                    }
                }
                else if (TotalTime >= SpawnTime)
                {
                    //Animation
                    if (Time >= AnimationSpeed) { recEnemyAnimation.X = texEnemy.Width / texPlayerSpalten; }

                    //Schießen
                    if (ShootTime >= ShootDelay)
                    {
                        BulletAiming BulletEnemy = new BulletAiming(recEnemy.X, recEnemy.Y + bulletY, 7);
                        BulletEnemy.LoadContent(Content, graphics, Bullet.Enemy.Bug1);
                        bulletAimingList.Add(BulletEnemy);
                        EnemyShot.Play();

                        // Shows the first frame as the firing pose and restarts Time. With
                        // AnimationSpeed 200, the pose lasts about 200 ms of updates before the
                        // check above switches back.
                        recEnemyAnimation.X = 0;
                        Time = 0;
                        ShootTime = 0;
                    }
                    foreach (BulletAiming p in bulletAimingList) { p.Update(gameTime); }

                    recEnemy.X -= 2;
                    recEnemyCollision.X -= 2;
                    recEnemyCollision1.X -= 2;
                    // The removal threshold is a full texture width left of the screen, twice a
                    // frame width for this two-column sheet.
                    if (recEnemy.X < -texEnemy.Width) IsActive = false;
                }
            }
        }
        public void Draw(SpriteBatch spriteBatch)
        {
            if (IsActive)
            {
                if (IsHit)
                {
                    if (blinking) spriteBatch.Draw(texEnemy, new Vector2(recEnemy.X, recEnemy.Y), recEnemyAnimation, Color.Red, 0f, Vector2.Zero, scale, SpriteEffects.None, 0f);
                    else spriteBatch.Draw(texEnemy, new Vector2(recEnemy.X, recEnemy.Y), recEnemyAnimation, Color.White, 0f, Vector2.Zero, scale, SpriteEffects.None, 0f);
                }
                else spriteBatch.Draw(texEnemy, recEnemy, recEnemyAnimation, Color.White);
            }
            // Bullets are drawn after the enemy, so they appear on top, and they are drawn even
            // when IsActive is false.
            foreach (BulletAiming p in bulletAimingList) { p.Draw(spriteBatch); }
        }
    }
}
