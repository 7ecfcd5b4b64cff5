using System;
using System.ComponentModel;
using System.Linq;
using ConvertersLib;
using HartUniversalCommandsLib;
using Enum = System.Enum;

namespace Mpc3StatusExtensionLib
{
    /// <summary>
    /// Wraps a HART universal device and decodes its transmitter-specific status word into the flag
    /// enum that matches the model, hardware revision and software revision.
    /// </summary>
    public class MPC3StatusExtension : HartUniversalDeviceWrapper
    {
        private readonly HartUniversalDevice _universalDevice;

        public MPC3StatusExtension(HartUniversalDevice device)
            : base(device)
        {
            // ReSharper disable once UnusedVariable
            var result = device.ManufacturerIdentificationCode;
            _universalDevice = device;
        }

        /// <summary>
        /// Returns the same device instance that was passed to the constructor, so a round trip
        /// through both conversions yields a new wrapper around the original device.
        /// </summary>
        public static implicit operator HartUniversalDevice(MPC3StatusExtension mpc3Device)
        {
            return mpc3Device._universalDevice;
        }

        public static explicit operator MPC3StatusExtension(HartUniversalDevice universalDevice)
        {
            return new MPC3StatusExtension(universalDevice);
        }

        /// <summary>
        /// Returns the flag enum type that GetSsMod will return for this device. Priority order:
        /// MSP1 PT, then Modbus, then Rev7, then the default set.
        /// </summary>
        public Type GetSsModType()
        {

            if (IsMsp1Pt)
                return typeof(SSModFlagsMsp1Pt);
            if (IsMpc3Modbus)
                return typeof(SsModFlagsModbus);
            if (IsMpc3Rev7)
                return typeof(SSModFlagsRev7);
            return typeof(SSModFlags);
        }

        /// <summary>
        /// The checks must run in the same order as in GetSsModType so that the returned value
        /// always has the type reported there. A device that matches more than one check gets the
        /// first match.
        /// </summary>
        public Enum GetSsMod()
        {
            if (IsMsp1Pt)
                return (SSModFlagsMsp1Pt)DeviceTransmitterSpecificStatus;
            if (IsMpc3Modbus)
                return (SsModFlagsModbus)DeviceTransmitterSpecificStatusF800;
            if (IsMpc3Rev7)
                return (SSModFlagsRev7)DeviceTransmitterSpecificStatusF800;
            return (SSModFlags)DeviceTransmitterSpecificStatusF800;
        }

        private UInt16 DeviceTransmitterSpecificStatus
        {
            get
            {
                // Reads two bytes of TransmitterSpecificStatus starting at offset 2 as one 16-bit
                // value, so the array must hold at least four bytes. Bytes 0 and 1 go to
                // ConfigurationChangesCounter instead.
                return Converters.GetUInt16(_universalDevice.TransmitterSpecificStatus, 2);
            }
        }
        private UInt16 DeviceTransmitterSpecificStatusF800
        {
            get
            {
                // Bits 11 to 15 are inverted before decoding, so a raw word of 0xF800 reads as no
                // flags and 0x0000 reads as all five high flags set. Bits 0 to 10 pass through
                // unchanged. Only the MSP1 PT path reads the word without this inversion.
                return (ushort)(DeviceTransmitterSpecificStatus ^ 0xF800);
            }
        }
        public bool IsMpc3Rev7
        {
            get
            {
                // Both limits are inclusive, so hardware 56 with software 16 qualifies.
                return ManufacturerDeviceTypeCode == 125 && HardwareRevision >= 56 && SoftwareRevision >= 16;
            }
        }
        public bool IsMpc3Modbus
        {
            get
            {
                var hardwareRevisions = new[] {50, 58, 48, 66};
                // A hardware revision of 58 or 66 with software revision 17 or higher also passes
                // the Rev7 check, and Modbus wins because it is checked first.
                return ManufacturerDeviceTypeCode == 125 && hardwareRevisions.Contains(HardwareRevision) && SoftwareRevision >= 17;
            }
        }
        public bool IsMsp1Pt
        {
            get
            {
                // Only hardware revision 10 qualifies, and any software revision from 1 upward is
                // accepted.
                return ManufacturerDeviceTypeCode == 0 && HardwareRevision == 10 && SoftwareRevision >= 1;
            }
        }
        public bool IsMsp1Tt
        {
            get
            {
                // This check differs from IsMsp1Pt only by hardware revision 24. GetSsMod does not
                // test it, so such a device falls through to the checks after it.
                return ManufacturerDeviceTypeCode == 0 && HardwareRevision == 24 && SoftwareRevision >= 1;
            }
        }

        public UInt32 ConfigurationChangesCounter
        {
            get
            {
                // Bytes 0 and 1 are combined into a 16-bit counter, high byte first.
                return Converters.GetUInt16(TransmitterSpecificStatus, 0);
            }
        }
    }


    /// <summary>
    /// Default flag set, used when no more specific model check matches. Its values are decoded
    /// from the word after the high-bit inversion.
    /// </summary>
    [Flags]
    public enum SSModFlags : ushort
    {
        [Description("RAM test error")]
        RAM_TEST_ERROR = 0x01,
        [Description("Flash CRC error")]
        FLASH_CRC_ERROR = 0x02,
        [Description("Bad CRC in segment INFO")]
        BAD_CRC_IN_SEGMENT_INFO = 0x04,
        [Description("Oscillator fault")]
        OSCILLATOR_FAULT = 0x08,
        [Description("HT430 Init error")]
        HT430_Error = 0x40,
        [Description("AD7787 error")]
        AD7787_Error = 0x100,
        [Description("Primary variable out of limits")]
        PRIMARY_VARIABLE_OUT_OF_LIMITS = 0x800,
        [Description("Secondary variable out of limits")]
        SECONDARY_VARIABLE_OUT_OF_LIMITS = 0x1000,
        [Description("Analog output saturated")]
        ANALOG_OUTPUT_SATURATED = 0x2000,
        [Description("Output current fixed")]
        OUTPUT_CURRENT_FIXED = 0x4000,
        [Description("Hot start occured")]
        HOT_START_OCCURED = 0x8000
        /*
        BIT0 	RAM test error
        BIT1 	Flash CRC error
        BIT2 	Bad CRC in segment INFO
        BIT3 	Oscillator fault
        BIT6 	Was HT430 init error
        BIT8 	AD7787 error 
        BIT11 	Primary variable out of limits
        BIT12 	Secondary variable out of limits
        BIT13 	Analog output saturated
        BIT14 	Output current fixed
        BIT15 	Hot start occured
        */
    }
    /// <summary>
    /// Decoded from the raw word without inversion. Bits 6 and 13 have no flag in this set.
    /// </summary>
    [Flags]
    public enum SSModFlagsMsp1Pt : ushort
    {
        [Description("RAM test error")]
        RAM_TEST_ERROR = 0x01,
        [Description("Flash CRC error")]
        FLASH_CRC_ERROR = 0x02,
        [Description("EEPROM CRC error")]
        EEPROM_CRC_ERROR = 0x04,
        [Description("Oscillator 3,68Mhz fault")]
        OSCILLATOR_FAULT = 0x08,
        [Description("Oscillator DCO fault")]
        DCO_Error = 0x10,
        [Description("AVCC/DVCC out of range")]
        AVCC_VEREF_ERROR = 0x20,
        [Description("ADS1220 error")]
        ADS1220_Error = 0x80,
        [Description("ADS1220 timeout")]
        ADS1220_TIMEOUT = 0x100,
        [Description("ADS1220 BUFC0 error")]
        BUFC0_ERROR = 0x200,
        [Description("ADS1220 BUFC2 error")]
        BUFC2_ERROR = 0x400,
        [Description("Primary variable out of limits")]
        PRIMARY_VARIABLE_OUT_OF_LIMITS = 0x800,
        [Description("Secondary variable out of limits")]
        SECONDARY_VARIABLE_OUT_OF_LIMITS = 0x1000,
        [Description("Modbus CRC error")]
        CRC_MODBUS_ERROR = 0x4000,
        [Description("Hot start occured")]
        HOT_START_OCCURED = 0x8000
        /*
        BIT0    RAM test error
        BIT1    Flash CRC error
        BIT2    EEPROM CRC error
        BIT3    Oscillator 3,68Mhz fault
        BIT4    Oscillator DCO fault
        BIT5    AVCC/DVCC out of range
        BIT6    00000000
        BIT7    ADS1220 error
        BIT8    ADS1220 timeout
        BIT9    ADS1220 BUFC0 error
        BIT10   ADS1220 BUFC2 error
        BIT11   Primary variable out of limits
        BIT12   Secondary variable out of limits
        BIT13   00000000
        BIT14   Modbus CRC error
        BIT15   Hot start occured
        */
    }
    /// <summary>
    /// Bits 5 and 6 have no flag in this set. Bit 5, the supply range flag in the MSP1 PT set, is
    /// not defined here.
    /// </summary>
    [Flags]
    public enum SSModFlagsRev7 : ushort
    {
        [Description("RAM test error")]
        RAM_TEST_ERROR = 0x01,
        [Description("Flash CRC error")]
        FLASH_CRC_ERROR = 0x02,
        [Description("EEPROM CRC error")]
        EEPROM_CRC_ERROR = 0x04,
        [Description("Oscillator 3,68Mhz fault")]
        OSCILLATOR_FAULT = 0x08,
        [Description("Oscillator DCO fault")]
        DCO_Error = 0x10,
        [Description("ADS1220 error")]
        ADS1220_Error = 0x80,
        [Description("ADS1220 timeout")]
        ADS1220_TIMEOUT = 0x100,
        [Description("ADS1220 BUFC0 error")]
        BUFC0_ERROR = 0x200,
        [Description("ADS1220 BUFC2 error")]
        BUFC2_ERROR = 0x400,
        [Description("Primary variable out of limits")]
        PRIMARY_VARIABLE_OUT_OF_LIMITS = 0x800,
        [Description("Secondary variable out of limits")]
        SECONDARY_VARIABLE_OUT_OF_LIMITS = 0x1000,
        [Description("Analog output saturated")]
        ANALOG_OUTPUT_SATURATED = 0x2000,
        [Description("Output current fixed")]
        OUTPUT_CURRENT_FIXED = 0x4000,
        [Description("Hot start occured")]
        HOT_START_OCCURED = 0x8000
        /*
        BIT0    RAM test error
        BIT1    Flash CRC error
        BIT2    EEPROM CRC error
        BIT3    Oscillator 3,68Mhz fault
        BIT4    Oscillator DCO fault
        BIT5    00000000
        BIT6    00000000
        BIT7    ADS1220 error
        BIT8    ADS1220 timeout
        BIT9    ADS1220 BUFC0 error
        BIT10   ADS1220 BUFC2 error
        BIT11   Primary variable out of limits
        BIT12   Secondary variable out of limits
        BIT13   Analog output saturated
        BIT14   Output current fixed
        BIT15   Hot start occured
        */
    }
    /// <summary>
    /// Bits 5 to 7 have no flag in this set. Bits 8 to 10 carry AD7787 and ADC overflow meanings
    /// that differ from the Rev7 set.
    /// </summary>
    [Flags]
    public enum SsModFlagsModbus : ushort
    {
        [Description("RAM test error")]
        RAM_TEST_ERROR = 0x01,
        [Description("Flash CRC error")]
        FLASH_CRC_ERROR = 0x02,
        [Description("EEPROM CRC error")]
        EEPROM_CRC_ERROR = 0x04,
        [Description("Oscillator 3,68Mhz fault")]
        OSCILLATOR_FAULT = 0x08,
        [Description("Oscillator DCO fault")]
        DCO_Error = 0x10,
        [Description("AD7787 timeout")]
        AD7787_TIMEOUT = 0x100,
        [Description("ADC error (BUFC0 overflow)")]
        BUFC0_ERROR = 0x200,
        [Description("ADC error (BUFC2 overflow)")]
        BUFC2_ERROR = 0x400,
        [Description("Primary variable out of limits")]
        PRIMARY_VARIABLE_OUT_OF_LIMITS = 0x800,
        [Description("Secondary variable out of limits")]
        SECONDARY_VARIABLE_OUT_OF_LIMITS = 0x1000,
        [Description("Analog output saturated")]
        ANALOG_OUTPUT_SATURATED = 0x2000,
        [Description("Output current fixed")]
        OUTPUT_CURRENT_FIXED = 0x4000,
        [Description("Hot start occured")]
        HOT_START_OCCURED = 0x8000
        /*
        BIT0    RAM test error
        BIT1    Flash CRC error
        BIT2    EEPROM CRC error
        BIT3    Oscillator 3,68Mhz fault
        BIT4    Oscillator DCO fault
        BIT5    00000000
        BIT6    00000000
        BIT7    00000000
        BIT8    AD7787 timeout
        BIT9    ADC error (BUFC0 overflow)
        BIT10   ADC error (BUFC2 overflow)
        BIT11   Primary variable out of limits
        BIT12   Secondary variable out of limits
        BIT13   Analog output saturated
        BIT14   Output current fixed
        BIT15   Hot start occured
        */
    }
}
