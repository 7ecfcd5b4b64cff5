using System;
using System.Configuration;
using System.IO;
using System.Windows.Forms;
using Updater.Downloader;

namespace Updater
{
    static class Program
    {
        /// <summary>
        /// Updater.exe ExecuteAfterUpdate=program DirToUpdate=folder: shows the progress window and
        /// updates the folder from the server named in the "updater" section of Updater.exe.config.
        /// The Close/Cancel button starts ExecuteAfterUpdate again.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            var options = new ArgsParser(args).Parse();
            string dirToUpdate = options.ContainsKey(Options.DirToUpdate) ? options[Options.DirToUpdate] : Application.StartupPath;
            string executeAfterUpdate = options.ContainsKey(Options.ExecuteAfterUpdate) ? options[Options.ExecuteAfterUpdate] : string.Empty;
            var config = (UpdaterConfig) ConfigurationManager.GetSection("updater") ?? new UpdaterConfig();

            Application.EnableVisualStyles();
            var view = new UpdaterView();
            var updater = new FileUpdater(new DownloadHelper(config.RepositoryUrl, Path.GetTempPath(), config.UpdateFileInfoUrl),
                                          view, executeAfterUpdate);
            view.Shown += delegate { updater.UpdateDirectory(dirToUpdate); };
            Application.Run(view);
        }
    }
}
