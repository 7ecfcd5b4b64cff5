using System;

namespace CommonControls
{
    /// <summary>The new value of an editor (a look-up value, a check state...).</summary>
    public class ObjectEventArgs : EventArgs
    {
        public ObjectEventArgs(object value)
        {
            Value = value;
        }

        public object Value { get; private set; }
    }

    /// <summary>The new text of a text editor.</summary>
    public class TextEventArgs : EventArgs
    {
        public TextEventArgs()
        {
        }

        public TextEventArgs(string value)
        {
            Value = value;
        }

        public string Value { get; set; }
    }

    /// <summary>The contrast the user has chosen for the display.</summary>
    public class ChangeContrastEventArg : EventArgs
    {
        public ChangeContrastEventArg(int contrast)
        {
            Contrast = contrast;
        }

        public int Contrast { get; private set; }
    }
}
