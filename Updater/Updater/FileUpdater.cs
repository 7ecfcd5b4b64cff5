/*
 * Updates a directory on a background thread. It fetches the candidate files from an IDownloader,
 * keeps those the FileHelper marks as meant to update, downloads the Install entries, backs up the
 * target directory to the temp folder, then installs or removes each file while reporting to an
 * IProgressView. UpdateDirectory starts the thread, which runs RunUpdateThread; the view's cancel
 * button aborts it. A failing step asks the user through a Retry/Cancel pane and repeats on Retry.
 * _filesToInstall and _directoryToUpdate carry state between the steps.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using Updater.Downloader;
using Updater.FileHelper;
using Updater.Properties;

namespace Updater
{
    public class FileUpdater:IDisposable
    {
        /// <summary>
        /// Supplies the update list, downloads files, and exposes DownloadDirectoryPath, where
        /// downloaded files are read from during installation.
        /// </summary>
        private readonly IDownloader _downloadHelper;
        private readonly FileHelper.FileHelper _fileHelper;
        private readonly IProgressView _progressView;
        /// <summary>
        /// Created in every constructor but started only by UpdateDirectory; a Thread can be
        /// started once, so each instance runs a single update.
        /// </summary>
        private readonly Thread _updateThread;
        /// <summary>
        /// The cancel handler compares against string.Empty, so the empty default means nothing is
        /// launched on cancel.
        /// </summary>
        private readonly string _executeAfterUpdate = string.Empty;
        /// <summary>
        /// Relative default that points at the process's current directory until UpdateDirectory
        /// overwrites it.
        /// </summary>
        private string _directoryToUpdate = ".";

        /// <summary>
        /// Filled by GetUpdateInfo and holds both Install and Uninstall entries.
        /// </summary>
        private List<UpdateFileInfo> _filesToInstall = new List<UpdateFileInfo>();

        /// <summary>
        /// Builds its own DownloadHelper that downloads into the system temp path, and a Windows
        /// Forms UpdaterView as the progress view.
        /// </summary>
        public FileUpdater(string repositoryUrl, string fileUpdateInfoUrl)
        {
            _downloadHelper = new DownloadHelper(repositoryUrl, Path.GetTempPath(), fileUpdateInfoUrl);
            _fileHelper = new FileHelper.FileHelper();
            _progressView = new UpdaterView();
            _updateThread = ThreadFactory.GetThread(RunUpdateThread);
            _progressView.BtnCancelClicked += ProgressViewOnBtnCancelClicked;
        }

        /// <summary>
        /// Leaves _executeAfterUpdate empty, so cancelling launches no program.
        /// </summary>
        public FileUpdater(IDownloader downloader, IProgressView progressView)
        {
            _downloadHelper = downloader;
            _fileHelper = new FileHelper.FileHelper();
            _progressView = progressView;
            _updateThread = ThreadFactory.GetThread(RunUpdateThread);
            _progressView.BtnCancelClicked += ProgressViewOnBtnCancelClicked;
        }

        /// <summary>
        /// Same as the two-argument constructor, except that cancelling also starts the given
        /// program.
        /// </summary>
        public FileUpdater(IDownloader downloader, IProgressView progressView, string executeAfterUpdate)
        {
            _downloadHelper = downloader;
            _progressView = progressView;
            _executeAfterUpdate = executeAfterUpdate;
            _fileHelper = new FileHelper.FileHelper();
            _updateThread = ThreadFactory.GetThread(RunUpdateThread);
            _progressView.BtnCancelClicked += ProgressViewOnBtnCancelClicked;
        }

        public void Dispose()
        {
            _updateThread.Abort();
        }

        /// <summary>
        /// Marks the view as aborting so the worker loops stop, aborts the worker, optionally
        /// launches the post-update program, then closes the view. The Close button shown at the
        /// end of a run also leads here.
        /// </summary>
        private void ProgressViewOnBtnCancelClicked(object sender, EventArgs eventArgs)
        {
            _progressView.AbortWork();
            _updateThread.Abort();
            if (_executeAfterUpdate != string.Empty)
            {
                var process = new Process { StartInfo = { FileName = _executeAfterUpdate } };
                process.Start();
            }
            _progressView.Exit();
        }

        /// <summary>
        /// The directory is stored before Start so the thread reads the new value; a second call
        /// throws ThreadStateException because a Thread cannot be restarted.
        /// </summary>
        public void UpdateDirectory(string directoryToUpdate)
        {
            _directoryToUpdate = directoryToUpdate;
            _updateThread.Start();
        }

        /// <summary>
        /// OK on success; otherwise the user's Retry/Cancel choice. XML parse errors get their own
        /// title, and any other error is shown as a connection error.
        /// </summary>
        private DialogResult GetUpdateInfo()
        {
            try
            {
                _filesToInstall = GetFilesToUpdate(_directoryToUpdate);
                return DialogResult.OK;
            }
            catch (XmlException ex)
            {
                return _progressView.ShowMessagePane(Resources.FailedToLoadXmlFile, ex.Message, MessageBoxButtons.RetryCancel);
            }
            catch (Exception ex)
            {
                return _progressView.ShowMessagePane(Resources.ConnectionError, ex.Message, MessageBoxButtons.RetryCancel);
            }
        }

        /// <summary>
        /// Chains the phases: update list, download of Install entries, then installation of every
        /// entry. A false result from either of the first two phases ends the run as failed, and an
        /// empty list ends it as "no updates".
        /// </summary>
        private void RunUpdateThread()
        {
            if (GetAvailableUpdates())
            {
                // Uninstall entries have nothing to download and are filtered out here; the full
                // list still goes to UpdateFiles.
                if (DownloadUpdates(new List<UpdateFileInfo>(_filesToInstall.Where(a => a.Mode == UpdateMode.Install))))
                {
                    if (_filesToInstall.Count > 0)
                    {
                        UpdateFiles(_filesToInstall);
                    }
                    else
                    {
                        EndWithNoUpdatesFound();
                    }
                }
                else
                {
                    EndWithFail();
                }
            }
            else
            {
                EndWithFail();
            }
        }

        /// <summary>
        /// The three End methods differ only in the message. Each turns the cancel button into an
        /// enabled Close button.
        /// </summary>
        private void EndWithNoUpdatesFound()
        {
            _progressView.End();
            _progressView.SetText(Resources.NoUpdatesAreAvailable);

            _progressView.CancelBtnText = Resources.Close;
            _progressView.BtnCancelEnabled = true;
        }

        private void EndWithFail()
        {
            _progressView.End();
            _progressView.SetText(Resources.UpdateEndWithFail);

            _progressView.CancelBtnText = Resources.Close;
            _progressView.BtnCancelEnabled = true;
        }

        private void EndWithSuccess()
        {
            _progressView.End();
            _progressView.SetText(Resources.UpdateEndWithSuccess);

            _progressView.CancelBtnText = Resources.Close;
            _progressView.BtnCancelEnabled = true;
        }

        /// <summary>
        /// Repeats until the list is fetched or the view is aborting. Cancel terminates the whole
        /// process with exit code 0; Retry and Abort try again.
        /// </summary>
        private bool GetAvailableUpdates()
        {
            while (!_progressView.IsAborting)
            {
                switch (GetUpdateInfo())
                {
                    case DialogResult.Cancel:
                        Environment.Exit(0);
                        break;
                    case DialogResult.OK:
                        return true;
                    case DialogResult.Abort:
                        break;
                    case DialogResult.Retry:
                        break;
                }
            }
            return false;
        }

        /// <summary>
        /// Paths are joined with the separator char: for directory "C:\App" and name "bin\a.dll"
        /// the local file is "C:\App\bin\a.dll", and the downloaded copy has the same relative name
        /// under DownloadDirectoryPath.
        /// </summary>
        private DialogResult UpdateFile(UpdateFileInfo fileToInstall)
        {
            string localFile = _directoryToUpdate + Path.DirectorySeparatorChar + fileToInstall.Name;
            string downloadedFile = _downloadHelper.DownloadDirectoryPath + Path.DirectorySeparatorChar + fileToInstall.Name;
            bool localFileExists = File.Exists(localFile);

            switch (fileToInstall.Mode)
            {
                case UpdateMode.Install:
                    // An existing file is replaced in place, and its current FileVersion is shown
                    // next to the new version.
                    if (localFileExists)
                    {
                        _progressView.PutInfoAboutUpdate(
                            string.Format("{0} ({1}) -> ({2})", fileToInstall.Name,
                                          FileVersionInfo.GetVersionInfo(localFile).FileVersion, fileToInstall.Version));

                        bool updated = _fileHelper.ReplaceFile(new FileInfo(localFile), new FileInfo(downloadedFile));

                        if (!updated)
                        {
                            return ShowProblemMessagePane(localFile);
                        }
                    }
                    else
                    {
                        _progressView.PutInfoAboutUpdate(String.Format("+ {0}", fileToInstall.Name));

                        // Names may contain subfolders, so the parent directory is created before
                        // copying; CreateDirectory does nothing when the directory already exists.
                        var fileinfo = new FileInfo(_directoryToUpdate + Path.DirectorySeparatorChar +
                                                    fileToInstall.Name);

                        try
                        {
                            if (fileinfo.DirectoryName != null)
                                Directory.CreateDirectory(fileinfo.DirectoryName);

                            // File.Copy does not overwrite, so a destination that appeared after
                            // the existence check raises and leads to the problem pane.
                            File.Copy(downloadedFile,
                                      _directoryToUpdate + Path.DirectorySeparatorChar + fileToInstall.Name);
                        }
                        catch (Exception)
                        {
                            return ShowProblemMessagePane(localFile);
                        }
                    }
                    break;
                // Uninstalling a file that is not present counts as done and returns OK without a
                // message.
                case UpdateMode.Uninstall:
                    if (File.Exists(localFile))
                    {
                        _progressView.PutInfoAboutUpdate(String.Format("- {0}", fileToInstall.Name));

                        bool updated = _fileHelper.RemoveFile(new FileInfo(localFile));

                        if (!updated)
                        {
                            return ShowProblemMessagePane(localFile);
                        }
                    }
                    break;
            }

            return DialogResult.OK;
        }

        /// <summary>
        /// Returns the user's Retry/Cancel choice. The text lists the processes that the FileHelper
        /// reports as locking the file, or a generic "probably in use" text when it reports none.
        /// </summary>
        private DialogResult ShowProblemMessagePane(string filePath)
        {
            var fileInfo = new FileInfo(filePath);
            List<Process> locks = _fileHelper.GetProcessesLockingFile(fileInfo.FullName);

            if (locks.Count > 0)
            {
                // Joins the processes' ToString values, one per line.
                string output = locks.Aggregate(string.Empty, (current, process) => current + process + "\n");

                return _progressView.ShowMessagePane(Resources.UpdateError,
                    string.Format(Resources.FileAccessDenied + "\n" + Resources.CloseProcessBeforeContinue + " ",
                        output + "."),
                    MessageBoxButtons.RetryCancel);
            }
            return _progressView.ShowMessagePane(Resources.UpdateError,
                string.Format(Resources.CannotUpdateFile + " {0}." + Resources.ProbablyInUse, filePath),
                MessageBoxButtons.RetryCancel);
        }

        /// <summary>
        /// Backs up the whole target directory to a timestamped temp folder before touching any
        /// file, then processes entries in order. Retry repeats the same index, Cancel copies the
        /// backup back over the directory and ends as failed, and any other result advances the
        /// progress bar.
        /// </summary>
        private void UpdateFiles(List<UpdateFileInfo> filesToInstall)
        {
            string tempBackupDirectory = Path.GetTempPath() + "Raport2" + GetTimestamp();
            _progressView.SetText(Resources.BackingUpBeforeUpdate);
            if (!BackupDirectory(_directoryToUpdate, tempBackupDirectory)) return;
            
            _progressView.Begin(0,filesToInstall.Count);
            // Cancel is disabled during installation so the thread is not aborted midway; the way
            // out is Cancel in a problem pane.
            _progressView.BtnCancelEnabled = false;
            _progressView.SetText(Resources.InstallingUpdates);

            if (filesToInstall.Count == 0) return;

            int index = 0;
            while (!_progressView.IsAborting)
            {
                switch (UpdateFile(filesToInstall[index]))
                {
                    case DialogResult.Cancel:
                        _progressView.SetText(Resources.RestoringFromBackup);
                        // Uses the same copy and retry handling as the initial backup, with source
                        // and destination swapped.
                        BackupDirectory(tempBackupDirectory, _directoryToUpdate);
                        EndWithFail();
                        return;
                    case DialogResult.Retry:
                        continue;
                    default:
                        _progressView.Increment(1);
                        index++;
                        break;
                }

                // Checked after each step so the loop ends once the last entry is done.
                if (index >= filesToInstall.Count) break;
            }

            EndWithSuccess();
        }

        /// <summary>
        /// Digits only, from year down to ten-thousandths of a second, so it can be appended to a
        /// folder name and differs between runs.
        /// </summary>
        public string GetTimestamp()
        {
            return DateTime.Now.ToString("yyyyMMddHHmmssffff");
        }

        /// <summary>
        /// False when the user gives up on a failed copy (the update then ends as failed).
        /// </summary>
        private bool BackupDirectory(string directoryPath, string destDirectory)
        {
            // Retry recurses with the same arguments. A copy reported as failed and an exception
            // raised during the copy are handled with different panes.
            try
            {
                var fileHelper = new FileHelper.FileHelper();
                if (!fileHelper.CopyDirectory(directoryPath, destDirectory))
                {
                    // The lock lookup in the pane is done on the destination path.
                    DialogResult result = ShowProblemMessagePane(destDirectory);
                    if (result == DialogResult.Cancel)
                    {
                        EndWithFail();
                        return false;
                    }

                    if (result == DialogResult.Retry)
                    {
                        return BackupDirectory(directoryPath, destDirectory);
                    }
                }
            }
            catch (Exception)
            {
                DialogResult action = _progressView.ShowMessagePane(Resources.UpdateError, String.Format(Resources.CloseProcessBeforeContinue), MessageBoxButtons.RetryCancel);
                if (action == DialogResult.Retry)
                {
                    return BackupDirectory(directoryPath, destDirectory);
                }
                EndWithFail();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Sets the progress range to the file count and keeps cancel enabled while downloading.
        /// Returns false only when the user cancels a failed download.
        /// </summary>
        private bool DownloadUpdates(List<UpdateFileInfo> filesToInstall)
        {
            _progressView.Begin(0, filesToInstall.Count);
            _progressView.BtnCancelEnabled = true;
            _progressView.SetText(Resources.DownloadingUpdates);

            // Nothing to download counts as success.
            if (filesToInstall.Count == 0) return true;

            int index = 0;
            while (!_progressView.IsAborting)
            {
                switch (DownloadFile(filesToInstall[index]))
                {
                    case DialogResult.Cancel:
                        return false;
                    case DialogResult.Retry:
                        continue;
                    default:
                        _progressView.Increment(1);
                        index++;
                        break;
                }

                if (index >= filesToInstall.Count) break;
            }

            _progressView.End();
            return true;
        }

        /// <summary>
        /// Passes the name and the expected hash to the downloader, which reports progress through
        /// PutInfoAboutUpdate; any exception becomes the user's Retry/Cancel choice.
        /// </summary>
        private DialogResult DownloadFile(UpdateFileInfo command)
        {
            try
            {
                _downloadHelper.DownloadFile(command.Name, command.Hash, _progressView.PutInfoAboutUpdate);
                return DialogResult.OK;

            }
            catch (Exception)
            {
                return _progressView.ShowMessagePane(Resources.DownloadError, Resources.ErrorWhileDownloading,
                                                   MessageBoxButtons.RetryCancel);
            }
        }

        /// <summary>
        /// Fetches the update list synchronously on the calling thread; exceptions from the
        /// downloader propagate to the caller.
        /// </summary>
        public bool IsAnyFilesToUpdate(string dirToUpdate)
        {
            bool result = false;
            if (GetFilesToUpdate(dirToUpdate).Count > 0) result = true;

            return result;
        }

        /// <summary>
        /// The typed range variable casts each item of the downloader's collection to
        /// UpdateFileInfo. Only entries for which CheckIfLocalFileIsMeantToUpdate returns true for
        /// the given directory are kept.
        /// </summary>
        private List<UpdateFileInfo> GetFilesToUpdate(string dirToUpdate)
        {
            return (from UpdateFileInfo updateFileInfo in _downloadHelper.GetFilesAvailableToUpdate()
                    select new {updateFileInfo, toBeUpdated = _fileHelper.CheckIfLocalFileIsMeantToUpdate(dirToUpdate, updateFileInfo)}
                        into a
                        where a.toBeUpdated
                        select a.updateFileInfo).ToList();
        }

    }
}
