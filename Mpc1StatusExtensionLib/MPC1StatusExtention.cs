using System;
using ConvertersLib;
using HartUniversalCommandsLib;

namespace Mpc1StatusExtensionLib
{
    /// <summary>
    /// Расширение интерфейса Hart устройства для работы ca статусами расширенных
    /// ошибок устройства для МПС-1
    /// </summary>
    public class MPC1StatusExtension : HartUniversalDeviceWrapper
    {
        private readonly HartUniversalDevice _universalDevice;

        public MPC1StatusExtension(HartUniversalDevice device) : base(device)
        {
            // The value is thrown away. Only the property read matters, and with a null device the
            // constructor throws no later than here.
            var _ = device.ManufacturerIdentificationCode;
            _universalDevice = device;
        }

        /// <summary>
        /// Переводит расширенное устройство (MPC1StatusExtension) в устройство, реализующее
        /// интерфейс команд общего применения Hart (HartUniversalDevice)
        /// </summary>
        /// <param name="mpc1Device">Устройство MPC1StatusExtension</param>
        public static implicit operator HartUniversalDevice(MPC1StatusExtension mpc1Device)
        {
            // Casting a null wrapper throws instead of returning null.
            return mpc1Device._universalDevice;
        }


        /// <summary>
        /// Переводит устройство, реализующее интерфейс команд общего применения Hart
        /// (HartUniversalDevice) в устройство, поддерживающее статусы расширенных ошибок
        /// (MPC1StatusExtension)
        /// </summary>
        /// <param name="universalDevice">Устройство, поддерживающее Hart команды общего
        /// применения</param>
        public static explicit operator MPC1StatusExtension(HartUniversalDevice universalDevice)
        {
            // Every cast creates a new wrapper. Two casts of one device give separate objects that
            // share that device.
            return new MPC1StatusExtension(universalDevice);
        }

        /// <summary>
        /// Bytes 2 and 3 of the transmitter-specific status become the 16-bit flag word, and the
        /// XOR then inverts only the five limit and output bits (bits 11 to 15). The fault bits
        /// pass through unchanged. If a new flag is added in that range, decide whether it belongs
        /// in the inverted mask.
        /// </summary>
        public SSModFlags SSMod => (SSModFlags) Converters.GetUInt16(_universalDevice.TransmitterSpecificStatus, 2) ^ (SSModFlags.PRIMARY_VARIABLE_OUT_OF_LIMITS | SSModFlags.SECONDARY_VARIABLE_OUT_OF_LIMITS | SSModFlags.ANALOG_OUTPUT_SATURATED | SSModFlags.OUTPUT_CURRENT_FIXED | SSModFlags.HOT_START_OCCURED);

        public UInt32 ConfigurationChangesCounter
        {
            get
            {
                // This reads the status through the interface on every get, so each call works on
                // whatever the device reports at that moment.
                var wbuf = ((IHartUniversalDevice)this).TransmitterSpecificStatus;
                // Bytes 0 and 1 are combined into a 16-bit counter, read the same way as the
                // flag word in bytes 2 and 3.
                return Converters.GetUInt16(wbuf, 0);
            }
        }

    }

    /// <summary>
    /// Статус и причина сбоя датчика
    /// </summary>
    [ Flags ]
    public enum SSModFlags : UInt16
    {
        [System.ComponentModel.Description("RAM test error")]
        RAM_TEST_ERROR = 0b00000001,
        [System.ComponentModel.Description("Flash CRC error")]
        FLASH_CRC_ERROR = 0b00000010,
        [System.ComponentModel.Description("EEPROM CRC error")]
        EEPROM_CRC_ERROR = 0b00000100,
        [System.ComponentModel.Description("Oscillator fault")]
        OSCILLATOR_FAULT = 0b00001000,
        //------------------------------
        [System.ComponentModel.Description("AD7719 error")]
        AD7719_Error = 0b000010000,
        [System.ComponentModel.Description("AD7719 Oscillator error")]
        AD7719_Oscillator_Error = 0b000100000,
        /// <summary>
        /// No flag uses bit 7 (value 128).
        /// </summary>
        [System.ComponentModel.Description("HT430 error")]
        HT430_Error = 0b001000000,
        [System.ComponentModel.Description("AD7719 Ref error")]
        AD7719_Ref_Error = 0b0100000000,
        [System.ComponentModel.Description("ADC0 Error")]
        ADC0_Error = 0b1000000000,
        [System.ComponentModel.Description("ADC1 Error")]
        ADC1_Error = 0b10000000000,
        //------------------------------
        [System.ComponentModel.Description("Primary variable out of limits")]
        PRIMARY_VARIABLE_OUT_OF_LIMITS = 0b100000000000,
        [System.ComponentModel.Description("Secondary variable out of limits")]
        SECONDARY_VARIABLE_OUT_OF_LIMITS = 0b1000000000000,
        [System.ComponentModel.Description("Analog output saturated")]
        ANALOG_OUTPUT_SATURATED = 0b10000000000000,
        [System.ComponentModel.Description("Output current fixed")]
        OUTPUT_CURRENT_FIXED = 0b100000000000000,
        [System.ComponentModel.Description("Hot start occured")]
        HOT_START_OCCURED = 0b1000000000000000
    }
}
