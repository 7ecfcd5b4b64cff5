/*
 * Builds the list of unit options a calibration step can offer from the device's current sensor
 * type and input range. UnitsCodesValues turns each allowed unit code into an OptionName built
 * from its localized description. The list is rebuilt on every read, so it follows later changes
 * to the device's sensor type, range or PV unit.
 */
using System.Collections.Generic;
using System.Linq;
using ConvertersLib;
using CommandTransactionLib;
using Li24HartCommandsLib;
using HartUniversalCommandsLib;

namespace Li24InputCalibrationPlugin.CalibrationWizard
{
    public class LookUpDataSet
    {
        #region Fields

        private readonly Li24HartDevice _device;

        #endregion

        #region Constructors

        public LookUpDataSet(Li24HartDevice device) { _device = device; }

        #endregion

        public OptionName[] UnitsCodesValues
        {
            get { return GetValidUnitCodes().Select(unit => new OptionName(unit.GetDescription(HartUniversalCommandsLib.Resource.ResourceManager))).ToArray(); }
        }

        /// <summary>
        /// Lazy iterator: the device's properties are read only when the sequence is enumerated,
        /// not when it is created.
        /// </summary>
        private IEnumerable<UnitsCodes> GetValidUnitCodes()
        {
            if (_device.SensorType == SensorTypes.Electrical)
            {
                // Both of these ranges select resistance units; any other electrical range falls
                // through to voltage units.
                if (_device.InputRange == InputRanges.DiInputRange250MkA || _device.InputRange == InputRanges.AiInputRange250Ohms)
                {
                    yield return UnitsCodes.Ohm;
                    yield return UnitsCodes.kOhm;
                }
                else
                {
                    yield return UnitsCodes.mV;
                    yield return UnitsCodes.Volt;
                }
            }
            else if (_device.SensorType == SensorTypes.Pressure)
            {
                // Pressure sensors get no choice: the only option is the unit the device already
                // reports for its primary variable.
                yield return _device.PVUnitsCode;
            }
            else
            {
                yield return UnitsCodes.Celsius;
                yield return UnitsCodes.Kelvin;
                yield return UnitsCodes.Fahrenheit;
                yield return UnitsCodes.Rankine;
            }
        }
    }
}
