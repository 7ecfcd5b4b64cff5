/*
 * Two read-only structs bundle values for commands 14 and 15; each constructor assigns its
 * arguments directly to get-only properties, so nothing changes after construction.
 */
using System;

namespace CommandRequest
{

    // Command 14
    public struct OnCommand14
    {
        /// <summary>
        /// No range check is made: an upper limit below the lower limit, or a negative minimum
        /// span, is stored as given. A default instance skips this constructor and holds zero in
        /// every field.
        /// </summary>
        public OnCommand14(uint sensorSerialNumber, HartUniversalCommandsLib.UnitsCodes sensorLimitUnitsCode, float upperSensorLimit, float lowerSensorLimit, float minimumSpan)
        {
            SensorSerialNumber = sensorSerialNumber;
            SensorLimitUnitsCode = sensorLimitUnitsCode;
            UpperSensorLimit = upperSensorLimit;
            LowerSensorLimit = lowerSensorLimit;
            MinimumSpan = minimumSpan;
        }
        public uint SensorSerialNumber { get; }
        public HartUniversalCommandsLib.UnitsCodes SensorLimitUnitsCode { get; }
        public float UpperSensorLimit { get; }
        public float LowerSensorLimit { get; }
        public float MinimumSpan { get; }
    }

    // Command 15
    public struct OnCommand15
    {
        /// <summary>
        /// The three byte codes stay raw bytes rather than enums, so any value from 0 to 255 is
        /// accepted.
        /// </summary>
        public OnCommand15(byte alarmSelectCode, HartUniversalCommandsLib.TransferFunctionCodes transferFunctionCode, HartUniversalCommandsLib.UnitsCodes pvUnitsCode, float upperRangeValue, float lowerRangeValue, float dampingValue, byte writeProtectCode, byte privateLabelDistributorCode)
        {
            AlarmSelectCode = alarmSelectCode;
            TransferFunctionCode = transferFunctionCode;
            PvUnitsCode = pvUnitsCode;
            UpperRangeValue = upperRangeValue;
            LowerRangeValue = lowerRangeValue;
            DampingValue = dampingValue;
            WriteProtectCode = writeProtectCode;
            PrivateLabelDistributorCode = privateLabelDistributorCode;
        }
        /// <summary>
        /// Byte is System.Byte, the same type as the byte parameter; the using directive lets this
        /// spelling compile.
        /// </summary>
        public Byte AlarmSelectCode { get; }
        public HartUniversalCommandsLib.TransferFunctionCodes TransferFunctionCode { get; }
        public HartUniversalCommandsLib.UnitsCodes PvUnitsCode { get; }
        public float UpperRangeValue { get; }
        public float LowerRangeValue { get; }
        public float DampingValue { get; }
        public Byte WriteProtectCode { get; }
        public Byte PrivateLabelDistributorCode { get; }
    }
}
