/*
 * Contract for the main plugin screen. The presenter learns of clicks on the four test links and
 * the report button through events, and sets each test's status and whether it may start through
 * setter-only properties. Only ControlEnabled can also be read back, and the write-protect prompts
 * come from the base interface.
 */
using System;
using System.Windows.Forms;
using SilProofTestPlugin.Steps.WriteProtect;


namespace SilProofTestPlugin
{
    public interface IPluginView : IWriteProtectUnlockView
    {
        event LinkLabelLinkClickedEventHandler CurrentLoopAnalogOutputTestClicked;
        event LinkLabelLinkClickedEventHandler PressureMeasurementTestClicked;
        event LinkLabelLinkClickedEventHandler TemperatureMeasurementTestClicked;
        event LinkLabelLinkClickedEventHandler AlarmTestClicked;
        TestStatus CurrentLoopAnalogOutputTestStatus { set; }
        bool PressureMeasurementTestEnabled { set; }
        TestStatus PressureMeasurementTestStatus { set; }
        TestStatus TemperatureMeasurementTestStatus { set; }
        TestStatus AlarmTestStatus { set; }
        bool TemperatureMeasurementTestEnabled { set; }
        bool AlarmTestEnabled { set; }
        bool ControlEnabled { get; set; }
        event EventHandler ShowReportClicked;
    }
}
