/*
 * Shows plugins as a checked list. The PluginTabs setter replaces the items with name and checked
 * pairs. The getter builds a new dictionary from the current items and their check marks.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using ApplicationCore;
using DevExpress.XtraEditors;

namespace Gui.PluginList
{
    /// <summary>
    /// Lists the device plugins with a check box each; unchecked plugins are not loaded.
    /// </summary>
    internal partial class PluginListConfigView : XtraForm, IPluginListConfigView
    {
        public PluginListConfigView()
        {
            InitializeComponent();
        }

        public IDictionary<string, bool> PluginTabs
        {
            get
            {
                var tabs = new Dictionary<string, bool>();
                for (int i = 0; i < clbPlugins.Items.Count; i++)
                {
                    // The items are the strings the setter added, one per dictionary key.
                    tabs[(string)clbPlugins.Items[i]] = clbPlugins.GetItemChecked(i);
                }
                return tabs;
            }
            set
            {
                clbPlugins.Items.Clear();
                foreach (KeyValuePair<string, bool> tab in value)
                {
                    clbPlugins.Items.Add(tab.Key, tab.Value);
                }
            }
        }

        public bool Busy
        {
            // Only shows the wait cursor; the form still takes input.
            set { UseWaitCursor = value; }
        }
    }
}
