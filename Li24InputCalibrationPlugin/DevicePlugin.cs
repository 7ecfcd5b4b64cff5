using System;
using System.Collections.Generic;
using CommandExeLib;
using CommandTransactionLib;
using Li24HartCommandsLib;
using HartUniversalCommandsLib;
using InterfacesLib;
using Li24InputCalibrationPlugin.CalibrationWizard;
using Li24InputCalibrationPlugin.CalibrationWizard.CalibrateZeroStep;
using Progress;
using HartProcessVariablePlugin;
using Resource = Li24InputCalibrationPlugin.Properties.Resource;

namespace Li24InputCalibrationPlugin
{
	/// <summary>
	/// Attribute values that tie this plugin to HART devices matching the given manufacturer,
	/// device type and hardware revision range, with a priority value.
	/// </summary>
	[PluginAssignmentAttribute("Protocol", "Hart")]
	[PluginAssignmentAttribute("ManufacturerId", (byte) 188)]
	[PluginAssignmentAttribute("DeviceTypeWithHardwareRevisionInRange", new byte[] {122, 8, 16})]
    [PluginAssignmentAttribute("Priority", 20)]
    public class DevicePlugin : IDevicePlugin, IConfigurableDecimalPointPluginVisitor
	{
	    private readonly Dictionary<string, string> lConfigValues;
	    private readonly PluginGui pluginControl;
        private bool SkipProtectionStep = false;

        private Li24HartDevice device;
	    private IPluginHost host;
        private IConfigurableDecimalPointPlugin hartProcessVariablePlugin;

	    public DevicePlugin()
        {
            pluginControl = new PluginGui();
            lConfigValues = new Dictionary<string, string>();

            pluginControl.CalibrationMenuItemClicked += pluginControl_CalibrationMenuItemClicked;
        }

        public ICollection<ICommand> GetReadCommands() { return CommandsCollection.Empty; }

        public ICollection<ICommand> GetWriteCommands() { return CommandsCollection.Empty; }

        public ReportSection GetReportSection() { return new ReportSection(); }

        public IDevice Device
        {
            // An object that is not a HartUniversalDevice gives null; a HartUniversalDevice that
            // is not a Li24HartDevice throws an InvalidCastException at the cast.
            set { device = (Li24HartDevice)(value as HartUniversalDevice); }
        }

        public void SetPluginHost(IPluginHost pluginHost) { host = pluginHost; }

        public event EventHandler DataChanged;

        public bool IsDataValid { get { return true; } }

        public bool IsDataChanged { get { return false; } }

        public void Accept(PluginVisitor visitor) {  }

        public object Gui { get { return pluginControl; } }

        public Dictionary<string, string> SaveConfig()
        {
            return lConfigValues;
        }

        public void LoadConfig(Dictionary<string, string> dValues)
        {
            // Without the key, the flag keeps its current value, which is false on a new instance.
            if (dValues.ContainsKey("SkipFirstStep"))
            {
                SkipProtectionStep = GetBoolValue(dValues["SkipFirstStep"], false);
            }
        }

        public string Name
        {
            get { return "Li24InputCalibrationPlugin"; }
        }

        public object DeviceProxy
        {
            get { return null; }
            set {  }
        }

        // Stores the decimal-point plugin so the next wizard can show one more decimal place than
        // it does.
        public void Visit(IConfigurableDecimalPointPlugin p)
        {
            hartProcessVariablePlugin = p;
        }

        private void pluginControl_CalibrationMenuItemClicked(object sender, EventArgs e)
	    {
            // Each click creates a new WizardLogic and wizard view, so no wizard state carries
            // over between runs.
            WizardLogic wizardLogic = new WizardLogic(host.Modem, device, host);
            CommonWizard.WizardView wizardView = new CommonWizard.WizardView();

            CommonWizard.IStep firstStep;
            if (!SkipProtectionStep)
            {
                firstStep = new CalibrationWizard.ProtectionStep.ProtectionPresenter(wizardLogic);
            }
            else
            {
                firstStep = new CalibrateZeroPresenter(wizardLogic);
            }

            CommonWizard.WizardPresenter wizardPresenter = new CommonWizard.WizardPresenter(wizardView, firstStep);
            wizardPresenter.WizardTitle = Resource.CalibrationOfAPC2000Converter;

            if (hartProcessVariablePlugin != null)
            {
                // One extra digit over the process variable's setting, for example 2 gives
                // DecimalPoint 3 and the format "0.000".
                wizardLogic.DecimalPoint = hartProcessVariablePlugin.DecimalPoint + 1;
            }

            // The view is disposed only when the dialog closes with Cancel.
            if (wizardView.ShowDialog() == System.Windows.Forms.DialogResult.Cancel)
            {
                wizardView.Dispose();
            }
	    }

        private void wizardPresenter_OnCancel(object sender, EventArgs e) {
        }

        private bool GetBoolValue(string name, bool defaultValue)
        {
            bool result = defaultValue;
            // TryParse writes false when parsing fails, so text that cannot be parsed gives false.
            Boolean.TryParse(name, out result);
            return result;
        }

    }
}
