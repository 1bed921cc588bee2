/*
 * Defines the base enemy: a four-frame sprite that stays idle until its spawn time, then animates,
 * drifts left two pixels per frame, fires a bullet every ShootDelay ms and deactivates past the
 * left edge. Setup order matters: SetScreenlimit before SetPosition(y), positions before
 * LoadContent (which builds the rectangles), and LoadContent before Update or Draw. Update moves
 * the bullet list and Draw renders it, while CheckCollision tests two collision boxes against the
 * player.
 */
#region Using Statements
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
#endregion

namespace BelriZa
{
    public class Enemy
    {
        //Texturen
        public Texture2D texEnemy;
        //Rectangles
        public Rectangle recEnemy, recEnemyAnimation, recEnemyCollision, recEnemyCollision1;
        //Viewport
        public Viewport Screen;
        //Variablen
        protected float Time, ShootTime, ShootDelay, SpawnTime, TotalTime, HitTime, HitAnimationTime, scale, UpAndDown;
        protected int texPlayerZeilen, texPlayerSpalten, recX, recY, bulletY, AnimationSpeed;
        public bool IsActive, IsHit, blinking;
        public List<Bullet> bulletList = new List<Bullet>();
        //Sounds
        protected SoundEffect EnemyHit, EnemyShot;
        public ContentManager Content;
        public GraphicsDevice graphics;
        protected bool MoveUp;

        //Konstruktor
        public Enemy()
        {
            // Screen is still the default viewport here, so recX starts at 0 until a SetPosition
            // overload changes it.
            recX = Screen.Width;
            recY = 0;
            bulletY = 180;
            texPlayerZeilen = 1;
            texPlayerSpalten = 4;
            AnimationSpeed = 50;
            ShootDelay = 3000;
            IsActive = true;
            IsHit = false;
            HitTime = 4000;
            HitAnimationTime = 100;
            blinking = false;
            scale = 1;
            UpAndDown = 0.0f;
            MoveUp = true;
        }
        //Initalisieren ausgelagert da wir mehrere Gegner benötigen
        public void SetScreenlimit(Viewport screen)
        {
            Screen = screen;
        }
        //Texturen und Co laden
        public void LoadContent(ContentManager Content, GraphicsDevice graphics)
        {
            texEnemy = Content.Load<Texture2D>("Wespe");
            //Wir können getrost von fester Größe der Sprites ausgehen, hier 63x105 und 110x105
            recEnemy = new Rectangle(recX, recY, texEnemy.Width / texPlayerSpalten, texEnemy.Height / texPlayerZeilen);
            recEnemyAnimation = new Rectangle(0, 0, texEnemy.Width / texPlayerSpalten, texEnemy.Height / texPlayerZeilen);
            // Both boxes are offset from recX and recY and sized independently of the texture.
            // Update moves them along with recEnemy only in the normal state, not while hit.
            recEnemyCollision = new Rectangle(recX + 7, recY + 97, 63, 105);
            recEnemyCollision1 = new Rectangle(recX + 56, recY + 20, 110, 105);
            EnemyHit = Content.Load<SoundEffect>("WaspHit");
            EnemyShot = Content.Load<SoundEffect>("EnemyShot");
            this.Content = Content;
            this.graphics = graphics;
        }
        //Position nur beim Y-Wert
        public void SetPosition(int y)
        {
            // Reads Screen.Width, so SetScreenlimit must have been called first. Neither overload
            // moves rectangles that LoadContent has already built.
            recX = Screen.Width;
            recY = y;
        }
        //Position komplett angeben (für Batalion)
        public void SetPosition(int x, int y)
        {
            recX = x;
            recY = y;
        }
        //Einfache Stellschrauben
        public void SetSpawntime(float spawn)
        {
            SpawnTime = spawn;
        }
        public void SetAnimationSpeed(int speed)
        {
            AnimationSpeed = speed;
        }
        //Collisionscheck des Gegners mit dem Spieler (Rectangle)
        public bool CheckCollision(Rectangle recPlayerPosition)
        {
            // Each call that finds an overlap counts a defeated enemy and plays the hit sound; it
            // does not set IsHit itself.
            if (recEnemyCollision.Intersects(recPlayerPosition) || recEnemyCollision1.Intersects(recPlayerPosition))
            {
                LevelCreator.LevelScore.IncEnemiesDefeated();
                EnemyHit.Play();
                return true;
            }
            else return false;
        }
        public void Update(GameTime gameTime)
        {
            //Zeitmessung
            TotalTime += gameTime.ElapsedGameTime.Milliseconds;
            Time += gameTime.ElapsedGameTime.Milliseconds;
            ShootTime += gameTime.ElapsedGameTime.Milliseconds;
            //Wenn man nicht aktiv ist, soll man auch nichts machen (bestes Beispiel Batallion.. am Ziel wird man deaktivert, um nicht auszurasten)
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
                    // Scale shrinks by a fifth every frame. The tint flips first after 100 ms and
                    // then every 200 ms, until HitTime's 4000 ms run out.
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
            //Wenn die spawntime erreicht ist geht der spaß los!
            else if (TotalTime >= SpawnTime)
            {
                //Die Animation läuft immer ab mit einer bestimmten GEschwindigkeit
                if (Time >= AnimationSpeed)
                {
                    // Frame stepping: with a 400-pixel sheet, frames are 100 wide and X goes 0,
                    // 100, 200, 300, then back to 0, since 300 is not below 400 - 100.
                    if (recEnemyAnimation.X < texEnemy.Width - texEnemy.Width / texPlayerSpalten) recEnemyAnimation.X += texEnemy.Width / texPlayerSpalten;
                    else recEnemyAnimation.X = 0;
                    Time = 0;
                }
                //Schießen wir doch einfach mal ein bisschen
                if (ShootTime >= ShootDelay)
                {
                    // Bullets start at the sprite's left edge, bulletY pixels below its top.
                    Bullet bullet = new Bullet(recEnemy.X, recEnemy.Y + bulletY, 10);
                    bullet.LoadContent(Content, graphics, Bullet.Enemy.Enemy);
                    bulletList.Add(bullet);
                    EnemyShot.Play(); ShootTime = 0;
                }
                foreach (Bullet x in bulletList)
                {
                    x.Update(gameTime);
                }
                //Und langsam übern Bildschirm schieben
                recEnemy.X -= 2;
                recEnemyCollision.X -= 2;
                recEnemyCollision1.X -= 2;
                //Und wieder aus dem Blickfeld entfernen
                if (recEnemy.X < -texEnemy.Width) IsActive = false;
            }
        }
        //Malen
        public void Draw(SpriteBatch spriteBatch)
        {
            // In the hit state the sprite is drawn at a position with scale, so it shrinks toward
            // its top-left corner; otherwise it fills recEnemy. Bullets are drawn even after
            // deactivation.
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
