namespace ZaltaTor.ViewModels
{
    using System;
    using System.Drawing;

    using ZaltaTor.Models;

    /// <summary>
    /// Label view model.
    /// </summary>
    /// <typeparam name="T">
    /// The return type for the viewmodel value.
    /// </typeparam>
    public class LabelViewModel<T> : OnPropertyChangeBase
    {
        /// <summary>
        /// The current selected value.
        /// </summary>
        private T _value;

        /// <summary>
        /// The value from the device.
        /// </summary>
        private T _valueFromDevice;

        /// <summary>
        /// The action that checks if a value can be changed.
        /// </summary>
        private readonly Func<T, bool> _canChange;

        /// <summary>
        /// The action to be executed when the value is changed.
        /// </summary>
        private Action<T> _extraAction;

        /// <summary>
        /// Initializes a new instance of the <see cref="LabelViewModel{T}"/> class.
        /// </summary>
        public LabelViewModel()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="LabelViewModel{T}"/> class.
        /// </summary>
        /// <param name="canChange">
        /// The action for checking if the value can change.
        /// </param>
        public LabelViewModel(Func<T, bool> canChange)
        {
            // Without a check every assignment is accepted.
            this._canChange = canChange;
        }

        /// <summary>
        /// Gets or sets the current value.
        /// </summary>
        public T Value
        {
            get
            {
                return this._value;
            }

            set
            {
                if (this._canChange != null)
                {
                    // A rejected value returns before any state, colour or notification changes,
                    // so the view keeps showing the old value.
                    if (!this._canChange(value))
                    {
                        return;
                    }

                    // OldValue and NewValue record the last accepted change, for example 3 then 5
                    // after setting 5 over 3.
                    this.OldValue = this._value;
                    this._value = value;
                    this.NewValue = this._value;
                    this._extraAction?.Invoke(value);
                }
                else
                {
                    this.OldValue = this._value;
                    this._value = value;
                    this.NewValue = this._value;
                    this._extraAction?.Invoke(value);
                }

                // Calls Equals on the new value, so a null reference value throws here; equal to
                // the device value gives a transparent background.
                this.BackgroundColor = value.Equals(this._valueFromDevice) ? Color.Transparent : Color.Yellow;
                this.OnPropertyChanged("Value");
                this.OnPropertyChanged("BackgroundColor");
            }
        }

        /// <summary>
        /// Sets the local variable, and then sets the visible value to it.
        /// </summary>
        /// <param name="value">
        /// The value of the subscribed unit from the device.
        /// </param>
        public void SetValueFromDevice(T value)
        {
            // Stored first so the following assignment compares equal and clears the highlight,
            // unless the check rejects the device value.
            this._valueFromDevice = value;
            this.Value = value;
        }

        /// <summary>
        /// Sets the action for when the value has been changed.
        /// </summary>
        /// <param name="extraAction">
        /// The action that is performed when the value has been changed.
        /// </param>
        public void SetExtraAction(Action<T> extraAction)
        {
            this._extraAction = extraAction;
        }

        /// <summary>
        /// Gets or sets the old label value.
        /// </summary>
        public T OldValue { get; set; }

        /// <summary>
        /// Gets or sets the new label value.
        /// </summary>
        public T NewValue { get; set; }

        /// <summary>
        /// Gets the background color.
        /// </summary>
        public Color BackgroundColor { get; private set; }
    }
}
