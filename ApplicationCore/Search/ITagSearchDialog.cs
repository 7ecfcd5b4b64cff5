/*
 * Dialog shown over an owner window that then exposes a device tag string.
 */
namespace ApplicationCore.Search
{
    using System.Windows.Forms;

    public interface ITagSearchDialog
    {
        string DeviceTag { get; }

        DialogResult ShowDialog(IWin32Window owner);
    }
}
