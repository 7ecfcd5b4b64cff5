using System.Windows.Forms;

namespace SilProofTemperatureTestPlugin.Steps.AlarmTest
{
    /// <summary>
    /// Screen of the alarm test: the state of the running test. The test sets Status from its
    /// worker thread.
    /// </summary>
    public partial class AlarmTestScreen : UserControl, IAlarmTestScreen
    {
        public AlarmTestScreen()
        {
            InitializeComponent();
        }

        public string Status
        {
            set
            {
                if (InvokeRequired)
                    BeginInvoke((MethodInvoker)(() => lblStatus.Text = value));
                else
                    lblStatus.Text = value;
            }
        }

        public Control Control
        {
            get { return this; }
        }
    }
}
