using ApplicationCore.Search;
using DevExpress.XtraEditors;

namespace Gui.Search
{
    /// <summary>
    /// Asks for the tag of the device to search for.
    /// </summary>
    internal partial class TagSearchDialog : XtraForm, ITagSearchDialog
    {
        public TagSearchDialog()
        {
            InitializeComponent();
        }

        public string DeviceTag
        {
            get { return txtTag.Text; }
        }
    }
}
