using System.Drawing;

namespace PluginGuiInterface
{
    /// <summary>
    /// A plug-in view that the main window shows on a tab of its own.
    /// </summary>
    public interface IGui
    {
        /// <summary>Text of the tab header.</summary>
        string TabLabel { get; }

        /// <summary>Image of the tab header (may be null).</summary>
        Image Icon { get; }
    }
}
