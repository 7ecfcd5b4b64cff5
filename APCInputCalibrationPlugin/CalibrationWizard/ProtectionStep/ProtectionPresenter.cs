using System;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;
using CommonWizard;
using APCInputCalibrationPlugin.CalibrationWizard.LowerPointStep;
using APCInputCalibrationPlugin.Properties;

namespace APCInputCalibrationPlugin.CalibrationWizard.ProtectionStep
{
    /// <summary>
    /// First wizard step: the user retypes a generated code before the trim points can be set.
    /// </summary>
    public class ProtectionPresenter : IStep
    {
        private readonly IProtectionView gui;
        private readonly WizardLogic logic;
        private string captchaString;
        private IWizard wizard;

        public ProtectionPresenter(WizardLogic logic)
        {
            this.logic = logic;
            gui = new Protection();
            GenerateCaptcha();
        }

        public IWizard Wizard
        {
            set
            {
                wizard = value;
                // This is the first step, so there is nothing to go back to.
                wizard.ButtonPreviousEnabled = false;
                wizard.ButtonNextText = Resource.NextButtonText;
            }
        }

        public Control Gui
        {
            get { return gui as Control; }
        }

        public void Next()
        {
            // Exact, case-sensitive match; a wrong entry only marks the field.
            if (gui.CaptchaString == captchaString)
            {
                gui.CaptchaStringInvalid = false;
                wizard.SetStep(new SetLowerPointValuePresenter(logic));
            }
            else
                gui.CaptchaStringInvalid = true;
        }

        public void Previous()
        { }

        public void Cancel()
        { }

        public string StepDescription
        {
            get { return Resource.WarningCalibration; }
        }

        private void GenerateCaptcha()
        {
            var bitmap = new Bitmap(gui.CaptchaImageWidth, gui.CaptchaImageHeight);
            Graphics g = Graphics.FromImage(bitmap);
            g.Clear(Color.Wheat);
            g.TextRenderingHint = TextRenderingHint.AntiAlias;
            var font = new Font("Arial", 12, FontStyle.Italic);
            var rand = new Random();
            for (int i = 0; i < 5; i++)
            {
                captchaString += Convert.ToChar(rand.Next(65, 90));
            }
            g.DrawString(captchaString, font, Brushes.Red, 20, 15);
            gui.CaptchaImage = bitmap;
        }
    }
}
