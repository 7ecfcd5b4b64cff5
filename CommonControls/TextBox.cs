using System;
using System.ComponentModel;
using System.Drawing;
using DevExpress.XtraEditors;

namespace CommonControls
{
    /// <summary>
    /// A text editor that marks a changed value (IsChanged) and a value that is not valid
    /// (IsNotValid) by its background colour and reports every change of its text with the text.
    /// </summary>
    public class TextBox : TextEdit
    {
        private readonly EditState _state = new EditState();

        public TextBox()
        {
            UpdateBackColor();
        }

        /// <summary>
        /// Raised whenever the text is typed or set, with the text; setting the same text again
        /// raises it too, since the callers take each value that they show from this event.
        /// </summary>
        public new event EventHandler<TextEventArgs> TextChanged;

        public override string Text
        {
            get { return base.Text; }
            set
            {
                bool same = base.Text == (value ?? string.Empty);
                base.Text = value;
                if (same)
                    OnTextChanged(EventArgs.Empty);
            }
        }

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

        protected override void ApplyProperties()
        {
            base.ApplyProperties();
            UpdateBackColor();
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
            var appearance = Properties.Appearance;
            Color normal = appearance.Options.UseBackColor && !appearance.BackColor.IsEmpty
                               ? appearance.BackColor
                               : SystemColors.Window;
            BackColor = _state.BackColor(normal);
        }
    }
}
