/*
 * Collects identification values and their labels in memory instead of on screen, so the presenter
 * that normally fills the identification tab can fill this object, which then turns the result
 * into a report section. Each value setter and each label setter stores its string under the same
 * key: the name of the tab control that would show it. ExportSection pairs values and labels by
 * that key. Setters for change marks, validity marks and button states do nothing, and the events
 * are declared only to satisfy the interface. ExportSection builds one element per label, so it
 * should run after the presenter has set the labels.
 */
using System;
using System.Collections.Generic;
using CommonControls;
using InterfacesLib;
using HartUniversalDevicePlugin.Resources;

namespace HartUniversalDevicePlugin
{
    public class HartUniversalDeviceProxyView : IPluginView
    {
        /// <summary>
        /// Displayed values keyed by control name; setting a value again replaces the earlier one
        /// instead of adding a second entry.
        /// </summary>
        private readonly Dictionary<string, string> values = new Dictionary<string, string>();
        /// <summary>
        /// Labels keyed the same way as values; only keys present here reach the report, so a value
        /// without a label is dropped.
        /// </summary>
        private readonly Dictionary<string, string> labels = new Dictionary<string, string>();

        public string DeviceId { set { values["textBoxDeviceID"] = value; } }
        public string ManufacturerIdCode { set { values["textBoxManufacturerId"] = value; } }
        public string ManufacturerDeviceTypeCode { set { values["textBoxMfrDeviceType"] = value; } }
        public string NumberOfPreambles { set { values["textBoxPreambles"] = value; } }
        public string UniversalCommandRevision { set { values["textBoxUniversalCmdRev"] = value; } }
        public string TransmitterSpecCmdRev { set { values["textBoxTransmitterSpecCmdRev"] = value; } }
        public string SoftwareRevision { set { values["textBoxSoftRev"] = value; } }
        public string HardwareRevision { set { values["textBoxHardRev"] = value; } }
        public string DeviceFunctionFlags { set { values["textBoxDeviceFunctionFlags"] = value; } }
        public string SensorSerialNumber { set { values["textBoxSensorSerialNumber"] = value; } }
        public string PrivateLabelDistributorCode { set { values["textBoxPrivateLabelDistributorCode"] = value; } }
        /// <summary>
        /// The property keeps its own spelling, while the key matches the polling address control,
        /// which pairs it with the label set through lblPoolingAddress.
        /// </summary>
        public string PoolingAddress { set { values["textBoxPollingAddress"] = value; } }
        public string FinalAssemblyNumber { set { values["textBoxFinalAssemblyNumber"] = value; } }
        /// <summary>
        /// Loop current has no label setter, so this flag is stored but never becomes a report
        /// element.
        /// </summary>
        public bool LoopCurrentEnabled { get; set; }
        public bool LoopCurrentEnabledVisible { get; set; }

        // Change and validity flags have no meaning in a report.
        public bool LoopCurrentEnabledChanged { set { } }
        public bool PollingAddressChanged { set { } }
        public bool FinalAssemblyNumberChanged { set { } }
        public bool NumberOfPreamblesChanged { set { } }
        public bool SensorSerialNumberChanged { set { } }
        public bool PollingAddressInvalid { set { } }
        public bool FinalAssemblyNumberInvalid { set { } }
        public bool NumberOfPreamblesInvalid { set { } }
        public bool SensorSerialNumberInvalid { set { } }
        public bool BtnWriteEnabled { set { } }
        public bool BtnReadEnabled { set { } }
        public bool SensorSerialNumberReadOnly { set { } }

        // Presenter.InitializeView subscribes to none of these for this view type.
        public event EventHandler<TextEventArgs> PreamblesChange;
        public event EventHandler<TextEventArgs> FinalAssemblyNumberChange;
        public event EventHandler<TextEventArgs> PoolingAddressChange;
        public event EventHandler<TextEventArgs> SensorSerialNumberChange;
        public event EventHandler LoopCurrentEnabledChange;
        public event EventHandler OnReadBtnClicked;
        public event EventHandler OnWriteBtnClicked;

        /// <summary>
        /// The label setters are explicit interface members, reachable only through an IPluginView
        /// reference such as the one the presenter holds.
        /// </summary>
        string IPluginView.lblDeviceId { set { labels["textBoxDeviceID"] = value; } }
        string IPluginView.lblManufacturerIdCode { set { labels["textBoxManufacturerId"] = value; } }
        string IPluginView.lblManufacturerDeviceTypeCode { set { labels["textBoxMfrDeviceType"] = value; } }
        string IPluginView.lblNumberOfPreambles { set { labels["textBoxPreambles"] = value; } }
        string IPluginView.lblUniversalCommandRevision { set { labels["textBoxUniversalCmdRev"] = value; } }
        string IPluginView.lblTransmitterSpecCmdRev { set { labels["textBoxTransmitterSpecCmdRev"] = value; } }
        string IPluginView.lblSoftwareRevision { set { labels["textBoxSoftRev"] = value; } }
        string IPluginView.lblHardwareRevision { set { labels["textBoxHardRev"] = value; } }
        string IPluginView.lblDeviceFunctionFlags { set { labels["textBoxDeviceFunctionFlags"] = value; } }
        string IPluginView.lblSensorSerialNumber { set { labels["textBoxSensorSerialNumber"] = value; } }
        string IPluginView.lblPrivateLabelDistributorCode { set { labels["textBoxPrivateLabelDistributorCode"] = value; } }
        string IPluginView.lblPoolingAddress { set { labels["textBoxPollingAddress"] = value; } }
        string IPluginView.lblFinalAssemblyNumber { set { labels["textBoxFinalAssemblyNumber"] = value; } }

        /// <summary>
        /// One element per labelled value, named after the control that shows it on the tab, in the
        /// order the labels were set.
        /// </summary>
        public ReportSection ExportSection()
        {
            var elements = new List<ReportElement>();
            foreach (var label in labels)
            {
                // When a label has no matching value, TryGetValue leaves value null and the
                // element is still added; for example, a sensor serial number label set without
                // any SensorSerialNumber yields an element whose value is null.
                string value;
                values.TryGetValue(label.Key, out value);
                elements.Add(new ReportElement(label.Value, label.Key, value, value));
            }
            return new ReportSection(Resource.PluginLabel, "Identification", elements);
        }
    }
}
