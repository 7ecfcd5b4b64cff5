/*
 * Finishes the alarm test by waiting for the device to answer again. Once the screen loads, a
 * background worker sends command 1 every 100 ms until it succeeds or the worker is cancelled. The
 * final alarm result in the proof-test model combines that restart status with the alert status
 * passed in from the previous step. The summary table and text are rebuilt when the worker
 * completes. Next and Cancel add a report built from the model's current status, and Next,
 * Previous and Dispose cancel the worker.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using CommandExeLib;
using CommandTransactionLib;
using CommonWizard;
using SilProofTemperatureTestPlugin.Model;
using SilProofTemperatureTestPlugin.Properties;
using SilProofTemperatureTestPlugin.Report;
using SilProofTemperatureTestPlugin.Steps.CurrentLoopAnalogOutputTest;
using Control = System.Windows.Forms.Control;

namespace SilProofTemperatureTestPlugin.Steps.AlarmTest
{
    public class SummaryStep : IStep, IDisposable
    {
        private readonly TestStatus _alertEnableStatus;
        private readonly ICommandTransactionBuilder _commandBuilder;
        private readonly Func<IStep> _previousStep;
        private readonly IProofTestModel _proofTestModel;
        private readonly SummaryScreen _view;
        private readonly BackgroundWorker _worker;
        /// <summary>
        /// Starts as Failed and only the worker turns it into Success, so until a reply arrives
        /// every combined status is Failed.
        /// </summary>
        private TestStatus _restartStatus;
        private IWizard _wizard;
        private readonly string _failedSummary = Resources.AlarmTest_SummaryStep_Failed;
        private readonly string _succesSummary = Resources.AlarmTest_SummaryStep_Success;

        public SummaryStep(ICommandTransactionBuilder commandBuilder, IProofTestModel proofTestModel,
            TestStatus alertEnableStatus, Func<IStep> previousStep) {
            _restartStatus = TestStatus.Failed;
            _commandBuilder = commandBuilder;
            _proofTestModel = proofTestModel;
            _alertEnableStatus = alertEnableStatus;
            _previousStep = previousStep;
            var table = BuildTable();
            _view = new SummaryScreen() {Summary = Resources.AlarmTest_SummaryStep_WaitingForDeviceAnswer};
            _view.Table = table;
            // With _restartStatus still Failed this always stores Failed, so the model shows a
            // failed alarm test until the device answers.
            _proofTestModel.AlarmTest = GetTestStatus();
            _view.Load += ViewOnLoad;
            _worker = new BackgroundWorker() {WorkerSupportsCancellation = true, WorkerReportsProgress = false};
            _worker.DoWork += WorkerOnDoWork;
            _worker.RunWorkerCompleted += WorkerOnRunWorkerCompleted;
        }

        #region IStep implementation

        public Control Gui {
            get {
                return _view;
            }
        }

        public string StepDescription {
            get {
                return Resources.Summary;
            }
        }

        /// <summary>
        /// Next is relabelled as exit and enabled at once, so the user can leave without waiting
        /// for the device.
        /// </summary>
        public IWizard Wizard {
            private get {
                return _wizard;
            }
            set {
                _wizard = value;
                _wizard.ButtonPreviousEnabled = true;
                _wizard.ButtonNextEnabled = true;
                _wizard.ButtonNextText = Resources.Exit;
            }
        }

        public void Cancel() {
            AddReport();
        }

        /// <summary>
        /// The report entry is added when the wizard is left by Cancel or Next; Previous adds none.
        /// </summary>
        private void AddReport() {
            List<KeyValuePair<string, string>> table = BuildTable();
            var report = new BaseReport(_proofTestModel.AlarmTestName, _proofTestModel.AlarmTest, table);
            _proofTestModel.ExecutedReports.Add(report);
        }

        #endregion

        #region additional functionality

        public void Dispose() {
            _worker.CancelAsync();
            _view.Load -= ViewOnLoad;
            _worker.DoWork -= WorkerOnDoWork;
            _worker.RunWorkerCompleted -= WorkerOnRunWorkerCompleted;
        }

        #endregion

        #region IStep implementation

        /// <summary>
        /// Cancelling only asks the worker to stop; it sees the request at its next loop check, so
        /// one command may still be executing.
        /// </summary>
        public void Next() {
            _worker.CancelAsync();
            AddReport();
            _wizard.EndWizard();
        }

        public void Previous() {
            _worker.CancelAsync();
            Wizard.SetStep(_previousStep());
        }

        #endregion

        #region additional functionality

        /// <summary>
        /// The row shows the restart status text, with a "!" in front unless both the model's alarm
        /// status and the restart status are Success. Example: a failed alert with a device reply
        /// makes the model Failed, so the row reads "!" followed by the Success text.
        /// </summary>
        private List<KeyValuePair<string, string>> BuildTable() {
            bool isPassedTest = _proofTestModel.AlarmTest == TestStatus.Success
                                && _restartStatus == TestStatus.Success;
            return new List<KeyValuePair<string, string>>
            {
                new KeyValuePair<string, string>(Resources.TestStatus + ":",
                    isPassedTest
                        ? _restartStatus.GetDescription()
                        : $"!{_restartStatus.GetDescription()}")
            };
        }

        /// <summary>
        /// Both Success wins; otherwise any Failed wins over any InProgress, and anything else is
        /// NotRun. Example: restart Success with alert InProgress gives InProgress.
        /// </summary>
        private TestStatus GetTestStatus() {
            if (_restartStatus == TestStatus.Success && _alertEnableStatus == TestStatus.Success) {
                return TestStatus.Success;
            }
            if (_restartStatus == TestStatus.Failed || _alertEnableStatus == TestStatus.Failed) {
                return TestStatus.Failed;
            }
            if (_restartStatus == TestStatus.InProgress || _alertEnableStatus == TestStatus.InProgress) {
                return TestStatus.InProgress;
            }
            return TestStatus.NotRun;
        }

        /// <summary>
        /// Command 1 is built once and run again through the same executor, and any status that is
        /// not an error counts as an answer. Setting the model to Success here is only temporary:
        /// the completion handler replaces it with the combined status, which is Failed when the
        /// alert status failed.
        /// </summary>
        private void TryCommunicateWithTransmitter() {
            ICommand command = _commandBuilder.Command1Build();
            var commandExecutor = new CommandExecutor(new NullProgressView(), command);
            while (!_worker.CancellationPending) {
                commandExecutor.Execute();
                if (!commandExecutor.Status.IsError) {
                    _restartStatus = TestStatus.Success;
                    _proofTestModel.AlarmTest = TestStatus.Success;
                    return;
                }
                // Pauses between attempts so a silent device is polled about ten times a second
                // rather than nonstop.
                Thread.Sleep(100);
            }
        }

        #endregion

        #region Event handlers

        private void ViewOnLoad(object sender, EventArgs eventArgs) {
            _worker.RunWorkerAsync();
        }

        private void WorkerOnDoWork(object sender, DoWorkEventArgs doWorkEventArgs) {
            TryCommunicateWithTransmitter();
        }

        private void WorkerOnRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs runWorkerCompletedEventArgs
            ) {
            // Recomputed after the worker ends, whether it succeeded or was cancelled; a cancelled
            // wait leaves _restartStatus Failed.
            TestStatus testStatus = GetTestStatus();
            _proofTestModel.AlarmTest = testStatus;
            _view.Table = BuildTable();
            _view.Summary = testStatus == TestStatus.Success ? _succesSummary : _failedSummary;
            // On success the text set just above is replaced by the "device answered" message;
            // otherwise the fail text stays.
            if (testStatus == TestStatus.Success) {
                _view.Summary = Resources.AlarmTest_SummaryStep_DeviceAnswered;
            }
        }

        #endregion
    }
}
