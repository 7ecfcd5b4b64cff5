using System.Windows.Forms;

namespace SilProofTemperatureTestPlugin.Steps.CurrentLoopAnalogOutputTest
{
    /// <summary>
    /// First screen of a test wizard: the instructions for the test.
    /// </summary>
    public partial class StartStepScreen : UserControl, IStartStepScreen
    {
        public StartStepScreen()
        {
            InitializeComponent();
        }

        public string Description
        {
            set { lblDescription.Text = value; }
        }

        public Control Gui
        {
            get { return this; }
        }
    }
}
