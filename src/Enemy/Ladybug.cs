/*
 * Drives one ladybug enemy from spawn to removal. LoadContent must run before Update or Draw,
 * since it loads the sprite sheet and builds the rectangles both use. Once TotalTime reaches
 * SpawnTime, each Update flies the bug left, steers it toward the player's current height and
 * cycles its frames. After IsHit is set, Update instead plays a shrinking, blinking sequence until
 * HitTime runs out and IsActive is cleared. Draw reads the same flags to choose a plain or a
 * scaled, tinted drawing.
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
    public class Ladybug : Enemy
    {
        //Konstruktor
        public Ladybug()
        {
            recX = 1280;
            recY = 0;
            bulletY = 55;
            texPlayerZeilen = 1;
            texPlayerSpalten = 5;
            AnimationSpeed = 50;
            IsActive = true;
            Target = Player.recPlayerPosition.Y;
            IsHit = false;
            this.HitTime = 4000;
            this.HitAnimationTime = 100f;
            blinking = false;
            scale = 1f;
        }

        protected int Target;

        public void LoadContent(ContentManager Content, GraphicsDevice graphics)
        {
            texEnemy = Content.Load<Texture2D>("Marienkaefer");
            // The sheet has texPlayerSpalten columns and texPlayerZeilen rows, so each frame is
            // one fifth of the width; recEnemy is the on-screen box and recEnemyAnimation selects
            // the source frame.
            recEnemy = new Rectangle(recX, recY, texEnemy.Width / texPlayerSpalten, texEnemy.Height / texPlayerZeilen);
            recEnemyAnimation = new Rectangle(0, 0, texEnemy.Width / texPlayerSpalten, texEnemy.Height / texPlayerZeilen);
            recEnemyCollision = new Rectangle(recX, recY + 100, 150, 100);
            recEnemyCollision1 = new Rectangle(recX + 337, recY + 24, 102, 111);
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
                        // Shrinks per update, not per millisecond: after three updates the scale
                        // is 0.8 × 0.8 × 0.8 = 0.512.
                        scale *= .8f;
                        HitAnimationTime -= gameTime.ElapsedGameTime.Milliseconds;
                        // The first toggle comes after 100 ms, later ones every 200 ms.
                        if (HitAnimationTime <= 0) { blinking = !blinking; HitAnimationTime = 200f; }
                        // Only the drawn box drifts here; the collision boxes stay where the hit
                        // happened.
                        recEnemy.X -= 8;
                    }
                }
                else if (TotalTime >= SpawnTime)
                {
                    //Animation
                    if (Time >= AnimationSpeed)
                    {
                        // Steps one frame right until the last column, then wraps; with a
                        // 500-pixel sheet the frame X runs 0, 100, 200, 300, 400 and back to 0.
                        if (recEnemyAnimation.X < texEnemy.Width - texEnemy.Width / texPlayerSpalten) recEnemyAnimation.X += texEnemy.Width / texPlayerSpalten;
                        else recEnemyAnimation.X = 0;
                        Time = 0;
                    }

                    recEnemy.X -= 8;
                    recEnemyCollision.X -= 8;
                    recEnemyCollision1.X -= 8;

                    //Bewegt sich Richtung Spielerposition
                    if (recEnemy.Y > Player.recPlayerPosition.Y)
                    {
                        // Moves 2 pixels per update, so the bug can lag behind a fast-moving
                        // player.
                        recEnemy.Y -= 2;
                        recEnemyCollision.Y -= 2;
                        recEnemyCollision1.Y -= 2;
                    }
                    else if (recEnemy.Y < Player.recPlayerPosition.Y)
                    {
                        recEnemy.Y += 2;
                        recEnemyCollision.Y += 2;
                        recEnemyCollision1.Y += 2;
                    }

                    // Compares against the full sheet width, not the width of one frame.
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
                    // Draws from the top-left position, so the shrinking scale pulls the sprite
                    // toward that corner.
                    if (blinking) spriteBatch.Draw(texEnemy, new Vector2(recEnemy.X, recEnemy.Y), recEnemyAnimation, Color.Red, 0f, Vector2.Zero, scale, SpriteEffects.None, 0f);
                    else spriteBatch.Draw(texEnemy, new Vector2(recEnemy.X, recEnemy.Y), recEnemyAnimation, Color.White, 0f, Vector2.Zero, scale, SpriteEffects.None, 0f);
                }
                else spriteBatch.Draw(texEnemy, recEnemy, recEnemyAnimation, Color.White);
            }
        }
    }
}
