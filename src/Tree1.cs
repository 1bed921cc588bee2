/*
 * Shows a single-frame Tree variant: it draws the whole Tree2 texture, waits for its spawn time,
 * then scrolls left two pixels per Update while Background.scrolling is true and deactivates past
 * the left edge. Like Tree, it needs SetScreenlimit before LoadContent, since LoadContent places
 * it from the viewport size.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace BelriZa
{
    public class Tree1 : Tree
    {
        public Tree1()
        {
            // This Update has no frame animation, so only TotalTime and SpawnTime shape its
            // behaviour.
            AnimationSpeed = 0;
            AnimationTime = 0;
            TotalTime = 0;
            SpawnTime = 0;
            IsActive = true;
        }
        public void LoadContent(ContentManager Content, GraphicsDevice graphics)
        {
            texTree = Content.Load<Texture2D>("Tree2");
            recTree = new Rectangle(Screen.Width, Screen.Height - texTree.Height, texTree.Width, texTree.Height);
            recTreeAnimation = new Rectangle(0, 0, texTree.Width, texTree.Height);
        }
        public void Update(GameTime gameTime)
        {
            TotalTime += gameTime.ElapsedGameTime.Milliseconds;
            if (IsActive == true)
            {
                if (TotalTime >= SpawnTime)
                {
                    if (Background.scrolling)
                        recTree.X -= 2;
                    if (recTree.X < -texTree.Width)
                        IsActive = false;
                }
            }
        }
        public void Draw(SpriteBatch spriteBatch)
        {
            if (IsActive == true)
                spriteBatch.Draw(texTree, recTree, Color.White);
        }

    }
}
