/*
 * Defines the protection step view, which shows a captcha image sized to the reported height and
 * width. It exposes the typed captcha text for checking and accepts a warning and an invalid flag.
 */
using System.Drawing;

namespace Li24InputCalibrationPlugin.CalibrationWizard.ProtectionStep
{
    public interface IProtectionView
    {
        // Properties
        Image CaptchaImage { get; set; }
        int CaptchaImageHeight { get; } 
        int CaptchaImageWidth { get; } 
        string CaptchaString { get; }
        string WarningLabel { set; } 
        bool CaptchaStringInvalid { set; } 
    }
}
