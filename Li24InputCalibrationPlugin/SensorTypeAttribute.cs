/*
 * Attribute that tags a class or method with a sensor type, a digit count and a sensor group.
 */
using System;
using Li24HartCommandsLib;

namespace Li24InputCalibrationPlugin
{
    /// <summary>
    /// AllowMultiple lets one target carry several of these attributes for different sensor types.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method, AllowMultiple = true)]
    public class SensorTypeAttribute : Attribute
    {
        public SensorTypeAttribute(SensorTypes sensorType, int digits = 0)
        {
            SensorType = sensorType;
            Digits = digits;
        }

        /// <summary>
        /// Chains with Digits set to 0; the other constructor leaves Group at its default, RTDs.
        /// </summary>
        public SensorTypeAttribute(SensorTypes sensorType, SensorGroup group)
            : this(sensorType)
        {
            Group = group;
        }

        public SensorTypes SensorType { get; }

        public int Digits { get; }

        public SensorGroup Group { get; }
    }

    /// <summary>The family of a sensor curve.</summary>
    public enum SensorGroup
    {
        RTDs,
        Thermocouples,
        Others
    }
}
