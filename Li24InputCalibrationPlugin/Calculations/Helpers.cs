/*
 * Turns an entered calibration value into what the transmitter input should measure. The value is
 * converted to its base unit, run through the sensor type's calculation, and paired with ohms or
 * volts according to the input range.
 */
using System;
using ConvertersLib;
using HartUniversalCommandsLib;
using Li24HartCommandsLib;
using Raport2;
using ValueWithUnitLib;
using ValueWithUnitLib.Absolute;
using Enum = ConvertersLib.Enum;

namespace Li24InputCalibrationPlugin.Calculations
{
   public static class Helpers
    {
       public static double GetValueInBaseUnit(double value, UnitsCodes unit)
       {
         return value.CreateValueWithUnit(unit).BaseValue;
       }
        /// <summary>
        /// Only the ArgumentException raised when no calculation is tagged for the sensor is
        /// caught; any other failure from the conversion passes straight through.
        /// </summary>
        public static double GetInputValueDependsOnSensorTypeOrDisplayMessageIfNotFound(double valueInBaseUnit,SensorTypes sensorType)
        {
            double inputValue;
            try
            {
                inputValue =FunctionFactory.GetMethod(sensorType).Invoke(valueInBaseUnit);

            }
            catch (ArgumentException ex)
            {
                MessageBox.Show(string.Format("Program nie obsługuje kalibracji przetwornika z czujnikiem typu {0}.", Enum.GetDescription(sensorType)) + Environment.NewLine + "Należy wyłączyć linearyzację i kalibrować przetwornik na zakresie napięciowym lub rezystancyjnym!", Properties.Resource.Warning,
                                System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                // The exception is rethrown after the user has been told, so the caller abandons
                // the write.
                throw;
            }
            return inputValue;
        }

        public static UnitsCodes GetBaseUnitDependsOnInputRange(InputRanges inputRange)
        {
            switch (inputRange)
            {
                case InputRanges.Resistance1:
                case InputRanges.Resistance2:
                    return UnitsCodes.Ohm;


                // Every range other than Resistance1 and Resistance2 is treated as volts.
                default:
                    return HartUniversalCommandsLib.UnitsCodes.Volt;
            }
        }
    }

}
