/*
 * Screen for one check step of the current-loop test. It reports edits to the current and clicks
 * on the send button, and the presenter sets its validity, button state and captions.
 */
using System;
using System.Windows.Forms;
using CommonControls;

namespace SilProofTestPlugin.Steps.CurrentLoopAnalogOutputTest
{
    interface ICheckStepScreen
    {
        event EventHandler SendClicked;
        event EventHandler<TextEventArgs> CurrentChanged;
        string Current { get; }
        Control Control { get; }
        bool IsNotValid { set; }
        bool SendButtonEnabled { set; }
        string Description { set; }
        string ButtonText { set; }
        string TextBoxDescription { set; }
        event EventHandler Load;
    }
}
