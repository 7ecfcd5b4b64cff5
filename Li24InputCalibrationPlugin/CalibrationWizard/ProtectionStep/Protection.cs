/*
 * Exposes the protection step's controls to its presenter through IProtectionView: the picture and
 * its current size, the text typed in the box, the warning text and a flag that colours the box.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Li24InputCalibrationPlugin.CalibrationWizard.ProtectionStep
{
    /// <summary>
    /// View of the protection step: a warning, a picture with a code and a box to type it in.
    /// </summary>
    public partial class Protection : UserControl, IProtectionView
    {
        public Protection()
        {
            InitializeComponent();
        }

        #region IProtectionView Members

        public Image CaptchaImage
        {
            get { return captchaPictureBox.Image; }
            set { captchaPictureBox.Image = value; }
        }

        public int CaptchaImageHeight
        {
            // Height and width are read-only and come from the picture box as it is laid out, not
            // from the image it holds.
            get { return captchaPictureBox.Height; }
        }

        public int CaptchaImageWidth
        {
            get { return captchaPictureBox.Width; }
        }

        public string CaptchaString
        {
            get { return captchaTextBox.Text; }
        }

        public string WarningLabel
        {
            set { warningLabel.Text = value; }
        }

        public bool CaptchaStringInvalid
        {
            // True paints the box light pink to mark the entry as wrong; false puts back the
            // standard window background.
            set { captchaTextBox.BackColor = value ? Color.LightPink : SystemColors.Window; }
        }

        #endregion
    }
}
