/*
 * Handles the gamepad-controlled player: movement within screen bounds, edge-triggered shooting,
 * hit invulnerability with controller vibration, idle blinking and a falling death sequence. The
 * position and animation rectangles and the boss and death flags are static, so every Player
 * shares them and other classes reach them without an instance. Setup order is LoadContent, then
 * SetScreenlimit, then SetDefaultPosition, which needs both the texture and the screen size.
 * Update reads the pad once per call and keeps the previous state to detect presses.
 */
#region Using Statements
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
#endregion
namespace BelriZa
{
    public class Player
    {
        /// <summary>
        /// The sheet has three columns and two rows. Update uses column 0 for idle, 1 for moving
        /// and 2 for hit or death, and shifts to row 1 for blinks.
        /// </summary>
        public static Rectangle recPlayerPosition, recPlayerAnimation;
        protected Texture2D texPlayer;
        protected int texPlayerZeilen;
        protected int texPlayerSpalten;
        protected Viewport Screen;
        public static bool DeathAnimation, BossBarriere, BossAppears;
        protected bool moving, blinking, IsHit;
        /// <summary>
        /// All times are milliseconds. TotalTime here only measures how long the current vibration
        /// has run.
        /// </summary>
        protected float HitTime, DeathTime, Time, TotalTime, ShootTime, ShootDelay, vibrationTime;
        public int Health;
        public Vector2 PlayerPosition, PlayerMovement;
        public List<BulletPlayer> bulletList = new List<BulletPlayer>();
        GamePadState oldPadState1;
        GamePadState padState1;
        SoundEffect CharHit, CharShot;
        public static SoundEffect HealthSound;
        public ContentManager Content;
        public GraphicsDevice graphics;

        public Player()
        {
            BossBarriere = false;
            BossAppears = false;
            moving = false;
            blinking = false;
            IsHit = false;
            DeathAnimation = false;
            HitTime = 2000;
            Health = 4;
            Time = 0;
            DeathTime = 3000;
            TotalTime = 0;
            // Starting ShootTime at ShootDelay lets the first press fire at once.
            ShootTime = 500;
            ShootDelay = 500;
            vibrationTime = 0;
            // Both states are read now so the first Update does not treat a button already held as
            // a fresh press.
            oldPadState1 = GamePad.GetState(Game1.Index);
            padState1 = GamePad.GetState(Game1.Index);
        }
        public void LoadContent(ContentManager Content, GraphicsDevice graphics)
        {
            texPlayerZeilen = 2;
            texPlayerSpalten = 3;
            texPlayer = Content.Load<Texture2D>("Char");
            CharHit = Content.Load<SoundEffect>("CharHit");
            CharShot = Content.Load<SoundEffect>("CharShot");
            HealthSound = Content.Load<SoundEffect>("HealthSound");
            PlayerMovement = new Vector2(0, 0);
            PlayerPosition = new Vector2(0, 0);
            this.Content = Content;
            this.graphics = graphics;
        }
        public Texture2D GetTexture()
        {
            return texPlayer;
        }
        public void SetScreenlimit(Viewport screen)
        {
            Screen = screen;
        }
        public void SetDefaultPosition()
        {
            // Centers the frame vertically using integer math: a 720-pixel screen and a 200-pixel
            // two-row sheet give 360 - 200 / 2 / 2 = 310.
            PlayerPosition = new Vector2( 10, Screen.Height / 2 - texPlayer.Height / texPlayerZeilen/2);
            recPlayerPosition = new Rectangle(Convert.ToInt32(PlayerPosition.X), Convert.ToInt32(PlayerPosition.Y), texPlayer.Width / texPlayerSpalten, texPlayer.Height / texPlayerZeilen);
            recPlayerAnimation = new Rectangle(0, 0, texPlayer.Width / texPlayerSpalten, texPlayer.Height / texPlayerZeilen);
        }
        public bool GetMoving()
        {
            return moving;
        }
        public void IncreaseHealth()
        {
            Health++;
        }
        public void DecreaseHealth()
        {
            // Ignored while IsHit, which gives two seconds of invulnerability until Update clears
            // it. The rumble runs 1000 ms before Update stops it.
            if (!IsHit)
            {
                Health--;
                GamePad.SetVibration(Game1.Index, 0.5f, 0.5f);
                vibrationTime = 1000;
                CharHit.Play();
                IsHit = true;
                LevelCreator.LevelScore.IncHealthLost();
            }
        }
        public bool CheckCollision(Rectangle recEnemyPosition)
        {
            if (recPlayerPosition.Intersects(recEnemyPosition)) return true; else return false;
        }
        public bool CheckCollision(Rectangle recEnemyPosition, Rectangle recEnemyPosition1)
        {
            if (recPlayerPosition.Intersects(recEnemyPosition) || recPlayerPosition.Intersects(recEnemyPosition1))
                return true;
            else return false;
        }
        public virtual void Update(GameTime gameTime)
        {
            Time += gameTime.ElapsedGameTime.Milliseconds;
            // The death frame is forced on each call. The sprite holds still for 750 ms, then
            // falls 15 pixels per frame until DeathTime reaches 0 and GUI.playerKilled is set.
            // Input, bullets and blinking are skipped meanwhile.
            if (DeathAnimation)
            {
                if (recPlayerAnimation.X != texPlayer.Width * 2 / texPlayerSpalten) recPlayerAnimation.X = texPlayer.Width * 2 / texPlayerSpalten;
                DeathTime -= gameTime.ElapsedGameTime.Milliseconds;
                if (DeathTime <= 0)
                {
                    DeathAnimation = false;
                    GUI.playerKilled = true;
                    GamePad.SetVibration(Game1.Index, 0, 0);
                }
                if (DeathTime <= 2250) recPlayerPosition.Y += 15;
            }
            else
            {
                // vibrationTime above TotalTime means a rumble is pending. TotalTime counts up to
                // it, then the motors stop and both values reset to 0.
                if (vibrationTime > TotalTime)
                {
                    TotalTime += gameTime.ElapsedGameTime.Milliseconds;
                    if (vibrationTime <= TotalTime)
                    {
                        GamePad.SetVibration(Game1.Index, 0, 0);
                        TotalTime = 0;
                        vibrationTime = 0;
                    }
                }


                padState1 = GamePad.GetState(Game1.Index, GamePadDeadZone.Circular);
                // Once the boss appears, X is capped at 600 and the branch below skips both
                // movement and shooting.
                if (BossAppears && PlayerPosition.X > 600) PlayerPosition.X = 600;

                if (padState1.IsConnected && !BossAppears)
                {
                    // Stick Y is negated because screen Y grows downward; full deflection becomes
                    // 4.5 pixels per frame.
                    PlayerMovement = new Vector2(padState1.ThumbSticks.Left.X, -(padState1.ThumbSticks.Left.Y));
                    PlayerMovement *= 4.5f;
                    if (BossBarriere)
                    {
                        // With the barrier up, a move is taken only if all four bounds pass, with
                        // the right limit at X 600; otherwise the player stays put that frame. The
                        // bottom bound keeps 100 pixels plus one frame height clear of the
                        // screen's lower edge.
                        if (PlayerPosition.X + PlayerMovement.X - 5 > 0 && recPlayerPosition.X+PlayerMovement.X <= 600 && recPlayerPosition.Y + PlayerMovement.Y - 5 > 0 && recPlayerPosition.Y + PlayerMovement.Y < Screen.Height - 100 - texPlayer.Height / texPlayerZeilen)
                            PlayerPosition += PlayerMovement;
                    }
                    else
                    {
                        // Without the barrier, a rejected move slides along the first edge found,
                        // testing left, right, top, then bottom. For example, at X 3 pushing left
                        // by 4.5, X becomes 5 and only the vertical part is applied. Most tests
                        // use last frame's rounded recPlayerPosition.
                        if (PlayerPosition.X + PlayerMovement.X - 5 > 0 && recPlayerPosition.X + PlayerMovement.X < Screen.Width - texPlayer.Width / texPlayerSpalten && recPlayerPosition.Y + PlayerMovement.Y - 5 > 0 && recPlayerPosition.Y + PlayerMovement.Y < Screen.Height - 100 - texPlayer.Height / texPlayerZeilen)
                            PlayerPosition += PlayerMovement;
                        else if (recPlayerPosition.X + PlayerMovement.X - 5 < 0)
                        {
                            PlayerPosition.X = 5;
                            if (recPlayerPosition.Y + PlayerMovement.Y - 5 > 0 && recPlayerPosition.Y + PlayerMovement.Y < Screen.Height - 100 - texPlayer.Height / texPlayerZeilen)
                                PlayerPosition.Y += PlayerMovement.Y;
                        }
                        else if (recPlayerPosition.X + PlayerMovement.X > Screen.Width - texPlayer.Width / texPlayerSpalten)
                        {
                            PlayerPosition.X = Screen.Width - texPlayer.Width / texPlayerSpalten;
                            if (recPlayerPosition.Y + PlayerMovement.Y - 5 > 0 && recPlayerPosition.Y + PlayerMovement.Y < Screen.Height - 100 - texPlayer.Height / texPlayerZeilen)
                                PlayerPosition.Y += PlayerMovement.Y;
                        }
                        else if (recPlayerPosition.Y + PlayerMovement.Y - 5 < 0)
                        {
                            PlayerPosition.Y = 5;
                            if (PlayerPosition.X + PlayerMovement.X - 5 > 0 && recPlayerPosition.X + PlayerMovement.X < Screen.Width - texPlayer.Width / texPlayerSpalten)
                                PlayerPosition.X += PlayerMovement.X;
                        }
                        else if (recPlayerPosition.Y + PlayerMovement.Y > Screen.Height - 100 - texPlayer.Height / texPlayerZeilen)
                        {
                            PlayerPosition.Y = Screen.Height - 100 - texPlayer.Height / texPlayerZeilen;
                            if (PlayerPosition.X + PlayerMovement.X - 5 > 0 && recPlayerPosition.X + PlayerMovement.X < Screen.Width - texPlayer.Width / texPlayerSpalten)
                                PlayerPosition.X += PlayerMovement.X;
                        }
                    }

                    // Convert.ToInt32 rounds to the nearest integer, with halves going to even.
                    recPlayerPosition.X = Convert.ToInt32(PlayerPosition.X);
                    recPlayerPosition.Y = Convert.ToInt32(PlayerPosition.Y);

                    // A stick reading of zero after the circular dead zone counts as standing
                    // still. The idle frame is not set while a hit is being shown.
                    if (padState1.ThumbSticks.Left.X == 0 && padState1.ThumbSticks.Left.Y == 0)
                    {
                        moving = false;
                        if (!IsHit)recPlayerAnimation.X = 0;
                    }
                    else moving = true;
                    // A shot needs a fresh press of RB or RT, not a held button, plus 500 ms since
                    // the last shot. The bullet is placed at the player's center, and shots fired
                    // while the barrier is up are not counted in the score.
                    if (((padState1.IsButtonDown(Buttons.RightShoulder) && oldPadState1.IsButtonUp(Buttons.RightShoulder)) || (padState1.IsButtonDown(Buttons.RightTrigger) && oldPadState1.IsButtonUp(Buttons.RightTrigger))) && ShootTime >= ShootDelay)
                    {
                        BulletPlayer bullet = new BulletPlayer(recPlayerPosition.X + recPlayerPosition.Width/2, recPlayerPosition.Y + recPlayerPosition.Height/2, 5);
                        bullet.LoadContent(Content, graphics);
                        bullet.SetScreenlimit(Screen);
                        bulletList.Add(bullet);
                        ShootTime = 0;
                        CharShot.Play();
                        if(!BossBarriere)
                            LevelCreator.LevelScore.IncBulletsShot();
                    }
                }

                // Stored every frame, even when input is ignored, so press detection always
                // compares consecutive frames.
                oldPadState1 = padState1;

                if (ShootTime < ShootDelay)
                    ShootTime += gameTime.ElapsedGameTime.Milliseconds;

                foreach (BulletPlayer x in bulletList)
                {
                    x.Update(gameTime);
                }

                if (IsHit)
                {
                    // HitTime is exactly 2000 only on the first hit frame, so the hit frame is set
                    // once. When the countdown ends, it restores the idle frame and HitTime.
                    if (HitTime == 2000) recPlayerAnimation.X = texPlayer.Width * 2 / texPlayerSpalten;
                    HitTime -= gameTime.ElapsedGameTime.Milliseconds;
                    if (HitTime <= 0)
                    {
                        IsHit = false;
                        HitTime = 2000;
                        recPlayerAnimation.X = 0;
                    }
                }
                else if (moving)
                {
                    recPlayerAnimation.X = texPlayer.Width / texPlayerSpalten;
                }

                if (!blinking)
                {
                    // Blink trace: Time is cleared when a blink starts and the row shift is undone
                    // once Time reaches 200. The next blink starts when Time reaches 3500, so
                    // blinks begin every 3500 ms.
                    if (Time >= 3500)
                    {
                        blinking = true;
                        recPlayerAnimation.Y += texPlayer.Height / texPlayerZeilen;
                        Time = 0;
                    }
                }
                else if (Time >= 200)
                {
                    blinking = false;
                    recPlayerAnimation.Y -= texPlayer.Height / texPlayerZeilen;
                }
            }
        }
        /// <summary>
        /// Draws the current frame into recPlayerPosition, then the bullets.
        /// </summary>
        public virtual void Draw(SpriteBatch spriteBatch)
        {
            spriteBatch.Draw(texPlayer, recPlayerPosition, recPlayerAnimation, Color.White);
            foreach (BulletPlayer x in bulletList)
            {
                x.Draw(spriteBatch);
            }
        }
    }
}
