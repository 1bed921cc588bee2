/*
 * Runs a shooting spider that moves left 2 pixels per update and fires a BulletSpider every 3000
 * ms once TotalTime reaches SpawnTime, without Spider's falling behaviour. Its LoadContent, Update
 * and Draw use the inherited fields but hide the base methods. LoadContent must run first, because
 * each new bullet is loaded through the stored ContentManager and GraphicsDevice. After IsHit is
 * set elsewhere, Update runs the shrinking, blinking exit until HitTime ends.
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
    public class Spider1 : Spider
    {
        //Konstruktor
        public Spider1()
        {
            recX = 1280;
            recY = 0;
            bulletY = 93;
            texPlayerZeilen = 1;
            texPlayerSpalten = 2;
            AnimationSpeed = 100;
            IsActive = true;
            IsHit = false;
            this.HitTime = 4000;
            this.HitAnimationTime = 100f;
            blinking = false;
            scale = 1f;
        }

        /// <summary>
        /// Bullets fired by this spider. They are updated only in the active branches of Update but
        /// drawn on every Draw call, even when IsActive is false.
        /// </summary>
        public List<BulletSpider> bulletSpider1List = new List<BulletSpider>();

        public void LoadContent(ContentManager Content, GraphicsDevice graphics)
        {
            texEnemy = Content.Load<Texture2D>("Spider1");
            recEnemy = new Rectangle(recX, recY, texEnemy.Width / texPlayerSpalten, texEnemy.Height / texPlayerZeilen);
            recEnemyAnimation = new Rectangle(0, 0, texEnemy.Width / texPlayerSpalten, texEnemy.Height / texPlayerZeilen);
            recEnemyCollision = recEnemy;
            recEnemyCollision1 = recEnemy;
            EnemyHit = Content.Load<SoundEffect>("SpiderHit");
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
                        foreach (BulletSpider p in bulletSpider1List) { p.Update(gameTime); }
                    }
                }
                else if (TotalTime >= SpawnTime)
                {
                    // Returns to frame 0 once 100 ms have passed since the last shot; Time keeps
                    // growing until the next shot resets it.
                    if (Time >= AnimationSpeed) { recEnemyAnimation.X = 0; }

                    //Schießen
                    if (ShootTime >= 3000)
                    {
                        // The bullet spawns 44 pixels right of the left edge and bulletY (93)
                        // pixels below the top.
                        BulletSpider BulletEnemy = new BulletSpider(recEnemy.X + 44, recEnemy.Y + bulletY, 8);
                        BulletEnemy.LoadContent(Content, graphics);
                        bulletSpider1List.Add(BulletEnemy);
                        EnemyShot.Play();

                        // Adds one frame width, moving from frame 0 to the shooting frame; the
                        // Time reset keeps it there for AnimationSpeed.
                        recEnemyAnimation.X += texEnemy.Width / texPlayerSpalten;
                        Time = 0;
                        ShootTime = 0;
                    }
                    foreach (BulletSpider p in bulletSpider1List) { p.Update(gameTime); }

                    recEnemy.X -= 2;
                    recEnemyCollision.X -= 2;
                    recEnemyCollision1.X -= 2;

                    // Removed a full texture width (two frames) past the left edge.
                    if (recEnemy.X < -texEnemy.Width) IsActive = false;
                }
            }
        }
        public new void Draw(SpriteBatch spriteBatch)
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
            // Drawn after the spider, so bullets appear on top.
            foreach (BulletSpider p in bulletSpider1List) { p.Draw(spriteBatch); }
        }        
    }
}
