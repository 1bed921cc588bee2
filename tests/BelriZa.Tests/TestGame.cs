using System;
using System.Collections.Generic;
using System.IO;
using EasyStorage;
using Microsoft.Xna.Framework;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BelriZa.Tests
{
    // Game1 wie Program.Main es erzeugt, mit dem Pad-Ersatz; Update wird mit Spielzeit getrieben
    public class TestGame : Game1
    {
        // Nie freigeben: Dispose beendet SDL, und das naechste Spiel stuerzt ab
        static readonly List<Game> games = new List<Game>();
        public readonly VirtualPad Pad;
        public readonly string SaveFolder;

        public TestGame(string saveFolder = null)
        {
            // The save folder is chosen before RunOneFrame so the game's first frame already sees
            // it.
            SaveFolder = UseSaveFolder(this, saveFolder);
            Pad = new VirtualPad(this, null);
            Components.Add(Pad);
            RunOneFrame();
        }

        // Jedes Spiel bekommt einen eigenen Speicherordner und waehlt sein Geraet neu
        public static string UseSaveFolder(Game game, string saveFolder = null)
        {
            games.Add(game);
            // Without a folder a new temporary one is made; passing an earlier game's folder lets
            // it read that game's saves.
            saveFolder = saveFolder ?? Directory.CreateTempSubdirectory("belriza").FullName;
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", saveFolder);
            Global.SaveDevice = null;
            return saveFolder;
        }

        public string SaveFile(string fileName)
        {
            return Path.Combine(SaveFolder, Global.containerName, fileName);
        }

        public void Step(int count = 1, int milliseconds = 16)
        {
            // 16 ms per step, so 300 steps are 4.8 s of game time.
            for (int i = 0; i < count; i++)
                Update(new GameTime(TimeSpan.Zero, TimeSpan.FromMilliseconds(milliseconds)));
        }

        public void StepUntil(Func<bool> done, int milliseconds = 16)
        {
            // The cap of 100000 steps, about 1600 s at 16 ms, turns a condition that never holds
            // into a failed assert instead of a hang.
            for (int i = 0; i < 100000 && !done(); i++)
                Step(1, milliseconds);
            Assert.True(done());
        }

        public void Press(string button)
        {
            // Press and release each get their own frame so the game sees the button go down and
            // come up.
            Pad.Apply("press " + button);
            Step();
            Pad.Apply("release " + button);
            Step();
        }

        // Intro abwarten, auf dem Titel Start druecken
        public void ToMainMenu()
        {
            StepUntil(() => showTitleScreen);
            Press("Start");
            StepUntil(() => showMainMenu);
        }

        // Neues Spiel: Story, dann 5 s der Levelbildschirm, dann das Spiel
        public void ToPlay()
        {
            ToMainMenu();
            Press("A");
            StepUntil(() => !showStoryScreen);
            StepUntil(() => !LevelCreator.LevelScreen);
        }

        // Fuer Tests, die nur den Ablauf der Level betreffen
        public static void ClearEnemies()
        {
            LevelCreator.enemyList.Clear();
            LevelCreator.bugList.Clear();
            LevelCreator.bug1List.Clear();
            LevelCreator.spiderList.Clear();
            LevelCreator.spider1List.Clear();
            LevelCreator.airplaneList.Clear();
            LevelCreator.laserList.Clear();
            LevelCreator.wormList.Clear();
        }
    }
}
