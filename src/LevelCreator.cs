/*
 * Holds all level state in static fields and drives it. LoadContent caches the content manager,
 * graphics device and screen textures. CreateLevel empties the entity lists and refills them for
 * one of four levels from fixed spawn schedules. Update and Draw are then called each frame to
 * advance and render whichever screen is active. Update runs only one mode per call, chosen from a
 * chain of flags: buy screen, score screen, title card, end screen, or play. In play, every list
 * is walked, inactive entries and spent bullets are queued, and DeleteElementFromList removes them
 * once all loops are done. LoadContent must run before any CreateLevel call, because the level
 * builders read ContentClass, graphicsClass and the laser sign texture it sets.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using System;
using Microsoft.Xna.Framework.GamerServices;
using System.Collections.Generic;
using System.IO;

namespace BelriZa
{
    public static class LevelCreator
    {
        #region Listen

        /// <summary>
        /// Live entity lists that Update walks and Draw renders each frame. Every CreateLevelN
        /// clears all of them, then refills only the kinds its level uses. A kind that a level
        /// never adds stays empty, so its update, collision and draw loops do nothing for that
        /// level.
        /// </summary>
        public static List<Enemy> enemyList = new List<Enemy>();
        public static List<Bug> bugList = new List<Bug>();
        public static List<Bug1> bug1List = new List<Bug1>();
        public static List<Ladybug> ladybugList = new List<Ladybug>();
        public static List<Spider> spiderList = new List<Spider>();
        public static List<Spider1> spider1List = new List<Spider1>();
        public static List<Airplane> airplaneList = new List<Airplane>();
        public static List<Tree> treeList = new List<Tree>();
        public static List<Tree1> tree1List = new List<Tree1>();
        public static List<Tree2> tree2List = new List<Tree2>();
        public static List<Laser> laserList = new List<Laser>();
        public static List<Worm> wormList = new List<Worm>();
        public static List<Bush> bushList = new List<Bush>();
        public static List<Bush1> bush1List = new List<Bush1>();
        public static List<HealthUp> HealthUpList = new List<HealthUp>();


        /// <summary>
        /// Per-frame removal queues, one for each entity list. Update clears them at the start of
        /// every play frame and adds entries while iterating the live lists. DeleteElementFromList
        /// then removes those entries. Deferring the removal is needed because removing from a
        /// List&lt;T&gt; inside the foreach that enumerates it throws InvalidOperationException.
        /// </summary>
        static List<Enemy> enemyListToDelete = new List<Enemy>();
        static List<Bug> bugListToDelete = new List<Bug>();
        static List<Bug1> bug1ListToDelete = new List<Bug1>();
        static List<Ladybug> ladybugListToDelete = new List<Ladybug>();
        static List<Spider> spiderListToDelete = new List<Spider>();
        static List<Spider1> spider1ListToDelete = new List<Spider1>();
        static List<Airplane> airplaneListToDelete = new List<Airplane>();
        static List<Tree> treeListToDelete = new List<Tree>();
        static List<Tree1> tree1ListToDelete = new List<Tree1>();
        static List<Tree2> tree2ListToDelete = new List<Tree2>();
        static List<Laser> laserListToDelete = new List<Laser>();
        static List<Worm> wormListToDelete = new List<Worm>();
        static List<Bush> bushListToDelete = new List<Bush>();
        static List<Bush1> bush1ListToDelete = new List<Bush1>();
        static List<HealthUp> HealthUpToDelete = new List<HealthUp>();

        /// <summary>
        /// Bullet removal queues, which are public, unlike the entity queues. bulletListToDelete
        /// receives spent bullets from Enemy, from Bug and from the Level1 boss.
        /// DeleteElementFromList therefore tries each queued bullet against the bullet lists of
        /// both Enemy and Bug; List.Remove on an item the list does not hold just returns false.
        /// </summary>
        public static List<Bullet> bulletListToDelete = new List<Bullet>();
        public static List<BulletPlayer> bulletPlayerListToDelete = new List<BulletPlayer>();
        public static List<BulletAiming> bulletAimingListToDelete = new List<BulletAiming>();
        public static List<BulletSpider> bulletSpiderListToDelete = new List<BulletSpider>();
        public static List<BulletAirplane> bulletAirplaneListToDelete = new List<BulletAirplane>();
        #endregion

        #region Var
        /// <summary>
        /// Score tracker shared across levels. CreateLevel re-initialises it, and each builder
        /// passes it the number of counted enemies. Update reports each ram defeat and asks for a
        /// ranking when a level ends, and the score screen in Draw reads its computed figures.
        /// </summary>
        public static Score LevelScore = new Score();

        /// <summary>
        /// Player instance, recreated by each CreateLevelN. Its bulletList holds the player's
        /// shots, which Update tests against every enemy kind and against the active boss, and
        /// which DeleteElementFromList prunes through bulletPlayerListToDelete.
        /// </summary>
        public static Player Blowball;
        public static GUI Gui;
        /// <summary>
        /// BossLevel1 is built by CreateLevel1 and BossLevel4 by CreateLevel4. Update and Draw only
        /// touch the boss that CurrentBoss selects, so a built boss does nothing while CurrentBoss
        /// names another value.
        /// </summary>
        public static Boss1 BossLevel1;
        public static Rose BossLevel4;
        /// <summary>
        /// SongLevel is reloaded by each builder and only starts playing when the title card
        /// countdown in Update reaches zero.
        /// </summary>
        public static Song SongLevel;
        /// <summary>
        /// BossFight and BossWin are loaded once in LoadContent. BossWin plays when the Level1
        /// boss's health reaches zero.
        /// </summary>
        public static Song BossFight;
        public static SoundEffect BossWin;
        /// <summary>
        /// The Background's scrolling flag also controls the Level4 boss: player shots only damage
        /// the Rose while it is false, and the boss health bar is only drawn while it is false.
        /// </summary>
        public static Background Background;
        /// <summary>
        /// The sign is only updated and drawn while SignV is true. Level4 sets SignV to false and
        /// creates no new Sign, so the Sign object from an earlier level is left untouched there.
        /// </summary>
        public static Sign Sign;
        /// <summary>
        /// Level being played, set by each CreateLevelN and read by the score screen and the timed
        /// level end. It is a separate field from Game1.currentLevel, which Update advances when a
        /// level is finished and which the boss health bar and save code read.
        /// </summary>
        public static Levels currentLevel;
        /// <summary>
        /// Chooses which boss branch Update and Draw run. CreateLevel1 sets it to None,
        /// CreateLevel4 sets it to Level4, and the Rose's defeat resets it to None.
        /// </summary>
        public static BossType CurrentBoss;
        /// <summary>
        /// While true, Update only handles the purchase prompt and Draw only shows texBuyScreen. It
        /// is set when a player in trial mode finishes Level1.
        /// </summary>
        public static bool BuyScreen = false;
        /// <summary>
        /// Enables Sign updates and drawing. The first three builders set it to true and
        /// CreateLevel4 sets it to false; the boss health bar in Draw also requires it to be false.
        /// </summary>
        public static bool SignV = false;

        /// <summary>
        /// Title-card images, one per level, drawn by DrawLevelscreen while LevelScreen is true.
        /// </summary>
        public static Texture2D texLevel1;
        public static Texture2D texLevel2;
        public static Texture2D texLevel3;
        public static Texture2D texLevel4;
        /// <summary>
        /// Background for the score screen, drawn at the origin before the four result lines.
        /// </summary>
        public static Texture2D texScore;
        public static Texture2D texShotSign;
        /// <summary>
        /// texHealthBosses is a strip of 21 equal-width cells. recHealthBosses is the on-screen
        /// destination: one cell wide, placed at (1085, 654). recHealthBossesAnim is the source
        /// rectangle, which Update moves one cell to the right per boss hit. With a 2100-pixel
        /// strip each cell is 100 pixels wide, so after three hits the cell starting at x 300 is
        /// shown.
        /// </summary>
        public static Texture2D texHealthBosses;
        public static Rectangle recHealthBosses;
        public static Rectangle recHealthBossesAnim;
        /// <summary>
        /// End-screen image, drawn at the origin at its own size after the Level4 score screen is
        /// confirmed.
        /// </summary>
        public static Texture2D texEndScreen;
        public static Rectangle recEndScreen;
        /// <summary>
        /// Sized from texLevel1 but used for all four title cards, so the other cards are drawn
        /// into Level1's width and height.
        /// </summary>
        public static Rectangle recLevel;
        /// <summary>
        /// True while the title card shows. CreateLevelN sets it; Update clears it once
        /// ScreenLevelTime runs out, and starts the level song at that moment.
        /// </summary>
        public static bool LevelScreen;
        /// <summary>
        /// True while results are shown. It is set by the 258000 ms timed end on Levels 1 to 3, or
        /// by the Rose's defeat on Level4, and cleared when B is pressed.
        /// </summary>
        public static bool showScoreScreen;
        /// <summary>
        /// Set when the player confirms the score screen. On the next play frame with
        /// TotalLevelTime at or past 258000, the advance branch steps Game1.currentLevel forward
        /// and clears this flag again.
        /// </summary>
        public static bool CreateNewLevel;
        /// <summary>
        /// Milliseconds left on the title card, reset to 5000 by CreateLevel.
        /// </summary>
        public static float ScreenLevelTime;
        /// <summary>
        /// Milliseconds of play accumulated only on play frames, so time spent on the title card,
        /// score screen or death animation is not counted. The level-end checks compare it with
        /// 258000.
        /// </summary>
        public static float TotalLevelTime;
        /// <summary>
        /// Font used for the score-screen text lines.
        /// </summary>
        public static SpriteFont font;
        /// <summary>
        /// The four playable levels. CreateLevel, DrawLevelscreen and the score screen switch on
        /// these values, and the advance code steps from Level1 to Level2, Level3 and Level4.
        /// </summary>
        public enum Levels
        {
            Level1,
            Level2,
            Level3,
            Level4,
            
        }
        /// <summary>
        /// Selects which boss Update and Draw service; None turns both boss branches off. Level2
        /// and Level3 exist, but no switch here has a case for them, so selecting either behaves
        /// like None.
        /// </summary>
        public enum BossType
        {
            Level1,
            Level2,
            Level3,
            Level4,
            None
        }
        /// <summary>
        /// Full-size purchase prompt drawn at the origin while BuyScreen is true.
        /// </summary>
        public static Texture2D texBuyScreen;
        public static Rectangle recBuyScreen;
        /// <summary>
        /// Warning sign that CreateLevel4 activates. It starts at x 1280, y 465 and slides left 2
        /// pixels per play frame until it has moved fully past the left edge.
        /// </summary>
        public static Texture2D texLaserSign;
        public static Rectangle recLaserSign;
        public static bool LaserSignActive;
        /// <summary>
        /// ShowEndscreen marks the end-screen mode; EndscreenTime is its countdown in milliseconds.
        /// The countdown is reset to 20000 each time the end screen finishes, so a later run shows
        /// it for the full time again.
        /// </summary>
        public static bool ShowEndscreen = false;
        public static float EndscreenTime = 20000;
        /// <summary>
        /// Pad state kept between frames. The buy screen stores it after its checks and compares
        /// against it, so B only exits on the frame it goes down, not while it is held. The score
        /// screen overwrites it with the current frame's state.
        /// </summary>
        static GamePadState gamepadState;
        #endregion

        /// <summary>
        /// Stored by LoadContent and used by every CreateLevelN to load entity content and read the
        /// Viewport. Both stay null until LoadContent has run.
        /// </summary>
        public static ContentManager ContentClass;
        public static GraphicsDevice graphicsClass;
        /// <summary>
        /// Loads the shared assets once and resets every screen flag to its starting state. Each
        /// rectangle is sized from the texture it frames, so each texture must load before its
        /// rectangle is built.
        /// </summary>
        public static void LoadContent(ContentManager Content, GraphicsDevice graphics)
        {
            ContentClass = Content;
            graphicsClass = graphics;
            
            // Boss sounds are loaded here rather than per level, so they survive level changes.
            BossWin = Content.Load<SoundEffect>("BossWin");
            BossFight = Content.Load<Song>("BOSS");
            texLevel1 = Content.Load<Texture2D>("LV1Screen");
            texLevel2 = Content.Load<Texture2D>("LV2Screen");
            texLevel3 = Content.Load<Texture2D>("LV3Screen");
            texLevel4 = Content.Load<Texture2D>("LV4Screen");
            texScore = Content.Load<Texture2D>("ScoreScreen");
            texShotSign = Content.Load<Texture2D>("ShotSign");
            texLaserSign = Content.Load<Texture2D>("LV4Sign");
            // Initial placement of the laser sign. CreateLevel4 rebuilds this same rectangle, so
            // the sign restarts at x 1280 on every Level4 start.
            recLaserSign = new Rectangle(1280, 465, texLaserSign.Width, texLaserSign.Height);
            texBuyScreen = Content.Load<Texture2D>("BuyScreen");
            recBuyScreen = new Rectangle(0, 0, texBuyScreen.Width, texBuyScreen.Height);
            texHealthBosses = Content.Load<Texture2D>("HealthBosses");
            // Width / 21 is integer division, so any remainder is dropped. For example, a strip
            // 2110 pixels wide gives 100-pixel cells. The destination rectangle is one cell wide,
            // placed at (1085, 654).
            recHealthBosses = new Rectangle(1085, 654, (texHealthBosses.Width / 21), texHealthBosses.Height);
            // The source rectangle starts on the first cell. Only Update's hit code moves it, and
            // only LoadContent resets its X.
            recHealthBossesAnim = new Rectangle(0, 0, texHealthBosses.Width / 21, texHealthBosses.Height);
            texEndScreen = Content.Load<Texture2D>("EndScreen");
            recEndScreen = new Rectangle(0, 0, texEndScreen.Width, texEndScreen.Height);
           
            // One rectangle, taken from the Level1 card, is shared by every title card.
            recLevel = new Rectangle(0, 0, texLevel1.Width, texLevel1.Height);
            font = Content.Load<SpriteFont>("font");
            // Default flags: no screen overlay, no pending level change, a zero play clock and no
            // boss. The first CreateLevel call then turns on the title card.
            LaserSignActive = false;
            CreateNewLevel = false;
            showScoreScreen = false;
            LevelScreen = false;
            TotalLevelTime = 0.0f;
            CurrentBoss = BossType.None;
            SignV = false;
            BuyScreen = false;
        }

        /// <summary>
        /// Common entry point for starting a level. It resets the title-card timer to 5000 ms, sets
        /// the play clock to zero and re-initialises the score, then runs the matching builder. The
        /// reset happens before the builder, which later hands the score its enemy count. A Levels
        /// value outside the four cases performs only the resets.
        /// </summary>
        public static void CreateLevel(Levels level)
        {
            ScreenLevelTime = 5000;
            TotalLevelTime = 0.0f;
            LevelScore.Initialize();

            switch (level)
            {
                case Levels.Level1:
                    CreateLevel1();
                    break;
                case Levels.Level2:
                    CreateLevel2();
                    break;
                case Levels.Level3:
                    CreateLevel3();
                    break;
                case Levels.Level4:
                    CreateLevel4();
                    break;
            }
        }

        #region Create levels
        /// <summary>
        /// Builds Level1. It sets the screen flags, then creates the boss, sign, background, GUI,
        /// song and player, and empties every entity list. It then fills enemies, bugs, three tree
        /// kinds, two bush kinds and three health pickups from fixed schedules. Only the Enemy and
        /// Bug entries count toward the total given to the score: 45 + 41 = 86.
        /// </summary>
        public static void CreateLevel1()
        {
            // Tally of scoreable enemies. After each counted loop it is raised by a literal, not
            // by counting the list entries.
            int enemies = 0;
            // LevelScreen true makes Update show the title card until ScreenLevelTime, set by
            // CreateLevel, runs out. SignV true lets the sign update and draw during play.
            SignV = true;
            LevelScreen = true;
            currentLevel = Levels.Level1;
            // BossLevel1 is created and loaded here, but CurrentBoss is set to None right after.
            // Update and Draw therefore skip its branch for this level.
            BossLevel1 = new Boss1(5000);

            BossLevel1.SetScreenlimit(graphicsClass.Viewport);
            BossLevel1.LoadContent(ContentClass, graphicsClass);
            CurrentBoss = BossType.None;


            // The sign receives 240000 and the level. It is loaded immediately so that Draw can
            // use it once play begins.
            Sign = new Sign(240000, Levels.Level1);
            Sign.LoadContent(ContentClass, graphicsClass);


            // The full path BelriZa.Background.Levels names the enum declared inside the
            // Background class. This separates it from LevelCreator's own Levels enum, which the
            // bare name would resolve to here.
            Background = new Background(BelriZa.Background.Levels.Level1);

            Background.SetScreenlimit(graphicsClass.Viewport);
            Background.LoadContent(ContentClass, graphicsClass);

            // A new GUI each level. Update calls Gui.Update with the player every unpaused play
            // frame, and its playerKilled flag gates the rest of play.
            Gui = new GUI();
            Gui.SetScreen(graphicsClass.Viewport);
            Gui.LoadContent(ContentClass, graphicsClass);

            // Loaded now but not played. Update starts it when the title card ends.
            SongLevel = ContentClass.Load<Song>("LV1");

            // A fresh Player for each level. SetScreenlimit runs before LoadContent and
            // SetDefaultPosition, the same setup order used for the entities below.
            Blowball = new Player();
            Blowball.SetScreenlimit(graphicsClass.Viewport);
            Blowball.LoadContent(ContentClass, graphicsClass);
            Blowball.SetDefaultPosition();

            // Every list is emptied before filling, so nothing from the previous level survives.
            // The Clear calls at the top of each region repeat this on lists that are already
            // empty.
            enemyList.Clear();
            bugList.Clear();
            bug1List.Clear();
            ladybugList.Clear();
            spiderList.Clear();
            spider1List.Clear();
            airplaneList.Clear();
            treeList.Clear();
            tree1List.Clear();
            tree2List.Clear();
            laserList.Clear();
            wormList.Clear();
            bushList.Clear();
            bush1List.Clear();
            HealthUpList.Clear();

            #region Enemies

            enemyList.Clear();

            // Each index picks a spawn time and a start position at x 1280 through the switch. An
            // index with no case keeps whatever the constructor set, and a case above the loop
            // bound is never reached, so adding an entry also means raising the bound.
            for (int i = 0; i < 45; i++)
            {
                Enemy EnemyObj = new Enemy();

                switch (i)
                {
                    // Rows here rise in spawn order, and the start heights are 0, 200 or 300.
                    case 0:
                        EnemyObj.SetSpawntime(4000);
                        EnemyObj.SetPosition(1280, 200);
                        break;
                    case 1:
                        EnemyObj.SetSpawntime(8000);
                        EnemyObj.SetPosition(1280, 300);
                        break;
                    case 2:
                        EnemyObj.SetSpawntime(13000);
                        EnemyObj.SetPosition(1280, 300);
                        break;
                    case 3:
                        EnemyObj.SetSpawntime(18000);
                        EnemyObj.SetPosition(1280, 0);
                        break;
                    case 4:
                        EnemyObj.SetSpawntime(24500);
                        EnemyObj.SetPosition(1280, 200);
                        break;
                    case 5:
                        EnemyObj.SetSpawntime(32000);
                        EnemyObj.SetPosition(1280, 300);
                        break;
                    case 6:
                        EnemyObj.SetSpawntime(38000);
                        EnemyObj.SetPosition(1280, 200);
                        break;
                    case 7:
                        EnemyObj.SetSpawntime(42000);
                        EnemyObj.SetPosition(1280, 0);
                        break;
                    case 8:
                        EnemyObj.SetSpawntime(46000);
                        EnemyObj.SetPosition(1280, 200);
                        break;
                    case 9:
                        EnemyObj.SetSpawntime(53000);
                        EnemyObj.SetPosition(1280, 200);
                        break;
                    case 10:
                        EnemyObj.SetSpawntime(59000);
                        EnemyObj.SetPosition(1280, 0);
                        break;
                    case 11:
                        EnemyObj.SetSpawntime(64000);
                        EnemyObj.SetPosition(1280, 200);
                        break;
                    case 12:
                        EnemyObj.SetSpawntime(70000);
                        EnemyObj.SetPosition(1280, 300);
                        break;
                    case 13:
                        EnemyObj.SetSpawntime(78000);
                        EnemyObj.SetPosition(1280, 0);
                        break;
                    case 14:
                        EnemyObj.SetSpawntime(86000);
                        EnemyObj.SetPosition(1280, 200);
                        break;
                    case 15:
                        EnemyObj.SetSpawntime(93000);
                        EnemyObj.SetPosition(1280, 200);
                        break;
                    case 16:
                        EnemyObj.SetSpawntime(100000);
                        EnemyObj.SetPosition(1280, 0);
                        break;
                    case 17:
                        EnemyObj.SetSpawntime(104500);
                        EnemyObj.SetPosition(1280, 300);
                        break;
                    case 18:
                        EnemyObj.SetSpawntime(110000);
                        EnemyObj.SetPosition(1280, 0);
                        break;
                    case 19:
                        EnemyObj.SetSpawntime(117000);
                        EnemyObj.SetPosition(1280, 200);
                        break;
                    case 20:
                        EnemyObj.SetSpawntime(122000);
                        EnemyObj.SetPosition(1280, 0);
                        break;
                    case 21:
                        EnemyObj.SetSpawntime(127000);
                        EnemyObj.SetPosition(1280, 200);
                        break;
                    case 22:
                        EnemyObj.SetSpawntime(133000);
                        EnemyObj.SetPosition(1280, 0);
                        break;
                    case 23:
                        EnemyObj.SetSpawntime(139000);
                        EnemyObj.SetPosition(1280, 200);
                        break;
                    case 24:
                        EnemyObj.SetSpawntime(144000);
                        EnemyObj.SetPosition(1280, 0);
                        break;
                    case 25:
                        EnemyObj.SetSpawntime(148000);
                        EnemyObj.SetPosition(1280, 200);
                        break;
                    case 26:
                        EnemyObj.SetSpawntime(153000);
                        EnemyObj.SetPosition(1280, 300);
                        break;
                    case 27:
                        EnemyObj.SetSpawntime(160000);
                        EnemyObj.SetPosition(1280, 0);
                        break;
                    case 28:
                        EnemyObj.SetSpawntime(165000);
                        EnemyObj.SetPosition(1280, 200);
                        break;
                    case 29:
                        EnemyObj.SetSpawntime(170000);
                        EnemyObj.SetPosition(1280, 0);
                        break;
                    case 30:
                        EnemyObj.SetSpawntime(176000);
                        EnemyObj.SetPosition(1280, 300);
                        break;
                    case 31:
                        EnemyObj.SetSpawntime(180000);
                        EnemyObj.SetPosition(1280, 200);
                        break;
                    case 32:
                        EnemyObj.SetSpawntime(184000);
                        EnemyObj.SetPosition(1280, 200);
                        break;
                    case 33:
                        EnemyObj.SetSpawntime(187500);
                        EnemyObj.SetPosition(1280, 0);
                        break;
                    case 34:
                        EnemyObj.SetSpawntime(193000);
                        EnemyObj.SetPosition(1280, 200);
                        break;
                    case 35:
                        EnemyObj.SetSpawntime(196000);
                        EnemyObj.SetPosition(1280, 300);
                        break;
                    case 36:
                        EnemyObj.SetSpawntime(201000);
                        EnemyObj.SetPosition(1280, 0);
                        break;
                    case 37:
                        EnemyObj.SetSpawntime(206000);
                        EnemyObj.SetPosition(1280, 200);
                        break;
                    case 38:
                        EnemyObj.SetSpawntime(211000);
                        EnemyObj.SetPosition(1280, 0);
                        break;
                    case 39:
                        EnemyObj.SetSpawntime(216000);
                        EnemyObj.SetPosition(1280, 300);
                        break;
                    case 40:
                        EnemyObj.SetSpawntime(217500);
                        EnemyObj.SetPosition(1280, 200);
                        break;
                    case 41:
                        EnemyObj.SetSpawntime(225000);
                        EnemyObj.SetPosition(1280, 200);
                        break;
                    case 42:
                        EnemyObj.SetSpawntime(229000);
                        EnemyObj.SetPosition(1280, 0);
                        break;
                    case 43:
                        EnemyObj.SetSpawntime(233000);
                        EnemyObj.SetPosition(1280, 300);
                        break;
                    case 44:
                        EnemyObj.SetSpawntime(237000);
                        EnemyObj.SetPosition(1280, 200);
                        break;
                }
                // Screen limits come from the current viewport, then content loads through the
                // shared ContentClass. The object joins the list only after both steps.
                EnemyObj.SetScreenlimit(graphicsClass.Viewport);
                EnemyObj.LoadContent(ContentClass, graphicsClass);
                enemyList.Add(EnemyObj);
            }
            // 45 matches this loop's bound. The running total is now 45.
            enemies += 45;
            #endregion

            #region Bugs
            bugList.Clear();

            // Bug rows start at heights 5, 200 or 430, in rising spawn order.
            for (int i = 0; i < 41; i++)
            {
                Bug BugObj = new Bug();

                switch (i)
                {
                    case 0:
                        BugObj.SetSpawntime(6000);
                        BugObj.SetPosition(1280, 5);
                        break;
                    case 1:
                        BugObj.SetSpawntime(10000);
                        BugObj.SetPosition(1280, 200);
                        break;
                    case 2:
                        BugObj.SetSpawntime(15000);
                        BugObj.SetPosition(1280, 430);
                        break;
                    case 3:
                        BugObj.SetSpawntime(23000);
                        BugObj.SetPosition(1280, 430);
                        break;
                    case 4:
                        BugObj.SetSpawntime(28000);
                        BugObj.SetPosition(1280, 5);
                        break;
                    case 5:
                        BugObj.SetSpawntime(35000);
                        BugObj.SetPosition(1280, 200);
                        break;
                    case 6:
                        BugObj.SetSpawntime(40000);
                        BugObj.SetPosition(1280, 430);
                        break;
                    case 7:
                        BugObj.SetSpawntime(44000);
                        BugObj.SetPosition(1280, 200);
                        break;
                    case 8:
                        BugObj.SetSpawntime(49000);
                        BugObj.SetPosition(1280, 5);
                        break;
                    case 9:
                        BugObj.SetSpawntime(55000);
                        BugObj.SetPosition(1280, 430);
                        break;
                    case 10:
                        BugObj.SetSpawntime(67000);
                        BugObj.SetPosition(1280, 5);
                        break;
                    case 11:
                        BugObj.SetSpawntime(74000);
                        BugObj.SetPosition(1280, 200);
                        break;
                    case 12:
                        BugObj.SetSpawntime(84000);
                        BugObj.SetPosition(1280, 430);
                        break;
                    case 13:
                        BugObj.SetSpawntime(90000);
                        BugObj.SetPosition(1280, 5);
                        break;
                    case 14:
                        BugObj.SetSpawntime(97000);
                        BugObj.SetPosition(1280, 430);
                        break;
                    case 15:
                        BugObj.SetSpawntime(103000);
                        BugObj.SetPosition(1280, 200);
                        break;
                    case 16:
                        BugObj.SetSpawntime(108000);
                        BugObj.SetPosition(1280, 200);
                        break;
                    case 17:
                        BugObj.SetSpawntime(113000);
                        BugObj.SetPosition(1280, 430);
                        break;
                    case 18:
                        BugObj.SetSpawntime(119000);
                        BugObj.SetPosition(1280, 200);
                        break;
                    case 19:
                        BugObj.SetSpawntime(123000);
                        BugObj.SetPosition(1280, 430);
                        break;
                    case 20:
                        BugObj.SetSpawntime(132000);
                        BugObj.SetPosition(1280, 430);
                        break;
                    case 21:
                        BugObj.SetSpawntime(136000);
                        BugObj.SetPosition(1280, 200);
                        break;
                    case 22:
                        BugObj.SetSpawntime(142000);
                        BugObj.SetPosition(1280, 430);
                        break;
                    case 23:
                        BugObj.SetSpawntime(146000);
                        BugObj.SetPosition(1280, 200);
                        break;
                    case 24:
                        BugObj.SetSpawntime(150000);
                        BugObj.SetPosition(1280, 5);
                        break;
                    case 25:
                        BugObj.SetSpawntime(156000);
                        BugObj.SetPosition(1280, 200);
                        break;
                    case 26:
                        BugObj.SetSpawntime(161000);
                        BugObj.SetPosition(1280, 430);
                        break;
                    case 27:
                        BugObj.SetSpawntime(173000);
                        BugObj.SetPosition(1280, 200);
                        break;
                    case 28:
                        BugObj.SetSpawntime(177000);
                        BugObj.SetPosition(1280, 5);
                        break;
                    case 29:
                        BugObj.SetSpawntime(182000);
                        BugObj.SetPosition(1280, 430);
                        break;
                    case 30:
                        BugObj.SetSpawntime(187000);
                        BugObj.SetPosition(1280, 430);
                        break;
                    case 31:
                        BugObj.SetSpawntime(191000);
                        BugObj.SetPosition(1280, 200);
                        break;
                    case 32:
                        BugObj.SetSpawntime(195000);
                        BugObj.SetPosition(1280, 5);
                        break;
                    case 33:
                        BugObj.SetSpawntime(197500);
                        BugObj.SetPosition(1280, 200);
                        break;
                    case 34:
                        BugObj.SetSpawntime(203000);
                        BugObj.SetPosition(1280, 430);
                        break;
                    case 35:
                        BugObj.SetSpawntime(209000);
                        BugObj.SetPosition(1280, 430);
                        break;
                    case 36:
                        BugObj.SetSpawntime(213000);
                        BugObj.SetPosition(1280, 200);
                        break;
                    case 37:
                        BugObj.SetSpawntime(218000);
                        BugObj.SetPosition(1280, 5);
                        break;
                    case 38:
                        BugObj.SetSpawntime(227000);
                        BugObj.SetPosition(1280, 430);
                        break;
                    case 39:
                        BugObj.SetSpawntime(232000);
                        BugObj.SetPosition(1280, 200);
                        break;
                    case 40:
                        BugObj.SetSpawntime(238000);
                        BugObj.SetPosition(1280, 5);
                        break;

                }
                // Same setup order as the enemies: screen limit, then content, then add to the
                // list.
                BugObj.SetScreenlimit(graphicsClass.Viewport);
                BugObj.LoadContent(ContentClass, graphicsClass);
                bugList.Add(BugObj);
            }
            // The running total is now 45 + 41 = 86, the value passed to SetTempEnemies at the end
            // of this builder.
            enemies += 41;
            #endregion

            #region Tree

            // The tree kinds get only a spawn time; their position is left to their own classes.
            // None of the tree or bush loops adds to the enemy tally.
            treeList.Clear();

            // Seven Tree entries, with spawn values from 26000 to 215000.
            for (int i = 0; i < 7; i++)
            {
                Tree TreeObj = new Tree();

                switch (i)
                {
                    case 0:
                        TreeObj.SetSpawntime(26000);
                        break;
                    case 1:
                        TreeObj.SetSpawntime(78000);
                        break;
                    case 2:
                        TreeObj.SetSpawntime(114000);
                        break;
                    case 3:
                        TreeObj.SetSpawntime(129000);
                        break;
                    case 4:
                        TreeObj.SetSpawntime(157000);
                        break;
                    case 5:
                        TreeObj.SetSpawntime(198000);
                        break;
                    case 6:
                        TreeObj.SetSpawntime(215000);
                        break;

                }
                TreeObj.SetScreenlimit(graphicsClass.Viewport);
                TreeObj.LoadContent(ContentClass, graphicsClass);
                treeList.Add(TreeObj);
            }

            #endregion

            #region TreeWay2

            tree1List.Clear();

            // Tree1 entry 0 has a spawn value of 0, the earliest scheduled object in this level.
            for (int i = 0; i < 7; i++)
            {
                Tree1 Tree1Obj = new Tree1();

                switch (i)
                {
                    case 0:
                        Tree1Obj.SetSpawntime(0);
                        break;
                    case 1:
                        Tree1Obj.SetSpawntime(50000);
                        break;
                    case 2:
                        Tree1Obj.SetSpawntime(72000);
                        break;
                    case 3:
                        Tree1Obj.SetSpawntime(138000);
                        break;
                    case 4:
                        Tree1Obj.SetSpawntime(154000);
                        break;
                    case 5:
                        Tree1Obj.SetSpawntime(185000);
                        break;
                    case 6:
                        Tree1Obj.SetSpawntime(225000);
                        break;

                }
                Tree1Obj.SetScreenlimit(graphicsClass.Viewport);
                Tree1Obj.LoadContent(ContentClass, graphicsClass);
                tree1List.Add(Tree1Obj);
            }

            #endregion

            #region TreeWay3

            tree2List.Clear();

            // Five Tree2 entries, spread from 10000 to 201000.
            for (int i = 0; i < 5; i++)
            {
                Tree2 Tree2Obj = new Tree2();

                switch (i)
                {
                    case 0:
                        Tree2Obj.SetSpawntime(10000);
                        break;
                    case 1:
                        Tree2Obj.SetSpawntime(90000);
                        break;
                    case 2:
                        Tree2Obj.SetSpawntime(105000);
                        break;
                    case 3:
                        Tree2Obj.SetSpawntime(170000);
                        break;
                    case 4:
                        Tree2Obj.SetSpawntime(201000);
                        break;
                }
                Tree2Obj.SetScreenlimit(graphicsClass.Viewport);
                Tree2Obj.LoadContent(ContentClass, graphicsClass);
                tree2List.Add(Tree2Obj);
            }

            #endregion

            #region Bush

            bushList.Clear();

            // Ten Bush entries. Like the trees, they are only updated, drawn and queued for
            // removal once inactive; they take no part in collisions.
            for (int i = 0; i < 10; i++)
            {
                Bush BushObj = new Bush();

                switch (i)
                {
                    case 0:
                        BushObj.SetSpawntime(3000);
                        break;
                    case 1:
                        BushObj.SetSpawntime(34000);
                        break;
                    case 2:
                        BushObj.SetSpawntime(60000);
                        break;
                    case 3:
                        BushObj.SetSpawntime(95000);
                        break;
                    case 4:
                        BushObj.SetSpawntime(125000);
                        break;
                    case 5:
                        BushObj.SetSpawntime(140000);
                        break;
                    case 6:
                        BushObj.SetSpawntime(170000);
                        break;
                    case 7:
                        BushObj.SetSpawntime(193000);
                        break;
                    case 8:
                        BushObj.SetSpawntime(216000);
                        break;
                    case 9:
                        BushObj.SetSpawntime(238000);
                        break;
                }
                BushObj.SetScreenlimit(graphicsClass.Viewport);
                BushObj.LoadContent(ContentClass, graphicsClass);
                bushList.Add(BushObj);
            }
            #endregion

            #region Bush

            bush1List.Clear();

            // Eight Bush1 entries, handled by Update and Draw in their own loops, separate from
            // Bush.
            for (int i = 0; i < 8; i++)
            {
                Bush1 Bush1Obj = new Bush1();

                switch (i)
                {
                    case 0:
                        Bush1Obj.SetSpawntime(20000);
                        break;
                    case 1:
                        Bush1Obj.SetSpawntime(27000);
                        break;
                    case 2:
                        Bush1Obj.SetSpawntime(80000);
                        break;
                    case 3:
                        Bush1Obj.SetSpawntime(102000);
                        break;
                    case 4:
                        Bush1Obj.SetSpawntime(112000);
                        break;
                    case 5:
                        Bush1Obj.SetSpawntime(177000);
                        break;
                    case 6:
                        Bush1Obj.SetSpawntime(204000);
                        break;
                    case 7:
                        Bush1Obj.SetSpawntime(230000);
                        break;
                }
                Bush1Obj.SetScreenlimit(graphicsClass.Viewport);
                Bush1Obj.LoadContent(ContentClass, graphicsClass);
                bush1List.Add(Bush1Obj);
            }
            #endregion 

            // Health pickups get a coordinate pair and a spawn value through the constructor
            // instead of the setters, and no SetScreenlimit call. Update collects one only when
            // the player overlaps it and its rectangle's x is below 1280.
            HealthUpList.Clear();

            // All three pickups share the coordinates (1281, 320) and differ only by spawn value.
            HealthUp H1 = new HealthUp(1281, 320, 69000);
            HealthUp H2 = new HealthUp(1281, 320, 110000);
            HealthUp H3 = new HealthUp(1281, 320, 210000);

            H1.LoadContent(ContentClass, graphicsClass);
            HealthUpList.Add(H1);
            H2.LoadContent(ContentClass, graphicsClass);
            HealthUpList.Add(H2);
            H3.LoadContent(ContentClass, graphicsClass);
            HealthUpList.Add(H3);

            // Hands the score the tally of 86, presumably the basis for CalcDefeatedEnemies on the
            // score screen.
            LevelScore.SetTempEnemies(enemies);
        }

        /// <summary>
        /// Builds Level2 with the same setup sequence as Level1 but without creating a boss. It
        /// adds 39 Enemy, 41 Bug and 27 Bug1 entries, all counted (39 + 41 + 27 = 107), plus five
        /// health pickups. No tree or bush objects are added, so those lists stay empty.
        /// CurrentBoss is not assigned here and keeps its previous value.
        /// </summary>
        public static void CreateLevel2()
        {
            int enemies = 0;
            SignV = true;
            LevelScreen = true;
            currentLevel = Levels.Level2;
            Sign = new Sign(240000, Levels.Level2);
            Sign.LoadContent(ContentClass, graphicsClass);
          

            Background = new Background(BelriZa.Background.Levels.Level2);

            Background.SetScreenlimit(graphicsClass.Viewport);
            Background.LoadContent(ContentClass, graphicsClass);

            Gui = new GUI();
            Gui.SetScreen(graphicsClass.Viewport);
            Gui.LoadContent(ContentClass, graphicsClass);

            SongLevel = ContentClass.Load<Song>("LV2");

            Blowball = new Player();
            Blowball.SetScreenlimit(graphicsClass.Viewport);
            Blowball.LoadContent(ContentClass, graphicsClass);
            Blowball.SetDefaultPosition();

            enemyList.Clear();
            bugList.Clear();
            bug1List.Clear();
            ladybugList.Clear();
            spiderList.Clear();
            spider1List.Clear();
            airplaneList.Clear();
            treeList.Clear();
            tree1List.Clear();
            tree2List.Clear();
            laserList.Clear();
            wormList.Clear();
            bushList.Clear();
            bush1List.Clear();
            HealthUpList.Clear();

            #region Enemies

            enemyList.Clear();

            // Enemy rows do not follow the index order: index 13 drops back to 15500 after index
            // 12 at 225000. The list follows the index, and each entry carries its own spawn time.
            for (int i = 0; i < 39; i++)
            {
                Enemy EnemyObj = new Enemy();

                switch (i)
                {
                    case 0:
                        EnemyObj.SetSpawntime(4000);
                        EnemyObj.SetPosition(1280, 200);
                        break;
                    case 1:
                        EnemyObj.SetSpawntime(8000);
                        EnemyObj.SetPosition(1280, 300);
                        break;
                    case 2:
                        EnemyObj.SetSpawntime(12000);
                        EnemyObj.SetPosition(1280, 300);
                        break;
                    case 3:
                        EnemyObj.SetSpawntime(20000);
                        EnemyObj.SetPosition(1280, 300);
                        break;
                    case 4:
                        EnemyObj.SetSpawntime(42000);
                        EnemyObj.SetPosition(1280, 300);
                        break;
                    case 5:
                        EnemyObj.SetSpawntime(70000);
                        EnemyObj.SetPosition(1280, 200);
                        break;
                    case 6:
                        EnemyObj.SetSpawntime(87000);
                        EnemyObj.SetPosition(1280, 200);
                        break;
                    case 7:
                        EnemyObj.SetSpawntime(110000);
                        EnemyObj.SetPosition(1280, 300);
                        break;
                    case 8:
                        EnemyObj.SetSpawntime(135000);
                        EnemyObj.SetPosition(1280, 200);
                        break;
                    case 9:
                        EnemyObj.SetSpawntime(158000);
                        EnemyObj.SetPosition(1280, 0);
                        break;
                    case 10:
                        EnemyObj.SetSpawntime(179000);
                        EnemyObj.SetPosition(1280, 200);
                        break;
                    case 11:
                        EnemyObj.SetSpawntime(200000);
                        EnemyObj.SetPosition(1280, 200);
                        break;
                    case 12:
                        EnemyObj.SetSpawntime(225000);
                        EnemyObj.SetPosition(1280, 200);
                        break;
                    case 13:
                        EnemyObj.SetSpawntime(15500);
                        EnemyObj.SetPosition(1280, 300);
                        break;
                    case 14:
                        EnemyObj.SetSpawntime(27000);
                        EnemyObj.SetPosition(1280, 300);
                        break;
                    case 15:
                        EnemyObj.SetSpawntime(33000);
                        EnemyObj.SetPosition(1280, 0);
                        break;
                    case 16:
                        EnemyObj.SetSpawntime(51000);
                        EnemyObj.SetPosition(1280, 0);
                        break;
                    case 17:
                        EnemyObj.SetSpawntime(57000);
                        EnemyObj.SetPosition(1280, 200);
                        break;
                    case 18:
                        EnemyObj.SetSpawntime(60000);
                        EnemyObj.SetPosition(1280, 300);
                        break;
                    case 19:
                        EnemyObj.SetSpawntime(63000);
                        EnemyObj.SetPosition(1280, 300);
                        break;
                    case 20:
                        EnemyObj.SetSpawntime(65000);
                        EnemyObj.SetPosition(1280, 200);
                        break;
                    case 21:
                        EnemyObj.SetSpawntime(72000);
                        EnemyObj.SetPosition(1280, 300);
                        break;
                    case 22:
                        EnemyObj.SetSpawntime(78000);
                        EnemyObj.SetPosition(1280, 200);
                        break;
                    case 23:
                        EnemyObj.SetSpawntime(82000);
                        EnemyObj.SetPosition(1280, 200);
                        break;
                    case 24:
                        EnemyObj.SetSpawntime(92000);
                        EnemyObj.SetPosition(1280, 300);
                        break;
                    case 25:
                        EnemyObj.SetSpawntime(100000);
                        EnemyObj.SetPosition(1280, 200);
                        break;
                    case 26:
                        EnemyObj.SetSpawntime(117500);
                        EnemyObj.SetPosition(1280, 300);
                        break;
                    case 27:
                        EnemyObj.SetSpawntime(125000);
                        EnemyObj.SetPosition(1280, 0);
                        break;
                    case 28:
                        EnemyObj.SetSpawntime(130000);
                        EnemyObj.SetPosition(1280, 0);
                        break;
                    case 29:
                        EnemyObj.SetSpawntime(159500);
                        EnemyObj.SetPosition(1280, 200);
                        break;
                    case 30:
                        EnemyObj.SetSpawntime(163000);
                        EnemyObj.SetPosition(1280, 200);
                        break;
                    case 31:
                        EnemyObj.SetSpawntime(167000);
                        EnemyObj.SetPosition(1280, 300);
                        break;
                    case 32:
                        EnemyObj.SetSpawntime(169000);
                        EnemyObj.SetPosition(1280, 0);
                        break;
                    case 33:
                        EnemyObj.SetSpawntime(183500);
                        EnemyObj.SetPosition(1280, 200);
                        break;
                    case 34:
                        EnemyObj.SetSpawntime(189000);
                        EnemyObj.SetPosition(1280, 0);
                        break;
                    case 35:
                        EnemyObj.SetSpawntime(193000);
                        EnemyObj.SetPosition(1280, 0);
                        break;
                    case 36:
                        EnemyObj.SetSpawntime(215000);
                        EnemyObj.SetPosition(1280, 200);
                        break;
                    case 37:
                        EnemyObj.SetSpawntime(220000);
                        EnemyObj.SetPosition(1280, 300);
                        break;
                    case 38:
                        EnemyObj.SetSpawntime(230000);
                        EnemyObj.SetPosition(1280, 0);
                        break;

                }
                EnemyObj.SetScreenlimit(graphicsClass.Viewport);
                EnemyObj.LoadContent(ContentClass, graphicsClass);
                enemyList.Add(EnemyObj);
            }
            // The running total is now 39.
            enemies += 39;
            #endregion

            #region Bugs
            
            // The bug list was emptied above, so this loop does not clear it again. Its rows
            // mostly repeat Level1's schedule, with a few heights and times changed.
            for (int i = 0; i < 41; i++)
            {
                Bug BugObj = new Bug();

                switch (i)
                {
                    case 0:
                        BugObj.SetSpawntime(6000);
                        BugObj.SetPosition(1280, 5);
                        break;
                    case 1:
                        BugObj.SetSpawntime(10000);
                        BugObj.SetPosition(1280, 200);
                        break;
                    case 2:
                        BugObj.SetSpawntime(13500);
                        BugObj.SetPosition(1280, 5);
                        break;
                    case 3:
                        BugObj.SetSpawntime(23000);
                        BugObj.SetPosition(1280, 200);
                        break;
                    case 4:
                        BugObj.SetSpawntime(28000);
                        BugObj.SetPosition(1280, 5);
                        break;
                    case 5:
                        BugObj.SetSpawntime(35000);
                        BugObj.SetPosition(1280, 430);
                        break;
                    case 6:
                        BugObj.SetSpawntime(40000);
                        BugObj.SetPosition(1280, 430);
                        break;
                    case 7:
                        BugObj.SetSpawntime(44000);
                        BugObj.SetPosition(1280, 200);
                        break;
                    case 8:
                        BugObj.SetSpawntime(49000);
                        BugObj.SetPosition(1280, 5);
                        break;
                    case 9:
                        BugObj.SetSpawntime(55000);
                        BugObj.SetPosition(1280, 430);
                        break;
                    case 10:
                        BugObj.SetSpawntime(67000);
                        BugObj.SetPosition(1280, 5);
                        break;
                    case 11:
                        BugObj.SetSpawntime(74000);
                        BugObj.SetPosition(1280, 200);
                        break;
                    case 12:
                        BugObj.SetSpawntime(84000);
                        BugObj.SetPosition(1280, 430);
                        break;
                    case 13:
                        BugObj.SetSpawntime(90000);
                        BugObj.SetPosition(1280, 5);
                        break;
                    case 14:
                        BugObj.SetSpawntime(97000);
                        BugObj.SetPosition(1280, 430);
                        break;
                    case 15:
                        BugObj.SetSpawntime(103000);
                        BugObj.SetPosition(1280, 200);
                        break;
                    case 16:
                        BugObj.SetSpawntime(108000);
                        BugObj.SetPosition(1280, 200);
                        break;
                    case 17:
                        BugObj.SetSpawntime(113000);
                        BugObj.SetPosition(1280, 430);
                        break;
                    case 18:
                        BugObj.SetSpawntime(119000);
                        BugObj.SetPosition(1280, 200);
                        break;
                    case 19:
                        BugObj.SetSpawntime(123000);
                        BugObj.SetPosition(1280, 430);
                        break;
                    case 20:
                        BugObj.SetSpawntime(132000);
                        BugObj.SetPosition(1280, 430);
                        break;
                    case 21:
                        BugObj.SetSpawntime(137000);
                        BugObj.SetPosition(1280, 5);
                        break;
                    case 22:
                        BugObj.SetSpawntime(142000);
                        BugObj.SetPosition(1280, 430);
                        break;
                    case 23:
                        BugObj.SetSpawntime(146000);
                        BugObj.SetPosition(1280, 200);
                        break;
                    case 24:
                        BugObj.SetSpawntime(150000);
                        BugObj.SetPosition(1280, 5);
                        break;
                    case 25:
                        BugObj.SetSpawntime(156000);
                        BugObj.SetPosition(1280, 200);
                        break;
                    case 26:
                        BugObj.SetSpawntime(161000);
                        BugObj.SetPosition(1280, 430);
                        break;
                    case 27:
                        BugObj.SetSpawntime(172000);
                        BugObj.SetPosition(1280, 200);
                        break;
                    case 28:
                        BugObj.SetSpawntime(177000);
                        BugObj.SetPosition(1280, 5);
                        break;
                    case 29:
                        BugObj.SetSpawntime(182000);
                        BugObj.SetPosition(1280, 430);
                        break;
                    case 30:
                        BugObj.SetSpawntime(187000);
                        BugObj.SetPosition(1280, 430);
                        break;
                    case 31:
                        BugObj.SetSpawntime(191000);
                        BugObj.SetPosition(1280, 200);
                        break;
                    case 32:
                        BugObj.SetSpawntime(195000);
                        BugObj.SetPosition(1280, 200);
                        break;
                    case 33:
                        BugObj.SetSpawntime(197500);
                        BugObj.SetPosition(1280, 5);
                        break;
                    case 34:
                        BugObj.SetSpawntime(203000);
                        BugObj.SetPosition(1280, 430);
                        break;
                    case 35:
                        BugObj.SetSpawntime(209000);
                        BugObj.SetPosition(1280, 430);
                        break;
                    case 36:
                        BugObj.SetSpawntime(213000);
                        BugObj.SetPosition(1280, 200);
                        break;
                    case 37:
                        BugObj.SetSpawntime(218000);
                        BugObj.SetPosition(1280, 5);
                        break;
                    case 38:
                        BugObj.SetSpawntime(227000);
                        BugObj.SetPosition(1280, 430);
                        break;
                    case 39:
                        BugObj.SetSpawntime(232000);
                        BugObj.SetPosition(1280, 200);
                        break;
                    case 40:
                        BugObj.SetSpawntime(238000);
                        BugObj.SetPosition(1280, 5);
                        break;
                    
                }
                BugObj.SetScreenlimit(graphicsClass.Viewport);
                BugObj.LoadContent(ContentClass, graphicsClass);
                bugList.Add(BugObj);
            }
            // The running total is now 39 + 41 = 80.
            enemies += 41;
            #endregion

            #region Bug1

            // Bug1 entries have their own bulletAimingList, which Update checks against the player
            // and prunes through bulletAimingListToDelete.
            for (int i = 0; i < 27; i++)
            {
                Bug1 Bug1Obj = new Bug1();

                switch (i)
                {
                    case 0:
                        Bug1Obj.SetSpawntime(17000);
                        Bug1Obj.SetPosition(1280, 200);
                        break;
                    case 1:
                        Bug1Obj.SetSpawntime(25000);
                        Bug1Obj.SetPosition(1280, 5);
                        break;
                    case 2:
                        Bug1Obj.SetSpawntime(37000);
                        Bug1Obj.SetPosition(1280, 5);
                        break;
                    case 3:
                        Bug1Obj.SetSpawntime(47000);
                        Bug1Obj.SetPosition(1280, 430);
                        break;
                    case 4:
                        Bug1Obj.SetSpawntime(53000);
                        Bug1Obj.SetPosition(1280, 200);
                        break;
                    case 5:
                        Bug1Obj.SetSpawntime(62000);
                        Bug1Obj.SetPosition(1280, 200);
                        break;
                    case 6:
                        Bug1Obj.SetSpawntime(80000);
                        Bug1Obj.SetPosition(1280, 5);
                        break;
                    case 7:
                        Bug1Obj.SetSpawntime(94000);
                        Bug1Obj.SetPosition(1280, 200);
                        break;
                    case 8:
                        Bug1Obj.SetSpawntime(105000);
                        Bug1Obj.SetPosition(1280, 5);
                        break;
                    case 9:
                        Bug1Obj.SetSpawntime(116000);
                        Bug1Obj.SetPosition(1280, 5);
                        break;
                    case 10:
                        Bug1Obj.SetSpawntime(121000);
                        Bug1Obj.SetPosition(1280, 5);
                        break;
                    
                    case 11:
                        Bug1Obj.SetSpawntime(127000);
                        Bug1Obj.SetPosition(1280, 200);
                        break;
                    case 12:
                        Bug1Obj.SetSpawntime(140000);
                        Bug1Obj.SetPosition(1280, 200);
                        break;
                   case 13:
                        Bug1Obj.SetSpawntime(144000);
                        Bug1Obj.SetPosition(1280, 430);
                        break;
                   case 14:
                        Bug1Obj.SetSpawntime(148000);
                        Bug1Obj.SetPosition(1280, 430);
                        break;
                    case 15:
                        Bug1Obj.SetSpawntime(153000);
                        Bug1Obj.SetPosition(1280, 200);
                        break;
                    case 16:
                        Bug1Obj.SetSpawntime(165000);
                        Bug1Obj.SetPosition(1280, 5);
                        break;
                    case 17:
                        Bug1Obj.SetSpawntime(168000);
                        Bug1Obj.SetPosition(1280, 430);
                        break;
                    case 18:
                        Bug1Obj.SetSpawntime(175000);
                        Bug1Obj.SetPosition(1280, 200);
                        break;
                    case 19:
                        Bug1Obj.SetSpawntime(185000);
                        Bug1Obj.SetPosition(1280, 5);
                        break;
                    case 20:
                        Bug1Obj.SetSpawntime(197000);
                        Bug1Obj.SetPosition(1280, 430);
                        break;
                    case 21:
                        Bug1Obj.SetSpawntime(206000);
                        Bug1Obj.SetPosition(1280, 200);
                        break;
                    case 22:
                        Bug1Obj.SetSpawntime(211000);
                        Bug1Obj.SetPosition(1280, 5);
                        break;
                    case 23:
                        Bug1Obj.SetSpawntime(216000);
                        Bug1Obj.SetPosition(1280, 430);
                        break;
                    case 24:
                        Bug1Obj.SetSpawntime(225000);
                        Bug1Obj.SetPosition(1280, 5);
                        break;
                    case 25:
                        Bug1Obj.SetSpawntime(228000);
                        Bug1Obj.SetPosition(1280, 200);
                        break;
                    case 26:
                        Bug1Obj.SetSpawntime(235000);
                        Bug1Obj.SetPosition(1280, 430);
                        break;
                    
                }
                Bug1Obj.SetScreenlimit(graphicsClass.Viewport);
                Bug1Obj.LoadContent(ContentClass, graphicsClass);
                bug1List.Add(Bug1Obj);
            }

            // The running total is now 80 + 27 = 107.
            enemies += 27;
            #endregion

            // Passes the final tally of 107. The pickups created afterwards do not affect it.
            LevelScore.SetTempEnemies(enemies);

            // Five pickups at (1281, 320), spread from spawn value 59000 to 220000.
            HealthUp H1= new HealthUp(1281, 320, 59000);
            H1.LoadContent(ContentClass, graphicsClass);
            HealthUpList.Add(H1);

            HealthUp H2 = new HealthUp(1281, 320, 112000);
            H2.LoadContent(ContentClass, graphicsClass);
            HealthUpList.Add(H2);

            HealthUp H3 = new HealthUp(1281, 320, 162000);
            H3.LoadContent(ContentClass, graphicsClass);
            HealthUpList.Add(H3);

            HealthUp H4 = new HealthUp(1281, 320, 190000);
            H4.LoadContent(ContentClass, graphicsClass);
            HealthUpList.Add(H4);

            HealthUp H5 = new HealthUp(1281, 320, 220000);
            H5.LoadContent(ContentClass, graphicsClass);
            HealthUpList.Add(H5);

        }

        /// <summary>
        /// Builds Level3. It adds Bug1 and Bug entries loaded through LoadContentAlternate instead
        /// of LoadContent, plus Spider and Spider1 entries, and no Enemy entries. The tally adds
        /// 43, 40, 16 and 18, giving 117. Health pickups here sit at height 360 instead of 320.
        /// </summary>
        public static void CreateLevel3()
        {
            int enemies = 0;
            SignV = true;
            LevelScreen = true;
            currentLevel = Levels.Level3;
            Sign = new Sign(240000, Levels.Level3);
            Sign.LoadContent(ContentClass, graphicsClass);
          

            Background = new Background(BelriZa.Background.Levels.Level3);

            Background.SetScreenlimit(graphicsClass.Viewport);
            Background.LoadContent(ContentClass, graphicsClass);

            Gui = new GUI();
            Gui.SetScreen(graphicsClass.Viewport);
            Gui.LoadContent(ContentClass, graphicsClass);

            SongLevel = ContentClass.Load<Song>("LV3");

            enemyList.Clear();
            bugList.Clear();
            bug1List.Clear();
            ladybugList.Clear();
            spiderList.Clear();
            spider1List.Clear();
            airplaneList.Clear();
            treeList.Clear();
            tree1List.Clear();
            tree2List.Clear();
            laserList.Clear();
            wormList.Clear();
            bushList.Clear();
            bush1List.Clear();
            HealthUpList.Clear();

            // The player is created after the lists are emptied here. No other statement in this
            // builder reads Blowball, so the position of this block is free.
            Blowball = new Player();
            Blowball.SetScreenlimit(graphicsClass.Viewport);
            Blowball.LoadContent(ContentClass, graphicsClass);
            Blowball.SetDefaultPosition();

            // Five pickups at (1281, 360), spread from 34000 to 218000.
            HealthUp H1 = new HealthUp(1281, 360, 34000);
            H1.LoadContent(ContentClass, graphicsClass);
            HealthUpList.Add(H1);

            HealthUp H2 = new HealthUp(1281, 360, 71000);
            H2.LoadContent(ContentClass, graphicsClass);
            HealthUpList.Add(H2);

            HealthUp H3 = new HealthUp(1281, 360, 112000);
            H3.LoadContent(ContentClass, graphicsClass);
            HealthUpList.Add(H3);

            HealthUp H4 = new HealthUp(1281, 360, 160000);
            H4.LoadContent(ContentClass, graphicsClass);
            HealthUpList.Add(H4);

            HealthUp H5 = new HealthUp(1281, 360, 218000);
            H5.LoadContent(ContentClass, graphicsClass);
            HealthUpList.Add(H5);

            // Bug1 rows are not in spawn order. For example, index 6 is set to 201000 between
            // entries near 30000 and 36000, and index 42 at 220000 follows index 41 at 227000.
            for (int i = 0; i < 44; i++)
            {
                Bug1 Bug1Obj = new Bug1();

                switch (i)
                {
                    case 0:
                        Bug1Obj.SetSpawntime(8000);
                        Bug1Obj.SetPosition(1280, 200);
                        break;
                    case 1:
                        Bug1Obj.SetSpawntime(12000);
                        Bug1Obj.SetPosition(1280, 430);
                        break;
                    case 2:
                        Bug1Obj.SetSpawntime(18000);
                        Bug1Obj.SetPosition(1280, 430);
                        break;
                    case 3:
                        Bug1Obj.SetSpawntime(24000);
                        Bug1Obj.SetPosition(1280, 200);
                        break;
                    case 4:
                        Bug1Obj.SetSpawntime(26000);
                        Bug1Obj.SetPosition(1280, 5);
                        break;
                    case 5:
                        Bug1Obj.SetSpawntime(30000);
                        Bug1Obj.SetPosition(1280, 200);
                        break;
                    case 6:
                        Bug1Obj.SetSpawntime(201000);
                        Bug1Obj.SetPosition(1280, 200);
                        break;
                    case 7:
                        Bug1Obj.SetSpawntime(36000);
                        Bug1Obj.SetPosition(1280, 430);
                        break;
                    case 8:
                        Bug1Obj.SetSpawntime(42000);
                        Bug1Obj.SetPosition(1280, 200);
                        break;
                    case 9:
                        Bug1Obj.SetSpawntime(45000);
                        Bug1Obj.SetPosition(1280, 5);
                        break;
                    case 10:
                        Bug1Obj.SetSpawntime(47000);
                        Bug1Obj.SetPosition(1280, 430);
                        break;
                    case 11:
                        Bug1Obj.SetSpawntime(50000);
                        Bug1Obj.SetPosition(1280, 5);
                        break;
                    case 12:
                        Bug1Obj.SetSpawntime(54000);
                        Bug1Obj.SetPosition(1280, 430);
                        break;
                    case 13:
                        Bug1Obj.SetSpawntime(57000);
                        Bug1Obj.SetPosition(1280, 200);
                        break;
                    case 14:
                        Bug1Obj.SetSpawntime(63000);
                        Bug1Obj.SetPosition(1280, 5);
                        break;
                    case 15:
                        Bug1Obj.SetSpawntime(69000);
                        Bug1Obj.SetPosition(1280, 430);
                        break;
                    case 16:
                        Bug1Obj.SetSpawntime(73000);
                        Bug1Obj.SetPosition(1280, 5);
                        break;
                    case 17:
                        Bug1Obj.SetSpawntime(81000);
                        Bug1Obj.SetPosition(1280, 430);
                        break;
                    case 18:
                        Bug1Obj.SetSpawntime(87000);
                        Bug1Obj.SetPosition(1280, 200);
                        break;
                    case 19:
                        Bug1Obj.SetSpawntime(91000);
                        Bug1Obj.SetPosition(1280, 5);
                        break;
                    case 20:
                        Bug1Obj.SetSpawntime(95000);
                        Bug1Obj.SetPosition(1280, 200);
                        break;
                    case 21:
                        Bug1Obj.SetSpawntime(97000);
                        Bug1Obj.SetPosition(1280, 430);
                        break;
                    case 22:
                        Bug1Obj.SetSpawntime(108000);
                        Bug1Obj.SetPosition(1280, 430);
                        break;
                    case 23:
                        Bug1Obj.SetSpawntime(118000);
                        Bug1Obj.SetPosition(1280, 430);
                        break;
                    case 24:
                        Bug1Obj.SetSpawntime(127000);
                        Bug1Obj.SetPosition(1280, 200);
                        break;
                    case 25:
                        Bug1Obj.SetSpawntime(131000);
                        Bug1Obj.SetPosition(1280, 200);
                        break;
                    case 26:
                        Bug1Obj.SetSpawntime(138000);
                        Bug1Obj.SetPosition(1280, 200);
                        break;

                    case 27:
                        Bug1Obj.SetSpawntime(142000);
                        Bug1Obj.SetPosition(1280, 5);
                        break;
                    case 28:
                        Bug1Obj.SetSpawntime(151000);
                        Bug1Obj.SetPosition(1280, 430);
                        break;
                    case 29:
                        Bug1Obj.SetSpawntime(153000);
                        Bug1Obj.SetPosition(1280, 200);
                        break;
                    case 30:
                        Bug1Obj.SetSpawntime(162000);
                        Bug1Obj.SetPosition(1280, 5);
                        break;
                    case 31:
                        Bug1Obj.SetSpawntime(170000);
                        Bug1Obj.SetPosition(1280, 430);
                        break;
                    case 32:
                        Bug1Obj.SetSpawntime(174000);
                        Bug1Obj.SetPosition(1280, 200);
                        break;
                    case 33:
                        Bug1Obj.SetSpawntime(178000);
                        Bug1Obj.SetPosition(1280, 5);
                        break;
                    case 34:
                        Bug1Obj.SetSpawntime(180000);
                        Bug1Obj.SetPosition(1280, 200);
                        break;
                    case 35:
                        Bug1Obj.SetSpawntime(185000);
                        Bug1Obj.SetPosition(1280, 430);
                        break;
                    case 36:
                        Bug1Obj.SetSpawntime(196000);
                        Bug1Obj.SetPosition(1280, 430);
                        break;
                    case 37:
                        Bug1Obj.SetSpawntime(202000);
                        Bug1Obj.SetPosition(1280, 5);
                        break;
                    case 38:
                        Bug1Obj.SetSpawntime(208000);
                        Bug1Obj.SetPosition(1280, 200);
                        break;
                    case 39:
                        Bug1Obj.SetSpawntime(214000);
                        Bug1Obj.SetPosition(1280, 430);
                        break;
                    case 40:
                        Bug1Obj.SetSpawntime(221000);
                        Bug1Obj.SetPosition(1280, 200);
                        break;
                    case 41:
                        Bug1Obj.SetSpawntime(227000);
                        Bug1Obj.SetPosition(1280, 430);
                        break;
                    case 42:
                        Bug1Obj.SetSpawntime(220000);
                        Bug1Obj.SetPosition(1280, 430);
                        break;
                    case 43:
                        Bug1Obj.SetSpawntime(334000);
                        Bug1Obj.SetPosition(1280, 200);
                        break;
                }
                Bug1Obj.SetScreenlimit(graphicsClass.Viewport);
                // Uses LoadContentAlternate instead of LoadContent, so these Bug1 entries load
                // different content from Level2's.
                Bug1Obj.LoadContentAlternate(ContentClass, graphicsClass);
                bug1List.Add(Bug1Obj);
            }
            // The running total is now 43.
            enemies+=43;

            // Bug rows are mixed in order too: index 5 is set to 144000 while its neighbours sit
            // near 32000 and 40000.
            for (int i = 0; i < 41; i++)
            {
                Bug BugObj = new Bug();

                switch (i)
                {
                    case 0:
                        BugObj.SetSpawntime(10000);
                        BugObj.SetPosition(1280, 5);
                        break;
                    case 1:
                        BugObj.SetSpawntime(14000);
                        BugObj.SetPosition(1280, 200);
                        break;
                    case 2:
                        BugObj.SetSpawntime(20000);
                        BugObj.SetPosition(1280, 5);
                        break;
                    case 3:
                        BugObj.SetSpawntime(28000);
                        BugObj.SetPosition(1280, 430);
                        break;
                    case 4:
                        BugObj.SetSpawntime(32000);
                        BugObj.SetPosition(1280, 200);
                        break;
                    case 5:
                        BugObj.SetSpawntime(144000);
                        BugObj.SetPosition(1280, 430);
                        break;
                    case 6:
                        BugObj.SetSpawntime(40000);
                        BugObj.SetPosition(1280, 200);
                        break;
                    case 7:
                        BugObj.SetSpawntime(43000);
                        BugObj.SetPosition(1280, 430);
                        break;
                    case 8:
                        BugObj.SetSpawntime(49000);
                        BugObj.SetPosition(1280, 200);
                        break;
                   case 9:
                        BugObj.SetSpawntime(50000);
                        BugObj.SetPosition(1280, 430);
                        break;
                   case 10:
                        BugObj.SetSpawntime(54000);
                        BugObj.SetPosition(1280, 5);
                        break;
                   case 11:
                        BugObj.SetSpawntime(61000);
                        BugObj.SetPosition(1280, 430);
                        break;
                    case 12:
                        BugObj.SetSpawntime(67000);
                        BugObj.SetPosition(1280, 200);
                        break;
                    case 13:
                        BugObj.SetSpawntime(75000);
                        BugObj.SetPosition(1280, 200);
                        break;
                    case 14:
                        BugObj.SetSpawntime(77000);
                        BugObj.SetPosition(1280, 430);
                        break;
                    case 15:
                        BugObj.SetSpawntime(79000);
                        BugObj.SetPosition(1280, 200);
                        break;
                    case 16:
                        BugObj.SetSpawntime(85000);
                        BugObj.SetPosition(1280, 5);
                        break;
                    case 17:
                        BugObj.SetSpawntime(93000);
                        BugObj.SetPosition(1280, 430);
                        break;
                    case 18:
                        BugObj.SetSpawntime(100000);
                        BugObj.SetPosition(1280, 5);
                        break;
                    case 19:
                        BugObj.SetSpawntime(105000);
                        BugObj.SetPosition(1280, 200);
                        break;
                    case 20:
                        BugObj.SetSpawntime(110000);
                        BugObj.SetPosition(1280, 5);
                        break;
                    case 21:
                        BugObj.SetSpawntime(114000);
                        BugObj.SetPosition(1280, 200);
                        break;
                    case 22:
                        BugObj.SetSpawntime(121000);
                        BugObj.SetPosition(1280, 5);
                        break;
                    case 23:
                        BugObj.SetSpawntime(129000);
                        BugObj.SetPosition(1280, 430);
                        break;
                    case 24:
                        BugObj.SetSpawntime(133000);
                        BugObj.SetPosition(1280, 5);
                        break;
                    case 25:
                        BugObj.SetSpawntime(137000);
                        BugObj.SetPosition(1280, 430);
                        break;
                    case 26:
                        BugObj.SetSpawntime(145000);
                        BugObj.SetPosition(1280, 200);
                        break;

                    case 27:
                        BugObj.SetSpawntime(149000);
                        BugObj.SetPosition(1280, 200);
                        break;
                    case 28:
                        BugObj.SetSpawntime(156000);
                        BugObj.SetPosition(1280, 430);
                        break;
                    case 29:
                        BugObj.SetSpawntime(164000);
                        BugObj.SetPosition(1280, 200);
                        break;
                    case 30:
                        BugObj.SetSpawntime(167000);
                        BugObj.SetPosition(1280, 5);
                        break;
                    case 31:
                        BugObj.SetSpawntime(176000);
                        BugObj.SetPosition(1280, 430);
                        break;
                    case 32:
                        BugObj.SetSpawntime(182000);
                        BugObj.SetPosition(1280, 5);
                        break;
                    case 33:
                        BugObj.SetSpawntime(192000);
                        BugObj.SetPosition(1280, 200);
                        break;
                    case 34:
                        BugObj.SetSpawntime(194000);
                        BugObj.SetPosition(1280, 5);
                        break;
                    case 35:
                        BugObj.SetSpawntime(205000);
                        BugObj.SetPosition(1280, 430);
                        break;
                    case 36:
                        BugObj.SetSpawntime(211000);
                        BugObj.SetPosition(1280, 200);
                        break;
                    case 37:
                        BugObj.SetSpawntime(224000);
                        BugObj.SetPosition(1280, 430);
                        break;
                    case 38:
                        BugObj.SetSpawntime(230000);
                        BugObj.SetPosition(1280, 5);
                        break;
                    case 39:
                        BugObj.SetSpawntime(165000);
                        BugObj.SetPosition(1280, 430);
                        break;
                    case 40:
                        BugObj.SetSpawntime(336000);
                        BugObj.SetPosition(1280, 430);
                        break;

                }
                BugObj.SetScreenlimit(graphicsClass.Viewport);
                // Bugs in this level also load through LoadContentAlternate.
                BugObj.LoadContentAlternate(ContentClass, graphicsClass);
                bugList.Add(BugObj);
            }
            // The running total is now 43 + 40 = 83.
            enemies+=40;
            #region Spider
            // Sixteen Spider entries, all starting at (1280, 5). Update checks only their body
            // contact and the player's shots; no spider bullets are read from this kind.
            for (int i = 0; i < 16; i++)
            {
                Spider SpiderObj = new Spider();

                switch (i)
                {
                    case 0:
                        SpiderObj.SetSpawntime(4000);
                        SpiderObj.SetPosition(1280, 5);
                        break;
                    case 1:
                        SpiderObj.SetSpawntime(16000);
                        SpiderObj.SetPosition(1280, 5);
                        break;
                    case 2:
                        SpiderObj.SetSpawntime(30000);
                        SpiderObj.SetPosition(1280, 5);
                        break;
                    case 3:
                        SpiderObj.SetSpawntime(38000);
                        SpiderObj.SetPosition(1280, 5);
                        break;

                    case 4:
                        SpiderObj.SetSpawntime(52000);
                        SpiderObj.SetPosition(1280, 5);
                        break;
                    case 5:
                        SpiderObj.SetSpawntime(59000);
                        SpiderObj.SetPosition(1280, 5);
                        break;
                    case 6:
                        SpiderObj.SetSpawntime(71000);
                        SpiderObj.SetPosition(1280, 5);
                        break;

                    case 7:
                        SpiderObj.SetSpawntime(102000);
                        SpiderObj.SetPosition(1280, 5);
                        break;
                    case 8:
                        SpiderObj.SetSpawntime(123000);
                        SpiderObj.SetPosition(1280, 5);
                        break;
                    case 9:
                        SpiderObj.SetSpawntime(140000);
                        SpiderObj.SetPosition(1280, 5);
                        break;
                    case 10:
                        SpiderObj.SetSpawntime(160000);
                        SpiderObj.SetPosition(1280, 5);
                        break;
                    case 11:
                        SpiderObj.SetSpawntime(173000);
                        SpiderObj.SetPosition(1280, 5);
                        break;
                    case 12:
                        SpiderObj.SetSpawntime(187000);
                        SpiderObj.SetPosition(1280, 5);
                        break;

                    case 13:
                        SpiderObj.SetSpawntime(207000);
                        SpiderObj.SetPosition(1280, 5);
                        break;

                    case 14:
                        SpiderObj.SetSpawntime(216000);
                        SpiderObj.SetPosition(1280, 5);
                        break;
                    case 15:
                        SpiderObj.SetSpawntime(233000);
                        SpiderObj.SetPosition(1280, 5);
                        break;


                }
                SpiderObj.SetScreenlimit(graphicsClass.Viewport);
                SpiderObj.LoadContent(ContentClass, graphicsClass);
                spiderList.Add(SpiderObj);
            }
            // The running total is now 83 + 16 = 99.
            enemies+=16;
            #endregion

            #region Spider1
            // Eighteen Spider1 entries, all starting at (1280, 5). Unlike Spider, each one has a
            // bulletSpider1List that Update checks against the player.
            for (int i = 0; i < 18; i++)
            {
                Spider1 SpiderObj1 = new Spider1();

                switch (i)
                {
                    case 0:
                        SpiderObj1.SetSpawntime(6000);
                        SpiderObj1.SetPosition(1280, 5);
                        break;
                    case 1:
                        SpiderObj1.SetSpawntime(22000);
                        SpiderObj1.SetPosition(1280, 5);
                        break;
                    case 2:
                        SpiderObj1.SetSpawntime(34000);
                        SpiderObj1.SetPosition(1280, 5);
                        break;
                    case 3:
                        SpiderObj1.SetSpawntime(47000);
                        SpiderObj1.SetPosition(1280, 5);
                        break;

                    case 4:
                        SpiderObj1.SetSpawntime(65000);
                        SpiderObj1.SetPosition(1280, 5);
                        break;
                    case 5:
                        SpiderObj1.SetSpawntime(79000);
                        SpiderObj1.SetPosition(1280, 5);
                        break;
                    case 6:
                        SpiderObj1.SetSpawntime(83000);
                        SpiderObj1.SetPosition(1280, 5);
                        break;
                    case 7:
                        SpiderObj1.SetSpawntime(89000);
                        SpiderObj1.SetPosition(1280, 5);
                        break;

                    case 8:
                        SpiderObj1.SetSpawntime(104000);
                        SpiderObj1.SetPosition(1280, 5);
                        break;
                    case 9:
                        SpiderObj1.SetSpawntime(125000);
                        SpiderObj1.SetPosition(1280, 5);
                        break;
                    case 10:
                        SpiderObj1.SetSpawntime(135000);
                        SpiderObj1.SetPosition(1280, 5);
                        break;
                    case 11:
                        SpiderObj1.SetSpawntime(147000);
                        SpiderObj1.SetPosition(1280, 5);
                        break;
                    case 12:
                        SpiderObj1.SetSpawntime(158000);
                        SpiderObj1.SetPosition(1280, 5);
                        break;

                    case 13:
                        SpiderObj1.SetSpawntime(180000);
                        SpiderObj1.SetPosition(1280, 5);
                        break;
                    case 14:
                        SpiderObj1.SetSpawntime(189000);
                        SpiderObj1.SetPosition(1280, 5);
                        break;

                    case 15:
                        SpiderObj1.SetSpawntime(210000);
                        SpiderObj1.SetPosition(1280, 5);
                        break;
                    case 16:
                        SpiderObj1.SetSpawntime(218000);
                        SpiderObj1.SetPosition(1280, 5);
                        break;
                    case 17:
                        SpiderObj1.SetSpawntime(236000);
                        SpiderObj1.SetPosition(1280, 5);
                        break;


                }

                SpiderObj1.SetScreenlimit(graphicsClass.Viewport);
                SpiderObj1.LoadContent(ContentClass, graphicsClass);
                spider1List.Add(SpiderObj1);
            }
            // The running total is now 99 + 18 = 117.
            enemies += 18;
            #endregion



            // Passes the final tally of 117 to the score.
            LevelScore.SetTempEnemies(enemies);
        }

        /// <summary>
        /// Builds Level4 with the Rose boss active from the start. The laser warning sign replaces
        /// the regular sign, and lasers, worms, airplanes and five pickups are scheduled. Only the
        /// 46 airplanes are added to the enemy tally; the lasers and worms are not counted. This
        /// level has no timed end: it finishes when the Rose's health reaches zero.
        /// </summary>
        public static void CreateLevel4()
        {
            int enemies = 0;
            // SignV false keeps the old Sign from updating or drawing, and allows the boss health
            // bar. LaserSignActive starts the warning slide, and the rectangle is reset to x 1280
            // so the slide repeats on every start of this level.
            SignV = false;
            LaserSignActive = true;
            recLaserSign = new Rectangle(1280, 465, texLaserSign.Width, texLaserSign.Height);
            // Selecting Level4 makes Update run the Rose branch on every play frame and makes Draw
            // render the boss while it is active.
            CurrentBoss = BossType.Level4;
            LevelScreen = true;
            currentLevel = Levels.Level4;
          
            Background = new Background(BelriZa.Background.Levels.Level4);

            Background.SetScreenlimit(graphicsClass.Viewport);
            Background.LoadContent(ContentClass, graphicsClass);

            Gui = new GUI();
            Gui.SetScreen(graphicsClass.Viewport);
            Gui.LoadContent(ContentClass, graphicsClass);

            SongLevel = ContentClass.Load<Song>("LV4");

            Blowball = new Player();
            Blowball.SetScreenlimit(graphicsClass.Viewport);
            Blowball.LoadContent(ContentClass, graphicsClass);
            Blowball.SetDefaultPosition();

            enemyList.Clear();
            bugList.Clear();
            bug1List.Clear();
            ladybugList.Clear();
            spiderList.Clear();
            spider1List.Clear();
            airplaneList.Clear();
            treeList.Clear();
            tree1List.Clear();
            tree2List.Clear();
            laserList.Clear();
            wormList.Clear();
            bushList.Clear();
            bush1List.Clear();
            HealthUpList.Clear();

            // The Rose receives 243000 and loads its content at once, because Update and Draw use
            // it on the first play frame.
            BossLevel4 = new Rose(243000);
            BossLevel4.LoadContent(ContentClass, graphicsClass);

           
           
            HealthUp H1 = new HealthUp(1281, 360, 77000);
            H1.LoadContent(ContentClass, graphicsClass);
            HealthUpList.Add(H1);

            HealthUp H2 = new HealthUp(1281, 360, 140000);
            H2.LoadContent(ContentClass, graphicsClass);
            HealthUpList.Add(H2);

            HealthUp H3 = new HealthUp(1281, 360, 210000);
            H3.LoadContent(ContentClass, graphicsClass);
            HealthUpList.Add(H3);

            // H4 and H5 are scheduled only 2000 apart, at 235000 and 237000, both at (1281, 360).
            HealthUp H4 = new HealthUp(1281, 360, 235000);
            H4.LoadContent(ContentClass, graphicsClass);
            HealthUpList.Add(H4);

            HealthUp H5 = new HealthUp(1281, 360, 237000);
            H5.LoadContent(ContentClass, graphicsClass);
            HealthUpList.Add(H5);

            // Twenty-two lasers, all placed at (1280, 0). Most come in runs spaced 2250 apart,
            // such as 2500, 4750 and 7000. Lasers cannot be shot, and touching one in Update sets
            // the player's health to zero.
            for (int i = 0; i < 22; i++)
            {
                Laser LaserObj = new Laser();

                switch (i)
                {
                    case 0:
                        LaserObj.SetSpawntime(2500);
                        LaserObj.SetPosition(1280, 000);
                        break;
                    case 1:
                        LaserObj.SetSpawntime(4750);
                        LaserObj.SetPosition(1280, 000);
                        break;
                    case 2:
                        LaserObj.SetSpawntime(7000);
                        LaserObj.SetPosition(1280, 000);
                        break;
                    case 3:
                        LaserObj.SetSpawntime(24000);
                        LaserObj.SetPosition(1280, 000);
                        break;
                    case 4:
                        LaserObj.SetSpawntime(26250);
                        LaserObj.SetPosition(1280, 000);
                        break;
                    case 5:
                        LaserObj.SetSpawntime(28500);
                        LaserObj.SetPosition(1280, 000);
                        break;
                    case 6:
                        LaserObj.SetSpawntime(48000);
                        LaserObj.SetPosition(1280, 000);
                        break;
                    case 7:
                        LaserObj.SetSpawntime(52250);
                        LaserObj.SetPosition(1280, 000);
                        break;
                    case 8:
                        LaserObj.SetSpawntime(66000);
                        LaserObj.SetPosition(1280, 000);
                        break;
                    case 9:
                        LaserObj.SetSpawntime(68250);
                        LaserObj.SetPosition(1280, 000);
                        break;
                    case 10:
                        LaserObj.SetSpawntime(80000);
                        LaserObj.SetPosition(1280, 000);
                        break;
                    case 11:
                        LaserObj.SetSpawntime(93500);
                        LaserObj.SetPosition(1280, 000);
                        break;
                    case 12:
                        LaserObj.SetSpawntime(99000);
                        LaserObj.SetPosition(1280, 000);
                        break;
                    case 13:
                        LaserObj.SetSpawntime(124000);
                        LaserObj.SetPosition(1280, 000);
                        break;
                    case 14:
                        LaserObj.SetSpawntime(129000);
                        LaserObj.SetPosition(1280, 000);
                        break;
                    case 15:
                        LaserObj.SetSpawntime(133000);
                        LaserObj.SetPosition(1280, 000);
                        break;
                    case 16:
                        LaserObj.SetSpawntime(144000);
                        LaserObj.SetPosition(1280, 000);
                        break;
                    case 17:
                        LaserObj.SetSpawntime(165250);
                        LaserObj.SetPosition(1280, 000);
                        break;
                    case 18:
                        LaserObj.SetSpawntime(167500);
                        LaserObj.SetPosition(1280, 000);
                        break;
                    case 19:
                        LaserObj.SetSpawntime(169750);
                        LaserObj.SetPosition(1280, 000);
                        break;
                    case 20:
                        LaserObj.SetSpawntime(180000);
                        LaserObj.SetPosition(1280, 000);
                        break;
                    case 21:
                        LaserObj.SetSpawntime(185000);
                        LaserObj.SetPosition(1280, 000);
                        break;


                }
                LaserObj.SetScreenlimit(graphicsClass.Viewport);
                LaserObj.LoadContent(ContentClass, graphicsClass);
                laserList.Add(LaserObj);
            }

            // Twenty-six worms. Many come in pairs sharing a spawn value, one at height 20 and one
            // at 470, such as the two at 10500; the others appear singly at 245. Worms are not
            // counted in the tally.
            for (int i = 0; i < 26; i++)
            {
                Worm WormObj = new Worm();

                switch (i)
                {
                    case 0:
                        WormObj.SetSpawntime(10500);
                        WormObj.SetPosition(1280, 20);
                        break;
                    case 1:
                        WormObj.SetSpawntime(10500);
                        WormObj.SetPosition(1280, 470);
                        break;
                    case 2:
                        WormObj.SetSpawntime(34000);
                        WormObj.SetPosition(1280, 20);
                        break;
                    case 3:
                        WormObj.SetSpawntime(34000);
                        WormObj.SetPosition(1280, 470);
                        break;
                    case 4:
                        WormObj.SetSpawntime(36000);
                        WormObj.SetPosition(1280, 245);
                        break;
                    case 5:
                        WormObj.SetSpawntime(61500);
                        WormObj.SetPosition(1280, 245);
                        break;
                    case 6:
                        WormObj.SetSpawntime(73000);
                        WormObj.SetPosition(1280, 245);
                        break;
                    case 7:
                        WormObj.SetSpawntime(75000);
                        WormObj.SetPosition(1280, 20);
                        break;
                    case 8:
                        WormObj.SetSpawntime(75000);
                        WormObj.SetPosition(1280, 470);
                        break;
                    case 9:
                        WormObj.SetSpawntime(77000);
                        WormObj.SetPosition(1280, 245);
                        break;
                    case 10:
                        WormObj.SetSpawntime(97000);
                        WormObj.SetPosition(1280, 20);
                        break;
                    case 11:
                        WormObj.SetSpawntime(97000);
                        WormObj.SetPosition(1280, 470);
                        break;
                    case 12:
                        WormObj.SetSpawntime(114000);
                        WormObj.SetPosition(1280, 245);
                        break;
                    case 13:
                        WormObj.SetSpawntime(131000);
                        WormObj.SetPosition(1280, 20);
                        break;
                    case 14:
                            // Rows from here on repeat the same pattern of paired and single
                            // heights.
                            WormObj.SetSpawntime(131000);
                            WormObj.SetPosition(1280, 470);
                            break;
                    case 15:
                            WormObj.SetSpawntime(154000);
                            WormObj.SetPosition(1280, 20);
                            break;
                    case 16:
                            WormObj.SetSpawntime(154000);
                            WormObj.SetPosition(1280, 470);
                            break;
                    case 17:
                            WormObj.SetSpawntime(157000);
                            WormObj.SetPosition(1280, 245);
                            break;
                    case 18:
                            WormObj.SetSpawntime(178000);
                            WormObj.SetPosition(1280, 470);
                            break;
                    case 19:
                            WormObj.SetSpawntime(182500);
                            WormObj.SetPosition(1280, 245);
                            break;
                    case 20:
                            WormObj.SetSpawntime(204000);
                            WormObj.SetPosition(1280, 20);
                            break;
                    case 21:
                            WormObj.SetSpawntime(204000);
                            WormObj.SetPosition(1280, 470);
                            break;
                    case 22:
                            WormObj.SetSpawntime(207000);
                            WormObj.SetPosition(1280, 245);
                            break;
                    case 23:
                            WormObj.SetSpawntime(210000);
                            WormObj.SetPosition(1280, 470);
                            break;
                    case 24:
                            WormObj.SetSpawntime(210000);
                            WormObj.SetPosition(1280, 20); 
                            break;
                        case 25:
                            WormObj.SetSpawntime(219000);
                            WormObj.SetPosition(1280, 20);
                            break;

                   
                }
                WormObj.SetScreenlimit(graphicsClass.Viewport);
                WormObj.LoadContent(ContentClass, graphicsClass);
                wormList.Add(WormObj);
            }
                
            #region Airplane
            // Forty-six airplanes at heights 0, 5, 190, 200 or 300. Index 45, at 223000, is placed
            // after index 44 at 237000, so the list is not in spawn order.
            for (int i = 0; i < 46; i++)
            {
                Airplane AirplaneObj = new Airplane();

                switch (i)
                {
                    case 0:
                        AirplaneObj.SetSpawntime(12000);
                        AirplaneObj.SetPosition(1280, 200);
                        break;
                    case 1:
                        AirplaneObj.SetSpawntime(16000);
                        AirplaneObj.SetPosition(1280, 5);
                        break;
                    case 2:
                        AirplaneObj.SetSpawntime(18000);
                        AirplaneObj.SetPosition(1280, 300);
                        break;

                    case 3:
                        AirplaneObj.SetSpawntime(21000);
                        AirplaneObj.SetPosition(1280, 0);
                        break;
                    case 4:
                        AirplaneObj.SetSpawntime(23000);
                        AirplaneObj.SetPosition(1280, 200);
                        break;

                    case 5:
                        AirplaneObj.SetSpawntime(32000);
                        AirplaneObj.SetPosition(1280, 300);
                        break;
                    case 6:
                        AirplaneObj.SetSpawntime(38000);
                        AirplaneObj.SetPosition(1280, 200);
                        break;

                    case 7:
                        AirplaneObj.SetSpawntime(42000);
                        AirplaneObj.SetPosition(1280, 000);
                        break;
                    case 8:
                        AirplaneObj.SetSpawntime(46000);
                        AirplaneObj.SetPosition(1280, 200);
                        break;
                    case 9:
                        AirplaneObj.SetSpawntime(54000);
                        AirplaneObj.SetPosition(1280, 200);
                        break;
                    case 10:
                        AirplaneObj.SetSpawntime(59000);
                        AirplaneObj.SetPosition(1280, 0);
                        break;
                    case 11:
                        AirplaneObj.SetSpawntime(64000);
                        AirplaneObj.SetPosition(1280, 200);
                        break;
                    case 12:
                        AirplaneObj.SetSpawntime(72000);
                        AirplaneObj.SetPosition(1280, 300);
                        break;
                    case 13:
                        AirplaneObj.SetSpawntime(84000);
                        AirplaneObj.SetPosition(1280, 200);
                        break;
                    case 14:
                        AirplaneObj.SetSpawntime(87000);
                        AirplaneObj.SetPosition(1280, 200);
                        break;
                    case 15:
                        AirplaneObj.SetSpawntime(91000);
                        AirplaneObj.SetPosition(1280, 200);
                        break;
                    case 16:
                        AirplaneObj.SetSpawntime(104500);
                        AirplaneObj.SetPosition(1280, 0);
                        break;
                    case 17:
                        AirplaneObj.SetSpawntime(107000);
                        AirplaneObj.SetPosition(1280, 300);
                        break;
                    case 18:
                        AirplaneObj.SetSpawntime(110000);
                        AirplaneObj.SetPosition(1280, 0);
                        break;
                    case 19:
                        AirplaneObj.SetSpawntime(117000);
                        AirplaneObj.SetPosition(1280, 300);
                        break;
                    case 20:
                        AirplaneObj.SetSpawntime(122000);
                        AirplaneObj.SetPosition(1280, 000);
                        break;
                    case 21:
                        AirplaneObj.SetSpawntime(127000);
                        AirplaneObj.SetPosition(1280, 200);
                        break;
                    case 22:
                        AirplaneObj.SetSpawntime(136000);
                        AirplaneObj.SetPosition(1280, 0);
                        break;
                    case 23:
                        AirplaneObj.SetSpawntime(139000);
                        AirplaneObj.SetPosition(1280, 200);
                        break;
                    case 24:
                        AirplaneObj.SetSpawntime(142000);
                        AirplaneObj.SetPosition(1280, 300);
                        break;
                    case 25:
                        AirplaneObj.SetSpawntime(148000);
                        AirplaneObj.SetPosition(1280, 200);
                        break;
                    case 26:
                        AirplaneObj.SetSpawntime(151000);
                        AirplaneObj.SetPosition(1280, 300);
                        break;
                    case 27:
                        AirplaneObj.SetSpawntime(160000);
                        AirplaneObj.SetPosition(1280, 0);
                        break;
                    case 28:
                        AirplaneObj.SetSpawntime(163000);
                        AirplaneObj.SetPosition(1280, 200);
                        break;
                    case 29:
                        AirplaneObj.SetSpawntime(173000);
                        AirplaneObj.SetPosition(1280, 0);
                        break;
                    case 30:
                        AirplaneObj.SetSpawntime(176000);
                        AirplaneObj.SetPosition(1280, 300);
                        break;
                    case 31:
                        AirplaneObj.SetSpawntime(178000);
                        AirplaneObj.SetPosition(1280, 000);
                        break;
                    case 32:
                        AirplaneObj.SetSpawntime(188000);
                        AirplaneObj.SetPosition(1280, 200);
                        break;
                    case 33:
                        AirplaneObj.SetSpawntime(190000);
                        AirplaneObj.SetPosition(1280, 000);
                        break;
                    case 34:
                        AirplaneObj.SetSpawntime(193000);
                        AirplaneObj.SetPosition(1280, 200);
                        break;
                    case 35:
                        AirplaneObj.SetSpawntime(196000);
                        AirplaneObj.SetPosition(1280, 300);
                        break;
                    case 36:
                        AirplaneObj.SetSpawntime(201000);
                        AirplaneObj.SetPosition(1280, 000);
                        break;
                    case 37:
                        AirplaneObj.SetSpawntime(203000);
                        AirplaneObj.SetPosition(1280, 200);
                        break;
                    case 38:
                        AirplaneObj.SetSpawntime(213000);
                        AirplaneObj.SetPosition(1280, 0);
                        break;
                    case 39:
                        AirplaneObj.SetSpawntime(216000);
                        AirplaneObj.SetPosition(1280, 300);
                        break;
                    case 40:
                        AirplaneObj.SetSpawntime(220000);
                        AirplaneObj.SetPosition(1280, 200);
                        break;
                    case 41:
                        AirplaneObj.SetSpawntime(226000);
                        AirplaneObj.SetPosition(1280, 200);
                        break;
                    case 42:
                        AirplaneObj.SetSpawntime(229000);
                        AirplaneObj.SetPosition(1280, 0);
                        break;
                    case 43:
                        AirplaneObj.SetSpawntime(233000);
                        AirplaneObj.SetPosition(1280, 300);
                        break;
                    case 44:
                        AirplaneObj.SetSpawntime(237000);
                        AirplaneObj.SetPosition(1280, 190);
                        break;
                    case 45:
                        AirplaneObj.SetSpawntime(223000);
                        AirplaneObj.SetPosition(1280, 300);
                        break;
                }
                AirplaneObj.SetScreenlimit(graphicsClass.Viewport);
                AirplaneObj.LoadContent(ContentClass, graphicsClass);
                airplaneList.Add(AirplaneObj);
            }
            // 46 is the only amount added in this builder, so the score receives 46.
            enemies += 46;
            #endregion


            // Passes the tally of 46. The boss, lasers and worms are outside it.
            LevelScore.SetTempEnemies(enemies);
        }
        #endregion

        #region Update
        /// <summary>
        /// Applies the removal queues filled during Update. Each entity kind is removed first, then
        /// queued bullets are stripped from the bullet lists of the surviving owners, so a removed
        /// owner's bullets leave along with it. It must run after every foreach over these lists
        /// has finished. Each Remove scans its list, so the cost grows with list length times queue
        /// length.
        /// </summary>
        static void DeleteElementFromList()
        {
            foreach (var e in enemyListToDelete)
            {
                enemyList.Remove(e);
            }

            // The same bullet queue is applied to every remaining Enemy and then to every
            // remaining Bug, because both kinds feed bulletListToDelete.
            foreach (var e in enemyList)
            {
                foreach (var b in bulletListToDelete)
                {
                    e.bulletList.Remove(b);
                }
            }

            foreach (var e in bugListToDelete)
            {
                bugList.Remove(e);
            }

            foreach (var e in bugList)
            {
                foreach (var b in bulletListToDelete)
                {
                    e.bulletList.Remove(b);
                }
            }

            foreach (var e in bug1ListToDelete)
            {
                bug1List.Remove(e);
            }

            // Aiming bullets are only ever queued from Bug1, so only the bug1 owners are scanned.
            foreach (var e in bug1List)
            {
                foreach (var b in bulletAimingListToDelete)
                {
                    e.bulletAimingList.Remove(b);
                }
            }

            foreach (var e in ladybugListToDelete)
            {
                ladybugList.Remove(e);
            }

            foreach (var e in spiderListToDelete)
            {
                spiderList.Remove(e);
            }

            foreach (var e in spider1ListToDelete)
            {
                spider1List.Remove(e);
            }

            // Spider bullets come only from Spider1; plain Spider entries have no bullet list that
            // is pruned here.
            foreach (var e in spider1List)
            {
                foreach (var b in bulletSpiderListToDelete)
                {
                    e.bulletSpider1List.Remove(b);
                }
            }
            foreach (var e in airplaneListToDelete)
            {
                airplaneList.Remove(e);
            }

            // Airplane bullets are pruned from the surviving airplanes. The queue also receives
            // the Rose's spent bullets in Level4.
            foreach (var e in airplaneList)
            {
                foreach (var b in bulletAirplaneListToDelete)
                {
                    e.bulletAirplaneList.Remove(b);
                }
            }
            foreach (var e in treeListToDelete)
            {
                treeList.Remove(e);
            }
            foreach (var e in tree1ListToDelete)
            {
                tree1List.Remove(e);
            }
            foreach (var e in tree2ListToDelete)
            {
                tree2List.Remove(e);
            }
            foreach (var e in laserListToDelete)
            {
                laserList.Remove(e);
            }
            foreach (var e in wormListToDelete)
            {
                wormList.Remove(e);
            }

            foreach (var e in bushListToDelete)
            {
                bushList.Remove(e);
            }
            foreach (var e in bush1ListToDelete)
            {
                bush1List.Remove(e);
            }
            foreach (var e in HealthUpToDelete)
            {
                HealthUpList.Remove(e);
            }

            // Removes the player's spent shots. These were queued at the end of the play frame,
            // after every hit test had already set their IsActive flag.
            foreach (var e in bulletPlayerListToDelete)
            {
                Blowball.bulletList.Remove(e);
            }
        }
        /// <summary>
        /// Advances one frame of the active mode. The if/else chain runs at most one of buy screen,
        /// score screen, title card, end screen or play per call, and earlier flags take priority.
        /// Play itself is skipped while the player's death animation runs or while GUI.playerKilled
        /// is set.
        /// </summary>
        public static void Update(GameTime gameTime)
        {
            // Highest priority: while the purchase prompt is up, nothing else updates, including
            // the play clock and music handling.
            if (BuyScreen)
            {
                // Outside trial mode the flag is dropped. After a purchase, the next frame falls
                // through to the other modes, with CreateNewLevel still set from the score screen.
                if (Guide.IsTrialMode)
                {
                    // The lookup uses the pad index stored in Game1. It gives null when no profile
                    // is signed in on that pad, which the first branch below handles.
                    SignedInGamer gamer = Gamer.SignedInGamers[Game1.Index];
                    // X opens the marketplace only for a signed-in Live profile that is not a
                    // guest. With no gamer, an offline profile or a guest, the sign-in guide is
                    // shown instead, with one pane and online-only set to false.
                    if (Microsoft.Xna.Framework.Input.GamePad.GetState(Game1.Index).IsButtonDown(Microsoft.Xna.Framework.Input.Buttons.X))
                    {
                        if (gamer == null)
                        {
                            Guide.ShowSignIn(1, false);
                        }
                        else if (!gamer.IsSignedInToLive || gamer.IsGuest)
                        {
                            Guide.ShowSignIn(1, false);
                        }
                        else
                        {
                            Guide.ShowMarketplace(Game1.Index);
                        }
                    }

                    // B exits only on the frame it is pressed: the stored state from the previous
                    // buy-screen frame must show B up. This stops a B held from the score screen
                    // from quitting at once.
                    if (Microsoft.Xna.Framework.Input.GamePad.GetState(Game1.Index).IsButtonDown(Microsoft.Xna.Framework.Input.Buttons.B))
                        if (gamepadState.IsButtonDown(Microsoft.Xna.Framework.Input.Buttons.B) == false) Game1.exitGame = true;
                    // Stored after the checks, so the next frame compares against this frame's
                    // buttons.
                    gamepadState = GamePad.GetState(Game1.Index);                    
                }
                else BuyScreen = false;             
            }
            else if (showScoreScreen)
            {
                // State is read before the test, so any frame with B down confirms the results.
                gamepadState = GamePad.GetState(Game1.Index);

                // On Level4, confirming opens the end screen. On the other levels it only sets
                // CreateNewLevel; the next play frame, finding TotalLevelTime still at or past
                // 258000, then runs the advance branch.
                if (gamepadState.IsButtonDown(Buttons.B))
                {
                    if (currentLevel == Levels.Level4)
                    {
                        ShowEndscreen = true;
                        showScoreScreen = false;
                        CreateNewLevel = true;
                    }
                    else
                    {
                        CreateNewLevel = true;
                        showScoreScreen = false;
                    }
                }   
            }
            else if (LevelScreen)
            {

                // Milliseconds is the millisecond part of ElapsedGameTime, so fractions are
                // dropped. A 16.7 ms frame subtracts 16, and the 5000 ms card lasts 313 such
                // frames.
                ScreenLevelTime -= gameTime.ElapsedGameTime.Milliseconds;

                if (ScreenLevelTime <= 0)
                {
                    LevelScreen = false;
                    // The level song starts exactly when the card closes, so the music lines up
                    // with play frames.
                    MediaPlayer.Play(SongLevel);
                }
                
            }
            else if (ShowEndscreen)
            {
                // Same millisecond countdown as the title card, starting from 20000.
                EndscreenTime -= gameTime.ElapsedGameTime.Milliseconds;

                if (EndscreenTime <= 0)
                {
                    ShowEndscreen = false;
                    MediaPlayer.Stop();
                    EndscreenTime = 20000;
                    // The timer is restored before DoReset is raised, so a new run shows the end
                    // screen for the full 20000 ms.
                    Game1.DoReset = true;
                }
            }
            else
            {

                // During the death animation only the player advances. The play clock, enemies and
                // cleanup all pause.
                if (Player.DeathAnimation)
                {
                    Blowball.Update(gameTime);
                }
                else
                {
                    // The GUI is updated with the player before its playerKilled flag is read, so
                    // a death detected on this call already stops the rest of the frame.
                    Gui.Update(Blowball);
                    if (GUI.playerKilled == false)
                    {
                        // Every queue is cleared here, so entries from earlier frames never reach
                        // DeleteElementFromList twice.
                        bulletListToDelete.Clear();
                        enemyListToDelete.Clear();
                        bugListToDelete.Clear();
                        bug1ListToDelete.Clear();
                        ladybugListToDelete.Clear();
                        spiderListToDelete.Clear();
                        spider1ListToDelete.Clear();
                        airplaneListToDelete.Clear();
                        treeListToDelete.Clear();
                        tree1ListToDelete.Clear();
                        tree2ListToDelete.Clear();
                        laserListToDelete.Clear();
                        wormListToDelete.Clear();
                        bushListToDelete.Clear();
                        bush1ListToDelete.Clear();
                        bulletPlayerListToDelete.Clear();
                        bulletAimingListToDelete.Clear();
                        bulletSpiderListToDelete.Clear();
                        bulletAirplaneListToDelete.Clear();
                        HealthUpToDelete.Clear();

                        // The clock advances before any entity updates. Only frames that reach
                        // this point count toward the 258000 ms level end.
                        TotalLevelTime += gameTime.ElapsedGameTime.Milliseconds;

                        // The player moves and fires before the collision tests, so this frame's
                        // new shots already take part.
                        Blowball.Update(gameTime);
                        // Same pattern for every enemy kind: queue the inactive ones, otherwise
                        // update, test body contact, test the enemy's bullets, then test the
                        // player's shots.
                        foreach (Enemy Enemie in enemyList)
                        {

                            // Inactive enemies are queued instead of removed, because enemyList is
                            // being enumerated.
                            if (Enemie.IsActive == false)
                            {
                                enemyListToDelete.Add(Enemie);
                            }
                            else
                            {
                                Enemie.Update(gameTime);
                                // A ram costs the player health and removes the enemy as defeated,
                                // but only if the enemy is not already hit and its x is below
                                // 1280. An enemy still at its spawn x of 1280 cannot collide.
                                if (Blowball.CheckCollision(Enemie.recEnemyCollision, Enemie.recEnemyCollision1) && !Enemie.IsHit)
                                {

                                    if (Enemie.recEnemy.X < 1280)
                                    {
                                        // This is the only place in the Enemy loop that calls
                                        // IncEnemiesDefeated; shooting only sets IsHit.
                                        Blowball.DecreaseHealth();
                                        Enemie.IsActive = false;
                                        LevelScore.IncEnemiesDefeated();
                                    }
                                }
                                // Spent enemy bullets are queued for removal; live ones that touch
                                // the player are switched off and cost health.
                                foreach (Bullet bullet in Enemie.bulletList)
                                {
                                    if (!bullet.IsActive)
                                        bulletListToDelete.Add(bullet);
                                    else
                                    {
                                        if (Blowball.CheckCollision(bullet.recBullet))
                                        {
                                            bullet.IsActive = false;
                                            Blowball.DecreaseHealth();
                                        }
                                    }

                                    
                                }
                                // Every player shot that overlaps this frame is deactivated,
                                // because the loop does not break after the first hit. Only IsHit
                                // is set here; LevelScore is not called.
                                if (Enemie.recEnemy.X < 1280 && Enemie.IsHit == false)
                                {
                                    foreach (BulletPlayer bullet in Blowball.bulletList)
                                    {
                                        if (Enemie.CheckCollision(bullet.recBullet)) 
                                        {
                                            bullet.IsActive = false;
                                            Enemie.IsHit = true;
                                        }
                                    }
                                }
                            }
                        }

                        // Bug follows the Enemy pattern exactly and feeds the same
                        // bulletListToDelete queue.
                        foreach (Bug Enemie in bugList)
                        {

                            if (Enemie.IsActive == false)
                            {
                                bugListToDelete.Add(Enemie);
                            }
                            else
                            {
                                Enemie.Update(gameTime);
                                if (Blowball.CheckCollision(Enemie.recEnemyCollision, Enemie.recEnemyCollision1) && !Enemie.IsHit)
                                {

                                    if (Enemie.recEnemy.X < 1280)
                                    {
                                        Blowball.DecreaseHealth();
                                        Enemie.IsActive = false;
                                        LevelScore.IncEnemiesDefeated();
                                    }
                                }

                                foreach (Bullet bullet in Enemie.bulletList)
                                {
                                    if (!bullet.IsActive)
                                        bulletListToDelete.Add(bullet);
                                    else
                                    {
                                        if (Blowball.CheckCollision(bullet.recBullet))
                                        {
                                            bullet.IsActive = false;
                                            Blowball.DecreaseHealth();
                                        }
                                    }


                                }
                                if (Enemie.recEnemy.X < 1280 && Enemie.IsHit == false)
                                {
                                    foreach (BulletPlayer bullet in Blowball.bulletList)
                                    {
                                        if (Enemie.CheckCollision(bullet.recBullet)) 
                                        {
                                            bullet.IsActive = false;
                                            Enemie.IsHit = true;
                                        }
                                    }
                                }
                            }
                        }

                        // Bug1 uses aiming bullets, which go to their own queue.
                        foreach (Bug1 Enemie in bug1List)
                        {

                            if (Enemie.IsActive == false)
                            {
                                bug1ListToDelete.Add(Enemie);
                            }
                            else
                            {
                                Enemie.Update(gameTime);

                                if ((Blowball.CheckCollision(Enemie.recEnemyCollision, Enemie.recEnemyCollision1)) && Enemie.IsHit == false)
                                {
                                    if (Enemie.recEnemy.X < 1280)
                                    {
                                        Blowball.DecreaseHealth();
                                        Enemie.IsActive = false;
                                        LevelScore.IncEnemiesDefeated();
                                    }
                                }

                                foreach (BulletAiming bulletAiming in Enemie.bulletAimingList)
                                {
                                    if (!bulletAiming.IsActive)
                                        bulletAimingListToDelete.Add(bulletAiming);
                                    else
                                    {
                                        if (Blowball.CheckCollision(bulletAiming.recBullet))
                                        {
                                            bulletAiming.IsActive = false;
                                            Blowball.DecreaseHealth();
                                        }
                                    }
                                }


                                if (Enemie.recEnemy.X < 1280 && Enemie.IsHit == false)
                                {
                                    foreach (BulletPlayer bullet in Blowball.bulletList)
                                    {
                                        if (Enemie.CheckCollision(bullet.recBullet)) 
                                        {
                                            bullet.IsActive = false;
                                            Enemie.IsHit = true;
                                        }
                                    }
                                }
                            }
                        }

                        // Ladybug has body contact and player shots but no bullet list checked
                        // here.
                        foreach (Ladybug Enemie in ladybugList)
                        {

                            if (Enemie.IsActive == false)
                            {
                                ladybugListToDelete.Add(Enemie);
                            }
                            else
                            {
                                Enemie.Update(gameTime);
                                if (Blowball.CheckCollision(Enemie.recEnemyCollision, Enemie.recEnemyCollision1) && !Enemie.IsHit)
                                {
                                    if (Enemie.recEnemy.X < 1280)
                                    {
                                        Blowball.DecreaseHealth();
                                        Enemie.IsActive = false;
                                        LevelScore.IncEnemiesDefeated();
                                    }
                                }

                                if (Enemie.recEnemy.X < 1280 && Enemie.IsHit == false)
                                {
                                    foreach (BulletPlayer bullet in Blowball.bulletList)
                                    {
                                        if (Enemie.CheckCollision(bullet.recBullet)) 
                                        {
                                            bullet.IsActive = false;
                                            Enemie.IsHit = true;
                                        }
                                    }
                                }
                            }
                        }

                        // Spider is tested for body contact and player shots only.
                        foreach (Spider Enemie in spiderList)
                        {

                            if (Enemie.IsActive == false)
                            {
                                spiderListToDelete.Add(Enemie);
                            }
                            else
                            {
                                Enemie.Update(gameTime);
                                if (Blowball.CheckCollision(Enemie.recEnemyCollision, Enemie.recEnemyCollision1) && !Enemie.IsHit)
                                {
                                    if (Enemie.recEnemy.X < 1280)
                                    {
                                        Blowball.DecreaseHealth();
                                        Enemie.IsActive = false;
                                        LevelScore.IncEnemiesDefeated();
                                    }
                                }

                                if (Enemie.recEnemy.X < 1280 && Enemie.IsHit == false)
                                {
                                    foreach (BulletPlayer bullet in Blowball.bulletList)
                                    {
                                        if (Enemie.CheckCollision(bullet.recBullet)) 
                                        {
                                            bullet.IsActive = false;
                                            Enemie.IsHit = true;
                                        }
                                    }
                                }
                            }
                        }

                        // Spider1 adds its bulletSpider1List on top of the common tests.
                        foreach (Spider1 Enemie in spider1List)
                        {

                            if (Enemie.IsActive == false)
                            {
                                spider1ListToDelete.Add(Enemie);
                            }
                            else
                            {
                                Enemie.Update(gameTime);
                                if (Blowball.CheckCollision(Enemie.recEnemyCollision, Enemie.recEnemyCollision1) && !Enemie.IsHit)
                                {
                                    if (Enemie.recEnemy.X < 1280)
                                    {
                                        Blowball.DecreaseHealth();
                                        Enemie.IsActive = false;
                                        LevelScore.IncEnemiesDefeated();
                                    }
                                }

                                foreach (BulletSpider bulletSpider in Enemie.bulletSpider1List)
                                {
                                    if (!bulletSpider.IsActive)
                                        bulletSpiderListToDelete.Add(bulletSpider);
                                    else
                                    {
                                        if (Blowball.CheckCollision(bulletSpider.recBullet))
                                        {
                                            bulletSpider.IsActive = false;
                                            Blowball.DecreaseHealth();
                                        }
                                    }
                                }


                                if (Enemie.recEnemy.X < 1280 && Enemie.IsHit == false)
                                {
                                    foreach (BulletPlayer bullet in Blowball.bulletList)
                                    {
                                        if (Enemie.CheckCollision(bullet.recBullet)) 
                                        {
                                            bullet.IsActive = false;
                                            Enemie.IsHit = true;
                                        }
                                    }
                                }
                            }
                        }
                        
                        // An airplane bullet hurts the player if either its main rectangle or its
                        // spread rectangle overlaps.
                        foreach (Airplane Enemie in airplaneList)
                        {

                            if (Enemie.IsActive == false)
                            {
                                airplaneListToDelete.Add(Enemie);
                            }
                            else
                            {
                                Enemie.Update(gameTime);
                                if (Blowball.CheckCollision(Enemie.recEnemyCollision, Enemie.recEnemyCollision1) && !Enemie.IsHit)
                                {
                                    if (Enemie.recEnemy.X < 1280)
                                    {
                                        Blowball.DecreaseHealth();
                                        Enemie.IsActive = false;
                                        LevelScore.IncEnemiesDefeated();
                                    }
                                }

                                foreach (BulletAirplane bulletAirplane in Enemie.bulletAirplaneList)
                                {
                                    if (!bulletAirplane.IsActive)
                                        bulletAirplaneListToDelete.Add(bulletAirplane);
                                    else
                                    {
                                        if (Blowball.CheckCollision(bulletAirplane.recBullet) || Blowball.CheckCollision(bulletAirplane.recBulletSpread))
                                        {
                                            bulletAirplane.IsActive = false;
                                            Blowball.DecreaseHealth();
                                        }
                                    }
                                }


                                if (Enemie.recEnemy.X < 1280 && Enemie.IsHit == false)
                                {
                                    foreach (BulletPlayer bullet in Blowball.bulletList)
                                    {
                                        if (Enemie.CheckCollision(bullet.recBullet)) 
                                        {
                                            bullet.IsActive = false;
                                            Enemie.IsHit = true;
                                        }
                                    }
                                }
                            }
                        }

                        // Lasers cannot be shot and have no IsHit check. Contact is tested against
                        // the static Player.recPlayerPosition, once the laser's x is below 1280.
                        foreach (Laser Enemie in laserList)
                        {

                            if (Enemie.IsActive == false)
                            {
                                laserListToDelete.Add(Enemie);
                            }
                            else
                            {
                                Enemie.Update(gameTime);

                                if (Enemie.CheckCollision(Player.recPlayerPosition) && Enemie.recEnemy.X < 1280)
                                {
                                    Blowball.DecreaseHealth();

                                    // After DecreaseHealth the health is forced to zero, so a
                                    // single laser touch is fatal whatever health remained.
                                    Blowball.Health=0;
                                }

                            }
                        }

                        // A worm stays active after contact, so DecreaseHealth is called again on
                        // every frame of overlap; how much that costs depends on Player.
                        foreach (Worm Enemie in wormList)
                        {

                            if (Enemie.IsActive == false)
                            {
                                wormListToDelete.Add(Enemie);
                            }
                            else
                            {
                                Enemie.Update(gameTime);
                                if (Enemie.CheckCollision(Player.recPlayerPosition) && Enemie.recEnemy.X < 1280)
                                {
                                    Blowball.DecreaseHealth();
                                }
                            }
                        }

                        // Trees and bushes are scenery: they are only updated, or queued once
                        // inactive.
                        foreach (Tree tree in treeList)
                        {
                            if (tree.IsActive == false)
                            {
                                treeListToDelete.Add(tree);
                            }
                            else
                                tree.Update(gameTime);
                        }
                        foreach (Tree1 tree1 in tree1List)
                        {
                            if (tree1.IsActive == false)
                            {
                                tree1ListToDelete.Add(tree1);
                            }
                            else
                                tree1.Update(gameTime);
                        }
                        foreach (Tree2 tree2 in tree2List)
                        {
                            if (tree2.IsActive == false)
                            {
                                tree2ListToDelete.Add(tree2);
                            }
                            else
                                tree2.Update(gameTime);
                        }

                        foreach (Bush bush in bushList)
                        {
                            if (bush.IsActive == false)
                            {
                                bushListToDelete.Add(bush);
                            }
                            else
                                bush.Update(gameTime);
                        }

                        foreach (Bush1 bush1 in bush1List)
                        {
                            if (bush1.IsActive == false)
                            {
                                bush1ListToDelete.Add(bush1);
                            }
                            else
                                bush1.Update(gameTime);
                        }

                        // A pickup is collected when the player overlaps it and its x is below
                        // 1280.
                        foreach (HealthUp health in HealthUpList)
                        {
                            if (health.IsActive == false)
                            {
                                HealthUpToDelete.Add(health);
                            }
                            else
                            {
                                if (Blowball.CheckCollision(health.recHealthUp) && health.recHealthUp.X < 1280)
                                {
                                    Player.HealthSound.Play();
                                    health.IsActive = false;
                                    // Health rises only from below 4. At 4 or more the pickup is
                                    // still consumed and the sound still plays.
                                    if(Blowball.Health<4)Blowball.IncreaseHealth();
                                }   
                                // The pickup is updated even on the frame it was collected; it is
                                // only queued for removal on a later frame.
                                health.Update(gameTime);
                            }
                        }
                        // Boss handling runs after the regular enemies. Only the Level1 and Level4
                        // cases exist.
                        switch (CurrentBoss)
                        {
                            case BossType.Level1:
                                // Boss bullets reuse the Enemy bullet queue and the same hit rule
                                // against the player.
                                foreach (Bullet bullet in BossLevel1.bulletList)
                                {
                                    if (!bullet.IsActive)
                                        bulletListToDelete.Add(bullet);
                                    else
                                    {
                                        if (Blowball.CheckCollision(bullet.recBullet))
                                        {
                                            bullet.IsActive = false;
                                            Blowball.DecreaseHealth();
                                        }
                                    }


                                }
                                // The break below limits the boss to one player hit per frame,
                                // unlike the regular enemies.
                                foreach (BulletPlayer bullet in Blowball.bulletList)
                                {
                                    if (BossLevel1.CheckCollision(bullet.recBullet)) 
                                    {
                                        bullet.IsActive = false;
                                        BossLevel1.DecreaseHealth();

                                        // The test is for exactly zero, so a health value below
                                        // zero would not set IsKilled.
                                        if (BossLevel1.Health == 0)
                                        {
                                            BossLevel1.IsKilled = true;
                                            BossWin.Play();
                                        }
                                        // Leaves the loop after the first hit, so other
                                        // overlapping shots stay active this frame.
                                        break;
                                    }
                                }
                                // Returning here skips the player-shot cleanup,
                                // DeleteElementFromList, the background and sign updates, and the
                                // level-end checks for the rest of this frame.
                                if (!BossLevel1.IsActive)
                                    return;

                                BossLevel1.Update(gameTime);
                                break;
                            // The Rose's bullets reuse the airplane bullet queue and the
                            // main-or-spread hit test.
                            case BossType.Level4:
                                foreach (var bulletAirplane in BossLevel4.bulletAirplaneList)
                                {
                                    if (!bulletAirplane.IsActive)
                                        bulletAirplaneListToDelete.Add(bulletAirplane);
                                    else
                                    {
                                        if (Blowball.CheckCollision(bulletAirplane.recBullet) || Blowball.CheckCollision(bulletAirplane.recBulletSpread))
                                        {
                                            bulletAirplane.IsActive = false;
                                            Blowball.DecreaseHealth();
                                        }
                                    }
                                }

                                

                                foreach (var bulletPlayer in Blowball.bulletList)
                                {
                                    // Hits count only while the background is not scrolling, the
                                    // same condition under which Draw shows the boss health bar.
                                    if (BossLevel4.CheckCollision(bulletPlayer.recBullet) && Background.scrolling == false) 
                                    {
                                        BossLevel4.EnemyHit.Play();
                                        bulletPlayer.IsActive = false;
                                        BossLevel4.DecreaseHealth();
                                        // Moves the bar's source rectangle one cell right. With 21
                                        // cells, the bar shows one cell per hit taken so far.
                                        recHealthBossesAnim.X += (texHealthBosses.Width / 21);

                                        // The Rose's defeat ends Level4 through the score screen.
                                        // The timed end below excludes Level4, so this is the path
                                        // that sets showScoreScreen for it.
                                        if (BossLevel4.Health == 0)
                                        {
                                            BossLevel4.IsActive = false;
                                            CurrentBoss = BossType.None;
                                            showScoreScreen = true;
                                            // The ranking uses Game1.currentLevel, which for
                                            // Level4 is the level being finished.
                                            LevelScore.CalcNewRanking(Game1.currentLevel);
                                            MediaPlayer.Stop();
                                            Player.BossBarriere = false;
                                        }
                                        // As with the Level1 boss, at most one shot is counted per
                                        // frame.
                                        break;
                                    }
                                }
                                // On the kill frame the boss is already inactive, so this return
                                // also skips the rest of that frame's cleanup and checks.
                                if (!BossLevel4.IsActive)
                                    return;
                                BossLevel4.Update(gameTime);
                                break;
                        }

                        // Player shots switched off by any test above are queued last, after all
                        // hit checks.
                        foreach (BulletPlayer bullet in Blowball.bulletList)
                        {
                            if (!bullet.IsActive)
                                bulletPlayerListToDelete.Add(bullet);
                            else
                            {
                            }
                        }

                        // Runs only after every foreach over the live lists has ended.
                        DeleteElementFromList();
                        Background.Update(gameTime);

                        // Skipped in Level4, where SignV is false.
                        if (SignV)
                            Sign.Update(gameTime);

                        if (LaserSignActive)
                        {
                            // Moves 2 pixels per frame regardless of frame time. A 400-pixel sign
                            // starting at 1280 needs x below -400, which takes 841 frames.
                            recLaserSign.X -= 2;
                            if(recLaserSign.X < -texLaserSign.Width)LaserSignActive = false;
                        }
                        //Level beenden
                        if (TotalLevelTime >= 258000 && CreateNewLevel == false && currentLevel != Levels.Level4)
                        {
                            // The timed path: once 258000 ms of play have accumulated on Level1 to
                            // Level3, the results open and the ranking is computed. Setting
                            // showScoreScreen diverts the following frames to the score branch.
                            showScoreScreen = true;
                            LevelScore.CalcNewRanking(Game1.currentLevel);
                        }

                        else if (TotalLevelTime >= 258000 && CreateNewLevel == true)
                        {
                            // Reached on the first play frame after the results are confirmed.
                            // Game1.currentLevel moves one step forward and the new value is
                            // saved. A Game1.currentLevel of Level4 matches no branch, and only
                            // the flag is cleared.
                            if (Game1.currentLevel == Levels.Level1)
                            {
                                // In trial mode, finishing Level1 opens the buy screen and returns
                                // before the advance, leaving CreateNewLevel true.
                                if (Guide.IsTrialMode) {BuyScreen = true; return;}
                                
                                // The save copy is updated together with the live value, so the
                                // save records where to resume.
                                Game1.currentLevel = Levels.Level2;
                                Game1.saveGame.nextLevel = Levels.Level2;
                                // Saving happens only when the save device is ready; otherwise the
                                // advance exists only in memory.
                                if (Global.SaveDevice.IsReady)
                                {
                                    Global.SaveDevice.SaveAsync(
                                    Global.containerName,
                                    Global.fileName_level,
                                    stream =>
                                    {
                                        // Two lines are written: the enum name from ToString, such
                                        // as Level2, and then firstStart. Disposing the writer
                                        // flushes both.
                                        using (StreamWriter writer = new StreamWriter(stream))
                                        {
                                            writer.WriteLine(Game1.saveGame.nextLevel);
                                            writer.WriteLine(Game1.saveGame.firstStart);
                                        }
                                    });
                                }
                                // Music stops so that the next level's title card starts in
                                // silence until its own song plays.
                                MediaPlayer.Stop();
                            }
                            else if (Game1.currentLevel == Levels.Level2)
                            {
                                Game1.currentLevel = Levels.Level3;
                                Game1.saveGame.nextLevel = Levels.Level3;
                                if (Global.SaveDevice.IsReady)
                                {
                                    Global.SaveDevice.SaveAsync(
                                    Global.containerName,
                                    Global.fileName_level,
                                    stream =>
                                    {
                                        using (StreamWriter writer = new StreamWriter(stream))
                                        {
                                            writer.WriteLine(Game1.saveGame.nextLevel);
                                            writer.WriteLine(Game1.saveGame.firstStart);
                                        }
                                    });
                                }
                                MediaPlayer.Stop();
                            }
                            else if (Game1.currentLevel == Levels.Level3)
                            {
                                Game1.currentLevel = Levels.Level4;
                                Game1.saveGame.nextLevel = Levels.Level4;
                                if (Global.SaveDevice.IsReady)
                                {
                                    Global.SaveDevice.SaveAsync(
                                    Global.containerName,
                                    Global.fileName_level,
                                    stream =>
                                    {
                                        using (StreamWriter writer = new StreamWriter(stream))
                                        {
                                            writer.WriteLine(Game1.saveGame.nextLevel);
                                            writer.WriteLine(Game1.saveGame.firstStart);
                                        }
                                    });
                                }
                                MediaPlayer.Stop();
                            }
                            // Cleared after any branch, so the advance runs once per confirmation.
                            CreateNewLevel = false;
                        }
                    }
                }
            }
        }
        #endregion

        #region Draw
        /// <summary>
        /// Renders the same modes as Update, but checks LevelScreen before showScoreScreen and
        /// ShowEndscreen. The play view is drawn in call order from back to front: background,
        /// scenery, signs, boss, enemies, pickups, player, foreground, boss bar, GUI. Under
        /// SpriteBatch's default deferred mode, later calls appear on top.
        /// </summary>
        public static void Draw(SpriteBatch spriteBatch)
        {
            if (BuyScreen)
            {
                spriteBatch.Draw(texBuyScreen, recBuyScreen, Color.White);
            }
            else if (LevelScreen)
            {
                DrawLevelscreen(currentLevel, spriteBatch);
            }
            else if (showScoreScreen)
            {
                // The four cases differ only in the level passed to GetLevelScore.
                switch(currentLevel)
                {
                    case Levels.Level1:
                        spriteBatch.Draw(texScore, new Vector2(0, 0), Color.White);
                        // The labels are padded with spaces so the values line up. The four lines
                        // sit at x 50, at heights 217, 347, 477 and 627.
                        spriteBatch.DrawString(font, "Accuracy:                " + LevelScore.CalcAccuracy().ToString() + " %", new Vector2(50, 217), Color.White);
                        spriteBatch.DrawString(font, "Health Lost:             " + LevelScore.CalcHealth().ToString(), new Vector2(50, 347), Color.White);
                        spriteBatch.DrawString(font, "Enemies Defeated:        " + LevelScore.CalcDefeatedEnemies().ToString() + " %", new Vector2(50, 477), Color.White);
                        spriteBatch.DrawString(font, "Overall:                 " + (LevelScore.GetLevelScore(Levels.Level1)), new Vector2(50, 627), Color.White);
                        break;
                    case Levels.Level2:
                        spriteBatch.Draw(texScore, new Vector2(0, 0), Color.White);
                        spriteBatch.DrawString(font, "Accuracy:                " + LevelScore.CalcAccuracy().ToString() + " %", new Vector2(50, 217), Color.White);
                        spriteBatch.DrawString(font, "Health Lost:             " + LevelScore.CalcHealth().ToString(), new Vector2(50, 347), Color.White);
                        spriteBatch.DrawString(font, "Enemies Defeated:        " + LevelScore.CalcDefeatedEnemies().ToString() + " %", new Vector2(50, 477), Color.White);
                        spriteBatch.DrawString(font, "Overall:                 " + (LevelScore.GetLevelScore(Levels.Level2)), new Vector2(50, 627), Color.White);
                        break;
                    case Levels.Level3:
                        spriteBatch.Draw(texScore, new Vector2(0, 0), Color.White);
                        spriteBatch.DrawString(font, "Accuracy:                " + LevelScore.CalcAccuracy().ToString() + " %", new Vector2(50, 217), Color.White);
                        spriteBatch.DrawString(font, "Health Lost:             " + LevelScore.CalcHealth().ToString(), new Vector2(50, 347), Color.White);
                        spriteBatch.DrawString(font, "Enemies Defeated:        " + LevelScore.CalcDefeatedEnemies().ToString() + " %", new Vector2(50, 477), Color.White);
                        spriteBatch.DrawString(font, "Overall:                 " + (LevelScore.GetLevelScore(Levels.Level3)), new Vector2(50, 627), Color.White);
                        break;
                    case Levels.Level4:
                        spriteBatch.Draw(texScore, new Vector2(0, 0), Color.White);
                        spriteBatch.DrawString(font, "Accuracy:                " + LevelScore.CalcAccuracy().ToString() + " %", new Vector2(50, 217), Color.White);
                        spriteBatch.DrawString(font, "Health Lost:             " + LevelScore.CalcHealth().ToString(), new Vector2(50, 347), Color.White);
                        spriteBatch.DrawString(font, "Enemies Defeated:        " + LevelScore.CalcDefeatedEnemies().ToString() + " %", new Vector2(50, 477), Color.White);
                        spriteBatch.DrawString(font, "Overall:                 " + (LevelScore.GetLevelScore(Levels.Level4)), new Vector2(50, 627), Color.White);
                        break;

                }
            }
            else if (ShowEndscreen)
            {
                // Drawn at the origin at its own size while the 20000 ms end countdown runs in
                // Update.
                spriteBatch.Draw(texEndScreen, recEndScreen, Color.White);
            }
            else
            {
                // Background first, so everything else covers it.
                Background.Draw(spriteBatch);

                foreach (Tree tree in treeList)
                    tree.Draw(spriteBatch);

                foreach (Tree1 tree in tree1List)
                    tree.Draw(spriteBatch);

                foreach (Tree2 tree in tree2List)
                    tree.Draw(spriteBatch);

                foreach (Bush bush in bushList)
                    bush.Draw(spriteBatch);

                foreach (Bush1 bush1 in bush1List)
                    bush1.Draw(spriteBatch);

                // The regular sign and the laser warning both draw behind the boss and the
                // enemies.
                if (SignV)
                    Sign.Draw(spriteBatch);

                if (LaserSignActive)
                    spriteBatch.Draw(texLaserSign, recLaserSign, Color.White);

                // Each boss draws only while active, so the defeated Rose disappears on the frame
                // after its health reaches zero.
                switch (CurrentBoss)
                {
                    case BossType.Level1:
                        if (BossLevel1.IsActive)
                            BossLevel1.Draw(spriteBatch);
                        break;
                    case BossType.Level4:
                        if (BossLevel4.IsActive)
                        {
                            BossLevel4.Draw(spriteBatch);
                        }
                        break;
                }

                // Enemy kinds draw in a fixed order, so later kinds overlap earlier ones where
                // they meet.
                foreach (Enemy Enemie in enemyList)
                    Enemie.Draw(spriteBatch);
                foreach (Bug Bug in bugList)
                    Bug.Draw(spriteBatch);
                foreach (Bug1 Bug1 in bug1List)
                    Bug1.Draw(spriteBatch);
                foreach (Ladybug Ladybug in ladybugList)
                    Ladybug.Draw(spriteBatch);
                foreach (Spider Spider in spiderList)
                    Spider.Draw(spriteBatch);
                foreach (Spider1 Spider in spider1List)
                    Spider.Draw(spriteBatch);
                foreach (Airplane Airplane in airplaneList)
                    Airplane.Draw(spriteBatch);
                foreach (Laser Laser in laserList)
                    Laser.Draw(spriteBatch);
                foreach (Worm Worm in wormList)
                    Worm.Draw(spriteBatch);
                foreach (HealthUp item in HealthUpList)
                    item.Draw(spriteBatch);

                // The player draws over the enemies, and the background foreground layer covers
                // the player.
                Blowball.Draw(spriteBatch);
                Background.DrawForeground(spriteBatch);
                // The bar appears on Level4 only after SignV is false, while the Rose is active
                // and the background is still. These are the same conditions under which hits
                // count, so the bar is visible exactly when damage can be dealt.
                if(Game1.currentLevel == Levels.Level4 && SignV == false)
                {
                    if(BossLevel4.IsActive)
                        if(Background.scrolling == false)spriteBatch.Draw(texHealthBosses, recHealthBosses,recHealthBossesAnim, Color.White);
                }
                // The GUI draws last, above every game object.
                Gui.Draw(spriteBatch);
            }
        }
        /// <summary>
        /// Draws the chosen level's title card into recLevel. A Levels value outside the four cases
        /// draws nothing.
        /// </summary>
        public static void DrawLevelscreen(Levels level, SpriteBatch spriteBatch)
        {
            switch(level)
            {
                case Levels.Level1:
                    spriteBatch.Draw(texLevel1, recLevel, Color.White);
                    break;
                case Levels.Level2:
                    spriteBatch.Draw(texLevel2, recLevel, Color.White);
                    break;
                case Levels.Level3:
                    spriteBatch.Draw(texLevel3, recLevel, Color.White);
                    break;
                case Levels.Level4:
                    spriteBatch.Draw(texLevel4, recLevel, Color.White);
                    break;

            }
         }
        #endregion
    }
}
