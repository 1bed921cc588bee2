/*
 * Drives a boss made of a rose and a barrier that waits until its spawn time has passed, then
 * slides in from the right, stops the level's scrolling and fires bullets from four cannon heights
 * in turn. Update runs three timers from the frame's milliseconds: a blink for the rose face, a
 * toggle between the barrier's two animation frames and a shot countdown. It shares state with
 * other classes through static members: it pushes Player.recPlayerPosition back, sets
 * Player.BossAppears and BossBarriere, and clears Background.scrolling. LoadContent has to run
 * before Update, because new bullets load their content through the stored ContentManager and
 * GraphicsDevice.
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
    public class Rose
    {
        public Texture2D texRose;
        public Texture2D texBarriere;
        public Rectangle recRose;
        public Rectangle recBarriere;
        public Rectangle recRoseAnim;
        public Rectangle recBarriereAnim;
        public Rectangle recBarriereCollision;
        public Rectangle recBarriereCollision2;
        public bool IsActive;
        public int Health;
        public float SpawnTime;
        public float Time;
        public float TotalTime;
        public float BarriereTime;
        public float BarriereTotalTime;
        public float BlinkTime;
        protected bool blinking;

        public float ShootTime;
        public List<BulletAirplane> bulletAirplaneList = new List<BulletAirplane>();
        public int bulletY;
        public int CannonI;

        public SoundEffect EnemyHit;
        protected SoundEffect EnemyShot;

        public ContentManager Content;
        public GraphicsDevice graphics;

        /// <summary>
        /// spawn counts milliseconds of active time before the boss starts moving. The first shot
        /// follows 3000 ms after that, and later shots come every 1500 ms.
        /// </summary>
        public Rose(int spawn)
        {
            CannonI = 1;
            SpawnTime = spawn;
            blinking = false;
            BlinkTime = 3000;
            BarriereTime = 1500;
            BarriereTotalTime = 0;
            ShootTime = 3000;
            Health = 21;
            IsActive = true;
            Time = 0;
        }

        public void LoadContent(ContentManager Content, GraphicsDevice graphics)
        {
            texRose = Content.Load<Texture2D>("Rose");
            texBarriere = Content.Load<Texture2D>("Barriere");
            // Both textures hold two frames side by side, so every destination and source
            // rectangle is half the texture wide. The barrier starts on its second frame.
            recRose = new Rectangle(1526, 70, texRose.Width / 2, texRose.Height);
            recBarriere = new Rectangle(1281, 15, texBarriere.Width / 2, texBarriere.Height);
            recRoseAnim = new Rectangle(0, 0, texRose.Width / 2, texRose.Height);
            recBarriereAnim = new Rectangle(texBarriere.Width / 2, 0, texBarriere.Width / 2, texBarriere.Height);
            // Collision uses these two boxes rather than the drawn rectangles. Their start
            // coordinates match the barrier's start position, and they move with it by the same 2
            // pixels per frame.
            recBarriereCollision = new Rectangle(1416, 454, 80, 144);
            recBarriereCollision2 = new Rectangle(1461, 42, 35, 412);

            EnemyHit = Content.Load<SoundEffect>("RoseHit");
            EnemyShot = Content.Load<SoundEffect>("EnemyShot");

            this.Content = Content;
            this.graphics = graphics;
        }

        public void Update(GameTime gameTime)
        {
            if (IsActive)
            {
                // ElapsedGameTime.Milliseconds is the millisecond component of the frame time,
                // which equals the whole frame length for any frame shorter than a second.
                TotalTime += gameTime.ElapsedGameTime.Milliseconds;

                if (TotalTime >= SpawnTime)
                {
                    Time += gameTime.ElapsedGameTime.Milliseconds;
                    BarriereTotalTime += gameTime.ElapsedGameTime.Milliseconds;
                    ShootTime -= gameTime.ElapsedGameTime.Milliseconds;

                    // The barrier slides 2 pixels per frame until its left edge is half its
                    // texture width inside a 1280-wide screen. While it moves, a player right of x
                    // 600 is pushed back at the same speed.
                    if (recBarriere.X > 1280 - texBarriere.Width / 2)
                    {
                        if (Player.recPlayerPosition.X > 600)
                        {
                            Player.recPlayerPosition.X -= 2;
                            Player.BossAppears = true;
                        }
                        recBarriere.X -= 2;
                        recBarriereCollision.X -= 2;
                        recBarriereCollision2.X -= 2;
                        recRose.X -= 2;
                    }
                    else if (Background.scrolling == true)
                    {
                        Background.scrolling = false;
                        Player.BossAppears = false;
                        Player.BossBarriere = true;
                        LevelCreator.recHealthBossesAnim.X = 0;
                        MediaPlayer.Stop();
                        MediaPlayer.Play(LevelCreator.BossFight);
                    }
                    // Every BlinkTime ms the face shows its second frame for 200 ms. Time is reset
                    // at each change, so the block below cannot end a blink in the same frame it
                    // starts.
                    if (Time >= BlinkTime && !blinking)
                    {
                        recRoseAnim.X = texRose.Width / 2;
                        blinking = true;
                        Time = 0;
                    }

                    if (blinking == true)
                    {
                        if (Time >= 200)
                        {
                            recRoseAnim.X = 0;
                            blinking = false;
                            Time = 0;
                        }
                    }

                    // Swaps the barrier between its two frames every BarriereTime ms.
                    if (BarriereTotalTime >= BarriereTime)
                    {
                        if (recBarriereAnim.X < texBarriere.Width / 2)
                            recBarriereAnim.X = texBarriere.Width / 2;
                        else
                            recBarriereAnim.X = 0;

                        BarriereTotalTime = 0;
                    }

                    // CannonI cycles 1, 2, 3, 4 and back to 1. Shots therefore leave at offsets
                    // 40, 309, 173 and 461 below the barrier's top, alternating between upper and
                    // lower cannons.
                    if (ShootTime <= 0)
                    {
                        switch (CannonI)
                        {
                            case 1:
                                bulletY = 40;
                                // Each bullet starts at the barrier's left edge, with 6 passed as
                                // the third argument of the BulletAirplane constructor.
                                BulletAirplane bullet = new BulletAirplane(recBarriere.X, recBarriere.Y + bulletY, 6);
                                bullet.LoadContentAlternate(Content, graphics);

                                bulletAirplaneList.Add(bullet);

                                EnemyShot.Play();
                                break;
                            case 2:
                                bulletY = 309;
                                BulletAirplane bullet2 = new BulletAirplane(recBarriere.X, recBarriere.Y + bulletY, 6);
                                bullet2.LoadContentAlternate(Content, graphics);

                                bulletAirplaneList.Add(bullet2);

                                EnemyShot.Play();
                                break;
                            case 3:
                                bulletY = 173;
                                BulletAirplane bullet3 = new BulletAirplane(recBarriere.X, recBarriere.Y + bulletY, 6);
                                bullet3.LoadContentAlternate(Content, graphics);

                                bulletAirplaneList.Add(bullet3);

                                EnemyShot.Play();
                                break;
                            case 4:
                                bulletY = 461;
                                BulletAirplane bullet4 = new BulletAirplane(recBarriere.X, recBarriere.Y + bulletY, 6);
                                bullet4.LoadContentAlternate(Content, graphics);

                                bulletAirplaneList.Add(bullet4);

                                EnemyShot.Play();
                                break;
                        }
                        ShootTime = 1500;

                        if (CannonI < 4)
                            CannonI++;
                        else
                            CannonI = 1;
                    }

                    // Bullets are updated only after the spawn time has passed and only while
                    // IsActive is true.
                    foreach (BulletAirplane bullet in bulletAirplaneList)
                    {
                        bullet.Update(gameTime);
                    }
                }
            }
        }

        public void Draw(SpriteBatch spriteBatch)
        {
            if (IsActive)
            {
                // Bullets are drawn before the rose and barrier, so the boss sprites cover them.
                foreach (BulletAirplane bullet in bulletAirplaneList)
                {
                    bullet.Draw(spriteBatch);
                }
                spriteBatch.Draw(texRose, recRose, recRoseAnim, Color.White);
                spriteBatch.Draw(texBarriere, recBarriere, recBarriereAnim, Color.White);
            }
        }

        public bool CheckCollision(Rectangle recObj1)
        {
            // A hit on either box counts, since together the two boxes approximate the barrier's
            // outline.
            if (recObj1.Intersects(recBarriereCollision) || recObj1.Intersects(recBarriereCollision2))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// This method only lowers Health by one; it sets no other state, so Health can go below
        /// zero.
        /// </summary>
        public void DecreaseHealth()
        {
            Health--;
        }
    }
}
