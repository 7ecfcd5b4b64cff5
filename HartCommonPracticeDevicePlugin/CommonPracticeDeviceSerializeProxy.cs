/*
 * Holds the configuration and identification state of a device as plain fields behind the
 * IHartUniversalDevice properties, and decides which of them reach XML. Of the members declared
 * here, XmlSerializer writes only the six fields marked [XmlElement] (damping, lower and upper
 * range values, PV units code, transfer function code and StartPointRad) plus the auto-property
 * LoopCurrentEnabled. All other fields and every wrapping property carry [XmlIgnore]. Most
 * properties only read and write their backing field, so a getter returns exactly what was last
 * set. The sensor limits and minimum span are the exception: each is stored with a unit and
 * converted into the current PV units code on every read, so what they return depends on the order
 * in which PVUnitsCode and the limits are set.
 */
using System;
using System.Xml.Serialization;
using SerializeHelper;
using HartUniversalCommandsLib;
using CommandTransactionLib;
using System.Xml;
using CommonsLib;
using ConvertersLib;
using HartFrameLib;
using ValueWithUnitLib;

namespace HartCommonPracticeDevicePlugin
{
    public class CommonPracticeDeviceSerializeProxy : SerializeProxyDevice, IHartUniversalDevice
    {
        /// <summary>
        /// Address hands out this same array reference, so a caller that changes the array's
        /// contents changes it here too; the field starts null.
        /// </summary>
        [XmlIgnore]
        public byte[] address;
        [XmlIgnore]
        public byte alarmSelectCode = 0;
        /// <summary>
        /// The sensor limits start unbounded at negative and positive infinity and the minimum span
        /// starts at zero, all tagged with the default units code; the float properties convert
        /// them into pvunitsCode when read.
        /// </summary>
        [XmlIgnore]
        public AbsoluteValueWithUnit lowerSensorLimit = Extensions.CreateAbsoluteValueWithUnit(Double.NegativeInfinity, default(HartUniversalCommandsLib.UnitsCodes));
        /// <summary>
        /// Held as a RelativeValueWithUnit, while both sensor limits are AbsoluteValueWithUnit;
        /// MinimumSpan reads and writes it the same way the limit properties do.
        /// </summary>
        [XmlIgnore]
        public RelativeValueWithUnit minimumSpan = Extensions.CreateRelativeValueWithUnit(0, default(HartUniversalCommandsLib.UnitsCodes));
        [XmlIgnore]
        public AbsoluteValueWithUnit upperSensorLimit = Extensions.CreateAbsoluteValueWithUnit(Double.PositiveInfinity, default(HartUniversalCommandsLib.UnitsCodes));
        [XmlIgnore]
        public CommonsLib._24BitUInt analogOutputFixed;
        [XmlIgnore]
        public CommonsLib._24BitUInt analogOutputSaturated;
        [XmlIgnore]
        public float current = 0;


        /// <summary>
        /// One of the six serialized fields. DampingValue wraps it with [XmlIgnore], so the value
        /// is written once under the field's name and not a second time for the property.
        /// </summary>
        [XmlElement]
        public float dampingValue;
        [XmlIgnore]
        public DateTime date;
        [XmlIgnore]
        public PackedAscii descriptor;
        /// <summary>
        /// The only way to read this is DeviceFunctionFlags, which has no setter, so any change has
        /// to be made to this public field directly.
        /// </summary>
        [XmlIgnore]
        public byte deviceFunctionFlags = 0;
        [XmlIgnore]
        public int deviceIdNumber;
        [XmlIgnore]
        public IFormattable deviceStatus;
        [XmlIgnore]
        public FieldDeviceStatus fieldDeviceStatus;
        [XmlIgnore]
        public uint finalAssemblyNumber;
        [XmlIgnore]
        public float fourthVariable;
        [XmlIgnore]
        public UnitsCodes fVUnitsCode;
        [XmlIgnore]
        public byte hardwareRevision;
        /// <summary>
        /// Serialized together with upperRangeValue; nothing in this class keeps the lower value
        /// below the upper one.
        /// </summary>
        [XmlElement]
        public float lowerRangeValue;
        [XmlIgnore]
        public byte manufacturerDeviceTypeCode;
        [XmlIgnore]
        public byte manufacturerIdentificationCode;
        [XmlIgnore]
        public PackedAscii message;
        [XmlIgnore]
        public byte numberOfPreambles;
        /// <summary>
        /// Both operating-mode fields are initialized from the literal 0, which C# converts
        /// implicitly to any enum type.
        /// </summary>
        [XmlIgnore]
        public OperatingModeCodes operatingMode1 = 0;
        [XmlIgnore]
        public OperatingModeCodes operatingMode2 = 0;
        [XmlIgnore]
        public float percentOfRange;
        [XmlIgnore]
        public byte pollingAddress;
        [XmlIgnore]
        public float primaryVariable;
        [XmlIgnore]
        public byte privateLabelDistributorCode;
        /// <summary>
        /// Serialized PV units code. Besides backing PVUnitsCode, it is the target unit for
        /// LowerSensorLimit, UpperSensorLimit and MinimumSpan, both when they store a value and
        /// when they convert one back.
        /// </summary>
        [XmlElement]
        public UnitsCodes pvunitsCode;
        [XmlIgnore]
        public float secondVariable;
        /// <summary>
        /// Kept apart from pvunitsCode; the sensor limit properties neither read nor write it.
        /// </summary>
        [XmlIgnore]
        public UnitsCodes sensorLimitUnitsCode;
        [XmlIgnore]
        public uint sensorSerialNumber;
        [XmlIgnore]
        public byte softwareRevision;
        [XmlIgnore]
        public UnitsCodes sVUnitsCode;
        [XmlIgnore]
        public PackedAscii tag;
        [XmlIgnore]
        public float thirdVariable;
        [XmlElement]
        public TransferFunctionCodes transferFunctionCode;
        [XmlIgnore]
        public byte transmitterSpecificCmdRevision;
        /// <summary>
        /// TransmitterSpecificStatus returns this same array reference, so it is shared with
        /// callers; it starts null.
        /// </summary>
        [XmlIgnore]
        public byte[] transmitterSpecificStatus;
        [XmlIgnore]
        public UnitsCodes tVUnitsCode;
        [XmlIgnore]
        public byte universalCommandRevision;
        [XmlElement]
        public float upperRangeValue;
        [XmlIgnore]
        public byte writeProtectCode;

        /// <summary>
        /// Every property from here on except LoopCurrentEnabled is marked [XmlIgnore], so
        /// serialization goes through the [XmlElement] fields and not through the interface
        /// properties.
        /// </summary>
        [XmlIgnore]
        public byte[] Address
        {
            get
            {
                return address;
            }
            set
            {
                address = value;
            }
        }
        
        [XmlIgnore]
        public byte AlarmSelectCode
        {
            get
            {
                return alarmSelectCode;
            }
            set
            {
                alarmSelectCode = value;
            }
        }

        [XmlIgnore]
        public CommonsLib._24BitUInt AnalogOutputFixed
        {
            get
            {
                return analogOutputFixed;
            }
            set
            {
                analogOutputFixed = value;
            }
        }

        [XmlIgnore]
        public CommonsLib._24BitUInt AnalogOutputSaturated
        {
            get
            {
                return analogOutputSaturated;
            }
            set
            {
                analogOutputSaturated = value;
            }
        }

        [XmlIgnore]
        public float Current
        {
            get
            {
                return current;
            }
            set
            {
                current = value;
            }
        }

        [XmlIgnore]
        public float DampingValue
        {
            get
            {
                return dampingValue;
            }
            set
            {
                dampingValue = value;
            }
        }

        [XmlIgnore]
        public DateTime Date
        {
            get
            {
                return date;
            }
            set
            {
                date = value;
            }
        }

        [XmlIgnore]
        public PackedAscii Descriptor
        {
            get
            {
                return descriptor;
            }
            set
            {
                descriptor = value;
            }
        }

        [XmlIgnore]
        public byte DeviceFunctionFlags
        {
            get
            {
                return deviceFunctionFlags;
            }
        }

        [XmlIgnore]
        public int DeviceIdNumber
        {
            get
            {
                return deviceIdNumber;
            }
            set
            {
                deviceIdNumber = value;
            }
        }

        [XmlIgnore]
        public IFormattable DeviceStatus
        {
            get
            {
                return deviceStatus;
            }
            set
            {
                deviceStatus = value;
            }
        }

        [XmlIgnore]
        public FieldDeviceStatus FieldDeviceStatus
        {
            get
            {
                return fieldDeviceStatus;
            }
            set
            {
                fieldDeviceStatus = value;
            }
        }

        [XmlIgnore]
        public uint FinalAssemblyNumber
        {
            get
            {
                return finalAssemblyNumber;
            }
            set
            {
                finalAssemblyNumber = value;
            }
        }

        [XmlIgnore]
        public float FourthVariable
        {
            get
            {
                return fourthVariable;
            }
            set
            {
                fourthVariable = value;
            }
        }

        [XmlIgnore]
        public UnitsCodes FVUnitsCode
        {
            get
            {
                return fVUnitsCode;
            }
            set
            {
                fVUnitsCode = value;
            }
        }

        [XmlIgnore]
        public byte HardwareRevision
        {
            get
            {
                return hardwareRevision;
            }
            set
            {
                hardwareRevision = value;
            }
        }

        [XmlIgnore]
        public float LowerRangeValue
        {
            get
            {
                return lowerRangeValue;
            }
            set
            {
                lowerRangeValue = value;
            }
        }

        /// <summary>
        /// Presents the lower sensor limit as a float in whatever PV units are current at the
        /// moment of the read.
        /// </summary>
        [XmlIgnore]
        public float LowerSensorLimit
        {
             get 
            {
                // GetInUnit converts the stored value from the unit it was saved with into
                // pvunitsCode; the result is cast to ValueWithUnit and its Value is cast to float.
                return (float)((ValueWithUnit)(lowerSensorLimit.GetInUnit(pvunitsCode))).Value;
            } 
            set
            {
                // Stores the number tagged with the PV units code in force now. For example, set
                // 10 while pvunitsCode is A, then change PVUnitsCode to B: the getter returns 10
                // converted from A to B, not 10.
                lowerSensorLimit = Extensions.CreateAbsoluteValueWithUnit(value, pvunitsCode);
            }
        }

        [XmlIgnore]
        public byte ManufacturerDeviceTypeCode
        {
            get
            {
                return manufacturerDeviceTypeCode;
            }
            set
            {
                manufacturerDeviceTypeCode = value;
            }
        }

        [XmlIgnore]
        public byte ManufacturerIdentificationCode
        {
            get
            {
                return manufacturerIdentificationCode;
            }
            set
            {
                manufacturerIdentificationCode = value;
            }
        }

        [XmlIgnore]
        public PackedAscii Message
        {
            get
            {
                return message;
            }
            set
            {
                message = value;
            }
        }

        [XmlIgnore]
        public float MinimumSpan
        {
            get
            {
                // Same read path as the sensor limits, applied to the relative span value.
                return (float)((ValueWithUnit)(minimumSpan.GetInUnit(pvunitsCode))).Value;
            }
            set
            {
                minimumSpan = Extensions.CreateRelativeValueWithUnit(value, pvunitsCode);
            }
        }

        [XmlIgnore]
        public byte NumberOfPreambles
        {
            get
            {
                return numberOfPreambles;
            }
            set
            {
                numberOfPreambles = value;
            }
        }

        [XmlIgnore]
        public OperatingModeCodes OperatingMode1
        {
            get
            {
                return operatingMode1;
            }
            set
            {
                operatingMode1 = value;
            }
        }

        [XmlIgnore]
        public OperatingModeCodes OperatingMode2
        {
            get
            {
                return operatingMode2;
            }
            set
            {
                operatingMode2 = value;
            }
        }

        /// <summary>
        /// Stored as given; this class does not compute it from primaryVariable and the range
        /// values.
        /// </summary>
        [XmlIgnore]
        public float PercentOfRange
        {
            get
            {
                return percentOfRange;
            }
            set
            {
                percentOfRange = value;
            }
        }

        [XmlIgnore]
        public byte PollingAddress
        {
            get
            {
                return pollingAddress;
            }
            set
            {
                pollingAddress = value;
            }
        }

        /// <summary>
        /// Has no [XmlIgnore] and is public and read/write, so XmlSerializer writes it as an
        /// element alongside the six [XmlElement] fields.
        /// </summary>
        public bool LoopCurrentEnabled { get; set; }

        [XmlIgnore]
        public float PrimaryVariable
        {
            get
            {
                return primaryVariable;
            }
            set
            {
                primaryVariable = value;
            }
        }

        [XmlIgnore]
        public byte PrivateLabelDistributorCode
        {
            get
            {
                return privateLabelDistributorCode;
            }
            set
            {
                privateLabelDistributorCode = value;
            }
        }

        [XmlIgnore]
        public UnitsCodes PVUnitsCode
        {
            get
            {
                return pvunitsCode;
            }
            set
            {
                // Changing the code leaves the stored limits and span untouched; it only changes
                // the unit they are converted into on the next read.
                pvunitsCode = value;
            }
        }

        [XmlIgnore]
        public float SecondVariable
        {
            get
            {
                return secondVariable;
            }
            set
            {
                secondVariable = value;
            }
        }

        [XmlIgnore]
        public UnitsCodes SensorLimitUnitsCode
        {
            get
            {
                return sensorLimitUnitsCode;
            }
            set
            {
                sensorLimitUnitsCode = value;
            }
        }

        [XmlIgnore]
        public uint SensorSerialNumber
        {
            get
            {
                return sensorSerialNumber;
            }
            set
            {
                sensorSerialNumber = value;
            }
        }

        [XmlIgnore]
        public byte SoftwareRevision
        {
            get
            {
                return softwareRevision;
            }
            set
            {
                softwareRevision = value;
            }
        }

        [XmlIgnore]
        public UnitsCodes SVUnitsCode
        {
            get
            {
                return sVUnitsCode;
            }
            set
            {
                sVUnitsCode = value;
            }
        }

        [XmlIgnore]
        public PackedAscii Tag
        {
            get
            {
                return tag;
            }
            set
            {
                tag = value;
            }
        }

        [XmlIgnore]
        public float ThirdVariable
        {
            get
            {
                return thirdVariable;
            }
            set
            {
                thirdVariable = value;
            }
        }

        [XmlIgnore]
        public TransferFunctionCodes TransferFunctionCode
        {
            get
            {
                return transferFunctionCode;
            }
            set
            {
                transferFunctionCode = value;
            }
        }

        [XmlIgnore]
        public byte TransmitterSpecificCmdRevision
        {
            get
            {
                return transmitterSpecificCmdRevision;
            }
            set
            {
                transmitterSpecificCmdRevision = value;
            }
        }

        [XmlIgnore]
        public byte[] TransmitterSpecificStatus
        {
            get
            {
                return transmitterSpecificStatus;
            }
            set
            {
                transmitterSpecificStatus = value;
            }
        }

        [XmlIgnore]
        public UnitsCodes TVUnitsCode
        {
            get
            {
                return tVUnitsCode;
            }
            set
            {
                tVUnitsCode = value;
            }
        }

        [XmlIgnore]
        public byte UniversalCommandRevision
        {
            get
            {
                return universalCommandRevision;
            }
            set
            {
                universalCommandRevision = value;
            }
        }

        [XmlIgnore]
        public float UpperRangeValue
        {
            get
            {
                return upperRangeValue;
            }
            set
            {
                upperRangeValue = value;
            }
        }

        [XmlIgnore]
        public float UpperSensorLimit
        {
            get
            {
                // Mirrors the LowerSensorLimit getter: the value is converted into pvunitsCode on
                // each read.
                return (float)((ValueWithUnit)upperSensorLimit.GetInUnit(pvunitsCode)).Value;
            }
            set
            {
                // As with the lower limit, the number is tied to the PV unit in force when it is
                // set. A caller supplying a value in new units must set PVUnitsCode first, or the
                // number is tagged with the old unit.
                upperSensorLimit = Extensions.CreateAbsoluteValueWithUnit(value, pvunitsCode);
            }
        }

        [XmlIgnore]
        public byte WriteProtectCode
        {
            get
            {
                return writeProtectCode;
            }
            set
            {
                writeProtectCode = value;
            }
        }

        /// <summary>
        /// Serialized as an XML element; it is a public field with no wrapping property.
        /// </summary>
        [XmlElement]
        public float StartPointRad;
    }
}
