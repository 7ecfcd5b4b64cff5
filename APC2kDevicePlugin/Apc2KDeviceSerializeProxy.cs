/*
 * Holds a device's calibration, alarm, filtering, working-range and tag values as a plain object
 * for XML serialization, with a public field and a matching property for each value. Only the four
 * fields marked XmlElement are written and read by XmlSerializer: alarm configuration, filtration,
 * long tag and start point. Every other field and every property carries XmlIgnore, so those
 * values live only in memory. The properties just read and write their backing fields, except
 * AlarmConfiguration, which converts between the flags enum and the stored int.
 */
using System;
using System.Xml.Serialization;
using CommandTransactionLib;
using HartUniversalCommandsLib;
using MpcCommandsLib;
using SerializeHelper;

namespace APC2kDevicePlugin
{
    /// <summary>
    /// DevicePlugin picks out views of this type from a ProxyViewKeeper and hands them to the
    /// presenter.
    /// </summary>
    public class Apc2KDeviceSerializeProxy : SerializeProxyDevice, IDevice, IMPCDevice
    {
        /// <summary>
        /// Trim points and their units are excluded from XML, so they are not restored when a
        /// serialized proxy is read back.
        /// </summary>
        [XmlIgnore]
        public UnitsCodes sensorTrimPointsUnit;
        [XmlIgnore]
        public float sensorLowerTrimPoint;
        [XmlIgnore]
        public float sensorUpperTrimPoint;
        [XmlIgnore]
        public UnitsCodes currentTrimPointsUnit;
        [XmlIgnore]
        public float currentLowerTrimPoint;
        [XmlIgnore]
        public float currentUpperTrimPoint;
        /// <summary>
        /// Kept as an int rather than the flags enum, so the element holds the numeric bit value.
        /// AlarmConfiguration casts in both directions, so a stored value with bits outside the
        /// defined flags survives a round trip unchanged.
        /// </summary>
        [XmlElement]
        public int alarmConfiguration;
        [XmlElement]
        public byte filtration;
        /// <summary>
        /// The product code and the work-range values below are in-memory only, because XmlIgnore
        /// keeps them out of the serialized form.
        /// </summary>
        [XmlIgnore]
        public string productCode;
       
        [XmlIgnore]
        public UnitsCodes maxWorkPressureUnit;
        [XmlIgnore]
        public float maxWorkPressure;
        [XmlIgnore]
        public UnitsCodes minWorkPressureUnit;
        [XmlIgnore]
        public float minWorkPressure;

        [XmlIgnore]
        public UnitsCodes maxWorkTemperatureUnit;
        [XmlIgnore]
        public float maxWorkTemperature;
        [XmlIgnore]
        public UnitsCodes minWorkTemperatureUnit;
        [XmlIgnore]
        public float minWorkTemperature;

        /// <summary>
        /// Serialized like alarmConfiguration and filtration. XmlSerializer leaves a null longTag
        /// out of the XML.
        /// </summary>
        [XmlElement]
        public string longTag;
        [XmlElement]
        public float startPointRad;

        #region Trim Points

        /// <summary>
        /// Properties carry XmlIgnore so each value is serialized at most once, through its public
        /// field, and not again under the property name.
        /// </summary>
        [XmlIgnore]
        public UnitsCodes SensorTrimPointsUnit
        {
            set { sensorTrimPointsUnit = value; }
            get { return sensorTrimPointsUnit; }
        }
        [XmlIgnore]
        public float SensorLowerTrimPoint
        {
            set { sensorLowerTrimPoint = value; }
            get { return sensorLowerTrimPoint; }
        }
        [XmlIgnore]
        public float SensorUpperTrimPoint
        {
            set { sensorUpperTrimPoint = value; }
            get { return sensorUpperTrimPoint; }
        }
        [XmlIgnore]
        public UnitsCodes CurrentTrimPointsUnit
        {
            set { currentTrimPointsUnit = value; }
            get { return currentTrimPointsUnit; }
        }
        [XmlIgnore]
        public float CurrentLowerTrimPoint
        {
            set { currentLowerTrimPoint = value; }
            get { return currentLowerTrimPoint; }
        }
        [XmlIgnore]
        public float CurrentUpperTrimPoint
        {
            set { currentUpperTrimPoint = value; }
            get { return currentUpperTrimPoint; }
        }
    #endregion

     

        #region Mpc Config

        [XmlIgnore]
        public AlarmConfigFlags AlarmConfiguration
        {
            set { alarmConfiguration = (int) value; }
            get { return (AlarmConfigFlags)alarmConfiguration; }
        }
        [XmlIgnore]
        public byte Filtration
        {
            set { filtration = value; }
            get { return filtration; }
        }
        [XmlIgnore]
        public string ProductCode
        {
            set { productCode = value; }
            get { return productCode; }
        }

        #endregion

  
  
        #region Mpc Works


        [XmlIgnore]
        public UnitsCodes MaxWorkPressureUnit
        {
            set { maxWorkPressureUnit = value; }
            get { return maxWorkPressureUnit; }
        }

        [XmlIgnore]
        public float MaxWorkPressure
        {
            set { maxWorkPressure = value; }
            get { return maxWorkPressure; }
        }
        [XmlIgnore]
        public UnitsCodes MinWorkPressureUnit
        {
            set { minWorkPressureUnit = value; }
            get { return minWorkPressureUnit; }
        }
        [XmlIgnore]
        public float MinWorkPressure
        {
            set { minWorkPressure = value; }
            get { return minWorkPressure; }
        }
        [XmlIgnore]
        public UnitsCodes MaxWorkTemperatureUnit
        {
            set { maxWorkTemperatureUnit = value; }
            get { return maxWorkTemperatureUnit; }
        }
        [XmlIgnore]
        public float MaxWorkTemperature
        {
            set { maxWorkTemperature = value; }
            get { return maxWorkTemperature; }
        }
        [XmlIgnore]
        public UnitsCodes MinWorkTemperatureUnit
        {
            set { minWorkTemperatureUnit = value; }
            get { return minWorkTemperatureUnit; }
        }
        [XmlIgnore]
        public float MinWorkTemperature
        {
            set { minWorkTemperature = value; }
            get { return minWorkTemperature; }
        }

        [XmlIgnore]
        public string LongTag
        {
            set { longTag = value; }
            get { return longTag; }
        }

        [XmlIgnore]
        public float StartPointRad
        {
            set { startPointRad = value; }
            get { return startPointRad; }
        }

    #endregion

        /// <summary>
        /// Always returns null, so callers reading status from this proxy get no value.
        /// </summary>
        [XmlIgnore]
        public IFormattable DeviceStatus
        {
            get { return null; }
        }
    }
}
