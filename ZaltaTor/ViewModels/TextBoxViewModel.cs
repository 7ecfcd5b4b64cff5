namespace ZaltaTor.ViewModels
{
    using System;
    using System.Drawing;
    using ZaltaTor.Models;

    /// <summary>
    /// The text box view model.
    /// </summary>
    public class TextBoxViewModel<T> : OnPropertyChangeBase
    {
        /// <summary>
        /// The validation action.
        /// </summary>
        private readonly Func<T, bool> _isValid;

        /// <summary>
        /// Local representation of the onchange method.
        /// </summary>
        private readonly Action _onchange;

        /// <summary>
        /// Local copy of the text.
        /// </summary>
        private T _text;

        /// <summary>
        /// Local copy of the text from the device.
        /// </summary>
        private T _textFromDevice;

        /// <summary>
        /// Local copy of the IsEnabled.
        /// </summary>
        private bool _isEnabled;

        /// <summary>
        /// Initializes a new instance of the <see cref="TextBoxViewModel{T}"/> class.
        /// </summary>
        /// <param name="isValid">The validation action.</param>
        /// <param name="onchange">The on change action.</param>
        public TextBoxViewModel(Func<T, bool> isValid, Action onchange = null)
        {
            this._isValid = isValid;
            this._onchange = onchange;
            // Enabled by default; the binding reads this without a notification until IsEnabled is
            // set.
            this._isEnabled = true;
        }

        /// <summary>
        /// Gets the background color.
        /// </summary>
        public Color BackgroundColor { get; private set; }

        /// <summary>
        /// Gets or sets the text.
        /// </summary>
        public virtual T Text
        {
            get
            {
                return this._text;
            }

            set
            {
                // Setting Text always runs the on-change callback, while SetSubscribeValue does
                // not.
                this.SetSubscribeValue(value);
                this._onchange?.Invoke();
            }
        }

        /// <summary>
        /// Gets or sets whether the textbox is enabled or not.
        /// </summary>
        public bool IsEnabled
        {
            get
            {
                return this._isEnabled;
            }

            set
            {
                this._isEnabled = value;
                this.OnPropertyChanged("IsEnabled");
            }
        }

        /// <summary>
        /// Sets the text from the device to this class, and then sets to the visible text to it.
        /// </summary>
        /// <param name="value">
        /// The value of the subscribed unit from the device.
        /// </param>
        public void SetValueFromDevice(T value)
        {
            // Stored first so the following comparison finds the value equal to the device one.
            this._textFromDevice = value;
            this.Text = value;
        }

        /// <summary>
        /// Sets the text box value.
        /// </summary>
        /// <param name="value">
        /// The value to be given to the text box.
        /// </param>
        public void SetSubscribeValue(T value)
        {            
            this._text = value;

            // The text is stored but no colour or notification is raised until a device value
            // exists, so early edits stay silent.
            if (this._textFromDevice == null || value == null)
            {
                return;
            }

            // Yellow marks a difference from the device value; the validity check then overrides
            // with red, so an invalid unchanged value still shows red.
            this.BackgroundColor = this._textFromDevice.Equals(value) ? Color.White : Color.Yellow;
            this.BackgroundColor = this._isValid.Invoke(value) ? this.BackgroundColor : Color.Red;

            this.OnPropertyChanged("Text");
            this.OnPropertyChanged("BackgroundColor");
        }
    }
}
