/*
 * Dialog that is given a list of report sections and then shown with ShowDialog.
 */
namespace ApplicationCore.Report
{
    using System.Collections.Generic;
    using System.Windows.Forms;

    using InterfacesLib;

    public interface IReportView
    {
        List<ReportSection> ReportSections { set; }
        DialogResult ShowDialog();
    }
}
