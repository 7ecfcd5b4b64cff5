using System;
using System.ComponentModel;
using System.Drawing;
using DevExpress.XtraEditors;

namespace CommonControls
{
    /// <summary>
    /// A look-up editor that marks a changed or not valid value by its background colour and
    /// reports every change of its value (EditValue) in ValueChanged.
    /// </summary>
    public class MyLookUpEdit : LookUpEdit
    {
        private readonly EditState _state = new EditState();

        public MyLookUpEdit()
        {
            // Runs after the editor has applied its own properties, so the marking stays.
            Properties.PropertiesChanged += (s, e) => UpdateBackColor();
            EditValueChanged += (s, e) => OnValueChanged();
            UpdateBackColor();
        }

        /// <summary>Raised whenever EditValue changes, with the new value.</summary>
        public event EventHandler<ObjectEventArgs> ValueChanged;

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

        private void OnValueChanged()
        {
            var handler = ValueChanged;
            if (handler != null)
                handler(this, new ObjectEventArgs(EditValue));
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
