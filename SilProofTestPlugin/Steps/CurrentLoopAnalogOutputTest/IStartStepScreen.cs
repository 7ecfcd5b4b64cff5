/*
 * Start screen that accepts only a description and exposes its control.
 */
using System.Windows.Forms;

namespace SilProofTestPlugin.Steps.CurrentLoopAnalogOutputTest
{
    public interface IStartStepScreen
    {
        string Description{ set; }
        Control Gui { get; }
    }
}
