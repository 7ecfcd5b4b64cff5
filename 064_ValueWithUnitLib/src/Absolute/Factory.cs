using HartUniversalCommandsLib;

namespace ValueWithUnitLib.Absolute
{
    /// <summary>
    /// Builds the typed class for a unit code without converting the number.
    /// </summary>
    public static class Factory
    {
        /// <summary>
        /// The number is stored as given in the named unit. For example, 2.5 with unit_7_Barg gives
        /// a Bar holding 2.5.
        /// </summary>
        public static AbsoluteValueWithUnit CreateValueWithUnit(this double value, UnitsCodes unit)
        {
            switch (unit)
            {
                case UnitsCodes.unit_11_Pa:
                    return (Pascal)value;
                case UnitsCodes.unit_8_MilliBar:
                    return (MilliBar)value;
                case UnitsCodes.unit_7_Barg:
                    return (Bar)value;
                case UnitsCodes.unit_12_KiloPascal:
                    return (KiloPascal)value;
                case UnitsCodes.unit_237_MegaPascal:
                    return (MegaPascal)value;
                case UnitsCodes.unit_1_InH2Oat4_degreesC:
                    return (InH2O)value;
                case UnitsCodes.unit_145_InH2Oat60_degrees_F:
                    return (InH2O_60_degrees_F)value;
                case UnitsCodes.unit_238_InH2Oat15_6_degrees_C:
                    return (InH2O_4_degrees_C)value;
                case UnitsCodes.unit_2_InHgat0_degreesC:
                    return (InHG)value;
                case UnitsCodes.unit_3_FtH2Oat4_degreesC:
                    return (FtH2O)value;
                case UnitsCodes.unit_4_MmH2Oat15_6_degrees_C:
                    return (MmH2O)value;
                case UnitsCodes.unit_239_MmH2Oat4_degrees_C:
                    return (MmH2O_4_degrees_C)value;
                case UnitsCodes.unit_171_mH2o4_degrees_C:
                    return (mH2O_4_degrees_C)value;
                case UnitsCodes.unit_5_MmHgat0_degrees_C:
                    return (MmHg)value;
                case UnitsCodes.unit_6_Psi:
                    return (Psi)value;
                case UnitsCodes.unit_9_gms_cm2:
                    return (G_SqCm)value;
                case UnitsCodes.unit_10_Kg_cm2:
                    return (Kg_SqCm)value;
                case UnitsCodes.unit_13_Torr:
                    return (Torr)value;
                case UnitsCodes.unit_33_Fahrenheit:
                    return (Fahrenheit)value;
                case UnitsCodes.unit_35_Kelvin:
                    return (Kelvin)value;
                case UnitsCodes.unit_34_Rankin:
                    return (Rankine)value;
                case UnitsCodes.unit_14_ATM:
                    return (ATM)value;
                case UnitsCodes.unit_37_Ohm:
                    return (Ohm)value;
                case UnitsCodes.unit_163_KiloOhm:
                    return (KiloOhm)value;
                case UnitsCodes.unit_58_V:
                    return (Volt)value;
                case UnitsCodes.unit_36_mV:
                    return (MilliVolt)value;
                case UnitsCodes.unit_32_degreesC:
                    return (Celsius)value;
                // Like UnitConverter, this maps unit_none to Celsius.
                case UnitsCodes.unit_none:
                    return (Celsius)value;
                // Codes without a class are kept as UnknownUnit, so no code is rejected.
                default:
                    return new UnknownUnit(value, unit);
            }
        }
    }
}
