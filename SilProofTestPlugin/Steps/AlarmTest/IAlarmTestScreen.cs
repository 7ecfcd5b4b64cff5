/*
 * Alarm-test screen with a load event, a write-only status text and its control.
 */
using System;
using System.Windows.Forms;

namespace SilProofTestPlugin.Steps.AlarmTest
{
    public interface IAlarmTestScreen
    {
        event EventHandler Load;
        string Status { set; }
        Control Control { get; }
    }
}
