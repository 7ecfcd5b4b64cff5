/*
 * Keeps a check box value together with the value last reported by the device, and turns the
 * background yellow while the two differ. Every assignment runs the optional callback, recomputes
 * the color, then raises change notifications for both properties.
 */
using System;
using System.Drawing;
using ZaltaTor.Models;

namespace ZaltaTor.ViewModels
{
    public class CheckBoxViewModel : OnPropertyChangeBase
    {
        private bool _isChecked;
        private bool _isCheckedFromDevice;
        private readonly Action _checkedAction;

        public Color BackgroundColor { get; private set; }

        public CheckBoxViewModel(Action checkedAction)
        {
            _checkedAction = checkedAction;
        }

        public virtual bool IsChecked
        {
            get => _isChecked;
            set
            {
                _isChecked = value;
                _checkedAction?.Invoke();
                // Compares against the device value. For example, if the device reported true and
                // the user unchecks, false differs from true, so the color becomes Yellow.
                BackgroundColor = _isCheckedFromDevice == value ? Color.Transparent : Color.Yellow;

                OnPropertyChanged(nameof(IsChecked));
                OnPropertyChanged(nameof(BackgroundColor));
            }
        }

        public void SetValueFromDevice(bool value)
        {
            // Stored before assigning IsChecked so that the color check sees matching values and
            // resets to Transparent.
            _isCheckedFromDevice = value;
            IsChecked = value;
        }
    }
}
