using System;
using CommonControls;

namespace HartCommonFunctionsPlugin.TrimDACWizard
{
    /// <summary>
    /// The warning shown before the DAC trim starts.
    /// </summary>
    public interface IStepNo1View
    {
    }

    /// <summary>
    /// Sends a fixed current (steps 1a and 2a): the message, the current to send and its check.
    /// </summary>
    public interface IStepNo1aAnd2aView
    {
        string Message { set; }
        string CurrentValue { set; }
        event EventHandler<TextEventArgs> CurrentValueChange;
        bool CurrentValueInvalid { set; }
        event EventHandler OnBtnSendClicked;
        bool BtnSendEnabled { set; }
    }

    /// <summary>
    /// Sends the current measured by the reference meter (steps 2 and 3: zero and gain trim).
    /// </summary>
    public interface IStepNo2and3View
    {
        string Message { set; }
        event EventHandler<TextEventArgs> CurrentValueChange;
        bool CurrentValueInvalid { set; }
        event EventHandler OnBtnSendClicked;
        bool BtnSendEnabled { set; }
    }

    /// <summary>
    /// The end of the DAC trim.
    /// </summary>
    public interface IStepNo4View
    {
    }
}
