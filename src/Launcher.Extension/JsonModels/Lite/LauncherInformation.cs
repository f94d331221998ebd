/*
 * Holds launcher data shaped for JSON: servers with their player counts and colour text, devblog
 * builds with download URLs, and link and promo strings. ColorBrush is computed and kept out of
 * JSON.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Windows.Media;

namespace Launcher.Extension.JsonModels.Lite
{
    public class LauncherInformation
    {
        /// <summary>
        /// Both lists start empty, so a new object can be enumerated even when nothing has filled
        /// them.
        /// </summary>
        public List<ServerInfo> Servers { get; set; } = new List<ServerInfo>();
        public List<Devblog> DevBlogs { get; set; } = new List<Devblog>();
        public string UrlTelegram { get; set; }
        public string UrlVk { get; set; }
        public string UrlDiscord { get; set; }
        public string UrlShop { get; set; }
        public string Promo { get; set; }

        public class ServerInfo
        {
            public string Name { get; set; }
            public int Online { get; set; }
            public int MaxOnline { get; set; }
            public string Color { get; set; }

            [JsonIgnore]
            public Color ColorBrush { get; set; }

            /// <summary>
            /// ColorBrush stays default until this runs, so call it after Color is set.
            /// ColorConverter accepts named or hex colours such as "#FF0000", and an unparsable
            /// string throws.
            /// </summary>
            public void ParseInformation()
                => ColorBrush = (Color)ColorConverter.ConvertFromString(Color);
        }

        public class Devblog
        {
            public string DevblogName { get; set; }
            public string UrlDownload { get; set; }
            public string UrlUpdateDownload { get; set; }
        }
    }
}
