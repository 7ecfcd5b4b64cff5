using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace CommonControls
{
    /// <summary>
    /// The main window's search control: a combo box to choose how a device is identified (its
    /// items with images come from Properties.Items / SmallImages) and, for the editor button in
    /// Properties.Buttons, a button that starts the search (OnButtonClick). The button shows the
    /// image of the chosen way.
    /// </summary>
    public class IdentyficationComboBox : UserControl
    {
        private readonly ImageComboBoxEdit _combo;
        private readonly SimpleButton _button;

        public IdentyficationComboBox()
        {
            _combo = new ImageComboBoxEdit { Dock = DockStyle.Fill, Name = "combo" };
            _button = new SimpleButton { Dock = DockStyle.Right, Width = 28, Name = "button", Visible = false };
            _button.Click += (s, e) => RaiseButtonClick();
            _combo.SelectedIndexChanged += (s, e) => UpdateButton();
            Properties.PropertiesChanged += (s, e) => UpdateButton();
            Controls.Add(_combo);
            Controls.Add(_button);
            Height = _combo.Height;
        }

        /// <summary>Raised when the editor button is clicked.</summary>
        public event EventHandler OnButtonClick;

        public RepositoryItemImageComboBox Properties
        {
            get { return _combo.Properties; }
        }

        /// <summary>The index of the chosen item (-1: none).</summary>
        public int SelectedIndex
        {
            get { return _combo.SelectedIndex; }
            set { _combo.SelectedIndex = value; }
        }

        private void RaiseButtonClick()
        {
            var handler = OnButtonClick;
            if (handler != null)
                handler(this, EventArgs.Empty);
        }

        private void UpdateButton()
        {
            EditorButton editorButton = Properties.Buttons.FirstOrDefault(b => b.Visible && b.Kind != ButtonPredefines.Combo);
            _button.Visible = editorButton != null;
            if (editorButton == null)
                return;
            _button.Enabled = editorButton.Enabled;
            Image image = editorButton.Image ?? SelectedItemImage();
            _button.Image = image;
            _button.Text = editorButton.Caption ?? (image == null ? "..." : string.Empty);
        }

        private Image SelectedItemImage()
        {
            var item = _combo.SelectedItem as ImageComboBoxItem;
            var collection = Properties.SmallImages as ImageCollection;
            ImageList list = collection != null ? collection.ImageList : Properties.SmallImages as ImageList;
            if (item == null || list == null || item.ImageIndex < 0 || item.ImageIndex >= list.Images.Count)
                return null;
            return list.Images[item.ImageIndex];
        }
    }
}
