/*
 * Gain-calibration screen as a WinForms user control with no calibration logic of its own: a
 * presenter pushes the reading, unit text and button state in through write-only properties, and
 * the control raises events for text edits, load and the write button. Localized captions replace
 * the designer placeholders. NewPvValueChanged and SetOperationEnabled both drive the same write
 * button, so whichever is set last decides whether it is enabled.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using APT2kInputCalibrationPlugin.Properties;
using CommonControls;

namespace APT2kInputCalibrationPlugin.CalibrationWizard.CalibrateGainStep
{
    public partial class CalibrateGain : UserControl , ICalibrateGainStep
    {
        /// <summary>
        /// Captions are assigned after InitializeComponent because the labels and button exist only
        /// once it has run.
        /// </summary>
        public CalibrateGain()
        {
            InitializeComponent();
            currentPvValueLabelWithText.Text = Resources.CurrentPvValue;
            writeNewPvValue.Text = Resources.WriteNewPvValue;
            newPvValueLabelWithText.Text = Resources.NewPvValue;
            newPvValueLabelWithTextRight.Text = Resources.ExpectedPvValue;
            // Wired here rather than in the designer; every text change, including one made
            // through the NewPvValue setter, raises NewPvValueChange.
            newPvValueTextBox.TextChanged += newPvValueTextbox_TextChanged;
        }

        #region ICalibrateGainStep Members

        /// <summary>
        /// A pink background marks text that the presenter could not parse.
        /// </summary>
        public bool NewPvValueInvalid
        {
            set
            {
                newPvValueTextBox.BackColor = value ? Color.LightPink : SystemColors.Window;
            }
        }

        public bool NewPvValueChanged
        {
            set
            {
                writeNewPvValue.Enabled = value;
            }
        }

        public string NewPvValue
        {
            get
            {
                return newPvValueTextBox.Text;
            }
            set
            {
                newPvValueTextBox.Text = value;
            }
        }

        public string CurrentPvValue
        {
            set
            {
                currentPvValue.Text = value;
            }
        }

        /// <summary>
        /// One unit string labels both the current reading and the new value, so the two always
        /// show the same unit.
        /// </summary>
        public string CurrentPvUnitCode
        {
            set
            {
                currentPvUnitCodeLabel.Text = value;
                newPvUnitCodeLabel.Text = value;
            }
        }

        public bool SetOperationEnabled
        {
            set
            {
                writeNewPvValue.Enabled = value;
            }
        }

        public event EventHandler OnBtnWriteNewPvValueClicked;
        public event EventHandler<TextEventArgs> NewPvValueChange;
        public event EventHandler OnLoad;

        private void newPvValueTextbox_TextChanged(object sender, EventArgs e)
        {
            NewPvValueChange(this, new TextEventArgs
                                       {
                                           Value = newPvValueTextBox.Text
                                       });
        }

        private void CalibrateGain_Load(object sender, EventArgs e)
        {
            if (OnLoad != null)
                OnLoad(this, new EventArgs());
        }

        private void writeNewPvValue_Click(object sender, EventArgs e)
        {
            OnBtnWriteNewPvValueClicked(this, new EventArgs());
        }

        #endregion
    }
}
