using Launcher.Extension.Utils;
using Newtonsoft.Json.Linq;
using System;
using System.Diagnostics;
using System.Windows;
using System.Windows.Threading;

namespace Launcher.Extension.Services
{
    public static class InitilizationLauncher
    {
        internal static string Name;
        private static Window _loadingScreen;

        public static void SetName(string name)
            => Name = name;

        public static void ShowLoadingScreen(Application application, Type window)
        {
            // The loading screen is the only window until the main one exists: closing it must not end the app.
            application.ShutdownMode = ShutdownMode.OnExplicitShutdown;
            _loadingScreen = (Window)Activator.CreateInstance(window);
            _loadingScreen.Show();
            application.Dispatcher.Invoke(() => { }, DispatcherPriority.Render);
        }

        public static void CloseLoadingScreen()
        {
            _loadingScreen.Close();
            Application.Current.ShutdownMode = ShutdownMode.OnLastWindowClose;
        }

        // An outdated launcher points to the new version and exits.
        public static void CheckUpdate(string version, string url)
        {
            JObject update = JObject.Parse(WebRequestExt.SendRequest(url, null));
            if ((string)update["Version"] == version)
                return;
            MessageBox.Show($"Version {update["Version"]} is out.", Name);
            Process.Start((string)update["UrlDownload"]);
            Environment.Exit(0);
        }
    }
}
