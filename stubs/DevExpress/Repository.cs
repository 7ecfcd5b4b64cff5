// Stand-in for DevExpress.XtraEditors.Repository (the "Properties" objects of the editors) of the
// DevExpress WinForms suite. Each holds the values the code sets and raises PropertiesChanged so
// that its editor hands the visible ones to the Windows Forms control underneath.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors.Repository
{
    public enum ExportMode { Default, Value, DisplayText }

    public class RepositoryItem : Component, ISupportInitialize
    {
        private int _lockCount;
        private bool _readOnly;
        private string _accessibleName, _accessibleDescription;

        public RepositoryItem()
        {
            Appearance = new AppearanceObject(OnPropertiesChanged);
            AutoHeight = true;
        }

        /// <summary>Raised when a value that the editor shows has changed.</summary>
        public event EventHandler PropertiesChanged;

        public AppearanceObject Appearance { get; private set; }
        public bool AutoHeight { get; set; }
        public ExportMode ExportMode { get; set; }
        public bool ReadOnly { get { return _readOnly; } set { _readOnly = value; OnPropertiesChanged(); } }
        public string AccessibleName { get { return _accessibleName; } set { _accessibleName = value; OnPropertiesChanged(); } }
        public string AccessibleDescription { get { return _accessibleDescription; } set { _accessibleDescription = value; OnPropertiesChanged(); } }

        public void BeginInit() { _lockCount++; }

        public void EndInit()
        {
            if (_lockCount > 0) _lockCount--;
            OnPropertiesChanged();
        }

        protected void OnPropertiesChanged()
        {
            if (_lockCount > 0) return;
            var h = PropertiesChanged;
            if (h != null) h(this, EventArgs.Empty);
        }

        /// <summary>Hands the shared values to <paramref name="control"/>.</summary>
        public virtual void ApplyTo(Control control)
        {
            Appearance.ApplyTo(control);
            if (AccessibleName != null) control.AccessibleName = AccessibleName;
            if (AccessibleDescription != null) control.AccessibleDescription = AccessibleDescription;
        }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        private int _maxLength;

        public RepositoryItemTextEdit()
        {
            Mask = new MaskProperties(OnPropertiesChanged);
            HideSelection = true;
        }

        public MaskProperties Mask { get; private set; }
        public int MaxLength { get { return _maxLength; } set { _maxLength = value; OnPropertiesChanged(); } }
        public string NullValuePrompt { get; set; }
        public bool NullValuePromptShowForEmptyValue { get; set; }
        public bool HideSelection { get; set; }
    }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        public RepositoryItemButtonEdit()
        {
            Buttons = new EditorButtonCollection();
            Buttons.CollectionChanged += (s, e) => OnPropertiesChanged();
        }

        public EditorButtonCollection Buttons { get; private set; }
    }

    public class RepositoryItemLookUpEdit : RepositoryItemButtonEdit
    {
        private object _dataSource;
        private string _displayMember = string.Empty, _valueMember = string.Empty;
        private int _dropDownRows = 7;

        public RepositoryItemLookUpEdit()
        {
            Columns = new LookUpColumnInfoCollection();
            ShowHeader = true;
            ShowFooter = true;
            AllowNullInput = DefaultBoolean.Default;
        }

        /// <summary>Raised when DataSource, DisplayMember or ValueMember change.</summary>
        public event EventHandler DataSourceChanged;

        public object DataSource { get { return _dataSource; } set { _dataSource = value; OnDataSourceChanged(); } }
        public string DisplayMember { get { return _displayMember; } set { _displayMember = value ?? string.Empty; OnDataSourceChanged(); } }
        public string ValueMember { get { return _valueMember; } set { _valueMember = value ?? string.Empty; OnDataSourceChanged(); } }
        public LookUpColumnInfoCollection Columns { get; private set; }
        public int DropDownRows { get { return _dropDownRows; } set { _dropDownRows = value; OnPropertiesChanged(); } }
        /// <summary>
        /// NullText starts as null in this stub, unlike the DevExpress lookup editor, whose
        /// NullText defaults to the text [EditValue is null].
        /// </summary>
        public string NullText { get; set; }
        public bool ShowHeader { get; set; }
        public bool ShowFooter { get; set; }
        public SearchMode SearchMode { get; set; }
        public int AutoSearchColumnIndex { get; set; }
        public BestFitMode BestFitMode { get; set; }
        public DefaultBoolean AllowNullInput { get; set; }

        private void OnDataSourceChanged()
        {
            var h = DataSourceChanged;
            if (h != null) h(this, EventArgs.Empty);
        }
    }

    public class RepositoryItemImageComboBox : RepositoryItemButtonEdit
    {
        private object _smallImages;

        public RepositoryItemImageComboBox()
        {
            Items = new ImageComboBoxItemCollection();
            Items.CollectionChanged += (s, e) => OnPropertiesChanged();
        }

        public ImageComboBoxItemCollection Items { get; private set; }

        /// <summary>An ImageCollection or ImageList whose images the items show by ImageIndex.</summary>
        public object SmallImages { get { return _smallImages; } set { _smallImages = value; OnPropertiesChanged(); } }
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        private string _caption = string.Empty;
        private CheckStyles _checkStyle;
        private bool _autoWidth;

        public RepositoryItemCheckEdit()
        {
            RadioGroupIndex = -1;
        }

        public string Caption { get { return _caption; } set { _caption = value; OnPropertiesChanged(); } }
        public CheckStyles CheckStyle { get { return _checkStyle; } set { _checkStyle = value; OnPropertiesChanged(); } }
        public bool AutoWidth { get { return _autoWidth; } set { _autoWidth = value; OnPropertiesChanged(); } }

        /// <summary>Check editors of one parent with the same index (not -1) exclude each other.</summary>
        public int RadioGroupIndex { get; set; }
        public string DisplayValueChecked { get; set; }
        public string DisplayValueUnchecked { get; set; }
        public string DisplayValueGrayed { get; set; }
    }

    public class RepositoryItemTrackBar : RepositoryItem
    {
        private int _minimum, _maximum = 10;
        private Orientation _orientation = Orientation.Horizontal;

        public int Minimum { get { return _minimum; } set { _minimum = value; OnPropertiesChanged(); } }
        public int Maximum { get { return _maximum; } set { _maximum = value; OnPropertiesChanged(); } }
        public Orientation Orientation { get { return _orientation; } set { _orientation = value; OnPropertiesChanged(); } }
    }

    public class RepositoryItemRadioGroup : RepositoryItem
    {
        private int _columns;

        public RepositoryItemRadioGroup()
        {
            Items = new RadioGroupItemCollection();
            Items.CollectionChanged += (s, e) => OnPropertiesChanged();
        }

        public RadioGroupItemCollection Items { get; private set; }

        /// <summary>Items per row; 0 lays all items out in one row.</summary>
        public int Columns { get { return _columns; } set { _columns = value; OnPropertiesChanged(); } }
    }
}
