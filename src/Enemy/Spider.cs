/*
 * Runs an enemy that hangs at the top and moves left 2 pixels per update once TotalTime reaches
 * SpawnTime. After coming within 200 pixels horizontally of the player's position, it drops 6
 * pixels per update. The falling flag makes the drop one-way and switches to the second sprite
 * frame exactly once. A set IsHit replaces this with a shrinking, blinking exit that ends after
 * HitTime, and Spider1 derives from this class.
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
    public class Spider : Enemy
    {
        public Spider()
        {
            recX = 1280;
            recY = 0;
            texPlayerZeilen = 1;
            texPlayerSpalten = 2;
            IsActive = true;
            falling = false;
            IsHit = false;
            this.HitTime = 4000;
            this.HitAnimationTime = 100f;
            blinking = false;
            scale = 1f;
        }
        /// <summary>
        /// Set once when the drop starts and never cleared by this class.
        /// </summary>
        protected bool falling;

        public void LoadContent(ContentManager Content, GraphicsDevice graphics)
        {
            texEnemy = Content.Load<Texture2D>("Spider");
            recEnemy = new Rectangle(recX, recY, texEnemy.Width / texPlayerSpalten, texEnemy.Height / texPlayerZeilen);
            recEnemyAnimation = new Rectangle(0, 0, texEnemy.Width / texPlayerSpalten, texEnemy.Height / texPlayerZeilen);
            // Rectangle is a struct, so both hit boxes are independent copies of the full sprite
            // area and are moved alongside recEnemy in Update.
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
                        // During the hit exit only the drawn rectangle moves, and the spider no
                        // longer falls.
                        recEnemy.X -= 2;
                    }

                }

                else if (TotalTime >= SpawnTime)
                {
                    //Fangen an zufallen
                    if (recEnemy.X - Player.recPlayerPosition.X < 200 && !falling){ recEnemyAnimation.X += texEnemy.Width / texPlayerSpalten; falling = true; }
                    recEnemy.X -= 2;

                    //Falling
                    if (falling)
                    {
                        recEnemy.Y += 6;
                        recEnemyCollision.Y += 6;
                        recEnemyCollision1.Y += 6;
                    }

                    recEnemyCollision.X -= 2;
                    recEnemyCollision1.X -= 2;
  
                    // Deactivates when one frame width past the left edge, or once its top falls
                    // below Screen.Height.
                    if (recEnemy.X < -(texEnemy.Width / texPlayerSpalten) ||recEnemy.Y > Screen.Height) IsActive = false;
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
        }
    }
}
