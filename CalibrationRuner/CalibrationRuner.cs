/*
 * Bundles a calibration request (its kind, a device id, a device type byte and an optional
 * completion callback) into an object whose properties are set only by the constructor.
 */
using System;

namespace CalibrationRuner
{
    public class CalibrationRunerStruct
    {
        public CalibrationRunerStruct(CalibrationType type, int deviceId, byte deviceTyp, Action onFinish = null)
        {
            Type = type;
            DeviceId = deviceId;
            DeviceTyp = deviceTyp;
            // OnFinish stays null when no callback is passed.
            OnFinish = onFinish;
        }

        public CalibrationType Type { get; }
        public byte DeviceTyp { get; }
        public int DeviceId { get; }
        public Action OnFinish { get; }
    }

    public enum CalibrationType
    {
        Temperature,
        Pressure,
        Replace,
        CHANGE_SENSOR_TYPE,
    }
}
