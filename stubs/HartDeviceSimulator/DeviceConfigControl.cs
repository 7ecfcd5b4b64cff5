// Stand-in for a HART modem with a field device on its loop: the settings panel of the simulated
// modem, where the user picks the identity of the simulated device.
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using PluginGuiInterface;

namespace HartDeviceSimulator
{
    public class DeviceConfigControl : UserControl, IGui
    {
        private Label labelDevice;
        private ComboBox comboBoxDevice;
        private Label labelDetails;

        public DeviceConfigControl()
        {
            InitializeComponent();
            comboBoxDevice.Items.AddRange(DeviceIdentity.All.Cast<object>().ToArray());
            comboBoxDevice.SelectedIndexChanged += (sender, e) => IdentityChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Raised when the user picks another device.
        /// </summary>
        public event EventHandler IdentityChanged;

        public DeviceIdentity Identity
        {
            get { return comboBoxDevice.SelectedItem as DeviceIdentity; }
            set { comboBoxDevice.SelectedItem = value; }
        }

        public string Details
        {
            set { labelDetails.Text = value; }
        }

        public string TabLabel => "Simulated device";

        public Image Icon => null;

        private void InitializeComponent()
        {
            this.labelDevice = new System.Windows.Forms.Label();
            this.comboBoxDevice = new System.Windows.Forms.ComboBox();
            this.labelDetails = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // labelDevice
            // 
            this.labelDevice.AutoSize = true;
            this.labelDevice.Location = new System.Drawing.Point(3, 9);
            this.labelDevice.Name = "labelDevice";
            this.labelDevice.Text = "Simulated device:";
            // 
            // comboBoxDevice
            // 
            this.comboBoxDevice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDevice.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.comboBoxDevice.Location = new System.Drawing.Point(110, 6);
            this.comboBoxDevice.Name = "comboBoxDevice";
            this.comboBoxDevice.Size = new System.Drawing.Size(237, 21);
            this.comboBoxDevice.TabIndex = 0;
            // 
            // labelDetails
            // 
            this.labelDetails.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.labelDetails.Location = new System.Drawing.Point(3, 36);
            this.labelDetails.Name = "labelDetails";
            this.labelDetails.Size = new System.Drawing.Size(344, 44);
            // 
            // DeviceConfigControl
            // 
            this.Controls.Add(this.labelDevice);
            this.Controls.Add(this.comboBoxDevice);
            this.Controls.Add(this.labelDetails);
            this.Name = "DeviceConfigControl";
            this.Size = new System.Drawing.Size(350, 84);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
