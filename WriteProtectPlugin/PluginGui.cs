/*
 * Windows Forms view for the write-protect page: the list selection and the two button clicks are
 * re-raised as this control's own events, so listeners subscribe to the view rather than to its
 * controls. The properties only pass list items, the selected index, tag objects and the highlight
 * flag through to those controls.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using PluginGuiInterface;

namespace WriteProtectPlugin
{
    /// <summary>
    /// The write protection tab: the protection state of the device and the buttons that set it and
    /// change the security code.
    /// </summary>
    public partial class PluginGui : UserControl, IPluginView, IGui
    {
        public PluginGui()
        {
            InitializeComponent();
            // Each lambda reads the event when it fires, so handlers added after construction
            // still run. The sender stays the inner control.
            comboWriteProtect.SelectedIndexChanged += (sender, e) => WriteProtectCodeChanged?.Invoke(sender, e);
            btnSetProtection.Click += (sender, e) => SetProtectionClicked?.Invoke(sender, e);
            btnChangePassword.Click += (sender, e) => ChangePasswordClicked?.Invoke(sender, e);
        }

        public event EventHandler WriteProtectCodeChanged;
        public event EventHandler SetProtectionClicked;
        public event EventHandler ChangePasswordClicked;

        public string[] ListItems
        {
            set
            {
                // Clearing first makes the setter replace the rows, so assigning twice does not
                // duplicate them.
                comboWriteProtect.Items.Clear();
                comboWriteProtect.Items.AddRange(value);
            }
        }

        public int SelectedItem
        {
            get { return comboWriteProtect.SelectedIndex; }
            // Changing the index fires SelectedIndexChanged, which raises WriteProtectCodeChanged;
            // -1 clears the selection.
            set { comboWriteProtect.SelectedIndex = value; }
        }

        public object WriteProtectedTag
        {
            get { return comboWriteProtect.Tag; }
            set { comboWriteProtect.Tag = value; }
        }

        public object BtnSetProtectionTag
        {
            get { return btnSetProtection.Tag; }
            set { btnSetProtection.Tag = value; }
        }

        public object BtnChangePasswordTag
        {
            get { return btnChangePassword.Tag; }
            set { btnChangePassword.Tag = value; }
        }

        /// <summary>
        /// A selection that differs from the device is marked yellow.
        /// </summary>
        public bool IsWriteProtectCodeChanged
        {
            set { comboWriteProtect.BackColor = value ? Color.Yellow : SystemColors.Window; }
        }

        public string TabLabel
        {
            get { return Resources.Resource.LabelName; }
        }

        public Image Icon
        {
            get { return Resources.Resource.lock_icon; }
        }
    }
}
