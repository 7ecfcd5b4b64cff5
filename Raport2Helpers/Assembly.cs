namespace Raport2
{
    /// <summary>
    /// Loads plug-in assemblies for the plug-in manager.
    /// </summary>
    public static class Assembly
    {
        /// <summary>
        /// Loads the assembly file at <paramref name="path"/> (a full path).
        /// </summary>
        public static System.Reflection.Assembly LoadFile(string path)
        {
            return System.Reflection.Assembly.LoadFile(path);
        }
    }
}
