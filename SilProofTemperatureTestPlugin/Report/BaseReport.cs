/*
 * Holds one named test's result for the report: its status, key/value summary rows, and optional
 * extra text that can be set after construction.
 */
using System.Collections.Generic;

namespace SilProofTemperatureTestPlugin.Report
{
    public class BaseReport
    {
        public BaseReport(string name, TestStatus status, List<KeyValuePair<string, string>> summary)
        {
            Name = name;
            Status = status;
            Summary = summary;
        }

        public string Name { get; }

        public TestStatus Status { get; }

        public List<KeyValuePair<string, string>> Summary { get; }

        public string BonusInfo { get; set; }
    }
}
