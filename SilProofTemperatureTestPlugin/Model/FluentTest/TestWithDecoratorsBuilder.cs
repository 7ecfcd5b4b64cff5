/*
 * Runs one test process as a wizard dialog, wrapped by decorators: continuous reading,
 * write-protect unlock and device type selection run before it, and the lock decorator runs after
 * it. The steps are chained with the railway helpers, so the first exception stops the rest and
 * its message is shown in a message box.
 */
using System;
using System.Windows.Forms;
using CommonWizard;
using SilProofTemperatureTestPlugin.Model.FluentTest.Rayliway;
using SilProofTemperatureTestPlugin.Model.ProcessBuilders;
using SilProofTemperatureTestPlugin.Properties;
using SilProofTemperatureTestPlugin.Steps.WriteProtect;
using static SilProofTemperatureTestPlugin.Model.FluentTest.Rayliway.Rayliway;

namespace SilProofTemperatureTestPlugin.Model.FluentTest {
    public class TestWithDecoratorsBuilder {
        private readonly LockDecorator _lockDecorator;
        private readonly ContinousReadingOn _continousReading;
        private readonly DeviceTypeSelector _versionSelector;

        /// <summary>
        /// Only the lock decorator and the device type selector are created here; the
        /// continuous-reading decorator comes from the caller.
        /// </summary>
        public TestWithDecoratorsBuilder(WriteProtectModel writeProtectModel, ISilLiDeviceProvide deviceProvide, IHostProvider hostProvider, ICommandTransactionBuilder commandBuilder, ContinousReadingOn continousReading, IPluginView view) {
            _lockDecorator = new LockDecorator(writeProtectModel, deviceProvide, hostProvider, commandBuilder, view);
            _versionSelector = new DeviceTypeSelector(deviceProvide);
            _continousReading = continousReading;
        }

        /// <summary>
        /// Before-decorators run in array order: continuous reading first, then unlock, then device
        /// type selection. Any exception ends the chain and only the error message is shown.
        /// </summary>
        public void ExecuteTest(ITestProcessBuilder test) {
            ITestDecorate[] before = {_continousReading, _lockDecorator, _versionSelector};
            ITestDecorate[] after = { _lockDecorator };
            // The value on the rail is replaced step by step: the before array, then the test,
            // then the after array, so each step sees what the previous one returned. An exception
            // raised in the wizard also skips the after-decorators, so no lock question is asked.
            Apply<ITestDecorate[]>(e => Array.ForEach(e, p => p.ExecuteBeforeTest()))
                .OnSuccess(p => Result.Success(test))
                .OnSuccess((Action<ITestProcessBuilder>) DisplayWizard)
                .OnSuccess(p => Result.Success(after))
                .OnSuccess(t => Array.ForEach(t, p => p.ExecuteAfterTest()))
                .OnFailure(e => { ShowExceptionMessage(e); })
                .Invoke(before);
        }

        private static void DisplayWizard(ITestProcessBuilder process) {
            var wizard = new WizardView();
            IStep initStep = process.BeginProcessBuild();
            CustomWizard.Create(wizard, initStep, Resources.TemperatureTest);
            // The wizard is disposed here only when the dialog returns Cancel.
            if (wizard.ShowDialog() == DialogResult.Cancel) {
                wizard.Dispose();
            }
        }

        private static void ShowExceptionMessage(Exception exception) {
            MessageBox.Show(GetMessage(exception), @"Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Messages of nested inner exceptions are appended on new lines. For example, outer
        /// "Device lock" with inner "Timeout" gives "Device lock", a new line, then "Timeout".
        /// </summary>
        private static string GetMessage(Exception exception) {
            string message = exception.Message;
            if (exception.InnerException != null)
                message += Environment.NewLine + GetMessage(exception.InnerException);

            return message;
        }
    }
}
