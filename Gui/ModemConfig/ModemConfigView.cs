/*
 * Lets the user pick a modem plugin and a protocol and edit the chosen plugin's settings in a
 * panel. A change of modem selection raises OnModem, focus leaving the panel raises OnConfig, and
 * OK raises OnAccept. The listener answers through SetData, ClearConfigGui, SetConfigGui,
 * SetStatus and BtnOkEnabled.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using ApplicationCore.ModemConfigForm;
using DevExpress.XtraEditors;
using InterfacesLib;

namespace Gui.ModemConfig
{
    /// <summary>
    /// Modem settings: the modem plugin, the protocol and the chosen plugin's own settings.
    /// </summary>
    internal partial class ModemConfigView : XtraForm, IModemConfigView
    {
        public ModemConfigView()
        {
            InitializeComponent();
        }

        public event EventHandler OnConfig;

        public event EventHandler OnModem;

        public event EventHandler<BoolEventArgs> OnAccept;

        /// <summary>
        /// OK starts disabled, so only this setter lets the user accept.
        /// </summary>
        public bool BtnOkEnabled
        {
            set { btnOk.Enabled = value; }
        }

        /// <summary>
        /// Lists the modems and protocols; the first of each is chosen while nothing is.
        /// </summary>
        public void SetData(ModemConfigDataSet dataset)
        {
            // Clearing the items drops any selection, so after a reload the first entries are
            // chosen again.
            cmbModem.Items.Clear();
            cmbModem.Items.AddRange(dataset.Modems.Cast<object>().ToArray());
            cmbProtocol.Items.Clear();
            cmbProtocol.Items.AddRange(dataset.Protocols.Cast<object>().ToArray());
            // The protocol is chosen before the modem because choosing the modem raises OnModem,
            // and that listener can then already read a protocol.
            if (cmbProtocol.SelectedIndex < 0 && cmbProtocol.Items.Count > 0)
            {
                cmbProtocol.SelectedIndex = 0;
            }
            if (cmbModem.SelectedIndex < 0 && cmbModem.Items.Count > 0)
            {
                cmbModem.SelectedIndex = 0;
            }
        }

        public void ClearConfigGui()
        {
            pnlConfig.Controls.Clear();
        }

        public void SetConfigGui(Control GUI, string status)
        {
            // Nothing is removed here, so ClearConfigGui must come first or controls pile up; Fill
            // makes the control grow with the anchored panel.
            GUI.Dock = DockStyle.Fill;
            pnlConfig.Controls.Add(GUI);
            SetStatus(status);
        }

        public void SetStatus(string status)
        {
            lblStatus.Text = status;
        }

        public string GetSelectedModemPlugin()
        {
            // Null when no modem is chosen.
            return (cmbModem.SelectedItem as ModemInfo)?.fullName;
        }

        public void SelectModemPlugin(IModemPlugin plugin)
        {
            // Matches the plugin's runtime type name against fullName. With no match the selection
            // stays as it is; otherwise a changed selection raises OnModem.
            ModemInfo item = cmbModem.Items.OfType<ModemInfo>().FirstOrDefault(m => m.fullName == plugin.GetType().FullName);
            if (item != null)
            {
                cmbModem.SelectedItem = item;
            }
        }

        public void SelectProtocol(string protocol)
        {
            ProtocolInfo item = cmbProtocol.Items.OfType<ProtocolInfo>().FirstOrDefault(p => p.name == protocol);
            if (item != null)
            {
                cmbProtocol.SelectedItem = item;
            }
        }

        public string GetSelectedProtocol()
        {
            return (cmbProtocol.SelectedItem as ProtocolInfo)?.name;
        }

        private void cmbModem_SelectedIndexChanged(object sender, EventArgs e)
        {
            OnModem?.Invoke(this, EventArgs.Empty);
        }

        private void cmbModem_Format(object sender, ListControlConvertEventArgs e)
        {
            var modem = e.ListItem as ModemInfo;
            if (modem != null)
            {
                // A title X with version 1.2 shows as "X 1.2".
                e.Value = modem.title + " " + modem.version;
            }
        }

        private void cmbProtocol_Format(object sender, ListControlConvertEventArgs e)
        {
            var protocol = e.ListItem as ProtocolInfo;
            if (protocol != null)
            {
                e.Value = protocol.name;
            }
        }

        private void pnlConfig_Leave(object sender, EventArgs e)
        {
            // Fires whenever focus moves out of the settings panel, for instance to OK or to a
            // combo box.
            OnConfig?.Invoke(this, EventArgs.Empty);
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // The button also carries DialogResult.OK, so the dialog closes once this click is
            // handled.
            OnAccept?.Invoke(this, new BoolEventArgs(true));
        }
    }
}
