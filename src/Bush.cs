/*
 * Scenery bushes that wait for a spawn time, then scroll left along the bottom of the screen while
 * the background scrolls. SetScreenlimit must be called before LoadContent, which places the bush
 * at X = Screen.Width with its bottom 90 pixels above the screen bottom. Update counts elapsed
 * milliseconds against SpawnTime, then moves the bush 2 pixels per call while Background.scrolling
 * is set. It deactivates the bush once it is fully past the left edge.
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
    public class Bush
    {
        protected Texture2D texBush;
        protected Rectangle recBush;
        /// <summary>
        /// Milliseconds since creation; this keeps counting after deactivation.
        /// </summary>
        protected float TotalTime;
        protected float SpawnTime;
        public bool IsActive;
        protected Viewport Screen;

        public Bush()
        {
            TotalTime = 0f;
            SpawnTime = 0f;
            IsActive = true;
        }

        public void LoadContent(ContentManager Content, GraphicsDevice graphics)
        {
            texBush = Content.Load<Texture2D>("Busch");
            recBush = new Rectangle(Screen.Width, Screen.Height - texBush.Height - 90, texBush.Width, texBush.Height);
        }


        public void Update(GameTime gameTime)
        {
            TotalTime += gameTime.ElapsedGameTime.Milliseconds;
            if (!IsActive) return;
            if (TotalTime >= SpawnTime)
            {
                // While Background.scrolling is false, the bush holds its place.
                if (Background.scrolling) recBush.X -= 2;
                if (recBush.X < -texBush.Width) IsActive = false;
            }
        }

        public void Draw(SpriteBatch spriteBatch)
        {
            // Draws even before SpawnTime is reached, with the bush still at its start position X
            // = Screen.Width.
            if (IsActive) spriteBatch.Draw(texBush, recBush, Color.White);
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

    /// <summary>
    /// Same bush with a different texture; its LoadContent hides the base one.
    /// </summary>
    public class Bush1 : Bush
    {
        public Bush1() : base()
        {
        }

        public void LoadContent(ContentManager Content, GraphicsDevice graphics)
        {
            texBush = Content.Load<Texture2D>("Busch2");
            recBush = new Rectangle(Screen.Width, Screen.Height - texBush.Height - 90, texBush.Width, texBush.Height);
        }
    }
}
