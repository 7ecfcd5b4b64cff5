using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;

namespace Updater.FileHelper
{
    /// <summary>
    /// File work of the updater. The methods that change files report failure (a file in use or
    /// not accessible) by returning false, so the caller can ask the user to retry.
    /// </summary>
    public class FileHelper
    {
        public bool ReplaceFile(FileInfo localFile, FileInfo newFile)
        {
            try
            {
                newFile.CopyTo(localFile.FullName, true);
                return true;
            }
            catch (IOException)
            {
                return false;
            }
            catch (UnauthorizedAccessException)
            {
                return false;
            }
        }

        public bool RemoveFile(FileInfo localFile)
        {
            try
            {
                localFile.Delete();
                return true;
            }
            catch (IOException)
            {
                return false;
            }
            catch (UnauthorizedAccessException)
            {
                return false;
            }
        }

        /// <summary>
        /// The processes that have the file loaded as their program or one of its modules.
        /// </summary>
        public List<Process> GetProcessesLockingFile(string filePath)
        {
            var result = new List<Process>();
            string fullPath = Path.GetFullPath(filePath);
            foreach (Process process in Process.GetProcesses())
            {
                try
                {
                    foreach (ProcessModule module in process.Modules)
                    {
                        if (string.Equals(module.FileName, fullPath, StringComparison.OrdinalIgnoreCase))
                        {
                            result.Add(process);
                            break;
                        }
                    }
                }
                catch (Exception)
                {
                    // The modules of processes of other users or of ended processes can't be read.
                }
            }
            return result;
        }

        /// <summary>
        /// Copies the folder with its subfolders, overwriting files of the same name.
        /// </summary>
        public bool CopyDirectory(string sourceDirectory, string destDirectory)
        {
            try
            {
                Directory.CreateDirectory(destDirectory);
                foreach (string file in Directory.GetFiles(sourceDirectory))
                {
                    File.Copy(file, Path.Combine(destDirectory, Path.GetFileName(file)), true);
                }
                foreach (string directory in Directory.GetDirectories(sourceDirectory))
                {
                    if (!CopyDirectory(directory, Path.Combine(destDirectory, Path.GetFileName(directory))))
                    {
                        return false;
                    }
                }
                return true;
            }
            catch (IOException)
            {
                return false;
            }
            catch (UnauthorizedAccessException)
            {
                return false;
            }
        }

        /// <summary>
        /// Install: the file is missing, or its version is older than the listed one (files without a
        /// version are compared by hash). Uninstall: the file is there.
        /// </summary>
        public bool CheckIfLocalFileIsMeantToUpdate(string directory, UpdateFileInfo updateFileInfo)
        {
            string localFile = directory + Path.DirectorySeparatorChar + updateFileInfo.Name;
            bool localFileExists = File.Exists(localFile);

            if (updateFileInfo.Mode == UpdateMode.Uninstall)
            {
                return localFileExists;
            }
            if (!localFileExists)
            {
                return true;
            }

            Version localVersion;
            Version newVersion;
            if (Version.TryParse(FileVersionInfo.GetVersionInfo(localFile).FileVersion, out localVersion)
                && Version.TryParse(updateFileInfo.Version, out newVersion))
            {
                return newVersion > localVersion;
            }
            return !string.Equals(new VelleRel.MD5().GetMD5SumFromFile(localFile), updateFileInfo.Hash,
                                  StringComparison.OrdinalIgnoreCase);
        }
    }
}
