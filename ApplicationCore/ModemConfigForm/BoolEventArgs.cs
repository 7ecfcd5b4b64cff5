using System;

namespace ApplicationCore.ModemConfigForm
{
    /// <summary>
    /// Carries a yes/no decision; for the modem settings dialog it says whether the plugin's own
    /// properties are to be saved.
    /// </summary>
    public class BoolEventArgs : EventArgs
    {
        public BoolEventArgs(bool value)
        {
            Value = value;
        }

        public bool Value { get; }
    }
}
