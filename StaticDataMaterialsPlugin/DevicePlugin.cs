/*
 * Connects a set of HART devices with one manufacturer id to a view that shows static material
 * data, and supplies the device reads that fill that data. The host first passes itself through
 * SetPluginHost and then passes the device through the Device setter. GetReadCommands wraps
 * commands 128, 233 and 235 in transactions on the host's modem. When the host raises OnEndRead,
 * the presenter redraws the GUI from the device. GetReportSection turns the same device properties
 * into report elements, with enum values shown by their localized descriptions.
 */
using System;
using System.Collections.Generic;
using CommandTransactionLib;
using ConvertersLib;
using HartUniversalCommandsLib;
using InterfacesLib;
using StaticDataMaterialLib;
using Enum = ConvertersLib.Enum;

namespace StaticDataMaterialsPlugin
{
    /// <summary>
    /// The protocol and manufacturer id are given once, and each DeviceType attribute adds one more
    /// device type code to the assignment.
    /// </summary>
    [PluginAssignment("Protocol", "Hart")]
    [PluginAssignment("ManufacturerId", (byte)14)]
    [PluginAssignment("DeviceType", (byte)127)]
    [PluginAssignment("DeviceType", (byte)124)]
    [PluginAssignment("DeviceType", (byte)125)]
    [PluginAssignment("DeviceType", (byte)123)]
    [PluginAssignment("DeviceType", (byte)120)]
    [PluginAssignment("DeviceType", (byte)119)]
    [PluginAssignment("DeviceType", (byte)118)]
    public class DevicePlugin : IDevicePlugin
    {      
        /// <summary>
        /// Null until the Device setter receives a non-null value, and the same object is handed to
        /// the presenter.
        /// </summary>
        private StaticDataMaterialsDeviceExtension device;
        private IPluginHost host;
        private PluginGui gui;
        private Presenter presenter;

        private Dictionary<string,string> lConfigValues;

        /// <summary>
        /// The GUI and presenter are created before any host or device exists, so the Gui property
        /// can be read straight after construction.
        /// </summary>
        public DevicePlugin()
        {
            gui = new PluginGui();
            presenter = new Presenter(gui, this);

            lConfigValues = new Dictionary<string, string>();
        }       

        #region Implementation of IDevicePlugin

        public IDevice Device
        {
            set
            {
                // A null value is ignored, so the previously assigned device and view stay in
                // place.
                if (value != null)
                {
                    device = (StaticDataMaterialsDeviceExtension)(value as HartUniversalDevice);
                    // The presenter gets the new device before UpdateView, so the refresh already
                    // shows the new device.
                    presenter.Device = device;
                    presenter.UpdateView();
                }
            }
        }
       
        public ICollection<ICommand> GetReadCommands()
        {
            // Returns null rather than an empty collection when no device has been set or the host
            // has no modem, so callers must check for null.
            if ((device != null) && (host.Modem != null))
            {                            
                // Each transaction wraps one command built from the current device, in the order
                // 128, 233, 235, on the modem the host holds at the time of this call.
                return new ICommand[] {
                    new HartLongCommandTransaction(host.Modem, device, new Command128(device)),
                    new HartLongCommandTransaction(host.Modem, device, new Command233(device)),
                    new HartLongCommandTransaction(host.Modem, device, new Command235(device))};
            }
            else
            {
                return null;
            }
        }

        public ICollection<ICommand> GetWriteCommands()
        {
            // Every property here is read-only, so there are no write commands.
            return CommandsCollection.Empty;
        }

        /// <summary>
        /// Get device information for loggin / report functionality   
        /// </summary>        
        public ReportSection GetReportSection()
        {
            // The list is created outside the try block, so elements added before a failure stay
            // in the report. If the fifth property throws, for example, the first four are still
            // returned.
            List<ReportElement> lstReportElements = new List<ReportElement>();
            try
            {
                lstReportElements.Add(new ReportElement(Resources.Resource.lblProcessConnectionType, "ProcessConnectionType", Enum.GetDescription(device.ProcessConnectionType, StringRes.ResourceManager), device.ProcessConnectionType));
                lstReportElements.Add(new ReportElement(Resources.Resource.lblProcessConnectionMaterial, "ProcessConnectionMaterial", Enum.GetDescription(device.ProcessConnectionMaterial, StringRes.ResourceManager), device.ProcessConnectionMaterial));
                lstReportElements.Add(new ReportElement(Resources.Resource.lblORingMaterial, "ORingMaterial", Enum.GetDescription(device.ORingMaterial, StringRes.ResourceManager), device.ORingMaterial));
                lstReportElements.Add(new ReportElement(Resources.Resource.lblSensorFillingFluid, "SensorFillingFluid", Enum.GetDescription(device.SensorFillingFluid, StringRes.ResourceManager), device.SensorFillingFluid));

                lstReportElements.Add(new ReportElement(Resources.Resource.lblNominalMeasuringRange, "NominalMeasuringRange", Enum.GetDescription(device.NominalMeasuringRange, StringRes.ResourceManager), device.NominalMeasuringRange));
                lstReportElements.Add(new ReportElement(Resources.Resource.lblStaticPressure, "StaticPressure", Enum.GetDescription(device.StaticPressure, StringRes.ResourceManager), device.StaticPressure));

                lstReportElements.Add(new ReportElement(Resources.Resource.lblDiaphragmSealSize, "DiaphragmSealSize", Enum.GetDescription(device.DiaphragmSealSize, StringRes.ResourceManager), device.DiaphragmSealSize));
                lstReportElements.Add(new ReportElement(Resources.Resource.lblFlangeType, "FlangeType", Enum.GetDescription(device.FlangeType, StringRes.ResourceManager), device.FlangeType));
                lstReportElements.Add(new ReportElement(Resources.Resource.lblDiaphragmMaterial, "DiaphragmMaterial", Enum.GetDescription(device.SealDiaphragmMaterial, StringRes.ResourceManager), device.SealDiaphragmMaterial));
                lstReportElements.Add(new ReportElement(Resources.Resource.lblContactFaceMaterial, "ContactFaceMaterial", Enum.GetDescription(device.SealContactFaceMaterial, StringRes.ResourceManager), device.SealContactFaceMaterial));
                lstReportElements.Add(new ReportElement(Resources.Resource.lblFillingFluid, "FillingFluid", Enum.GetDescription(device.SealFillingFluid, StringRes.ResourceManager), device.SealFillingFluid));
                lstReportElements.Add(new ReportElement(Resources.Resource.lblNominalPressure, "NominalPressure", Enum.GetDescription(device.NominalPressure, StringRes.ResourceManager), device.NominalPressure));
                lstReportElements.Add(new ReportElement(Resources.Resource.lblLengthCapillaryH, "LengthCapillaryH", Enum.GetDescription(device.LengthCapillaryH, StringRes.ResourceManager), device.LengthCapillaryH));
                lstReportElements.Add(new ReportElement(Resources.Resource.lblLengthCapillaryL, "LengthCapillaryL", Enum.GetDescription(device.LengthCapillaryL, StringRes.ResourceManager), device.LengthCapillaryL));
                lstReportElements.Add(new ReportElement(Resources.Resource.lblConfigurationOfSeal, "ConfigurationOfSeal", Enum.GetDescription(device.ConfigurationOfSeal, StringRes.ResourceManager), device.ConfigurationOfSeal));
                // The separator and manifold codes are passed as they are, both as display text
                // and as value, with no enum description lookup.
                lstReportElements.Add(new ReportElement(Resources.Resource.lblSeparatorCode, "SeparatorCode", device.SeparatorCode, device.SeparatorCode));

                lstReportElements.Add(new ReportElement(Resources.Resource.lblManifoldCode, "ManifoldCode", device.ManifoldCode, device.ManifoldCode));
            }
            catch (Exception)
            {
                // Any exception while reading the properties, including one from a device that was
                // never set, ends in this warning, which names the plugin's tab label.
                CommonsLib.MessageGenerator.DisplayMessage(Resources.Resource.ConfigFailed + gui.TabLabel,
                                                          Resources.Resource.ConfigFailedLabel,
                                                          System.Windows.Forms.MessageBoxButtons.OK,
                                                          System.Windows.Forms.MessageBoxIcon.Warning);
            }
            
            // The section is always returned, even after a failure, and then holds only the
            // elements added before it.
            return new ReportSection(gui.TabLabel, "Static data materials", lstReportElements);
        }

        public void SetPluginHost(IPluginHost pluginHost)
        {
            // The handler is removed from the old host before the switch, so an old host no longer
            // refreshes this view and a repeated call does not subscribe twice.
            if (host != null)
            {
                host.OnEndRead -= UpdateView;
            }
            // The presenter and this plugin are given the same host in one step.
            host = presenter.Host = pluginHost;
            if (host != null)
            {
                host.OnEndRead += UpdateView;
            }
        }
        /// <summary>
        /// Runs after each host read completes, so the GUI shows the values that the read commands
        /// just loaded into the device.
        /// </summary>
        private void UpdateView(object sender)
        {
            if (presenter != null)
            {
                presenter.UpdateView();
            }
        }
        #endregion

        #region Implementation of IAcceptable
        /// <summary>
        /// This class never raises the event.
        /// </summary>
        public event EventHandler DataChanged;

        /// <summary>
        /// Nothing here is edited, so the data is always reported as valid.
        /// </summary>
        public bool IsDataValid
        {
            get { return true; }
        }

        /// <summary>
        /// Always reports unchanged, so the host never treats this plugin as having pending edits.
        /// </summary>
        public bool IsDataChanged
        {
            get { return false; }
        }
        #endregion

        #region Implementation of IVisitable
        public void Accept(PluginVisitor visitor)
        {
            
        }
        #endregion

        #region Implementation of IPlugin
        public object Gui
        {
            get { return gui; }
        }

        /// <summary>
        /// Return configuration values.   
        /// </summary>
        public Dictionary<string, string> SaveConfig()
        {
            // Returns the dictionary instance created in the constructor, not a copy, and nothing
            // in this class adds entries to it.
            return lConfigValues;
        }

        public void LoadConfig(Dictionary<string, string> dValues)
        {
        }

       
        public string Name
        {
            get { return "StaticDataMaterialsPlugin"; }
        }

        public object DeviceProxy
        {
            // The assigned value is discarded, and the getter always returns null.
            set { }

            get { return null; }
        }
       
        #endregion
    }
}
