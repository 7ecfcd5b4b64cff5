using System;
using CommonsLib;
using CommandTransactionLib;
using HartFrameLib;
using System.ComponentModel;

namespace HartUniversalCommandsLib
{
    /// <summary>
    /// Read-only view of one field device: identity, revision numbers, configuration, range limits,
    /// measured values and status. Nothing here can set a value.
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
    /// Unlike the other code enums, this one has no byte base type and no Description text.
    /// </summary>
    public enum LoopCurrentModeCodes
    {
        Disabled = 0,

        Enabled = 1,
    }

    public enum OperatingModeCodes : byte
    {
        [Description("Normal mode")] Normal = 0x00,

        /// <summary>
        /// Binary codes near the top of the byte range are the reserved values. 0b11111010 is 250,
        /// 0b11111101 is 253.
        /// </summary>
        [Description("Not used")] NotUsed = 0b11111010,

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
        /// 0b11100110 is 230. It sits apart from the curve codes 0 to 5 and from the
        /// manufacturer-specific block.
        /// </summary>
        [Description("Discrete (switch)")] Discrete = 0b11100110,

        /// <summary>
        /// Codes 240 to 249 (0b11110000 to 0b11111001) form one run, one code for each of the ten
        /// manufacturer-specific entries.
        /// </summary>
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

        /// <summary>
        /// 251 and 252 match the None and Unknown codes in OperatingModeCodes. 250 is not defined
        /// in this enum, so a raw 250 is not a named member here.
        /// </summary>
        [Description("None")] None = 0b11111011,

        [Description("Unknown")] Unknown = 0b11111100,
    }

    /// <summary>
    /// The numeric values are the wire codes, so they do not run in order. Text for screens comes
    /// from each Description attribute. A byte with no matching member still casts, but it has no
    /// Description.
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
        /// <summary>
        /// Listed next to Ohm but coded 163. Several later members also break numeric order, for
        /// example mm = 49 after MPa = 237.
        /// </summary>
        [Description("kΩ")] kOhm = 163,
        [Description("inH2O (60°F)")] in_H2O_60_degrees_F = 145,
        [Description("mH2O (4°C)")] m_H2O_4_degrees_C = 171,
        [Description("MPa")] MPa = 237,    
        [Description("inH2O (4°C)")] in_H2O_4_degrees_C = 238,
        [Description("mmH2O (4°C)")] mm_H2O_4_degrees_C = 239,
        [Description("mm")] mm = 49,    
        [Description("%")] Percent = 57,    
        [Description("deg")] degrees = 143,    
        [Description("mA")] mA = 39,
        [Description("cmH2O (4°C)")] cmH2O_4_degrees_C = 170,
        [Description("hPa")] hPa = 174,
        [Description("ftH2O (4°C)")] ft_H2O_4_degrees_C = 177,

        /// <summary>
        /// Other names the callers use for the same codes (HART common table 2). Every name of a
        /// code carries the same Description, so the text does not depend on which name
        /// ToString() picks.
        /// </summary>
        [Description("-")] Undefined = 0,
        [Description("-")] unit_none = 0,
        [Description("inH2O")] InH2O68F = 1,
        [Description("inH2O")] inH2O_68F = 1,
        [Description("inH2O")] unit_1_InH2Oat4_degreesC = 1,
        [Description("inH2O")] dP_InH2O68F = 1,
        [Description("inHg")] InHg0C = 2,
        [Description("inHg")] InHg32F = 2,
        [Description("inHg")] inHg_0C = 2,
        [Description("inHg")] unit_2_InHgat0_degreesC = 2,
        [Description("inHg")] dP_InHg0C = 2,
        [Description("inHg")] dP_InHg32F = 2,
        [Description("FtH2O")] FtH2O68F = 3,
        [Description("FtH2O")] ftH2O_68F = 3,
        [Description("FtH2O")] unit_3_FtH2Oat4_degreesC = 3,
        [Description("FtH2O")] dP_FtH2O68F = 3,
        [Description("mmH2O")] MmH2O = 4,
        [Description("mmH2O")] mmH2O68F = 4,
        [Description("mmH2O")] mmH2O_68F = 4,
        [Description("mmH2O")] unit_4_MmH2Oat15_6_degrees_C = 4,
        [Description("mmH2O")] dP_mmH2O68F = 4,
        [Description("mmHg")] mmHg_0C = 5,
        [Description("mmHg")] unit_5_MmHgat0_degrees_C = 5,
        [Description("mmHg")] dP_mmHg = 5,
        [Description("psi")] Psi = 6,
        [Description("psi")] PSI = 6,
        [Description("psi")] unit_6_Psi = 6,
        [Description("psi")] dP_psi = 6,
        [Description("bar")] Bar = 7,
        [Description("bar")] unit_7_Barg = 7,
        [Description("bar")] dP_bar = 7,
        [Description("mbar")] MilliBar = 8,
        [Description("mbar")] unit_8_MilliBar = 8,
        [Description("mbar")] dP_mbar = 8,
        [Description("G/cm2")] g_cm2 = 9,
        [Description("G/cm2")] gcm2 = 9,
        [Description("G/cm2")] gf_cm2 = 9,
        [Description("G/cm2")] unit_9_gms_cm2 = 9,
        [Description("G/cm2")] dP_gfcm2 = 9,
        [Description("kG/cm2")] kg_cm2 = 10,
        [Description("kG/cm2")] kgcm2 = 10,
        [Description("kG/cm2")] kgf_cm2 = 10,
        [Description("kG/cm2")] unit_10_Kg_cm2 = 10,
        [Description("kG/cm2")] dP_kgfcm2 = 10,
        [Description("Pa")] Pa = 11,
        [Description("Pa")] unit_11_Pa = 11,
        [Description("kPa")] kPa = 12,
        [Description("kPa")] unit_12_KiloPascal = 12,
        [Description("kPa")] dP_kPa = 12,
        [Description("torr")] Torr = 13,
        [Description("torr")] unit_13_Torr = 13,
        [Description("torr")] dP_Torr = 13,
        [Description("atm")] Atm = 14,
        [Description("atm")] atm = 14,
        [Description("atm")] unit_14_ATM = 14,
        [Description("atm")] dP_atm = 14,
        [Description("°C")] DegreesCelsius = 32,
        [Description("°C")] Degrees_C = 32,
        [Description("°C")] degC = 32,
        [Description("°C")] unit_32_degreesC = 32,
        [Description("°F")] F = 33,
        [Description("°F")] DegreesFahrenheit = 33,
        [Description("°F")] degF = 33,
        [Description("°F")] unit_33_Fahrenheit = 33,
        [Description("°Rk")] DegreesRankine = 34,
        [Description("°Rk")] Degrees_R = 34,
        [Description("°Rk")] degR = 34,
        [Description("°Rk")] unit_34_Rankin = 34,
        [Description("K")] K = 35,
        [Description("K")] unit_35_Kelvin = 35,
        [Description("mV")] Millivolts = 36,
        [Description("mV")] unit_36_mV = 36,
        [Description("Ω")] Ohms = 37,
        [Description("Ω")] unit_37_Ohm = 37,
        [Description("V")] Volts = 58,
        [Description("V")] unit_58_V = 58,
        [Description("inH2O (60°F)")] InH2O_60F = 145,
        [Description("inH2O (60°F)")] inH2O_60F = 145,
        [Description("inH2O (60°F)")] unit_145_InH2Oat60_degrees_F = 145,
        [Description("kΩ")] Kiloohms = 163,
        [Description("kΩ")] unit_163_KiloOhm = 163,
        [Description("cmH2O (4°C)")] dP_cmWC4C = 170,
        [Description("mH2O (4°C)")] mH2O4C = 171,
        [Description("mH2O (4°C)")] mH2O_4C = 171,
        [Description("mH2O (4°C)")] unit_171_mH2o4_degrees_C = 171,
        [Description("mH2O (4°C)")] dP_mH2O4C = 171,
        [Description("hPa")] dP_hPa = 174,
        [Description("ftH2O (4°C)")] FtH2O4C = 177,
        [Description("ftH2O (4°C)")] dP_FtH2O4C = 177,
        [Description("MPa")] unit_237_MegaPascal = 237,
        [Description("MPa")] dP_MPa = 237,
        [Description("inH2O (4°C)")] InH2O4C = 238,
        [Description("inH2O (4°C)")] InH2O_4C = 238,
        [Description("inH2O (4°C)")] inH2O_4C = 238,
        [Description("inH2O (4°C)")] unit_238_InH2Oat15_6_degrees_C = 238,
        [Description("inH2O (4°C)")] dP_InH2O4C = 238,
        [Description("mmH2O (4°C)")] MmH2O_4C = 239,
        [Description("mmH2O (4°C)")] mmH2O4C = 239,
        [Description("mmH2O (4°C)")] mmH2O_4C = 239,
        [Description("mmH2O (4°C)")] unit_239_MmH2Oat4_degrees_C = 239,
        [Description("mmH2O (4°C)")] dP_mmH2O4C = 239,

        /// <summary>
        /// cmH2O at 20 °C has no code in HART common table 2; it takes the first
        /// manufacturer-specific code (240-249).
        /// </summary>
        [Description("cmH2O (20°C)")] dP_cmWC20C = 240,
    }
}
