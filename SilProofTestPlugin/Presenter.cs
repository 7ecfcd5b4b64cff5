/*
 * Drives the proof test screen. The constructor wires the view's link clicks to handlers, and each
 * handler opens a modal wizard for one test and then reads that test's status back from the shared
 * ProofTestModel. The alarm, pressure and current-loop tests run inside LockDecorator, which
 * removes device write protection first and afterwards offers to restore it. The temperature test
 * and the report skip that step. When the pressure or current-loop test fails on its first run,
 * the user may run an input or output calibration wizard, after which the test reruns once with
 * firsttime set to false. Dispose detaches the same five handlers the constructor attached.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CommandTransactionLib;
using CommonWizard;
using HartCommonFunctionsPlugin;
using HartFrameLib;
using HartProcessVariablePlugin;
using HartUniversalCommandsLib;
using InterfacesLib;
using Mpc5CommandsLib;
using MpcCommandsLib;
using SilProofTestPlugin.Report;
using SilProofTemperatureTestPlugin.Report;
using SilProofTestPlugin.Steps;
using SilProofTestPlugin.Steps.AlarmTest;
using SilProofTestPlugin.Steps.CurrentLoopAnalogOutputTest;
using SilProofTestPlugin.Steps.PressureMeasurementTest;
using SilProofTestPlugin.Steps.TemperaturesTest;
using WriteProtectCommandsLib;
using HartUniversalCommand = HartUniversalCommandsLib.HartLongCommandTransaction;
using SilProofTestPlugin.Steps.WriteProtect;

namespace SilProofTestPlugin
{
    public class Presenter : IDisposable
    {
        #region Variables

        /// <summary>
        /// Raises the test link events and receives ControlEnabled. It is also passed to
        /// LockPresenter as the view that asks for the security code and for re-locking.
        /// </summary>
        private readonly IPluginView _view;

        /// <summary>
        /// Passed into the start steps of the alarm and current-loop wizards.
        /// </summary>
        private readonly Plugin _plugin;

        /// <summary>
        /// Backing field for Device. Assign it through the property so that ProofTestModel receives
        /// the same device.
        /// </summary>
        private Mpc5Device _device;

        /// <summary>
        /// Shared result store: the wizard steps record each test's TestStatus here, this class
        /// records the calibration flags, and the report presenter reads the whole model.
        /// </summary>
        public ProofTestModel ProofTestModel;

        /// <summary>
        /// Keeps the four test handlers, each built with the shared model and view.
        /// </summary>
        private readonly List<Handler> _handlers = new List<Handler>();

        /// <summary>
        /// When false, input calibration opens on its protection step; when true, it starts
        /// directly at the lower-point step.
        /// </summary>
        private bool SkipProtectionStep;
        /// <summary>
        /// One instance lives for the presenter's lifetime, so a security code entered once is
        /// reused by every later unlock, lock and wizard step that receives this model.
        /// </summary>
        private readonly WriteProtectModel _writeProtectModel = new WriteProtectModel();

        #endregion Variables

        public Presenter(IPluginView v, Plugin plugin)
        {
            ProofTestModel = new ProofTestModel();
           
            // The plugin's Sil212 flag is copied into the model before any test can run.
            ProofTestModel.CheckIsSil212 = plugin.IsSil212;

            _view = v;

            _plugin = plugin;

            // Created once and reused; each current-loop test refreshes its device, host and
            // transfer function code before the wizard opens.
            HartWriter = new WriteHartModeModel();

            _handlers.Add(new CurrentLoopAnalogOutputTestHandler(ProofTestModel, _view));

            _handlers.Add(new PressureMeasurementTestHandler(ProofTestModel, _view));

            _handlers.Add(new TemperatureMeasurementTestHandler(ProofTestModel, _view));

            _handlers.Add(new AlarmTestHandler(ProofTestModel, _view));

            // These subscriptions must stay in step with the unsubscriptions in Dispose.
            _view.CurrentLoopAnalogOutputTestClicked += ViewOnCurrentLoopAnalogOutputTestClicked;

            _view.PressureMeasurementTestClicked += ViewOnPressureMeasurementTestClicked;

            _view.TemperatureMeasurementTestClicked += ViewOnTemperatureMeasurementTestClicked;

            _view.AlarmTestClicked +=  ViewOnAlarmTestClicked;

            _view.ShowReportClicked += ViewOnShowReportClicked;
        }

        public Mpc5Device Device
        {
            get { return _device; }
            set
            {
                _device = value;
                ProofTestModel.Device = value;
            }
        }

        #region Public

        internal WriteHartModeModel HartWriter { get; private set; }

        public IPluginHost Host { get; set; }

        /// <summary>
        /// Optional. When it is null, IsContinousReadingOn treats continuous reading as off.
        /// </summary>
        public IHartProcessVariablePluginAPI PluginContinousReading { get; set; }



        /// <summary>
        /// Returns a new, empty section on each call, independent of the test results.
        /// </summary>
        public ReportSection GetReportSection()
        {
            return new ReportSection();
        }

        #endregion Public

        /// <summary>
        /// Only detaches the event handlers; the view itself is not disposed here.
        /// </summary>
        public void Dispose()
        {
            _view.CurrentLoopAnalogOutputTestClicked -= ViewOnCurrentLoopAnalogOutputTestClicked;

            _view.PressureMeasurementTestClicked -= ViewOnPressureMeasurementTestClicked;

            _view.TemperatureMeasurementTestClicked -= ViewOnTemperatureMeasurementTestClicked;

            _view.AlarmTestClicked -= ViewOnAlarmTestClicked;

            _view.ShowReportClicked -= ViewOnShowReportClicked;
        }

        public void UpdateView(IHartUniversalDevice device)
        {
            UpdateView(device, _view);
        }

        public void UpdateView(IPluginView view)
        {
            UpdateView(_device, view);
        }

        /// <summary>
        /// Only ever enables the view: a null device leaves ControlEnabled unchanged rather than
        /// disabling it.
        /// </summary>
        private static void UpdateView(IHartUniversalDevice device, IPluginView view)
        {
            if (device != null)
            {
                view.ControlEnabled = true;
            }
        }

        #region Tests

        #region AlarmTest

        protected virtual void ViewOnAlarmTestClicked(object sender, LinkLabelLinkClickedEventArgs linkLabelLinkClickedEventArgs)
        {
            LockDecorator(AlarmTest);
        }

        /// <summary>
        /// The continuous-reading check runs after LockDecorator has already unlocked the device,
        /// so a refused run still ends with the re-lock question.
        /// </summary>
        protected void AlarmTest()
        {
            if (IsContinousReadingOn())
                return;

            var wizard = new WizardView();

            var step = new Steps.AlarmTest.StartStep(_plugin, _device, ProofTestModel, _writeProtectModel);

            var wizardPresenter = new CustomWizard(wizard, step) { WizardTitle = Properties.Resources.AlarmModulesTest };

            // The wizard is disposed only when cancelled, but the status check below runs however
            // the dialog closed.
            if (wizard.ShowDialog() == DialogResult.Cancel)
            {
                wizard.Dispose();
            }

            if (ProofTestModel.AlarmTest == TestStatus.Failed)
            {
                MessageBox.Show(Properties.Resources.MainGui_TestFailedContactWithManufacturer, "Test", MessageBoxButtons.OK);
            }
        }

        #endregion

        #region ShowReport

        /// <summary>
        /// Not wrapped in LockDecorator; the report is built from the model as it currently stands.
        /// </summary>
        public virtual void ViewOnShowReportClicked(object sender, EventArgs eventArgs)
        {
            if (IsContinousReadingOn())
                return;
         
            var reportView = new ReportView();
            new CustomReportPresenter(reportView,ProofTestModel);
            reportView.ShowDialog();
        }

        #endregion

        #region TemperatureMeasurementTest

        /// <summary>
        /// Runs without LockDecorator, so write protection is neither removed beforehand nor
        /// offered again afterwards.
        /// </summary>
        protected virtual void ViewOnTemperatureMeasurementTestClicked(object sender, LinkLabelLinkClickedEventArgs linkLabelLinkClickedEventArgs)
        {
            if (IsContinousReadingOn())
                return;

            var wizard = new WizardView();

            var step = new Steps.TemperaturesTest.StartStep(_device, Host, ProofTestModel);

            var wizardPresenter = new CustomWizard(wizard, step) { WizardTitle = Properties.Resources.TemperatureTest };

            if (wizard.ShowDialog() == DialogResult.Cancel)
            {
                wizard.Dispose();
            }

            if (ProofTestModel.TemperatureMeasurementTest == TestStatus.Failed)
            {
                MessageBox.Show(Properties.Resources.MainGui_TestFailedContactWithManufacturer, "Test", MessageBoxButtons.OK);
            }
        }

        #endregion

        #region OutputCalibration

        /// <summary>
        /// Output calibration wizard, offered after a failed first current-loop test. It runs on
        /// the host's modem with the current Device.
        /// </summary>
        private void TrimDacWizard()
        {
            var logic = new HartCommonFunctionsPlugin.TrimDACWizard.WizardLogic(Host.Modem, Device, Host);

            var wizard = new WizardView();

            var trimDacFirstStep = new HartCommonFunctionsPlugin.TrimDACWizard.StepNo1Presenter(logic);

            var wizardPresenter = new WizardPresenter(wizard, trimDacFirstStep);
            
            wizardPresenter.WizardTitle = Properties.Resources.MainPresenter_OutputCalibrationWizardTtile;

            if (wizard.ShowDialog() == DialogResult.Cancel)
            {
                wizard.Dispose();
            }
        }

        #endregion

        #region InputCalibration

        /// <summary>
        /// Input calibration wizard, offered after a failed first pressure test.
        /// </summary>
        private void InputCalibration()
        {
            var logic = new APCInputCalibrationPlugin.CalibrationWizard.WizardLogic(Host.Modem, Device, Host);

            var wizard = new WizardView();

            IStep firstPage;

            if (!SkipProtectionStep)
            {
                firstPage = new APCInputCalibrationPlugin.CalibrationWizard.ProtectionStep.ProtectionPresenter(logic);
            }
            else
            {
                firstPage = new APCInputCalibrationPlugin.CalibrationWizard.LowerPointStep.SetLowerPointValuePresenter(logic);   
            }

            var wizardPresenter = new WizardPresenter(wizard, firstPage);
            
            wizardPresenter.WizardTitle = Properties.Resources.MainPresenter_ApcCalibrationWizardTitle;

            if (wizard.ShowDialog() == DialogResult.Cancel)
            {
                wizard.Dispose();
            }
        }

        #endregion

        #region PressureMeasurementTest

        private void ViewOnPressureMeasurementTestClicked(object sender, LinkLabelLinkClickedEventArgs linkLabelLinkClickedEventArgs)
        {
            LockDecorator(() => PressureMeasurementTest(true));
        }

        /// <summary>
        /// When firsttime is true, a failure allows one calibrate-and-rerun. When it is false, a
        /// failure only shows a contact message. Example: the first run fails, the user answers
        /// Yes, calibration runs, and the test reruns with false; a second failure shows the final
        /// message and the method returns.
        /// </summary>
        private void PressureMeasurementTest(bool firsttime)
        {
            if (IsContinousReadingOn())
                return;

            // A PV zero wizard runs before every pressure attempt, including the rerun after
            // calibration.
            SetPvZero();

            WizardView wizard = new WizardView();

            Steps.PressureMeasurementTest.StartStep step = new Steps.PressureMeasurementTest.StartStep(Device, Host, _writeProtectModel, ProofTestModel);

            new CustomWizard(wizard, step) { WizardTitle = Properties.Resources.PressureDifferentialPressureMeasureTest };

            if (wizard.ShowDialog() == DialogResult.Cancel)
            {
                wizard.Dispose();
            }

            if (ProofTestModel.PressureMeasurementTest == TestStatus.Failed)
            {
                if (firsttime)
                {
                    if (MessageBox.Show(Properties.Resources.MainPresenter_PressureTestFailedMessage, Properties.Resources.Calibration, MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        InputCalibration();

                        // Recorded when the user accepts calibration, before the rerun, so the
                        // report shows that input calibration was chosen.
                        ProofTestModel.InputCalibration = true;
                        
                        PressureMeasurementTest(false);

                        // The rerun has already handled its own result, so the outer call must not
                        // show the failure messages again.
                        return;
                    }
                    else
                    {
                        // Declining calibration records the flag as false and leaves the test's
                        // failed status as it is.
                        ProofTestModel.InputCalibration = false;
                    }
                }
                else
                    MessageBox.Show(Properties.Resources.MainGui_TestFailedContactWithManufacturerOrTryAgain, "Test", MessageBoxButtons.OK);
            }
        }

        #endregion

        #region SetPv

        /// <summary>
        /// Shows a PV zero wizard whose first page uses this plugin's own description text.
        /// </summary>
        private void SetPvZero()
        {
            var logic = new HartCommonFunctionsPlugin.SetPVZeroWizard.WizardLogic(Host.Modem, Device, Host);
            
            var wizard = new WizardView();
            
            SetPvZeroStep1 firstStep = new SetPvZeroStep1(logic);
            
            var wizardPresenter = new WizardPresenter(wizard, firstStep);
            
            wizardPresenter.WizardTitle = Properties.Resources.SetPvWizardTitle;
            
            if (wizard.ShowDialog() == DialogResult.Cancel)
            {
                wizard.Dispose();
            }
        }

        #endregion

        #region TestCurrentLoopAnalogOutputTest

        /// <summary>
        /// Builds a new LockPresenter on each call. The action runs only if the device is
        /// unprotected or unlocking succeeds; after it returns, the user is asked whether to block
        /// writes again.
        /// </summary>
        protected void LockDecorator(Action action)
        {
            var lockDecorator = new LockPresenter(_writeProtectModel, Host.Modem ,_device, _view,Host);

            if (lockDecorator.UnLock())
            {
                action.Invoke();
                lockDecorator.AskForLock();
            }
        }

        protected virtual void ViewOnCurrentLoopAnalogOutputTestClicked(object sender, LinkLabelLinkClickedEventArgs linkLabelLinkClickedEventArgs)
        {
            LockDecorator(() => CurrentLoopAnalogOutputTest(true));
        }

        protected void CurrentLoopAnalogOutputTest(bool firsttime)
        {
            // Stamped before the continuous-reading check, so a refused attempt still updates the
            // start time.
            ProofTestModel.StartTests = DateTime.Now;

            if (IsContinousReadingOn())
                return;

            HartWriter.Device = Device;

            HartWriter.Host = Host;

            // The device's current transfer function code is stored as the writer's base value.
            HartWriter.BaseTransferFunctionCodes = Device.TransferFunctionCode;

            WizardView wizard = new WizardView();

            IStep firstPage;

            // When IsNeedEnableMode is set, HartSevenWarningStep opens the wizard in place of the
            // normal start step.
            if (!HartWriter.IsNeedEnableMode)
            {
                firstPage = new Steps.CurrentLoopAnalogOutputTest.StartStep(HartWriter, _plugin, _device, _writeProtectModel, ProofTestModel);
            }
            else
            {
                firstPage = new HartSevenWarningStep(HartWriter, _plugin, _device, _writeProtectModel, ProofTestModel);
            }

            new CustomWizard(wizard, firstPage) { WizardTitle = Properties.Resources.CurrentLoopAnalogOutputTest };
            if (wizard.ShowDialog() == DialogResult.Cancel)
            {
                wizard.Dispose();
            }

            if (ProofTestModel.CurrentLoopAnalogOutputTest == TestStatus.Failed)
            {
                if (firsttime)
                {
                    if (MessageBox.Show(Properties.Resources.MainPresenter_AnalogOutputTestFailedMessage, Properties.Resources.Calibration, MessageBoxButtons.YesNo) ==
                        DialogResult.Yes)
                    {
                        TrimDacWizard();

                        ProofTestModel.OutputCalibration = true;

                        CurrentLoopAnalogOutputTest(false);

                        return;
                    }
                    // Reached only when the user declines output calibration after a first
                    // failure.
                    ProofTestModel.OutputCalibration = false;
                }
                else
                    MessageBox.Show(Properties.Resources.MainGui_TestFailedContactWithManufacturerOrTryAgain, "Test", MessageBoxButtons.OK);
            }
        }

        #endregion

        /// <summary>
        /// Shows the warning dialog itself, so callers simply return when this yields true.
        /// </summary>
        protected bool IsContinousReadingOn()
        {
            if (PluginContinousReading != null && PluginContinousReading.ContinousReading)
            {
                MessageBox.Show(Properties.Resources.MainPresenter_ContinousReadingMessage, Properties.Resources.Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);

                return true;
            }
            else
                return false;
        }
      
        #endregion Tests


    }
}
