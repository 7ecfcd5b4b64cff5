/*
 * Contract for the chart view: events for toggled list items and for the clear, export, import and
 * time range buttons, write-only enable flags, the selected item and the owner window.
 */
using System;
using System.Windows.Forms;

namespace HartProcessVariablePlugin
{
    /// <summary>
    /// Also passes the item's new checked state and its name.
    /// </summary>
    public delegate void CheckedListBoxItemClickedHandler(object sender, EventArgs e, bool isChecked, string itemName);

    public interface IChartView
    {
        event CheckedListBoxItemClickedHandler CheckedListBoxItemClicked;
        event System.EventHandler ClearValuesInChartClicked;
        event System.EventHandler ExportValuesClicked;
        event System.EventHandler ImportValuesClicked;
        event System.EventHandler ChangeRangeOfTimeInChartClicked;
        bool BtnExportValuesEnabled { set; }
        bool BtnImportValuesEnabled { set; }
        bool BtnClearValuesInChartEnabled { set; }
        string CheckedListBoxSelectedItem { get; }

        IWin32Window Owner { get; }
    }
}
