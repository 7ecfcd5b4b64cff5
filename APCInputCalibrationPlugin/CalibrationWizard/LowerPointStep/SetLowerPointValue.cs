/*
 * Windows Forms user control that serves as the lower-point view. Its events hand subscriptions
 * straight to the child controls' own events, and its write-only properties push presenter state
 * into those controls. Only the current-value and current-unit setters check InvokeRequired, so
 * only they may be called from a worker thread. SetDataSource fills the unit lookup, which uses
 * Name as both display and value member.
 */
using System;
using System.Windows.Forms;

namespace APCInputCalibrationPlugin.CalibrationWizard.LowerPointStep
{
    public partial class SetLowerPointValue : UserControl, ISetLowerPointValueView
    {
        #region Private delegates

        private delegate void SetText(string txt, Control ctrl);

        private delegate void SetTextCallback(string text);

        #endregion

        #region Public events

        /// <summary>
        /// Handlers are added to the button's own Click, so the sender they receive is the button
        /// rather than this control.
        /// </summary>
        public event EventHandler OnBtnWriteNewPvValueClicked
        {
            add { btnSetNewPvValue.Click += value; }
            remove { btnSetNewPvValue.Click -= value; }
        }

        /// <summary>
        /// Handlers hang off the editor's TextChanged and receive its TextEventArgs unchanged.
        /// </summary>
        public event EventHandler<CommonControls.TextEventArgs> NewPvValueChange
        {
            add { tbxNewPvValue.TextChanged += value; }
            remove { tbxNewPvValue.TextChanged -= value; }
        }

        public event EventHandler<CommonControls.ObjectEventArgs> NewPvUnitCodeChange
        {
            add { cbxNewPvUnitCode.ValueChanged += value; }
            remove { cbxNewPvUnitCode.ValueChanged -= value; }
        }

        #endregion

        #region Constructors

        public SetLowerPointValue()
        {
            InitializeComponent();

            Dock = DockStyle.Fill;
        }

        #endregion

        #region ISetLowerPointValueView Members

        /// <summary>
        /// Both binding sources are repointed, which replaces the designer's typed placeholder with
        /// the given instance.
        /// </summary>
        public void SetDataSource(LookUpDataSet lookUpDataSet)
        {
            dataSetBindingSource.DataSource = lookUpDataSet;
            // Mono's BindingSource drops a DataMember set before its DataSource (as the designer
            // sets them), so the units list is handed to the lookup's source directly.
            bindingSourceUnitCodes.DataSource = lookUpDataSet.UnitsCodesValues;
        }

        /// <summary>
        /// Write-only; toggles the editor's invalid state, for which the designer set red as the
        /// colour.
        /// </summary>
        public bool NewPvValueInvalid
        {
            set { tbxNewPvValue.IsNotValid = value; }
        }

        public bool NewPvValueChanged
        {
            set { tbxNewPvValue.IsChanged = value; }
        }
        public bool NewPvUnitCodeChanged
        {
            set { cbxNewPvUnitCode.IsChanged = value; }
        }

        /// <summary>
        /// Raw, unparsed text as typed; may be empty.
        /// </summary>
        public string NewPvValue { get { return this.tbxNewPvValue.Text; } }

        public string CurrentPvValue
        {
            set
            {
                // Invoke blocks the calling thread until the UI thread has run SetCurrentPvValue.
                if (tbxCurrentPvValue.InvokeRequired)
                {
                    tbxCurrentPvValue.Invoke(new SetTextCallback(SetCurrentPvValue), new object[] { value });
                }
                else
                {
                    SetCurrentPvValue(value);
                }
            }
        }

        /// <summary>
        /// Reached on the UI thread in normal use, so the direct assignment is the branch that
        /// runs.
        /// </summary>
        private void SetCurrentPvValue(string value)
        {
            if (tbxCurrentPvValue.InvokeRequired)
            {
                lblCurrentPvUnitCode.Invoke(new SetText(SetTxt), new object[] { value, tbxCurrentPvValue });
            }
            else
            {
                tbxCurrentPvValue.Text = value;
            }
        }

        /// <summary>
        /// Shared by both marshalled setters; the caller picks the target control.
        /// </summary>
        private void SetTxt(string txt, Control ctrl)
        {
            ctrl.Text = txt;
        }

        public string CurrentPvUnitCode
        {
            set
            {
                if (lblCurrentPvUnitCode.InvokeRequired)
                {
                    lblCurrentPvUnitCode.Invoke(new SetText(SetTxt), new object[] { value, lblCurrentPvUnitCode });
                }
                else
                {
                    lblCurrentPvUnitCode.Text = value;
                }
            }
        }

        /// <summary>
        /// Must match a Name in the units list, since the lookup's value member is Name.
        /// </summary>
        public string NewPvValueUnitCode
        {
            set { cbxNewPvUnitCode.EditValue = value; }
        }

        public bool SetOperationEnabled
        {
            set { this.btnSetNewPvValue.Enabled = value; }
        }

        /// <summary>
        /// Forwards to UserControl.Load, raised once before the control is first shown.
        /// </summary>
        public event EventHandler OnLoad
        {
            add { this.Load += value; }
            remove { this.Load -= value; }
        }

        #endregion
    }
}
