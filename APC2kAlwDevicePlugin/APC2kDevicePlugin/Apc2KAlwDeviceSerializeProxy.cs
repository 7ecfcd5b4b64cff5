/*
 * Holds one device's configuration and identity values and implements IDevice and IMPC5Device over
 * them, with each property reading and writing a public field. For XML serialization the
 * properties are all marked XmlIgnore or are get-only, so values are written only through the four
 * fields marked XmlElement: alarm configuration, filtration, long tag and start point. The trim
 * points, work limits, product code, AIFB mode and revisions are also XmlIgnore, so they exist
 * only in memory and are not restored when a proxy is deserialized. The revision properties are
 * get-only, so new revisions can be stored only by replacing the public fields.
 */
using CommandTransactionLib;
using HartUniversalCommandsLib;
using Mpc5CommandsLib;
using MpcCommandsLib;
using SerializeHelper;
using System.Xml.Serialization;

namespace APC2kDevicePlugin
{
    public class Apc2KAlwDeviceSerializeProxy : SerializeProxyDevice, IDevice, IMPC5Device
    {
        [XmlIgnore] public UnitsCodes sensorTrimPointsUnit;
        [XmlIgnore] public float sensorLowerTrimPoint;
        [XmlIgnore] public float sensorUpperTrimPoint;
        [XmlIgnore] public UnitsCodes currentTrimPointsUnit;
        [XmlIgnore] public float currentLowerTrimPoint;
        [XmlIgnore] public float currentUpperTrimPoint;
        /// <summary>
        /// Stored as a plain int so the serialized element holds a number; the AlarmConfiguration
        /// property casts to and from AlarmConfigFlags, and any bits that match no flag are kept as
        /// they are.
        /// </summary>
        [XmlElement] public int alarmConfiguration;
        [XmlElement] public byte filtration;
        [XmlIgnore] public string productCode;
        [XmlIgnore] public UnitsCodes maxWorkPressureUnit;
        [XmlIgnore] public float maxWorkPressure;
        [XmlIgnore] public UnitsCodes minWorkPressureUnit;
        [XmlIgnore] public float minWorkPressure;
        [XmlIgnore] public UnitsCodes maxWorkTemperatureUnit;
        [XmlIgnore] public float maxWorkTemperature;
        [XmlIgnore] public UnitsCodes minWorkTemperatureUnit;
        [XmlIgnore] public float minWorkTemperature;
        [XmlElement] public string longTag;
        [XmlElement] public float startPointRad;
        [XmlIgnore] public AIFBModeFlags aifbMode;
        /// <summary>
        /// Each revision starts as a 0.0 instance, so its getter returns a zero revision rather
        /// than null until the field is replaced.
        /// </summary>
        [XmlIgnore] public Mpc5CommandsLib.Revision cpuHardwareRevision = new Mpc5CommandsLib.Revision(0, 0);
        [XmlIgnore] public Mpc5CommandsLib.Revision cpuSoftwareRevision = new Mpc5CommandsLib.Revision(0, 0);
        [XmlIgnore] public Mpc5CommandsLib.Revision masterSoftwareRevision = new Mpc5CommandsLib.Revision(0, 0);
        [XmlIgnore] public Mpc5CommandsLib.Revision slaveSoftwareRevision = new Mpc5CommandsLib.Revision(0, 0);
        [XmlIgnore] public Mpc5CommandsLib.Revision adcHardwareRevision = new Mpc5CommandsLib.Revision(0, 0);
        [XmlIgnore] public Mpc5CommandsLib.Revision hartSoftwareRevision = new Mpc5CommandsLib.Revision(0, 0);
        [XmlIgnore] public UnitsCodes SensorTrimPointsUnit { get { return sensorTrimPointsUnit; } set { sensorTrimPointsUnit = value; } }
        [XmlIgnore] public float SensorLowerTrimPoint { get { return sensorLowerTrimPoint; } set { sensorLowerTrimPoint = value; } }
        [XmlIgnore] public float SensorUpperTrimPoint { get { return sensorUpperTrimPoint; } set { sensorUpperTrimPoint = value; } }
        [XmlIgnore] public UnitsCodes CurrentTrimPointsUnit { get { return currentTrimPointsUnit; } set { currentTrimPointsUnit = value; } }
        [XmlIgnore] public float CurrentLowerTrimPoint { get { return currentLowerTrimPoint; } set { currentLowerTrimPoint = value; } }
        [XmlIgnore] public float CurrentUpperTrimPoint { get { return currentUpperTrimPoint; } set { currentUpperTrimPoint = value; } }
        [XmlIgnore] public AlarmConfigFlags AlarmConfiguration { get { return (AlarmConfigFlags)alarmConfiguration; } set { alarmConfiguration = (int)value; } }
        [XmlIgnore] public byte Filtration { get { return filtration; } set { filtration = value; } }
        [XmlIgnore] public string ProductCode { get { return productCode; } set { productCode = value; } }
        /// <summary>
        /// An auto-property with no backing field marked for XML, so the product id is never
        /// serialized.
        /// </summary>
        [XmlIgnore] public ProductId ProductId { get; set; }
        [XmlIgnore] public UnitsCodes MaxWorkPressureUnit { get { return maxWorkPressureUnit; } set { maxWorkPressureUnit = value; } }
        [XmlIgnore] public float MaxWorkPressure { get { return maxWorkPressure; } set { maxWorkPressure = value; } }
        [XmlIgnore] public UnitsCodes MinWorkPressureUnit { get { return minWorkPressureUnit; } set { minWorkPressureUnit = value; } }
        [XmlIgnore] public float MinWorkPressure { get { return minWorkPressure; } set { minWorkPressure = value; } }
        [XmlIgnore] public UnitsCodes MaxWorkTemperatureUnit { get { return maxWorkTemperatureUnit; } set { maxWorkTemperatureUnit = value; } }
        [XmlIgnore] public float MaxWorkTemperature { get { return maxWorkTemperature; } set { maxWorkTemperature = value; } }
        [XmlIgnore] public UnitsCodes MinWorkTemperatureUnit { get { return minWorkTemperatureUnit; } set { minWorkTemperatureUnit = value; } }
        [XmlIgnore] public float MinWorkTemperature { get { return minWorkTemperature; } set { minWorkTemperature = value; } }
        [XmlIgnore] public string LongTag { get { return longTag; } set { longTag = value; } }
        [XmlIgnore] public float StartPointRad { get { return startPointRad; } set { startPointRad = value; } }
        /// <summary>
        /// Always returns null; this proxy carries no device status.
        /// </summary>
        [XmlIgnore] public System.IFormattable DeviceStatus { get { return null; } }
        [XmlIgnore] public Mpc5CommandsLib.Revision CpuHardwareRevision { get { return cpuHardwareRevision; } }
        [XmlIgnore] public Mpc5CommandsLib.Revision CpuSoftwareRevision { get { return cpuSoftwareRevision; } }
        [XmlIgnore] public Mpc5CommandsLib.Revision MasterSoftwareRevision { get { return masterSoftwareRevision; } }
        [XmlIgnore] public Mpc5CommandsLib.Revision SlaveSoftwareRevision { get { return slaveSoftwareRevision; } }
        [XmlIgnore] public Mpc5CommandsLib.Revision AdcHardwareRevision { get { return adcHardwareRevision; } }
        [XmlIgnore] public Mpc5CommandsLib.Revision HartSoftwareRevision { get { return hartSoftwareRevision; } }
        /// <summary>
        /// Get-only, and no constructor of this class assigns it, so it always reads 0.
        /// </summary>
        [XmlIgnore] public int DeviceIdNumber { get; }
        /// <summary>
        /// This property has no XmlIgnore, but XmlSerializer skips get-only properties like this
        /// one, and its field is XmlIgnore, so the AIFB mode is not persisted.
        /// </summary>
        public AIFBModeFlags AIFBMode { get { return aifbMode; } }
    }
}
