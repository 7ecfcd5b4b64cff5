/*
 * Reads the XML update list from the list URL, turning each /updates/file element into an
 * UpdateFileInfo, and fetches each named file from the repository into a fixed folder under the
 * temp path. The constructor sets that folder, which DownloadFile writes into and
 * DownloadDirectoryPath exposes. Every download is checked against its listed MD5 hash.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Xml;

namespace Updater.Downloader
{
    /// <summary>
    /// Downloads over HTTP. The update list is an XML document:
    /// &lt;updates&gt;&lt;file name="x.dll" version="1.2.0.0" hash="md5 hex" mode="Install"/&gt;...&lt;/updates&gt;,
    /// and each file lies at repositoryUrl/name.
    /// </summary>
    public class DownloadHelper : IDownloader
    {
        private readonly string _repositoryUrl;
        private readonly string _updateFileInfoUrl;

        public DownloadHelper(string repositoryUrl, string tempPath, string updateFileInfoUrl)
        {
            _repositoryUrl = repositoryUrl.TrimEnd('/');
            _updateFileInfoUrl = updateFileInfoUrl;
            DownloadDirectoryPath = Path.Combine(tempPath, "Raport2Update");
        }

        public string DownloadDirectoryPath { get; private set; }

        public List<UpdateFileInfo> GetFilesAvailableToUpdate()
        {
            var document = new XmlDocument();
            using (var client = new WebClient())
            {
                document.LoadXml(client.DownloadString(_updateFileInfoUrl));
            }

            var result = new List<UpdateFileInfo>();
            foreach (XmlElement file in document.SelectNodes("/updates/file"))
            {
                // A missing mode defaults to Install. Mode is parsed ignoring case, so "uninstall"
                // works, but an unknown value makes Enum.Parse throw. Missing name, version or
                // hash attributes become empty strings.
                result.Add(new UpdateFileInfo
                {
                    Name = file.GetAttribute("name"),
                    Version = file.GetAttribute("version"),
                    Hash = file.GetAttribute("hash"),
                    Mode = file.HasAttribute("mode")
                        ? (UpdateMode) Enum.Parse(typeof (UpdateMode), file.GetAttribute("mode"), true)
                        : UpdateMode.Install
                });
            }
            return result;
        }

        public void DownloadFile(string name, string hash, Action<string> progress)
        {
            string localFile = DownloadDirectoryPath + Path.DirectorySeparatorChar + name;
            // Names may hold subfolders, such as "plugins\a.dll", so the file's own folder is
            // created first.
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(localFile)));

            progress(name);
            using (var client = new WebClient())
            {
                client.DownloadFile(_repositoryUrl + "/" + name.Replace('\\', '/'), localFile);
            }

            string downloadedHash = new VelleRel.MD5().GetMD5SumFromFile(localFile);
            if (!string.Equals(downloadedHash, hash, StringComparison.OrdinalIgnoreCase))
            {
                // A file whose hash differs (hex case ignored) is deleted before throwing, so no
                // bad copy stays in the download folder.
                File.Delete(localFile);
                throw new InvalidDataException(string.Format("{0}: MD5 {1} expected, {2} received.", name, hash, downloadedHash));
            }
        }
    }
}
