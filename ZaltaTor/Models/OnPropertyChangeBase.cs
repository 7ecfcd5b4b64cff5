using System.ComponentModel;

namespace ZaltaTor.Models
{
    /// <summary>
    /// Base of the models and view models the views bind to: raises PropertyChanged for a named
    /// property.
    /// </summary>
    public abstract class OnPropertyChangeBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
