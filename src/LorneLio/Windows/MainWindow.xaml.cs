using App.Strings;
using GalviMex;
using Launcher.Extension.Enums;
using Launcher.Extension.JsonModels.Lite;
using Launcher.Extension.Services;
using Launcher.Extension.Utils;
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;
using System.Windows.Threading;
using Wpf.Ui.Extensions;
using Application = System.Windows.Application;
using Brushes = System.Windows.Media.Brushes;
using Button = System.Windows.Controls.Button;
using Color = System.Windows.Media.Color;
using ColorConverter = System.Windows.Media.ColorConverter;
using Image = System.Windows.Controls.Image;
using MessageBox = System.Windows.MessageBox;
using TextBox = System.Windows.Controls.TextBox;

namespace LorneLio.Windows
{
    public class MainWindow : Window, global::System.Windows.Markup.IComponentConnector
    {
        private ClientDownloader _clientDownloader;
        internal Image VkImage;
        internal Image DiscordImage;
        internal Image ShopImage;
        internal Wpf.Ui.Controls.Button CloseButton;
        internal Grid StartPanel;
        internal Grid FirstServerGrid;
        internal Ellipse FirstServerIndicator;
        internal TextBlock FirstServerName;
        internal TextBlock FirstServerOnline;
        internal Grid SecondServerGrid;
        internal Ellipse SecondServerIndicator;
        internal TextBlock SecondServerName;
        internal TextBlock SecondServerOnline;
        internal Grid ThirdServerGrid;
        internal Ellipse ThirdServerIndicator;
        internal TextBlock ThirdServerName;
        internal TextBlock ThirdServerOnline;
        internal Wpf.Ui.Controls.Button PlayButton;
        internal Image ChoosePathImage;
        internal Grid DownloadPanel;
        internal TextBlock StatusText;
        internal ProgressBar DownloadProgressBar;
        internal Image ProgressIndicatorImage;
        internal TextBlock PromocodeText;
        internal TextBlock VersionText;
        private bool _contentLoaded;

        public MainWindow()
            => this.InitializeComponent();

        private void MouseLeftButtonDown_Drag(object sender, MouseButtonEventArgs e)
            => this.DragMove();

        private void OnClickSocial(object sender, RoutedEventArgs e)
        {
            if ((sender as Button).Tag == null)
                return;
            string tag = (sender as Button).Tag.ToString();
            if (string.IsNullOrWhiteSpace(tag))
                return;
            OpenWebPage(tag);
        }

        private static void OpenWebPage(string url)
        {
            if (!Uri.TryCreate(url, UriKind.Absolute, out Uri uri)
                || (uri.Scheme != Uri.UriSchemeHttp && uri.Scheme != Uri.UriSchemeHttps))
                return;
            Process.Start(uri.AbsoluteUri);
        }

        private void OnLoaded_CreateServerList(object sender, RoutedEventArgs e)
            => this.CreateServerList();

        private void CreateServerList()
        {
            if (LauncherData.Information.Servers.Count == 0)
                return;
            LauncherInformation.ServerInfo server = LauncherData.Information.Servers[0];
            this.FirstServerOnline.Text = string.Format(StringTable.핅(), server.Online, server.MaxOnline);
            this.FirstServerName.Text = server.Name;
            this.FirstServerIndicator.Fill = server.ColorBrush.ToBrush();
            if (LauncherData.Information.Servers.Count > 1)
            {
                server = LauncherData.Information.Servers[1];
                this.SecondServerGrid.Visibility = Visibility.Visible;
                this.SecondServerOnline.Text = string.Format(StringTable.햄(), server.Online, server.MaxOnline);
                this.SecondServerName.Text = server.Name;
                this.SecondServerIndicator.Fill = server.ColorBrush.ToBrush();
            }
            if (LauncherData.Information.Servers.Count <= 2)
                return;
            server = LauncherData.Information.Servers[2];
            this.ThirdServerGrid.Visibility = Visibility.Visible;
            this.ThirdServerOnline.Text = string.Format(StringTable.햄(), server.Online, server.MaxOnline);
            this.ThirdServerName.Text = server.Name;
            this.ThirdServerIndicator.Fill = server.ColorBrush.ToBrush();
        }

        private void SetPathDownloadToPatch(Button button, string devblogName)
        {
            if (LauncherData.Information.DevBlogs.Any(item => item.DevblogName == devblogName))
                button.Tag = LauncherData.Information.DevBlogs.First(item => item.DevblogName == devblogName).UrlDownload;
            else
                MessageBox.Show(StringTable.핓() + devblogName);
        }

        private void OnLoaded_AddVersionInApp(object sender, RoutedEventArgs e)
        {
            this.VersionText.Text = Settings.Version + StringTable.핕();
        }

        private void PlayClick(object sender, RoutedEventArgs e)
        {
            if (!GameFolder.GetVersionGame(true))
                return;
            
            if (LauncherData.Information.DevBlogs.Any(item => item.DevblogName == GameFolder.GetCurrentVersion()))
            {
                this.ShowDownloadPanel();
                LauncherInformation.Devblog updateByVersion = LauncherData.Information.DevBlogs.First(item => item.DevblogName == GameFolder.GetCurrentVersion());
                this._clientDownloader = new ClientDownloader(updateByVersion.UrlUpdateDownload, GameFolder.PathToGame);
                this._clientDownloader.UpdatedStatusProgress += this.Update_Status;
                this._clientDownloader.UpdatedDownloadProgress += this.Download_Progress;
                Task.Run(this.StartDownload);
            }
        }

        private void Download_Progress(double percentage, double progress) =>
            this.Update(string.Format(StringTable.햧(), percentage), percentage, Status.None);

        private void Update_Status(Status status)
        {
            switch (status)
            {
                case Status.Completed:
                    this.Update(StringTable.할(), 0.0, status, true);
                    break;
                case Status.Error:
                    this.Update(StringTable.픶(), 0.0, status, true);
                    break;
                case Status.ErrorHash:
                    this.Update(StringTable.핛(), 0.0, status, true);
                    break;
                case Status.InProccess:
                    this.Update(StringTable.핉(), 100.0, status);
                    break;
                case Status.InProccessDownload:
                    this.Update(StringTable.핉(), 100.0, status);
                    break;
                case Status.InProccessUpdate:
                    this.Update(StringTable.핉(), 100.0, status);
                    break;
                case Status.Downloading:
                    this.Update(StringTable.핃(), 100.0, status, true);
                    break;
            }
        }

        internal void Update(string statusText, double percentage, Status status = Status.None, bool buttonIsEnabled = false)
        {
            this.Dispatcher.Invoke(() =>
            {
                this.StatusText.Text = statusText;
                this.DownloadProgressBar.Value = percentage;
            }, DispatcherPriority.Background);
        }

        private void StartDownload()
        {
            this._clientDownloader.Start();
            Task.Delay(3000).Wait();
            Environment.Exit(0);
        }

        private void ShowDownloadPanel()
        {
            this.StartPanel.Visibility = Visibility.Collapsed;
            this.DownloadPanel.Visibility = Visibility.Visible;
        }

        private void EndButtonClick(object sender, RoutedEventArgs e)
            => Environment.Exit(0);

        private void TelegramButtonClick(object sender, MouseButtonEventArgs e)
        {
            if (string.IsNullOrWhiteSpace(LauncherData.Information.UrlTelegram))
                return;
            OpenWebPage(LauncherData.Information.UrlTelegram);
        }

        private void VkButtonClick(object sender, MouseButtonEventArgs e)
        {
            if (string.IsNullOrWhiteSpace(LauncherData.Information.UrlVk))
                return;
            OpenWebPage(LauncherData.Information.UrlVk);
        }

        private void DiscordButtonClick(object sender, MouseButtonEventArgs e)
        {
            if (string.IsNullOrWhiteSpace(LauncherData.Information.UrlDiscord))
                return;
            OpenWebPage(LauncherData.Information.UrlDiscord);
        }

        private void ShopButtonClick(object sender, MouseButtonEventArgs e)
        {
            if (string.IsNullOrWhiteSpace(LauncherData.Information.UrlShop))
                return;
            OpenWebPage(LauncherData.Information.UrlShop);
        }

        private void OnValueChange_SetPercentage(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (this.ProgressIndicatorImage == null)
                return;
            this.ProgressIndicatorImage.Margin = new Thickness(this.DownloadProgressBar.ActualWidth / 100.0 * e.NewValue, 0.0, 0.0, 0.0);
        }

        private void OnMouseDown_Copy(object sender, MouseButtonEventArgs e)
        {
            try
            {
                System.Windows.Clipboard.SetText(this.PromocodeText.Tag.ToString());
            }
            catch
            {
            }
        }

        private void OnLoaded_AddPromocode(object sender, RoutedEventArgs e)
        {
            if (string.IsNullOrEmpty(LauncherData.Information.Promo))
            {
                this.PromocodeText.Visibility = Visibility.Collapsed;
            }
            else
            {
                this.PromocodeText.Text = StringTable.핬() + LauncherData.Information.Promo;
                this.PromocodeText.Tag = LauncherData.Information.Promo;
            }
        }

        private void OnClickPath_ChoosePathGame(object sender, MouseButtonEventArgs e)
            => GameFolder.ChoosePathGame(false);

        [GeneratedCode("PresentationBuildTasks", "4.0.0.0")]
        [DebuggerNonUserCode]
        public void InitializeComponent()
        {
            if (_contentLoaded)
                return;
            _contentLoaded = true;
            Application.LoadComponent(this, new Uri(StringTable.피(), UriKind.Relative));
        }

        [GeneratedCode("PresentationBuildTasks", "4.0.0.0")]
        [DebuggerNonUserCode]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void global::System.Windows.Markup.IComponentConnector.Connect(int connectionId, object target)
        {
            switch (connectionId)
            {
                case 1:
                    ((MainWindow)target).Loaded += this.OnLoaded_CreateServerList;
                    return;
                case 2:
                    ((Border)target).MouseLeftButtonDown += this.MouseLeftButtonDown_Drag;
                    return;
                case 3:
                    this.VkImage = (Image)target;
                    this.VkImage.MouseLeftButtonDown += this.VkButtonClick;
                    return;
                case 4:
                    this.DiscordImage = (Image)target;
                    this.DiscordImage.MouseLeftButtonDown += this.DiscordButtonClick;
                    return;
                case 5:
                    this.ShopImage = (Image)target;
                    this.ShopImage.MouseLeftButtonDown += this.ShopButtonClick;
                    return;
                case 6:
                    this.CloseButton = (Wpf.Ui.Controls.Button)target;
                    this.CloseButton.Click += this.EndButtonClick;
                    return;
                case 7:
                    this.StartPanel = (Grid)target;
                    return;
                case 8:
                    this.FirstServerGrid = (Grid)target;
                    return;
                case 9:
                    this.FirstServerIndicator = (Ellipse)target;
                    return;
                case 10:
                    this.FirstServerName = (TextBlock)target;
                    return;
                case 11:
                    this.FirstServerOnline = (TextBlock)target;
                    return;
                case 12:
                    this.SecondServerGrid = (Grid)target;
                    return;
                case 13:
                    this.SecondServerIndicator = (Ellipse)target;
                    return;
                case 14:
                    this.SecondServerName = (TextBlock)target;
                    return;
                case 15:
                    this.SecondServerOnline = (TextBlock)target;
                    return;
                case 16:
                    this.ThirdServerGrid = (Grid)target;
                    return;
                case 17:
                    this.ThirdServerIndicator = (Ellipse)target;
                    return;
                case 18:
                    this.ThirdServerName = (TextBlock)target;
                    return;
                case 19:
                    this.ThirdServerOnline = (TextBlock)target;
                    return;
                case 20:
                    this.PlayButton = (Wpf.Ui.Controls.Button)target;
                    this.PlayButton.Click += this.PlayClick;
                    return;
                case 21:
                    this.ChoosePathImage = (Image)target;
                    this.ChoosePathImage.MouseLeftButtonDown += this.OnClickPath_ChoosePathGame;
                    return;
                case 22:
                    this.DownloadPanel = (Grid)target;
                    return;
                case 23:
                    this.StatusText = (TextBlock)target;
                    return;
                case 24:
                    this.DownloadProgressBar = (ProgressBar)target;
                    this.DownloadProgressBar.ValueChanged += this.OnValueChange_SetPercentage;
                    return;
                case 25:
                    this.ProgressIndicatorImage = (Image)target;
                    return;
                case 26:
                    this.PromocodeText = (TextBlock)target;
                    this.PromocodeText.MouseLeftButtonDown += this.OnMouseDown_Copy;
                    this.PromocodeText.Loaded += this.OnLoaded_AddPromocode;
                    return;
                case 27:
                    this.VersionText = (TextBlock)target;
                    this.VersionText.Loaded += this.OnLoaded_AddVersionInApp;
                    return;
                default:
                    _contentLoaded = true;
                    return;
            }
        }
    }
}
