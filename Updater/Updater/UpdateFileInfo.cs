namespace Updater
{
    /// <summary>
    /// One entry of the update list: the file's path relative to the updated folder, its version,
    /// the MD5 hash of its content and what to do with it.
    /// </summary>
    public class UpdateFileInfo
    {
        public string Name { get; set; }

        public string Version { get; set; }

        public string Hash { get; set; }

        public UpdateMode Mode { get; set; }
    }
}
