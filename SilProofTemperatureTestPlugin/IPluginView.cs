/*
 * Defines the main plugin screen as its presenter sees it. Five link-click events start single
 * tests, and write-only properties push each test's status and enabled state. ShowReportClicked
 * asks for the report. Through IWriteProtectUnlockView the same view also gives the write-protect
 * code prompt and the lock question.
 */
using System;
using System.Windows.Forms;
using SilProofTemperatureTestPlugin.Steps.WriteProtect;

namespace SilProofTemperatureTestPlugin {
    public interface IPluginView:IWriteProtectUnlockView {
        event LinkLabelLinkClickedEventHandler CurrentLoopAnalogOutputTestClicked;
        event LinkLabelLinkClickedEventHandler PressureMeasurementTestClicked;
        event LinkLabelLinkClickedEventHandler TemperatureMeasurementTestClicked;
        event LinkLabelLinkClickedEventHandler SensorConnectionTestClicked;
        event LinkLabelLinkClickedEventHandler AlarmTestClicked;
        TestStatus CurrentLoopAnalogOutputTestStatus { set; }
        TestStatus ProcesingTemperatureTestStatus { set; }
        TestStatus TemperatureMeasurementTestStatus { set; }
        TestStatus SensorConnectionTestStatus { set; }
        TestStatus AlarmTestStatus { set; }
        /// <summary>
        /// Only four tests have an enabled switch; the current-loop analog output test has none
        /// here.
        /// </summary>
        bool ProcesingTemperatureTestEnabled { set; }
        bool TemperatureMeasurementTestEnabled { set; }
        bool AlarmTestEnabled { set; }
        bool SensorConnectionEnabled { set; }
        bool ControlEnabled { get; set; }
        event EventHandler ShowReportClicked;

    }
}
