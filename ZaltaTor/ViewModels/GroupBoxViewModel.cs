namespace ZaltaTor.ViewModels
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using System.Drawing;
    using DevExpress.XtraEditors.Controls;
    using ZaltaTor.Models;

    /// <summary>
    /// The group box view model.
    /// </summary>
    public class GroupBoxViewModel : OnPropertyChangeBase
    {
        /// <summary>
        /// Local storage of the enabled text action.
        /// </summary>
        private readonly Action _isTextEnabled;

        /// <summary>
        /// The buttons text list.
        /// </summary>
        private List<Tuple<string, string>> _buttonsList;

        /// <summary>
        /// The currently selected combobox item.
        /// </summary>
        private int _selectedItemIndex;

        /// <summary>
        /// The value of the last synced value from the device.
        /// </summary>
        private int _valueFromDevice;

        /// <summary>
        /// Initializes a new instance of the <see cref="GroupBoxViewModel"/> class.
        /// </summary>
        public GroupBoxViewModel()
        {
            // No update callback is stored here, so selection changes raise only property
            // notifications.
            this.ItemsCollection = new RadioGroupItemCollection();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="GroupBoxViewModel"/> class.
        /// </summary>
        /// <param name="isTextEnabled">The update text is enabled action.</param>
        public GroupBoxViewModel(Action isTextEnabled)
        {
            this._isTextEnabled = isTextEnabled;
            this.ItemsCollection = new RadioGroupItemCollection();
        }

        /// <summary>
        /// Gets the radio group items.
        /// </summary>
        public RadioGroupItemCollection ItemsCollection { get; }

        /// <summary>
        /// Gets or sets the selected item text from the enum.
        /// </summary>
        public virtual string SelectedItemEnumText { get; protected set; }

        /// <summary>
        /// Gets the background color.
        /// </summary>
        public Color BackgroundColor { get; private set; }

        /// <summary>
        /// Gets or sets the buttons list.
        /// </summary>
        public List<Tuple<string, string>> ButtonsList
        {
            get { return this._buttonsList; }
            set
            {
                // The list must not be null and should be non-empty: the reset below indexes it at
                // position 0.
                this._buttonsList = value;
                this.ItemsCollection.Clear();

                foreach (var tuple in this._buttonsList)
                {
                    this.ItemsCollection.Add(new RadioGroupItem(tuple.Item1, tuple.Item2));
                }

                // Resetting to index 0 marks the first button as both device value and selection,
                // so a fresh list shows white, not yellow.
                this.SetValueFromDevice(0);
                this.OnPropertyChanged("ItemsCollection");
                this.OnPropertyChanged("ButtonsList");
            }
        }

        /// <summary>
        /// Gets or sets the combo box selected item index.
        /// </summary>
        public int SelectedItemIndex
        {
            get 
            { 
                return this._selectedItemIndex;
            }

            set
            {
                // The colour compares the index only, so after a list swap an index equal to the
                // device one stays white even if the text differs.
                this._selectedItemIndex = value;
                this.BackgroundColor = this.SelectedItemIndex == this._valueFromDevice ? Color.White : Color.Yellow;
                this.OnPropertyChanged("SelectedItemIndex");
                // Throws when the index is outside ButtonsList, including when the list has not
                // been set yet.
                this.SelectedItemEnumText = this.ButtonsList[value].Item1;
                // The callback runs after the enum text is updated, so it can read the new
                // SelectedItemEnumText.
                this._isTextEnabled?.Invoke();
                this.OnPropertyChanged("SelectedItemEnumText");
                this.OnPropertyChanged("BackgroundColor");
            }
        }

        /// <summary>
        /// Sets the local variable and updates the viewmodel, getting the value from the device.
        /// </summary>
        /// <param name="value">
        /// The value from the device.
        /// </param>
        public void SetValueFromDevice(int value)
        {
            // The device value is stored before selecting, so the selection compares equal and the
            // background turns white.
            this._valueFromDevice = value;
            this.SelectedItemIndex = value;
        }

        /// <summary>
        /// Sets the local variable and updates the viewmodel, getting the value from the device.
        /// </summary>
        /// <param name="value">
        /// The value from the device.
        /// </param>
        public void SetValueFromDevice(string value)
        {
            for (var i = 0; i < this._buttonsList.Count; i++)
            {
                // A null value matches the first entry, so a missing device value selects index 0;
                // an unmatched string changes nothing.
                if (value == null || value.Equals(this._buttonsList[i].Item1))
                {
                    this.SetValueFromDevice(i);
                    return;
                }
            }
        }
    }
}
