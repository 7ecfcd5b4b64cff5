namespace Updater
{
    /// <summary>
    /// What the update list asks for a file: install (add or replace) or uninstall (remove).
    /// </summary>
    public enum UpdateMode
    {
        Install,
        Uninstall
    }
}
