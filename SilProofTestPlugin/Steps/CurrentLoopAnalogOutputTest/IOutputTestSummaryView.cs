/*
 * Summary screen that takes a list of label–value pairs for its table, a summary text, and exposes
 * its control.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SilProofTestPlugin.Steps.CurrentLoopAnalogOutputTest
{
    public interface IOutputTestSummaryView
    {
        event EventHandler Load;
        List<KeyValuePair<string, string>> Table { set; }
        string Summary { set; }
        Control Control { get; }
    }
}
