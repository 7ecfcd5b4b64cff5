/*
 * Start step screen: the presenter sets its description and hosts the Gui control.
 */
using System.Windows.Forms;

namespace SilProofTemperatureTestPlugin.Steps.CurrentLoopAnalogOutputTest {
    public interface IStartStepScreen {
        string Description { set; }
        Control Gui { get; }
    }
}
