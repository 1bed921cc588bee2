/*
 * Defines a two-frame enemy that waits for its spawn time, drifts left two pixels per frame and
 * fires three-shot salvos. It reuses Enemy's fields, timers and bullet list but hides Enemy's
 * LoadContent, Update and Draw. Those base methods are not virtual, so these versions run only
 * when called through a Bug-typed reference. A LoadContent call must come before Update and Draw.
 */
#region Using Statements
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
#endregion

namespace BelriZa
{
    public class Bug : Enemy
    {
        //Eigenes Zeugs
        float SalveDelay, SalveTime;
        int SalveCount, i;
        public Bug()
        {
            recX = Screen.Width;
            recY = 0;
            bulletY = 55;
            texPlayerZeilen = 1;
            texPlayerSpalten = 2;
            AnimationSpeed = 600;
            ShootDelay = 2000;
            SalveDelay = 250;
            SalveCount = 3;
            // Starting SalveTime at SalveDelay lets the first salvo open on the first frame that
            // advances it, because the test is strictly greater. Later salvos start from 0.
            SalveTime = 250;
            i = 1;
            IsActive = true;
            IsHit = false;
            HitTime = 4000;
            HitAnimationTime = 100;
            blinking = false;
            scale = 1;
        }
        public void LoadContent(ContentManager Content, GraphicsDevice graphics)
        {
            texEnemy = Content.Load<Texture2D>("Bug");
            // These are built from recX and recY, so any SetPosition call must come before
            // loading.
            recEnemy = new Rectangle(recX, recY, texEnemy.Width / texPlayerSpalten, texEnemy.Height / texPlayerZeilen);
            recEnemyAnimation = new Rectangle(0, 0, texEnemy.Width / texPlayerSpalten, texEnemy.Height / texPlayerZeilen);
            recEnemyCollision = new Rectangle(recX, recY + 45, 148, 92);
            recEnemyCollision1 = new Rectangle(recX + 74, recY, 76, 45);
            EnemyHit = Content.Load<SoundEffect>("EnemyHit");
            EnemyShot = Content.Load<SoundEffect>("EnemyShot");
            this.Content = Content;
            this.graphics = graphics;
        }
        public void LoadContentAlternate(ContentManager Content, GraphicsDevice graphics)
        {
            texEnemy = Content.Load<Texture2D>("BugAlternate");
            recEnemy = new Rectangle(recX, recY, texEnemy.Width / texPlayerSpalten, texEnemy.Height / texPlayerZeilen);
            recEnemyAnimation = new Rectangle(0, 0, texEnemy.Width / texPlayerSpalten, texEnemy.Height / texPlayerZeilen);
            recEnemyCollision = new Rectangle(recX, recY + 45, 148, 92);
            recEnemyCollision1 = new Rectangle(recX + 74, recY, 76, 45);
            EnemyHit = Content.Load<SoundEffect>("EnemyHit");
            EnemyShot = Content.Load<SoundEffect>("EnemyShot");
            this.Content = Content;
            this.graphics = graphics;
        }
        public void Update(GameTime gameTime)
        {
            // Timers advance before the IsActive check, so they keep counting while inactive.
            TotalTime += gameTime.ElapsedGameTime.Milliseconds;
            Time += gameTime.ElapsedGameTime.Milliseconds;
            ShootTime += gameTime.ElapsedGameTime.Milliseconds;
            if (!IsActive) return;
            if (IsHit)
            {
                HitTime -= gameTime.ElapsedGameTime.Milliseconds;
                if (HitTime <= 0)
                {
                    IsActive = false;
                }
                else
                {
                    // Scale shrinks per frame, not per millisecond: after ten frames it is about
                    // 0.11.
                    scale *= 0.8f;
                    HitAnimationTime -= gameTime.ElapsedGameTime.Milliseconds;
                    if (HitAnimationTime <= 0)
                    {
                        blinking = !blinking;
                        HitAnimationTime = 200;
                    }
                    recEnemy.X -= 2;
                    foreach (Bullet x in bulletList)
                    {
                        x.Update(gameTime);
                    }
                }
            }
            else if (TotalTime >= SpawnTime)
            {
                // Shows the closed frame again once AnimationSpeed ms have passed since a salvo's
                // first shot set frame 1 and cleared Time.
                if (Time >= AnimationSpeed)
                {
                    recEnemyAnimation.X = 0;
                }

                if (ShootTime >= ShootDelay)
                {
                    // Trace: once ShootTime reaches 2000, a shot fires whenever SalveTime exceeds
                    // 250 while i is 1 to 3. The frame after the third shot sees i = 4 and resets
                    // all three counters, so the next salvo waits another 2000 ms.
                    SalveTime += gameTime.ElapsedGameTime.Milliseconds;
                    if (SalveTime > SalveDelay && i <= SalveCount)
                    {
                        if (i == 1)
                        {
                            recEnemyAnimation.X += texEnemy.Width / texPlayerSpalten; Time = 0;
                        }
                        Bullet bullet = new Bullet(recEnemy.X, recEnemy.Y + bulletY, 7);
                        bullet.LoadContent(Content, graphics, Bullet.Enemy.Bug);
                        bulletList.Add(bullet);
                        EnemyShot.Play(); SalveTime = 0; i++;
                    }
                    else if (i > SalveCount)
                    {
                        ShootTime = 0;
                        SalveTime = 0;
                        i = 1;
                    }
                }
                foreach (Bullet x in bulletList)
                {
                    x.Update(gameTime);
                }
                recEnemy.X -= 2;
                recEnemyCollision.X -= 2;
                recEnemyCollision1.X -= 2;
                // Width here is the whole two-frame sheet, so the enemy moves a full sheet width
                // past the left edge before deactivating.
                if (recEnemy.X < -texEnemy.Width) IsActive = false;
            }
        }
        /// <summary>
        /// While hit, the sprite shrinks toward its top-left corner with an alternating red and
        /// white tint. Bullets are drawn whatever IsActive is.
        /// </summary>
        public new void Draw(SpriteBatch spriteBatch)
        {
            if (IsActive)
            {
                if (IsHit)
                {
                    if (blinking) spriteBatch.Draw(texEnemy, new Vector2(recEnemy.X, recEnemy.Y), recEnemyAnimation, Color.Red, 0, Vector2.Zero, scale, SpriteEffects.None, 0);
                    else spriteBatch.Draw(texEnemy, new Vector2(recEnemy.X, recEnemy.Y), recEnemyAnimation, Color.White, 0, Vector2.Zero, scale, SpriteEffects.None, 0);
                }
                else spriteBatch.Draw(texEnemy, recEnemy, recEnemyAnimation, Color.White);
            }
            foreach (Bullet x in bulletList)
            {
                x.Draw(spriteBatch);
            }
        }
    }
}
