/*
 * Runs the title screens as a set of static show flags: the main menu, help, credits, options,
 * score and a buy screen for trial mode. When the buy screen is open, Update handles only it;
 * otherwise it runs every branch whose flag is set. The menu branch moves a seven-row cursor with
 * edge-detected stick and D-pad presses, acts on A by the cursor's Y, and hands control to Game1
 * through its static flags. Draw shows one screen, chosen by the same flags. LoadContent must run
 * before Update, and the first menu Update loads the saved level, the options and the rankings.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.GamerServices;

namespace BelriZa
{
    public class MainMenu
    {
        #region texturen voor hoofdmenu
        /// <summary>
        /// Static and shared; the texLV and strLV fields hold each level's ranking image and label
        /// and are filled by the score branch of Update.
        /// </summary>
        public static Texture2D texMenu, texHelp, texCredits, texCursor, texScore;
        public static Texture2D texBronze, texSilver, texGold, texNone, texLV1, texLV2, texLV3, texLV4;
        public static String strNone = "NONE", strBronze = "BRONZE", strSilver = "SILVER", strGold="GOLD", strLV1, strLV2, strLV3, strLV4;
        #endregion
        #region texturen voor buy scherm
        private Texture2D texBuyFlower;
        private Rectangle recBuyFlower;
        private Texture2D texBuyScreen;
        private Rectangle recBuyScreen;
        /// <summary>
        /// While true, Update handles only the buy screen and Draw shows only it, whatever the
        /// other flags say.
        /// </summary>
        private bool showBuyScreen;
        #endregion
        #region texturen voor trial
        private Texture2D texTrialContinue;
        private Rectangle recTrialContinue;
        #endregion
        #region rectangles voor het hoofdmenu en cursor
        public static Rectangle recMenu, recHelp, recCredits, recScore, recCursor;
        #endregion

        /// <summary>
        /// The show flags pick the active screen; Draw checks them in the order buy, menu, help,
        /// credits, options, score and draws only the first one that is set.
        /// </summary>
        public static bool showMenu;
        public static bool showHelp;
        public static bool showCredits;
        public static bool showOptions;
        public static bool showScore;
        /// <summary>
        /// The Load flags make the first menu Update read the save's next level, the options and
        /// the rankings once; the constructor sets them true again.
        /// </summary>
        private static bool LoadOptions;
        private static bool LoadScore;
        private static bool LoadLevel;
        #region audio
        public static Song MenuSong;
        public static SoundEffect MenuSwitch, MenuChoose;
        #endregion
        public static SpriteFont font; 
        public Options MenuOptions;
        /// <summary>
        /// Static previous and current pad states, shared by every branch of Update for press-edge
        /// checks.
        /// </summary>
        public static GamePadState padState1, oldPadState1;

        /// <summary>
        /// Because these flags are static, constructing a MainMenu resets the screen state for
        /// every user of the class and starts on the main menu with all loads pending.
        /// </summary>
        public MainMenu()
        {
            showMenu = true;
            showHelp = false;
            showCredits = false;
            showOptions = false;
            showScore = false;
            LoadOptions = true;
            LoadScore = true;
            LoadLevel = true;
        }

        public void LoadContent(ContentManager Content, GraphicsDevice graphics)
        {
            texMenu = Content.Load<Texture2D>("Main");
            texHelp = Content.Load<Texture2D>("MainHelp");
            texCredits = Content.Load<Texture2D>("MainCredits");
            texScore = Content.Load<Texture2D>("MainScore");
			texNone = Content.Load<Texture2D>("RankingNone");
			texBronze = Content.Load<Texture2D>("RankingBronze");
            texSilver = Content.Load<Texture2D>("RankingSilver");
            texGold = Content.Load<Texture2D>("RankingGold");
            texBuyScreen = Content.Load<Texture2D>("BuyScreen");
            recBuyScreen = new Rectangle(0, 0, texBuyScreen.Width, texBuyScreen.Height);
            texCursor = Content.Load<Texture2D>("MenuCursor");
            texBuyFlower = Content.Load<Texture2D>("Buy");
            // The buy badge sits at x 900 with its bottom edge at y 720.
            recBuyFlower = new Rectangle(900, 720 - texBuyFlower.Height,texBuyFlower.Width,texBuyFlower.Height);
            texTrialContinue = Content.Load<Texture2D>("TrialContinue"); 
            recTrialContinue = new Rectangle(460, 174, texTrialContinue.Width, texTrialContinue.Height);
			recMenu = new Rectangle(0, 0, texMenu.Width, texMenu.Height);
            recHelp = new Rectangle(0, 0, texHelp.Width, texHelp.Height);
            recCredits = new Rectangle(0, 0, texCredits.Width, texCredits.Height);
            // The cursor starts at x 381 on the first row, Y 100, which the selection switch maps
            // to new game.
            recCursor = new Rectangle(381, 100, texCursor.Width, texCursor.Height);
            recScore = new Rectangle(0, 0, texScore.Width, texScore.Height);
            font = Content.Load<SpriteFont>("font");
            MenuSong = Content.Load<Song>("MainMenuSong");
            MenuSwitch = Content.Load<SoundEffect>("MenuSwitch");
            MenuChoose = Content.Load<SoundEffect>("MenuChoose");
            MenuOptions = new Options();
            // Options loads its own content with the same content manager and device.
            MenuOptions.LoadContent(Content, graphics);

            // Seeding both states from the pad as it is now means a button already held at load is
            // not read as a new press.
            oldPadState1 = GamePad.GetState(Game1.Index);
            padState1 = GamePad.GetState(Game1.Index);
        }

        public void Update()
        {
            // Buy screen branch: in the full version it closes at once, otherwise X opens sign-in
            // or the marketplace and B returns to the menu.
            if (showBuyScreen == true)
            {
                #region if full version go back to main menu
                // Opening this screen with Y in the full version therefore shows it for a single
                // Draw before the next Update returns to the menu.
                if (!Guide.IsTrialMode)
                {
                    showBuyScreen = false;
                    showMenu = true;
                }
                #endregion
                else
                {
                    #region get signed in gamer
                    // Null when no profile is signed in on the Game1.Index pad, which the checks
                    // below handle first.
                    SignedInGamer signedInGamer = Gamer.SignedInGamers[Game1.Index];
                    #endregion

                    // These checks read the pad directly rather than padState1, so they act on
                    // each Update while the button is down.
                    if (GamePad.GetState(Game1.Index).IsButtonDown(Buttons.X))
                    {
                        #region if no gamer signet in open sighn in screen otherwise open marketplace
                        // A missing profile, one not signed in to Live, or a guest all get the
                        // sign-in guide; only a signed-in, non-guest Live profile gets the
                        // marketplace.
                        if (signedInGamer == null)
                        {
                            Guide.ShowSignIn(1, false);
                        }
                        else if (!signedInGamer.IsSignedInToLive || signedInGamer.IsGuest)
                        {
                            Guide.ShowSignIn(1, false);
                        }
                        else
                        {
                            Guide.ShowMarketplace(Game1.Index);
                        }
                        #endregion
                    }
                    if (GamePad.GetState(Game1.Index).IsButtonDown(Buttons.B))
                    {
                        showBuyScreen = false;
                        showMenu = true;
                    }
                }
            }
            else
            {
                #region menu
                if (showMenu == true)
                {
                    // Runs once until the constructor runs again: the level to continue starts as
                    // the save's next level.
                    if (LoadLevel == true)
                    {
                        Game1.currentLevel = Game1.saveGame.nextLevel; // load next level
                        LoadLevel = false;
                    }
                    if (LoadOptions == true)
                    {
                        MenuOptions.LoadSettings();
                        LoadOptions = false;
                    }
                    if (LoadScore == true)
                    {
                        LevelCreator.LevelScore.LoadRankings();
                        LoadScore = false;
                    }
                    // padState1 is refreshed only in the branches that read input here; the
                    // options screen reads its input through its own Update.
                    padState1 = GamePad.GetState(Game1.Index);
                    #region cursor move
                    // Down press: the stick newly below zero from exact rest, or D-pad down newly
                    // pressed. Rows lie 77 apart from 100 to 562, seven in all, and 562 wraps to
                    // 100. In trial mode 100 jumps straight to 254, passing over the continue row
                    // at 177.
                    if ((padState1.ThumbSticks.Left.Y < 0 && oldPadState1.ThumbSticks.Left.Y == 0) || (padState1.IsButtonDown(Buttons.DPadDown) && !oldPadState1.IsButtonDown(Buttons.DPadDown)))
                    {
                        MenuSwitch.Play(); // sound menu switch
                        if (recCursor.Y < 562)
                        {
                            if (Guide.IsTrialMode) // if trial switch
                            {
                                if (recCursor.Y == 100)
                                    recCursor.Y = 254;
                                else
                                    recCursor.Y += 77;
                            }
                            else
                                recCursor.Y += 77;
                        }
                        else
                            recCursor.Y = 100;
                    }
                    // Up mirrors down: in trial mode 254 jumps back to 100, and 100 wraps to 562,
                    // so from the top, two up presses give 562 and then 485.
                    if ((padState1.ThumbSticks.Left.Y > 0 && oldPadState1.ThumbSticks.Left.Y == 0) || (padState1.IsButtonDown(Buttons.DPadUp) && !oldPadState1.IsButtonDown(Buttons.DPadUp)))
                    {
                        MenuSwitch.Play(); // sound menu switch
                        if (recCursor.Y > 100)
                        {
                            if (Guide.IsTrialMode) // if trial switch
                            {
                                if (recCursor.Y == 254)
                                    recCursor.Y = 100;
                                else
                                    recCursor.Y -= 77;
                            }
                            else
                                recCursor.Y -= 77;
                        }
                        else
                            recCursor.Y = 562;
                    }
                    #endregion

                    #region select menu item cursor
                    // A acts only on its first pressed frame and not while Game1.PauseResetDelay
                    // is true. The cursor's Y picks the item, so any change to row positions must
                    // be matched in these cases.
                    if (padState1.IsButtonDown(Buttons.A) && oldPadState1.IsButtonUp(Buttons.A) && Game1.PauseResetDelay == false)
                    {
                        switch (recCursor.Y)
                        {
                            // New game goes to the story screen and sets both the current level
                            // and the saved next level to Level1.
                            case 100: // new game
                                //reset starting level and load level 1
                                MenuChoose.Play(); // sound menu switch
                                MediaPlayer.Stop();
                                Game1.showMainMenu = false;
                                Game1.showStoryScreen = true;
                                Game1.currentLevel = LevelCreator.Levels.Level1;
                                Game1.saveGame.nextLevel = LevelCreator.Levels.Level1; // reset
                                break;
                            // In trial mode this row does nothing, and the trial cursor moves
                            // never land on it.
                            case 177: // continue game
                                if (!Guide.IsTrialMode)
                                {
                                    //set current level, nextlevel is equal last time the game was saved
                                    MenuChoose.Play(); // sound menu switch
                                    MediaPlayer.Stop();
                                    Game1.showMainMenu = false;
                                    Game1.showStoryScreen = true;
                                    // Continue hands LevelCreator the level taken from the save on
                                    // the first menu Update.
                                    LevelCreator.currentLevel = Game1.currentLevel;
                                }
                                break;
                            case 254: // exit game
                                //qui
                                MenuChoose.Play(); // sound menu switch
                                MediaPlayer.Stop();
                                // Exit is a request flag for Game1 to act on, after the music
                                // stops.
                                Game1.exitGame = true;
                                break;
                            case 331: // options menu
                                MenuChoose.Play(); // sound menu switch
                                showOptions = true;
                                showMenu = false;
                                // Options starts with this pad state as its previous state, the
                                // same seeding LoadContent does here, so the A press that opened
                                // it is already recorded as down.
                                Options.oldPadState1 = padState1;
                                break;
                            case 408: // help menu
                                MenuChoose.Play(); // sound menu switch
                                showHelp = true;
                                showMenu = false;
                                break;
                            case 485: // credit menu
                                MenuChoose.Play(); // sound menu switch
                                showCredits = true;
                                showMenu = false;
                                break;
                            case 562: // score menu
                                MenuChoose.Play(); // sound menu switch
                                showScore = true;
                                showMenu = false;
                                break;
                        }
                    }
                    #endregion

                    #region show buy screen
                    // Y opens the buy screen in both trial and full modes; the buy branch sends
                    // the full version straight back.
                    if ((padState1.IsButtonDown(Buttons.Y) && oldPadState1.IsButtonUp(Buttons.Y)))
                    {
                        MenuChoose.Play(); // sound menu switch
                        showBuyScreen = true;
                        showMenu = false;
                    }
                    #endregion
                    oldPadState1 = padState1;
                }
                #endregion

                #region help menu
                // Help, credits and score each return to the menu while B is down. The menu branch
                // sets these flags earlier in the same Update, so each block already runs in the
                // frame its screen opens.
                if (showHelp == true)
                {
                    padState1 = GamePad.GetState(Game1.Index);
                    if (padState1.IsButtonDown(Buttons.B)) // go back to main menu
                    {
                        showHelp = false;
                        showMenu = true;
                    }
                    oldPadState1 = padState1;
                }
                #endregion

                #region credits menu
                if (showCredits == true)
                {
                    padState1 = GamePad.GetState(Game1.Index);
                    if (padState1.IsButtonDown(Buttons.B)) // go back to main menu
                    {
                        showCredits = false;
                        showMenu = true;
                    }
                    oldPadState1 = padState1;
                }
                #endregion

                #region options menu
                if (showOptions == true)
                {
                    MenuOptions.Update();
                }
                #endregion

                #region score menu
                if (showScore == true)
                {
                    padState1 = GamePad.GetState(Game1.Index);
                    if (padState1.IsButtonDown(Buttons.B)) // go back to main menu
                    {
                        showScore = false;
                        showMenu = true;
                    }
                    #region LevelScore
                    // Maps each level's ranking to an image and a label on every Update while the
                    // score screen is shown. Because this runs in the same Update that opened the
                    // screen, the texLV fields are set before the first score Draw; a value
                    // outside the four cases keeps the previous ones.
                    switch (LevelCreator.LevelScore.GetLevelScore(LevelCreator.Levels.Level1))
                    {
                        case Ranking.none:
                            texLV1 = texNone;
                            strLV1 = strNone;
                            break;
                        case Ranking.bronze:
                            texLV1 = texBronze;
                            strLV1 = strBronze;
                            break;
                        case Ranking.silver:
                            texLV1 = texSilver;
                            strLV1 = strSilver;
                            break;
                        case Ranking.gold:
                            texLV1 = texGold;
                            strLV1 = strGold;
                            break;
                    }
                    switch (LevelCreator.LevelScore.GetLevelScore(LevelCreator.Levels.Level2))
                    {
                        case Ranking.none:
                            texLV2 = texNone;
                            strLV2 = strNone;
                            break;
                        case Ranking.bronze:
                            texLV2 = texBronze;
                            strLV2 = strBronze;
                            break;
                        case Ranking.silver:
                            texLV2 = texSilver;
                            strLV2 = strSilver;
                            break;
                        case Ranking.gold:
                            texLV2 = texGold;
                            strLV2 = strGold;
                            break;
                    }
                    switch (LevelCreator.LevelScore.GetLevelScore(LevelCreator.Levels.Level3))
                    {
                        case Ranking.none:
                            texLV3 = texNone;
                            strLV3 = strNone;
                            break;
                        case Ranking.bronze:
                            texLV3 = texBronze;
                            strLV3 = strBronze;
                            break;
                        case Ranking.silver:
                            texLV3 = texSilver;
                            strLV3 = strSilver;
                            break;
                        case Ranking.gold:
                            texLV3 = texGold;
                            strLV3 = strGold;
                            break;
                    }
                    switch (LevelCreator.LevelScore.GetLevelScore(LevelCreator.Levels.Level4))
                    {
                        case Ranking.none:
                            texLV4 = texNone;
                            strLV4 = strNone;
                            break;
                        case Ranking.bronze:
                            texLV4 = texBronze;
                            strLV4 = strBronze;
                            break;
                        case Ranking.silver:
                            texLV4 = texSilver;
                            strLV4 = strSilver;
                            break;
                        case Ranking.gold:
                            texLV4 = texGold;
                            strLV4 = strGold;
                            break;
                    }
                    #endregion
                }
                #endregion
                // Keeps the previous state in step for every branch. While options is shown,
                // padState1 is not reread here, so this stores the last state this class read.
                oldPadState1 = padState1;
            }
        }

        public void Draw(SpriteBatch spriteBatch)
        {
                #region draw buy screen
            // The buy screen takes precedence over every other screen.
            if (showBuyScreen == true)
            {
                spriteBatch.Draw(texBuyScreen, recBuyScreen, Color.White);
            }
                #endregion
                #region draw menu
            else if (showMenu == true)
            {
                spriteBatch.Draw(texMenu, recMenu, Color.White);
                spriteBatch.Draw(texCursor, recCursor, Color.White);
                // Version label drawn at the lower left of the menu.
                spriteBatch.DrawString(font, "V 1.0", new Vector2(15, 620), Color.White);
                // Trial mode adds the buy badge and the TrialContinue image at (460, 174), close
                // to the continue row at Y 177.
                if (Guide.IsTrialMode)
                {
                    spriteBatch.Draw(texBuyFlower, recBuyFlower, Color.White);
                    spriteBatch.Draw(texTrialContinue, recTrialContinue, Color.White);
                }
            }
                #endregion
                #region draw help menu
            else if (showHelp == true)
            {
                spriteBatch.Draw(texHelp, recHelp, Color.White);
            }
                #endregion
                #region draw credits menu
            else if (showCredits == true)
            {
               spriteBatch.Draw(texCredits, recCredits, Color.White);
            }
                #endregion
                #region draw options menu
            else if (showOptions == true)
            {
                MenuOptions.Draw(spriteBatch);
            }
                #endregion
                #region draw score menu
            else if (showScore == true)
            {
                // Score layout: rows at y 214, 284, 354 and 424, 70 apart, with the level label at
                // x 230, ranking text at x 580 and ranking image at x 800.
                spriteBatch.Draw(texScore, recScore, Color.White);
                spriteBatch.DrawString(font, "Level 1:", new Vector2(230, 214), Color.White);
                spriteBatch.DrawString(font, "Level 2:", new Vector2(230, 284), Color.White);
                spriteBatch.DrawString(font, "Level 3:", new Vector2(230, 354), Color.White);
                spriteBatch.DrawString(font, "Level 4:", new Vector2(230, 424), Color.White);
                spriteBatch.Draw(texLV1, new Vector2(800, 214), Color.White);
                spriteBatch.DrawString(font, strLV1, new Vector2(580, 214), Color.White);
                spriteBatch.Draw(texLV2, new Vector2(800, 284), Color.White);
                spriteBatch.DrawString(font, strLV2, new Vector2(580, 284), Color.White);
                spriteBatch.Draw(texLV3, new Vector2(800, 354), Color.White);
                spriteBatch.DrawString(font, strLV3, new Vector2(580, 354), Color.White);
                spriteBatch.Draw(texLV4, new Vector2(800, 424), Color.White);
                spriteBatch.DrawString(font, strLV4, new Vector2(580, 424), Color.White);
            }
                #endregion
           }
    }
}
