/*
 * A test decorator that refuses to start a test while the process-variable plugin is reading
 * continuously. ExecuteBeforeTest shows a warning box and then throws, which aborts the caller's
 * test run. Nothing is done after the test.
 */
using System;
using System.Windows.Forms;
using HartProcessVariablePlugin;
using SilProofTemperatureTestPlugin.Properties;

namespace SilProofTemperatureTestPlugin.Model.FluentTest
{
    public class ContinousReadingOn : ITestDecorate
    {
        public IHartProcessVariablePluginAPI PluginContinousReading { private get; set; }

        public void ExecuteBeforeTest()
        {
            if (IsContinousReading())
            {
                System.Windows.Forms.MessageBox.Show(Resources.MainPresenter_ContinousReadingMessage,Resources.Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                throw new InvalidOperationException(Resources.MainPresenter_ContinousReadingMessage);
            }
        }

        public void ExecuteAfterTest()
        {
        }

        public bool IsContinousReading()
        {
            // With no plugin assigned, continuous reading counts as off and the test is allowed to
            // start.
            return PluginContinousReading != null && PluginContinousReading.ContinousReading;
        }

    }
}
