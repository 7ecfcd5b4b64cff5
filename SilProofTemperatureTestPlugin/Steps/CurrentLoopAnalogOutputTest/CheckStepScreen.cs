using System;
using System.ComponentModel;
using System.Windows.Forms;

using CommonControls;

using DevExpress.XtraEditors;
namespace SilProofTemperatureTestPlugin.Steps.CurrentLoopAnalogOutputTest
{
    public partial class CheckStepScreen : XtraUserControl, ICheckStepScreen
    {
        /// <summary>
        /// Mirrors the last value given to IsNotValid, so that Return in the text box does not send
        /// a value already marked invalid.
        /// </summary>
        private bool _notValid;
        public CheckStepScreen()
        {
            InitializeComponent();
            txtCurrent.PreviewKeyDown += TxtCurrentOnPreviewKeyDown;
            btnSend.Click += BtnSendOnClick;
        }

        /// <summary>
        /// Locks the input after one send so the same reading is not sent twice. Other handlers
        /// added through SendClicked still run on this click.
        /// </summary>
        private void BtnSendOnClick(object sender, EventArgs eventArgs)
        {
            btnSend.Enabled = false;
            txtCurrent.Enabled = false;
        }

        private void TxtCurrentOnPreviewKeyDown(object sender, PreviewKeyDownEventArgs previewKeyDownEventArgs)
        {
            // Return only sends while the value is valid. PerformClick does nothing while the
            // button is disabled, so a locked screen ignores Return.
            if ((_notValid != true) && previewKeyDownEventArgs.KeyCode == Keys.Return)
            {
                btnSend.PerformClick();
            }
        }

        /// <summary>
        ///     View event of "Send" button pressed.
        /// </summary>
        public event EventHandler SendClicked
        {
            add { btnSend.Click += value; }
            remove { btnSend.Click -= value; }
        }

        /// <summary>
        /// TextChanged subscribers receive TextEventArgs. The handler type must match the event
        /// type of CommonControls.TextBox.
        /// </summary>
        public event EventHandler<TextEventArgs> CurrentChanged
        {
            add { txtCurrent.TextChanged += value; }
            remove { txtCurrent.TextChanged -= value; }
        }

        /// <summary>
        ///     Gets actual current.
        /// </summary>
        public string Current
        {
            get { return txtCurrent.Text; }
        }

        public Control Control
        {
            get { return this; }
        }


        /// <summary>
        ///     Marks the current as not valid and sets the view in according state.
        /// </summary>
        public bool IsNotValid
        {
            // Colours the text box as invalid and gates the Return shortcut. Both need the same
            // value, so set them together here.
            set
            {
                txtCurrent.IsNotValid = value;
                _notValid = value;
            }
        }

        /// <summary>
        ///     Enables or disables the send button.
        /// </summary>
        public bool SendButtonEnabled
        {
            set { btnSend.Enabled = value; }
        }

        /// <summary>
        ///     Sets view control description.
        /// </summary>
        public string Description
        {
            set { label1.Text = value; }
        }

        /// <summary>
        ///     Sets the view send button text.
        /// </summary>
        public string ButtonText
        {
            set { btnSend.Text = value; }
        }

        /// <summary>
        ///     Sets text box description.
        /// </summary>
        public string TextBoxDescription
        {
            set { label2.Text = value; }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
            // The PreviewKeyDown handler was attached to txtCurrent, not to btnSend, so this
            // removal does not detach it.
            btnSend.PreviewKeyDown -= TxtCurrentOnPreviewKeyDown;
        }
    }
}
