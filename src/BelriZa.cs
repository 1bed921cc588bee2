/*
 * Defines two enemies and a holder for save settings. Worm moves left by 6 px per update once its
 * spawn time is reached, cycles a four-frame strip, and reports a hit only when it is not on its
 * first frame. Boss1 builds a tank from separate sprite parts that move left together until about
 * 425 px have been covered, then halts the background scroll, swings its gun and fires three
 * bullets every 4000 ms; after being killed it keeps running with smoke for 4000 ms, then clears
 * the level's current boss. SetScreenlimit must run before Boss1.LoadContent, because every start
 * position is taken from Screen.Width. Global keeps a static save device and the save file and
 * container names.
 */
using EasyStorage;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace BelriZa
{
    /// <summary>
    /// Sprite enemy that crosses the screen once from its start point and deactivates when it
    /// leaves on the left.
    /// </summary>
    public class Worm : Enemy
    {
        //////////////////////////////////////
        ///                                //
        //   Lege die Eigenschaften fest   //
        ///                                //
        //////////////////////////////////////
        
        public Worm()
        {
            // LoadContent copies recX and recY into the draw and collision rectangles, so changes
            // to them after loading do not move the worm.
            recX = 1280;
            recY = 0;
            // The texture is one row of four frames; LoadContent and Update divide its size by
            // these counts, so a 400 px wide texture gives 100 px frames.
            texPlayerZeilen = 1;
            texPlayerSpalten = 4;
            // Milliseconds per frame, compared against Time in Update.
            AnimationSpeed = 100;
            IsActive = true;
            IsHit = false;
            HitTime = 4000;
            HitAnimationTime = 100;
            blinking = false;
            this.scale = 1f;
        }

        //////////////////////////////
        ///                        //
        //   Laden des Inhaltes    //
        ///                        //
        //////////////////////////////

        public void LoadContent(ContentManager Content, GraphicsDevice graphics)
        {
            texEnemy = Content.Load<Texture2D>("Worm");
            // The draw rectangle is one frame in size, placed at the start position.
            recEnemy = new Rectangle(recX, recY, texEnemy.Width / texPlayerSpalten, texEnemy.Height / texPlayerZeilen);
            // Source rectangle into the strip, starting on the first frame.
            recEnemyAnimation = new Rectangle(0, 0, texEnemy.Width / texPlayerSpalten, texEnemy.Height / texPlayerZeilen);
            // The collision box uses the full texture height, which equals the frame height only
            // while there is a single row.
            recEnemyCollision = new Rectangle(recX, recY, texEnemy.Width / texPlayerSpalten, texEnemy.Height);
            // Rectangle is a struct, so this is an independent copy that Update shifts in step
            // with the first box.
            recEnemyCollision1 = recEnemyCollision;
            this.Content = Content;
            this.graphics = graphics;
        }

        ////////////////////////////
        ///                      //
        //   Update der Klasse   //
        ///                      //
        ////////////////////////////

        public void Update(GameTime gameTime)
        {
            // Both timers grow before the IsActive check, so they keep counting even after the
            // worm has gone.
            TotalTime += gameTime.ElapsedGameTime.Milliseconds;
            Time += gameTime.ElapsedGameTime.Milliseconds;

            if (!IsActive) { return; }

            // Before TotalTime reaches SpawnTime the worm neither animates nor moves.
            if (TotalTime >= SpawnTime)
            {
                //Animation

                if (Time >= AnimationSpeed)
                {
                    // Steps to the next frame unless on the last one; with 100 px frames X runs 0,
                    // 100, 200, 300, and since 300 is not below 400 − 100 it wraps to 0.
                    if (recEnemyAnimation.X < texEnemy.Width - texEnemy.Width / texPlayerSpalten)
                        recEnemyAnimation.X += texEnemy.Width / texPlayerSpalten;
                    else
                    {
                        recEnemyAnimation.X = 0;
                    }
                    // Time is set to zero rather than reduced by AnimationSpeed, so leftover
                    // milliseconds are dropped and frames can last slightly longer than
                    // AnimationSpeed.
                    Time = 0;
                }

                //Bewegung

                recEnemy.X -= 6;
                // Both collision boxes move by the same 6 px as the drawn rectangle so they stay
                // aligned; the step is per call, not scaled by elapsed time.
                recEnemyCollision.X -= 6;
                recEnemyCollision1.X -= 6;

                // Deactivates only once fully off the left edge; a 100 px wide worm goes inactive
                // when X drops below −100.
                if (recEnemy.X < -recEnemy.Width)
                    IsActive = false;
            }
        }

        //Kollisions erkennung

        public bool CheckCollision(Rectangle recPlayerPosition)
        {
            // While the first frame is shown the worm never counts as touching the player, so it
            // is harmless for one quarter of its cycle.
            if ((recEnemyCollision.Intersects(recPlayerPosition) || 
                recEnemyCollision1.Intersects(recPlayerPosition)) && 
                recEnemyAnimation.X!=0)
            {
                return true;
            }
            else return false;

        }

        //Zeichnen der Objekte

        public void Draw(SpriteBatch spriteBatch)
        {
            // Inactive worms are not drawn.
            if (IsActive)
            {
                spriteBatch.Draw(texEnemy, recEnemy, recEnemyAnimation, Color.White);
            }
        }
        


    }

    /// <summary>
    /// Multi-part boss that holds its own timers and does not derive from Enemy.
    /// </summary>
    public class Boss1
    {
        //////////////////////////////////////
        ///                                //
        //   Beschreibung der Parameter    //
        ///                                //
        //////////////////////////////////////

        protected float Time;
        /// <summary>
        /// SmokeTime and AnimationTime count up from zero and are reset after each frame step;
        /// DomeAnimationTime counts down.
        /// </summary>
        protected float SmokeTime;
        protected float AnimationTime;
        protected float DomeAnimationTime;
        /// <summary>
        /// Pixels already moved left; it controls when the boss halts and when the tracks stop
        /// animating.
        /// </summary>
        protected float Pixel;
        public bool IsActive;
        public bool IsKilled;
        /// <summary>
        /// Milliseconds until the boss starts moving; counted down in Update.
        /// </summary>
        protected float SpawnTime;
        public int Health;
        protected System.Random random;
        /// <summary>
        /// The default Viewport has width 0, so without SetScreenlimit all parts would start at the
        /// left edge instead of off the right edge.
        /// </summary>
        protected Viewport Screen;

        //Textures, Recs und aktuelle Sprites

        private Texture2D texGun, texDome, texBody, texRail, texTower, texSmoke, texShot;

        /// <summary>
        /// The …Animation rectangles are source frames inside the strips; the others are screen
        /// destinations.
        /// </summary>
        private Rectangle recGun, recDome,recDomeAnimation, recBody,recRail,recRailAnimation,
            recTower,recTowerAnimation,recSmoke, recSmoke1, recSmokeAnimation, recShot, recShotAnimation;

        //Sounds

        protected SoundEffect EnemyHit, EnemyShot;

        //Content

        protected ContentManager Content;
        protected GraphicsDevice graphics;

        //Special

        protected float GunRotation, RotationSpeed, ShootInterval, KilledTime;

        //Bulletlist

        public System.Collections.Generic.List<Bullet> bulletList = new System.Collections.Generic.List<Bullet>();

        //////////////////////////////////////
        ///                                //
        //   Lege die Eigenschaften fest   //
        ///                                //
        //////////////////////////////////////

        public Boss1(int spawn)
        {
            // Spawn delay in milliseconds.
            SpawnTime = spawn;
            // The first dome frame switch comes 2000 ms after spawn; later ones are random.
            DomeAnimationTime = 2000;
            random = new System.Random();
            // Twenty calls to DecreaseHealth bring it to zero.
            Health = 20;
            IsActive = true;
            IsKilled = false;
        }

        //////////////////////////////
        ///                        //
        //   Laden des Inhaltes    //
        ///                        //
        //////////////////////////////

        public void LoadContent(ContentManager Content, GraphicsDevice graphics)
        {
            //Lade die Sprites
            texGun = Content.Load<Texture2D>("Boss1_Geschuetz");
            texDome = Content.Load<Texture2D>("Boss1_Kuppel");
            texBody = Content.Load<Texture2D>("Boss1_Koerper");
            texRail = Content.Load<Texture2D>("Boss1_Ketten");
            texTower = Content.Load<Texture2D>("Boss1_Turm");
            texSmoke = Content.Load<Texture2D>("Boss1_Rauch");
            texShot = Content.Load<Texture2D>("Boss1_Schuss");

            //Setze die Rechtecke
            recGun = new Rectangle(0, 0, texGun.Width, texGun.Height);
            // The dome strip has three frames; Update switches between the first two, and
            // DecreaseHealth shows the third.
            recDome = new Rectangle(0, 0, texDome.Width / 3, texDome.Height);
            recDomeAnimation = new Rectangle(0, 0, texDome.Width / 3, texDome.Height);
            recBody = new Rectangle(0, 0, texBody.Width, texBody.Height);
            recRail = new Rectangle(0, 0, texRail.Width / 2, texRail.Height);
            recRailAnimation = new Rectangle(0, 0, texRail.Width / 2, texRail.Height);
            recTower = new Rectangle(0, 0, texTower.Width / 3, texTower.Height);
            recTowerAnimation = new Rectangle(0, 0, texTower.Width / 3, texTower.Height);
            recSmoke = new Rectangle(0, 0, texSmoke.Width / 9, texSmoke.Height);
            recSmoke1 = new Rectangle(0, 0, texSmoke.Width / 9, texSmoke.Height);
            recSmokeAnimation = new Rectangle(0, 0, texSmoke.Width / 9, texSmoke.Height);
            recShot = new Rectangle(0, 0, texShot.Width / 2, texShot.Height);
            recShotAnimation = recShot;

            //Setze die Sprite-Positionen wie im Bild
            recGun.Y = 370;
            // Every part is offset from Screen.Width by a fixed amount, such as the dome at +107
            // and the body at +55, so the tank starts just past the right edge with its parts in
            // their relative layout.
            recGun.X = Screen.Width;
            recDome.Y = 207;
            recDome.X = Screen.Width + 107;
            recBody.Y = 230;
            recBody.X = Screen.Width + 55;
            recRail.Y = 560;
            recRail.X = Screen.Width;
            recTower.Y = 140;
            recTower.X = Screen.Width + 277;
            recSmoke.Y = 38;
            recSmoke.X = Screen.Width + 290;

            //Setze die 2. Rauch-Sprite über das Geschütz
            recSmoke1.Y = 288;
            // This position only lasts until the first Update after spawn, which pins this smoke
            // to the gun.
            recSmoke1.X = Screen.Width - 10;

            //Setze Spezialwerte
            GunRotation = 0f;
            // Radians added each Update; within ±0.8 one sweep takes about 1.6 / 0.02 = 80
            // updates.
            RotationSpeed = 0.02f;
            // First volley 4000 ms after spawn.
            ShootInterval = 4000;
            // Milliseconds the boss stays after being killed.
            KilledTime = 4000;

            //Lade die Sounds
            EnemyHit = Content.Load<SoundEffect>("RoseHit");
            EnemyShot = Content.Load<SoundEffect>("EnemyShot");

            this.Content = Content;
            this.graphics = graphics;
        }

        ///////////////////////////
        ///                     //
        //   Screenlimit setzen //
        ///                     //
        ///////////////////////////

        public void SetScreenlimit(Viewport screen)
        {
            // Must be called before LoadContent.
            Screen = screen;
        }

        ////////////////////////////
        ///                      //
        //   Update der Klasse   //
        ///                      //
        ////////////////////////////

        public void Update(GameTime gameTime)
        {
            // Once inactive, neither the boss nor its bullets update.
            if (!IsActive) { return; }

            //Wenn der Boss gekillt wurde beginne den Finale
            if (IsKilled)
            {
                // The countdown does not return early, so the boss keeps animating and shooting
                // while its smoke is shown; at zero it deactivates and sets the level's current
                // boss to None.
                KilledTime -= gameTime.ElapsedGameTime.Milliseconds;
                if (KilledTime <= 0)
                {
                    IsActive = false;
                    LevelCreator.CurrentBoss = LevelCreator.BossType.None;
                    return;
                }
            }

            // SpawnTime keeps falling below zero; only its sign matters.
            SpawnTime -= gameTime.ElapsedGameTime.Milliseconds;

            if (SpawnTime <= 0)
            {
                // These timers advance only after spawn.
                Time += gameTime.ElapsedGameTime.Milliseconds;
                AnimationTime += gameTime.ElapsedGameTime.Milliseconds;
                DomeAnimationTime -= gameTime.ElapsedGameTime.Milliseconds;
                SmokeTime += gameTime.ElapsedGameTime.Milliseconds;
                ShootInterval -= gameTime.ElapsedGameTime.Milliseconds;

                //Drehung des Geschützes

                if (GunRotation >= 0.8f) RotationSpeed *= -1f;
                else if (GunRotation <= -0.8f) RotationSpeed *= -1f;

                // The bound is checked before adding, so the angle can reach about ±0.8 before
                // turning back.
                GunRotation += RotationSpeed;

                //Forme den Raucheffect auf in das Geschütz

                recSmoke1.X = recGun.X;
                // Pins the second smoke to the gun's corner; the movement step below then shifts
                // it 1 px further left.
                recSmoke1.Y = recGun.Y;

                //Boss-Bewegung und Screen-Stop

                if (Time > 20 && Pixel <= 425)
                {
                    // One pixel per step and one step when more than 20 ms have gathered; at 16 ms
                    // per frame that is a step every second frame, about 31 px per second.
                    recGun.X -= 1;
                    recDome.X -= 1;
                    recBody.X -= 1;
                    recRail.X -= 1;
                    recTower.X -= 1;
                    recSmoke.X -= 1;
                    recSmoke1.X -= 1;
                    Pixel += 1;
                    Time = 0;
                }
                else if (Pixel > 425 && Background.scrolling) 
                    Background.scrolling = false;

                //Raupenanimation

                if (AnimationTime > 100 && Pixel <= 425)
                {
                    // Switches between the two track frames: 0 is below half the width, so it
                    // moves to the half, which is not below it, so it returns to 0. This happens
                    // only while moving, so the tracks stop when the boss halts.
                    if (recRailAnimation.X < texRail.Width / 2)
                        recRailAnimation.X += texRail.Width / 2;
                    else recRailAnimation.X = 0;
                    AnimationTime = 0;
                }

                //Kuppelanimation

                if (DomeAnimationTime <= 0 && Health > 0)
                {
                    // Switches between the first two dome frames while alive; the Health check
                    // keeps the third frame set by DecreaseHealth from being overwritten.
                    if (recDomeAnimation.X == 0) recDomeAnimation.X = texDome.Width / 3;
                    else recDomeAnimation.X = 0;

                    // Next delay is 1000 to 2499 ms.
                    DomeAnimationTime = random.Next(1000, 2500);
                }

                //Rauchanimation

                if (SmokeTime > 20)
                {
                    // Steps through the nine smoke frames and wraps; it runs even while the smoke
                    // is not drawn.
                    if (recSmokeAnimation.X < texSmoke.Width - texSmoke.Width / 9)
                        recSmokeAnimation.X += texSmoke.Width / 9;
                    else recSmokeAnimation.X = 0;
                    SmokeTime = 0;
                }

                //Geschützschüsse

                if (ShootInterval <= 0)
                {
                    //erstellen der 3 Bullets und deren Konfigurationen
                    Bullet gunbullet = new Bullet(this.recGun.X + 1, this.recGun.Y + 22, 5);
                    // The three bullets start at 22, 70 and 108 px below the gun's top, and each
                    // gets an origin near the gun's right edge and the current gun angle.
                    gunbullet.LoadContent(Content, graphics, Bullet.Enemy.Bug);
                    gunbullet.SetOrigin(new Vector2(recGun.X + 1 + recGun.Width, recGun.Y + 22 + (recGun.Height / 2)));
                    gunbullet.SetRotation(GunRotation);
                    bulletList.Add(gunbullet);

                    Bullet gunbullet1 = new Bullet(this.recGun.X, this.recGun.Y + 70, 5);
                    gunbullet1.LoadContent(Content, graphics, Bullet.Enemy.Bug);
                    gunbullet1.SetOrigin(new Vector2(recGun.X + recGun.Width, recGun.Y + 70 + (recGun.Height / 2)));
                    gunbullet1.SetRotation(GunRotation);
                    bulletList.Add(gunbullet1);

                    Bullet gunbullet2 = new Bullet(this.recGun.X + 1, this.recGun.Y + 108, 5);
                    gunbullet2.LoadContent(Content, graphics, Bullet.Enemy.Bug);
                    gunbullet2.SetOrigin(new Vector2(recGun.X + 1 + recGun.Width, recGun.Y + 108 + (recGun.Height / 2)));
                    gunbullet2.SetRotation(GunRotation);
                    bulletList.Add(gunbullet2);

                    EnemyShot.Play();
                    // Reset to a full 4000 ms, so any overshoot is dropped.
                    ShootInterval = 4000;
                }
                // Bullets move only while the boss is active and spawned.
                foreach (Bullet b in bulletList)
                    b.Update(gameTime);
            }
        }

        //Zeichnen der Objekte

        public void Draw(SpriteBatch spriteBatch)
        {
            if (IsActive)
            {
                // Parts are drawn in this order so later ones, ending with the tower, cover
                // earlier ones when the batch keeps call order.
                spriteBatch.Draw(texBody, recBody, Color.White);

                spriteBatch.Draw(texDome, recDome, recDomeAnimation, Color.White);

                spriteBatch.Draw(texRail, recRail, recRailAnimation, Color.White);

                // Rotates about texture point (168, 85); the position is offset by the same
                // amount, so at angle 0 the gun's top-left lies at recGun.
                spriteBatch.Draw(texGun, new Vector2(recGun.X + 168, recGun.Y + 85), null, 
                    Color.White, GunRotation,new Vector2(168,85),1f,SpriteEffects.None,0f);

                spriteBatch.Draw(texTower, recTower, recTowerAnimation, Color.White);

                if (IsKilled)
                {
                    // Smoke is shown only after the kill.
                    spriteBatch.Draw(texSmoke, recSmoke, recSmokeAnimation, Color.White);
                    spriteBatch.Draw(texSmoke, recSmoke1, recSmokeAnimation, Color.White);
                }

                //Zeichne die Bullets
                foreach (Bullet b in bulletList)
                {
                    b.DrawRotated(spriteBatch);
                }
                
            }
        }

        //Kollisions erkennung

        public bool CheckCollision(Rectangle recObj1)
        {
            // Only the dome and body count as hits; the hit sound plays on every true result.
            if (recObj1.Intersects(recDome) || recObj1.Intersects(recBody)) 
            {
                EnemyHit.Play();
                return true;
            }
            else return false;
        }

        //verringert die Leben

        public void DecreaseHealth()
        {
            // Health can fall below zero; IsKilled is not set here.
            --Health;
            if (Health <= 0)
            {
                // Shows the third dome frame once health is gone.
                recDomeAnimation.X = texDome.Width * 2 / 3;
            }
        }
    }

    /// <summary>
    /// Static storage settings shared by the game.
    /// </summary>
    public class Global
    {
        /// <summary>
        /// Single save device used for all save operations.
        /// </summary>
        public static IAsyncSaveDevice SaveDevice;
        public Global()
        {

        }

        /// <summary>
        /// File names for level, ranking and option saves, all kept in the container named below.
        /// </summary>
        public static string fileName_level = "Blowball Level";
        public static string fileName_ranking = "Blowball Rankings";
        public static string fileName_options = "Blowball Options";
        public static string containerName = "Blowball's Adventures Save";
    }
}
