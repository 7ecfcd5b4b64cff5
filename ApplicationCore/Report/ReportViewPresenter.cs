using System.Collections.Generic;
using System.Linq;
using InterfacesLib;

namespace ApplicationCore.Report
{
    /// <summary>
    /// Gives the report view one section per loaded device plugin, in the plugins' order.
    /// </summary>
    public class ReportViewPresenter
    {
        public ReportViewPresenter(List<IDevicePlugin> plugins, IReportView view)
        {
            view.ReportSections = plugins.Select(p => p.GetReportSection()).ToList();
        }
    }
}
