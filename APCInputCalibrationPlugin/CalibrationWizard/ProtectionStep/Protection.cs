/*
 * Exposes a captcha step's widgets as IProtectionView properties: a warning label, a picture box
 * for the captcha image, and a masked text box whose typed text is read back and can be flagged
 * invalid. None of these members marshal to another thread, so they must be called on the UI
 * thread.
 */
using System.Windows.Forms;
using System.Drawing;
using DevExpress.XtraEditors;
using CommonControls;

namespace APCInputCalibrationPlugin.CalibrationWizard.ProtectionStep {
    public partial class Protection : UserControl, IProtectionView {
        public Protection() {
            InitializeComponent();
            this.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbxCaptchaString.Focus();
        }

        public string WarningLabel {
            set {
                lblWarning.Text = value;
            }
        }

        public System.Drawing.Image CaptchaImage {
            get {
                return pictureBox.Image;
            }
            set {
                pictureBox.Image = value;
            }
        }

        /// <summary>
        /// These are read live from the picture box, so they give the box's current layout size,
        /// not the size of CaptchaImage.
        /// </summary>
        public int CaptchaImageHeight {
            get {
                return pictureBox.Height;
            }
        }

        public int CaptchaImageWidth {
            get {
                return pictureBox.Width;
            }
        }

        public string CaptchaString {
            get {
                return tbxCaptchaString.Text;
            }
        }

        public bool CaptchaStringInvalid {
            set {
                tbxCaptchaString.IsNotValid = value;
            }
        }
    }
}
