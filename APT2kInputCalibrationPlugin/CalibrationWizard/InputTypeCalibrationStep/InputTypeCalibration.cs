using System.Windows.Forms;

namespace APT2kInputCalibrationPlugin.CalibrationWizard.InputTypeCalibrationStep
{
    /// <summary>
    /// View of the first step: the input channel (SV1 or SV2) that the zero and gain steps calibrate.
    /// </summary>
    public partial class InputTypeCalibration : UserControl
    {
        public InputTypeCalibration()
        {
            InitializeComponent();
        }
    }
}
