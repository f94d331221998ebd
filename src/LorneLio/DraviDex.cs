using App.Strings;
using GalviMex;
using Launcher.Extension.Services;
using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Windows;


namespace LorneLio

{
    public class App : Application
    {
        private bool _contentLoaded;

        private void OnStartup_RunLauncher(object sender, StartupEventArgs e)
        {
            InitilizationLauncher.ShowLoadingScreen(this, typeof(Windows.LoadingScreen));
            SetInitializationLauncher();
            LauncherData.Init();
            InitilizationLauncher.CloseLoadingScreen();
            Windows.MainWindow mainWindow = new Windows.MainWindow();
            mainWindow.ShowDialog();
        }

        private void SetInitializationLauncher()
        {
            InitilizationLauncher.SetName(StringTable.핆());
            InitilizationLauncher.CheckUpdate(Settings.Version, Settings.UrlLauncherUpdate);
        }

        [GeneratedCode("PresentationBuildTasks", "4.0.0.0")]
        [DebuggerNonUserCode]
        public void InitializeComponent()
        {
            if (_contentLoaded)
                return;
            _contentLoaded = true;
            base.Startup += OnStartup_RunLauncher;
            Application.LoadComponent(this, new Uri(StringTable.핀(), UriKind.Relative));
        }

        [GeneratedCode("PresentationBuildTasks", "4.0.0.0")]
        [STAThread]
        [DebuggerNonUserCode]
        public static void Main()
        {
            App app = new App();
            app.InitializeComponent();
            app.Run();
        }
    }

    public static class Settings
    {
        public static string Version = StringTable.핥();
        public static string UrlLauncherUpdate = StringTable.픳();
        public static string UrlLauncher = StringTable.핮();
    }
}
