/*
 * Relays user input to a presenter through events and takes the presenter's output through
 * write-only properties. The constructor hooks the text box and unit lookup to the change events,
 * while the designer hooks Load and the button Click. Only the setters wrapped in OnUiThread may
 * be called from another thread; the rest touch controls directly and need the view's thread.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CommonControls;

namespace Li24InputCalibrationPlugin.CalibrationWizard.CalibrateGainStep
{
    /// <summary>
    /// View of a trim step: the PV read from the device, and the value (with its unit) the
    /// calibration source applies, written with one button. The presenter does the device work.
    /// </summary>
    public partial class CalibrateGain : UserControl, ICalibrateGainStep
    {
        public CalibrateGain()
        {
            InitializeComponent();
            // Subscribing after InitializeComponent ensures the controls exist before handlers are
            // attached.
            newPvValueTextBox.TextChanged += newPvValueTextBox_TextChanged;
            newPvUnitCodeLookUpEdit.ValueChanged += newPvUnitCodeLookUpEdit_ValueChanged;
        }

        #region ICalibrateGainStep Members

        public bool NewPvValueInvalid
        {
            // Only recolours the box; the write button's state is driven separately by
            // NewPvValueChanged or SetOperationEnabled.
            set { newPvValueTextBox.BackColor = value ? Color.LightPink : SystemColors.Window; }
        }

        // This setter and the two readings below are also set by the step's polling thread, so they
        // run on the view's thread.
        public bool NewPvValueChanged
        {
            set { OnUiThread(() => writeNewPvValue.Enabled = value); }
        }

        public string NewPvValue
        {
            get { return newPvValueTextBox.Text; }
        }

        public string NewPvValueUnitCode
        {
            // Not marshalled, unlike the setters around it, so the caller must be on the view's
            // thread.
            set { newPvUnitCodeLookUpEdit.EditValue = value; }
        }

        public string CurrentPvValue
        {
            set { OnUiThread(() => currentPvValue.Text = value); }
        }

        public string CurrentPvUnitCode
        {
            set { OnUiThread(() => currentPvUnitCodeLabel.Text = value); }
        }

        public bool SetOperationEnabled
        {
            // Shares writeNewPvValue.Enabled with NewPvValueChanged, so whichever is set last
            // wins; this one is not marshalled.
            set { writeNewPvValue.Enabled = value; }
        }

        public void SetDataSource(LookUpDataSet lookUpDataSet)
        {
            // Display and value member are both "Name", so the lookup's value is the unit name
            // string, the same form NewPvValueUnitCode sets.
            newPvUnitCodeLookUpEdit.Properties.DisplayMember = "Name";
            newPvUnitCodeLookUpEdit.Properties.ValueMember = "Name";
            newPvUnitCodeLookUpEdit.Properties.DataSource = lookUpDataSet.UnitsCodesValues;
        }

        public event EventHandler OnBtnWriteNewPvValueClicked;
        public event EventHandler<TextEventArgs> NewPvValueChange;
        public event EventHandler<ObjectEventArgs> NewPvUnitCodeChange;
        public event EventHandler OnLoad;

        #endregion

        private void newPvValueTextBox_TextChanged(object sender, EventArgs e)
        {
            if (NewPvValueChange != null)
                NewPvValueChange(this, new TextEventArgs(newPvValueTextBox.Text));
        }

        private void newPvUnitCodeLookUpEdit_ValueChanged(object sender, ObjectEventArgs e)
        {
            // A null value is dropped, so a cleared selection never reaches the presenter.
            if (NewPvUnitCodeChange != null && e.Value != null)
                NewPvUnitCodeChange(this, e);
        }

        private void CalibrateGain_Load(object sender, EventArgs e)
        {
            if (OnLoad != null)
                OnLoad(this, new EventArgs());
        }

        private void writeNewPvValue_Click(object sender, EventArgs e)
        {
            if (OnBtnWriteNewPvValueClicked != null)
                OnBtnWriteNewPvValueClicked(this, new EventArgs());
        }

        private void OnUiThread(Action action)
        {
            // Invoke blocks the calling thread until the action has run on the view's thread, so
            // the polling thread sees the update done when the setter returns.
            if (InvokeRequired)
                Invoke(action);
            else
                action();
        }
    }
}
