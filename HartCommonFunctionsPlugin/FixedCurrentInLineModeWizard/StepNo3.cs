using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Extensions;

namespace HartCommonFunctionsPlugin.FixedCurrentInLineModeWizard
{
    /// <summary>
    /// Shows the loop current the device reports and whether it is still fixed, before the fixed
    /// current mode is left. The values come from the reading loop's thread.
    /// </summary>
    public partial class StepNo3 : DevExpress.XtraEditors.XtraUserControl, IStepNo3View
    {
        public StepNo3()
        {
            InitializeComponent();
            Dock = DockStyle.Fill;
            // The reading loop starts before the step is shown; with the handles made here, on the
            // window's thread, its values always go through that thread.
            CreateControl();
        }

        public string CurrentValue
        {
            set { txtCurrentValue.Sync(c => c.Text = value); }
        }

        public Image FixedModeImage
        {
            set { imgBox.Sync(c => c.Image = value); }
        }
    }
}
