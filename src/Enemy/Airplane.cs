/*
 * Runs a flying enemy that starts at x 1280, moves left 3 pixels per update and flips between two
 * sprite frames. Once TotalTime reaches SpawnTime, it also fires a BulletAirplane every ShootDelay
 * milliseconds. LoadContent must run first, because it loads the texture, builds the rectangles
 * and stores the ContentManager and GraphicsDevice that each new bullet is loaded with. When IsHit
 * is set elsewhere, Update switches to a shrinking, blinking exit that sets IsActive to false once
 * HitTime runs out.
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
    public class Airplane : Bug
    {
        //Konstruktor
        public Airplane()
        {
            recX = 1280;
            recY = 0;
            bulletY = 121;
            texPlayerZeilen = 1;
            texPlayerSpalten = 2;
            AnimationSpeed = 100;
            ShootDelay = 2500;
            IsActive = true;
            IsHit = false;
            this.HitTime = 4000;
            this.HitAnimationTime = 200f;
            blinking = false;
            scale = 1f;
        }

        /// <summary>
        /// Bullets fired by this plane. Entries are only ever added, and they are updated only
        /// inside the active branches of Update but drawn on every Draw call.
        /// </summary>
        public List<BulletAirplane> bulletAirplaneList = new List<BulletAirplane>();

        public void LoadContent(ContentManager Content, GraphicsDevice graphics)
        {
            texEnemy = Content.Load<Texture2D>("Airplane");
            recEnemy = new Rectangle(recX, recY, texEnemy.Width / texPlayerSpalten, texEnemy.Height / texPlayerZeilen);
            recEnemyAnimation = new Rectangle(0, 0, texEnemy.Width / texPlayerSpalten, texEnemy.Height / texPlayerZeilen);
            // Two hit boxes together cover the sprite's shape: a 270 by 96 body band starting 68
            // pixels down, and a 167 by 68 block 93 pixels in along the top.
            recEnemyCollision = new Rectangle(recX, recY + 68, 270, 96);
            recEnemyCollision1 = new Rectangle(recX + 93, recY, 167, 68);
            EnemyHit = Content.Load<SoundEffect>("PlaneHit");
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
                        // Shrinks by a fifth on every update rather than per millisecond, so after
                        // ten updates the scale is about 0.8^10 ≈ 0.11 of the starting size.
                        scale *= .8f;
                        HitAnimationTime -= gameTime.ElapsedGameTime.Milliseconds;
                        if (HitAnimationTime <= 0) { blinking = !blinking; HitAnimationTime = 200f; }
                        // Only the drawn rectangle drifts here; both collision rectangles stay
                        // where the hit happened.
                        recEnemy.X -= 3;
                        foreach (BulletAirplane p in bulletAirplaneList) { p.Update(gameTime); }
                    }
                }
                else if (TotalTime >= SpawnTime)
                {
                    //Animation
                    if (Time >= AnimationSpeed)
                    {
                        // With two columns this alternates frames: for a 400-pixel-wide texture
                        // the source X goes 0 → 200, then 200 is not below 200, so it returns to
                        // 0.
                        if (recEnemyAnimation.X < texEnemy.Width / texPlayerSpalten) { recEnemyAnimation.X += texEnemy.Width / texPlayerSpalten; }
                        else recEnemyAnimation.X = 0;
                        Time = 0;
                    }

                    //Schießen
                    if (ShootTime >= ShootDelay)//Alle 2,5 sek eine neue Kugel
                    {
                        BulletAirplane BulletEnemy = new BulletAirplane(recEnemy.X + 6, recEnemy.Y + bulletY, 6);
                        BulletEnemy.LoadContent(Content, graphics);
                        bulletAirplaneList.Add(BulletEnemy);
                        EnemyShot.Play();
                        ShootTime = 0;
                    }
                    foreach (BulletAirplane p in bulletAirplaneList) { p.Update(gameTime); }

                    recEnemy.X -= 3;
                    recEnemyCollision.X -= 3;
                    recEnemyCollision1.X -= 3;
                    // Deactivates once the plane is a whole texture width (both frames) past the
                    // left edge, not just one frame width.
                    if (recEnemy.X < -texEnemy.Width) IsActive = false;
                }
            }
        }
        public new void Draw(SpriteBatch spriteBatch)
        {
            // Bullets are drawn before the plane, so the plane is layered over them, and they are
            // drawn even when IsActive is false.
            foreach (BulletAirplane p in bulletAirplaneList) { p.Draw(spriteBatch); }
            if (IsActive)
            {
                if (IsHit)
                {
                    // The hit state draws at a position with scale and origin Vector2.Zero, so the
                    // sprite shrinks toward its top-left corner; the normal state stretches the
                    // frame into recEnemy instead.
                    if (blinking) spriteBatch.Draw(texEnemy, new Vector2(recEnemy.X, recEnemy.Y), recEnemyAnimation, Color.Red, 0f, Vector2.Zero, scale, SpriteEffects.None, 0f);
                    else spriteBatch.Draw(texEnemy, new Vector2(recEnemy.X, recEnemy.Y), recEnemyAnimation, Color.White, 0f, Vector2.Zero, scale, SpriteEffects.None, 0f);
                }
                else spriteBatch.Draw(texEnemy, recEnemy, recEnemyAnimation, Color.White);
            }
        }
    }
}
