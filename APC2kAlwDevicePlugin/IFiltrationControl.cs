using System;

namespace APC2kAlwDevicePlugin
{
    public enum FiltrationControlType
    {
        TextBox, TrackBar,
        // the track bar lists the allowed values; the APC-2000 view calls the text box a touch panel
        Listed = TrackBar, TouchPanel = TextBox
    }

    /// <summary>
    /// A filtration control can be a text box or a track bar, chosen by ControlType, and it raises
    /// FiltrationChange when the value is edited.
    /// </summary>
    interface IFiltrationControl
    {
        event EventHandler<CommonControls.ObjectEventArgs> FiltrationChange;

        byte Filtration { get; set; }

        /// <summary>
        /// The IsChanged and IsNotValid properties are write-only, so the owner sets them and the
        /// control only shows the state.
        /// </summary>
        bool IsChanged { set; }

        bool IsNotValid { set; }

        FiltrationControlType ControlType { get; set; }

        string QuicklyLabel { get; set; }

        string PreciselyLabel { get; set; }

        int Min { get; set; }

        string[] Values { get; set; }

        object Tag { get; set; }
    }
}
