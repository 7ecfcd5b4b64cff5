/*
 * Connects the common-functions plugin view to device operations. The constructor subscribes to
 * each view button event. Each handler then either opens a modal wizard, built from a logic
 * object, a first-step presenter and a WizardPresenter, or asks a Yes/No question and queues HART
 * command transactions on the host. Device, modem and host are assigned through internal
 * properties after construction and are read only when a handler runs, so they must be set before
 * the user clicks. UpdateView enables the view's controls once a device is known.
 */
using System;
using InterfacesLib;
using CommandExeLib;
using CommandTransactionLib;
using System.Windows.Forms;
using HartUniversalCommandsLib;
using HartCommonFunctionsPlugin.TrimDACWizard;
using HartCommonFunctionsPlugin.FixedCurrentInLineModeWizard;
using HartCommonFunctionsPlugin.SetRangeWizard;
using HartCommonPracticeDevicePlugin;
using HartProcessVariablePlugin;
using CommonWizard;

namespace HartCommonFunctionsPlugin
{
    public class Presenter
    {
        #region Atributes
        private IPluginView view;
        private HartUniversalDevice device;
        private IModem modem;
        private IPluginHost host;

        #endregion

        #region Public members

        #region Constructor & Destructor

        /// <summary>
        /// Only wires up view events. The device, modem and host fields remain null here until the
        /// owner assigns Device, Modem and Host.
        /// </summary>
        public Presenter(IPluginView v)
        {
            this.view = v;
            view.SetFixedCurrentWizardClicked += view_SetFixedCurrentWizardClicked;
            view.TrimDacWizardClicked += view_TrimDacWizardClicked;
            view.ResetClicked += view_ResetClicked;
            view.ConfigurationChangedFlagResetClicked += view_ConfigurationChangedFlagResetClicked;
            view.SetRangeWithAssignedValuesClicked += view_SetRangeWithAssignedValuesClicked;
            view.SetPVZeroClicked += view_SetPVZeroClicked;
            view.SetDampingValueClicked += view_SetDampingValueClicked;
        }

        #endregion

        /// <summary>
        /// Follows the same logic, view, first-step and WizardPresenter pattern as the other
        /// wizards, but skips the continuous-reading check. The dialog is disposed only when
        /// ShowDialog returns Cancel.
        /// </summary>
        void view_SetDampingValueClicked(object sender, EventArgs e)
        {
            SetDampingValueWizard.WizardLogic _logic = new SetDampingValueWizard.WizardLogic(modem, device, host);
            WizardView _wizardView = new WizardView();
            SetDampingValueWizard.StepNo1Presenter _firstStep = new SetDampingValueWizard.StepNo1Presenter(_logic);
            WizardPresenter _wizard = new WizardPresenter(_wizardView, _firstStep);
            _wizard.WizardTitle = SetDampingValueWizard.DampingValueWizard.DampingValueWizardDesc;
            if (_wizardView.ShowDialog() == DialogResult.Cancel)
            {
                _wizardView.Dispose();
            }
        }


        #region Clicked Events
        private void view_SetFixedCurrentWizardClicked(object sender, EventArgs e)
        {
            bool _showWizard = true;
            // The fixed-current wizard is refused while the process-variable plugin reports
            // continuous reading. A null plugin reference counts as not reading, so the wizard
            // opens.
            if (PluginContinousReading != null && PluginContinousReading.ContinousReading)
            {
                _showWizard = false;
                MessageBox.Show(Properties.Resource.ContinousReadingMustBeDisabled);
            }
            if (_showWizard)
            {
                FixedCurrentInLineModeWizard.WizardLogic _logic = new FixedCurrentInLineModeWizard.WizardLogic(modem, device, host);
                WizardView _wizardView = new WizardView();
                FixedCurrentInLineModeWizard.StepNo1Presenter _firstStep = new FixedCurrentInLineModeWizard.StepNo1Presenter(_logic);
                WizardPresenter _wizard = new WizardPresenter(_wizardView, _firstStep);
                _wizard.WizardTitle = Properties.Resource.FixedCurrentModeWizardDesc;
                if (_wizardView.ShowDialog() == DialogResult.Cancel)
                {
                    _wizardView.Dispose();
                }
            }
        }

        private void view_TrimDacWizardClicked(object sender, EventArgs e)
        {
            bool _showWizard = true;
            // Uses the same guard as the fixed-current wizard, so trimming is blocked while
            // continuous reading is on.
            if (PluginContinousReading != null && PluginContinousReading.ContinousReading)
            {
                _showWizard = false;
                MessageBox.Show(Properties.Resource.ContinousReadingMustBeDisabled);
            }
            if (_showWizard)
            {
                TrimDACWizard.WizardLogic _logic = new TrimDACWizard.WizardLogic(modem, device, host);
                WizardView _wizardView = new WizardView();
                TrimDACWizard.StepNo1Presenter _firstStep = new TrimDACWizard.StepNo1Presenter(_logic);
                WizardPresenter _wizard = new WizardPresenter(_wizardView, _firstStep);
                _wizard.WizardTitle = Properties.Resource.TrimDacWizardDesc;
                if (_wizardView.ShowDialog() == DialogResult.Cancel)
                {
                    _wizardView.Dispose();
                }
            }
        }
        private void view_ResetClicked(object sender, EventArgs e)
        {
            // Command42 is sent only on Yes. It is wrapped in a HartLongCommandTransaction and
            // handed to the host as a one-element batch.
            if (MessageBox.Show(Properties.Resource.TransmitterResetQuestion, Properties.Resource.Confirmation, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
            {
                Command42 command42 = new Command42(device);
                HartLongCommandTransaction transaction42 = new HartLongCommandTransaction(modem, device, command42);
                host.DoCommands(new ICommand[] { transaction42 });
            }
        }
        private void view_ConfigurationChangedFlagResetClicked(object sender, EventArgs e)
        {
            if (MessageBox.Show(Properties.Resource.ResetChangedFlagQuestion, Properties.Resource.Confirmation, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
            {
                // Command38 and Command48 are submitted together, in that order, in a single
                // DoCommands call.
                Command38 command38 = new Command38(device);
                HartLongCommandTransaction transaction38 = new HartLongCommandTransaction(modem, device, command38);

                Command48 command48 = new Command48(device);
                // This transaction takes its modem from host.Modem rather than from the modem
                // field used for command 38.
                HartLongCommandTransaction transaction48 = new HartLongCommandTransaction(host.Modem, device, command48);
                host.DoCommands(new ICommand[] { transaction38, transaction48 });
            }
        }
        private void view_SetRangeWithAssignedValuesClicked(object sender, EventArgs e)
        {
            SetRangeWizard.WizardLogic _logic = new SetRangeWizard.WizardLogic(modem, device, host);
            WizardView _wizardView = new WizardView();
            SetRangeWizard.FirstStepPresenter _firstStep = new SetRangeWizard.FirstStepPresenter(_logic);
            // For this wizard, FirstStepPresenter moves to later pages by calling SetStep on the
            // WizardPresenter.
            WizardPresenter _wizard = new WizardPresenter(_wizardView, _firstStep);
            _wizard.WizardTitle = Properties.Resource.SetRangeWithAssignedValues;
            // A Cancel result disposes the dialog. If a common-practice plugin is attached, it
            // then re-reads its values through ReadValuesFromCommand15.
            if (_wizardView.ShowDialog() == DialogResult.Cancel)
            {
                _wizardView.Dispose();
                if (CommonPracticeDevicePlugin != null)
                {
                    CommonPracticeDevicePlugin.ReadValuesFromCommand15();
                }
            }
        }

        private void UpdateCommonPracticeDevicePluginView()
        {
            if (CommonPracticeDevicePlugin != null)
            {
                CommonPracticeDevicePlugin.UpdateView();
            }
        }

        private void view_SetPVZeroClicked(object sender, EventArgs e)
        {
            // Same wizard pattern as set-range, with no continuous-reading guard and no follow-up
            // read on Cancel.
            SetPVZeroWizard.WizardLogic _logic = new SetPVZeroWizard.WizardLogic(modem, device, host);
            WizardView _wizardView = new WizardView();
            SetPVZeroWizard.FirstStepPresenter _firstStep = new SetPVZeroWizard.FirstStepPresenter(_logic);
            WizardPresenter _wizard = new WizardPresenter(_wizardView, _firstStep);
            _wizard.WizardTitle = Properties.Resource.SetPVZeroDescription;
            if (_wizardView.ShowDialog() == DialogResult.Cancel)
            {
                _wizardView.Dispose();
            }
        }
        #endregion

        #endregion

        #region Internals

        /// <summary>
        /// Set by the owner after construction. Every handler passes this device to wizard logic or
        /// to the commands it builds.
        /// </summary>
        internal HartUniversalDevice Device
        {
            get { return device; }
            set { device = value; }
        }

        internal IModem Modem
        {
            get { return modem; }
            set { modem = value; }
        }

        internal IPluginHost Host
        {
            get { return host; }
            set { host = value; }
        }

        /// <summary>
        /// Optional. When it is null, the continuous-reading guard in the fixed-current and
        /// trim-DAC handlers lets the wizard open.
        /// </summary>
        public HartProcessVariablePlugin.IHartProcessVariablePluginAPI PluginContinousReading;

        /// <summary>
        /// Optional. When it is set, a cancelled set-range wizard triggers a command-15 re-read on
        /// it.
        /// </summary>
        public HartCommonPracticeDevicePlugin.DevicePlugin CommonPracticeDevicePlugin
        {
            get;
            set;
        }

        #endregion

        #region IPluginController Members

        public ReportSection GetReportSection()
        {
            return default(ReportSection);
        }

        /// <summary>
        /// Checks the passed device but enables this presenter's own view.
        /// </summary>
        public void UpdateView(HartUniversalCommandsLib.IHartUniversalDevice device)
        {
            UpdateView(device, this.view);
        }

        /// <summary>
        /// The opposite pairing: the stored device field is checked against the view passed in.
        /// </summary>
        public void UpdateView(IPluginView view)
        {
            UpdateView((HartUniversalCommandsLib.IHartUniversalDevice)this.device, view);
        }

        /// <summary>
        /// Only ever enables the view. A null device leaves ControlEnabled unchanged rather than
        /// disabling it.
        /// </summary>
        private void UpdateView(HartUniversalCommandsLib.IHartUniversalDevice device, IPluginView view)
        {
            if (device != null)
            {
                view.ControlEnabled = true;
            }
        }

        #endregion
    }
}
