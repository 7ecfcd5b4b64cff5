/*
 * Presents a step where the user types a measured current and sends it, exposing the send button,
 * the current text box and a message label through IStepNo1aAnd2aView. The view holds no logic of
 * its own: button clicks and text changes go straight to subscribers of the underlying controls,
 * and the setters only write to those controls.
 */
using CommonControls;
using DevExpress.XtraEditors;
using System;
using System.Windows.Forms;

namespace HartCommonFunctionsPlugin.TrimDACWizard
{
    public partial class StepNo1a : UserControl, IStepNo1aAnd2aView
    {
        public StepNo1a()
        {
            InitializeComponent();

            Dock = DockStyle.Fill;
        }

        #region Implementation of IStepNo1aAnd2aView

        public event EventHandler OnBtnSendClicked
        {
            add { this.btnSend.Click += value; }
            remove { this.btnSend.Click -= value; }
        }

        public bool BtnSendEnabled
        {
            set { this.btnSend.Enabled = value; }
        }

        public event EventHandler<TextEventArgs> CurrentValueChange
        {
            add { this.txtMeasuredCurrent.TextChanged += value; }
            remove { this.txtMeasuredCurrent.TextChanged -= value; }
            
        }

        /// <summary>
        /// Sets the text box's IsNotValid flag, which the designer pairs with a red
        /// IsNotValidColor.
        /// </summary>
        public bool CurrentValueInvalid
        {
            set { this.txtMeasuredCurrent.IsNotValid = value; }
        }

        public string Message
        {
            set { this.labelControl2.Text = value; }
        }

        public string CurrentValue
        {
            set { this.txtMeasuredCurrent.Text = value; }
        }

        #endregion
    }
}
