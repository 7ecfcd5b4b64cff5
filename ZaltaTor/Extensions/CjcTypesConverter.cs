/*
 * Translates between the device's CJCTypes and MyCJCTypes, in which each device type has two
 * members chosen by the sensor connection. GetVoltageCjcType picks one member of the pair by
 * testing whether the connection is one of three four-wire connections. GetRealCjcType folds
 * either member back to the device type, so a round trip returns the original for the four handled
 * device types. Any value outside the switches ends as CJC_TYPE_ALARM.
 */
using System;
using Li24HartCommandsLib;

namespace ZaltaTor.Extensions
{
    public static class CjcTypesConverter
    {
        /// <summary>
        /// Example: INTERNAL_CJC_VAR_4WIRE and CJC_TYPE_INTERNAL_CJC both give
        /// CJCTypes.CJC_TYPE_INTERNAL_CJC, and FILE_CJC and FILE_CJC_4WIRE both give
        /// SENSOR_IS_TC2_USES_TC1.
        /// </summary>
        public static CJCTypes GetRealCjcType(MyCJCTypes myCjcType)
        {
            switch (myCjcType)
            {
                case MyCJCTypes.CJC_TYPE_ALARM:
                    return CJCTypes.CJC_TYPE_ALARM;
                case MyCJCTypes.CJC_TYPE_INTERNAL_CJC:
                    return CJCTypes.CJC_TYPE_INTERNAL_CJC;
                case MyCJCTypes.CJC_TYPE_REMOTE_CJC:
                    return CJCTypes.CJC_TYPE_REMOTE_CJC;
                case MyCJCTypes.INTERNAL_CJC_FIXED_4WIRE:
                    return CJCTypes.CJC_TYPE_ALARM;
                case MyCJCTypes.INTERNAL_CJC_VAR_4WIRE:
                    return CJCTypes.CJC_TYPE_INTERNAL_CJC;
                case MyCJCTypes.REMOTE_CJC_EXT_4WIRE:
                    return CJCTypes.CJC_TYPE_REMOTE_CJC;
                case MyCJCTypes.FILE_CJC_4WIRE:
                    return CJCTypes.SENSOR_IS_TC2_USES_TC1;
                case MyCJCTypes.FILE_CJC:
                    return CJCTypes.SENSOR_IS_TC2_USES_TC1;
                default:
                    return CJCTypes.CJC_TYPE_ALARM;
            }
        }

        /// <summary>
        /// The same three-connection test is repeated in each case. Example: CJC_TYPE_REMOTE_CJC
        /// with SENSOR_RTD_CONNECTION_4WIRE gives CJC_TYPE_REMOTE_CJC, and with any other
        /// connection it gives REMOTE_CJC_EXT_4WIRE.
        /// </summary>
        public static MyCJCTypes GetVoltageCjcType(this SensorConnections sensorConnection, CJCTypes cjcType)
        {
            switch (cjcType)
            {
                case CJCTypes.CJC_TYPE_ALARM:
                    return (sensorConnection.Equals(SensorConnections.SENSOR_CONNECTION_4_WIRE_AMPLIFIED_VOLT) ||
                            sensorConnection.Equals(SensorConnections.SENSOR_RTD_CONNECTION_4WIRE) ||
                            sensorConnection.Equals(SensorConnections.SENSOR_CONNECTION_4_WIRE_AMPLIFIED_AMP))
                        ? MyCJCTypes.CJC_TYPE_ALARM
                        : MyCJCTypes.INTERNAL_CJC_FIXED_4WIRE;

                case CJCTypes.CJC_TYPE_INTERNAL_CJC:
                    return (sensorConnection.Equals(SensorConnections.SENSOR_CONNECTION_4_WIRE_AMPLIFIED_VOLT) ||
                            sensorConnection.Equals(SensorConnections.SENSOR_RTD_CONNECTION_4WIRE) ||
                            sensorConnection.Equals(SensorConnections.SENSOR_CONNECTION_4_WIRE_AMPLIFIED_AMP))
                        ? MyCJCTypes.CJC_TYPE_INTERNAL_CJC
                        : MyCJCTypes.INTERNAL_CJC_VAR_4WIRE;

                case CJCTypes.CJC_TYPE_REMOTE_CJC:
                    return (sensorConnection.Equals(SensorConnections.SENSOR_CONNECTION_4_WIRE_AMPLIFIED_VOLT)   ||
                            sensorConnection.Equals(SensorConnections.SENSOR_RTD_CONNECTION_4WIRE) ||
                            sensorConnection.Equals(SensorConnections.SENSOR_CONNECTION_4_WIRE_AMPLIFIED_AMP))
                        ? MyCJCTypes.CJC_TYPE_REMOTE_CJC
                        : MyCJCTypes.REMOTE_CJC_EXT_4WIRE;

                // Here a listed connection gives FILE_CJC and any other gives FILE_CJC_4WIRE;
                // GetRealCjcType maps both back to SENSOR_IS_TC2_USES_TC1.
                case CJCTypes.SENSOR_IS_TC2_USES_TC1:
                    return (sensorConnection.Equals(SensorConnections.SENSOR_CONNECTION_4_WIRE_AMPLIFIED_VOLT) ||
                            sensorConnection.Equals(SensorConnections.SENSOR_RTD_CONNECTION_4WIRE) ||
                            sensorConnection.Equals(SensorConnections.SENSOR_CONNECTION_4_WIRE_AMPLIFIED_AMP))
                        ? MyCJCTypes.FILE_CJC
                        : MyCJCTypes.FILE_CJC_4WIRE;

                // Other device types map to CJC_TYPE_ALARM, which GetRealCjcType turns into
                // CJCTypes.CJC_TYPE_ALARM, so they do not survive a round trip.
                default:
                    return MyCJCTypes.CJC_TYPE_ALARM;

            }
        }
    }
}
