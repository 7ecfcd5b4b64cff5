using System;
using System.Windows.Forms;

namespace Raport2
{
    /// <summary>
    /// Crash dialog: shows the error report and the address to send it to. Quit answers Abort
    /// (the program ends), Continue answers Ignore.
    /// </summary>
    public partial class ErrorWindow : Form
    {
        public ErrorWindow()
        {
            InitializeComponent();
        }

        public string Email { get; set; }

        public string Subject { get; set; }

        public string ErrorMessage
        {
            get { return txtMessage.Text; }
            set { txtMessage.Text = value; }
        }

        private void ErrorWindow_Load(object sender, EventArgs e)
        {
            lblInfo.Text = string.Format("Please send this report to {0}, subject \"{1}\".", Email, Subject);
        }

        private void btnCopy_Click(object sender, EventArgs e)
        {
            Clipboard.SetText(txtMessage.Text);
        }
    }
}
