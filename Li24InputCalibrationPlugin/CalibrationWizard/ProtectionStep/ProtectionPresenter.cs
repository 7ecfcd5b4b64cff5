/*
 * Guards entry to calibration behind a typed confirmation code. The constructor draws five random
 * characters into an image on the view, and Next compares the user's text with that string. On a
 * match it reads sensor type and input range, then moves to the zero step on the same WizardLogic.
 * Otherwise it flags the input as invalid. Previous is disabled and Previous and Cancel do
 * nothing.
 */
using System;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;
using CommonWizard;
using CommandExeLib;
using Li24InputCalibrationPlugin.CalibrationWizard.CalibrateZeroStep;
using Li24InputCalibrationPlugin.Properties;
using Progress;

namespace Li24InputCalibrationPlugin.CalibrationWizard.ProtectionStep
{
	public class ProtectionPresenter : IStep
	{
		private readonly IProtectionView gui;
		private readonly WizardLogic logic;
		/// <summary>
		/// Built once by GenerateCaptcha from the constructor; starts null, and string
		/// concatenation treats that as empty.
		/// </summary>
		private string captchaString;
	    private IWizard wizard;
		private readonly IProgressCallback _nullProgressView;

		public ProtectionPresenter(WizardLogic logic)
		{
			this.logic = logic;
			gui = new Protection();
            _nullProgressView = new NullProgressView((Control)gui);
			GenerateCaptcha();
		}

		public IWizard Wizard
		{
			set
			{
				wizard = value;
				wizard.ButtonPreviousEnabled = false;
			}
		}

		public Control Gui
		{
			get { return gui as Control; }
		}

		public void Next()
		{
			// Uses ordinal, case-sensitive string equality, so the text must match exactly.
			if (gui.CaptchaString == captchaString)
			{
				gui.CaptchaStringInvalid = false;
                // The device is read before the zero step so that its sensor type and input range
                // are current there.
                logic.ReadCurrentSensorTypeAndInputRangeViaCommand145FromDevice(_nullProgressView);
                wizard.SetStep(new CalibrateZeroPresenter(logic));
			}
			else
				gui.CaptchaStringInvalid = true;
		}

		public void Previous()
		{}

		public void Cancel()
		{}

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
			var charsCaptchaString = new char[5];
			int i;
			var rand = new Random();
			// Each pass appends one random character to the field; the loop runs five times, so
			// the code is five characters long.
			for (i = 0; i < 5; i++)
			{
				charsCaptchaString[i] = Convert.ToChar(rand.Next(65, 90));
				captchaString += charsCaptchaString[i];
			}
			g.DrawString(captchaString, font, Brushes.Red, 20, 15);
			// The image is made from a GDI bitmap handle taken from the drawn bitmap.
			gui.CaptchaImage = Image.FromHbitmap(bitmap.GetHbitmap());
		}
	}
}
