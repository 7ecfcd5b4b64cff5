using System.Windows.Forms;

namespace PluginGuiInterface
{
    /// <summary>
    /// A plug-in view that adds its own items to the main window's menu.
    /// </summary>
    public interface IMenuSupportedGui
    {
        ToolStripItem[] GetMenuItems();
    }
}
