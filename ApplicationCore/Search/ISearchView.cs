/*
 * Search dialog that is also a progress callback and an owner window. Devices are added by name,
 * the user's choice is read back by index, and it exposes warning, exception and error text.
 */
using Progress;

namespace ApplicationCore.Search
{
    using System;
    using System.Windows.Forms;

    public interface ISearchView : IProgressCallback, IWin32Window
    {
        void AddDevice(string name);

        bool OkButtonEnabled { set; }

        DialogResult ShowDialog(IWin32Window owner);

        event EventHandler OnChooseDevice;
        event EventHandler OnAbort;
        int SelectedDeviceIndex { get; }

        string Warning { get; }
        string ExceptionIn { get; }
        string Error { get; }

    }
}
