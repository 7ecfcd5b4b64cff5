using System.Windows.Forms;

namespace PluginGuiInterface
{
    /// <summary>
    /// A plug-in view that registers its help keywords with the main window's help provider.
    /// </summary>
    public interface IHelpSupportedGui
    {
        void SetHelpKeywords(HelpProvider helpProvider);
    }
}
