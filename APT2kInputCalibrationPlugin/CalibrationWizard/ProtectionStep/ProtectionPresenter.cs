/*
 * Wizard step that makes the user retype a five-letter code, drawn into an image, before
 * calibration can go on. The constructor creates the view and draws the code. Next compares the
 * typed text with the stored string. On a match it picks the next step from the device's sensor
 * connection: either of the two listed connection values leads to the input-type step, and any
 * other leads straight to zero calibration of Sv1. On a mismatch the view is flagged invalid and
 * the wizard stays on this step. Assigning Wizard disables the Previous button.
 */
namespace APT2kInputCalibrationPlugin.CalibrationWizard.ProtectionStep
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using APT2kInputCalibrationPlugin.Properties;
    using APT2kInputCalibrationPlugin.CalibrationWizard.InputTypeCalibrationStep;

    using CommonWizard;

    public class ProtectionPresenter : IStep
    {
        #region Fields
        private readonly bool _svSwitch;
        private readonly IProtectionView gui;
        private readonly WizardLogic logic;
        /// <summary>
        /// Starts null. Appending a char to null gives a one-character string, so after the loop
        /// this holds exactly the five drawn letters.
        /// </summary>
        private string captchaString = null;
        private IWizard wizard;

        #endregion

        #region Constructors and Destructors

        public ProtectionPresenter(WizardLogic logic)
        {
            this.logic = logic;
            this.gui = new Protection();
            this.GenerateCaptcha();
        }
        #endregion

        #region Implementation of IStep

        public IWizard Wizard
        {
            set
            {
                this.wizard = value;
                // This is an entry step, so there is nothing to go back to.
                this.wizard.ButtonPreviousEnabled = false;
            }
        }

        public Control Gui
        {
            get
            {
                return this.gui as Control;
            }
        }

        public void Next()
        {
            // String equality here is ordinal and case-sensitive, so typing the letters in lower
            // case does not match.
            if (this.gui.CaptchaString == this.captchaString)
            {
                gui.CaptchaStringInvalid = false;
                // True only for the two named connection values; those need the user to choose
                // which input to calibrate first.
                bool secondary = (logic.Device.SensorConnection == Li24HartCommandsLib.SensorConnections.SensorConnectionOr4WireSensorSV1  ||logic.Device.SensorConnection == Li24HartCommandsLib.SensorConnections.SensorConnectionAnd2WireSensorSV2);

                this.wizard.SetStep(
                     !secondary
                     ? (IStep)new CalibrateZeroStep.CalibrateZeroPresenter(
                                          this.logic,
                                          CalibrateGainStep.InputType.Sv1)

                     : (IStep)new InputTypeCalibrationPresenter(
                                          this.logic)
            );
            }
            else
            {
                // The wizard is not advanced, so the user stays here and can retype the code.
                gui.CaptchaStringInvalid = true;
            }
        }

        public void Previous()
        {
        }

        public void Cancel()
        {
        }
        #endregion
        
        public string StepDescription
        {
            get
            {
                return Properties.Resources.WarningCalibration;
            }
        }
        private void GenerateCaptcha()
        {        
           // The image size comes from the view, so the view must be created before this runs, as
           // the constructor does.
           Bitmap captchaImage = new Bitmap(gui.CaptchaImageWidth, gui.CaptchaImageHeight);
           Graphics graph = Graphics.FromImage(captchaImage);
           graph.Clear(Color.Wheat);
           
           graph.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;

           Font drawFont = new Font("Arial", 12, FontStyle.Italic);           
           char[] chars = new char[5];
           System.Random rnd = new System.Random();
           
           for (int i = 0; i < 5; i++)
           {
               // Random.Next excludes its upper bound, so codes 65 to 89 give the letters 'A' to
               // 'Y'.
               chars[i] = Convert.ToChar(rnd.Next(65, 90));
               captchaString = captchaString + chars[i];
            }

           // Drawn at offset (20, 15) in red italic Arial on the wheat background.
           graph.DrawString(captchaString, drawFont, Brushes.Red, 20, 15);
           // The bitmap is handed to the view through a GDI bitmap handle, which produces a new
           // Image object.
           gui.CaptchaImage = System.Drawing.Image.FromHbitmap(captchaImage.GetHbitmap());
        }
    }
}
