namespace ZaltaTor.ViewModels
{
    using System.Drawing;

    using ZaltaTor.Models;

    /// <summary>
    /// The picture box view model.
    /// </summary>
    public class PictureBoxViewModel : OnPropertyChangeBase
    {
        /// <summary>
        /// The set image variable.
        /// </summary>
        private Image _setImage;

        /// <summary>
        /// Gets or sets the set image.
        /// </summary>
        public Image SetImage
        {
            get
            {
                return this._setImage;
            }

            set
            {
                // A null image is accepted and still raises the notification.
                this._setImage = value;
                this.OnPropertyChanged("SetImage");
            }
        }
    }
}
