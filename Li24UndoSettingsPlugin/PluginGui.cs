/*
 * Shows one button that, after a Yes/No confirmation, sends a single command 138 with the
 * factory-defaults undo type through the plugin host. Device and Host are assigned from outside,
 * and until both are set the button does nothing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using HartUniversalCommandsLib;
using InterfacesLib;
using MpcCommandsLib;
using PluginGuiInterface;

namespace Li24UndoSettingsPlugin
{
    /// <summary>
    /// Tab with one action: after the user confirms, command 138 returns the device to its factory
    /// settings.
    /// </summary>
    public partial class PluginGui : XtraUserControl, IGui
    {
        public PluginGui()
        {
            InitializeComponent();
            btnRestoreFactorySettings.Click += btnRestoreFactorySettings_Click;
        }

        public MpcDevice Device { get; set; }

        public IPluginHost Host { get; set; }

        public string TabLabel
        {
            get { return gbxFactorySettings.Text; }
        }

        public Image Icon
        {
            get { return null; }
        }

        private void btnRestoreFactorySettings_Click(object sender, EventArgs e)
        {
            if (Device == null || Host == null)
                return;
            // The dialog reuses the description label as its message and the group box title as
            // its caption; any answer other than Yes leaves the device untouched.
            if (MessageBox.Show(this, lblDescription.Text, gbxFactorySettings.Text,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
                return;
            // The command is wrapped in a long-address transaction on the host's modem and handed
            // to the host as a one-element batch.
            Host.DoCommands(new CommandTransactionLib.ICommand[]
            {
                new HartLongCommandTransaction(Host.Modem, Device, new Command138(Device, UndoType.FactoryDefaults))
            });
        }
    }
}
