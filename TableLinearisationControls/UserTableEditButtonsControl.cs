/*
 * Each button's Click raises this control's own event for that button, with the control as sender,
 * so a parent subscribes here and never to the buttons. The buttons stack top-down in one
 * non-wrapping flow panel, and FitButtons stretches every button to the panel's width whenever the
 * panel is resized.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace TableLinearisationControls
{
    /// <summary>
    /// The column of buttons beside a table: read from / write to the device, insert / remove a
    /// point, sort, and new / open / save a table file. Each button raises its own event and can be
    /// hidden; a hidden button leaves no gap.
    /// </summary>
    public partial class UserTableEditButtonsControl : DevExpress.XtraEditors.XtraUserControl
    {
        public UserTableEditButtonsControl()
        {
            InitializeComponent();
            // The lambda reads the event field when the click happens, so handlers added after
            // construction are still called.
            btnReadFromDevice.Click += (s, e) => Raise(ButtonReadFromDeviceClicked);
            btnWriteToDevice.Click += (s, e) => Raise(ButtonWriteToDeviceClicked);
            btnInsert.Click += (s, e) => Raise(ButtonInsertClicked);
            btnRemove.Click += (s, e) => Raise(ButtonRemoveClicked);
            btnSort.Click += (s, e) => Raise(ButtonSortClicked);
            btnNew.Click += (s, e) => Raise(ButtonNewClicked);
            btnOpen.Click += (s, e) => Raise(ButtonOpenClicked);
            btnSave.Click += (s, e) => Raise(ButtonSaveClicked);
            // Re-fitting on resize keeps the buttons as wide as the column when the parent docks
            // or stretches this control.
            pnlButtons.SizeChanged += (s, e) => FitButtons();
            // The first fit runs here, since SizeChanged is not raised if the panel keeps its
            // size.
            FitButtons();
        }

        public event EventHandler ButtonReadFromDeviceClicked;
        public event EventHandler ButtonWriteToDeviceClicked;
        public event EventHandler ButtonInsertClicked;
        public event EventHandler ButtonRemoveClicked;
        public event EventHandler ButtonSortClicked;
        public event EventHandler ButtonNewClicked;
        public event EventHandler ButtonOpenClicked;
        public event EventHandler ButtonSaveClicked;

        /// <summary>
        /// DefaultValue only tells the designer when to skip serialising; the starting value comes
        /// from the button itself.
        /// </summary>
        [DefaultValue(true)]
        public bool InsertButtonEnabled
        {
            get { return btnInsert.Enabled; }
            set { btnInsert.Enabled = value; }
        }

        [DefaultValue(true)]
        public bool RemoveButtonEnabled
        {
            get { return btnRemove.Enabled; }
            set { btnRemove.Enabled = value; }
        }

        /// <summary>
        /// The visibility properties are write-only, so callers cannot read back which buttons are
        /// shown.
        /// </summary>
        public bool ReadFromDeviceButtonVisible
        {
            set { btnReadFromDevice.Visible = value; }
        }

        public bool WriteToDeviceButtonVisible
        {
            set { btnWriteToDevice.Visible = value; }
        }

        public bool InsertButtonVisible
        {
            set { btnInsert.Visible = value; }
        }

        public bool RemoveButtonVisible
        {
            set { btnRemove.Visible = value; }
        }

        public bool SortButtonVisible
        {
            set { btnSort.Visible = value; }
        }

        public bool NewButtonVisible
        {
            set { btnNew.Visible = value; }
        }

        public bool OpenButtonVisible
        {
            set { btnOpen.Visible = value; }
        }

        public bool SaveButtonVisible
        {
            set { btnSave.Visible = value; }
        }

        /// <summary>The buttons take the width of the column.</summary>
        private void FitButtons()
        {
            // Width is the client width minus the left and right margins: a 134-pixel panel and
            // margins of 3 and 3 give 128, replacing the designer's 120.
            foreach (Control button in pnlButtons.Controls)
                button.Width = pnlButtons.ClientSize.Width - button.Margin.Horizontal;
        }

        private void Raise(EventHandler handler)
        {
            // Without subscribers the event field is null, so the click is ignored.
            if (handler != null)
                handler(this, EventArgs.Empty);
        }
    }
}
