/*
 * Plugin that adds a sensor calibration menu entry for the HART devices matched by its assignment
 * attributes and launches the calibration wizard. The wizard opens from a menu click or from a
 * Replace calibration event received through the host's event aggregator. Either way it builds a
 * WizardLogic for the current device and the host modem, picks the code-check step or the
 * input-type step as the first step, and shows the wizard modally. A visited process-variable
 * plugin supplies the decimal point, used with one extra digit. SetPluginHost must run before the
 * wizard opens or read commands are built, because both use the host. Dispose ends the aggregator
 * subscription.
 */
namespace APT2kInputCalibrationPlugin
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using APT2kInputCalibrationPlugin;
    using CalibrationRuner;
    using CommandExeLib;
    using CommandTransactionLib;
    using CommonsLib;
    using CommonWizard;
    using ConvertersLib;
    using DevExpress.XtraEditors;
    using Li24HartCommandsLib;
    using HartProcessVariablePlugin;
    using HartUniversalCommandsLib;
    using InterfacesLib;
    using PluginGuiInterface;
    using Progress;
    using ValueWithUnitLib;
    using ProtectionStep = APT2kInputCalibrationPlugin.CalibrationWizard.ProtectionStep;

    [PluginAssignment("Protocol", "Hart")]
    [PluginAssignment("Priority", 20)]
    [PluginAssignment("ManufacturerId", (byte)188)]
    [PluginAssignment("DeviceType", (byte)121)]
    [PluginAssignment("DeviceType", (byte)117)]
    [PluginAssignment("DeviceType", (byte)116)]
    [PluginAssignment("DeviceTypeWithHardwareRevisionInRange", new byte[] { 122, 17, 255 })]
    public class DevicePlugin : IDevicePlugin, IConfigurableDecimalPointPluginVisitor, ISubscriber<CalibrationRunerStruct>, IDisposable
    {
        private readonly Dictionary<string, string> lConfigValues;
        private readonly PluginGui pluginControl;
        // When true, the wizard starts at the input-type step and skips the code check.
        private bool SkipProtectionStep = false;
        private Li24HartDevice device;
        private IConfigurableDecimalPointPlugin hartProcessVariablePlugin;
        private IPluginHost host;
        private IDisposable _subscriber;

        public void Visit(IConfigurableDecimalPointPlugin p)
        {
            this.hartProcessVariablePlugin = p;
        }


        public DevicePlugin()
        {
            this.pluginControl = new PluginGui();
            this.lConfigValues = new Dictionary<string, string>();
            this.pluginControl.SensorCalibrationMenuItemClicked += this.PluginControlOnSensorCalibrationMenuItemClicked;
        }

        private void PluginControlOnSensorCalibrationMenuItemClicked(object sender, EventArgs eventArgs)
        {
            // Without a host there is no modem, so the click is ignored.
            if (this.host != null)
            {
                var wizardLogic = new CalibrationWizard.WizardLogic(this.host.Modem, this.device, this.host);
                var view = new WizardView();
                IStep firstStep;

                if (!SkipProtectionStep)
                {
                    firstStep = new ProtectionStep.ProtectionPresenter(wizardLogic);
                }
                else
                {
                    firstStep = new CalibrationWizard.InputTypeCalibrationStep.InputTypeCalibrationPresenter(wizardLogic);
                }
                new WizardPresenter(view, firstStep)
                {
                    WizardTitle = Properties.Resources.SensorCalibration,
                };

                if (this.hartProcessVariablePlugin != null)
                {
                    // For example, a process-variable plugin showing 2 decimals gives the wizard 3
                    // decimals, "0.000". A result of 8 or more is rejected by the DecimalPoint
                    // setter, which keeps its default of 3.
                    wizardLogic.DecimalPoint = this.hartProcessVariablePlugin.DecimalPoint + 1;
                }

                // ShowDialog blocks until the wizard closes. The view is disposed here only when
                // the result is Cancel.
                if (view.ShowDialog() == DialogResult.Cancel)
                    view.Dispose();
            }
        }

        // Only Replace events open the wizard. Because the wizard is modal, OnFinish runs only
        // after the user has closed it.
        public void OnEventHandler(CalibrationRunerStruct e)
        {
            if (e.Type == CalibrationType.Replace)
            {
                PluginControlOnSensorCalibrationMenuItemClicked(this, EventArgs.Empty);
                e.OnFinish?.Invoke();
            }
        }

        #region Implementation of IPlugin

        // Returns the internal dictionary itself. Nothing in this class adds entries, so it stays
        // empty.
        public Dictionary<string, string> SaveConfig()
        {
            return this.lConfigValues;
        }

        public void LoadConfig(Dictionary<string, string> dValues)
        {
        }

        public string Name
        {
            get
            {
                return "APT2kInputCalibrationPlugin";
            }
        }

        public object Gui
        {
            get
            {
                return this.pluginControl;
            }
        }

        public IDevice Device
        {
            set
            {
                // A value that is not a HartUniversalDevice becomes null. A HartUniversalDevice
                // that is not an Li24HartDevice makes the cast throw InvalidCastException.
                this.device = (Li24HartDevice)(value as HartUniversalDevice);
            }
        }

        // Uses the host's modem, so SetPluginHost must already have run; the read list is a single
        // Command145 transaction.
        public ICollection<ICommand> GetReadCommands()
        {
            return new ICommand[]
                {
                    new HartLongCommandTransaction(this.host.Modem, this.device, new Command145(this.device))
                };
        }

        public ICollection<ICommand> GetWriteCommands()
        {
            return CommandsCollection.Empty;
        }

        public ReportSection GetReportSection()
        {
            return default(ReportSection);
        }

        #endregion

        #region Implementation of IModuleViewWithPluginHost

        public void SetPluginHost(IPluginHost pluginHost)
        {
            this.host = pluginHost;
            // The plugin subscribes to calibration events only when the host also implements
            // IEventAggregator. The returned token is kept so Dispose can unsubscribe.
            if (this.host is IEventAggregator ag)
            {
                this._subscriber = ag.Subscribe(this);
            }
        }

        #endregion

        #region Implementation of IModuleView

        public event EventHandler DataChanged;

        public bool IsDataValid
        {
            get
            {
                return true;
            }
        }

        public bool IsDataChanged
        {
            get
            {
                return false;
            }
        }

        #endregion

        #region Implementation of IAcceptable

        public void Accept(PluginVisitor visitor)
        {
        }
        #endregion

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

        public void Dispose()
        {
            // Does nothing when no subscription was made.
            _subscriber?.Dispose();
        }
    }
}
