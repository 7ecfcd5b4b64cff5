/*
 * Runs a write-protection panel for HART field devices inside a plugin host. DevicePlugin creates
 * a PluginGui view and a Presenter over it, takes the device and host the framework hands in, and
 * gives the host no commands for its normal read or write cycle. When the presenter reports a
 * button click, DevicePlugin builds HART long-frame transactions and passes them to
 * host.DoCommands. Those transactions use the security codes held by the presenter, the host's
 * current modem and the stored BrasatraDevice. The host's end-of-read and end-of-write events
 * refresh the presenter's view. The other three types hold data: one mirrors device values for
 * XML, one lists option names, and one builds a report section from a list and a selected index.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CommonsLib;
using ConvertersLib;
using CommandTransactionLib;
using HartFrameLib;
using HartUniversalCommandsLib;
using InterfacesLib;
using WriteProtectCommandsLib;
using WriteProtectPlugin.Resources;
using Resource = WriteProtectPlugin.Resources.Resource;
using CommonControls;

namespace WriteProtectPlugin
{
    /// <summary>
    /// Keeps every IHartUniversalDevice value twice, as a public field and as a property over it.
    /// Of the members declared in this class, only writeProtectCode and LoopCurrentEnabled lack
    /// XmlIgnore, so XmlSerializer writes just those two from here.
    /// </summary>
    public class WriteProtectDeviceSerializeProxy : SerializeHelper.SerializeProxyDevice,
                                                    HartUniversalCommandsLib.IHartUniversalDevice
    {
        #region IHartUniversalDevice Members
        /// <summary>
        /// XmlSerializer writes public fields as well as public properties, so both the field and
        /// its property need XmlIgnore to keep a value out of the XML.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public byte[] address;
        [System.Xml.Serialization.XmlIgnore]
        public byte alarmSelectCode;
        [System.Xml.Serialization.XmlIgnore]
        public _24BitUInt analogOutputFixed;
        [System.Xml.Serialization.XmlIgnore]
        public _24BitUInt analogOutputSaturated;
        [System.Xml.Serialization.XmlIgnore]
        public float current;
        [System.Xml.Serialization.XmlIgnore]
        public float dampingValue;
        [System.Xml.Serialization.XmlIgnore]
        public DateTime date;
        [System.Xml.Serialization.XmlIgnore]
        public PackedAscii descriptor;
        [System.Xml.Serialization.XmlIgnore]
        public byte deviceFunctionFlags;
        [System.Xml.Serialization.XmlIgnore]
        public int deviceIdNumber;
        /// <summary>
        /// The field is typed as the IFormattable interface, and XmlSerializer cannot write
        /// interface-typed members, so this type can only be serialized because the member is
        /// ignored.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public IFormattable deviceStatus;
        [System.Xml.Serialization.XmlIgnore]
        public FieldDeviceStatus fieldDeviceStatus;
        [System.Xml.Serialization.XmlIgnore]
        public uint finalAssemblyNumber;
        [System.Xml.Serialization.XmlIgnore]
        public float fourthVariable;
        [System.Xml.Serialization.XmlIgnore]
        public UnitsCodes fVUnitsCode;
        [System.Xml.Serialization.XmlIgnore]
        public byte hardwareRevision;
        [System.Xml.Serialization.XmlIgnore]
        public float lowerRangeValue;
        [System.Xml.Serialization.XmlIgnore]
        public float lowerSensorLimit;
        [System.Xml.Serialization.XmlIgnore]
        public byte manufacturerDeviceTypeCode;
        [System.Xml.Serialization.XmlIgnore]
        public byte manufacturerIdentificationCode;
        [System.Xml.Serialization.XmlIgnore]
        public PackedAscii message;
        [System.Xml.Serialization.XmlIgnore]
        public float minimumSpan;
        [System.Xml.Serialization.XmlIgnore]
        public byte numberOfPreambles;
        [System.Xml.Serialization.XmlIgnore]
        public OperatingModeCodes operatingMode1;
        [System.Xml.Serialization.XmlIgnore]
        public OperatingModeCodes operatingMode2;
        [System.Xml.Serialization.XmlIgnore]
        public float percentOfRange;
        [System.Xml.Serialization.XmlIgnore]
        public byte pollingAddress;
        [System.Xml.Serialization.XmlIgnore]
        public float primaryVariable;
        [System.Xml.Serialization.XmlIgnore]
        public byte privateLabelDistributorCode;
        [System.Xml.Serialization.XmlIgnore]
        public UnitsCodes pVUnitsCode;
        [System.Xml.Serialization.XmlIgnore]
        public float secondVariable;
        [System.Xml.Serialization.XmlIgnore]
        public UnitsCodes sensorLimitUnitsCode;
        [System.Xml.Serialization.XmlIgnore]
        public uint sensorSerialNumber;
        [System.Xml.Serialization.XmlIgnore]
        public byte softwareRevision;
        [System.Xml.Serialization.XmlIgnore]
        public UnitsCodes sVUnitsCode;
        [System.Xml.Serialization.XmlIgnore]
        public PackedAscii tag;
        [System.Xml.Serialization.XmlIgnore]
        public float thirdVariable;
        [System.Xml.Serialization.XmlIgnore]
        public TransferFunctionCodes transferFunctionCode;
        [System.Xml.Serialization.XmlIgnore]
        public byte transmitterSpecificCmdRevision;
        [System.Xml.Serialization.XmlIgnore]
        public byte[] transmitterSpecificStatus;
        [System.Xml.Serialization.XmlIgnore]
        public UnitsCodes tVUnitsCode;
        [System.Xml.Serialization.XmlIgnore]
        public byte universalCommandRevision;
        [System.Xml.Serialization.XmlIgnore]
        public float upperRangeValue;
        [System.Xml.Serialization.XmlIgnore]
        public float upperSensorLimit;
        [System.Xml.Serialization.XmlIgnore]
        public byte[] Address
        {
            get { return address; }
            set { address = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        public byte AlarmSelectCode
        {
            get { return alarmSelectCode; }
            set { alarmSelectCode = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        public _24BitUInt AnalogOutputFixed
        {
            get { return analogOutputFixed; }
            set { analogOutputFixed = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        public _24BitUInt AnalogOutputSaturated
        {
            get { return analogOutputSaturated; }
            set { analogOutputSaturated = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        public float Current
        {
            get { return current; }
            set { current = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        public float DampingValue
        {
            get { return dampingValue; }
            set { dampingValue = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        public DateTime Date
        {
            get { return date; }
            set { date = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        public PackedAscii Descriptor
        {
            get { return descriptor; }
            set { descriptor = value; }
        }
        /// <summary>
        /// This property has no setter, so deviceFunctionFlags can only be changed through the
        /// public field.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public byte DeviceFunctionFlags
        {
            get { return deviceFunctionFlags; }
        }
        [System.Xml.Serialization.XmlIgnore]
        public int DeviceIdNumber
        {
            get { return deviceIdNumber; }
            set { deviceIdNumber = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        public IFormattable DeviceStatus
        {
            get { return deviceStatus; }
            set { deviceStatus = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        public FieldDeviceStatus FieldDeviceStatus
        {
            get { return fieldDeviceStatus; }
            set { fieldDeviceStatus = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        public uint FinalAssemblyNumber
        {
            get { return finalAssemblyNumber; }
            set { finalAssemblyNumber = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        public float FourthVariable
        {
            get { return fourthVariable; }
            set { fourthVariable = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        public UnitsCodes FVUnitsCode
        {
            get { return fVUnitsCode; }
            set { fVUnitsCode = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        public byte HardwareRevision
        {
            get { return hardwareRevision; }
            set { hardwareRevision = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        public float LowerRangeValue
        {
            get { return lowerRangeValue; }
            set { lowerRangeValue = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        public float LowerSensorLimit
        {
            get { return lowerSensorLimit; }
            set { lowerSensorLimit = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        public byte ManufacturerDeviceTypeCode
        {
            get { return manufacturerDeviceTypeCode; }
            set { manufacturerDeviceTypeCode = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        public byte ManufacturerIdentificationCode
        {
            get { return manufacturerIdentificationCode; }
            set { manufacturerIdentificationCode = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        public PackedAscii Message
        {
            get { return message; }
            set { message = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        public float MinimumSpan
        {
            get { return minimumSpan; }
            set { minimumSpan = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        public byte NumberOfPreambles
        {
            get { return numberOfPreambles; }
            set { numberOfPreambles = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        public OperatingModeCodes OperatingMode1
        {
            get { return operatingMode1; }
            set { operatingMode1 = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        public OperatingModeCodes OperatingMode2
        {
            get { return operatingMode2; }
            set { operatingMode2 = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        public float PercentOfRange
        {
            get { return percentOfRange; }
            set { percentOfRange = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        public byte PollingAddress
        {
            get { return pollingAddress; }
            set { pollingAddress = value; }
        }
        /// <summary>
        /// This auto-property has no XmlIgnore, and it is public with a getter and a setter, so
        /// XmlSerializer writes it.
        /// </summary>
        public bool LoopCurrentEnabled { get; set; }
        [System.Xml.Serialization.XmlIgnore]
        public float PrimaryVariable
        {
            get { return primaryVariable; }
            set { primaryVariable = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        public byte PrivateLabelDistributorCode
        {
            get { return privateLabelDistributorCode; }
            set { privateLabelDistributorCode = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        public UnitsCodes PVUnitsCode
        {
            get { return pVUnitsCode; }
            set { pVUnitsCode = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        public float SecondVariable
        {
            get { return secondVariable; }
            set { secondVariable = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        public UnitsCodes SensorLimitUnitsCode
        {
            get { return sensorLimitUnitsCode; }
            set { sensorLimitUnitsCode = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        public uint SensorSerialNumber
        {
            get { return sensorSerialNumber; }
            set { sensorSerialNumber = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        public byte SoftwareRevision
        {
            get { return softwareRevision; }
            set { softwareRevision = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        public UnitsCodes SVUnitsCode
        {
            get { return sVUnitsCode; }
            set { sVUnitsCode = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        public PackedAscii Tag
        {
            get { return tag; }
            set { tag = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        public float ThirdVariable
        {
            get { return thirdVariable; }
            set { thirdVariable = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        public TransferFunctionCodes TransferFunctionCode
        {
            get { return transferFunctionCode; }
            set { transferFunctionCode = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        public byte TransmitterSpecificCmdRevision
        {
            get { return transmitterSpecificCmdRevision; }
            set { transmitterSpecificCmdRevision = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        public byte[] TransmitterSpecificStatus
        {
            get { return transmitterSpecificStatus; }
            set { transmitterSpecificStatus = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        public UnitsCodes TVUnitsCode
        {
            get { return tVUnitsCode; }
            set { tVUnitsCode = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        public byte UniversalCommandRevision
        {
            get { return universalCommandRevision; }
            set { universalCommandRevision = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        public float UpperRangeValue
        {
            get { return upperRangeValue; }
            set { upperRangeValue = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        public float UpperSensorLimit
        {
            get { return upperSensorLimit; }
            set { upperSensorLimit = value; }
        }
        #endregion
        #region IWriteProtectDevice Members
        /// <summary>
        /// XmlElement makes this field the serialized form of the write-protect code under its own
        /// name. The WriteProtectCode property below is ignored, so the value is written once and
        /// not twice.
        /// </summary>
        [System.Xml.Serialization.XmlElement]
        public byte writeProtectCode;
        [System.Xml.Serialization.XmlIgnore]
        public byte WriteProtectCode
        {
            get { return writeProtectCode; }
            set { writeProtectCode = value; }
        }
        #endregion
    }

    /// <summary>
    /// Collects option names in the order they are added. AddValue returns the same instance, so
    /// calls chain: new WriteProtectCodeDataSet().AddValue("x").AddValue("y") holds two entries,
    /// "x" first.
    /// </summary>
    public class WriteProtectCodeDataSet
    {
        private List<OptionName> valuesWriteProtectCode = new List<OptionName>();
        /// <summary>
        /// ToArray builds a new array on each read, so replacing elements in the returned array
        /// leaves the stored list unchanged.
        /// </summary>
        public OptionName[] ValuesWriteProtectCode { get { return valuesWriteProtectCode.ToArray(); } }
        
        public WriteProtectCodeDataSet AddValue(string value)
        {
            // No duplicate check is made, so adding the same string twice gives two entries.
            valuesWriteProtectCode.Add(new OptionName(value));
            return this;
        }

        /// <summary>
        /// Empties the list, so ValuesWriteProtectCode returns an empty array until AddValue runs
        /// again.
        /// </summary>
        public void Clear()
        {
            valuesWriteProtectCode.Clear();
        }
    }

    /// <summary>
    /// Implements IPluginView and the device interface without any UI. The only state is the list
    /// text and the selected index, which ExportSection turns into one report element. The device
    /// members keep their default values, and the tag members return null and discard what they are
    /// given.
    /// </summary>
    class ReportGeneratorProxy
        : IPluginView, HartUniversalCommandsLib.IHartUniversalDevice
    {
        /// <summary>
        /// Null until the write-only ListItems setter runs, so ExportSection fails into its catch
        /// block if it is called before then.
        /// </summary>
        private String[] listItems;
        private int selectedItem;

        public event EventHandler SetProtectionClicked;
        public event EventHandler ChangePasswordClicked;

        /// <summary>
        /// Reads the selected entry, parses it into a Presenter.WriteProtectCodes value through
        /// ConvertersLib.Enum.Parse with the resource manager, and adds one element that carries
        /// both the text and the value cast to Byte. For example, with items {"a","b"} and index 1,
        /// the element is built from "b". Any exception in these steps, such as a null list, an
        /// index out of range or a failed parse, shows a warning box.
        /// </summary>
        public ReportSection ExportSection()
        {
            List<ReportElement> reportElements = new List<ReportElement>();
            try
            {
                var writeProtectCode= listItems[selectedItem];
                var idx = ConvertersLib.Enum.Parse(typeof(Presenter.WriteProtectCodes), writeProtectCode, Resources.Resource.ResourceManager);
                // The element holds the display string and its numeric code side by side. The
                // unboxing cast to Byte throws if the parse result is not a boxed byte, and the
                // catch block handles that.
                reportElements.Add(new ReportElement(Resource.WriteProtectCode, "WriteProtectCode",writeProtectCode ,(Byte)idx));

            }
            catch (Exception)
            {
                // The message text is ConfigFailed followed directly by LabelName, with no
                // separator added.
                MessageGenerator.DisplayMessage(Resource.ConfigFailed + Resource.LabelName,
                                                Resource.ConfigFailedLabel, MessageBoxButtons.OK,
                                                MessageBoxIcon.Warning);
            }

            // A section is returned even after a failure, in which case it holds zero elements.
            // Callers therefore get an empty section and never null.
            return new ReportSection(Resource.LabelName, "Write protection", reportElements);
        }

         #region IWriteProtectView Members
        /// <summary>
        /// Write-only: the list can be replaced but not read back through this property.
        /// </summary>
        public string[] ListItems
        {
            set { listItems = value; }
        }

        /// <summary>
        /// No range check is made here, so a bad index only shows up later, when ExportSection hits
        /// IndexOutOfRangeException.
        /// </summary>
        public int SelectedItem
        {
            get { return selectedItem; }
            set { selectedItem = value; }
        }

        #endregion

        #region IHartUniversalDevice Members

        /// <summary>
        /// All the device members below have private setters that no code in this class calls, so
        /// each keeps its default value: null for references and 0 for numbers. The exceptions are
        /// FieldDeviceStatus and LoopCurrentEnabled, which have public setters.
        /// </summary>
        public byte[] Address { get; private set; }

        public byte AlarmSelectCode { get; private set; }

        public _24BitUInt AnalogOutputFixed { get; private set; }

        public _24BitUInt AnalogOutputSaturated { get; private set; }

        public float Current { get; private set; }

        public float DampingValue { get; private set; }

        public DateTime Date { get; private set; }

        public PackedAscii Descriptor { get; private set; }

        public byte DeviceFunctionFlags { get; private set; }

        public int DeviceIdNumber { get; private set; }

        public IFormattable DeviceStatus { get; private set; }

        public FieldDeviceStatus FieldDeviceStatus { get; set; }

        public uint FinalAssemblyNumber { get; private set; }

        public float FourthVariable { get; private set; }

        public UnitsCodes FVUnitsCode { get; private set; }

        public byte HardwareRevision { get; private set; }

        public float LowerRangeValue { get; private set; }

        public float LowerSensorLimit { get; private set; }

        public byte ManufacturerDeviceTypeCode { get; private set; }

        public byte ManufacturerIdentificationCode { get; private set; }

        public PackedAscii Message { get; private set; }

        public float MinimumSpan { get; private set; }

        public byte NumberOfPreambles { get; private set; }

        public OperatingModeCodes OperatingMode1 { get; private set; }

        public OperatingModeCodes OperatingMode2 { get; private set; }

        public float PercentOfRange { get; private set; }

        public byte PollingAddress { get; private set; }

        public bool LoopCurrentEnabled { get; set; }

        public float PrimaryVariable { get; private set; }

        public byte PrivateLabelDistributorCode { get; private set; }

        public UnitsCodes PVUnitsCode { get; private set; }

        public float SecondVariable { get; private set; }

        public UnitsCodes SensorLimitUnitsCode { get; private set; }

        public uint SensorSerialNumber { get; private set; }

        public byte SoftwareRevision { get; private set; }

        public UnitsCodes SVUnitsCode { get; private set; }

        public PackedAscii Tag { get; private set; }

        public float ThirdVariable { get; private set; }

        public TransferFunctionCodes TransferFunctionCode { get; private set; }

        public byte TransmitterSpecificCmdRevision { get; private set; }

        public byte[] TransmitterSpecificStatus { get; private set; }

        public UnitsCodes TVUnitsCode { get; private set; }

        public byte UniversalCommandRevision { get; private set; }

        public float UpperRangeValue { get; private set; }

        public float UpperSensorLimit { get; private set; }

        #endregion


        #region IWriteProtectDevice Members

        /// <summary>
        /// Stays 0, because the private setter is never called in this class.
        /// </summary>
        public byte WriteProtectCode { get; private set; }

        #endregion

        #region IView Members

        /// <summary>
        /// The three tag properties return null and discard any value assigned to them.
        /// </summary>
        public object WriteProtectedTag
        {
            get { return null; }
            set { }
        }

        public object BtnSetProtectionTag
        {
            get { return null; }
            set { }
        }

        public object BtnChangePasswordTag
        {
            get { return null; }
            set { }
        }

        /// <summary>
        /// Assignments are discarded, so the changed state set by a presenter leaves no trace in
        /// this class.
        /// </summary>
        public bool IsWriteProtectCodeChanged { set { } }

        public event EventHandler WriteProtectCodeChanged;

        #endregion
    }

    /// <summary>
    /// DevicePlugin owns one view and one presenter from construction. The framework sets the
    /// device and host later, and presenter button events become command batches sent through the
    /// host.
    /// </summary>
    [PluginAssignment("Protocol", "Hart")]
    [InterfacesLib.PluginAssignment("Priority", 16)]
    [PluginAssignment("ManufacturerId", (byte)14)]
    [PluginAssignment("DeviceIsNotType", new byte[] { 30, 31 })]
    public class DevicePlugin : IDevicePlugin
    {
        // Created once in the constructor and readonly. Gui returns this same view for the
        // plugin's whole lifetime.
        private readonly PluginGui pluginView;
        private readonly Presenter presenter;
        // Null until the Device setter receives a non-null device. While it is null, both command
        // builders return no transactions.
        private BrasatraDevice device;
        // Null until SetPluginHost receives a non-null host. The click handlers call DoCommands on
        // it directly.
        private IPluginHost host;

        #region Constructors
        // The presenter is wired to the view before this plugin subscribes to its click events.
        // From then on, every click on the presenter's buttons reaches the handlers in this class.
        public DevicePlugin()
        {
            pluginView = new PluginGui();
            presenter = new Presenter(pluginView);
            presenter.SetProtectionClicked += presenter_SetProtectionClicked;
            presenter.ChangePasswordClicked += presenter_ChangePasswordClicked;
        }
        #endregion region

        #region private readonly fields (and accessors)

        // Reads the modem from the host on every access, so each command batch uses whichever
        // modem the host holds at that moment. It returns null while no host is set.
        private IModem modem
        {
            get
            {
                if (host == null) return null;
                return host.Modem;
            }
        }
        #endregion

        #region IPlugin Members

        // A null value keeps the previous device. A value that is not a HartUniversalDevice
        // becomes null through "as" and leaves the presenter's device unchanged. A
        // HartUniversalDevice that is not a BrasatraDevice makes the cast throw. The view is
        // refreshed in every case that does not throw.
        IDevice IDevicePlugin.Device
        {
            set
            {
                if (value != null)
                    device = (BrasatraDevice)(value as HartUniversalCommandsLib.HartUniversalDevice);


                if (device != null)
                    presenter.Device = this.device;
                presenter.UpdateView();
            }
        }

        // The host's normal read and write cycles get no commands from this plugin. Writes to the
        // device are built only in the click handlers of this class.
        ICollection<ICommand> InterfacesLib.IDevicePlugin.GetReadCommands()
        {
            return InterfacesLib.CommandsCollection.Empty;
        }

        ICollection<ICommand> InterfacesLib.IDevicePlugin.GetWriteCommands()
        {
            return InterfacesLib.CommandsCollection.Empty;
        }

        // The report comes from the presenter, not from ReportGeneratorProxy.
        ReportSection IDevicePlugin.GetReportSection()
        {
            return presenter.GetReportSection();
        }

        // Unhooks from the current host before hooking the new one, so calling this twice with the
        // same host leaves exactly one subscription per event. Passing null unhooks the handlers
        // but keeps the old host in the field, so modem and DoCommands still use it.
        void IDevicePlugin.SetPluginHost(IPluginHost pluginHost)
        {
            if (host != null)
            {
                host.OnStartRead -= host_OnStartRead;
                host.OnStartWrite -= host_OnStartWrite;
                host.OnEndRead -= UpdateView;
                host.OnEndWrite -= UpdateView;
            }
            if (pluginHost != null)
            {
                host = pluginHost;
                host.OnStartRead += host_OnStartRead;
                host.OnStartWrite += host_OnStartWrite;
                // Both end events refresh the presenter, so values the host has just read or
                // written show in the view.
                host.OnEndRead += UpdateView;
                host.OnEndWrite += UpdateView;
            }
        }

        event EventHandler IDevicePlugin.DataChanged
        {
            // Subscribers are added straight onto the presenter's OnDataChanged event, so the
            // presenter decides when they fire.
            add { presenter.OnDataChanged += value; }
            remove { presenter.OnDataChanged -= value; }
        }

        bool IDevicePlugin.IsDataValid
        {
            // Validity and the changed flag are read live from the presenter, and this class does
            // not cache them.
            get { return presenter.DataValid; }
        }

        bool IDevicePlugin.IsDataChanged
        {
            get { return presenter.DataChanged; }
        }
        #endregion


        public void Accept(PluginVisitor visitor)
        {
        }


        #region IDevicePlugin Members
        public Object Gui
        {
            get
            {
                // Returns the same PluginGui instance built in the constructor on every call.
                return pluginView;
            }
        }

        public Object DeviceProxy
        {
            get { return null; }
            set {; }
        }
        #endregion

        #region IPlugin Members

        Dictionary<String, String> InterfacesLib.IPlugin.SaveConfig()
        {
            // A new empty dictionary on each call, and LoadConfig ignores its argument. The plugin
            // stores no settings between sessions.
            return new Dictionary<String, String>();
        }

        void InterfacesLib.IPlugin.LoadConfig(Dictionary<String, String> dValues)
        { 
        }

        String InterfacesLib.IPlugin.Name
        {
            // A fixed identifier that does not depend on the device or the host.
            get { return "WriteProtectionPlugin"; }
        }
        #endregion

        #region Event hendling
        void presenter_ChangePasswordClicked(object sender, EventArgs e)
        {
            // Sends the single password-change transaction. No completion callback is passed,
            // unlike the set-protection handler.
            host.DoCommands(GetWriteCommandsChangePassword()); 
        }

        private void presenter_SetProtectionClicked(object sender, EventArgs e)
        {
            // presenter.UpdateView is passed as the completion callback for this batch, so the
            // view is refreshed once the host finishes these commands.
            host.DoCommands(GetWriteCommandsSetProtection(), presenter.UpdateView);
        }
        #endregion

        #region Commands
        // Wraps Command246, built from the old and new codes the presenter holds at click time, in
        // a long-frame transaction bound to the current modem and device. If either is missing it
        // returns CommandsCollection.Empty, so nothing is sent.
        private ICollection<ICommand> GetWriteCommandsChangePassword()
        {

            if (modem != null && device != null)
                return new ICommand[] { 
                    new HartLongCommandTransaction(modem, device, new Command246(device, presenter.CustomerSecurityCodeOldPsw, presenter.CustomerSecurityCodeNewPsw)), 
                    
                };
            return CommandsCollection.Empty;
        }

        // Command247 gets the presenter's security code and protect code. Command15 is listed
        // after it in the same array, so both go to the host as one batch in that order.
        private ICollection<ICommand> GetWriteCommandsSetProtection()
        {
            if (modem != null && device != null)
                return new ICommand[] { 
                    new HartLongCommandTransaction(modem, device, new Command247(device, presenter.CustomerSecurityCode, presenter.ProtectCode)), 
                    new HartLongCommandTransaction(modem, device, new Command15(device)),
                };
            // Returns null when the modem or device is missing, whereas the password builder
            // returns CommandsCollection.Empty in the same case.
            return null;
        }
        #endregion

        private void host_OnStartWrite(object sender)
        {
        }

        private void host_OnStartRead(object sender)
        {
        }

        // Matches the host's single-argument end-event signature and forwards to the presenter, so
        // the same method serves both OnEndRead and OnEndWrite.
        private void UpdateView(object sender)
        {
            presenter.UpdateView();
        }
    }
}
