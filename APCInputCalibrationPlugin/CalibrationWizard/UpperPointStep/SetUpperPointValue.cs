/*
 * Presents the upper-point step: a read-only current PV value and unit, an editable new value, a
 * unit lookup bound to LookUpDataSet, and a write button. This class raises none of its events
 * itself; it forwards each subscription to an event of the underlying button, text box or lookup.
 * The lookup has no rows until SetDataSource is called. CurrentPvValue and CurrentPvUnitCode
 * marshal to the UI thread, while the other setters write to their controls directly.
 */
using System;
using System.Windows.Forms;
using CommonControls;
using DevExpress.XtraEditors;

namespace APCInputCalibrationPlugin.CalibrationWizard.UpperPointStep {
    public partial class SetUpperPointValue : UserControl, ISetUpperPointValueStep {
        public SetUpperPointValue() {
            InitializeComponent();

            this.Dock = DockStyle.Fill;
        }

        #region ISetUpperPointValueStep Members

        /// <summary>
        /// Handlers are attached to the button's Click, so the sender they receive is the button,
        /// not this view.
        /// </summary>
        public event EventHandler OnBtnWriteNewPvValueClicked {
            add {
                this.btnSetNewPvValue.Click += value;
            }
            remove {
                this.btnSetNewPvValue.Click -= value;
            }
        }

        public event EventHandler<TextEventArgs> NewPvValueChange {
            add {
                this.tbxNewPvValue.TextChanged += value;
            }
            remove {
                this.tbxNewPvValue.TextChanged -= value;
            }
        }

        public event EventHandler<ObjectEventArgs> NewPvUnitCodeChange {
            add {
                this.cbxNewPvUnitCode.ValueChanged += value;
            }
            remove {
                this.cbxNewPvUnitCode.ValueChanged -= value;
            }
        }

        public bool NewPvValueInvalid
        {
            set
            {
                tbxNewPvValue.IsNotValid = value;
            }
        }

        public bool NewPvValueChanged {
            set {
                tbxNewPvValue.IsChanged = value;
            }
        }

        public string NewPvValue {
            get {
                return this.tbxNewPvValue.Text;
            }
        }

        /// <summary>
        /// Expects a non-null set, because the second assignment reads its UnitsCodesValues.
        /// </summary>
        public void SetDataSource(LookUpDataSet lookUpDataSet) {
            dataSetBindingSource.DataSource = lookUpDataSet;
            // Mono's BindingSource drops a DataMember set before its DataSource (as the designer
            // sets them), so the units list is handed to the lookup's source directly.
            bindingSourceUnitCodes.DataSource = lookUpDataSet.UnitsCodesValues;
        }

        private void SetTxt(string txt, Control ctrl) {
            ctrl.Text = txt;
        }

        #region - GUI Callbacks -

        private delegate void SetTextCallback(string text);

        private delegate void SetText(string txt, Control ctrl);

        #endregion

        public string CurrentPvValue {
            set {
                // Off the UI thread, Invoke runs SetCurrentPvValue there and blocks the caller
                // until it finishes.
                if (this.tbxCurrentPvValue.InvokeRequired) {
                    this.tbxCurrentPvValue.Invoke(new SetTextCallback(SetCurrentPvValue), new object[] { value });
                } else {
                    SetCurrentPvValue(value);
                }
            }
        }

        private void SetCurrentPvValue(string value) {
            this.tbxCurrentPvValue.Text = value;
        }

        public string CurrentPvUnitCode {
            set {
                if (this.lblCurrentPvUnitCode.InvokeRequired) {

                    this.lblCurrentPvUnitCode.Invoke(new SetText(
                        this.SetTxt), new object[] { value, this.lblCurrentPvUnitCode });
                } else {
                    this.lblCurrentPvUnitCode.Text = value;
                }
            }
        }

        /// <summary>
        /// The lookup's ValueMember is Name, so the value must equal a Name in UnitsCodesValues to
        /// select that row.
        /// </summary>
        public string NewPvValueUnitCode {
            set {
                this.cbxNewPvUnitCode.EditValue = value;
            }
        }

        public bool NewPvUnitCodeChanged {
            set {
                cbxNewPvUnitCode.IsChanged = value;
            }
        }

        /// <summary>
        /// Gates the write button; while it is false, user clicks do not raise Click, so
        /// OnBtnWriteNewPvValueClicked does not fire.
        /// </summary>
        public bool SetOperationEnabled {
            set {
                btnSetNewPvValue.Enabled = value;
            }
        }

        /// <summary>
        /// Maps to UserControl.Load, which runs once, before the control is first shown.
        /// </summary>
        public event EventHandler OnLoad {
            add {
                this.Load += value;
            }
            remove {
                this.Load -= value;
            }
        }
        #endregion
    }
}
