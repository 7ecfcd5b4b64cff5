/*
 * Shows enum members as a checklist inside a titled group and converts between the checked rows
 * and a 16-bit mask. Set ResManager, Type, ItemsToIgnore and EditableItemsMask before assigning
 * Items, which builds the rows. Mask can only check rows after Items has been set, because its
 * setter looks rows up in _itemsOnList. Reading Mask goes through the Items getter, so it returns
 * 0 unless both Type and ResManager are set.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Resources;
using System.Windows.Forms;

namespace StatusCheckBoxList
{
    public partial class ExtendedStatusCheckBoxList : UserControl
    {
    #region Constructors

        public ExtendedStatusCheckBoxList()
        {
            InitializeComponent();
            _itemsOnList = new List<ushort>();
            // Clicking a row toggles its check state.
            checkedListBox1.CheckOnClick = true;
        }

    #endregion

    #region Private properties

        /// <summary>
        /// Holds the numeric value of each listed member at the same index as its row in
        /// checkedListBox1. The Items setter clears and appends both together, which keeps them
        /// aligned.
        /// </summary>
        private readonly List<ushort> _itemsOnList;
        public ResourceManager ResManager { private get; set; }
        public Type           Type        { get; set; }
        public Enum[]         ItemsToIgnore { private get; set; }
        public Enum[]         EditableItemsMask { private get; set; }

    #endregion

    #region Public properties

        public string Title
        {
            get { return groupBox1.Text; }
            set { groupBox1.Text = value; }
        }

        public Enum[] Items
        {
            private get
            {
                return ((Type != null) && (ResManager != null))
                        ? (from object item in checkedListBox1.CheckedItems
                           select (Enum)ConvertersLib.Enum.Parse(Type, item.ToString(), true, ResManager)
                        ).ToArray()
                        : null;
            }
            set
            {
                checkedListBox1.Items.Clear();
                _itemsOnList.Clear();
                foreach (Enum item in value)
                {
                    var flagOk = true;
                    if (ItemsToIgnore != null)
                        foreach (Enum ignoreItem in ItemsToIgnore)
                            if (ignoreItem.ToString().Equals(item.ToString())) flagOk = false;

                    if (!flagOk) continue;

                    // The caption is the resource string keyed by the member name when ResManager
                    // is set, otherwise the name itself. The Items getter hands this caption back
                    // to ConvertersLib.Enum.Parse.
                    var listItem = ResManager != null
                                       ? new DevExpress.XtraEditors.Controls.CheckedListBoxItem(ResManager.GetString(item.ToString()))
                                       : new DevExpress.XtraEditors.Controls.CheckedListBoxItem(item.ToString());
                    checkedListBox1.Items.Add(listItem);
                    // Unboxing to ushort requires the enum's underlying type to be ushort; any
                    // other type throws InvalidCastException.
                    _itemsOnList.Add((ushort)(object)item);
                    // With no mask, the row is disabled. With a mask, the row ends enabled if its
                    // member name matches an entry, and disabled if entries exist but none match.
                    if (EditableItemsMask == null)
                        listItem.Enabled = false;
                    else
                    {
                        foreach (Enum editable in EditableItemsMask)
                        {
                            if (!editable.ToString().Equals(item.ToString())) listItem.Enabled = false;
                            else
                            {
                                listItem.Enabled = true;
                                break;
                            }
                        }
                    }
                }
            }
        }

        public ushort Mask
        {
            get
            {
                Enum[] items = Items;
                // ORs the checked members' values together; for example, checked values 1 and 4
                // give 5.
                return items == null ? (ushort)0 : items.Aggregate<Enum, ushort>(0, (current, item) => (ushort) (current | (ushort) (object) item));
            }
            set
            {
                for (int j = 0; j < checkedListBox1.Items.Count; ++j)
                    checkedListBox1.SetItemChecked(j, false);
                // GetBytes on a ushort yields two bytes, so bits has 16 entries, and nItem is 2^i
                // for bit i. For value 5, bits 0 and 2 are set, so the rows with values 1 and 4
                // are checked. A row whose value is zero or has several bits is never matched.
                var bits = new BitArray(BitConverter.GetBytes(value));
                int nItem = 1;
                for (int i = 0; i < bits.Count; ++i)
                {
                    if (bits[i])
                    {
                        foreach (ushort itemOnList in _itemsOnList)
                        {
                            if (itemOnList == nItem)
                            {
                                checkedListBox1.SetItemChecked(_itemsOnList.IndexOf(itemOnList), true);
                                break;
                            }
                        }
                    }
                    nItem *= 2;
                }
            }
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
