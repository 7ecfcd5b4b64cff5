using System.Windows.Forms;

namespace HartCommonFunctionsPlugin.SetRangeWizard
{
    /// <summary>
    /// The end of the range setting.
    /// </summary>
    public partial class FourthStep : UserControl
    {
        public FourthStep()
        {
            InitializeComponent();
            Dock = DockStyle.Fill;
        }
    }
}
