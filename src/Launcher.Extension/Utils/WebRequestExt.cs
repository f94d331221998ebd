using System.Net;
using System.Text;

namespace Launcher.Extension.Utils
{
    public static class WebRequestExt
    {
        // A GET when data is null, else a POST of data; the response body as UTF-8 text.
        public static string SendRequest(string url, string data)
        {
            using (WebClient client = new WebClient { Encoding = Encoding.UTF8 })
                return data == null ? client.DownloadString(url) : client.UploadString(url, data);
        }
    }
}
