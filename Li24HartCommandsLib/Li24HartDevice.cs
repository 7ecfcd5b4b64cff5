/*
 * Wraps a HartUniversalDevice with the Li24 state that this library's command classes fill from
 * replies: sensor configuration, compensation values, current-output settings, two 60-point tables
 * and decoded transmitter-specific status bytes. Setters are internal, so outside code reads these
 * values and changes them only through commands. Conversion operators move between the wrapper and
 * the wrapped universal device.
 */
using CommonsLib;
using HartFrameLib;
using HartUniversalCommandsLib;

namespace Li24HartCommandsLib
{
    public class Li24HartDevice : HartUniversalDeviceWrapper, ILi24HartDevice
    {
        /// <summary>
        /// Kept so the implicit conversion can return the exact instance this wrapper was built on.
        /// </summary>
        private readonly HartUniversalDevice _universalDevice;

        // Output Table
        private Point[] outTable = new Point[60];
        /// <summary>
        /// A fixed four-byte default stands until a Command148 reply replaces it.
        /// </summary>
        private UserTableInfo outTableInfo = new UserTableInfo(new byte[] { 0, 60, 60, 2 }, 0);

        // Linearization Table (LTable)
        private Point[] linTable = new Point[60];
        private UserTableInfo linTableInfo = new UserTableInfo(new byte[] { 0, 60, 60, 2 }, 0);

        public Li24HartDevice(HartUniversalDevice device)
            : base(device)
        {
            _universalDevice = device;
            // These defaults hold until a reply overwrites them; 232 is 0x00E8. Command140's
            // shorter constructor reads LowCurrentLimit and HighCurrentLimit, so the values set
            // here feed into it.
            AlarmMask = 232;
            CustomAlarmCurrent = 3.6f;
            LowCurrentLimit = 3.9f;
            HighCurrentLimit = 20.6f;
            WireResCompUnit = UnitsCodes.Celsius;
        }

        /// <summary>
        /// Returns the wrapped instance itself, and null for a null wrapper; casting to object
        /// makes the null test a plain reference comparison.
        /// </summary>
        public static implicit operator HartUniversalDevice(Li24HartDevice li24) =>
            (object)li24 == null ? null : li24._universalDevice;

        /// <summary>
        /// Each cast creates a new wrapper, so two casts of one device give separate objects whose
        /// tables and settings are not shared.
        /// </summary>
        public static explicit operator Li24HartDevice(HartUniversalDevice universal) =>
            (object)universal == null ? null : new Li24HartDevice(universal);

        /// <summary>
        /// Bytes 0 and 1 of the transmitter-specific status combine high byte first: 0x01, 0x02
        /// gives 0x0102 (258).
        /// </summary>
        public ushort SSMod => (ushort)((((IHartUniversalDevice)this).TransmitterSpecificStatus[0] << 8) | ((IHartUniversalDevice)this).TransmitterSpecificStatus[1]);
        /// <summary>
        /// Bytes 6 to 16 each map to one ds33Status; bytes 2 to 5 are not read by this class.
        /// </summary>
        public ds33Status PVStatus => (ds33Status)((IHartUniversalDevice)this).TransmitterSpecificStatus[6];
        public ds33Status SV1Status => (ds33Status)((IHartUniversalDevice)this).TransmitterSpecificStatus[7];
        public ds33Status SV2Status => (ds33Status)((IHartUniversalDevice)this).TransmitterSpecificStatus[8];
        public ds33Status IStatus => (ds33Status)((IHartUniversalDevice)this).TransmitterSpecificStatus[9];
        public ds33Status CompBlockCh1Status => (ds33Status)((IHartUniversalDevice)this).TransmitterSpecificStatus[10];
        public ds33Status CompBlockCh2Status => (ds33Status)((IHartUniversalDevice)this).TransmitterSpecificStatus[11];
        public ds33Status InputBlockCh1Status => (ds33Status)((IHartUniversalDevice)this).TransmitterSpecificStatus[12];
        public ds33Status InputBlockCh2Status => (ds33Status)((IHartUniversalDevice)this).TransmitterSpecificStatus[13];
        public ds33Status InputBlockCJCStatus => (ds33Status)((IHartUniversalDevice)this).TransmitterSpecificStatus[14];
        public ds33Status CJCBlockCh1Status => (ds33Status)((IHartUniversalDevice)this).TransmitterSpecificStatus[15];
        public ds33Status CJCBlockCh2Status => (ds33Status)((IHartUniversalDevice)this).TransmitterSpecificStatus[16];

        public InputRanges InputRange { get; internal set; }
        public SensorConnections SensorConnection { get; internal set; }
        public CJCTypes CJCType { get; internal set; }
        public SensorTypes SensorType { get; internal set; }
        public MeasureTypeCodes MeasureType { get; internal set; }

        public UnitsCodes ExternalCJCUnit { get; internal set; }
        public float ExternalCJCValue { get; internal set; }
        public UnitsCodes BiasUnit { get; internal set; }
        public float BiasChan0 { get; internal set; }
        public float BiasChan1 { get; internal set; }
        public UnitsCodes WireResCompUnit { get; internal set; }
        public float WireResComp0 { get; internal set; }
        public float WireResComp1 { get; internal set; }

        public IMode IMode { get; internal set; }

        public ushort AlarmMask { get; internal set; }

        public float CustomAlarmCurrent { get; internal set; }
        public float LowCurrentLimit { get; internal set; }
        public float HighCurrentLimit { get; internal set; }

        /// <summary>
        /// The array reference never changes, so holders of it see the points Command148 writes in
        /// place.
        /// </summary>
        public Point[] OutTable
        {
            get { return outTable; }
        }

        public UserTableInfo OutTableInfo
        {
            get { return outTableInfo; }
            internal set { outTableInfo = value; }
        }

        public UserTableStatusFlags OutTableStatus { get; internal set; }

        public Point[] LinTable
        {
            get { return linTable; }
        }

        public UserTableInfo LinTableInfo
        {
            get { return linTableInfo; }
            internal set { linTableInfo = value; }
        }

        public UserTableStatusFlags LinTableStatus { get; internal set; }
    }
}
