/*
 * Shows a scrolling two-frame background sprite that waits until its spawn time, then slides left
 * two pixels per Update while Background.scrolling is true, and deactivates once far enough past
 * the left edge. SetScreenlimit must run before LoadContent, because LoadContent places the sprite
 * at the viewport's right edge, resting on its bottom. Tree1 and Tree2 derive from it and reuse
 * its fields.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace BelriZa
{
    public class Tree
    {
        protected Texture2D texTree;
        protected Rectangle recTree, recTreeAnimation;
        /// <summary>
        /// Times are in milliseconds: AnimationSpeed is how long frame 0 stays before switching to
        /// frame 1, and SpawnTime is the TotalTime at which the sprite starts to move.
        /// </summary>
        protected float AnimationSpeed, AnimationTime, TotalTime, SpawnTime;
        public bool IsActive;
        protected Viewport Screen;

        public Tree()
        {
			AnimationSpeed = 3000;
			AnimationTime = 0;
			TotalTime = 0;
			SpawnTime = 0;
            IsActive = true;
        }

        public void LoadContent(ContentManager Content, GraphicsDevice graphics)
        {
            texTree = Content.Load<Texture2D>("Tree1");
            recTree = new Rectangle(Screen.Width, Screen.Height - texTree.Height, texTree.Width / 2, texTree.Height);
            recTreeAnimation = new Rectangle(0, 0, texTree.Width / 2, texTree.Height);
        }

        public void Update(GameTime gameTime)
        {
            // ElapsedGameTime.Milliseconds gives whole milliseconds, about 16 per frame at 60
            // frames per second. Both timers run even before spawn or while inactive, so the first
            // frame switch can come at once after spawning.
            TotalTime += gameTime.ElapsedGameTime.Milliseconds;
            AnimationTime += gameTime.ElapsedGameTime.Milliseconds;
            if (IsActive == true)
            {
                if (TotalTime >= SpawnTime)
                {
                    #region animation
                    // Frame 1 is shown for 500 ms, then frame 0 for AnimationSpeed: with 3000, the
                    // sprite blinks once every 3.5 seconds.
                    if (recTreeAnimation.X >= texTree.Width / 2)
                    {
                        #region blink delay
                        if (AnimationTime >= 500)
                        {
                            recTreeAnimation.X = 0;
                            AnimationTime = 0;
                        }
                        #endregion
                    }
                    if (AnimationTime >= AnimationSpeed)
                    {
                        if (recTreeAnimation.X < texTree.Width/2)
                            recTreeAnimation.X += texTree.Width/2;
                        else
                            recTreeAnimation.X = 0;
                        AnimationTime = 0;
                    }
                    #endregion
                    if (Background.scrolling)
                        recTree.X -= 2;
                    // The cutoff is minus the full texture width, which is twice the drawn frame
                    // width.
                    if (recTree.X < -texTree.Width)
                        IsActive = false;
                }
            }
        }

        public void Draw(SpriteBatch spriteBatch)
        {
            if (IsActive == true)
                spriteBatch.Draw(texTree, recTree, recTreeAnimation, Color.White);
        }

        public void SetSpawntime(float spawn)
        {
            SpawnTime = spawn;
        }

        public void SetScreenlimit(Viewport screen)
        {
            Screen = screen;
        }
    }
}
