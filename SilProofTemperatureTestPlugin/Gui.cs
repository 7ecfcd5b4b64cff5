/*
 * Builds the user control for the SIL proof-test tab. It forwards clicks on each test link and on
 * the report button to subscribers, and shows each test's status as an image next to its link. It
 * can also enable or disable individual links. It serves the write-protect unlock flow with a
 * security-code dialog and a yes/no prompt. Help comes from a provider that the host hands over
 * through SetHelpKeywords.
 */
using System;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;
using PluginGuiInterface;
using SilProofTemperatureTestPlugin.Steps.WriteProtect;
using SilProofTemperatureTestPlugin.Properties;
using WriteProtectPlugin.Dialogs;

namespace SilProofTemperatureTestPlugin
{
    internal partial class Gui : UserControl, IGui, IPluginView, IWriteProtectUnlockView, IHelpSupportedGui
    {
        /// <summary>
        /// Stays null until SetHelpKeywords runs.
        /// </summary>
        HelpProvider _helpProvider;
        public Gui()
        {
            InitializeComponent();
            // Detached again in Dispose.
            linkInstrukcja.LinkClicked += LinkInstrukcjaOnLinkClicked;

			// Each numbered row marker paints its own digit over the step image; see PrintTestId.
			pictureBox1.Paint += (sender, args) => PrintTestId(sender, args, "1");
			pictureBox2.Paint += (sender, args) => PrintTestId(sender, args, "2");
			pictureBox3.Paint += (sender, args) => PrintTestId(sender, args, "3");
			pictureBox4.Paint += (sender, args) => PrintTestId(sender, args, "4");
			pictureBox5.Paint += (sender, args) => PrintTestId(sender, args, "5");
        }

		/// <summary>
		/// Reads the provider's namespace, so SetHelpKeywords must have been called before the
		/// instructions link is clicked.
		/// </summary>
		void LinkInstrukcjaOnLinkClicked(object sender, LinkLabelLinkClickedEventArgs linkLabelLinkClickedEventArgs)
		{
			Help.ShowHelp(this, _helpProvider.HelpNamespace, "tabs\\Sil.html");
		}
        
		public string TabLabel { get { return "SIL Proof Test"; } }

        public Image Icon { get { return Resources.logo_SIL; } }

        /// <summary>
        /// These events add and remove handlers directly on the link labels, so subscribers receive
        /// the LinkLabel as sender.
        /// </summary>
        public event LinkLabelLinkClickedEventHandler CurrentLoopAnalogOutputTestClicked
        {
            add { linkCurrentLoopAnalogOutputTest.LinkClicked += value; }
            remove { linkCurrentLoopAnalogOutputTest.LinkClicked -= value; }
        }

        public event LinkLabelLinkClickedEventHandler PressureMeasurementTestClicked
        {
            add { linkPressureMeasurementTest.LinkClicked += value; }
            remove { linkPressureMeasurementTest.LinkClicked -= value; }
        }

        public event LinkLabelLinkClickedEventHandler SensorConnectionTestClicked
        {
            add { linkSensorTest.LinkClicked += value; }
            remove { linkSensorTest.LinkClicked -= value; }
        }

        public event LinkLabelLinkClickedEventHandler TemperatureMeasurementTestClicked
        {
            add { linkTemperatureMeasurementTest.LinkClicked += value; }
            remove { linkTemperatureMeasurementTest.LinkClicked -= value; }
        }

        public event LinkLabelLinkClickedEventHandler AlarmTestClicked
        {
            add { linkAlarmTest.LinkClicked += value; }
            remove { linkAlarmTest.LinkClicked -= value; }
        }

        public TestStatus CurrentLoopAnalogOutputTestStatus
        {
            set { SetStatus(pictCurrentLoopAnalogOutputTest, value); }
        }

        /// <summary>
        /// Despite its name, this enables or disables the pressure-measurement link.
        /// </summary>
        public bool ProcesingTemperatureTestEnabled
        {
            set { linkPressureMeasurementTest.Enabled = value; }
        }

        public bool SensorConnectionEnabled
        {
            set { linkSensorTest.Enabled = value; }
        }

        /// <summary>
        /// Shown in the pressure-measurement picture box, matching the link toggled by
        /// ProcesingTemperatureTestEnabled.
        /// </summary>
        public TestStatus ProcesingTemperatureTestStatus
        {
            set { SetStatus(pictPressureMeasurementTest, value); }
        }

        public TestStatus TemperatureMeasurementTestStatus
        {
            set { SetStatus(pictTemperatureMeasurementTest, value); }
        }

        public TestStatus SensorConnectionTestStatus
        {
            set { SetStatus(pictSensorTest, value); }
        }

        public TestStatus AlarmTestStatus
        {
            set { SetStatus(pictAlarmTest, value); }
        }

        public bool TemperatureMeasurementTestEnabled
        {
            set { linkTemperatureMeasurementTest.Enabled = value; }
        }

        public bool AlarmTestEnabled
        {
            set { linkAlarmTest.Enabled = value; }
        }

        /// <summary>
        /// Enabling or disabling the whole control also affects all child links and the report
        /// button.
        /// </summary>
        public bool ControlEnabled
        {
            get
            {
                return Enabled;
            }
            set
            {
                Enabled = value;
            }
        }

	    public event EventHandler ShowReportClicked
	    {
		    add { butMain.Click += value; }
		    remove { butMain.Click -= value; }
	    }

	    /// <summary>
	    /// Maps NotRun to no image, Success to the done image and Failed to the problem image; any
	    /// other value throws ArgumentOutOfRangeException.
	    /// </summary>
	    private void SetStatus(PictureBox box, TestStatus status)
        {
            switch(status)
            {
                case TestStatus.NotRun:
                    box.Image = null;
                    break;
                case TestStatus.Success:
                    box.Image = Resources.done;
                    break;
                case TestStatus.Failed:
                    box.Image = Resources.problem;
                    break;
                default:
                    throw new ArgumentOutOfRangeException("status", status, null);
            }
        }

	    /// <summary>
	    /// The code is read from the view after the dialog closes, whatever the result, so callers
	    /// should check the returned DialogResult before trusting it.
	    /// </summary>
	    public DialogResult CreateCodeProtectPrompt(out string code)
        {
            IEnterSecurityCodeView view = new EnterSecurityCodeDlg();
            new EnterSecurityCodePresenter(view);
            DialogResult result = ((Form)view).ShowDialog(ParentForm);
            code = view.CustomerSecurityCode;
            return result;
        }

        public DialogResult AskUserToBlockWrite()
        {
            // Modal Yes/No question owned by the parent form.
            return MessageBox.Show(ParentForm, Resources.Gui_AskUserToBlockWrite_Would_you_like_to_turn_write_protect_on_, Resources.Gui_AskUserToBlockWrite_Write_protect, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }

		/// <summary>
		/// Keeps the provider for the instructions link, and registers the same topic for F1 help
		/// on this control.
		/// </summary>
		public void SetHelpKeywords(HelpProvider helpProvider)
		{
			_helpProvider = helpProvider;

			helpProvider.SetHelpKeyword(this, "tabs\\Sil.html");
			helpProvider.SetHelpNavigator(this, HelpNavigator.Topic);
		}

		/// <summary>
		/// The step image is drawn shifted up by 26 pixels, and the id is written at (15, 15) in
		/// black using the control's font.
		/// </summary>
		private void PrintTestId(object sender, PaintEventArgs args, String id)
	    {
		    args.Graphics.TextRenderingHint = TextRenderingHint.AntiAlias;
			args.Graphics.DrawImage(Resources.step, new Point(0, -26));
			args.Graphics.DrawString(id, this.Font, Brushes.Black, 15, 15);
	    }

	    protected override void Dispose(bool disposing)
	    {
		    // The click handler is removed before the designer components are released.
		    linkInstrukcja.LinkClicked -= LinkInstrukcjaOnLinkClicked;
		    if (disposing && (components != null))
		    {
			    components.Dispose();
		    }
		    base.Dispose(disposing);
	    }

    }
}
