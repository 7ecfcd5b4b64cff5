using System;
using System.Collections.Generic;

namespace Updater.Downloader
{
    /// <summary>
    /// Reads the update list and fetches the files it names into DownloadDirectoryPath.
    /// </summary>
    public interface IDownloader
    {
        string DownloadDirectoryPath { get; }

        /// <summary>
        /// Downloads the file and throws when its content does not have the given hash.
        /// </summary>
        void DownloadFile(string name, string hash, Action<string> progress);

        List<UpdateFileInfo> GetFilesAvailableToUpdate();
    }
}
