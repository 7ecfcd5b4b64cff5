/*
 * Shows a list of caption strings in a titled group and packs their check states into a uint,
 * where bit i mirrors row i. The designer creates the list disabled, so IsEnabled(true) must be
 * called before a user can change checks. ConvertEnumToCompatibleInteger turns an enum value into
 * the same one-bit-per-position layout.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace StatusCheckBoxList
{
    public partial class StatusCheckBoxList : UserControl
    {
        public StatusCheckBoxList()
        {
            InitializeComponent();
        }

        #region Public properties

        [Category("Appearance")]
        [Description("Gets or sets the GroupControl's text.")]
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Localizable(true)]
        public string Title
        {
            get { return groupBox1.Text; }
            set { groupBox1.Text = value; }
        }
        /// <summary>
        /// Replaces all rows, and each string's position fixes which bit of Status it maps to.
        /// </summary>
        public string[] Items
        {
            set
            {
                checkedListBox1.Items.Clear();
                checkedListBox1.Items.AddRange(value);
            }
        }

        [Bindable(true)]
        [Localizable(true)]
        [TypeConverter(typeof(StringConverter))]
        [DefaultValue("")]
        public Object CustomizedTag
        {
            get
            {
                return groupBox1.Tag;
            }
            set
            {
                groupBox1.Tag = value;
            }
        }

        public uint Status
        {
            get
            {
                // Sets bit i for each checked row i; for example, rows 0 and 2 checked out of
                // three give 5.
                uint status = 0;
                for (int i = 0; i < checkedListBox1.Items.Count; ++i) SetFlag(ref status, checkedListBox1.GetItemChecked(i), i);
                return status; 
            }
            set
            {
                // Only existing rows are touched, so bits beyond the row count are ignored.
                for (int i = 0; i < checkedListBox1.Items.Count; ++i) checkedListBox1.SetItemChecked(i, IsFlagSet(value, i));
            }
        }

        #endregion

        #region Static methods

        /// <summary>
        /// Each member returned by Enum.GetValues, in that order, gets the next bit position. A bit
        /// is set when ConvertersLib.Enum.IsFlagSet reports that member in value. For members 1, 4
        /// and 16 and a value of 4, the result is 2, which matches the second row of a list built
        /// in the same order.
        /// </summary>
        public static uint ConvertEnumToCompatibleInteger(Enum value)
        {
            Array vectorEnumValues = Enum.GetValues(value.GetType());

            uint result = 0;
            uint mask = 1;
            foreach (Enum item in vectorEnumValues)
            {
                if (ConvertersLib.Enum.IsFlagSet(value, item)) result |= mask;
                mask <<= 1;
            }
            return result;
        }

        #endregion

        #region Private methods

        private void SetFlag(ref uint value, bool flag, int index)
        {
            var setFlag = (uint)(flag ? 1 : 0);
            value |= (setFlag << index);
        }

        private bool IsFlagSet(uint value, int index)
        {
            return ((value >> index) & 1) == 1;
        }

        #endregion

        #region Methods

        public void IsEnabled(bool value)
        {
            checkedListBox1.Enabled = value;
        }

        #endregion

        #region Dispose

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

    }
}
