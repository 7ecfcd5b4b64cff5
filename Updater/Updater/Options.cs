namespace Updater
{
    /// <summary>
    /// Command line options of the updater, given as Name=value.
    /// </summary>
    internal enum Options
    {
        RunFromCopy,
        DirToUpdate,
        ExecuteAfterUpdate
    }
}
