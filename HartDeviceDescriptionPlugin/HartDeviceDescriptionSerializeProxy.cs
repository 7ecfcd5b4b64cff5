/*
 * Stands in for a HART device: it implements the device interfaces, so the presenter can fill a
 * view from it just as from a real device. Of this class's own members, XmlSerializer writes only
 * the four public string fields and LoopCurrentEnabled. The typed Date, Tag, Descriptor and
 * Message properties convert to and from those strings on every access, so the strings are the
 * only stored copy. Every other device property is plain in-memory storage marked XmlIgnore and is
 * not saved.
 */
using System;
using System.Xml.Serialization;
using SerializeHelper;
using CommandTransactionLib;
using HartUniversalCommandsLib;
using HartFrameLib;
using CommonsLib;

namespace HartDeviceDescriptionPlugin
{
    public class HartDeviceDescriptionSerializeProxy : SerializeProxyDevice, IDevice, IHartUniversalDevice
    {
        /// <summary>
        /// The presenter writes these fields with trailing spaces trimmed, while the typed setters
        /// below store whatever ToString returns.
        /// </summary>
        [XmlElement]
        public string tag = String.Empty;

        [XmlElement]
        public string descriptor = String.Empty;

        /// <summary>
        /// Text form read back by the Date property, so it has to keep three numeric parts
        /// separated by '-'.
        /// </summary>
        [XmlElement]
        public string date = "2010-01-01";

        [XmlElement]
        public string message = String.Empty;

        [XmlIgnore]
        public DateTime Date
        {
            // Splits on '-' and parses three parts. TryParse writes 0 on failure, so a non-numeric
            // part makes the DateTime constructor throw ArgumentOutOfRangeException, and fewer
            // than three parts throws IndexOutOfRangeException. The presenter's Date property and
            // date change check both call this getter and share those failures. A successful read
            // always yields midnight.
            get
            {
                string[] parsedDate = date.Split('-');                  // Parameter musi być w formacie "YYYY-MM-dd"
                int year = 2010, month = 01, day = 1;
                int.TryParse(parsedDate[0], out year);
                int.TryParse(parsedDate[1], out month);
                int.TryParse(parsedDate[2], out day);
                return new DateTime(year, month, day);
            }

            // Keeps only the calendar day, so any time of day is lost and reading back gives
            // midnight of the same day.
            set
            {
                date = value.ToString("yyyy-MM-dd");
            }
        }

        /// <summary>
        /// Every read builds a new PackedAscii from the string with size argument 32; tag and
        /// descriptor use 8 and 16, the HART field lengths. Assigning stores the value's ToString
        /// result.
        /// </summary>
        [XmlIgnore]
        public PackedAscii Message
        {
            get { return new PackedAscii(message, 32); }

            set { message = value.ToString(); }
        }

        [XmlIgnore]
        public PackedAscii Tag
        {
            get { return new PackedAscii(tag, 8); }

            set { tag = value.ToString(); }
        }

        [XmlIgnore]
        public PackedAscii Descriptor
        {
            get { return new PackedAscii(descriptor, 16); }

            set { descriptor = value.ToString(); }
        }

        /// <summary>
        /// XmlSerializer skips private fields anyway, so these XmlIgnore marks change nothing about
        /// what is saved.
        /// </summary>
        [XmlIgnore]
        private byte[] address;

        [XmlIgnore]
        private byte alarmSelectCode;

        [XmlIgnore]
        private _24BitUInt analogOutputFixed;

        [XmlIgnore]
        private _24BitUInt analogOutputSaturated;

        [XmlIgnore]
        private float current;

        [XmlIgnore]
        private float dampingValue;

        [XmlIgnore]
        private byte deviceFunctionFlags;

        [XmlIgnore]
        private int deviceIdNumber;

        [XmlIgnore]
        private string deviceStatus;

        /// <summary>
        /// Stores and returns the array reference itself, so a caller that changes the array also
        /// changes this object's address.
        /// </summary>
        [XmlIgnore]
        public byte[] Address
        {
            get { return address; }
            set
            {
                address = value;
            }
        }

        [XmlIgnore]
        public byte AlarmSelectCode
        {
            get { return alarmSelectCode; }
            set { alarmSelectCode = value; }
        }

        [XmlIgnore]
        public _24BitUInt AnalogOutputFixed
        {
            get { return analogOutputFixed; }
            set { analogOutputFixed = value; }
        }

        [XmlIgnore]
        public _24BitUInt AnalogOutputSaturated
        {
            get { return analogOutputSaturated; }
            set { analogOutputSaturated = value; }
        }

        [XmlIgnore]
        public float Current
        {
            get { return current; }
            set { current = value; }
        }

        [XmlIgnore]
        public float DampingValue
        {
            get { return dampingValue; }
            set { dampingValue = value; }
        }

        /// <summary>
        /// Read-only, and nothing in this class assigns the field, so it reads 0.
        /// </summary>
        [XmlIgnore]
        public byte DeviceFunctionFlags
        {
            get { return deviceFunctionFlags; }
        }

        [XmlIgnore]
        public int DeviceIdNumber
        {
            get { return deviceIdNumber; }
            set { deviceIdNumber = value; }
        }

        [XmlIgnore]
        private FieldDeviceStatus fieldDeviceStatus;

        [XmlIgnore]
        public FieldDeviceStatus FieldDeviceStatus
        {
            get { return fieldDeviceStatus; }
            set { fieldDeviceStatus = value; }
        }

        /// <summary>
        /// From here on the properties use backing fields declared at the end of the class.
        /// </summary>
        [XmlIgnore]
        public uint FinalAssemblyNumber
        {
            get { return finalAssemblyNumber; }
            set { finalAssemblyNumber = value; }
        }

        [XmlIgnore]
        public float FourthVariable
        {
            get { return fourthVariable; }
            set { fourthVariable = value; }
        }

        [XmlIgnore]
        public UnitsCodes FVUnitsCode
        {
            get { return fVUnitsCode; }
            set { fVUnitsCode = value; }
        }

        [XmlIgnore]
        public byte HardwareRevision
        {
            get { return hardwareRevision; }
            set { hardwareRevision = value; }
        }

        [XmlIgnore]
        public float LowerRangeValue
        {
            get { return lowerRangeValue; }
            set { lowerRangeValue = value; }
        }

        [XmlIgnore]
        public float LowerSensorLimit
        {
            get { return lowerSensorLimit; }
            set { lowerSensorLimit = value; }
        }

        [XmlIgnore]
        public byte ManufacturerDeviceTypeCode
        {
            get { return manufacturerDeviceTypeCode; }
            set { manufacturerDeviceTypeCode = value; }
        }

        [XmlIgnore]
        public byte ManufacturerIdentificationCode
        {
            get { return manufacturerIdentificationCode; }
            set { manufacturerIdentificationCode = value; }
        }

        [XmlIgnore]
        public float MinimumSpan
        {
            get { return minimumSpan; }
            set { minimumSpan = value; }
        }

        [XmlIgnore]
        public byte NumberOfPreambles
        {
            get { return numberOfPreambles; }
            set { numberOfPreambles = value; }
        }

        [XmlIgnore]
        public OperatingModeCodes OperatingMode1
        {
            get { return operatingMode1; }
            set { operatingMode1 = value; }
        }

        [XmlIgnore]
        public OperatingModeCodes OperatingMode2
        {
            get { return operatingMode2; }
            set { operatingMode2 = value; }
        }

        [XmlIgnore]
        public float PercentOfRange
        {
            get { return percentOfRange; }
            set { percentOfRange = value; }
        }

        [XmlIgnore]
        public byte PollingAddress
        {
            get { return pollingAddress;
            }
            set { pollingAddress = value; }
        }

        /// <summary>
        /// The one typed property without XmlIgnore; as a public read-write property it is written
        /// to and read from XML along with the four strings.
        /// </summary>
        public bool LoopCurrentEnabled { get; set; }

        [XmlIgnore]
        public float PrimaryVariable
        {
            get { return primaryVariable; }
            set { primaryVariable = value; }
        }

        [XmlIgnore]
        public byte PrivateLabelDistributorCode
        {
            get { return privateLabelDistributorCode; }
            set { privateLabelDistributorCode = value; }
        }

        [XmlIgnore]
        public UnitsCodes PVUnitsCode
        {
            get { return pVUnitsCode; }
            set { pVUnitsCode = value; }
        }

        [XmlIgnore]
        public float SecondVariable
        {
            get { return secondVariable; }
            set { secondVariable = value; }
        }

        [XmlIgnore]
        public UnitsCodes SensorLimitUnitsCode
        {
            get { return sensorLimitUnitsCode; }
            set { sensorLimitUnitsCode = value; }
        }

        [XmlIgnore]
        public uint SensorSerialNumber
        {
            get { return sensorSerialNumber; }
            set { sensorSerialNumber = value; }
        }

        [XmlIgnore]
        public byte SoftwareRevision
        {
            get { return softwareRevision; }
            set { softwareRevision = value; }
        }

        [XmlIgnore]
        public UnitsCodes SVUnitsCode
        {
            get { return sVUnitsCode; }
            set { sVUnitsCode = value; }
        }

        [XmlIgnore]
        public float ThirdVariable
        {
            get { return thirdVariable; }
            set { thirdVariable = value; }
        }

        [XmlIgnore]
        public TransferFunctionCodes TransferFunctionCode
        {
            get { return transferFunctionCode; }
            set { transferFunctionCode = value; }
        }

        [XmlIgnore]
        public byte TransmitterSpecificCmdRevision
        {
            get { return transmitterSpecificCmdRevision; }
            set { transmitterSpecificCmdRevision = value; }
        }

        /// <summary>
        /// Like Address, shares the array reference with the caller; null until set.
        /// </summary>
        [XmlIgnore]
        public byte[] TransmitterSpecificStatus
        {
            get { return transmitterSpecificStatus; }
            set { transmitterSpecificStatus = value; }
        }

        [XmlIgnore]
        public UnitsCodes TVUnitsCode
        {
            get { return tVUnitsCode; }
            set { tVUnitsCode = value; }
        }

        [XmlIgnore]
        public byte UniversalCommandRevision
        {
            get { return universalCommandRevision; }
            set { universalCommandRevision = value; }
        }

        [XmlIgnore]
        public float UpperRangeValue
        {
            get { return upperRangeValue; }
            set { upperRangeValue = value; }
        }

        [XmlIgnore]
        public float UpperSensorLimit
        {
            get { return upperSensorLimit; }
            set { upperSensorLimit = value; }
        }

        [XmlIgnore]
        public byte WriteProtectCode
        {
            get { return writeProtectCode; }
            set { writeProtectCode = value; }
        }

        /// <summary>
        /// Backing fields for the properties above, which C# allows to be declared after use; each
        /// holds 0 or null until assigned.
        /// </summary>
        [XmlIgnore]
        private uint finalAssemblyNumber;

        [XmlIgnore]
        private float fourthVariable;

        [XmlIgnore]
        private UnitsCodes fVUnitsCode;

        [XmlIgnore]
        private byte hardwareRevision;

        [XmlIgnore]
        private float lowerRangeValue;

        [XmlIgnore]
        private float lowerSensorLimit;

        [XmlIgnore]
        private byte manufacturerDeviceTypeCode;

        [XmlIgnore]
        private byte manufacturerIdentificationCode;

        [XmlIgnore]
        private float minimumSpan;

        [XmlIgnore]
        private byte numberOfPreambles;

        [XmlIgnore]
        private OperatingModeCodes operatingMode1;

        [XmlIgnore]
        private OperatingModeCodes operatingMode2;

        [XmlIgnore]
        private float percentOfRange;

        [XmlIgnore]
        private byte pollingAddress;

        [XmlIgnore]
        private float primaryVariable;

        [XmlIgnore]
        private byte privateLabelDistributorCode;

        [XmlIgnore]
        private UnitsCodes pVUnitsCode;

        [XmlIgnore]
        private float secondVariable;

        [XmlIgnore]
        private UnitsCodes sensorLimitUnitsCode;

        [XmlIgnore]
        private uint sensorSerialNumber;

        [XmlIgnore]
        private byte softwareRevision;

        [XmlIgnore]
        private UnitsCodes sVUnitsCode;

        [XmlIgnore]
        private float thirdVariable;

        [XmlIgnore]
        private TransferFunctionCodes transferFunctionCode;

        [XmlIgnore]
        private byte transmitterSpecificCmdRevision;

        [XmlIgnore]
        private byte[] transmitterSpecificStatus;

        [XmlIgnore]
        private UnitsCodes tVUnitsCode;

        [XmlIgnore]
        private byte universalCommandRevision;

        [XmlIgnore]
        private float upperRangeValue;

        [XmlIgnore]
        private float upperSensorLimit;

        [XmlIgnore]
        private byte writeProtectCode;
    }
}
