/*
 * Runs a hazard that moves left 2 pixels per update from x 1280 once TotalTime reaches SpawnTime,
 * cycling through four frames every AnimationSpeed (1500 ms). Frame 0 is harmless: CheckCollision
 * reports a hit only when the player rectangle overlaps the collision box and the animation is on
 * any other frame. It has no hit or shooting branch, and LoadContent must run before Update,
 * CheckCollision or Draw.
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
    public class Laser : Enemy
    {
        //Konstruktor
        public Laser()
        {
            recX = 1280;
            recY = 0;
            bulletY = 55;
            texPlayerZeilen = 1;
            texPlayerSpalten = 4;
            AnimationSpeed = 1500;
            IsActive = true;
            IsHit = false;
            this.HitTime = 4000;
            this.HitAnimationTime = 100f;
            blinking = false;
            scale = 1f;
        }

        /// <summary>
        /// Played each time the cycle steps from frame 0 to frame 1.
        /// </summary>
        SoundEffect LaserActivated;

        public void LoadContent(ContentManager Content, GraphicsDevice graphics)
        {
            texEnemy = Content.Load<Texture2D>("Laser");
            recEnemy = new Rectangle(recX, recY, texEnemy.Width / texPlayerSpalten, texEnemy.Height / texPlayerZeilen);
            recEnemyAnimation = new Rectangle(0, 0, texEnemy.Width / texPlayerSpalten, texEnemy.Height / texPlayerZeilen);
            recEnemyCollision = new Rectangle(recX, recY, texEnemy.Width / texPlayerSpalten, texEnemy.Height);
            // Rectangle is a struct, so this copies the box; Update then shifts both copies
            // together.
            recEnemyCollision1 = recEnemyCollision;
            LaserActivated = Content.Load<SoundEffect>("LaserActivated");
            this.Content = Content;
            this.graphics = graphics;
        }

        public void Update(GameTime gameTime)
        {
            TotalTime += gameTime.ElapsedGameTime.Milliseconds;
            Time += gameTime.ElapsedGameTime.Milliseconds;

            if (IsActive)
            {
                if (TotalTime >= SpawnTime)
                {
                    //Animation
                    if (Time >= AnimationSpeed)
                    {
                        // Steps through frames 0–3 and wraps: for a 400-pixel texture (frame width
                        // 100), X goes 0 → 100 (sound plays) → 200 → 300. Since 300 is not below
                        // 300, it then resets to 0.
                        if (recEnemyAnimation.X < texEnemy.Width - texEnemy.Width / texPlayerSpalten)
                        {
                            recEnemyAnimation.X += texEnemy.Width / texPlayerSpalten;
                            if (recEnemyAnimation.X == texEnemy.Width / texPlayerSpalten) LaserActivated.Play();
                        }
                        else
                        {
                            recEnemyAnimation.X = 0;
                        }
                        Time = 0;
                    }

                    recEnemy.X -= 2;
                    recEnemyCollision.X -= 2;
                    recEnemyCollision1.X -= 2;

                    // Unlike the other enemies, removal uses the single-frame width stored in
                    // recEnemy.
                    if (recEnemy.X < -recEnemy.Width) IsActive = false;
                }
            }
        }

        public bool CheckCollision(Rectangle recPlayerPosition)
        {
            if (recEnemyCollision.Intersects(recPlayerPosition) && recEnemyAnimation.X != 0)
            {
                return true;
            } else return false;
        }

        public new void Draw(SpriteBatch spriteBatch)
        {
            if (IsActive)
            {
                spriteBatch.Draw(texEnemy, recEnemy, recEnemyAnimation, Color.White);
            }
        }

    }
}
