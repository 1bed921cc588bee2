/*
 * Follows the game's start: the intro, the title screen, and the save files written on the first
 * start and read on later ones. Files are edited between two TestGame instances on the same folder
 * to check what a later start loads, keeps and resets.
 */
using System.IO;
using Microsoft.Xna.Framework.Media;
using Xunit;

namespace BelriZa.Tests
{
    public class StartTests
    {
        [Fact]
        public void IntroFadesIntoTitleScreen()
        {
            TestGame game = new TestGame();
            Assert.Equal(1280, game.GraphicsDevice.PresentationParameters.BackBufferWidth);
            Assert.Equal(720, game.GraphicsDevice.PresentationParameters.BackBufferHeight);
            // The intro is still up after 300 steps, and the title screen shows 20 steps later;
            // the title then fades in until alpha reaches 255.
            game.Step(2);
            Assert.True(Game1.showIntroScreen);
            Assert.Equal(MediaState.Playing, MediaPlayer.State);

            game.Step(300);
            Assert.True(Game1.showIntroScreen);
            game.Step(20);
            Assert.True(Game1.showTitleScreen);
            game.StepUntil(() => Game1.alpha >= 255);
            Assert.True(Game1.showTitleScreen);
        }

        [Fact]
        public void FirstStartWritesDefaultsAndLaterStartReadsThem()
        {
            TestGame game = new TestGame();
            game.StepUntil(() => Game1.showTitleScreen);
            game.Press("Start");
            // Start on the first run writes the defaults: Level1 with True in the second line, no
            // rankings, and 1 as the first options line.
            Assert.Equal(new[] { "Level1", "True" }, File.ReadAllLines(game.SaveFile(Global.fileName_level)));
            Assert.Equal(new[] { "none", "none", "none", "none" }, File.ReadAllLines(game.SaveFile(Global.fileName_ranking)));
            Assert.Equal("1", File.ReadAllLines(game.SaveFile(Global.fileName_options))[0]);

            // Erster Start: 5 s Ansichtshinweis, dann das Hauptmenue
            game.Step(300);
            Assert.False(Game1.showMainMenu);
            game.Step(20);
            Assert.True(Game1.showMainMenu);
            // Once the hint has been shown, the second line of the level file turns False.
            Assert.Equal(new[] { "Level1", "False" }, File.ReadAllLines(game.SaveFile(Global.fileName_level)));

            string[] options = File.ReadAllLines(game.SaveFile(Global.fileName_options));
            options[0] = "0.5";
            options[2] = "0.9";
            File.WriteAllLines(game.SaveFile(Global.fileName_options), options);
            File.WriteAllLines(game.SaveFile(Global.fileName_ranking), new[] { "gold", "none", "bronze", "none" });

            TestGame again = new TestGame(game.SaveFolder);
            again.StepUntil(() => Game1.showTitleScreen);
            again.Press("Start");
            Assert.True(Game1.showMainMenu);
            Assert.Equal(0.5f, Game1.saveGame.volMusic);
            Assert.Equal(0.5f, MediaPlayer.Volume, 3);
            Assert.Equal(0.9f, Game1.saveGame.Scale);
            Assert.Equal(Ranking.gold, Game1.saveGame.LV1Ranking);
            Assert.Equal(Ranking.bronze, Game1.saveGame.LV3Ranking);
        }

        [Fact]
        public void MissingOptionsKeepProgressAndBrokenFilesAreReset()
        {
            TestGame game = new TestGame();
            // Only the level and ranking files exist here, and the start keeps the saved Level3
            // and gold although the options are missing.
            Directory.CreateDirectory(Path.GetDirectoryName(game.SaveFile(Global.fileName_level)));
            File.WriteAllLines(game.SaveFile(Global.fileName_level), new[] { "Level3", "False" });
            File.WriteAllLines(game.SaveFile(Global.fileName_ranking), new[] { "gold", "none", "none", "none" });
            game.StepUntil(() => Game1.showTitleScreen);
            game.Press("Start");
            Assert.True(Game1.showMainMenu);
            Assert.Equal(LevelCreator.Levels.Level3, Game1.saveGame.nextLevel);
            Assert.Equal("Level3", File.ReadAllLines(game.SaveFile(Global.fileName_level))[0]);
            Assert.Equal("gold", File.ReadAllLines(game.SaveFile(Global.fileName_ranking))[0]);

            // Kaputte Daten werden auf die Vorgaben gesetzt, ohne ein weiteres Speichergeraet
            File.WriteAllLines(game.SaveFile(Global.fileName_options), new[] { "abc" });
            TestGame again = new TestGame(game.SaveFolder);
            again.StepUntil(() => Game1.showTitleScreen);
            again.Press("Start");
            Assert.Equal("1", File.ReadAllLines(again.SaveFile(Global.fileName_options))[0]);
            Assert.Single(again.Components, c => c is EasyStorage.SaveDevice);
        }
    }
}
