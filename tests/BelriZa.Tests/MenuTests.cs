/*
 * Drives the main menu and its options through TestGame, asserting on the game's static state and
 * on the files in the save folder. Each test starts a fresh TestGame, reaches the menu, sends pad
 * presses, then checks screen flags, cursor rows and saved values. Cursor rows lie 77 pixels
 * apart, from 100 to 562, and in the trial the row at 177 is passed over. The exit test runs the
 * real game loop with a scripted VirtualPad instead.
 */
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Xunit;

namespace BelriZa.Tests
{
    public class MenuTests
    {
        static void PressTimes(TestGame game, string button, int times)
        {
            for (int i = 0; i < times; i++)
                game.Press(button);
        }

        [Fact]
        public void StartOnPadOneOpensMainMenuWithMusic()
        {
            TestGame game = new TestGame();
            game.StepUntil(() => Game1.showTitleScreen);
            // Index starts on Two, so the assertion below shows that Start on pad one is what sets
            // it to One.
            Game1.Index = PlayerIndex.Two;
            game.Press("Start");
            Assert.Equal(PlayerIndex.One, Game1.Index);
            Assert.False(Game1.showTitleScreen);
            Assert.Same(MainMenu.MenuSong, MediaPlayer.Queue.ActiveSong);
            Assert.True(MediaPlayer.IsRepeating);
            game.StepUntil(() => Game1.showMainMenu);
            Assert.True(MainMenu.showMenu);

            // Enter gilt nur einmal: das Pad eins steuert
            TestGame again = new TestGame();
            again.StepUntil(() => Game1.showTitleScreen);
            // Enter is fed in by adding it to the private static key list of MonoGame's Keyboard
            // for one step. It is removed afterwards so that no later step or test sees it held.
            List<Keys> keys = (List<Keys>)typeof(Keyboard).GetField("_keys", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            keys.Add(Keys.Enter);
            again.Step();
            keys.Remove(Keys.Enter);
            Assert.Equal(PlayerIndex.One, Game1.Index);
        }

        [Fact]
        public void CursorWrapsAndSkipsContinueInTrial()
        {
            TestGame game = new TestGame();
            game.ToMainMenu();
            Assert.True(Guide.IsTrialMode);
            // One DPadDown from 100 lands on 254, not 177, because the trial passes over that row.
            // Four more reach 562 (331, 408, 485, 562), one more wraps to 100, and DPadUp wraps
            // back to 562.
            Assert.Equal(100, MainMenu.recCursor.Y);
            game.Press("DPadDown");
            Assert.Equal(254, MainMenu.recCursor.Y);
            PressTimes(game, "DPadDown", 4);
            Assert.Equal(562, MainMenu.recCursor.Y);
            game.Press("DPadDown");
            Assert.Equal(100, MainMenu.recCursor.Y);
            game.Press("DPadUp");
            Assert.Equal(562, MainMenu.recCursor.Y);
            PressTimes(game, "DPadUp", 4);
            Assert.Equal(254, MainMenu.recCursor.Y);
            // VirtualPad negates the stick's Y for SDL, so "stick 0 1" pushes up. From 254 that
            // passes over 177 and lands on 100.
            game.Pad.Apply("stick 0 1");
            game.Step();
            game.Pad.Apply("stick 0 0");
            game.Step();
            Assert.Equal(100, MainMenu.recCursor.Y);
        }

        [Fact]
        public void HelpCreditsScoreOpenWithAAndCloseWithB_BuyScreenWithY()
        {
            TestGame game = new TestGame();
            game.ToMainMenu();
            // Three presses up from 100 wrap to 562, then 485, then 408, the help row. The two
            // DPadDown presses after help is closed reach credits at 485 and the score at 562.
            PressTimes(game, "DPadUp", 3);
            Assert.Equal(408, MainMenu.recCursor.Y);
            game.Press("A");
            Assert.True(MainMenu.showHelp);
            game.Press("B");
            Assert.True(MainMenu.showMenu);
            Assert.False(MainMenu.showHelp);

            game.Press("DPadDown");
            game.Press("A");
            Assert.True(MainMenu.showCredits);
            game.Press("B");
            Assert.False(MainMenu.showCredits);

            game.Press("DPadDown");
            game.Press("A");
            Assert.True(MainMenu.showScore);
            game.Press("B");
            Assert.False(MainMenu.showScore);
            Assert.True(MainMenu.showMenu);

            // X on the buy screen leaves the trial on, since Guide.ShowMarketplace does nothing.
            // Only B goes back to the menu.
            game.Press("Y");
            Assert.False(MainMenu.showMenu);
            game.Press("X");
            Assert.True(Guide.IsTrialMode);
            Assert.False(MainMenu.showMenu);
            game.Press("B");
            Assert.True(MainMenu.showMenu);
        }

        static TestGame ToOptions()
        {
            TestGame game = new TestGame();
            game.ToMainMenu();
            PressTimes(game, "DPadDown", 2);
            Assert.Equal(331, MainMenu.recCursor.Y);
            game.Press("A");
            Assert.True(MainMenu.showOptions);
            return game;
        }

        [Fact]
        public void OptionsStayWithinTheirBounds()
        {
            TestGame game = ToOptions();
            Options options = game.MainMenu.MenuOptions;
            // The music volume changes in steps of 0.1 (five presses take it to 0.5 below). Eleven
            // DPadLeft presses, one more than the ten from 1 to 0, check that it stops at 0.
            game.Press("DPadRight");
            Assert.Equal(1f, options.newSettings.volMusic);
            PressTimes(game, "DPadLeft", 11);
            Assert.Equal(0f, options.newSettings.volMusic);
            Assert.Equal(443, options.newSettings.vecDotMusic.X);

            game.Press("DPadDown");
            PressTimes(game, "DPadLeft", 11);
            Assert.Equal(0f, SoundEffect.MasterVolume);
            PressTimes(game, "DPadRight", 11);
            Assert.Equal(1f, SoundEffect.MasterVolume, 3);
            Assert.Equal(656, options.newSettings.vecDotSFX.X);

            game.Press("DPadDown");
            // Scale starts at 1 and moves in steps of 0.05, as the next test shows. Four DPadRight
            // presses would pass 1.15, so this checks that cap, and fourteen DPadLeft presses
            // check the 0.5 floor.
            PressTimes(game, "DPadRight", 4);
            Assert.Equal(1.15f, Game1.saveGame.Scale, 3);
            PressTimes(game, "DPadLeft", 14);
            Assert.Equal(0.5f, Game1.saveGame.Scale, 3);

            game.Press("DPadDown");
            PressTimes(game, "DPadLeft", 13);
            Assert.Equal(-120, Game1.saveGame.xPos);
            game.Press("DPadDown");
            PressTimes(game, "DPadRight", 14);
            Assert.Equal(130, Game1.saveGame.yPos);
        }

        [Fact]
        public void OptionsAKeepsAndWrites_BThrowsAway_YSetsDefaults()
        {
            TestGame game = ToOptions();
            Options options = game.MainMenu.MenuOptions;
            PressTimes(game, "DPadLeft", 5);
            game.Press("A");
            Assert.True(MainMenu.showMenu);
            Assert.Equal(0.5f, Game1.saveGame.volMusic, 3);
            Assert.Equal(0.5f, float.Parse(File.ReadAllLines(game.SaveFile(Global.fileName_options))[0]), 3);

            // The scale reaches saveGame at once: it is 0.9 before any A. B sets it back to 1,
            // while newSettings still holds the 0.5 kept before.
            game.Press("A");
            PressTimes(game, "DPadDown", 2);
            PressTimes(game, "DPadLeft", 2);
            Assert.Equal(0.9f, Game1.saveGame.Scale, 3);
            game.Press("B");
            Assert.Equal(1f, Game1.saveGame.Scale);
            Assert.Equal(0.5f, options.newSettings.volMusic, 3);

            game.Press("A");
            game.Press("Y");
            Assert.Equal(1f, options.newSettings.volMusic);
            game.Press("A");
            Assert.Equal(1f, Game1.saveGame.volMusic);
            Assert.Equal("1", File.ReadAllLines(game.SaveFile(Global.fileName_options))[0]);
        }

        [Fact]
        public void RankingsScreenShowsEachLevelsRanking()
        {
            TestGame game = new TestGame();
            game.ToMainMenu();
            // A second TestGame on the same folder reads the rankings written here when it starts.
            // One DPadUp from 100 wraps to the score row at 562.
            File.WriteAllLines(game.SaveFile(Global.fileName_ranking), new[] { "gold", "none", "bronze", "silver" });
            TestGame again = new TestGame(game.SaveFolder);
            again.ToMainMenu();
            again.Press("DPadUp");
            again.Press("A");
            Assert.True(MainMenu.showScore);
            Assert.Equal("GOLD", MainMenu.strLV1);
            Assert.Equal("NONE", MainMenu.strLV2);
            Assert.Equal("BRONZE", MainMenu.strLV3);
            Assert.Equal("SILVER", MainMenu.strLV4);
            Assert.Same(MainMenu.texSilver, MainMenu.texLV4);
        }
    
        [Fact]
        public void ExitInMainMenuEndsTheProgram()
        {
            // The script's waits are counted down in game time. After them, DPadDown and A pick
            // the row at 254, which in the trial is the exit.
            Game1 game = new Game1();
            TestGame.UseSaveFolder(game);
            VirtualPad pad = new VirtualPad(game, new StringReader(
                "wait 5500\npress Start\nwait 100\nrelease Start\nwait 5500\npress DPadDown\nwait 100\nrelease DPadDown\nwait 100\npress A\n"));
            game.Components.Add(pad);
            // The timer calls Exit after 60 seconds so that Run returns even if the menu never
            // ends the program.
            using (new Timer(_ => game.Exit(), null, 60000, Timeout.Infinite))
                game.Run();
            // The virtual joystick is static and shared by every VirtualPad in the process, so A
            // is released here; left pressed, it would carry into later tests.
            pad.Apply("release A");
            Assert.True(Game1.exitGame);
        }
    }
}
