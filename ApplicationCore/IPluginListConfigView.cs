/*
 * Dialog that holds a string-to-flag map of plugin tabs, a busy flag and a Shown event.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ApplicationCore
{
    public interface IPluginListConfigView
    {

        IDictionary<string, bool> PluginTabs { get; set; }
		bool Busy { set; }
		event EventHandler Shown;

		DialogResult ShowDialog(IWin32Window owner);
    }
}
