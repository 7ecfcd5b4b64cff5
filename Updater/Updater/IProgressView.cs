using System;
using System.Windows.Forms;

namespace Updater
{
    /// <summary>
    /// The progress window that FileUpdater reports to while it checks, downloads and installs.
    /// </summary>
    public interface IProgressView
    {
        event EventHandler BtnCancelClicked;

        bool IsAborting { get; }

        string CancelBtnText { set; }

        bool BtnCancelEnabled { set; }

        void Begin(int minimum, int maximum);

        void Increment(int val);

        void SetText(string text);

        void PutInfoAboutUpdate(string updateInfo);

        DialogResult ShowMessagePane(string title, string message, MessageBoxButtons buttons);

        void End();

        void AbortWork();

        void Exit();
    }
}
