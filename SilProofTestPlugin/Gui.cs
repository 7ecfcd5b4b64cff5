/*
 * User control for the SIL proof test tab, showing four numbered test rows, each with a link and a
 * status icon, plus a main button. Its events do nothing but forward to the click events of those
 * links and the button, so subscribers attach to the controls themselves. Status setters map
 * TestStatus values to icons. It also asks for the write-protect security code and whether to turn
 * protection on, and opens the help page once SetHelpKeywords has supplied a HelpProvider.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using PluginGuiInterface;
using SilProofTestPlugin.Properties;
using SilProofTestPlugin.Steps.WriteProtect;
using WriteProtectPlugin.Dialogs;

namespace SilProofTestPlugin
{
    internal partial class Gui : UserControl, IGui, IPluginView, IWriteProtectUnlockView, IHelpSupportedGui
    {
        #region fields

        /// <summary>
        /// Set only by SetHelpKeywords; the Instrukcja link handler reads its HelpNamespace, so
        /// that call must come before the link is clicked.
        /// </summary>
        private HelpProvider _helpProvider;

        #endregion

        #region constructor

        public Gui()
        {
            InitializeComponent();
            // Unhooked again in Dispose before the components are released.
            linkInstrukcja.LinkClicked += LinkInstrukcjaOnLinkClicked;

            // Each step picture box draws its row number over the step image at offset (15, 18) in
            // the control's font, anti-aliased.
            pictureBox1.Paint += (sender, args) =>
            {
                args.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
                args.Graphics.DrawString("1", Font, Brushes.Black, 15, 18);
            };

            pictureBox2.Paint += (sender, args) =>
            {
                args.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
                args.Graphics.DrawString("2", Font, Brushes.Black, 15, 18);
            };

            pictureBox3.Paint += (sender, args) =>
            {
                args.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
                args.Graphics.DrawString("3", Font, Brushes.Black, 15, 18);
            };

            pictureBox4.Paint += (sender, args) =>
            {
                args.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
                args.Graphics.DrawString("4", Font, Brushes.Black, 15, 18);
            };
        }

        private void LinkInstrukcjaOnLinkClicked(object sender, LinkLabelLinkClickedEventArgs linkLabelLinkClickedEventArgs)
        {
            Help.ShowHelp(this, _helpProvider.HelpNamespace, @"tabs\Sil.html");
        }

        #endregion

        #region IGui

        /// <summary>
        /// SendButtonClicked and ShowReportClicked both attach to the same butMain.Click, so one
        /// click raises the handlers of both events.
        /// </summary>
        public event EventHandler SendButtonClicked
        {
            add { butMain.Click += value; }
            remove { butMain.Click -= value; }
        }

        #endregion

        #region IPluginView

        public string TabLabel
        {
            get
            {
                return "SIL Proof Test";
            }
        }

        public Image Icon
        {
            get
            {
                return Resources.logo_SIL;
            }
        }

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
        /// Enables only the link; the status icon stays as it is whatever this value is.
        /// </summary>
        public bool PressureMeasurementTestEnabled
        {
            set { linkPressureMeasurementTest.Enabled = value; }
        }

        public TestStatus PressureMeasurementTestStatus
        {
            set { SetStatus(pictPressureMeasurementTest, value); }
        }

        public TestStatus TemperatureMeasurementTestStatus
        {
            set { SetStatus(pictTemperatureMeasurementTest, value); }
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
        /// Disabling the whole control also disables every child control, links and button
        /// included.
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

        #endregion

        /// <summary>
        /// NotRun clears the image, Success and Failed show the done and problem icons; any other
        /// value leaves the current image unchanged.
        /// </summary>
        private static void SetStatus(PictureBox box, TestStatus status)
        {
            switch (status)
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
            }
        }

        #region IWriteProtectUnlockView

        /// <summary>
        /// Shows the security-code dialog modally over the parent form and returns the entered code
        /// through the out parameter whatever the dialog result, so callers must check the result
        /// before using the code.
        /// </summary>
        public DialogResult CreateCodeProtectPrompt(out string code)
        {
            IEnterSecurityCodeView view = new EnterSecurityCodeDlg();
            new EnterSecurityCodePresenter(view);
            DialogResult result = ((Form)view).ShowDialog(ParentForm);
            code = view.CustomerSecurityCode;
            return result;
        }

        /// <summary>
        /// Yes/No question shown over the parent form; the caller gets DialogResult.Yes or
        /// DialogResult.No.
        /// </summary>
        public DialogResult AskUserToBlockWrite()
        {
            return MessageBox.Show(ParentForm, Resources.Gui_AskUserToBlockWrite_Would_you_like_to_turn_write_protect_on_, Resources.Gui_AskUserToBlockWrite_Write_protect, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }

        #endregion

        /// <summary>
        /// Stores the provider for the help link and registers the Sil.html topic on this control,
        /// so F1 and the link open the same page.
        /// </summary>
        public void SetHelpKeywords(HelpProvider helpProvider)
        {
            _helpProvider = helpProvider;

            helpProvider.SetHelpKeyword(this, @"tabs\Sil.html");
            helpProvider.SetHelpNavigator(this, HelpNavigator.Topic);
        }
    }
}
