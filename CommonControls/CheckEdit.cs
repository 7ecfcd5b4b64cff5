using System;
using System.ComponentModel;
using System.Drawing;

namespace CommonControls
{
    /// <summary>
    /// A check editor that marks a changed or not valid state by its background colour and reports
    /// every change of its state in ValueChanged (the value is the new Checked).
    /// </summary>
    public class CheckEdit : DevExpress.XtraEditors.CheckEdit
    {
        private readonly EditState _state = new EditState();

        public CheckEdit()
        {
            // Runs after the editor has applied its own properties, so the marking stays.
            Properties.PropertiesChanged += (s, e) => UpdateBackColor();
            UpdateBackColor();
        }

        /// <summary>Raised whenever Checked changes, with the new state (a bool).</summary>
        public event EventHandler<ObjectEventArgs> ValueChanged;

        /// <summary>Whether the user can change the state.</summary>
        public bool ReadonlyProperty
        {
            get { return Properties.ReadOnly; }
            set { Properties.ReadOnly = value; }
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

        protected override void OnCheckedChanged(EventArgs e)
        {
            base.OnCheckedChanged(e);
            var handler = ValueChanged;
            if (handler != null)
                handler(this, new ObjectEventArgs(Checked));
        }

        private void UpdateBackColor()
        {
            var appearance = Properties.Appearance;
            Color normal = appearance.Options.UseBackColor && !appearance.BackColor.IsEmpty
                               ? appearance.BackColor
                               : Color.Transparent;
            BackColor = _state.BackColor(normal);
        }
    }
}
