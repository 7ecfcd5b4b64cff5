// Stand-in for DevExpress.Utils (appearance objects, alignment enums, ImageCollection) of the
// DevExpress WinForms suite, which no package registry serves.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { True, False, Default }

    public enum FormatType { None, Numeric, DateTime, Custom }

    public enum HorzAlignment { Default, Near, Center, Far }

    public enum VertAlignment { Default, Top, Center, Bottom }

    public enum WordWrap { Default, Wrap, NoWrap }

    /// <summary>Which values of an <see cref="AppearanceObject"/> are in force.</summary>
    public class AppearanceOptions
    {
        private readonly Action _changed;
        private bool _useFont, _useBackColor, _useForeColor, _useTextOptions, _useImage;

        public AppearanceOptions(Action changed) { _changed = changed ?? (() => { }); }

        public bool UseFont { get { return _useFont; } set { _useFont = value; _changed(); } }
        public bool UseBackColor { get { return _useBackColor; } set { _useBackColor = value; _changed(); } }
        public bool UseForeColor { get { return _useForeColor; } set { _useForeColor = value; _changed(); } }
        public bool UseTextOptions { get { return _useTextOptions; } set { _useTextOptions = value; _changed(); } }
        public bool UseImage { get { return _useImage; } set { _useImage = value; _changed(); } }
    }

    /// <summary>Text alignment and wrapping of an <see cref="AppearanceObject"/>.</summary>
    public class TextOptions
    {
        private readonly Action _changed;
        private HorzAlignment _hAlignment;
        private VertAlignment _vAlignment;
        private WordWrap _wordWrap;

        public TextOptions(Action changed) { _changed = changed ?? (() => { }); }

        public HorzAlignment HAlignment { get { return _hAlignment; } set { _hAlignment = value; _changed(); } }
        public VertAlignment VAlignment { get { return _vAlignment; } set { _vAlignment = value; _changed(); } }
        public WordWrap WordWrap { get { return _wordWrap; } set { _wordWrap = value; _changed(); } }

        /// <summary>The WinForms alignment for these options (Default reads as Near / Center).</summary>
        public ContentAlignment ToContentAlignment()
        {
            int col = HAlignment == HorzAlignment.Far ? 2 : HAlignment == HorzAlignment.Center ? 1 : 0;
            int row = VAlignment == VertAlignment.Top ? 0 : VAlignment == VertAlignment.Bottom ? 2 : 1;
            return (ContentAlignment)(1 << (row * 4 + col));
        }
    }

    /// <summary>
    /// Colours, font, images and text options of a control part. Setting a value switches its
    /// Use* option on (as the suite does); the owner applies the values in force on every change.
    /// </summary>
    public class AppearanceObject
    {
        private readonly Action _changed;
        private Color _backColor = Color.Empty, _foreColor = Color.Empty;
        private Font _font;
        private Image _image;

        public AppearanceObject() : this(null) { }

        public AppearanceObject(Action changed)
        {
            _changed = changed ?? (() => { });
            Options = new AppearanceOptions(Raise);
            TextOptions = new TextOptions(Raise);
        }

        public event EventHandler Changed;

        public AppearanceOptions Options { get; private set; }
        public TextOptions TextOptions { get; private set; }

        public Color BackColor { get { return _backColor; } set { _backColor = value; Options.UseBackColor = true; } }
        public Color ForeColor { get { return _foreColor; } set { _foreColor = value; Options.UseForeColor = true; } }
        public Font Font { get { return _font; } set { _font = value; Options.UseFont = true; } }
        public Image Image { get { return _image; } set { _image = value; Options.UseImage = true; } }
        public Image HoverImage { get; set; }
        public Image PressedImage { get; set; }
        public Image DisabledImage { get; set; }
        public LinearGradientMode GradientMode { get; set; }

        private void Raise()
        {
            _changed();
            var h = Changed;
            if (h != null) h(this, EventArgs.Empty);
        }

        /// <summary>Hands the values in force to <paramref name="control"/>.</summary>
        public void ApplyTo(Control control)
        {
            // Only the font and colours reach the control here. TextOptions, the images and
            // GradientMode are kept but never drawn, whereas the suite paints them in its own
            // editors.
            if (Options.UseFont && Font != null) control.Font = Font;
            if (Options.UseBackColor && !BackColor.IsEmpty) control.BackColor = BackColor;
            if (Options.UseForeColor && !ForeColor.IsEmpty) control.ForeColor = ForeColor;
        }
    }

    /// <summary>The serialised images of an <see cref="ImageCollection"/> (a resource value).</summary>
    [Serializable]
    [TypeConverter(typeof(ImageCollectionStreamerConverter))]
    public class ImageCollectionStreamer
    {
        public ImageCollectionStreamer() { Images = new Image[0]; }

        public ImageCollectionStreamer(Image[] images) { Images = images ?? new Image[0]; }

        public Image[] Images { get; private set; }
    }

    /// <summary>
    /// Reads an <see cref="ImageCollectionStreamer"/> from a resource: bytes of one image (a strip of
    /// square images side by side is cut into its squares), or an empty string for no images.
    /// </summary>
    public class ImageCollectionStreamerConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return sourceType == typeof(byte[]) || sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            var s = value as string;
            if (s != null)
            {
                if (s.Trim().Length == 0) return new ImageCollectionStreamer();
                value = Convert.FromBase64String(s.Trim());
            }
            var bytes = value as byte[];
            if (bytes == null) return base.ConvertFrom(context, culture, value);
            using (var ms = new MemoryStream(bytes))
            using (var strip = new Bitmap(ms))
            {
                int side = strip.Height;
                int count = side > 0 && strip.Width % side == 0 ? strip.Width / side : 1;
                int width = count == 1 ? strip.Width : side;
                var images = new Image[count];
                for (int i = 0; i < count; i++)
                    images[i] = strip.Clone(new Rectangle(i * width, 0, width, strip.Height), strip.PixelFormat);
                return new ImageCollectionStreamer(images);
            }
        }
    }

    /// <summary>A list of images for other controls (an <see cref="ImageList"/> underneath).</summary>
    public class ImageCollection : Component, ISupportInitialize
    {
        private readonly ImageList _list = new ImageList();
        private ImageCollectionStreamer _stream;

        public ImageCollection() { }

        public ImageCollection(IContainer container) : this()
        {
            if (container != null) container.Add(this);
        }

        public ImageList.ImageCollection Images { get { return _list.Images; } }

        public ImageList ImageList { get { return _list; } }

        public Size ImageSize { get { return _list.ImageSize; } set { _list.ImageSize = value; } }

        public ImageCollectionStreamer ImageStream
        {
            get { return _stream; }
            set
            {
                _stream = value;
                _list.Images.Clear();
                if (value == null) return;
                if (value.Images.Length > 0) _list.ImageSize = value.Images[0].Size;
                _list.Images.AddRange(value.Images);
            }
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }

        protected override void Dispose(bool disposing)
        {
            if (disposing) _list.Dispose();
            base.Dispose(disposing);
        }
    }
}
