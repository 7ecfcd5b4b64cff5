/*
 * Pushes values straight into child controls through write-only properties: flag name arrays and
 * uint status values go to three list controls, and the counter and operating-mode text go to text
 * boxes. None of these values can be read back. The Read button's click event is passed through to
 * subscribers, and the tab label and icon come from resources.
 */
using System;
using System.Drawing;
using DevExpress.XtraEditors;
using Mpc1ExtendedStatusPlugin.Resources;
using PluginGuiInterface;

namespace Mpc1ExtendedStatusPlugin
{
    /// <summary>
    /// Status tab of the MPC1 transmitters: output flags, device specific status, configuration
    /// changes counter and the operating modes, refreshed by the Read button.
    /// </summary>
    public partial class PluginGui : XtraUserControl, IPluginView, IGui
    {
        public PluginGui()
        {
            // InitializeComponent has to run before the Tag assignments, because it creates the
            // controls they write to.
            InitializeComponent();
            tbxNoOfChanges.Tag = Resource.ConfigurationChangesCounter;
            txtOperateMode1.Tag = Resource.OperateMode1;
            txtOperateMode2.Tag = Resource.OperateMode2;
            btnReadConfiguration.Tag = Resource.TagReadParameters;
        }

        #region IPluginView

        /// <summary>
        /// Each names setter and its uint status setter share one list control; for example,
        /// AnalogOutputFixedFlagsNames and AnalogChannelFixed both feed listAnalogChannelFixed.
        /// </summary>
        public string[] AnalogOutputFixedFlagsNames
        {
            set { listAnalogChannelFixed.Items = value; }
        }

        public string[] AnalogOutputSaturatedFlagsNames
        {
            set { listAnalogChannelSaturated.Items = value; }
        }

        public string[] SSModFlagsNames
        {
            set { listDeviceSpecificStatus.Items = value; }
        }

        public uint AnalogChannelFixed
        {
            set { listAnalogChannelFixed.Status = value; }
        }

        public uint AnalogChannelSaturated
        {
            set { listAnalogChannelSaturated.Status = value; }
        }

        public uint DeviceSpecificStatus
        {
            set { listDeviceSpecificStatus.Status = value; }
        }

        public string NoOfChanges
        {
            set { tbxNoOfChanges.Text = value; }
        }

        public string OperateMode1
        {
            set { txtOperateMode1.Text = value; }
        }

        public string OperateMode2
        {
            set { txtOperateMode2.Text = value; }
        }

        /// <summary>
        /// Handlers are attached to the button's Click directly, so their sender is the button, not
        /// this control.
        /// </summary>
        public event EventHandler OnReadBtnClicked
        {
            add { btnReadConfiguration.Click += value; }
            remove { btnReadConfiguration.Click -= value; }
        }

        public bool BtnReadEnabled
        {
            set { btnReadConfiguration.Enabled = value; }
        }

        #endregion

        #region IGui

        public string TabLabel
        {
            get { return Resource.TabLabel; }
        }

        public Image Icon
        {
            get { return Resource.preferences_desktop; }
        }

        #endregion
    }
}
