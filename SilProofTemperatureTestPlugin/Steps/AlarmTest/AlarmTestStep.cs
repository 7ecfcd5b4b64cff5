/*
 * Runs the alarm test. When the screen loads it sends command 189 with argument 1 through the host
 * provider. It then sends command 237 again and again for up to five seconds. It records Success
 * if any of those commands ends with no response from the device, and Failed otherwise. A timer's
 * Elapsed handler clears the shared running flag, which ends the loop. The recorded status goes to
 * the next-step factory on Next, and the wizard buttons stay locked until the load handler
 * finishes.
 */
using System;
using System.Threading;
using CommandTransactionLib;
using SilProofTemperatureTestPlugin.Model;
using CommonWizard;
using SilProofTemperatureTestPlugin.Properties;
using Timer = System.Timers.Timer;

namespace SilProofTemperatureTestPlugin.Steps.AlarmTest
{
    public class AlarmTestStep : IStep, IDisposable
    {
        #region Fields

        private readonly ICommandTransactionBuilder _commandBuilder;
        private readonly IHostProvider _hostProvider;
        private readonly Func<TestStatus, IStep> _nextStep;
        private readonly Func<IStep> _previousStep;
        private readonly IAlarmTestScreen _view;
        private IWizard _wizard;
        private bool _running;
        private Timer _timer;
        private TestStatus _alertEnableStatus;

        #endregion

        #region Constructors

        public AlarmTestStep(ICommandTransactionBuilder commandBuilder, IHostProvider hostProvider,
            Func<TestStatus, IStep> nextStep, Func<IStep> previousStep) {
            _commandBuilder = commandBuilder;
            _hostProvider = hostProvider;
            _nextStep = nextStep;
            _previousStep = previousStep;
            _view = new AlarmTestScreen();
            _view.Load += ViewOnLoad;
            StepDescription = Resources.AlarmTestStep_StepDescription;
            Gui = _view.Control;
        }

        #endregion

        #region IStep implementation

        /// <summary>
        /// Next stays disabled until ViewOnLoad has produced a status, so the next step never gets
        /// a status from before the test has run.
        /// </summary>
        IWizard IStep.Wizard {
            set {
                _wizard = value;
                _wizard.ButtonPreviousEnabled = true;
                _wizard.ButtonNextEnabled = false;
                _wizard.ButtonNextText = Resources.Next;
            }
        }

        public System.Windows.Forms.Control Gui { get; }

        public string StepDescription { get; }

        /// <summary>
        /// Disposing the timer stops further Elapsed callbacks, and clearing the flag also ends a
        /// running loop at its next check.
        /// </summary>
        void IStep.Cancel() {
            _timer?.Dispose();
            _running = false;
        }

        void IStep.Next() {
            _wizard.SetStep(_nextStep(_alertEnableStatus));
        }

        void IStep.Previous() {
            _wizard.SetStep(_previousStep());
        }

        #endregion

        #region Additional functionality

        public void Dispose() {
            _running = false;
            _timer?.Dispose();
            Gui?.Dispose();
        }

        /// <summary>
        /// Returns true as soon as one command 237 reports NoResponseStatus, and false when the
        /// timer elapses first. Exceptions from Execute are ignored so the status is still checked.
        /// The loop runs on the caller's thread until one of these two cases ends it.
        /// </summary>
        private bool WriteToDacForSpecificAmountOfTime(int milliseconds) {
            using (_timer = new Timer(milliseconds)) {
                _running = true;
                _timer.Elapsed += (sender, args) => {
                    {
                        _running = false;
                    }
                };
                _timer.Enabled = true;
                while (_running) {
                    ICommand command = _commandBuilder.Command237Build(current => { });
                    try {
                        command.Execute();
                    } catch (Exception) {
                    }
                    if (command.Status is NoResponseStatus) {
                        _view.Status = Resources.AlarmTestStep_EndStatus;
                        return true;
                    }
                }
            }
            return false;
        }

        #endregion

        #region Event handlers

        private void ViewOnLoad(object sender, EventArgs eventArgs) {
            _wizard.ButtonPreviousEnabled = false;
            var command = _commandBuilder.Command189Build(1);
            _hostProvider.DoCommands(command);
            // Example: if the device answers every command for the full 5000 ms, the result is
            // Failed; a NoResponseStatus after two seconds gives Success.
            _alertEnableStatus = WriteToDacForSpecificAmountOfTime(5000)
                ? TestStatus.Success
                : TestStatus.Failed;
            _wizard.ButtonNextEnabled = true;
            _wizard.ButtonPreviousEnabled = true;
            _view.Status = Resources.AlarmTestStep_EndStatus;
        }

        #endregion
    }
}
