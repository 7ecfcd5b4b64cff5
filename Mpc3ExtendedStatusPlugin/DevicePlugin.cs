/*
 * Shows an extended-status tab for HART devices and passes its work to a Presenter, which drives a
 * PluginGui. The host assigns the device through Device and itself through SetPluginHost, and each
 * finished host read then refreshes the view. GetWriteCommands and the presenter's read button
 * each send one long-frame Command48 transaction. GetReportSection turns the same device fields
 * into report rows. No settings are kept: the saved dictionary stays empty and LoadConfig ignores
 * its input.
 */
using System;
using System.Collections.Generic;
using CommandTransactionLib;
using CommonsLib;
using ConvertersLib;
using HartUniversalCommandsLib;
using InterfacesLib;
using Mpc3StatusExtensionLib;
using Enum = ConvertersLib.Enum;
using Resource = Mpc3ExtendedStatusPlugin.Resources.Resource;

namespace Mpc3ExtendedStatusPlugin
{
    /// <summary>
    /// Matches the Hart protocol, manufacturer 14 and either of two device types; the priority
    /// value goes to the host as it stands.
    /// </summary>
    [PluginAssignment("Protocol", "Hart")]
    [PluginAssignment("ManufacturerId", (byte)14)]
    [PluginAssignment("DeviceType", (byte)0)]
    [PluginAssignment("DeviceType", (byte)125)]
    [PluginAssignment("Priority", 17)]
    public class DevicePlugin : IDevicePlugin
    {
        private MPC3StatusExtension device;
        private IPluginHost host;
        private readonly PluginGui myGUI;
        private Presenter presenter;

        private readonly Dictionary<string, string> lConfigValues;

        /// <summary>
        /// The presenter is built here, so it fills the GUI's fixed name lists before any device or
        /// host exists.
        /// </summary>
        public DevicePlugin()
        {
            myGUI = new PluginGui();
            presenter = new Presenter(myGUI);
            lConfigValues = new Dictionary<string, string>();
        }
        #region IDevicePlugin Members

        public IDevice Device
        {
            set
            {
                // A null assignment is ignored, so the previous device stays in place.
                if (value != null)
                {
                    // After the device is stored, the presenter's Device setter reloads the status
                    // flag names from this device's type before the view is refreshed.
                    device = (MPC3StatusExtension)(value as HartUniversalDevice);
                    presenter.Device = device;
                    presenter.UpdateView();
                }
            }
        }

        public ICollection<ICommand> GetReadCommands()
        {
            return CommandsCollection.Empty;
        }

        /// <summary>
        /// Needs SetPluginHost and Device to have been called first, because host.Modem is read
        /// here and a null host throws.
        /// </summary>
        public ICollection<ICommand> GetWriteCommands()
        {
            return new ICommand[] {
                new HartLongCommandTransaction(host.Modem, device, new Command48(device))
            };
        }

        public ReportSection GetReportSection()
        {
            List<ReportElement> reportElements = new List<ReportElement>();

            // Rows are added one at a time. If any device read throws, a warning is shown and the
            // section still returns with the rows added so far, so an unset device gives an empty
            // section.
            try
            {
                reportElements.Add(new ReportElement(Resource.AnalogFixedChannel,
                    "AnalogFixedChannel",
                    Converters.GetFlagsIndices(device.AnalogOutputFixed),
                    device.AnalogOutputFixed));

                reportElements.Add(new ReportElement(Resource.AnalogChannelSaturated,
                    "AnalogOutputSaturated",
                    Converters.GetFlagsIndices(device.AnalogOutputSaturated),
                    device.AnalogOutputSaturated));

                // Flag names come from whichever enum type the device reports through
                // GetSsModType, so the labels follow the device.
                reportElements.Add(new ReportElement(Resource.ActiveAlarmFlags, "SSModFlags",
                    Enum.GetFlagsNames(device.GetSsModType(), device.GetSsMod(),
                        Mpc3StatusExtensionLib.Properties.Resource.ResourceManager), device.GetSsMod()));

                reportElements.Add(new ReportElement(Resource.ConfigurationChangesCounter,
                    "ConfigChangesCtr",
                    device.ConfigurationChangesCounter.ToString(),
                    device.ConfigurationChangesCounter));

                reportElements.Add(new ReportElement(Resource.OperateMode1, "Operate mode 1",
                    Enum.GetDescription(device.OperatingMode1, HartUniversalCommandsLib.Resource.ResourceManager),
                    device.OperatingMode1));

                reportElements.Add(new ReportElement(Resource.OperateMode2, "Operate mode 2",
                    Enum.GetDescription(device.OperatingMode2, HartUniversalCommandsLib.Resource.ResourceManager),
                    device.OperatingMode2));
            }
            catch (Exception)
            {
                MessageGenerator.DisplayMessage(Resource.ConfigFailed + Resource.TabLabel, Resource.ConfigFailed, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            }
            return new ReportSection(myGUI.TabLabel, "Device Status", reportElements);
        }

        private ReportElement CreateReportSection(System.Enum value, System.Enum flag, System.Resources.ResourceManager resources)
        {
            return new ReportElement(Enum.GetDescription(flag, resources), flag.ToString(),
                ToString(Enum.IsFlagSet(value, flag)), ToString(Enum.IsFlagSet(value, flag)));
        }

        private string ToString(bool value)
        {
            if (!value)
            {
                return Resource.False;
            }
            return Resource.True;
        }

        /// <summary>
        /// Detaches from the previous host before attaching, so repeated calls never leave two
        /// UpdateView subscriptions. A null host only detaches, and the presenter receives the same
        /// host.
        /// </summary>
        public void SetPluginHost(IPluginHost pluginHost)
        {
            if (host != null)
            {
                host.OnEndRead -= UpdateView;
            }
            host = presenter.Host = pluginHost;
            if (host != null)
            {
                host.OnEndRead += UpdateView;
            }
        }

        #endregion

        #region IPlugin Members

        public event EventHandler DataChanged;

        public bool IsDataValid
        {
            get { return true; }
        }

        public bool IsDataChanged
        {
            get { return false; }
        }

        public void Accept(PluginVisitor visitor){}

        /// <summary>
        /// Returns the same dictionary instance on each call, and nothing in this class adds to it.
        /// </summary>
        public Dictionary<string, string> SaveConfig()
        {
            return lConfigValues;
        }

        public void LoadConfig(Dictionary<string, string> dValues){}
        #endregion

        #region IGuiContainer Members

        public string Name { get { return "DeviceStatus"; } }

        /// <summary>
        /// Handles the host's OnEndRead, so each finished read refreshes the view from the device.
        /// </summary>
        private void UpdateView(object sender)
        {
            presenter.UpdateView();
        }
        #endregion

        #region IPluggable Members

        public Object Gui
        {
            get { return myGUI; }
        }

        /// <summary>
        /// No proxy is used: reads give null and writes are discarded.
        /// </summary>
        public Object DeviceProxy
        {
            get { return null; }
            set {}
        }

        #endregion
    }
}
