/*
 * Stores the game folder path in the current user's registry, under a key named after
 * InitilizationLauncher.Name. The user can pick that folder in a dialog, and a folder counts as an
 * installed game only if it contains version.txt.
 */
using Launcher.Extension.Services;
using Microsoft.Win32;
using System.IO;
using System.Windows.Forms;

namespace Launcher.Extension.Utils
{
    public static class GameFolder
    {
        private const string VersionFile = "version.txt";

        // Kept in HKCU\Software\<launcher name> so that it survives a restart.
        public static string PathToGame
        {
            get
            {
                // OpenSubKey returns null when the key does not exist, so the getter returns null
                // until a folder has been saved.
                using (RegistryKey key = Registry.CurrentUser.OpenSubKey(@"Software\" + InitilizationLauncher.Name))
                    return key?.GetValue(nameof(PathToGame)) as string;
            }
            set
            {
                using (RegistryKey key = Registry.CurrentUser.CreateSubKey(@"Software\" + InitilizationLauncher.Name))
                    key.SetValue(nameof(PathToGame), value);
            }
        }

        public static bool ChoosePathGame(bool gameNotFound)
        {
            using (FolderBrowserDialog dialog = new FolderBrowserDialog())
            {
                dialog.Description = gameNotFound ? "The game was not found. Choose the game folder." : "Choose the game folder.";
                if (dialog.ShowDialog() != DialogResult.OK)
                    return false;
                // The chosen path is saved even if it lacks version.txt; GetVersionGame checks for
                // the file afterwards.
                PathToGame = dialog.SelectedPath;
                return true;
            }
        }

        // The installed client's version is the devblog name in version.txt.
        public static bool GetVersionGame(bool choosePath)
        {
            string path = PathToGame;
            if (path != null && File.Exists(Path.Combine(path, VersionFile)))
                return true;
            // Passing false checks the newly chosen folder once without reopening the dialog. A
            // cancelled dialog, or a folder still without version.txt, gives false.
            return choosePath && ChoosePathGame(true) && GetVersionGame(false);
        }

        /// <summary>
        /// This expects PathToGame to be set and version.txt to exist, as after GetVersionGame
        /// returns true; Trim drops a trailing newline.
        /// </summary>
        public static string GetCurrentVersion()
            => File.ReadAllText(Path.Combine(PathToGame, VersionFile)).Trim();
    }
}
