/*
 * Device object that implements ILi24HartDevice from saved data, letting the presenter show an
 * output table without a live device. Only outTable is written by XmlSerializer; every other field
 * and property is marked XmlIgnore or is get-only, so after deserialization they hold their
 * default values unless a caller sets them. OutTable and OutTableInfo are both derived from
 * outTable: when it is null the table is a fresh 60-point array and the info reports zero records,
 * otherwise the record count is the array length. DevicePlugin's DeviceProxy setter picks
 * instances of this type out of a ProxyViewKeeper.
 */
using System;
using Li24HartCommandsLib;
using HartUniversalCommandsLib;
using System.Xml.Serialization;
using CommonsLib;
using SerializeHelper;

namespace OutTablePlugin
{
    public class OutTableDeviceSerializeProxy: SerializeProxyDevice, ILi24HartDevice
    {
        #region Fields


        /// <summary>
        /// The fields are public, and XmlSerializer writes public fields, so each field needs its
        /// own XmlIgnore as well as its property; dropping it from a field alone would put that
        /// value into the XML.
        /// </summary>
        [XmlIgnore]
        public string deviceStatus;

        [XmlIgnore]
        public InputRanges inputRange;

        [XmlIgnore]
        public SensorConnections sensorConnection;

        [XmlIgnore]
        public CJCTypes cJCType;

        [XmlIgnore]
        public SensorTypes sensorType;

        [XmlIgnore]
        public MeasureTypeCodes measureType;

        [XmlIgnore]
        public UnitsCodes externalCJCUnit;

        /// <summary>
        /// Nothing in this class assigns these configuration fields; they hold the enum's zero
        /// value or 0f until a caller sets them.
        /// </summary>
        [XmlIgnore]
        public float externalCJCValue;

        [XmlIgnore]
        public UnitsCodes biasUnit;

        [XmlIgnore]
        public float biasChan0;

        [XmlIgnore]
        public float biasChan1;

        [XmlIgnore]
        public UnitsCodes wireResCompUnit;

        [XmlIgnore]
        public float wireResComp0;

        [XmlIgnore]
        public float wireResComp1;

        [XmlIgnore]
        public IMode iMode;

        [XmlIgnore]
        public UInt16 alarmMask;

        [XmlIgnore]
        public float customAlarmCurrent;

        [XmlIgnore]
        public float lowCurrentLimit;

        [XmlIgnore]
        public float highCurrentLimit;

        [XmlIgnore]
        public UInt16 sSMod;

        /// <summary>
        /// The eleven ds33Status fields follow the same rule: never filled here, they start at the
        /// default value of ds33Status.
        /// </summary>
        [XmlIgnore]
        public ds33Status pVStatus;

        [XmlIgnore]
        public ds33Status sV1Status;

        [XmlIgnore]
        public ds33Status sV2Status;

        [XmlIgnore]
        public ds33Status iStatus;

        [XmlIgnore]
        public ds33Status compBlockCh1Status;

        [XmlIgnore]
        public ds33Status compBlockCh2Status;

        [XmlIgnore]
        public ds33Status inputBlockCh1Status;

        [XmlIgnore]
        public ds33Status inputBlockCh2Status;

        [XmlIgnore]
        public ds33Status inputBlockCJCStatus;

        [XmlIgnore]
        public ds33Status cJCBlockCh1Status;

        [XmlIgnore]
        public ds33Status cJCBlockCh2Status;

        #endregion

        /// <summary>
        /// Each property below reads and writes its field directly, with no checks or conversion.
        /// </summary>
        [XmlIgnore]
        public string DeviceStatus
        {
            get { return deviceStatus; }
            set { deviceStatus = value; }
        }

        [XmlIgnore]
        public InputRanges InputRange
        {
            get { return inputRange; }
            set { inputRange = value; }
        }

        [XmlIgnore]
        public SensorConnections SensorConnection
        {
            get { return sensorConnection; }
            set { sensorConnection = value; }
        }

        [XmlIgnore]
        public CJCTypes CJCType
        {
            get { return cJCType; }
            set { cJCType = value; }
        }

        [XmlIgnore]
        public SensorTypes SensorType
        {
            get { return sensorType; }
            set { sensorType = value; }
        }

        [XmlIgnore]
        public MeasureTypeCodes MeasureType
        {
            get { return measureType; }
            set { measureType = value; }
        }

        [XmlIgnore]
        public UnitsCodes ExternalCJCUnit
        {
            get { return externalCJCUnit; }
            set { externalCJCUnit = value; }
        }

        [XmlIgnore]
        public float ExternalCJCValue
        {
            get { return externalCJCValue; }
            set { externalCJCValue = value; }
        }

        [XmlIgnore]
        public UnitsCodes BiasUnit
        {
            get { return biasUnit; }
            set { biasUnit = value; }
        }

        [XmlIgnore]
        public float BiasChan0
        {
            get { return biasChan0; }
            set { biasChan0 = value; }
        }

        [XmlIgnore]
        public float BiasChan1
        {
            get { return biasChan1; }
            set { biasChan1 = value; }
        }

        [XmlIgnore]
        public UnitsCodes WireResCompUnit
        {
            get { return wireResCompUnit; }
            set { wireResCompUnit = value; }
        }

        [XmlIgnore]
        public float WireResComp0
        {
            get { return wireResComp0; }
            set { wireResComp0 = value; }
        }

        [XmlIgnore]
        public float WireResComp1
        {
            get { return wireResComp1; }
            set { wireResComp1 = value; }
        }

        [XmlIgnore]
        public IMode IMode
        {
            get { return iMode; }
            set { iMode = value; }
        }

        [XmlIgnore]
        public UInt16 AlarmMask
        {
            get { return alarmMask; }
            set { alarmMask = value; }
        }

        [XmlIgnore]
        public float CustomAlarmCurrent
        {
            get { return customAlarmCurrent; }
            set { customAlarmCurrent = value; }
        }

        [XmlIgnore]
        public float LowCurrentLimit
        {
            get { return lowCurrentLimit; }
            set { lowCurrentLimit = value; }
        }

        [XmlIgnore]
        public float HighCurrentLimit
        {
            get { return highCurrentLimit; }
            set { highCurrentLimit = value; }
        }

        [XmlIgnore]
        public UInt16 SSMod
        {
            get { return sSMod; }
            set { sSMod = value; }
        }

        [XmlIgnore]
        public ds33Status PVStatus
        {
            get { return pVStatus; }
            set { pVStatus = value; }
        }

        [XmlIgnore]
        public ds33Status SV1Status
        {
            get { return sV1Status; }
            set { sV1Status = value; }
        }

        [XmlIgnore]
        public ds33Status SV2Status
        {
            get { return sV2Status; }
            set { sV2Status = value; }
        }

        [XmlIgnore]
        public ds33Status IStatus
        {
            get { return iStatus; }
            set { iStatus = value; }
        }

        [XmlIgnore]
        public ds33Status CompBlockCh1Status
        {
            get { return compBlockCh1Status; }
            set { compBlockCh1Status = value; }
        }

        [XmlIgnore]
        public ds33Status CompBlockCh2Status
        {
            get { return compBlockCh2Status; }
            set { compBlockCh2Status = value; }
        }

        [XmlIgnore]
        public ds33Status InputBlockCh1Status
        {
            get { return inputBlockCh1Status; }
            set { inputBlockCh1Status = value; }
        }

        [XmlIgnore]
        public ds33Status InputBlockCh2Status
        {
            get { return inputBlockCh2Status; }
            set { inputBlockCh2Status = value; }
        }

        [XmlIgnore]
        public ds33Status InputBlockCJCStatus
        {
            get { return inputBlockCJCStatus; }
            set { inputBlockCJCStatus = value; }
        }

        [XmlIgnore]
        public ds33Status CJCBlockCh1Status
        {
            get { return cJCBlockCh1Status; }
            set { cJCBlockCh1Status = value; }
        }





        [XmlIgnore]
        public ds33Status CJCBlockCh2Status
        {
            get { return cJCBlockCh2Status; }
            set { cJCBlockCh2Status = value; }
        }


        #region Properties

        /// <summary>
        /// With XmlElement on an array, each Point is written as a repeated outTable element
        /// directly under the proxy element, with no wrapping array element.
        /// </summary>
        [XmlElement]
        public Point[] outTable;

        [XmlIgnore]
        public Point[] OutTable
        { 
            get
            {
                // A null table yields a new array of 60 default Points on every get, so values
                // written into it are lost and OutTableInfo still reports zero records.
                return outTable ?? new Point[60];
            }
        }

        /// <summary>
        /// Never assigned here, so LinTable returns null unless a caller sets the field.
        /// </summary>
        [XmlIgnore]
        public Point[] linTable;
        [XmlIgnore]
        public Point[] LinTable { get { return linTable; } }


        /// <summary>
        /// Not assigned here; PVUnitsCode is the enum's zero value unless a caller sets the field.
        /// </summary>
        [XmlIgnore] 
        public UnitsCodes pVUnitsCode;

        [XmlIgnore]
        public UnitsCodes PVUnitsCode { get { return pVUnitsCode; } }

        [XmlIgnore]
        public UserTableInfo linTableInfo;
        [XmlIgnore]
        public UserTableInfo LinTableInfo { get { return linTableInfo; } }

        /// <summary>
        /// OutTableInfo is computed from outTable, not read from this field.
        /// </summary>
        [XmlIgnore]
        public UserTableInfo outTableInfo;
        [XmlIgnore]
        public UserTableInfo OutTableInfo {
            get
            {
                // A new UserTableInfo is built on every get from four bytes read from offset 0;
                // the second byte is the array length cast to byte, so a 12-point table gives 0,
                // 12, 60, 2 and a null table gives 0, 0, 60, 2. Lengths above 255 wrap, 300
                // becoming 44.
                return (outTable != null) ? new UserTableInfo(new byte[] { 0, (byte)outTable.GetLength(0), 60, 2 }, 0) : new UserTableInfo(new byte[] { 0, 0, 60, 2 }, 0);
            }
        }

        /// <summary>
        /// Never set here, so OutTableStatus reports the enum's zero value; XmlSerializer does not
        /// write the get-only property.
        /// </summary>
        [XmlIgnore]
        public UserTableStatusFlags outTableStatus;
        public UserTableStatusFlags OutTableStatus { get { return outTableStatus; } }

        /// <summary>
        /// The same holds for the linearisation table status, which likewise stays at zero.
        /// </summary>
        [XmlIgnore]
        public UserTableStatusFlags linTableStatus;
        public UserTableStatusFlags LinTableStatus { get { return linTableStatus; } }



        #endregion
    }
}
