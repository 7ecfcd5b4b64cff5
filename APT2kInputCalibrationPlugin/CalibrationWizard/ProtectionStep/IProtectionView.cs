/*
 * View contract for a captcha step: the image and warning text go in, while the image size and the
 * entered string are read back.
 */
using System.Drawing;

namespace APT2kInputCalibrationPlugin.CalibrationWizard.ProtectionStep
{
    public interface IProtectionView
    {
        Image CaptchaImage { get; set; }
        int CaptchaImageHeight { get; }
        int CaptchaImageWidth { get; }
        string CaptchaString { get; }
        string WarningLabel { set; }
        bool CaptchaStringInvalid { set; }
    }
}
