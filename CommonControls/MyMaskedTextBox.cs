using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CommonControls
{
    /// <summary>
    /// A masked text box that marks a changed or not valid value by its background colour and
    /// reports every change of its text with the text.
    /// </summary>
    public class MyMaskedTextBox : MaskedTextBox
    {
        private readonly EditState _state = new EditState();

        /// <summary>Raised whenever the text changes (typed or set), with the new text.</summary>
        public new event EventHandler<TextEventArgs> TextChanged;

        [DefaultValue(false)]
        public bool IsChanged
        {
            get { return _state.IsChanged; }
            set { _state.IsChanged = value; UpdateBackColor(); }
        }

        public Color IsChangedColor
        {
            get { return _state.IsChangedColor; }
            set { _state.IsChangedColor = value; UpdateBackColor(); }
        }

        [DefaultValue(false)]
        public bool IsNotValid
        {
            get { return _state.IsNotValid; }
            set { _state.IsNotValid = value; UpdateBackColor(); }
        }

        public Color IsNotValidColor
        {
            get { return _state.IsNotValidColor; }
            set { _state.IsNotValidColor = value; UpdateBackColor(); }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            var handler = TextChanged;
            if (handler != null)
                handler(this, new TextEventArgs(Text));
        }

        private void UpdateBackColor()
        {
            BackColor = _state.BackColor(SystemColors.Window);
        }
    }
}
