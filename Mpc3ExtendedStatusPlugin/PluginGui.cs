using System;
using System.Drawing;
using System.Windows.Forms;
using Mpc3ExtendedStatusPlugin.Resources;
using PluginGuiInterface;

namespace Mpc3ExtendedStatusPlugin
{
    /// <summary>
    /// Represents handling views among Different Target Device Models
    /// </summary>
    internal partial class PluginGui : DevExpress.XtraEditors.XtraUserControl, IPluginView, IGui
    {
        /// <summary>
        /// Constructor of Plugin user control
        /// </summary>
        public PluginGui()
        {
            InitializeComponent();
            tbxNoOfChanges.Tag = Resource.ConfigurationChangesCounter;
            txtOperateMode1.Tag = Resource.OperateMode1;
            txtOperateMode2.Tag = Resource.OperateMode2;
            btnReadConfiguration.Tag = Resource.TagReadParameters;
            // The button starts enabled, so a read can be requested before any values have
            // arrived.
            btnReadConfiguration.Enabled = true;
        }

        #region Implementation of InterfaceGUI under Plugin Responsibility

        /// <summary>
        /// Sets the visibility of the TabPage for presentation of Analog Output Flags or TabPages
        /// </summary>
        public bool AnalogOutputFlagsVisible
        {
            get
            {
                // This reports the page's Visible flag, which the setter sets together with
                // whether the page is in the tab list.
                return tabPage1.Visible;
            }
            set
            {
                // Clearing and re-adding the pages keeps the order analog flags, device status,
                // operational modes, and means the analog page is never added twice. The selection
                // is saved as an index, not as a page.
                int lastIndex = tabControl.SelectedTabPageIndex; // set last set tabpage index
                tabPage1.Visible = value;
                tabControl.TabPages.Clear();
                if (value)
                {
                    tabControl.TabPages.Add(tabPage1);
                }
                tabControl.TabPages.Add(tabPage2);
                this.tabControl.TabPages.Add(this.tabPageOperationalModes);
                // The saved index is applied to the rebuilt list by position, so when the analog
                // page is removed the same index points one page further along.
                tabControl.SelectedTabPageIndex = lastIndex;
            }
        }

        /// <summary>
        /// Fixed Analog Output Flags descriptions of on device 
        /// </summary>
        public string[] AnalogOutputFixedFlagsNames
        {
            // This replaces the item names only. The flag value shown is set separately through
            // the matching uint property.
            set { listAnalogChannelFixed.Items = value; }
        }

        /// <summary>
        /// Saturation Analog Output Flags descriptions of on device 
        /// </summary>
        public string[] AnalogOutputSaturatedFlagsNames
        {
            set { listAnalogChannelSaturated.Items = value; }
        }

        /// <summary>
        /// Device Specific Status Flags descriptions of on device 
        /// </summary>
        public string[] SSModFlagsNames
        {
            set { listDeviceSpecificStatus.Items = value; }
        }

        /// <summary>
        /// Update Fixed Analog Output Flags on the View
        /// </summary>
        public uint AnalogChannelFixed
        {
            // This is the raw flag value for the fixed list. The Designer starts every list at
            // zero.
            set { listAnalogChannelFixed.Status = value; }
        }
        /// <summary>
        /// Update Saturation Analog Output Flags on the View
        /// </summary>
        public uint AnalogChannelSaturated
        {
            set { listAnalogChannelSaturated.Status = value; }
        }

        /// <summary>
        /// Update device specific flags on the view
        /// </summary>
        public uint DeviceSpecificStatus
        {
            set { listDeviceSpecificStatus.Status = value; }
        }

        /// <summary>
        /// Display text of Operational Mode 1
        /// </summary>
        public string OperateMode1
        {
            set { txtOperateMode1.Text = value; }
        }

        /// <summary>
        /// Display text of Operational Mode 2
        /// </summary>
        public string OperateMode2
        {
            set { txtOperateMode2.Text = value; }
        }

        /// <summary>
        /// Display no of content changes
        /// </summary>
        public string NoOfChanges
        {
            set { tbxNoOfChanges.Text = value; }
        }

        /// <summary>
        /// Gets the XtraTabLabel to be displayed on the xtratabpage
        /// </summary>
        public string TabLabel
        {
            get { return Resource.TabLabel; }
        }

        /// <summary>
        /// Gets the Icon for this plugin.
        /// </summary>
        public Image Icon
        {
            get { return Resource.preferences_desktop; }
        }

        /// <summary>
        /// gets trigered when user presses the reading button
        /// </summary>
        public event EventHandler OnReadBtnClicked
        {
            // Handlers are attached straight to the button, so the sender they receive is the
            // button, not this control.
            add { this.btnReadConfiguration.Click += value; }
            remove { this.btnReadConfiguration.Click -= value; }
        }

        /// <summary>
        /// Sets the availability of reading button 
        /// </summary>
        public bool BtnReadEnabled
        {
            set { this.btnReadConfiguration.Enabled = true; }
        }
        #endregion
    }
}
