/*
 * Builds the proof test report as HTML and hands it to a ReportView. The constructor loads an
 * embedded HTML template and fills its eight positional placeholders with the style, logo, title,
 * device header, results table, write-protect note, author block and test times, in that order.
 * Format arguments are evaluated left to right, so the header's modal dialog runs and stores the
 * operator name before the author block reads it. The results table briefly pads the model's
 * executed reports with "not run" entries for standard tests that are missing, then removes them
 * again. BaseReport carries one test's name, status, key/value summary and optional extra text.
 */
using System;
using System.Collections.Generic;
using System.DirectoryServices.AccountManagement;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using HartUniversalCommandsLib;
using SilProofTestPlugin.Properties;
using SilProofTemperatureTestPlugin.Report;

namespace SilProofTestPlugin.Report
{
    public class CustomReportPresenter
    {
        /// <summary>
        /// Shared with subclasses that override GetContent; its ExecutedReports list is read and
        /// temporarily modified while the table is built.
        /// </summary>
        protected readonly ProofTestModel _proofTestModel;
        /// <summary>
        /// Filled from the device dialog in GetHeader and read by GetAuthor; it stays empty if
        /// GetAuthor runs before GetHeader.
        /// </summary>
        private string _operatorName = string.Empty;

        public CustomReportPresenter(ReportView reportView, ProofTestModel proofTestModel)
        {
            _proofTestModel = proofTestModel;

            var content = ReadResourceHtml();

            // string.Format treats braces in the template as placeholder markers, so the template
            // must use {0} to {7} for these arguments and double any literal brace, or a
            // FormatException is thrown.
            content = string.Format(content, GetStyle(), GetLogo(), GetTitle(), GetHeader(), GetContent(), GetWriteProtect(), GetAuthor(), GetTestTime());

            reportView.SetHtml(content);
        }

        private string GetWriteProtect()
        {
            // A write-protect code of zero adds the warning text; any other code leaves only the
            // two line breaks.
            return $"<br/>{(_proofTestModel.Device.WriteProtectCode == 0 ? Resources.OperatorDidNotTurnWriteProtectionOn : string.Empty)}<br/>";
        }

        private string GetTestTime()
        {
            // Each time shows "-" while the model has no value yet, otherwise the date and time
            // formatted in the current culture.
            return string.Format(Resources.StartTestTime + ": {0}<br/><br/>"
                                 + Resources.FinishTestTime + ": {1} <br/><br/>",
                _proofTestModel.StartTests.HasValue ? _proofTestModel.StartTests.Value.ToString(CultureInfo.CurrentCulture) : "-",
                _proofTestModel.FinishTests.HasValue ? _proofTestModel.FinishTests.Value.ToString(CultureInfo.CurrentCulture) : "-");
        }

        private static string GetLogo()
        {
            var applicationPath = Path.GetDirectoryName(Application.ExecutablePath);
            // The image source is an absolute path, so logo.png is looked up in the folder of the
            // running executable.
            var logoPicture = applicationPath + "\\logo.png";
            return  $"<img src='{logoPicture}' align='right' width=200px height=65px />";
        }

        private static string GetStyle()
        {
            // For printing, rows and cells are kept from splitting across pages, and
            // table-header-group makes the table header repeat at the top of each printed page.
            const string style = @"<style type='text/css' media='print,screen'>
                        
                       tr    { page-break-inside:avoid !important; }
                       td    { page-break-inside:avoid !important; }

                        th {
                            font-family: Arial;
                            color: black;
                            background-color: lightgrey;
                        }


                        thead {
                            display: table-header-group;
                        }                          
                    </style>";
            return style;
        }

        protected virtual string GetContent()
        {
            string headerTemplate = @"<table border='1' cellspacing='0' cellpadding='2' width='100%'><thead><tr><th>Test</th><th>" + Resources.CustomReportPresenter_Result + @"</th><th>" + Resources.CustomReportPresenter_Comments + @"</th></tr></thead><tbody>{0}</tbody></table>";

            var currentLoopAnalogOutputTestReport = new BaseReport(ProofTestModel.CurrentLoopAnalogOutputTestName, TestStatus.NotRun, new List<KeyValuePair<string, string>>());
            var pressureMeasurementTestReport = new BaseReport(ProofTestModel.PressureMeasurementTestName, TestStatus.NotRun, new List<KeyValuePair<string, string>>());
            var temperatureMeasurementTestReport = new BaseReport(ProofTestModel.TemperatureMeasurementTestName, TestStatus.NotRun, new List<KeyValuePair<string, string>>());
            var alarmTestReport = new BaseReport(ProofTestModel.AlarmTestName, TestStatus.NotRun, new List<KeyValuePair<string, string>>());

            // Adds a "not run" placeholder for each of the four standard tests missing from the
            // model so that every one gets a row; placeholders go after the existing entries, so
            // executed tests come first in the order they were added.
            if (_proofTestModel.ExecutedReports.All(a => a.Name != ProofTestModel.CurrentLoopAnalogOutputTestName))
            {
                _proofTestModel.ExecutedReports.Add(currentLoopAnalogOutputTestReport);
            }

            if (_proofTestModel.ExecutedReports.All(a => a.Name != ProofTestModel.PressureMeasurementTestName))
            {
                _proofTestModel.ExecutedReports.Add(pressureMeasurementTestReport);
            }

            if (_proofTestModel.ExecutedReports.All(a => a.Name != ProofTestModel.TemperatureMeasurementTestName))
            {
                _proofTestModel.ExecutedReports.Add(temperatureMeasurementTestReport);
            }

            if (_proofTestModel.ExecutedReports.All(a => a.Name != ProofTestModel.AlarmTestName))
            {
                _proofTestModel.ExecutedReports.Add(alarmTestReport);
            }

            var tableRows = from a in _proofTestModel.ExecutedReports
                            select string.Format("<tr><td>{0}</td><td>{1}</td><td>{2}</td></tr>", a.Name, a.Status.GetDescription(), GetSummary(a.Summary, a.BonusInfo));

            // At least four rows exist at this point, so Aggregate never sees an empty sequence.
            var content = string.Format(headerTemplate, tableRows.Aggregate((r1, r2) => r1 + r2));

            // BaseReport does not override Equals, so Remove matches by reference and takes out
            // only the placeholders created above, leaving the model as it was; a placeholder that
            // was never added just makes Remove return false.
            _proofTestModel.ExecutedReports.Remove(currentLoopAnalogOutputTestReport);
            _proofTestModel.ExecutedReports.Remove(pressureMeasurementTestReport);
            _proofTestModel.ExecutedReports.Remove(temperatureMeasurementTestReport);
            _proofTestModel.ExecutedReports.Remove(alarmTestReport);

            return content;
        }

        protected string GetSummary(List<KeyValuePair<string, string>> summary, string bonusInfo)
        {

            // Exclamation marks are stripped from keys and values; SummaryStep marks a
            // non-successful status with a leading "!" in its summary table.
            var rows = summary.Select(a => string.Format("<tr><td width='50%' style='text-align: center'>{0}</td><td width='50%' style='text-align: center; border-left: 1px dotted;'>{1}</td></tr>", a.Key.Replace("!", ""), a.Value.Replace("!", ""))).ToArray();
            if (!rows.Any())
            {
                // An empty summary yields "-" and the extra text is not shown either.
                return "-";
            }
            // The extra text goes above a borderless two-column table of the pairs; a null
            // bonusInfo formats as empty text.
            return string.Format("{0}<br/><table border='0' cellspacing='0' cellpadding='2' width='100%' style='border-top: 1px dotted;'><tbody>{1}</tbody></table>", bonusInfo, rows.Aggregate((r1, r2) => r1 + r2));
        }

        private string GetAuthor()
        {
            return string.Format(Resources.CustomReportPresenter_Prepared + ": {0} <br/><br/>" + Resources.CustomReportPresenter_Signature + " ..................... <br/><br/>", _operatorName);
        }

        private string GetHeader()
        {
            var device = _proofTestModel.Device;

            var deviceId = device.DeviceIdNumber.ToString();
            // Every "SIS" in the product code becomes "SIL", and the result is offered as the
            // suggested device type.
            var productCode = _proofTestModel.GetProductCode().Replace("SIS", "SIL");
            // UserPrincipal.Current can fail outside a domain context; the name is then left empty.
            string currentUser;
            try
            {
                currentUser = UserPrincipal.Current?.DisplayName;
            }
            catch (PrincipalException)
            {
                currentUser = null;
            }

            // Modal dialog pre-filled with type, unit description, range and the logged-on user's
            // name; whatever values it holds after closing are what the report shows, whichever
            // way it was closed.
            var form = new DeviceTypeForm(productCode, device.PVUnitsCode.GetDescription(),
                device.LowerRangeValue, device.UpperRangeValue, currentUser);
            form.ShowDialog();

            var deviceType = form.DeviceType;
            var lowerRange = form.LowerRange;
            var upperRange = form.UpperRange;
            _operatorName = form.OperatorName;
            var unit = form.Unit;

            // The serial number comes from the device id, not the dialog; the range line reads
            // like "0 ÷ 10 bar" for lower 0, upper 10 and unit bar.
            return string.Format(@"<h4>" + Resources.CustomReportPresenter_TestedDevice + @":</h4><br/>" +
                                 @"<h5>" + Resources.CustomReportPresenter_Type + @": {0}</h5>" +
                                 @"<h5>" + Resources.CustomReportPresenter_Range + @": {1} ÷ {2} {3}</h5>" +
                                 @"<h5>" + Resources.CustomReportPresenter_SerialNumber + @": {4}</h5>", deviceType, lowerRange, upperRange, unit, deviceId);
        }

        private static string GetTitle()
        {
            return @"<h1 style='text-align: center'>SIL Proof Test</h1>";
        }

        private static string ReadResourceHtml()
        {
            // If no resource has this name, GetManifestResourceStream returns null and the
            // StreamReader constructor throws ArgumentNullException.
            using (var stream = Assembly.GetExecutingAssembly().GetManifestResourceStream("SilProofTestPlugin.Report.raport.html"))
            using (var streamReader = new StreamReader(stream))
            {
                return streamReader.ReadToEnd();
            }
        }
    }

    /// <summary>
    /// One row of the results table: name and status are fixed at construction, while BonusInfo can
    /// be set later and is printed above the summary pairs. The summary list is kept by reference,
    /// so later changes made by its creator show up in the report.
    /// </summary>
    public class BaseReport
    {
        public BaseReport(string name, TestStatus status, List<KeyValuePair<string, string>> summary)
        {
            Name = name;
            Status = status;
            Summary = summary;
        }

        public string Name { get; }
        public TestStatus Status {  get;  }
        public string BonusInfo { get; set; }
        public List<KeyValuePair<string, string>> Summary { get;  }
    }
}
