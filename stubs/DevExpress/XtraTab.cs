// Stand-in for DevExpress.XtraTab (XtraTabControl, XtraTabPage) of the DevExpress WinForms suite,
// which no package registry serves: a Windows Forms TabControl and its TabPages.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraTab
{
    /// <summary>Appearance of the page headers and of the page client area.</summary>
    public class PageAppearance
    {
        public PageAppearance(Action changed)
        {
            Header = new AppearanceObject(changed);
            PageClient = new AppearanceObject(changed);
        }

        public AppearanceObject Header { get; private set; }
        public AppearanceObject PageClient { get; private set; }
    }

    public class XtraTabControl : TabControl, ISupportInitialize
    {
        private int _firstVisiblePageIndex;
        private int _tabPageWidth;

        public XtraTabControl()
        {
            Appearance = new AppearanceObject(() => Appearance.ApplyTo(this));
            AppearancePage = new PageAppearance(ApplyPageAppearance);
            // Headers are drawn here so that each page's header font (Appearance.Header) shows.
            DrawMode = TabDrawMode.OwnerDrawFixed;
        }

        public new AppearanceObject Appearance { get; private set; }

        public PageAppearance AppearancePage { get; private set; }

        public XtraTabPage SelectedTabPage
        {
            get { return SelectedTab as XtraTabPage; }
            set { SelectedTab = value; }
        }

        /// <summary>Index of the selected page; an index outside the pages is ignored.</summary>
        public int SelectedTabPageIndex
        {
            get { return SelectedIndex; }
            set { if (value >= 0 && value < TabCount) SelectedIndex = value; }
        }

        /// <summary>
        /// The first page whose header is shown; headers before it scroll out of the strip. Under
        /// Mono this is where the strip's arrow buttons scroll it (slider_pos), moved as they move it.
        /// </summary>
        public int FirstVisiblePageIndex
        {
            get { return SliderPos != null ? (int)SliderPos.GetValue(this) : _firstVisiblePageIndex; }
            set
            {
                int index = Math.Max(0, Math.Min(value, TabCount - 1));
                _firstVisiblePageIndex = index;
                if (SliderPos == null || index == FirstVisiblePageIndex || !(bool)ShowSlider.GetValue(this)) return;
                SliderPos.SetValue(this, index);
                SizeTabs.Invoke(this, null);
                Invalidate();
            }
        }

        /// <summary>Fixed width of every page header; 0 sizes headers to their text.</summary>
        public int TabPageWidth
        {
            get { return _tabPageWidth; }
            set
            {
                _tabPageWidth = Math.Max(0, value);
                if (_tabPageWidth > 0)
                {
                    SizeMode = TabSizeMode.Fixed;
                    ItemSize = new Size(_tabPageWidth, ItemSize.Height > 0 ? ItemSize.Height : Font.Height + 6);
                }
                else
                    SizeMode = TabSizeMode.Normal;
            }
        }

        /// <summary>Bounds of the pages' client area within the control.</summary>
        public Rectangle PageClientBounds
        {
            get { return DisplayRectangle; }
        }

        public void BeginUpdate() { SuspendLayout(); }

        public void EndUpdate() { ResumeLayout(true); }

        private void ApplyPageAppearance()
        {
            var client = AppearancePage.PageClient;
            foreach (TabPage page in TabPages)
            {
                if (client.Options.UseFont && client.Font != null) page.Font = client.Font;
                if (client.Options.UseBackColor && !client.BackColor.IsEmpty) page.BackColor = client.BackColor;
            }
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            base.OnDrawItem(e);
            if (e.Index < 0 || e.Index >= TabCount) return;
            var page = TabPages[e.Index];
            var xpage = page as XtraTabPage;
            var header = xpage != null ? xpage.Appearance.Header : null;
            var font = header != null && header.Options.UseFont && header.Font != null ? header.Font : Font;
            var bounds = e.Bounds;
            int x = bounds.X + 3;
            if (ImageList != null && !string.IsNullOrEmpty(page.ImageKey) && ImageList.Images.ContainsKey(page.ImageKey))
            {
                var size = ImageList.ImageSize;
                ImageList.Draw(e.Graphics, x, bounds.Y + (bounds.Height - size.Height) / 2, ImageList.Images.IndexOfKey(page.ImageKey));
                x += size.Width + 2;
            }
            TextRenderer.DrawText(e.Graphics, page.Text, font, new Rectangle(x, bounds.Y, bounds.Right - x, bounds.Height),
                                  page.Enabled ? ForeColor : SystemColors.GrayText,
                                  TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            var page = e.Control as XtraTabPage;
            if (page != null) page.UpdateImage();
        }

        /// <summary>
        /// Mono's TabControl keeps its strip scrolled to the page it showed first (slider_pos) when
        /// pages go, and redraws from there; the scroll is brought back within the pages that stay.
        /// </summary>
        protected override void OnControlRemoved(ControlEventArgs e)
        {
            if (SliderPos != null && (int)SliderPos.GetValue(this) >= TabCount)
                SliderPos.SetValue(this, Math.Max(0, TabCount - 1));
            base.OnControlRemoved(e);
        }

        private static readonly FieldInfo SliderPos = typeof(TabControl).GetField("slider_pos", BindingFlags.NonPublic | BindingFlags.Instance);
        private static readonly PropertyInfo ShowSlider = typeof(TabControl).GetProperty("ShowSlider", BindingFlags.NonPublic | BindingFlags.Instance);
        private static readonly MethodInfo SizeTabs = typeof(TabControl).GetMethod("SizeTabs", BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null);

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public class XtraTabPage : TabPage
    {
        private Image _image;

        public XtraTabPage()
        {
            UseVisualStyleBackColor = true;
            Appearance = new PageAppearance(() => { if (Parent != null) Parent.Invalidate(); });
        }

        public PageAppearance Appearance { get; private set; }

        /// <summary>Image shown in the page header (through the tab control's image list).</summary>
        public Image Image
        {
            get { return _image; }
            set { _image = value; UpdateImage(); }
        }

        internal void UpdateImage()
        {
            var tabs = Parent as TabControl;
            if (tabs == null || _image == null) return;
            if (tabs.ImageList == null) tabs.ImageList = new ImageList { ColorDepth = ColorDepth.Depth32Bit };
            string key = "page" + GetHashCode().ToString(System.Globalization.CultureInfo.InvariantCulture);
            if (tabs.ImageList.Images.ContainsKey(key)) tabs.ImageList.Images.RemoveByKey(key);
            tabs.ImageList.Images.Add(key, _image);
            ImageKey = key;
        }
    }
}
