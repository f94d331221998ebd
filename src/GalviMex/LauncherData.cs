/*
 * Downloads launcher information as JSON from the URL in Settings, deserializes it into one shared
 * static field read elsewhere, and then asks each listed server to parse its own details.
 */
using Launcher.Extension.JsonModels.Lite;
using Launcher.Extension.Utils;
using Newtonsoft.Json;

namespace GalviMex
{
    internal class LauncherData
    {
        internal static LauncherInformation Information = new LauncherInformation();
        
        internal static void Init()
        {
            GetLauncherInformation();
            // Must follow the fetch, because it walks the server list of the newly replaced
            // Information object.
            ParseServers();
        }

        internal static void GetLauncherInformation()
        {
            string data = WebRequestExt.SendRequest(LorneLio.Settings.UrlLauncher, null);
            Information = JsonConvert.DeserializeObject<LauncherInformation>(data);
        }

        internal static void ParseServers()
        {
            foreach (var server in Information.Servers)
                server.ParseInformation();
        }
    }
}
