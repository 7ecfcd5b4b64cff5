/*
 * Registers a HART device plugin whose only feature is a calibration menu entry. Clicking it
 * builds a WizardLogic over the host modem, the current device and the host. It starts the wizard
 * at the protection step, or at the lower point step when configured to skip protection. It then
 * copies precision from the visited decimal point plugin and shows the wizard modally. The plugin
 * supplies no read or write commands and always reports its data as valid and unchanged.
 * SetPluginHost and the Device setter have to run before the menu is used, since the click handler
 * reads both.
 */
using System;
using System.Collections.Generic;
using InterfacesLib;
using CommandTransactionLib;
using Mpc5CommandsLib;
using System.Windows.Forms;
using System.ComponentModel;
using HartProcessVariablePlugin;

namespace APCInputCalibrationPlugin
{
    /// <summary>
    /// Ties the plugin to the Hart protocol, one manufacturer id and six device type codes, at
    /// priority 20.
    /// </summary>
    [PluginAssignmentAttribute("Protocol", "Hart")]
    [PluginAssignmentAttribute("ManufacturerId", (byte)HartUniversalCommandsLib.ManufacturesInformation.ManufacturersIdentification.Garnonor)]
    [PluginAssignmentAttribute("DeviceType", (byte)Mpc5CommandsLib.Mpc5Device.DeviceTypeCode.Mpc5 )]
    [PluginAssignmentAttribute("DeviceType", (byte)Mpc5CommandsLib.Mpc5Device.DeviceTypeCode.MarkII)]
    [PluginAssignmentAttribute("DeviceType", (byte)Mpc5CommandsLib.Mpc5Device.DeviceTypeCode.DpcMarkII)]
    [PluginAssignmentAttribute("DeviceType", (byte)Mpc5CommandsLib.Mpc5Device.DeviceTypeCode.PpcMarkII)]
    [PluginAssignmentAttribute("DeviceType", (byte)Mpc5CommandsLib.Mpc5Device.DeviceTypeCode.Apc)]
    [PluginAssignmentAttribute("DeviceType", (byte)Mpc5CommandsLib.Mpc5Device.DeviceTypeCode.RPC)]
    [PluginAssignmentAttribute("Priority", 20)]


    public class DevicePlugin : IDevicePlugin, IConfigurableDecimalPointPluginVisitor
    {
        private Mpc5Device device;
        private PluginGui pluginControl;
        private IPluginHost host;

        public DevicePlugin()
        {
            this.pluginControl = new PluginGui();
            this.lConfigValues = new Dictionary<string, string>();
            this.pluginControl.CalibrationMenuItemClicked += new EventHandler(pluginControl_CalibrationMenuItemClicked);
        }

        private void pluginControl_CalibrationMenuItemClicked(object sender, EventArgs e)
        {
            CalibrationWizard.WizardLogic wizardLogic = new CalibrationWizard.WizardLogic(this.host.Modem, this.device, this.host);
            CommonWizard.WizardView wizard = new CommonWizard.WizardView();
            
            CommonWizard.IStep step;
            // The SkipFirstStep setting from LoadConfig decides whether the protection step is
            // shown first.
            if (!this.SkipProtectionStep)
            {
                step = new CalibrationWizard.ProtectionStep.ProtectionPresenter(wizardLogic);
            }
            else
            {
                step = new CalibrationWizard.LowerPointStep.SetLowerPointValuePresenter(wizardLogic);
            }
            var wp = new CommonWizard.WizardPresenter(wizard, step);
            wp.WizardTitle = Properties.Resource.CalibrationOfAPC2000Converter;

            if (hartProcessVariablePlugin != null)
            {
                // The wizard shows one more decimal than the visited plugin: 2 gives 3 and format
                // "0.000". A value of 7 would give 8, which the setter ignores, leaving the
                // default 3.
                wizardLogic.DecimalPoint = hartProcessVariablePlugin.DecimalPoint + 1;
            }
            
            // ShowDialog returns only when the dialog closes, and the wizard is disposed only on
            // Cancel.
            if (((DialogResult)wizard.ShowDialog()) == DialogResult.Cancel)
            {
                ((Component)wizard).Dispose();
            }
        }

        void wizardPresenter_OnCancel(object sender, EventArgs e)
        {
        }

        #region IDevicePlugin Members

        public IDevice Device
        {
            // A device that is not a HartUniversalDevice becomes null; a HartUniversalDevice that
            // is not an Mpc5Device throws an InvalidCastException.
            set { this.device = (Mpc5Device)(value as HartUniversalCommandsLib.HartUniversalDevice); }
        }

        public ICollection<ICommand> GetReadCommands()
        {
            return CommandsCollection.Empty ;
        }

        public ICollection<ICommand> GetWriteCommands()
        {
            return CommandsCollection.Empty;
        }

        public ReportSection GetReportSection()
        {
            return new ReportSection();
        }
        #endregion

        #region IPluginGui Members
        public event EventHandler DataChanged;

        public void SetPluginHost(IPluginHost pluginHost)
        {
            this.host = pluginHost;
        }

        #endregion

        #region IPlugin Members

        public bool IsDataValid
        {
            get { return true; }
        }

        public bool IsDataChanged
        {
            get { return false; }
        }

        #endregion

        #region IAcceptable Members

        public void Accept(PluginVisitor visitor)
        {
        }

        #endregion

        #region IGuiContainer Members

        public object Gui
        {
            get { return this.pluginControl; }
        }

        #endregion

        private Dictionary<string, string> lConfigValues = null;

        #region IConfigurable Members

        public Dictionary<string, string> SaveConfig()
        {
            // Returns the dictionary created in the constructor; SkipProtectionStep is not put
            // into it.
            return this.lConfigValues;
        }

        bool SkipProtectionStep;
        public void LoadConfig(Dictionary<string, string> dValues)
        {
            // A missing SkipFirstStep key leaves the current setting, which is false by default.
            if (dValues.ContainsKey("SkipFirstStep"))
            {
                SkipProtectionStep = GetBoolValue(dValues["SkipFirstStep"], false);
            }
        }

        bool GetBoolValue(string name, bool defaultValue)
        {
            bool result = defaultValue;
            Raport2.Boolean.TryParse(name, out result);
            return result;
        }

        #endregion

        #region IPlugin Members


        public string Name
        {
            get { return "APCInputCalibrationPlugin"; }
        }

        #endregion

        #region IProxyManagement Members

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
        private IConfigurableDecimalPointPlugin hartProcessVariablePlugin = null;

        #region IConfigurableDecimalPointPluginVisitor Members

        /// <summary>
        /// Stores the plugin reached by the visitor; until this is called, the wizard keeps its
        /// default precision.
        /// </summary>
        public void Visit(IConfigurableDecimalPointPlugin p)
        {
            this.hartProcessVariablePlugin = p;
        }

        #endregion
    }
}
