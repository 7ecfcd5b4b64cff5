/*
 * Set-only values, labels, change and validity marks and button states flow from the presenter
 * into the tab, while user edits and button presses come back as events. Every value arrives as a
 * preformatted string, so the view does no conversion of its own.
 */
using System;
using CommonControls;

namespace HartUniversalDevicePlugin
{
    /// <summary>
    /// The view of the identification tab, shown by PluginGUI and, for reports, by
    /// HartUniversalDeviceProxyView.
    /// </summary>
    public interface IPluginView
    {
        string DeviceId { set; }
        string ManufacturerIdCode { set; }
        string ManufacturerDeviceTypeCode { set; }
        string NumberOfPreambles { set; }
        string UniversalCommandRevision { set; }
        string TransmitterSpecCmdRev { set; }
        string SoftwareRevision { set; }
        string HardwareRevision { set; }
        string DeviceFunctionFlags { set; }
        string SensorSerialNumber { set; }
        string PrivateLabelDistributorCode { set; }
        string PoolingAddress { set; }
        /// <summary>
        /// The only member with a getter, so loop current is the one value the presenter can read
        /// back directly; text fields report edits only through their change events.
        /// </summary>
        bool LoopCurrentEnabled { get; set; }
        bool LoopCurrentEnabledVisible { set; }
        bool LoopCurrentEnabledChanged { set; }
        string FinalAssemblyNumber { set; }

        bool PollingAddressChanged { set; }
        bool FinalAssemblyNumberChanged { set; }
        bool NumberOfPreamblesChanged { set; }
        bool SensorSerialNumberChanged { set; }
        bool PollingAddressInvalid { set; }
        bool FinalAssemblyNumberInvalid { set; }
        bool NumberOfPreamblesInvalid { set; }
        bool SensorSerialNumberInvalid { set; }

        /// <summary>
        /// Each text edit arrives as TextEventArgs holding the typed string, not a parsed number.
        /// </summary>
        event EventHandler<TextEventArgs> PreamblesChange;
        event EventHandler<TextEventArgs> FinalAssemblyNumberChange;
        event EventHandler<TextEventArgs> PoolingAddressChange;
        event EventHandler<TextEventArgs> SensorSerialNumberChange;
        event EventHandler LoopCurrentEnabledChange;

        /// <summary>
        /// HartUniversalDeviceProxyView implements these explicitly and exports only the values
        /// whose label was set.
        /// </summary>
        string lblDeviceId { set; }
        string lblManufacturerIdCode { set; }
        string lblManufacturerDeviceTypeCode { set; }
        string lblNumberOfPreambles { set; }
        string lblUniversalCommandRevision { set; }
        string lblTransmitterSpecCmdRev { set; }
        string lblSoftwareRevision { set; }
        string lblHardwareRevision { set; }
        string lblDeviceFunctionFlags { set; }
        string lblSensorSerialNumber { set; }
        string lblPrivateLabelDistributorCode { set; }
        string lblPoolingAddress { set; }
        string lblFinalAssemblyNumber { set; }

        event EventHandler OnReadBtnClicked;
        event EventHandler OnWriteBtnClicked;
        bool BtnWriteEnabled { set; }
        bool BtnReadEnabled { set; }
        bool SensorSerialNumberReadOnly { set; }
    }
}
