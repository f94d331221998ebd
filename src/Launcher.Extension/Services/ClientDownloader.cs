/*
 * Start runs a whole update on the calling thread. It downloads the URL into a temp file, compares
 * the file's MD5 with the text served at the URL plus ".md5", and extracts the zip into the target
 * folder only if the two match. Status events arrive in order: InProccessDownload, then either
 * ErrorHash, or InProccessUpdate and Completed; any exception inside the try becomes Error instead
 * of propagating. Percentage events fire per chunk while downloading, and the temp file is deleted
 * afterwards.
 */
using Launcher.Extension.Enums;
using Launcher.Extension.Utils;
using System;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Security.Cryptography;

namespace Launcher.Extension.Services
{
    // Downloads a client update, checks it against url + ".md5" and unpacks it into the game folder.
    public class ClientDownloader
    {
        public delegate void UpdateStatusProgress(Status status);
        public delegate void UpdateDownloadProgress(double percentage, double progress);

        public event UpdateStatusProgress UpdatedStatusProgress;
        public event UpdateDownloadProgress UpdatedDownloadProgress;

        private readonly string _url;
        private readonly string _path;

        public ClientDownloader(string url, string path)
        {
            _url = url;
            _path = path;
        }

        public void Start()
        {
            string archive = Path.GetTempFileName();
            try
            {
                UpdatedStatusProgress?.Invoke(Status.InProccessDownload);
                Download(archive);
                // Trim drops a trailing newline from the served hash, and the case-insensitive
                // comparison lets a lowercase hash match GetMd5's uppercase hex.
                if (!string.Equals(WebRequestExt.SendRequest(_url + ".md5", null).Trim(), GetMd5(archive), StringComparison.OrdinalIgnoreCase))
                {
                    UpdatedStatusProgress?.Invoke(Status.ErrorHash);
                    return;
                }
                UpdatedStatusProgress?.Invoke(Status.InProccessUpdate);
                Unpack(archive);
                UpdatedStatusProgress?.Invoke(Status.Completed);
            }
            catch (Exception)
            {
                UpdatedStatusProgress?.Invoke(Status.Error);
            }
            finally
            {
                // This also runs after the ErrorHash return and after an exception, so the temp
                // archive never lingers.
                File.Delete(archive);
            }
        }

        private void Download(string archive)
        {
            using (WebResponse response = WebRequest.Create(_url).GetResponse())
            using (Stream input = response.GetResponseStream())
            using (FileStream output = File.Create(archive))
            {
                byte[] buffer = new byte[81920];
                long received = 0;
                int read;
                while ((read = input.Read(buffer, 0, buffer.Length)) > 0)
                {
                    output.Write(buffer, 0, read);
                    received += read;
                    // Progress is reported only when the server sent a length. For example, 400
                    // bytes received out of 1,000 reports 40 and 400.
                    if (response.ContentLength > 0)
                        UpdatedDownloadProgress?.Invoke(received * 100.0 / response.ContentLength, received);
                }
            }
        }

        private static string GetMd5(string file)
        {
            using (MD5 md5 = MD5.Create())
            using (FileStream stream = File.OpenRead(file))
                return BitConverter.ToString(md5.ComputeHash(stream)).Replace("-", "");
        }

        // Overwrites what is there, folders included.
        private void Unpack(string archive)
        {
            using (ZipArchive zip = ZipFile.OpenRead(archive))
                foreach (ZipArchiveEntry entry in zip.Entries)
                {
                    string target = Path.Combine(_path, entry.FullName);
                    // Creating the parent first lets files in nested folders extract even when the
                    // zip holds no directory entries.
                    Directory.CreateDirectory(Path.GetDirectoryName(target));
                    // Directory entries have an empty Name (their FullName ends in "/"), so for
                    // them only the folder is created.
                    if (entry.Name.Length > 0)
                        entry.ExtractToFile(target, true);
                }
        }
    }
}
