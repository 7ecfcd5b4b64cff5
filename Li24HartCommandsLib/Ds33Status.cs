/*
 * Status codes a device reports for a measured value, each with a Description text for display.
 * The top two bits give the quality class: 0x80 is OK, codes 0x40 to 0x7F are Uncertain and codes
 * below 0x40 are Bad. For example, 0x66 >> 6 is 1, so it is Uncertain.
 */
namespace Li24HartCommandsLib
{
    public enum ds33Status: byte {
        [System.ComponentModel.Description("OK")]
        Ok = 0x80,

        /// <summary>
        /// In the limited codes the low two bits give the side, 1 for low and 2 for high, added to
        /// a base: 0x40 + 1 = 0x41, 0x64 + 2 = 0x66, 0x10 + 1 = 0x11.
        /// </summary>
        [System.ComponentModel.Description("Value too low")]
        Uncertain_ValueTooLow = 0x41,

        [System.ComponentModel.Description("Value too high")]
        Uncertain_ValueTooHigh = 0x42,

        [System.ComponentModel.Description("Last usable value")]
        Uncertain_LastUsableValue = 0x44,

        [System.ComponentModel.Description("Initial value")]
        Uncertain_InitialValue = 0x4C,

        [System.ComponentModel.Description("Sensor conversion not accurate")]
        Uncertain_SensorConversionNotAccurate = 0x50,

        [System.ComponentModel.Description("Sensor calibration low limited")]
        Uncertain_SensorCalibrationLowLimited = 0x65,

        [System.ComponentModel.Description("Sensor calibration high limited")]
        Uncertain_SensorCalibrationHighLimited = 0x66,

        [System.ComponentModel.Description("Not specific")]
        Bad_NotSpecific = 0x00,

        [System.ComponentModel.Description("Configuration error")]
        Bad_ConfigurationError = 0x04,

        [System.ComponentModel.Description("Not connected")]
        Bad_NotConnected = 0x28,

        [System.ComponentModel.Description("Sensor failure")]
        Bad_SensorFailure = 0x10,

        [System.ComponentModel.Description("Sensor failure (low limited)")]
        Bad_SensorFailureLowLimited = 0x11,

        [System.ComponentModel.Description("Sensor failure (high limited)")]
        Bad_SensorFailureHighLimited = 0x12,

        [System.ComponentModel.Description("No communication")]
        Bad_NoCommunication = 0x14,

        [System.ComponentModel.Description("Device failure")]
        Bad_DeviceFailure = 0x0C
    };    
}
