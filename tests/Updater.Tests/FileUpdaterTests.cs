/*
 * Runs FileUpdater end to end against a local UpdateServer.Server that serves a temporary site
 * folder on a free loopback port. Each test publishes an updates.xml and places the listed files
 * under site/updates. It then updates the temporary installed folder through a DownloadHelper and
 * checks the files, the backup folders and what RecordingView recorded. RecordingView stands in
 * for the progress window: it records status texts and message titles, answers every message with
 * a preset result, and sets Ended when the cancel button text is set. RunUpdate waits on Ended.
 * Dispose deletes any new backup folders in the temp directory.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Resources;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Updater;
using Updater.Downloader;
using Xunit;

namespace Updater.Tests
{
    /// <summary>
    /// FileUpdater run against the update server stand-in on 127.0.0.1: the folder to update, the
    /// server's folder (updates.xml and updates/...) and the download folder are all temporary.
    /// </summary>
    public class FileUpdaterTests : IDisposable
    {
        /// <summary>
        /// Answer defaults to Cancel for each message. Set it to Abort to make the view report an
        /// abort from then on.
        /// </summary>
        private sealed class RecordingView : IProgressView
        {
            /// <summary>
            /// RunUpdate takes the setting of CancelBtnText as the sign that the update has ended,
            /// so this event is set there and nowhere else.
            /// </summary>
            public readonly ManualResetEvent Ended = new ManualResetEvent(false);
            public readonly List<string> Texts = new List<string>();
            public readonly List<string> MessageTitles = new List<string>();
            public DialogResult Answer = DialogResult.Cancel;
            public bool Aborting;

            public event EventHandler BtnCancelClicked;
            public bool IsAborting { get { return Aborting; } }
            public string CancelBtnText { set { Ended.Set(); } }
            public bool BtnCancelEnabled { set { } }
            public void Begin(int minimum, int maximum) { }
            public void Increment(int val) { }
            /// <summary>
            /// Adds are locked so that calls from more than one thread cannot corrupt the list.
            /// </summary>
            public void SetText(string text) { lock (Texts) Texts.Add(text); }
            public void PutInfoAboutUpdate(string updateInfo) { }
            public DialogResult ShowMessagePane(string title, string message, MessageBoxButtons buttons)
            {
                MessageTitles.Add(title);
                // An Abort answer also sets Aborting, so IsAborting reads true afterwards, as it
                // would after a real abort.
                if (Answer == DialogResult.Abort) Aborting = true;
                return Answer;
            }
            public void End() { }
            public void AbortWork() { Aborting = true; }
            public void Exit() { }
            /// <summary>
            /// Raises the event as a click on Cancel would. It throws NullReferenceException if
            /// nothing has subscribed yet.
            /// </summary>
            public void ClickCancel() { BtnCancelClicked(this, EventArgs.Empty); }
        }

        /// <summary>
        /// The updater's own resource strings, so assertions compare exactly the texts it shows.
        /// </summary>
        private static readonly ResourceManager Texts =
            new ResourceManager("Updater.Properties.Resources", typeof (FileUpdater).Assembly);

        private readonly string _root = Path.Combine(Path.GetTempPath(), "UpdaterTests" + Guid.NewGuid().ToString("N"));
        private readonly string _installed;
        private readonly string _site;
        private readonly UpdateServer.Server _server;
        private readonly string _serverUrl;
        /// <summary>
        /// This initializer runs before the constructor, so the snapshot holds only backup folders
        /// that already existed.
        /// </summary>
        private readonly string[] _backupsBefore = Backups();
        private readonly RecordingView _view = new RecordingView();
        // Updater.exe itself has a file version (1.0.0.0) to compare against.
        private readonly string _versionedFile = typeof (FileUpdater).Assembly.Location;

        public FileUpdaterTests()
        {
            _installed = Directory.CreateDirectory(Path.Combine(_root, "installed")).FullName;
            _site = Directory.CreateDirectory(Path.Combine(_root, "site", "updates")).Parent.FullName;
            // Binding to port 0 lets the system pick a free port. The listener is stopped before
            // the server starts so the server can bind that same port.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint) listener.LocalEndpoint).Port;
            listener.Stop();
            _server = new UpdateServer.Server(_site, port);
            _server.Start();
            _serverUrl = "http://127.0.0.1:" + port;
        }

        public void Dispose()
        {
            _server.Dispose();
            Directory.Delete(_root, true);
            // Removes only the backup folders this test created, leaving older ones in place.
            foreach (string backup in Backups().Except(_backupsBefore)) Directory.Delete(backup, true);
        }

        /// <summary>
        /// The 18 digits are the yyyyMMddHHmmssffff stamp: 4+2+2+2+2+2+4.
        /// </summary>
        private static string[] Backups()
        {
            // FileUpdater backs up to %TEMP%\Raport2yyyyMMddHHmmssffff.
            return Directory.GetDirectories(Path.GetTempPath(), "Raport2*")
                            .Where(d => Regex.IsMatch(Path.GetFileName(d), @"^Raport2\d{18}$")).ToArray();
        }

        private static string Md5(string file)
        {
            return new VelleRel.MD5().GetMD5SumFromFile(file);
        }

        /// <summary>Puts a file on the server and returns its list entry.</summary>
        private string Serve(string name, string content, string version, string hash = null, string mode = "Install")
        {
            // A name may contain a subfolder, such as x86/native.dll, so that folder is created
            // first.
            string file = Path.Combine(_site, "updates", name);
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.WriteAllText(file, content);
            // By default the hash is the MD5 of the served content, so the entry matches. A caller
            // passes hash to make it mismatch.
            return string.Format("<file name=\"{0}\" version=\"{1}\" hash=\"{2}\" mode=\"{3}\" />", name, version, hash ?? Md5(file), mode);
        }

        private void PublishList(params string[] entries)
        {
            // With no entries this publishes an empty <updates></updates> list.
            File.WriteAllText(Path.Combine(_site, "updates.xml"), "<updates>" + string.Join("", entries) + "</updates>");
        }

        private string Install(string name, string content)
        {
            string file = Path.Combine(_installed, name);
            File.WriteAllText(file, content);
            return file;
        }

        private void RunUpdate(string executeAfterUpdate = "")
        {
            // Files come from /updates, are downloaded into a download folder under the test root,
            // and the list is read from /updates.xml.
            var downloader = new DownloadHelper(_serverUrl + "/updates", Path.Combine(_root, "download"), _serverUrl + "/updates.xml");
            new FileUpdater(downloader, _view, executeAfterUpdate).UpdateDirectory(_installed);
            Assert.True(_view.Ended.WaitOne(30000), "the update did not end");
        }

        [Fact]
        public void Update_DownloadsChecksAndInstallsNewerAndNewFiles_AfterABackup()
        {
            File.Copy(_versionedFile, Path.Combine(_installed, "Tool.dll"));
            Install("notes.txt", "old notes");
            PublishList(Serve("Tool.dll", "tool 1.0.0.1", "1.0.0.1"),
                        Serve("notes.txt", "new notes", ""),
                        Serve("x86/native.dll", "native", "1.0.0.0"));

            RunUpdate();

            Assert.Equal(Texts.GetString("UpdateEndWithSuccess"), _view.Texts.Last());
            Assert.Equal("tool 1.0.0.1", File.ReadAllText(Path.Combine(_installed, "Tool.dll")));
            Assert.Equal("new notes", File.ReadAllText(Path.Combine(_installed, "notes.txt")));
            Assert.Equal("native", File.ReadAllText(Path.Combine(_installed, "x86", "native.dll")));
            // Exactly one new backup folder must exist, and it must hold notes.txt as it was
            // before being overwritten.
            string backup = Assert.Single(Backups().Except(_backupsBefore));
            Assert.Equal("old notes", File.ReadAllText(Path.Combine(backup, "notes.txt")));
        }

        [Fact]
        public void Update_RemovesFilesListedForUninstall()
        {
            string obsolete = Install("obsolete.dll", "old");
            // never-installed.dll is listed for Uninstall but is absent, so it is not marked and
            // must not make the update fail.
            PublishList("<file name=\"obsolete.dll\" version=\"\" hash=\"\" mode=\"Uninstall\" />",
                        "<file name=\"never-installed.dll\" version=\"\" hash=\"\" mode=\"Uninstall\" />");

            RunUpdate();

            Assert.False(File.Exists(obsolete));
            Assert.Equal(Texts.GetString("UpdateEndWithSuccess"), _view.Texts.Last());
        }

        [Fact]
        public void Update_WithAFileWhoseHashDoesNotMatch_InstallsNothing()
        {
            string notes = Install("notes.txt", "old notes");
            // The listed hash does not match the served content, so the download check fails.
            PublishList(Serve("notes.txt", "tampered notes", "", hash: "00000000000000000000000000000000"));

            RunUpdate();

            // One DownloadError message is shown, the installed file is untouched, and the bad
            // download is not left behind.
            Assert.Equal(new[] { Texts.GetString("DownloadError") }, _view.MessageTitles);
            Assert.Equal(Texts.GetString("UpdateEndWithFail"), _view.Texts.Last());
            Assert.Equal("old notes", File.ReadAllText(notes));
            Assert.False(File.Exists(Path.Combine(_root, "download", "Raport2Update", "notes.txt")));
        }

        [Fact]
        public void Update_WithNothingNewer_SaysThereAreNoUpdates()
        {
            File.Copy(_versionedFile, Path.Combine(_installed, "Tool.dll"));
            // The versions are equal, so nothing is marked and no backup folder is made.
            PublishList(Serve("Tool.dll", "tool 1.0.0.0", "1.0.0.0"));

            RunUpdate();

            Assert.Equal(Texts.GetString("NoUpdatesAreAvailable"), _view.Texts.Last());
            Assert.Empty(Backups().Except(_backupsBefore));
        }

        [Fact]
        public void Update_WithAnUnreadableList_ReportsIt()
        {
            // The list is cut off mid-element, so it cannot be parsed.
            File.WriteAllText(Path.Combine(_site, "updates.xml"), "<updates><file");
            // Aborting at the error message ends the update as failed.
            _view.Answer = DialogResult.Abort;

            RunUpdate();

            Assert.Equal(new[] { Texts.GetString("FailedToLoadXmlFile") }, _view.MessageTitles);
            Assert.Equal(Texts.GetString("UpdateEndWithFail"), _view.Texts.Last());
        }

        [Fact]
        public void Close_AfterTheUpdate_StartsTheProgramAgain()
        {
            // The empty list means the update finds nothing to do. The program is a shell script
            // made executable with chmod, so this test needs a Unix-like system.
            PublishList();
            string marker = Path.Combine(_root, "started");
            string program = Path.Combine(_root, "program.sh");
            File.WriteAllText(program, "#!/bin/sh\necho started > '" + marker + "'\n");
            Process.Start("chmod", "+x '" + program + "'").WaitForExit();

            RunUpdate(program);
            // Pressing Cancel after the update ends should start the program again. It runs as a
            // separate process, so the marker file is polled for up to 10 seconds.
            _view.ClickCancel();

            var watch = Stopwatch.StartNew();
            while (!File.Exists(marker) && watch.ElapsedMilliseconds < 10000) Thread.Sleep(50);
            Assert.True(File.Exists(marker));
        }

        [Fact]
        public void MainProgramsCheck_FindsUpdatesOnlyWhenTheServerHasANewerFile()
        {
            File.Copy(_versionedFile, Path.Combine(_installed, "Tool.dll"));
            PublishList(Serve("Tool.dll", "tool 1.0.0.0", "1.0.0.0"));
            // This constructor takes only the two URLs and no view. An equal version reports no
            // updates; the newer one reports updates.
            Assert.False(new FileUpdater(_serverUrl + "/updates", _serverUrl + "/updates.xml").IsAnyFilesToUpdate(_installed));

            PublishList(Serve("Tool.dll", "tool 1.0.0.1", "1.0.0.1"));
            Assert.True(new FileUpdater(_serverUrl + "/updates", _serverUrl + "/updates.xml").IsAnyFilesToUpdate(_installed));
        }
    }
}
