using System.Windows.Forms;

namespace HartCommonFunctionsPlugin.SetRangeWizard
{
    /// <summary>
    /// Asks to apply the pressure of the lower range value to the device.
    /// </summary>
    public partial class FirstStep : UserControl
    {
        public FirstStep()
        {
            InitializeComponent();
            Dock = DockStyle.Fill;
        }
    }
}
