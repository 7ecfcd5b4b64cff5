/*
 * Checks which entries of an update list FileHelper.CheckIfLocalFileIsMeantToUpdate marks for a
 * folder. Each test gets its own temporary folder, because xUnit builds a new instance per test.
 * The folder holds a copy of the Updater assembly as Tool.dll, which has a file version, and
 * notes.txt, which has none. Versioned files are judged by the listed version, unversioned ones by
 * hash, and missing files by the entry's mode.
 */
using System;
using System.IO;
using Updater;
using Xunit;

namespace Updater.Tests
{
    /// <summary>
    /// Which local files the update list marks for updating.
    /// </summary>
    public class FileHelperTests : IDisposable
    {
        /// <summary>
        /// The GUID in "N" form makes each folder name unique, so repeated or parallel runs never
        /// share a folder. FullName gives the absolute path that the helper is handed.
        /// </summary>
        private readonly string _dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "FileHelperTests" + Guid.NewGuid().ToString("N"))).FullName;
        private readonly FileHelper.FileHelper _helper = new FileHelper.FileHelper();

        public FileHelperTests()
        {
            // Updater.exe's own file version is 1.0.0.0.
            File.Copy(typeof (FileUpdater).Assembly.Location, Path.Combine(_dir, "Tool.dll"));
            // A text file carries no file version, so only its hash can decide whether it is
            // updated.
            File.WriteAllText(Path.Combine(_dir, "notes.txt"), "notes");
        }

        public void Dispose()
        {
            // The delete is recursive because the folder still holds the two files the constructor
            // made.
            Directory.Delete(_dir, true);
        }

        [Theory]
        [InlineData("1.0.0.1", true)]
        [InlineData("1.0.10.0", true)]
        [InlineData("2.0", true)]
        [InlineData("1.0.0.0", false)]
        [InlineData("0.9.99.99", false)]
        public void VersionedFile_IsUpdatedOnlyByANewerVersion(string listedVersion, bool expected)
        {
            // The hash is left empty, so the result rests on the version alone.
            var entry = new UpdateFileInfo { Name = "Tool.dll", Version = listedVersion, Hash = "", Mode = UpdateMode.Install };

            Assert.Equal(expected, _helper.CheckIfLocalFileIsMeantToUpdate(_dir, entry));
        }

        [Fact]
        public void FileWithoutVersion_IsUpdatedWhenItsHashDiffers()
        {
            // This is the MD5 of the very file on disk. Sent in upper case, it shows that a
            // matching hash is recognised regardless of letter case.
            string sameHash = new VelleRel.MD5().GetMD5SumFromFile(Path.Combine(_dir, "notes.txt"));

            Assert.False(_helper.CheckIfLocalFileIsMeantToUpdate(_dir, new UpdateFileInfo { Name = "notes.txt", Version = "", Hash = sameHash.ToUpper() }));
            Assert.True(_helper.CheckIfLocalFileIsMeantToUpdate(_dir, new UpdateFileInfo { Name = "notes.txt", Version = "", Hash = "0123456789abcdef0123456789abcdef" }));
        }

        [Fact]
        public void MissingFile_IsInstalled_ButNotUninstalled()
        {
            // A missing file is marked when the list installs it and left alone when the list
            // uninstalls it. An existing file listed for Uninstall is marked even though no
            // version is given.
            Assert.True(_helper.CheckIfLocalFileIsMeantToUpdate(_dir, new UpdateFileInfo { Name = "new.dll", Version = "1.0", Mode = UpdateMode.Install }));
            Assert.False(_helper.CheckIfLocalFileIsMeantToUpdate(_dir, new UpdateFileInfo { Name = "new.dll", Version = "1.0", Mode = UpdateMode.Uninstall }));
            Assert.True(_helper.CheckIfLocalFileIsMeantToUpdate(_dir, new UpdateFileInfo { Name = "notes.txt", Mode = UpdateMode.Uninstall }));
        }
    }
}
