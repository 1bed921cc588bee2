/*
 * Runs a fixed-resolution XNA game as a state machine driven mostly by static flags: an intro
 * screen that fades out, a title screen waiting for Start, a one-time information screen, the main
 * menu, an optional story screen, and the level loop with its pause menu. Update tests these flags
 * in a fixed order each frame and runs only the first one that is set, and Draw tests them in a
 * similar order to pick what to render. Before any of that, the first Update asks for a storage
 * device and then holds until Global.SaveDevice is set. LoadAll then reads three text files
 * (level, ranking, options) into the shared saveGame, falling back to SetSaveToDefault on bad
 * data. Reset and PauseReset run from Update when DoReset or DoPauseReset is set, and every frame
 * is drawn to a 1280x720 render target that is then scaled and offset on screen from the saved
 * options.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using System.IO;
using EasyStorage;

namespace BelriZa
{
    /// <summary>
    /// Medal per level, kept in saveGame as LV1Ranking to LV4Ranking; the ranking file stores each
    /// value by its name, which LoadAll parses back case-insensitively, so renaming a member makes
    /// older files fail to parse and fall back to defaults.
    /// </summary>
    public enum Ranking
    {
        none = 0, bronze = 1, silver = 2, gold = 3
    }

    /// <summary>
    /// Most state here is static, so it is shared with every other class rather than held per
    /// instance; Initialize puts that static state back to its start values on each Reset.
    /// </summary>
    public class Game1 : Microsoft.Xna.Framework.Game
    {
        GraphicsDeviceManager graphics;
        SpriteBatch spriteBatch;
        /// <summary>
        /// Off-screen 1280x720 surface that each frame is drawn into before being scaled onto the
        /// back buffer; LoadContent recreates it and UnloadContent disposes it.
        /// </summary>
        RenderTarget2D renderTarget;
        /// <summary>
        /// Level the game should be in; when it differs from oldLevel, the gameplay branch of
        /// Update rebuilds the level.
        /// </summary>
        public static LevelCreator.Levels currentLevel;
        /// <summary>
        /// Level that was current on the last unpaused gameplay frame; a difference from
        /// currentLevel triggers LevelCreator.CreateLevel.
        /// </summary>
        public static LevelCreator.Levels oldLevel;
        /// <summary>
        /// True only until the first Update, which starts device selection; Initialize does not set
        /// it back, so Reset and PauseReset never prompt again.
        /// </summary>
        bool PromptAndLoad = true;
        /// <summary>
        /// Gamepad that pressed Start on the title screen; Initialize sets it back to One, which is
        /// why Update saves and restores it around PauseReset.
        /// </summary>
        public static PlayerIndex Index;

        public static Texture2D texIntroScreen;
        public static Rectangle recIntroScreen;
        public static Texture2D texTitleScreen;
        public static Rectangle recTitleScreen;
        public static Texture2D texStoryScreen;
        public static Rectangle recStoryScreen;
        Texture2D texInfoScreen;
        Rectangle recInfoScreen;

        public static bool pause = false;
        public static bool exitGame = false;
        public static bool IntroSong = false;
        public static bool DoReset = false;
        public static bool DoPauseReset = false;
        public static bool saveOptions = false;
        public static float IntroTime;
        public static float StoryTime;
        public static float StoryDelayTime;

        public static bool showMainMenu = false;
        public static bool showIntroScreen = true;
        public static bool showTitleScreen = false;
        public static bool showStoryScreen = false;
        /// <summary>
        /// Shared fade opacity for the intro, title and story screens, moved by 2 per Update rather
        /// than by elapsed time; Draw clamps it to 0..255, so values outside that range still draw
        /// correctly.
        /// </summary>
        public static int alpha;

        /// <summary>
        /// Filled by LoadAll and reset by SetSaveToDefault; Draw uses its Scale, xPos and yPos to
        /// place the frame, and Update applies its volumes.
        /// </summary>
        public static SaveGameData saveGame = new SaveGameData(0);

        public static SoundEffect PauseSound;

        public static Song Intro;

        public Texture2D renderTexture;

        public SpriteFont font;
        float FontTime;
        public MainMenu MainMenu;

        /// <summary>
        /// Set by PromptMe during the first Update; Draw reads its IsBusy, which relies on that
        /// Update having run before the first Draw.
        /// </summary>
        private IAsyncSaveDevice saveDevice;
        /// <summary>
        /// While true, Update does nothing but base.Update until Global.SaveDevice is non-null, so
        /// the save device component can run its selector.
        /// </summary>
        bool AsynchWait = false;
        bool ShowViewInformation = false;
        float InformationTime;

        /// <summary>
        /// Previous frame's state of the active pad, used so that pause fires only on the press
        /// edge of Start.
        /// </summary>
        GamePadState oldPadState1;
        public GamePadState padState1;
        KeyboardState oldState;

        public bool HasUpdateSavingFailed = false;
        public bool HasUpdateLoadingFailed = false;
        public static bool PauseResetDelay = false;
        /// <summary>
        /// Milliseconds left in the delay after a PauseReset; counted down from 500 while
        /// PauseResetDelay is set.
        /// </summary>
        float PauseResetDelayTime = 500;
        /// <summary>
        /// Set when LoadAll hits an exception other than bad data; the title screen then waits for
        /// a device and reloads through LoadAgain.
        /// </summary>
        bool NoDevice = false;
        /// <summary>
        /// Requests one more LoadAll on the first update after the device wait ends.
        /// </summary>
        bool LoadAgain = false;

        public Game1()
            : base()
        {
            graphics = new GraphicsDeviceManager(this);
            Content.RootDirectory = "Content";
            // The back buffer matches the render target size, so at Scale 1 with zero offsets the
            // frame fills it exactly.
            graphics.PreferredBackBufferHeight = 720;
            graphics.PreferredBackBufferWidth = 1280;
            graphics.ToggleFullScreen();

            Components.Add(new GamerServicesComponent(this));
        }

        /// <summary>
        /// Puts every flag and timer back to its start: intro showing, 5000 ms intro, 1000 ms story
        /// delay then 15000 ms story, fully opaque, level 1. Reset calls it again after
        /// UnloadContent, and in XNA base.Initialize calls LoadContent, so a reset also reloads
        /// content and rebuilds the level and render target.
        /// </summary>
        protected override void Initialize()
        {
            Index = PlayerIndex.One;
            oldPadState1 = GamePad.GetState(Index);
            oldState = Keyboard.GetState();
            padState1 = GamePad.GetState(Index);
            pause = false;
            exitGame = false;
            IntroSong = false;
            showMainMenu = false;
            showIntroScreen = true;
            showTitleScreen = false;
            showStoryScreen = false;
            AsynchWait = false;
            ShowViewInformation = false;
            NoDevice = false;
            LoadAgain = false;
            PauseResetDelay = false;
            IntroTime = 5000;
            StoryTime = 15000;
            StoryDelayTime = 1000;
            PauseResetDelayTime = 500;
            InformationTime = 0;
            alpha = 255;
            // A fresh MainMenu each time, so menu state does not survive a reset; LoadContent
            // needs this instance before it can call MainMenu.LoadContent.
            MainMenu = new MainMenu();
            currentLevel = LevelCreator.Levels.Level1;
            // Equal levels stop Update from rebuilding the level that LoadContent already creates.
            oldLevel = currentLevel;

            base.Initialize();
        }

        protected override void LoadContent()
        {
            spriteBatch = new SpriteBatch(GraphicsDevice);

            Intro = Content.Load<Song>("IntroSong");

            PauseSound = Content.Load<SoundEffect>("PauseSound");

            texIntroScreen = Content.Load<Texture2D>("IntroScreen");
            // Each screen is drawn at its own pixel size from the top-left of the render target,
            // so its art sets how much of the 1280x720 frame it covers.
            recIntroScreen = new Rectangle(0, 0, texIntroScreen.Width, texIntroScreen.Height);

            texTitleScreen = Content.Load<Texture2D>("Titlescreen");
            recTitleScreen = new Rectangle(0, 0, texTitleScreen.Width, texTitleScreen.Height);

            texStoryScreen = Content.Load<Texture2D>("StoryScreen");
            recStoryScreen = new Rectangle(0, 0, texStoryScreen.Width, texStoryScreen.Height);

            texInfoScreen = Content.Load<Texture2D>("ViewInformation");
            recInfoScreen = new Rectangle(0, 0, texInfoScreen.Width, texInfoScreen.Height);

            font = Content.Load<SpriteFont>("font");

            MainMenu.LoadContent(Content, GraphicsDevice);
            Menu.LoadContent(Content, GraphicsDevice);
            LevelCreator.LoadContent(Content, GraphicsDevice);
            // Builds the level after LevelCreator has its content, using whatever currentLevel
            // Initialize left.
            LevelCreator.CreateLevel(Game1.currentLevel);

            // Fixed at 1280x720 whatever the back buffer is; Draw scales this whole surface, not
            // the individual sprites.
            renderTarget = new RenderTarget2D(graphics.GraphicsDevice, 1280, 720);
        }

        protected override void UnloadContent()
        {
            // Only the batch and target are disposed, because LoadContent creates new ones; assets
            // loaded through Content are not unloaded here.
            spriteBatch.Dispose();
            renderTarget.Dispose();
        }

        /// <summary>
        /// Each frame runs in strict priority: the pause-reset timer, the one-time device prompt,
        /// the wait for a device, a pending reload, then exactly one of intro, title, information,
        /// main menu, story or gameplay. base.Update, which advances the components including the
        /// save device, is called only on the device wait, main menu and unpaused gameplay paths.
        /// </summary>
        protected override void Update(GameTime gameTime)
        {
            // At a 60 fps fixed step, Milliseconds is 16 per frame, so 500 ms reaches zero on the
            // 32nd frame and the flag clears.
            if (PauseResetDelay == true)
            {
                PauseResetDelayTime -= gameTime.ElapsedGameTime.Milliseconds;
                if (PauseResetDelayTime <= 0)
                {
                    PauseResetDelay = false;
                    PauseResetDelayTime = 500;
                }
            }

            // On the very first frame this starts the device selector; from then on AsynchWait
            // holds the game until a device exists.
            if (PromptAndLoad == true)
            {
                PromptMe();
                PromptAndLoad = false;
                AsynchWait = true;
            }
            else
            {
                if (AsynchWait == true)
                {
                    // Only components update here so the selector can finish; nothing else moves
                    // until PromptMe's handler sets Global.SaveDevice.
                    if(Global.SaveDevice == null)
                    {
                        base.Update(gameTime);
                        return;
                    }
                    AsynchWait = false;
                }

                // Second load attempt after LoadAll failed on the title screen; the title flag is
                // already false, so this picks the information screen on a first start or else the
                // main menu.
                if (LoadAgain == true)
                {
                    LoadAll();
                    MediaPlayer.Volume = saveGame.volMusic;
                    SoundEffect.MasterVolume = saveGame.volSFX;
                    if (showTitleScreen == false)
                    {
                        if (saveGame.firstStart == true) ShowViewInformation = true;
                        else showMainMenu = true;
                    }
                    LoadAgain = false;
                }
                else
                {
                    if (exitGame) this.Exit();
                    if (DoReset == true)
                    {
                        Reset();
                        DoReset = false;
                    }
                    if (DoPauseReset == true)
                    {
                        // Initialize sets Index back to PlayerIndex.One, so the active pad is kept
                        // across PauseReset and restored after it.
                        PlayerIndex tmpIndex = Game1.Index;
                        PauseReset();
                        Game1.Index = tmpIndex;
                        DoPauseReset = false;
                        ActivatePauseResetDelay();
                    }

                    if (showIntroScreen == true)
                    {
                        // IntroSong keeps the intro song from being restarted on later frames.
                        if (IntroSong == false)
                        {
                            MediaPlayer.IsRepeating = false;
                            MediaPlayer.Play(Intro);
                            IntroSong = true;
                        }
                        IntroTime -= gameTime.ElapsedGameTime.Milliseconds;
                        // Fades out over the last 2000 ms at 2 per frame regardless of frame time;
                        // at 16 ms per frame that is about 125 frames, taking alpha from 255 to
                        // near 0 before the switch sets it to exactly 0.
                        if (IntroTime <= 2000) alpha -= 2;
                        if (IntroTime <= 0)
                        {
                            showIntroScreen = false;
                            showTitleScreen = true;
                            alpha = 0;
                            MediaPlayer.Stop();
                        }

                    }
                    else if (showTitleScreen == true)
                    {
                        // Fading in at 2 per frame takes about 128 frames to reach 255, but Start
                        // is accepted at any point of the fade; Draw shows PRESS START only once
                        // alpha reaches 255.
                        if (alpha < 255) alpha += 2;
                        // Pads are checked from One to Four and Enter satisfies the first test, so
                        // a keyboard press always selects PlayerIndex.One.
                        if (GamePad.GetState(PlayerIndex.One).IsButtonDown(Buttons.Start) ||
                            Keyboard.GetState().IsKeyDown(Keys.Enter))
                        {
                            MediaPlayer.Play(MainMenu.MenuSong);
                            Game1.Index = PlayerIndex.One;
                            showTitleScreen = false;
                            MediaPlayer.IsRepeating = true;
                            alpha = 0;
                            // Saved data is loaded only after Start; if LoadAll could not reach
                            // the device it sets NoDevice, and the return skips applying volumes
                            // until LoadAgain retries once a device exists.
                            LoadAll();
                            if (NoDevice == true)
                            {
                                AsynchWait = true;
                                LoadAgain = true;
                                return;
                            }
                        MediaPlayer.Volume = saveGame.volMusic;
                        SoundEffect.MasterVolume = saveGame.volSFX;
                        }
                        else if (GamePad.GetState(PlayerIndex.Two).IsButtonDown(Buttons.Start) ||
                            Keyboard.GetState().IsKeyDown(Keys.Enter))
                        {
                            MediaPlayer.Play(MainMenu.MenuSong);
                            Game1.Index = PlayerIndex.Two;
                            showTitleScreen = false;
                            MediaPlayer.IsRepeating = true;
                            alpha = 0;
                            LoadAll();
                            if (NoDevice == true)
                            {
                                AsynchWait = true;
                                LoadAgain = true;
                                return;
                            }
                        MediaPlayer.Volume = saveGame.volMusic;
                        SoundEffect.MasterVolume = saveGame.volSFX;
                        }
                        else if (GamePad.GetState(PlayerIndex.Three).IsButtonDown(Buttons.Start) ||
                            Keyboard.GetState().IsKeyDown(Keys.Enter))
                        {
                            MediaPlayer.Play(MainMenu.MenuSong);
                            Game1.Index = PlayerIndex.Three;
                            showTitleScreen = false;
                            MediaPlayer.IsRepeating = true;
                            alpha = 0;
                            LoadAll();
                            if (NoDevice == true)
                            {
                                AsynchWait = true;
                                LoadAgain = true;
                                return;
                            }
                        MediaPlayer.Volume = saveGame.volMusic;
                        SoundEffect.MasterVolume = saveGame.volSFX;
                        }
                        else if (GamePad.GetState(PlayerIndex.Four).IsButtonDown(Buttons.Start) ||
                            Keyboard.GetState().IsKeyDown(Keys.Enter))
                        {
                            MediaPlayer.Play(MainMenu.MenuSong);
                            Game1.Index = PlayerIndex.Four;
                            showTitleScreen = false;
                            MediaPlayer.IsRepeating = true;
                            alpha = 0;
                            LoadAll();
                            if (NoDevice == true)
                            {
                                AsynchWait = true;
                                LoadAgain = true;
                                return;
                            }
                        MediaPlayer.Volume = saveGame.volMusic;
                        SoundEffect.MasterVolume = saveGame.volSFX;
                        }

                        // True only on the frame Start was handled; a first start shows the
                        // information screen once before the menu.
                        if (showTitleScreen == false)
                        {
                            if (saveGame.firstStart == true) ShowViewInformation = true;
                            else showMainMenu = true;
                        }
                    }
                    else if (ShowViewInformation == true)
                    {
                        // The information screen stays 5000 ms, counted up from 0; then firstStart
                        // is cleared and saved so later launches go straight to the menu.
                        InformationTime += gameTime.ElapsedGameTime.Milliseconds;
                        if (InformationTime >= 5000)
                        {
                            ShowViewInformation = false;
                            showMainMenu = true;
                            saveGame.firstStart = false;
                            // The level file is rewritten with both its lines in the order LoadAll
                            // reads them; when the device is not ready the save is skipped and
                            // firstStart stays true on disk.
                            if (Global.SaveDevice.IsReady)
                            {
                                Global.SaveDevice.SaveAsync(
                                    Global.containerName,
                                    Global.fileName_level,
                                   stream =>
                                    {
                                        using (StreamWriter writer = new StreamWriter(stream))
                                        {
                                            writer.WriteLine(saveGame.nextLevel);
                                            writer.WriteLine(saveGame.firstStart);
                                        }
                                    });
                            }
                        }
                    }
                    else if (showMainMenu == true)
                    {
                        MainMenu.Update();
                        base.Update(gameTime);
                    }
                    else if (showStoryScreen == true)
                    {
                        // Music stops, then after a 1000 ms delay the screen fades in at 2 per
                        // frame, and only once alpha passes 255 does the 15000 ms hold count down;
                        // clearing showStoryScreen lets the gameplay branch run on the next frame.
                        MediaPlayer.Stop();
                        if (StoryDelayTime > 0) StoryDelayTime -= gameTime.ElapsedGameTime.Milliseconds;
                        if (StoryDelayTime <= 0)
                        {
                            if (alpha < 255) alpha += 2;
                            else StoryTime -= gameTime.ElapsedGameTime.Milliseconds;
                            if (StoryTime <= 0)
                            {
                                showStoryScreen = false;
                            }
                        }
                    }
                    else
                    {
                        // oldLevel only catches up on unpaused frames, so while paused with a
                        // changed level CreateLevel runs again each frame until play resumes.
                        if (currentLevel != oldLevel) { LevelCreator.CreateLevel(currentLevel); }

                        UpdateInput();

                        // While paused only the pause menu updates; the level and all components,
                        // including the save device, stand still.
                        if (pause)
                        {
                            Menu.Update();
                        }
                        else
                        {
                            FontTime += gameTime.ElapsedGameTime.Milliseconds;
                            oldLevel = currentLevel;
                            LevelCreator.Update(gameTime);
                            base.Update(gameTime);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Toggles pause on the press edge of Start on the active pad, but not while
        /// GUI.playerKilled is true, and forces pause when that pad is disconnected. Reconnecting
        /// never unpauses, so the player has to press Start. oldPadState1 is updated on every call
        /// so the next edge is measured from this frame.
        /// </summary>
        void UpdateInput()
        {
            padState1 = GamePad.GetState(Game1.Index);
            if (padState1.IsConnected)
            {
                if ((padState1.Buttons.Start == ButtonState.Pressed) && (oldPadState1.Buttons.Start == ButtonState.Released) && GUI.playerKilled == false)
                {
                    PauseSound.Play();
                    pause = !pause;
                    if (!pause)
                        MediaPlayer.Resume();
                    else
                        MediaPlayer.Pause();
                    // Rumble on the active pad is stopped both when pausing and when resuming.
                    GamePad.SetVibration(Game1.Index, 0, 0);
                }
            }
            else
            {
                // Already being paused skips this branch, so the sound plays only once per
                // disconnect.
                if (!pause)
                {
                    pause = true;
                    PauseSound.Play();
                }
            }
            oldPadState1 = padState1;
        }

        protected override void Draw(GameTime gameTime)
        {
            GraphicsDevice.SetRenderTarget(renderTarget);

            // Level 4 clears to black, everything else to white; the back buffer repeats the same
            // choice so the margins around a scaled frame match.
            if (currentLevel == LevelCreator.Levels.Level4) GraphicsDevice.Clear(Color.Black);
            else GraphicsDevice.Clear(Color.White);

            spriteBatch.Begin();

            if (showIntroScreen == true)
            {
                spriteBatch.Draw(texIntroScreen, recIntroScreen, new Color(255, 255, 255, (int)MathHelper.Clamp(alpha, 0, 255)));
            }
            else if (showTitleScreen == true)
            {
                spriteBatch.Draw(texTitleScreen, recTitleScreen, new Color(255, 255, 255, (int)MathHelper.Clamp(alpha, 0, 255)));
                if (alpha >= 255)
                {
                    spriteBatch.DrawString(font, "PRESS START", new Vector2(980, 520), Color.White);
                }
            }
            else if (ShowViewInformation == true)
            {
                spriteBatch.Draw(texInfoScreen, recInfoScreen, Color.White);
            }
            else if (showStoryScreen == true)
            {
                spriteBatch.Draw(texStoryScreen, recStoryScreen, new Color(255, 255, 255, (int)MathHelper.Clamp(alpha, 0, 255)));
            }
            else
            {
                // The level is drawn underneath, with the pause menu and main menu on top of it
                // when their flags are set.
                LevelCreator.Draw(spriteBatch);

                if (pause)
                    Menu.Draw(spriteBatch);

                if (showMainMenu == true)
                {
                    MainMenu.Draw(spriteBatch);
                }

                // BUSY and DEMO are drawn at the same spot, 300 pixels left of the right edge and
                // 100 above the bottom of the viewport.
                if (saveDevice.IsBusy)
                    spriteBatch.DrawString(font, "BUSY...", new Vector2(GraphicsDevice.Viewport.Width - 300, GraphicsDevice.Viewport.Height - 100), Color.White);
                if (Guide.IsTrialMode)
                    spriteBatch.DrawString(font, "DEMO", new Vector2(GraphicsDevice.Viewport.Width - 300, GraphicsDevice.Viewport.Height - 100), Color.White);
            }

            spriteBatch.End();

            // Back to the back buffer, where the finished render target is drawn as a texture.
            GraphicsDevice.SetRenderTarget(null);
            renderTexture = renderTarget;
            if (currentLevel == LevelCreator.Levels.Level4) GraphicsDevice.Clear(Color.Black);
            else GraphicsDevice.Clear(Color.White);
            spriteBatch.Begin();
            // The (1 - Scale) / 2 term centres the scaled frame before the saved offset is added;
            // e.g. Scale 0.9 gives 0.05 * 1280 = 64 and 0.05 * 720 = 36, so the 1152x648 image
            // sits at (64 + xPos, 36 + yPos).
            spriteBatch.Draw(renderTexture, new Vector2(saveGame.xPos + ((1f - saveGame.Scale) / 2f) * 1280, saveGame.yPos + ((1f - saveGame.Scale) / 2f) * 720), null, Color.White, 0, new Vector2(0, 0), saveGame.Scale, SpriteEffects.None, 0f);

            spriteBatch.End();
            
            base.Draw(gameTime);
        }

        /// <summary>
        /// Starts the 500 ms window that the top of Update counts down; PauseResetDelay stays true
        /// for its duration.
        /// </summary>
        private void ActivatePauseResetDelay()
        {
            PauseResetDelay = true;
            PauseResetDelayTime = 500;
        }

        /// <summary>
        /// UnloadContent must come first: in the opposite order the batch and target just created
        /// by Initialize, through LoadContent, would be disposed.
        /// </summary>
        public void Reset()
        {
            UnloadContent();
            Initialize();
        }

        /// <summary>
        /// Like Reset but skips the intro and title: alpha 0, main menu shown with its song. Index
        /// becomes One inside Reset, and Update restores the previous pad afterwards.
        /// </summary>
        public void PauseReset()
        {
            Reset();
            showIntroScreen = false;
            showMainMenu = true;
            alpha = 0;
            MediaPlayer.Play(MainMenu.MenuSong);
        }

        /// <summary>
        /// Puts saveGame back to defaults and, for each of the three files, rewrites it when
        /// Global.SaveDevice reports ready; if it is not ready only the values in memory change.
        /// </summary>
        public void SetSaveToDefault()
        {
            saveGame.volMusic = 1;
            saveGame.volSFX = 1;
            saveGame.Scale = 1;
            saveGame.xPos = 0;
            saveGame.yPos = 0;
            saveGame.nextLevel = LevelCreator.Levels.Level1;
            // firstStart true makes the information screen appear again after the next Start.
            saveGame.firstStart = true;

            // Default vecDot values, saved in the options file after the five option values.
            saveGame.vecDotMusic = new Vector2(703, 240);
            saveGame.vecDotSFX = new Vector2(656, 280);
            saveGame.vecDotScale = new Vector2(641, 397);
            saveGame.vecDotXPos = new Vector2(664, 435);
            saveGame.vecDotYPos = new Vector2(664, 474);

            saveGame.LV1Ranking = Ranking.none;
            saveGame.LV2Ranking = Ranking.none;
            saveGame.LV3Ranking = Ranking.none;
            saveGame.LV4Ranking = Ranking.none;

            if (Global.SaveDevice.IsReady)
            {
                // Each SaveAsync writes one value per line; this line order is the file format,
                // and LoadAll reads the same lines in the same order.
                Global.SaveDevice.SaveAsync(
                    Global.containerName,
                    Global.fileName_level,
                   stream =>
                    {
                        using (StreamWriter writer = new StreamWriter(stream))
                        {
                            writer.WriteLine(saveGame.nextLevel);
                            writer.WriteLine(saveGame.firstStart);
                        }
                    });
            }

            if (Global.SaveDevice.IsReady)
            {
                // Fifteen lines: the five option values, then X and Y of each of the five vecDot
                // vectors.
                Global.SaveDevice.SaveAsync(
                    Global.containerName,
                    Global.fileName_options,
                   stream =>
                   {
                       using (StreamWriter writer = new StreamWriter(stream))
                       {
                           writer.WriteLine(saveGame.volMusic);
                           writer.WriteLine(saveGame.volSFX);
                           writer.WriteLine(saveGame.Scale);
                           writer.WriteLine(saveGame.xPos);
                           writer.WriteLine(saveGame.yPos);
                           writer.WriteLine(saveGame.vecDotMusic.X);
                           writer.WriteLine(saveGame.vecDotMusic.Y);
                           writer.WriteLine(saveGame.vecDotSFX.X);
                           writer.WriteLine(saveGame.vecDotSFX.Y);
                           writer.WriteLine(saveGame.vecDotScale.X);
                           writer.WriteLine(saveGame.vecDotScale.Y);
                           writer.WriteLine(saveGame.vecDotXPos.X);
                           writer.WriteLine(saveGame.vecDotXPos.Y);
                           writer.WriteLine(saveGame.vecDotYPos.X);
                           writer.WriteLine(saveGame.vecDotYPos.Y);
                       }
                   });
            }

            if (Global.SaveDevice.IsReady)
            {
                // Rankings are written by enum name, e.g. none, which LoadAll turns back into
                // values with Enum.Parse.
                Global.SaveDevice.SaveAsync(
                    Global.containerName,
                    Global.fileName_ranking,
                   stream =>
                   {
                       using (StreamWriter writer = new StreamWriter(stream))
                       {
                           writer.WriteLine(saveGame.LV1Ranking);
                           writer.WriteLine(saveGame.LV2Ranking);
                           writer.WriteLine(saveGame.LV3Ranking);
                           writer.WriteLine(saveGame.LV4Ranking);
                       }
                   });
            }
        }

        /// <summary>
        /// Creates the EasyStorage shared save device, adds it as a component so base.Update drives
        /// it, and asks the player to choose a device. Cancelling the selector or losing the device
        /// is answered with SaveDeviceEventResponse.Force rather than continuing without one.
        /// </summary>
        void PromptMe()
        {
            EasyStorageSettings.SetSupportedLanguages(Language.English, Language.German);
            // This local hides the field of the same name, which is why the field is assigned
            // through this.
            SharedSaveDevice saveDevice = new SharedSaveDevice();
            Components.Add(saveDevice);
            this.saveDevice = saveDevice;
            saveDevice.DeviceSelectorCanceled +=
                        (s, e) => e.Response = SaveDeviceEventResponse.Force;
            saveDevice.DeviceDisconnected +=
                (s, e) => e.Response = SaveDeviceEventResponse.Force;
            saveDevice.PromptForDevice();

            // The only place Global.SaveDevice is set; Update's AsynchWait branch waits for it to
            // become non-null.
            saveDevice.DeviceSelected += (s, e) =>
            {
                Global.SaveDevice = (SaveDevice)s;
            };
        }

        /// <summary>
        /// Reads the level, ranking and options files into saveGame, each only if it exists.
        /// Defaults are written only when both the options file and the level file are missing; a
        /// missing options file beside an existing level file leaves the option values as they are.
        /// </summary>
        public void LoadAll()
        {
            try
            {
                if (Global.SaveDevice.FileExists(
                            Global.containerName,
                            Global.fileName_level))
                {
                    Global.SaveDevice.Load(
                            Global.containerName,
                            Global.fileName_level,
                            stream =>
                            {
                                using (StreamReader reader = new StreamReader(stream))
                                {
                                    bool ignoreCase = true;

                                    // A short file returns a null line, and Enum.Parse, bool.Parse
                                    // and the number parsers then throw ArgumentNullException, an
                                    // ArgumentException that the filter below turns into a reset
                                    // to defaults.
                                    saveGame.nextLevel = (LevelCreator.Levels)Enum.Parse(typeof(LevelCreator.Levels), reader.ReadLine(),ignoreCase);
                                    saveGame.firstStart = bool.Parse(reader.ReadLine());
                                }
                            });
                }
                if (Global.SaveDevice.FileExists(
                            Global.containerName,
                            Global.fileName_ranking))
                {
                    Global.SaveDevice.Load(
                            Global.containerName,
                            Global.fileName_ranking,
                            stream =>
                            {
                                using (StreamReader reader = new StreamReader(stream))
                                {
                                    bool ignoreCase = true;

                                    saveGame.LV1Ranking = (Ranking)Enum.Parse(typeof(Ranking), reader.ReadLine(), ignoreCase);
                                    saveGame.LV2Ranking = (Ranking)Enum.Parse(typeof(Ranking), reader.ReadLine(), ignoreCase);
                                    saveGame.LV3Ranking = (Ranking)Enum.Parse(typeof(Ranking), reader.ReadLine(), ignoreCase);
                                    saveGame.LV4Ranking = (Ranking)Enum.Parse(typeof(Ranking), reader.ReadLine(), ignoreCase);
                                }
                            });
                }
                if (Global.SaveDevice.FileExists(
                    Global.containerName,
                    Global.fileName_options))
                {
                    Global.SaveDevice.Load(
                            Global.containerName,
                            Global.fileName_options,
                            stream =>
                            {
                                using (StreamReader reader = new StreamReader(stream))
                                {
                                    // Numbers are parsed with the current culture, the same one
                                    // WriteLine used when saving them.
                                    saveGame.volMusic = float.Parse(reader.ReadLine());
                                    saveGame.volSFX = float.Parse(reader.ReadLine());
                                    saveGame.Scale = float.Parse(reader.ReadLine());
                                    // xPos and yPos are read with int.Parse, so a saved value with
                                    // a fractional part throws FormatException and triggers the
                                    // defaults.
                                    saveGame.xPos = int.Parse(reader.ReadLine());
                                    saveGame.yPos = int.Parse(reader.ReadLine());
                                    saveGame.vecDotMusic.X = float.Parse(reader.ReadLine());
                                    saveGame.vecDotMusic.Y = float.Parse(reader.ReadLine());
                                    saveGame.vecDotSFX.X = float.Parse(reader.ReadLine());
                                    saveGame.vecDotSFX.Y = float.Parse(reader.ReadLine());
                                    saveGame.vecDotScale.X = float.Parse(reader.ReadLine());
                                    saveGame.vecDotScale.Y = float.Parse(reader.ReadLine());
                                    saveGame.vecDotXPos.X = float.Parse(reader.ReadLine());
                                    saveGame.vecDotXPos.Y = float.Parse(reader.ReadLine());
                                    saveGame.vecDotYPos.X = float.Parse(reader.ReadLine());
                                    saveGame.vecDotYPos.Y = float.Parse(reader.ReadLine());
                                }
                            });
                }
                else if (!Global.SaveDevice.FileExists(Global.containerName, Global.fileName_level))
                {
                    SetSaveToDefault();
                }
            }
            catch (Exception e) when (e is FormatException || e is ArgumentException || e is OverflowException)
            {
                SetSaveToDefault();
            }
            catch
            {
                ((SaveDevice)saveDevice).PromptForDevice();
                NoDevice = true;
            }
        }
    }
}
