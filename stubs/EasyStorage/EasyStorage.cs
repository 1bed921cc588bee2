// Stand-in for EasyStorage, the save-device library the game calls (no registry serves it).
// Only the members the game uses, doing the real work on files: one folder per container
// under the user's data folder, one file per file name. A save is written when it is called.
using System;
using System.IO;
using Microsoft.Xna.Framework;

namespace EasyStorage
{
    public enum Language { English, German }

    public enum SaveDeviceEventResponse { Nothing, Force }

    public class SaveDeviceEventArgs : EventArgs
    {
        public SaveDeviceEventResponse Response { get; set; }
    }

    public static class EasyStorageSettings
    {
        // Der Ersatz zeigt keine Dialoge, die zu uebersetzen waeren
        public static void SetSupportedLanguages(params Language[] languages) { }
    }

    public interface IAsyncSaveDevice
    {
        bool IsReady { get; }
        bool IsBusy { get; }
        void SaveAsync(string containerName, string fileName, Action<Stream> saveAction);
        bool FileExists(string containerName, string fileName);
        void Load(string containerName, string fileName, Action<Stream> loadAction);
    }

    public abstract class SaveDevice : GameComponent, IAsyncSaveDevice
    {
        public event EventHandler<EventArgs> DeviceSelected;
        public event EventHandler<SaveDeviceEventArgs> DeviceSelectorCanceled;
        public event EventHandler<SaveDeviceEventArgs> DeviceDisconnected;

        // Der Ordner des Geraets, sobald es gewaehlt ist
        string rootFolder;
        bool prompt;

        protected SaveDevice() : base(null) { }

        public bool IsReady { get { return rootFolder != null; } }
        public bool IsBusy { get; private set; }

        public void PromptForDevice()
        {
            prompt = true;
        }

        // Die Wahl geschieht beim naechsten Update, wie beim Geraete-Dialog
        public override void Update(GameTime gameTime)
        {
            if (!prompt) return;
            prompt = false;
            string folder = ChooseFolder();
            if (string.IsNullOrEmpty(folder))
            {
                SaveDeviceEventArgs args = new SaveDeviceEventArgs();
                if (DeviceSelectorCanceled != null) DeviceSelectorCanceled(this, args);
                if (args.Response != SaveDeviceEventResponse.Nothing) prompt = true;
            }
            else
            {
                rootFolder = folder;
                if (DeviceSelected != null) DeviceSelected(this, EventArgs.Empty);
            }
        }

        protected abstract string ChooseFolder();

        string PathOf(string containerName, string fileName)
        {
            if (!IsReady) throw new InvalidOperationException("No save device selected.");
            return Path.Combine(rootFolder, containerName, fileName);
        }

        public void SaveAsync(string containerName, string fileName, Action<Stream> saveAction)
        {
            string path = PathOf(containerName, fileName);
            IsBusy = true;
            try
            {
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                using (FileStream stream = File.Create(path))
                    saveAction(stream);
            }
            finally
            {
                IsBusy = false;
            }
        }

        public bool FileExists(string containerName, string fileName)
        {
            return File.Exists(PathOf(containerName, fileName));
        }

        public void Load(string containerName, string fileName, Action<Stream> loadAction)
        {
            using (FileStream stream = File.OpenRead(PathOf(containerName, fileName)))
                loadAction(stream);
        }
    }

    // Das gemeinsame Geraet aller Spieler: der Datenordner des Benutzers
    public class SharedSaveDevice : SaveDevice
    {
        protected override string ChooseFolder()
        {
            return Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create);
        }
    }
}
