/*
 * Defines a two-frame pickup that waits SpawnTime ms, then alternates frames every 200 ms while
 * drifting left two pixels per frame until it leaves the screen. Its width and height are set in
 * LoadContent, so LoadContent must run before Update or Draw.
 */
#region Using Statements
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
#endregion

namespace BelriZa
{
    public class HealthUp
    {
        protected Texture2D texHealthUp;
        public Rectangle recHealthUp;
        protected Rectangle recHealthUpAnim;
        protected float SpawnTime, Time, AnimationTime;
        public bool IsActive;

        public HealthUp(int posx, int posy, float spawn)
        {
            recHealthUp.X = posx;
            recHealthUp.Y = posy;
            SpawnTime = spawn;
            Time = 0;
            AnimationTime = 0;
            IsActive = true;
        }

        public void LoadContent(ContentManager Content, GraphicsDevice graphics)
        {
            texHealthUp = Content.Load<Texture2D>("HealthUp");
            recHealthUp.Width = texHealthUp.Width / 2;
            recHealthUp.Height = texHealthUp.Height;
            recHealthUpAnim = new Rectangle(0, 0, texHealthUp.Width / 2, texHealthUp.Height);
        }
        public void Update(GameTime gameTime)
        {
            // Both timers advance before the IsActive check. Any AnimationTime built up before
            // spawn therefore flips the frame on the first spawned frame.
            Time += gameTime.ElapsedGameTime.Milliseconds;
            AnimationTime += gameTime.ElapsedGameTime.Milliseconds;

            if (!IsActive) return;

            if (Time >= SpawnTime)
            {
                if (AnimationTime >= 200)
                {
                    // Toggles between X = 0 and one frame width, the only two frames.
                    if (recHealthUpAnim.X < texHealthUp.Width / 2) recHealthUpAnim.X += texHealthUp.Width / 2;
                    else recHealthUpAnim.X = 0;
                    AnimationTime = 0;
                }

                // The edge is tested before moving, so the last shift still happens on the frame
                // that deactivates. Draw ignores IsActive.
                if (recHealthUp.X + texHealthUp.Width / 2 < 0) IsActive = false;
                recHealthUp.X -= 2;
            }
        }
        public void Draw(SpriteBatch spriteBatch)
        {
            spriteBatch.Draw(texHealthUp, recHealthUp, recHealthUpAnim, Color.White);
        }
    }
}
