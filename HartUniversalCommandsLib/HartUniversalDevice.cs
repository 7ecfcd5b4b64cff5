/*
 * Holds the values a HART field device reports, grouped in regions by the command whose response
 * carries them. The setters are internal, so code outside this assembly can only read the values,
 * while code inside fills them from responses. Until a response arrives, each value keeps the
 * default set here. Address derives a five-byte address from the identity fields, and ToString
 * gives a comma-separated summary.
 */
using System;
using CommandTransactionLib;
using CommonsLib;
using HartFrameLib;

namespace HartUniversalCommandsLib
{
    public class HartUniversalDevice : IDevice, IHartUniversalDevice
    {
        private float minimumSpan;
        /// <summary>
        /// Starts as a FieldDeviceStatus built from zero; FieldDeviceStatus and DeviceStatus both
        /// return this same object.
        /// </summary>
        protected FieldDeviceStatus fieldDeviceStatus = new FieldDeviceStatus(0);

        /// <summary>
        /// Both constructors set Date to the same fixed value; this one leaves the identity codes
        /// and the device id at zero.
        /// </summary>
        public HartUniversalDevice()
        {
            Date = new DateTime(2010, 1, 1);
        }

        /// <summary>
        /// Only the three low bytes of deviceId end up in Address.
        /// </summary>
        public HartUniversalDevice(byte manufacturerId, byte deviceType, int deviceId = 0)
        {
            ManufacturerIdentificationCode = manufacturerId;
            ManufacturerDeviceTypeCode = deviceType;
            DeviceIdNumber = deviceId;
            Date = new DateTime(2010, 1, 1);
        }

        public FieldDeviceStatus FieldDeviceStatus
        {
            get { return fieldDeviceStatus; }
            set { fieldDeviceStatus = value; }
        }

        /// <summary>
        /// Joins the device type name, manufacturer name, device id and polling address with
        /// commas; the type name lookup also uses the manufacturer code and the hardware revision.
        /// </summary>
        public override string ToString()
        {
            string manufacturerIdString = ManufacturerNames.GetName(ManufacturerIdentificationCode);
            string deviceTypeString = DeviceTypeNames.GetName(ManufacturerIdentificationCode,
                ManufacturerDeviceTypeCode, HardwareRevision);

            return string.Format("{0},{1},{2},{3}", deviceTypeString, manufacturerIdString, DeviceIdNumber,
                PollingAddress);
        }

        #region Command0 members

        /// <summary>
        /// Five bytes: manufacturer code, device type code, then the low three bytes of
        /// DeviceIdNumber, most significant first. A new array is built on every read.
        /// </summary>
        public byte[] Address
        {
            get
            {
                var buffer = new byte[] { ManufacturerIdentificationCode, ManufacturerDeviceTypeCode, 0, 0, 0 };
                // BitConverter returns bytes in machine order, so on a little-endian machine index
                // 0 is the least significant byte. For example, 0x123456 gives 56 34 12 00, and
                // Address then ends 12 34 56; the top byte is dropped.
                byte[] deviceIdBytes = BitConverter.GetBytes(DeviceIdNumber);
                buffer[2] = deviceIdBytes[2];
                buffer[3] = deviceIdBytes[1];
                buffer[4] = deviceIdBytes[0];
                return buffer;
            }
        }

        public byte PollingAddress { get; internal set; }
        public bool LoopCurrentEnabled { get; internal set; }
        public byte ManufacturerIdentificationCode { get; internal set; }
        public byte ManufacturerDeviceTypeCode { get; internal set; }

        /// <summary>
        /// Reads 5, from the numberOfPreambles field, until a response sets it.
        /// </summary>
        public byte NumberOfPreambles
        {
            get { return numberOfPreambles; }
            internal set { numberOfPreambles = value; }
        }

        public byte UniversalCommandRevision { get; internal set; }
        public byte TransmitterSpecificCmdRevision { get; internal set; }
        public byte SoftwareRevision { get; internal set; }
        public byte HardwareRevision { get; internal set; }
        public byte DeviceFunctionFlags { get; internal set; }
        public int DeviceIdNumber { get; internal set; }

        #endregion

        #region Command1 members

        public UnitsCodes PVUnitsCode { get; internal set; }
        public float PrimaryVariable { get; internal set; }
        public float Current { get; internal set; }
        public float PercentOfRange { get; internal set; }
        public UnitsCodes SVUnitsCode { get; internal set; }
        public float SecondVariable { get; internal set; }
        public UnitsCodes TVUnitsCode { get; internal set; }
        public float ThirdVariable { get; internal set; }
        public UnitsCodes FVUnitsCode { get; internal set; }
        public float FourthVariable { get; internal set; }

        #endregion

        #region Command12 members

        /// <summary>
        /// Message, Tag and Descriptor each start as a one-character packed "?" until a response
        /// replaces them.
        /// </summary>
        private PackedAscii message = new PackedAscii("?", 1);

        public PackedAscii Message
        {
            get { return message; }
            internal set { message = value; }
        }

        #endregion

        #region Command20 members

        public string LongTag { get; internal set; }

        #endregion

        #region Command13 members

        private PackedAscii tag = new PackedAscii("?", 1);

        public PackedAscii Tag
        {
            get { return tag; }
            internal set { tag = value; }
        }

        private PackedAscii descriptor = new PackedAscii("?", 1);

        public PackedAscii Descriptor
        {
            get { return descriptor; }
            internal set { descriptor = value; }
        }

        /// <summary>
        /// Both constructors set this to the same fixed value, so it is never left at DateTime's
        /// default.
        /// </summary>
        public DateTime Date { get; internal set; }
        public uint SensorSerialNumber { get; internal set; }
        public UnitsCodes SensorLimitUnitsCode { get; internal set; }

        /// <summary>
        /// The sensor limits start at positive and negative infinity, so any reading lies between
        /// them until real limits are stored.
        /// </summary>
        private float upperSensorLimit = float.PositiveInfinity;

        public float UpperSensorLimit
        {
            get { return upperSensorLimit; }
            internal set { upperSensorLimit = value; }
        }

        private float lowerSensorLimit = float.NegativeInfinity;

        public float LowerSensorLimit
        {
            get { return lowerSensorLimit; }
            internal set { lowerSensorLimit = value; }
        }

        /// <summary>
        /// Backed by minimumSpan, which starts at zero.
        /// </summary>
        public float MinimumSpan
        {
            get { return minimumSpan; }
            internal set { minimumSpan = value; }
        }

        #endregion

        #region Command14 members

        public byte AlarmSelectCode { get; internal set; }
        public TransferFunctionCodes TransferFunctionCode { get; internal set; }
        public float UpperRangeValue { get; internal set; }
        public float LowerRangeValue { get; internal set; }
        public float DampingValue { get; internal set; }
        public byte WriteProtectCode { get; internal set; }
        public byte PrivateLabelDistributorCode { get; internal set; }

        #endregion

        #region Command15 members

        public uint FinalAssemblyNumber { get; internal set; }

        #endregion

        #region Command48 members

        /// <summary>
        /// Returns the stored 17-byte array itself, not a copy, so writes to its elements change
        /// the device's stored status.
        /// </summary>
        public byte[] TransmitterSpecificStatus
        {
            get { return transmitterSpecificStatus; }
        }

        #endregion

        #region Command109 members

        public OperatingModeCodes OperatingMode1 { get; internal set; }
        public OperatingModeCodes OperatingMode2 { get; internal set; }

        #endregion

        #region Command110 members

        /// <summary>
        /// Both 24-bit values start as new _24BitUInt instances, so these properties are never null
        /// before they are assigned.
        /// </summary>
        private _24BitUInt analogOutputSaturated = new _24BitUInt();

        public _24BitUInt AnalogOutputSaturated
        {
            get { return analogOutputSaturated; }
            internal set { analogOutputSaturated = value; }
        }

        private _24BitUInt analogOutputFixed = new _24BitUInt();

        public _24BitUInt AnalogOutputFixed
        {
            get { return analogOutputFixed; }
            internal set { analogOutputFixed = value; }
        }

        #endregion

        #region Command131 members

        /// <summary>
        /// Returns the same object as FieldDeviceStatus, typed as IFormattable, so a status
        /// assigned there also shows here.
        /// </summary>
        public IFormattable DeviceStatus
        {
            get { return fieldDeviceStatus; }
        }

        public byte MinimumNumberOfPreambles { get; internal set; }

        public byte MaximumNumberOfDeviceVariables { get; internal set; }

        #endregion

        #region Command138 members

        public ushort ConfigurationChangeCounter { get; internal set; }

        #endregion

        #region Command140 members

        public byte ExtendedFieldDeviceStatus { get; internal set; }

        #endregion

        #region Fields

        /// <summary>
        /// Preamble count reported until NumberOfPreambles is set.
        /// </summary>
        byte numberOfPreambles = 5;
        /// <summary>
        /// Always 17 bytes long; only its contents can change, through the array that
        /// TransmitterSpecificStatus returns.
        /// </summary>
        private readonly byte[] transmitterSpecificStatus = new byte[17];

        #endregion
    }
}
