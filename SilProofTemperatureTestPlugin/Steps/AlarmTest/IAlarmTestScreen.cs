/*
 * Alarm test screen: raises Load, shows a status text and exposes its Control for hosting.
 */
using System;
using System.Windows.Forms;

namespace SilProofTemperatureTestPlugin.Steps.AlarmTest {
    public interface IAlarmTestScreen {
        event EventHandler Load;
        string Status { set; }
        Control Control { get; }
    }
}
