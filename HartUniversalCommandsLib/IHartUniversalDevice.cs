/*
 * Defines a read-only view of a HART field device that callers query for identity, ranges, process
 * variables and status. It also defines byte-backed code tables that turn raw response bytes into
 * named values. The interface exposes only getters, so an implementing type supplies every value
 * and consumers just read them. Each enum member carries a Description attribute from
 * System.ComponentModel, which gives display text apart from the member name and can be read by
 * reflection on the member.
 */
using System;
using CommonsLib;
using CommandTransactionLib;
using HartFrameLib;
using System.ComponentModel;

namespace HartUniversalCommandsLib
{
    /// <summary>
    /// Every member is get-only, so code holding only this interface cannot change any of the
    /// values it reports.
    /// </summary>
    public interface IHartUniversalDevice : IDevice
    {
        byte[] Address { get; }

        byte AlarmSelectCode { get; }

        _24BitUInt AnalogOutputFixed { get; }

        _24BitUInt AnalogOutputSaturated { get; }

        float Current { get; }
        
        float DampingValue { get; }

        DateTime Date { get; }

        PackedAscii Descriptor { get; }

        byte DeviceFunctionFlags { get; }

        int DeviceIdNumber { get; }

        FieldDeviceStatus FieldDeviceStatus { get; }

        uint FinalAssemblyNumber { get; }

        float FourthVariable { get; }

        UnitsCodes FVUnitsCode { get; }
        
        byte HardwareRevision { get; }

        float LowerRangeValue { get; }

        float LowerSensorLimit { get; }

        byte ManufacturerDeviceTypeCode { get; }

        byte ManufacturerIdentificationCode { get; }

        PackedAscii Message { get; }
        
        float MinimumSpan { get; }

        byte NumberOfPreambles { get; }

        OperatingModeCodes OperatingMode1 { get; }

        OperatingModeCodes OperatingMode2 { get; }

        float PercentOfRange { get; }

        byte PollingAddress { get; }

        bool LoopCurrentEnabled { get; }
        
        float PrimaryVariable { get; }

        byte PrivateLabelDistributorCode { get; }

        UnitsCodes PVUnitsCode { get; }

        float SecondVariable { get; }

        UnitsCodes SensorLimitUnitsCode { get; }

        uint SensorSerialNumber { get; }

        byte SoftwareRevision { get; }

        UnitsCodes SVUnitsCode { get; }

        PackedAscii Tag { get; }

        float ThirdVariable { get; }

        TransferFunctionCodes TransferFunctionCode { get; }

        byte TransmitterSpecificCmdRevision { get; }

        byte[] TransmitterSpecificStatus { get; }

        UnitsCodes TVUnitsCode { get; }

        byte UniversalCommandRevision { get; }

        float UpperRangeValue { get; }

        float UpperSensorLimit { get; }

        byte WriteProtectCode { get; }
    }

    /// <summary>
    /// Unlike the other code tables, this enum keeps the default int backing, so Disabled (0) is
    /// also what an uninitialised field or default(LoopCurrentModeCodes) holds.
    /// </summary>
    public enum LoopCurrentModeCodes
    {
        Disabled = 0,

        Enabled = 1,
    }

    /// <summary>
    /// Casting a received byte to this type succeeds for any value. A byte outside the five members
    /// keeps its number, ToString prints that number, and no Description attribute is found for it.
    /// </summary>
    public enum OperatingModeCodes : byte
    {
        [Description("Normal mode")] Normal = 0x00,

        [Description("Not used")] NotUsed = 0b11111010,

        /// <summary>
        /// None and Unknown take the same byte values as in TransferFunctionCodes, so the two
        /// tables agree on these special codes.
        /// </summary>
        [Description("None")] None = 0b11111011,

        [Description("Unknown")] Unknown = 0b11111100,

        [Description("Special")] Special = 0b11111101,
    }

    public enum TransferFunctionCodes : byte
    {
        [Description("Linear")] Linear = 0x00,

        [Description("Square root")] Square_root = 0x01,

        [Description("Square root (x^3)")] Square_root_to_the_third_power_sup = 0x02,

        [Description("Square root (x^5)")] Square_root_to_the_fifth_power_sup = 0x03,

        [Description("Special")] Special_curve = 0x04,

        [Description("Square")] Square = 0x05,

        /// <summary>
        /// Discrete and the manufacturer-specific block sit high in the byte range, away from the
        /// 0x00–0x05 curve codes. The ten manufacturer codes are consecutive, so
        /// (byte)ManufacturerSpecific1 + n - 1 is the code for ManufacturerSpecificn, for n from 1
        /// to 10.
        /// </summary>
        [Description("Discrete (switch)")] Discrete = 0b11100110,

        [Description("Manufacturer specific 1")] ManufacturerSpecific1 = 0b11110000,

        [Description("Manufacturer specific 2")] ManufacturerSpecific2 = 0b11110001,

        [Description("Manufacturer specific 3")] ManufacturerSpecific3 = 0b11110010,

        [Description("Manufacturer specific 4")] ManufacturerSpecific4 = 0b11110011,

        [Description("Manufacturer specific 5")] ManufacturerSpecific5 = 0b11110100,

        [Description("Manufacturer specific 6")] ManufacturerSpecific6 = 0b11110101,

        [Description("Manufacturer specific 7")] ManufacturerSpecific7 = 0b11110110,

        [Description("Manufacturer specific 8")] ManufacturerSpecific8 = 0b11110111,

        [Description("Manufacturer specific 9")] ManufacturerSpecific9 = 0b11111000,

        [Description("Manufacturer Specific 10")] ManufacturerSpecific10 = 0b11111001,

        [Description("None")] None = 0b11111011,

        [Description("Unknown")] Unknown = 0b11111100,
    }

    /// <summary>
    /// Members are not listed in numeric order, but each has an explicit value and no value appears
    /// twice, so Enum.GetName and ToString resolve a code to a single name. A new unit must take an
    /// unused number, or it becomes an alias of an existing member.
    /// </summary>
    public enum UnitsCodes : byte
    {
        [Description("-")] None = 0,
        [Description("inH2O")] InH2O = 1,
        [Description("inHg")] InHg = 2,
        [Description("FtH2O")] FtH2O = 3,
        [Description("mmH2O")] mmH2O = 4,
        [Description("mmHg")] mmHg = 5,
        [Description("psi")] psi = 6,
        [Description("bar")] bar = 7,
        [Description("mbar")] mbar = 8,
        [Description("G/cm2")] g_SqCm = 9,
        [Description("kG/cm2")] kg_SqCm = 10,
        [Description("Pa")] PA = 11,
        [Description("kPa")] kPA = 12,
        [Description("torr")] torr = 13,
        [Description("atm")] ATM = 14,
        [Description("°C")] Celsius = 32,
        [Description("°F")] Fahrenheit = 33,
        [Description("°Rk")] Rankine = 34,
        [Description("K")] Kelvin = 35,
        [Description("mV")] mV = 36,
        [Description("Ω")] Ohm = 37,
        [Description("V")] Volt = 58,
        [Description("kΩ")] kOhm = 163,
        [Description("inH2O (60°F)")] in_H2O_60_degrees_F = 145,
        [Description("mH2O (4°C)")] m_H2O_4_degrees_C = 171,
        [Description("MPa")] MPa = 237,    
        [Description("inH2O (4°C)")] in_H2O_4_degrees_C = 238,
        [Description("mmH2O (4°C)")] mm_H2O_4_degrees_C = 239,
        /// <summary>
        /// mm, Percent, degrees and mA are placed among larger codes, for example mm (49) directly
        /// after MPa (237). Moving these lines does not change any code, because every value is
        /// explicit.
        /// </summary>
        [Description("mm")] mm = 49,    
        [Description("%")] Percent = 57,    
        [Description("deg")] degrees = 143,    
        [Description("mA")] mA = 39,
        [Description("cmH2O (4°C)")] cmH2O_4_degrees_C = 170,
        [Description("hPa")] hPa = 174,
        [Description("ftH2O (4°C)")] ft_H2O_4_degrees_C = 177,

        /// <summary>
        /// cmH2O at 20 °C has no code in HART common table 2; it takes the first
        /// manufacturer-specific code (240-249).
        /// </summary>
        [Description("cmH2O (20°C)")] dP_cmWC20C = 240,
    }
}
