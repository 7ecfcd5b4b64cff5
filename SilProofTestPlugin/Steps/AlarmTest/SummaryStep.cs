/*
 * Closes the alarm test wizard by recording the alarm test result in the shared ProofTestModel and
 * showing it with a summary table. Once its screen loads, a background worker repeatedly sends
 * Command1 through the plugin's modem until the device answers or the step is left. The final
 * status is Success only when the alarm test had passed and the device answered, and this step's
 * entry in ExecutedReports is replaced with that status. Next and Cancel stamp the finish time;
 * Previous drops the entry and returns to a new AlarmTestStep.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;
using CommandExeLib;
using CommonWizard;
using HartUniversalCommandsLib;
using Mpc5CommandsLib;
using SilProofTestPlugin.Properties;
using SilProofTestPlugin.Report;
using SilProofTestPlugin.Steps.CurrentLoopAnalogOutputTest;
using SilProofTestPlugin.Steps.WriteProtect;

namespace SilProofTestPlugin.Steps.AlarmTest
{
    internal class SummaryStep : IStep
    {
        private readonly Plugin _plugin;
        private readonly Mpc5Device _device;
        private TestStatus _restartStatus;
        private readonly ProofTestModel _proofTestModel;
        private readonly WriteProtectModel _writeProtectModel;
        private SummaryScreen _view;
        private IWizard _wizard;
        /// <summary>
        /// The same list object is passed to every BaseReport this step creates, so the report and
        /// the screen show the same rows.
        /// </summary>
        private readonly List<KeyValuePair<string, string>> _summaryTable;
        private readonly BackgroundWorker _worker;
        private BaseReport _report;
        private readonly string _succesSummary = Resources.AlarmTest_SummaryStep_Success;
        private readonly string _failedSummary = Resources.AlarmTest_SummaryStep_Failed;

        public SummaryStep(Plugin plugin, Mpc5Device device, ProofTestModel proofTestModel, WriteProtectModel writeProtectModel)
        {
            _plugin = plugin;
            _device = device;
            _proofTestModel = proofTestModel;
            _writeProtectModel = writeProtectModel;

            // Built from the status as it is on entry; a non-successful status gets a leading "!",
            // which CustomReportPresenter strips when printing.
            _summaryTable = new List<KeyValuePair<string, string>>
            {
                new KeyValuePair<string, string>(Resources.TestStatus + ":",
                    _proofTestModel.AlarmTest == TestStatus.Success
                        ? _proofTestModel.AlarmTest.GetDescription()
                        : "!" + _proofTestModel.AlarmTest.GetDescription())
            };

            _worker = new BackgroundWorker { WorkerSupportsCancellation = true, WorkerReportsProgress = false };
            _worker.DoWork += WorkerOnDoWork;
            _worker.RunWorkerCompleted += WorkerOnRunWorkerCompleted;

            _view = new SummaryScreen { Summary = Resources.AlarmTest_SummaryStep_WaitingForDeviceAnswer };

            // Any status other than Success becomes Failed here, and an entry is registered
            // straight away so the report lists the alarm test even before the device answers.
            _proofTestModel.AlarmTest = IsPassTheTest() ? TestStatus.Success : TestStatus.Failed;
            _report = new BaseReport(ProofTestModel.AlarmTestName, _proofTestModel.AlarmTest, _summaryTable);
            _proofTestModel.ExecutedReports.Add(_report);

            _view.Load += ViewOnLoad;
        }

        private void WorkerOnRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs runWorkerCompletedEventArgs)
        {
            var isPassed = IsPassTheTest();
            var isRestarted = _restartStatus == TestStatus.Success;
            // Only TryCommunicateWithTransmitter sets _restartStatus, and only after a successful
            // exchange with the device.
            var isSuccess = isPassed & isRestarted;

            _view.Table = _summaryTable;
            // On success this text is replaced below by the "device answered" message; otherwise
            // the fail text stays.
            _view.Summary = isSuccess ? _succesSummary : _failedSummary;
            _proofTestModel.AlarmTest = isSuccess ? TestStatus.Success : TestStatus.Failed;
            // _report is null after Previous, so a run completing after the step was left puts no
            // entry back.
            if (_report != null)
            {
                _proofTestModel.ExecutedReports.Remove(_report);
                _report = new BaseReport(ProofTestModel.AlarmTestName, _proofTestModel.AlarmTest, _summaryTable);
                _proofTestModel.ExecutedReports.Add(_report);
            }
            if (isSuccess)
                _view.Summary = Resources.AlarmTest_SummaryStep_DeviceAnswered;
        }

        private void WorkerOnDoWork(object sender, DoWorkEventArgs doWorkEventArgs)
        {
            TryCommunicateWithTransmitter();
        }

        public IWizard Wizard
        {
            private get { return _wizard; }
            set
            {
                _wizard = value;
                _wizard.ButtonPreviousEnabled = true;
                _wizard.ButtonNextEnabled = true;
                // The next button ends the wizard rather than moving to another step.
                _wizard.ButtonNextText = Resources.Exit;
            }
        }

        public Control Gui => _view;

        public void Cancel()
        {
            _proofTestModel.FinishTests = DateTime.Now;
            _worker.CancelAsync();
        }

        public string StepDescription => Resources.Summary;

        public void Next()
        {
            _proofTestModel.FinishTests = DateTime.Now;
            _worker.CancelAsync();
            _wizard.EndWizard();
        }

        public void Previous()
        {
            _worker.CancelAsync();
            // Drops this step's entry before a fresh AlarmTestStep is built with the same models.
            _proofTestModel.ExecutedReports.Remove(_report);
            _report = null;
            Wizard.SetStep(new AlarmTestStep(_plugin, _device, _proofTestModel, _writeProtectModel));
        }

        public void Dispose()
        {
            // Cancellation is only a request; the polling loop checks it before each attempt.
            _worker.CancelAsync();
            _view.Load -= ViewOnLoad;
            _worker.DoWork -= WorkerOnDoWork;
            _worker.RunWorkerCompleted -= WorkerOnRunWorkerCompleted;
        }

        private void TryCommunicateWithTransmitter()
        {
            var command = new Command1(_device);
            var executor = new CommandExecutor(new NullProgressView(), new HartLongCommandTransaction(_plugin.Modem, _device, command));

            // Retries every 100 ms with no attempt limit, ending only when the device answers or
            // cancellation is requested.
            while (!_worker.CancellationPending)
            {
                executor.Execute();
                if (!executor.Status.IsError)
                {
                    _restartStatus = TestStatus.Success;
                    return;
                }
                Thread.Sleep(100);
            }
        }

        private void ViewOnLoad(object sender, EventArgs eventArgs)
        {
            // Polling starts when the screen loads, not when the step is created.
            _worker.RunWorkerAsync();
        }

        private bool IsPassTheTest()
        {
            // Reads the model status, which the constructor has already set to Success or Failed.
            return _proofTestModel.AlarmTest == TestStatus.Success;
        }
    }
}
