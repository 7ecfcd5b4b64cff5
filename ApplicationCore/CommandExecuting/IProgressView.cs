/*
 * Progress window that is also an owner window and has caption text.
 */
namespace ApplicationCore.CommandExecuting
{
    using System.Windows.Forms;

    using Progress;

    public interface IProgressView : IProgressCallback, IWin32Window
    {
        string Text { get; set; }

        DialogResult ShowDialog();
    }
}
