/*
 * Internal screen for a current-loop check step. It reports send clicks and changes to the entered
 * current, kept as a string, and lets the presenter set validity, button state and texts.
 */
using System;
using System.Windows.Forms;
using CommonControls;

namespace SilProofTemperatureTestPlugin.Steps.CurrentLoopAnalogOutputTest {
    interface ICheckStepScreen {
        event EventHandler SendClicked;
        event EventHandler<TextEventArgs> CurrentChanged;
        string Current { get; }
        Control Control { get; }
        bool IsNotValid { set; }
        bool SendButtonEnabled { set;}
        string Description { set; }
        string ButtonText { set; }
        string TextBoxDescription { set; }
        event EventHandler Load;
    }
}
