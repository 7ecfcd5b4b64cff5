/*
 * Connects a HART plugin to the device the host hands it. The setter wraps that device in an
 * Mpc5Device and gives it to a Presenter, which refreshes the PluginGui. The plugin builds one
 * read transaction with Command230 and one write transaction with Command48, and turns device and
 * presenter values into a report section. SetPluginHost hooks the host's OnEndRead event so the
 * view refreshes after every host read. Both command builders read host.Modem, so the host has to
 * be set before either is called.
 */
using ConvertersLib;
using System;
using System.Collections.Generic;
using CommandTransactionLib;
using InterfacesLib;
using CommonsLib;
using HartUniversalCommandsLib;
using System.Resources;
using Mpc5CommandsLib;
using Mpc5CommandsLib.Commands;
using Mpc5ExtendedStatusPlugin.Resources;
using Resource = Mpc5ExtendedStatusPlugin.Resources.Resource;

namespace Mpc5ExtendedStatusPlugin
{
    #region Plugin

    /// <summary>
    /// Each PluginAssignment attribute is one matching key the host can use to pick this plugin,
    /// and each DeviceType attribute adds one more accepted device type code.
    /// </summary>
    [PluginAssignment("Protocol", "Hart")]
    [PluginAssignment("ManufacturerId", (byte)14)]
    [PluginAssignment("Priority", 17)]
    [PluginAssignment("DeviceType", (byte)123)]
    [PluginAssignment("DeviceType", (byte)118)]
    [PluginAssignment("DeviceType", (byte)119)]
    [PluginAssignment("DeviceType", (byte)120)]

    public class DevicePlugin : IDevicePlugin
    {
        /// <summary>
        /// Definitions and properties.
        /// </summary>

        private Mpc5Device device = null;
        private IPluginHost host;

        /// <summary>
        /// Created once in the constructor and bound to the presenter there, so the presenter and
        /// the returned Gui object always share this single instance.
        /// </summary>
        private PluginGui myGUI;
        private Presenter presenter;

        /// <summary>
        /// Created empty in the constructor and returned as-is by SaveConfig; LoadConfig ignores
        /// its argument, so nothing shown here fills this dictionary.
        /// </summary>
        private Dictionary<string, string> lConfigValues; // Dictionary to save/load your controls values

        //--------------------------------------------------------------------------------------------------------------


        public DevicePlugin()
        {
            myGUI = new PluginGui();    
            presenter = new Presenter(myGUI);

            lConfigValues = new Dictionary<string, string>();
        }

        /// <summary>
        /// Write-only, and a null value is ignored, which keeps the previous device. When the value
        /// implements IMPC5Device, its CPU software and hardware revisions go into the wrapper;
        /// otherwise only the base device is passed. A value that is not a HartUniversalDevice
        /// reaches the constructor as null.
        /// </summary>
        public IDevice Device
        {
            set
            {
                if (value != null)
                {
                    if (value is Mpc5CommandsLib.IMPC5Device)
                        device = new Mpc5Device(value as HartUniversalDevice,
                            ((Mpc5CommandsLib.IMPC5Device)value).CpuSoftwareRevision,
                            ((Mpc5CommandsLib.IMPC5Device)value).CpuHardwareRevision);
                    else
                        device = new Mpc5Device(value as HartUniversalDevice);

                    // The presenter gets the new device before UpdateView, so the refresh shows
                    // the new device's values rather than the old ones.
                    presenter.Device = device;

                    presenter.UpdateView();
                }
            }
        }

        /// <summary>
        /// Create commands for reading plugin data from external source.
        /// </summary>
        public ICollection<CommandTransactionLib.ICommand> GetReadCommands()
        {
            // Returns one Command230 transaction only when both a modem and a device exist, and an
            // empty collection otherwise, so nothing is sent before a device is set. The device is
            // cast to HartUniversalDeviceWrapper here and again in the report code.
            return (host.Modem != null && device != null)
                ? new ICommand[] 
                  {
                    new HartLongCommandTransaction(host.Modem, (HartUniversalDevice)device, new Command230((HartUniversalDeviceWrapper)device)) 
                  }
                : CommandsCollection.Empty;
        }

        /// <summary>
        /// Always builds one Command48 transaction, without the modem and device check used for
        /// reads.
        /// </summary>
        public ICollection<CommandTransactionLib.ICommand> GetWriteCommands()
        {
            return new ICommand[] { 
                new HartLongCommandTransaction(host.Modem, (HartUniversalDevice)device, new Command48((HartUniversalDevice)device)) 
            };
        }

        /// <summary>
        /// Elements are added in a fixed order inside one try block. If the fifth element throws,
        /// the handler shows a message and the section is still returned, holding only the first
        /// four elements.
        /// </summary>
        public ReportSection GetReportSection()
        {
            var content = new List<ReportElement>();

            try 
            {
                // The display text lists the indices of the set flags, and the raw flags value is
                // passed as the element's value.
                content.Add(new ReportElement(
                    Resource.AnalogFixedChannel,
                    "AnalogFixedChannel",
                    ConvertersLib.Converters.GetFlagsIndices(((HartUniversalDeviceWrapper)device).AnalogOutputFixed), 
                    ((HartUniversalDeviceWrapper)device).AnalogOutputFixed));

                content.Add(new ReportElement(
                    Resource.AnalogChannelSaturated,
                    "AnalogOutputSaturated",
                    ConvertersLib.Converters.GetFlagsIndices(((HartUniversalDeviceWrapper)device).AnalogOutputSaturated),
                    ((HartUniversalDeviceWrapper)device).AnalogOutputSaturated));

                // This element and the memory and diagnostic elements below carry only text, with
                // no separate raw value.
                content.Add(new ReportElement(Resource.ActiveAlarmFlags, "SSModFlags", presenter.SSMod.ToString()));

                content.Add(new ReportElement(
                    Resource.ConfigurationChangesCounter,
                    "ConfigChangesCtr",
                    presenter.ConfigurationChangesCounter.ToString(),
                    presenter.ConfigurationChangesCounter));

                content.Add(new ReportElement(Resource.AI_MemoryDiagnostics, "AI_MemoryDiagnostics", presenter.AiMemoryDiagnostics.ToString()));
                content.Add(new ReportElement(Resource.PB_MemoryDiagnostics, "PB_MemoryDiagnotics", presenter.PbMemoryDiagnostics.ToString()));
                content.Add(new ReportElement(Resource.PB_Diagnostics, "PB_Diagnotics", presenter.PbDiagnostics.ToString()));
                content.Add(new ReportElement(Resource.TB_MemoryDiagnostics, "TB_MemoryDiagnotics", presenter.TbMemoryDiagnostics.ToString()));
                content.Add(new ReportElement(Resource.SB_MemoryDiagnostics, "SB_MemoryDiagnotics", presenter.SbMemoryDiagnostics));
                content.Add(new ReportElement(Resource.SB_Diagnostics, "SB_Diagnostics", presenter.SbDiagnostics));

                // Operating mode descriptions come from the HartUniversalCommandsLib resource
                // manager, not from this plugin's resources.
                content.Add(new ReportElement(Resource.OperateMode1, "Operate mode 1", 
                    ConvertersLib.Enum.GetDescription(((HartUniversalDeviceWrapper)device).OperatingMode1, HartUniversalCommandsLib.Resource.ResourceManager), 
                    ((HartUniversalDeviceWrapper)device).OperatingMode1));

                content.Add(new ReportElement(Resource.OperateMode2, "Operate mode 2",
                    ConvertersLib.Enum.GetDescription(((HartUniversalDeviceWrapper)device).OperatingMode2, HartUniversalCommandsLib.Resource.ResourceManager), 
                    ((HartUniversalDeviceWrapper)device).OperatingMode2));

            }
            catch (Exception)
            {
                CommonsLib.MessageGenerator.DisplayMessage(Resource.ConfigFailed + Resource.TabLabel, Resource.ConfigFailed,
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
            }

            return new ReportSection(
                myGUI.TabLabel,
                "Device Status", 
                content);
        }

        /// <summary>
        /// Builds one element for a single flag of an enum value. The label is the flag's resource
        /// description and the key is the flag's name. The text and value are both the localized
        /// True or False for whether the flag is set.
        /// </summary>
        private ReportElement CreateReportSection(System.Enum value, System.Enum flag, System.Resources.ResourceManager resources)
        {
            return new ReportElement(
                ConvertersLib.Enum.GetDescription(flag, resources),
                flag.ToString(), 
                ToString(ConvertersLib.Enum.IsFlagSet(value, flag)),
                ToString(ConvertersLib.Enum.IsFlagSet(value, flag)));
        }

        private string ToString(bool value)
        {
            return (!value)
                ? Resource.False
                : Resource.True;
        }

        // ---------------------------------------

        public void SetPluginHost(IPluginHost pluginHost)
        {
            // Unsubscribe from the old host first, so a replaced host no longer triggers
            // refreshes. The presenter receives the same host in the next statement.
            if (host != null)
            {
                host.OnEndRead -= UpdateView;
            }

            this.host = presenter.Host = pluginHost;

            if (host != null)
            {
                host.OnEndRead += UpdateView;
            }
        }

        public event System.EventHandler DataChanged;

        /// <summary>
        /// Constant, so the host never sees invalid data from this plugin.
        /// </summary>
        public bool IsDataValid
        {
            get { return true; }
        }

        /// <summary>
        /// Constant, so the host never sees pending changes.
        /// </summary>
        public bool IsDataChanged
        {
            get { return false; }
        }

        public void Accept(PluginVisitor visitor)
        {
        }

        public Dictionary<string, string> SaveConfig() // save controls data
        {
            return lConfigValues;
        }

        public void LoadConfig(Dictionary<string, string> dValues)
        {
        }

        public string Name
        {
            get { return "DeviceStatus"; }
        }

        // ---------------------------------------
        // GUI stuff

        private void UpdateView(object sender)
        {
            // Runs from the host's OnEndRead and redraws the view from the values just read.
            presenter.UpdateView();
        }

        #region IDevicePlugin Members

        public object Gui
        {
            get { return myGUI; }
        }

        #endregion

        #region IDeviceProxyProvider Members

        /// <summary>
        /// Always returns null, and the setter discards what it is given.
        /// </summary>
        public object DeviceProxy
        {
            get
            {
                return null;
            }
            set
            {
            }
        }

        #endregion
    }

    #endregion
}
