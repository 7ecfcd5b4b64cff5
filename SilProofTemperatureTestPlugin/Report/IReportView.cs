/*
 * Report screen: shows a message box that returns the user's choice, and displays HTML.
 */
using System.Windows.Forms;

namespace SilProofTemperatureTestPlugin.Report {
    public interface IReportView {
        DialogResult MessageBoxShow(string message, string title);
        void SetHtml(string html);
    }
}
