/*
 * Defines the view for the password step. It exposes a captcha image and its size, the text the
 * user typed, a warning label and an invalid-input flag.
 */
using System.Drawing;

namespace APCInputCalibrationPlugin.CalibrationWizard.ProtectionStep
{
    /// <summary>
    /// Стадия мастера калибровки, отвечающий за пароль (защиту).
    /// </summary>
    public interface IProtectionView
    {
        #region Properties
        Image CaptchaImage { get; set; }

        int CaptchaImageHeight { get; }

        int CaptchaImageWidth { get; }

        string CaptchaString { get; }

        string WarningLabel { set; }

        bool CaptchaStringInvalid { set; }
        #endregion
    }
}
