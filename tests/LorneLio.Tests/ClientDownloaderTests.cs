/*
 * xUnit tests drive ClientDownloader against a local zip through a file URI, so the archive and
 * its ".md5" file are read from disk. Each test builds a fresh temp tree: a game folder with
 * version.txt "devblog-1", and update.zip made from a content folder with version.txt "devblog-2"
 * and data/map.dat. Dispose deletes the tree. Handlers record every status and the last percentage
 * so that the asserts can check the event order and the folder contents.
 */
using Launcher.Extension.Enums;
using Launcher.Extension.Services;
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using Xunit;

namespace LorneLio.Tests
{
    public class ClientDownloaderTests : IDisposable
    {
        private readonly string _root = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        private readonly string _game;
        private readonly string _archive;
        private readonly List<Status> _statuses = new List<Status>();
        private double _lastPercentage;

        public ClientDownloaderTests()
        {
            _game = Directory.CreateDirectory(Path.Combine(_root, "game")).FullName;
            File.WriteAllText(Path.Combine(_game, "version.txt"), "devblog-1");
            string content = Directory.CreateDirectory(Path.Combine(_root, "content")).FullName;
            File.WriteAllText(Path.Combine(content, "version.txt"), "devblog-2");
            Directory.CreateDirectory(Path.Combine(content, "data"));
            File.WriteAllText(Path.Combine(content, "data", "map.dat"), "map");
            _archive = Path.Combine(_root, "update.zip");
            ZipFile.CreateFromDirectory(content, _archive);
        }

        public void Dispose()
            => Directory.Delete(_root, true);

        private void WriteMd5(string hash)
            => File.WriteAllText(_archive + ".md5", hash);

        private void Start(string archive)
        {
            // AbsoluteUri turns the path into a file URI, so the ".md5" suffix added by the
            // downloader points at the file WriteMd5 writes beside the archive.
            ClientDownloader downloader = new ClientDownloader(new Uri(archive).AbsoluteUri, _game);
            downloader.UpdatedStatusProgress += _statuses.Add;
            downloader.UpdatedDownloadProgress += (percentage, progress) => _lastPercentage = percentage;
            downloader.Start();
        }

        [Fact]
        public void Start_UnpacksCheckedArchiveIntoGameFolder()
        {
            using (var md5 = System.Security.Cryptography.MD5.Create())
                WriteMd5(BitConverter.ToString(md5.ComputeHash(File.ReadAllBytes(_archive))).Replace("-", "").ToLowerInvariant() + "\n");

            Start(_archive);

            Assert.Equal(new[] { Status.InProccessDownload, Status.InProccessUpdate, Status.Completed }, _statuses.ToArray());
            // A file response reports its length, so the final chunk brings the percentage to
            // exactly 100.
            Assert.Equal(100.0, _lastPercentage);
            // "devblog-2" replacing "devblog-1" shows that existing files are overwritten.
            Assert.Equal("devblog-2", File.ReadAllText(Path.Combine(_game, "version.txt")));
            Assert.Equal("map", File.ReadAllText(Path.Combine(_game, "data", "map.dat")));
        }

        [Fact]
        public void Start_WrongMd5_ReportsErrorHashAndLeavesFolder()
        {
            // Any hash other than the archive's makes Start stop before unpacking.
            WriteMd5("00000000000000000000000000000000");

            Start(_archive);

            Assert.Equal(new[] { Status.InProccessDownload, Status.ErrorHash }, _statuses.ToArray());
            Assert.Equal("devblog-1", File.ReadAllText(Path.Combine(_game, "version.txt")));
            // The data folder is absent, which shows that nothing was extracted.
            Assert.False(Directory.Exists(Path.Combine(_game, "data")));
        }

        [Fact]
        public void Start_MissingArchive_ReportsError()
        {
            // Reading a missing file makes Download throw, and Start reports that as Error without
            // checking a hash.
            Start(Path.Combine(_root, "missing.zip"));

            Assert.Equal(new[] { Status.InProccessDownload, Status.Error }, _statuses.ToArray());
        }
    }
}
