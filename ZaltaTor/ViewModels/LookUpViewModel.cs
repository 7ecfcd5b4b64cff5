namespace ZaltaTor.ViewModels
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using System.Drawing;
    using ZaltaTor.Models;

    // ReSharper disable once InconsistentNaming
    /// <summary>
    /// The lookedup view model.
    /// </summary>
    public class LookUpViewModel : OnPropertyChangeBase
    {
        /// <summary>
        /// Local representation of the SelectedItem value variable.
        /// </summary>
        private string _selectedItem;

        /// <summary>
        /// The value from the device.
        /// </summary>
        private string _valueFromDevice;

        /// <summary>
        /// Text and value list.
        /// </summary>
        private List<Tuple<string, string>> _itemsList;

        /// <summary>
        /// Local representation of the action.
        /// </summary>
        private Action<string> _extraAction;

        /// <summary>
        /// Action that should be performed when a new value is selected.
        /// </summary>
        private readonly Action _onchange;

        /// <summary>
        /// Initializes a new instance of the <see cref="LookUpViewModel"/> class.
        /// </summary>
        public LookUpViewModel()
        {
            // No item list yet, so SetValueFromDevice or SetValue before ItemsList is assigned
            // throws.
            this.SourceStringList = new List<string>();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="LookUpViewModel"/> class.
        /// </summary>
        /// <param name="extraAction">
        /// The extra action that should be performed.
        /// </param>
        /// <param name="onchange">
        /// The action that have to be performed when new value is selected.
        /// </param>
        public LookUpViewModel(Action<string> extraAction, Action onchange = null)
        {
            this._extraAction = extraAction;
            this._onchange = onchange;
            this.SourceStringList = new List<string>();
        }

        /// <summary>
        /// Gets the text list.
        /// </summary>
        public List<string> SourceStringList { get; }

        /// <summary>
        /// Gets the background color.
        /// </summary>
        public Color BackgroundColor { get; private set; }

        /// <summary>
        /// Gets the selected item enum text.
        /// </summary>
        public string SelectedItemEnumText { get; private set; }

        /// <summary>
        /// Gets or sets the last value.
        /// </summary>
        public string LastValue { get; set; }

        /// <summary>
        /// Gets or sets the item list.
        /// </summary>
        public List<Tuple<string, string>> ItemsList
        {
            get
            {
                return this._itemsList;
            }

            set
            {
                // Item1 is the device or enum text and Item2 the displayed text; only Item2 goes
                // into SourceStringList.
                this._itemsList = value;
                this.SourceStringList.Clear();

                foreach (var t in this._itemsList)
                {
                    this.SourceStringList.Add(t.Item2);
                }

                this.OnPropertyChanged("ItemsList");
                this.OnPropertyChanged("SourceStringList");

                // Selecting the first entry needs a non-empty list and also fires the change
                // callback and extra action.
                this.SelectedItem = this._itemsList[0].Item2;
            }
        }

        /// <summary>
        /// Gets or sets the text of selected item in ComboBox.
        /// </summary>
        public string SelectedItem
        {
            get
            {
                return this._selectedItem;
            }

            set
            {
                // Assigning through the property always runs the on-change callback, while
                // SetSubscribeValue skips it.
                this.SetValue(value);
                this._onchange?.Invoke();
            }
        }

        /// <summary>
        /// Sets the local variables and the viewmodel, getting the value from the device.
        /// </summary>
        /// <param name="value">
        /// The value from the device.
        /// </param>
        public void SetValueFromDevice(string value)
        {
            foreach (var t in this._itemsList)
            {
                // Matches device text against Item1; an unknown device value leaves both the
                // stored device value and the selection unchanged.
                if (t.Item1.Equals(value))
                {
                    // Stored before selecting so the background compares equal and turns white.
                    this._valueFromDevice = t.Item2;
                    this.SelectedItem = t.Item2;
                    return;
                }
            }
        }

        /// <summary>
        /// Sets the action for when value is changed.
        /// </summary>
        /// <param name="extraAction">
        /// The action that is performed when a value is changed.
        /// </param>
        public void ChangeExtraAction(Action<string> extraAction)
        {
            this._extraAction = extraAction;
        }

        /// <summary>
        /// Sets the local variables and updates the viewmodel for the selected unit.
        /// </summary>
        /// <param name="limitsUnit">
        /// The value to be set..
        /// </param>
        public void SetSubscribeValue(string limitsUnit)
        {
            this.SetValue(limitsUnit);
        }

        /// <summary>
        /// Sets the local variables and the viewmodel, getting the value from the device.
        /// </summary>
        /// <param name="value">
        /// The value from the device.
        /// </param>
        private void SetValue(string value)
        {
            this._selectedItem = value;
            // Until a device value has arrived the colour is left as it was.
            if (this._valueFromDevice != null)
            {
                this.BackgroundColor = this._selectedItem.Equals(this._valueFromDevice) ? Color.White : Color.Yellow;
            }

            this.OnPropertyChanged("SelectedItem");
            this.OnPropertyChanged("BackgroundColor");

            // If no Item2 matches, SelectedItemEnumText keeps the previous entry's text and that
            // text is passed to the extra action.
            foreach (var t in this._itemsList)
            {
                if (t.Item2.Equals(value))
                {
                    this.SelectedItemEnumText = t.Item1;
                    this.OnPropertyChanged("SelectedItemEnumText");
                    break;
                }
            }

            this._extraAction?.Invoke(this.SelectedItemEnumText);
            this.LastValue = value;
        }
    }
}
