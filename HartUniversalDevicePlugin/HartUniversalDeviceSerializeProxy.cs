/*
 * Snapshot of a HART device that XmlSerializer can write into a saved configuration and read back.
 * The device constructor copies the identification bytes and the editable settings into public
 * fields; after loading, the parameterless constructor leaves only what the XML restored. The
 * getter-only properties hand these fields out as IHartUniversalDevice, and Address builds a
 * throwaway device from the three identification values on every read. IdentyficationModel
 * compares the manufacturer code, device type code and device id number with the current device,
 * and recreates a device from them.
 */
using System;
using System.Xml.Serialization;
using SerializeHelper;
using CommandTransactionLib;
using HartUniversalCommandsLib;
using HartFrameLib;
using CommonsLib;

namespace HartUniversalDevicePlugin
{
    /// <summary>
    /// Holds the identity of a device (command 0) and the values a user edits on the tab (polling
    /// address, loop current, preambles, final assembly number, sensor serial number), so they are kept
    /// in saved configurations. The other device members are not serialized.
    /// </summary>
    public class HartUniversalDeviceSerializeProxy : SerializeProxyDevice, IDevice, IHartUniversalDevice
    {
        /// <summary>
        /// The fields carry no element names, so each XML element is named after its field;
        /// renaming a field changes the saved format, and older files no longer fill it.
        /// </summary>
        [XmlElement]
        public byte manufacturerIdentificationCode;

        [XmlElement]
        public byte manufacturerDeviceTypeCode;

        [XmlElement]
        public int deviceIdNumber;

        [XmlElement]
        public byte universalCommandRevision;

        [XmlElement]
        public byte transmitterSpecificCmdRevision;

        [XmlElement]
        public byte softwareRevision;

        [XmlElement]
        public byte hardwareRevision;

        [XmlElement]
        public byte deviceFunctionFlags;

        /// <summary>
        /// Set only by the device constructor; a proxy built by the serializer has none, so the
        /// private label distributor code then comes from the backing field.
        /// </summary>
        private readonly HartUniversalDevice _device;
        private byte _privateLabelDistributorCode;

        /// <summary>
        /// Not edited on the tab and read (command 15) after the proxy is made: the device's value.
        /// </summary>
        [XmlElement]
        public byte privateLabelDistributorCode
        {
            // Read at serialization time instead of being copied in the constructor, so a value
            // the device receives after the proxy exists is still written out.
            get { return _device != null ? _device.PrivateLabelDistributorCode : _privateLabelDistributorCode; }
            set { _privateLabelDistributorCode = value; }
        }

        [XmlElement]
        public byte numberOfPreambles;

        [XmlElement]
        public byte pollingAddress;

        /// <summary>
        /// An auto property rather than a field; XmlSerializer writes it because it has a public
        /// getter and setter.
        /// </summary>
        [XmlElement]
        public bool LoopCurrentEnabled { get; set; }

        [XmlElement]
        public uint finalAssemblyNumber;

        [XmlElement]
        public uint sensorSerialNumber;

        /// <summary>
        /// XmlSerializer needs a public parameterless constructor to create the proxy before it
        /// assigns the elements.
        /// </summary>
        public HartUniversalDeviceSerializeProxy()
        {
        }

        /// <summary>
        /// Takes the values of the device; a null device leaves the defaults.
        /// </summary>
        public HartUniversalDeviceSerializeProxy(HartUniversalDevice device)
        {
            // Returning here also leaves _device null, so privateLabelDistributorCode falls back
            // to its backing field.
            if (device == null)
                return;

            manufacturerIdentificationCode = device.ManufacturerIdentificationCode;
            manufacturerDeviceTypeCode = device.ManufacturerDeviceTypeCode;
            deviceIdNumber = device.DeviceIdNumber;
            universalCommandRevision = device.UniversalCommandRevision;
            transmitterSpecificCmdRevision = device.TransmitterSpecificCmdRevision;
            softwareRevision = device.SoftwareRevision;
            hardwareRevision = device.HardwareRevision;
            deviceFunctionFlags = device.DeviceFunctionFlags;
            // Keeping the device lets privateLabelDistributorCode follow it; no other member reads
            // _device.
            _device = device;
            numberOfPreambles = device.NumberOfPreambles;
            pollingAddress = device.PollingAddress;
            LoopCurrentEnabled = device.LoopCurrentEnabled;
            finalAssemblyNumber = device.FinalAssemblyNumber;
            sensorSerialNumber = device.SensorSerialNumber;
        }

        /// <summary>
        /// Getter-only views of the fields for IHartUniversalDevice; XmlIgnore keeps the serializer
        /// from treating them as elements, and the fields above carry the data.
        /// </summary>
        [XmlIgnore]
        public byte ManufacturerIdentificationCode => manufacturerIdentificationCode;

        [XmlIgnore]
        public byte ManufacturerDeviceTypeCode => manufacturerDeviceTypeCode;

        [XmlIgnore]
        public int DeviceIdNumber => deviceIdNumber;

        [XmlIgnore]
        public byte UniversalCommandRevision => universalCommandRevision;

        [XmlIgnore]
        public byte TransmitterSpecificCmdRevision => transmitterSpecificCmdRevision;

        [XmlIgnore]
        public byte SoftwareRevision => softwareRevision;

        [XmlIgnore]
        public byte HardwareRevision => hardwareRevision;

        [XmlIgnore]
        public byte DeviceFunctionFlags => deviceFunctionFlags;

        [XmlIgnore]
        public byte PrivateLabelDistributorCode => privateLabelDistributorCode;

        [XmlIgnore]
        public byte NumberOfPreambles => numberOfPreambles;

        [XmlIgnore]
        public byte PollingAddress => pollingAddress;

        [XmlIgnore]
        public uint FinalAssemblyNumber => finalAssemblyNumber;

        [XmlIgnore]
        public uint SensorSerialNumber => sensorSerialNumber;

        /// <summary>
        /// The long address built the same way as the device builds it.
        /// </summary>
        [XmlIgnore]
        public byte[] Address => new HartUniversalDevice(manufacturerIdentificationCode, manufacturerDeviceTypeCode, deviceIdNumber).Address;

        // The members below are not part of this tab and keep their defaults.
        [XmlIgnore] public byte AlarmSelectCode { get; set; }
        [XmlIgnore] public _24BitUInt AnalogOutputFixed { get; set; }
        [XmlIgnore] public _24BitUInt AnalogOutputSaturated { get; set; }
        [XmlIgnore] public float Current { get; set; }
        [XmlIgnore] public float DampingValue { get; set; }
        /// <summary>
        /// Defaults to DateTime.MinValue, both in a new proxy and in one loaded from XML.
        /// </summary>
        [XmlIgnore] public DateTime Date { get; set; }
        [XmlIgnore] public PackedAscii Descriptor { get; set; }
        [XmlIgnore] public FieldDeviceStatus FieldDeviceStatus { get; set; }
        [XmlIgnore] public float FourthVariable { get; set; }
        [XmlIgnore] public UnitsCodes FVUnitsCode { get; set; }
        [XmlIgnore] public float LowerRangeValue { get; set; }
        [XmlIgnore] public float LowerSensorLimit { get; set; }
        [XmlIgnore] public PackedAscii Message { get; set; }
        [XmlIgnore] public float MinimumSpan { get; set; }
        [XmlIgnore] public OperatingModeCodes OperatingMode1 { get; set; }
        [XmlIgnore] public OperatingModeCodes OperatingMode2 { get; set; }
        [XmlIgnore] public float PercentOfRange { get; set; }
        [XmlIgnore] public float PrimaryVariable { get; set; }
        [XmlIgnore] public UnitsCodes PVUnitsCode { get; set; }
        [XmlIgnore] public float SecondVariable { get; set; }
        [XmlIgnore] public UnitsCodes SensorLimitUnitsCode { get; set; }
        [XmlIgnore] public UnitsCodes SVUnitsCode { get; set; }
        [XmlIgnore] public PackedAscii Tag { get; set; }
        [XmlIgnore] public float ThirdVariable { get; set; }
        [XmlIgnore] public TransferFunctionCodes TransferFunctionCode { get; set; }
        /// <summary>
        /// Defaults to null; nothing in this class assigns it.
        /// </summary>
        [XmlIgnore] public byte[] TransmitterSpecificStatus { get; set; }
        [XmlIgnore] public UnitsCodes TVUnitsCode { get; set; }
        [XmlIgnore] public float UpperRangeValue { get; set; }
        [XmlIgnore] public float UpperSensorLimit { get; set; }
        [XmlIgnore] public byte WriteProtectCode { get; set; }
    }
}
