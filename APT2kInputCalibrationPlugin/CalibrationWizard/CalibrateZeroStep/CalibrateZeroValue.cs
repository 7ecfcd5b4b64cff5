using APT2kInputCalibrationPlugin.CalibrationWizard.CalibrateGainStep;

namespace APT2kInputCalibrationPlugin.CalibrationWizard.CalibrateZeroStep
{
    /// <summary>
    /// View for the zero step: the gain step's view, whose members match the zero view contract
    /// member for member.
    /// </summary>
    public class CalibrateZeroValue : CalibrateGain, ICalibrateZeroView
    {
    }
}
