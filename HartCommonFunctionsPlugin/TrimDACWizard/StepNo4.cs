using System.Windows.Forms;

namespace HartCommonFunctionsPlugin.TrimDACWizard
{
    /// <summary>
    /// The end of the DAC trim.
    /// </summary>
    public partial class StepNo4 : UserControl, IStepNo4View
    {
        public StepNo4()
        {
            InitializeComponent();
            Dock = DockStyle.Fill;
        }
    }
}
