/*
 * Builds the HTML proof-test report by filling an embedded HTML template with fragments for the
 * style, logo, title, device header, connection image, results table, write-protection note,
 * author block and test times. One StringBuilder is shared by all fragment methods, and each one
 * clears it before returning its own text, so they must run one after another. Header shows a
 * modal dialog and stores the operator name that Author later writes, so Header must run before
 * Author. Device data comes from the device provider, while results, image and times come from the
 * proof-test model.
 */
using System;
using System.Collections.Generic;
using System.DirectoryServices.AccountManagement;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using HartUniversalCommandsLib;
using SilProofTemperatureTestPlugin.Model;
using SilProofTemperatureTestPlugin.Properties;

namespace SilProofTemperatureTestPlugin.Report
{
    public sealed class CustomReportPresenter
    {
        private readonly ISilLiDeviceProvide _deviceProvide;
        /// <summary>
        /// Set only in Header from the dialog, so it stays null before that. Appending null adds
        /// nothing, so Author would then print an empty name after the colon.
        /// </summary>
        private string _operatorName;
        private readonly IProofTestModel _proofTestModel;

        public CustomReportPresenter(ISilLiDeviceProvide deviceProvide, IProofTestModel proofTestModel)
        {
            _deviceProvide = deviceProvide;
            _proofTestModel = proofTestModel;
        }

        /// <summary>
        /// The template's placeholders {0} through {8} receive the fragments in this argument
        /// order. Any literal braces in the template must be doubled, or string.Format throws a
        /// FormatException.
        /// </summary>
        public string BuildHtml()
        {
            var sb = new StringBuilder();
            string html = ReadResourceHtml();

            string style = Style(sb);
            string logo = Logo(sb);
            string title = Title(sb);
            string summaryTestHeader = Header(sb);
            string connection = Connection(sb);
            string content = Content(sb);
            string writeProtection = WriteProtect(sb);
            string author = Author(sb);
            string testFinishedTime = TestTime(sb);
            return string.Format(html, style, logo, title, summaryTestHeader, connection, content, writeProtection, author, testFinishedTime);
        }

        /// <summary>
        /// Returns every executed report named key. If there is none, it returns a single NotRun
        /// report with an empty summary, so each requested test still gets a row in the results
        /// table.
        /// </summary>
        private static IEnumerable<BaseReport> GetReportForKey(IEnumerable<BaseReport> collection, string key)
        {
            BaseReport[] reports = collection.Where(c => c.Name == key).ToArray();
            if (reports.Any()) return reports;
            var report = new BaseReport(key, TestStatus.NotRun, new List<KeyValuePair<string, string>>());
            return new[] { report };
        }

        /// <summary>
        /// Turns summary pairs into two-column rows with every '!' removed from keys and values;
        /// for example ("Alarm!", "OK!") gives the cells Alarm and OK. An empty summary yields "-"
        /// and bonusInfo is not shown; otherwise bonusInfo precedes the table.
        /// </summary>
        private static string GetSummary(IEnumerable<KeyValuePair<string, string>> summary, string bonusInfo)
        {
            string[] rows =
                summary.Select(
                    a =>
                        string.Format(
                            "<tr><td width='50%' style='text-align: center'>{0}</td><td width='50%' style='text-align: center; border-left: 1px dotted;'>{1}</td></tr>",
                            a.Key.Replace("!", ""), a.Value.Replace("!", ""))).ToArray();
            if (!rows.Any())
            {
                return "-";
            }
            // Aggregate would throw on an empty sequence, but the empty case has already returned
            // above.
            return string.Format("{0}<br/>" +
                                 "<table border='0' cellspacing='0' cellpadding='2' width='100%' style='border-top: 1px dotted;'>" +
                                 "<tbody>{1}</tbody></table>", bonusInfo, rows.Aggregate((r1, r2) => r1 + r2));
        }

        /// <summary>
        /// Points the image at logo.png in the running executable's directory, as an absolute file
        /// path rather than a URL.
        /// </summary>
        private static string Logo(StringBuilder builder)
        {
            builder.Clear();
            builder.Append("<img src='");
            builder.Append(Path.GetDirectoryName(Application.ExecutablePath));
            builder.Append("\\logo.png");
            builder.Append("' align='right' width=200px height=65px />");
            return builder.ToString();
        }

        /// <summary>
        /// If the embedded resource name does not match exactly, the stream is null and the
        /// StreamReader constructor throws.
        /// </summary>
        private static string ReadResourceHtml()
        {
            Assembly myAssembly = Assembly.GetExecutingAssembly();
            using (Stream sr = myAssembly.GetManifestResourceStream("SilProofTemperatureTestPlugin.Report.raport.html"))
                using (var sr1 = new StreamReader(sr))
                    return sr1.ReadToEnd();
        }

        /// <summary>
        /// The print rules keep table rows from splitting across pages and repeat thead on each
        /// printed page.
        /// </summary>
        private static string Style(StringBuilder builder)
        {
            builder.Clear();
            builder.Append("<style type='text/css' media='print,screen'>\r\n" +
                           "                       tr    { page-break-inside:avoid !important; }\r\n" +
                           "                       td    { page-break-inside:avoid !important; }\r\n" + "" +
                           "                        th {\r\n" +
                           "                            font-family: Arial;\r\n" +
                           "                            color: black;\r\n" +
                           "                            background-color: lightgrey;\r\n" +
                           "                        }\r\n" +
                           "\r\n" +
                           "                        thead {\r\n" +
                           "                            display: table-header-group;\r\n" +
                           "                        }\r\n" +
                           "                    </style>");

            return builder.ToString();
        }

        private static string Title(StringBuilder builder)
        {
            builder.Clear();
            builder.Append("<h2 style='text-align: center'>Sil Proof Test</h2>");
            return builder.ToString();
        }

        /// <summary>
        /// Uses the operator name captured by Header, followed by a dotted signature line.
        /// </summary>
        private string Author(StringBuilder builder)
        {
            builder.Clear();

            builder.Append(Resources.CustomReportPresenter_Prepared);
            builder.Append(": ");
            builder.Append(_operatorName);
            builder.Append(" <br/><br/>");
            builder.Append(Resources.CustomReportPresenter_Signature);
            builder.Append(" .....................");
            builder.Append(" <br/><br/>");
            return builder.ToString();
        }
        private string Connection(StringBuilder builder)
        {
            // The temporary file name joins the device id with the current time in invariant
            // format, then strips slashes, backslashes, spaces and colons so the name can sit in a
            // path. The text "jpg" is appended to it.
            HartUniversalDevice device = _deviceProvide.GetDevice<HartUniversalDevice>();
            string nonImgKey = string.Format("{0}{1}", device.DeviceIdNumber, DateTime.Now.ToString(CultureInfo.InvariantCulture));
            string imgkey = Path.GetTempPath() + nonImgKey.Replace("/", "").Replace("\\", "").Replace(" ", "").Replace(":", "") + "jpg";
            Image image = _proofTestModel.Image;
            // With no image in the model, no file is written and the fragment is empty.
            if (image == null)
                return string.Empty;
            // The image is written to the temp directory so the HTML can reference it by absolute
            // path.
            image.Save(imgkey, ImageFormat.Jpeg);

            builder.Clear();
            builder.Append("<img src='");
            builder.Append(imgkey);
            builder.Append("' align='left' width=150px height=100px/>");

            // The line breaks push the following content below the left-aligned image.
            builder.Append("<br/><br/><br/><br/><br/>");
            return builder.ToString();

        }

        /// <summary>
        /// Adds rows for five tests in a fixed order: current-loop analog output, processing
        /// temperature, temperature measurement, alarm and sensor. A test with several executed
        /// reports gets one row per report.
        /// </summary>
        private string Content(StringBuilder builder)
        {
            var currentPrgResults = new List<BaseReport>();

            builder.Clear();

            currentPrgResults.AddRange(GetReportForKey(_proofTestModel.ExecutedReports, _proofTestModel.CurrentLoopAnalogOutputTestName));
            currentPrgResults.AddRange(GetReportForKey(_proofTestModel.ExecutedReports, _proofTestModel.ProcesingTempeartureTestName));
            currentPrgResults.AddRange(GetReportForKey(_proofTestModel.ExecutedReports, _proofTestModel.TemperatureMeasurementTestName));
            currentPrgResults.AddRange(GetReportForKey(_proofTestModel.ExecutedReports, _proofTestModel.AlarmTestName));
            currentPrgResults.AddRange(GetReportForKey(_proofTestModel.ExecutedReports, _proofTestModel.SensorTestName));


            builder.Append("<table border='1' cellspacing='0' cellpadding='2' width='100%'>" +
                           "<thead><tr><th>Test</th><th>");
            builder.Append(Resources.CustomReportPresenter_Result);
            builder.Append("</th><th>");
            builder.Append(Resources.CustomReportPresenter_Comments);
            builder.Append("</th></tr></thead><tbody>");

            foreach (BaseReport report in currentPrgResults)
            {
                builder.Append("<tr><td>");
                builder.Append(report.Name);
                builder.Append("</td><td>");
                builder.Append(report.Status.GetDescription());
                builder.Append("</td><td>");
                builder.Append(GetSummary(report.Summary, report.BonusInfo));
                builder.Append("</td></tr>");
            }

            builder.Append("</tbody></table>");
            return builder.ToString();
        }
        private string Header(StringBuilder builder)
        {

            HartUniversalDevice device = _deviceProvide.GetDevice<HartUniversalDevice>();
            string deviceName = _deviceProvide.DeviceName;
            string deviceIdNumber = device.DeviceIdNumber.ToString();

            string docOperator;
            try
            {
                // UserPrincipal.Current can throw PrincipalException; the dialog then gets null as
                // the suggested operator.
                docOperator = UserPrincipal.Current?.DisplayName;
            }
            catch (PrincipalException)
            {
                docOperator = null;
            }

            var deviceForm = new DeviceTypeForm(deviceName, device.PVUnitsCode.GetDescription(), device.LowerRangeValue,
                device.UpperRangeValue, docOperator);

            // ShowDialog blocks until the user closes the form, and only OperatorName is read back
            // from it.
            deviceForm.ShowDialog();

            // Range and unit are read from the device after the dialog closes. They print as lower
            // ÷ upper followed by the unit enum name; for example, lower 0 and upper 100 give "0 ÷
            // 100".
            float lowerRange = device.LowerRangeValue;
            float upperRange = device.UpperRangeValue;
            UnitsCodes unit = device.PVUnitsCode;
            _operatorName = deviceForm.OperatorName;

            builder.Clear();
            builder.Append("<h5>");
            builder.Append(Resources.CustomReportPresenter_TestedDevice);
            builder.Append(":</h5>");
            builder.Append("<h5>");
            builder.Append(Resources.CustomReportPresenter_Type);
            builder.Append(": ");
            builder.Append(deviceName);
            builder.Append(":</h5>");
            builder.Append("<h5>");
            builder.Append(Resources.CustomReportPresenter_Range);
            builder.Append(": ");
            builder.Append(lowerRange);
            builder.Append(" ÷ ");
            builder.Append(upperRange);
            builder.Append(" ");
            builder.Append(unit);
            builder.Append("</h5>");
            builder.Append("<h5>");
            builder.Append(Resources.CustomReportPresenter_SerialNumber);
            builder.Append(": ");
            builder.Append(deviceIdNumber);
            builder.Append("</h5>");

            return builder.ToString();
        }

        private string TestTime(StringBuilder builder)
        {
            // A missing start or finish time prints as "-"; a present one uses the current
            // culture's format.
            string startTestTime = _proofTestModel.StartTests.HasValue ? _proofTestModel.StartTests.Value.ToString(CultureInfo.CurrentCulture) : "-";
            string finishTestTime = _proofTestModel.FinishTests.HasValue ? _proofTestModel.FinishTests.Value.ToString(CultureInfo.CurrentCulture) : "-";

            builder.Clear();
            builder.Append(Resources.StartTestTime);
            builder.Append("\t");
            builder.Append(startTestTime);
            builder.Append("<br/><br/>");
            builder.Append(Resources.FinishTestTime);
            builder.Append("\t");
            builder.Append(finishTestTime);
            builder.Append("<br/><br/>");

            return builder.ToString();
        }
        private string WriteProtect(StringBuilder builder)
        {
            HartUniversalDevice device = _deviceProvide.GetDevice<HartUniversalDevice>();
            // A WriteProtectCode of 0 adds the warning text; any other code leaves only the two
            // line breaks.
            string description2 = device.WriteProtectCode == 0
                ? Resources.OperatorDidNotTurnWriteProtectionOn
                : string.Empty;
            builder.Clear();
            builder.Append("<br/>");
            builder.Append(description2);
            builder.Append("<br/>");
            return builder.ToString();
        }
    }
}
