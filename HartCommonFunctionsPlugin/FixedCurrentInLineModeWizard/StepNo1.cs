using System.Windows.Forms;

namespace HartCommonFunctionsPlugin.FixedCurrentInLineModeWizard
{
    /// <summary>
    /// The warning shown before the loop current is fixed.
    /// </summary>
    public partial class StepNo1 : UserControl
    {
        public StepNo1()
        {
            InitializeComponent();
            Dock = DockStyle.Fill;
        }
    }
}
