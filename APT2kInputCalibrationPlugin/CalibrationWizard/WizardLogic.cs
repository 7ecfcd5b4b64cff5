/*
 * Shared state and HART command helpers for the calibration wizard steps. Each operation wraps a
 * device command in a HartLongCommandTransaction and runs it in one of two ways. The first path is
 * an asynchronous executor whose completion the caller blocks on. The second is a CommandExecutor
 * whose warnings, errors and exceptions are shown as message boxes on the progress view's UI
 * thread and answered with Abort. The zero and gain calibration methods record the last value
 * sent, so IsZeroValueValid and IsGainValueValid can require at least 10 units between zero and
 * gain. DecimalPoint drives DisplayFormat, and setting PvUnitsCode raises PvUnitsCodeChanged.
 */
namespace APT2kInputCalibrationPlugin.CalibrationWizard
{
    using System;
    using System.Windows.Forms;

    using CommandExeLib;
    using CommandTransactionLib;
    using CommonsLib;
    using Li24HartCommandsLib;
    using HartUniversalCommandsLib;
    using InterfacesLib;
    using Progress;

    public class WizardLogic : IDisposable
    {
        public static float SensorLimitPadding = 5;

        #region Fields

        private readonly Li24HartDevice _device;
        private readonly IPluginHost _host;
        private readonly IModem _modem;

        private UnitsCodes _pvUnitsCode;

        /// <summary>
        /// Replaced on every DoCommand call that takes a view, and read by the three handlers.
        /// Handlers therefore always report through the view of the most recent such call.
        /// </summary>
        private IProgressCallback _view;
        /// <summary>
        /// Kept in step with DecimalPoint; the default of three decimals matches _decimalPoint = 3.
        /// </summary>
        internal string DisplayFormat = "0.000";
        private int _decimalPoint = 3;
        /// <summary>
        /// Starts at the lowest float so the first gain check passes: float.MinValue + 10f rounds
        /// back to float.MinValue, and any gain is at least that.
        /// </summary>
        private float _lastZeroValue = float.MinValue;
        /// <summary>
        /// Starts at the highest float so the first zero check passes: float.MaxValue - 10f rounds
        /// back to float.MaxValue, and any finite zero lies below it.
        /// </summary>
        private float _lastGainValue = float.MaxValue;

        #endregion

        #region Constructors and Destructors

        public WizardLogic(IModem modem, Li24HartDevice device, IPluginHost host)
        {
            this._modem = modem;
            this._device = device;
            this._host = host;

            // With a null device the units code keeps its default enum value.
            if (device != null)
            {
                this._pvUnitsCode = this.Device.PVUnitsCode;
            }
        }
        #endregion

        #region Properties

        public UnitsCodes PvUnitsCode
        {
            get
            {
                return this._pvUnitsCode;
            }

            set
            {
                this._pvUnitsCode = value;
                // The event is raised on every assignment, even when the value does not change,
                // and it is sent with a null sender.
                if (this.PvUnitsCodeChanged != null)
                {
                    var textEvent = new PrimaryVariableEventArgs();
                    textEvent.PvUnitCode = this._pvUnitsCode;
                    this.PvUnitsCodeChanged.Invoke(null, textEvent);
                }
            }
        }


        public Li24HartDevice Device
        {
            get
            {
                return this._device;
            }
        }

        internal int DecimalPoint
        {
            get
            {
                return this._decimalPoint;
            }

            set
            {
                // Only 0 to 7 are accepted; for example, 3 yields "0.000". Negative values or
                // values of 8 and above are ignored, and the previous precision and format stay.
                if (value > 0 && value < 8)
                {
                    this._decimalPoint = value;
                    this.DisplayFormat = "0." + new string('0', value);
                }
                else if (value == 0)
                {
                    this._decimalPoint = value;
                    this.DisplayFormat = "0";
                }
                
            }
        }
        #endregion

        #region Implementation of IDisposable
        public void Dispose()
        {
        }
        #endregion

        /// <summary>
        /// Builds the command-3 transaction without running it. Unlike the calibration commands, it
        /// uses the host's modem rather than the modem passed to the constructor.
        /// </summary>
        internal ICommand GetCommand3()
        {
            var command = new HartLongCommandTransaction(
                                this._host.Modem,
                                this.Device,
                                new Command3(this.Device));
            return command;
        }



        /// <summary>
        /// Runs command 1 and blocks until it finishes. It returns the Device property and passes
        /// the command's status text out through the out parameter.
        /// </summary>
        public ILi24HartDevice DoCommand1WithOutputStatus(out string status)
        {
            var command = new HartLongCommandTransaction(
                                this._host.Modem,
                                this.Device,
                                new Command1(this.Device));
            this.DoCommandWithOutputStatus(command, out status);
            return this.Device;
        }


        /// <summary>
        /// Status is read only after DoCommand has waited for completion, so it reflects the
        /// finished transaction.
        /// </summary>
        public void DoCommandWithOutputStatus(ICommand command, out string status)
        {
            this.DoCommand(command);
            status = command.Status.ToString();
        }


        public event EventHandler<PrimaryVariableEventArgs> PvUnitsCodeChanged;

        /// <summary>
        /// Runs through CommandExecutor with a repeat limit of 1. It returns true unless the final
        /// status is an error, including after the handlers answered Abort.
        /// </summary>
        public bool DoCommand202(IProgressCallback view, UnitsCodes unitsCode, float pv)
        {
            var command = new HartLongCommandTransaction(
                                this._modem,
                                this.Device,
                                new Command202(this.Device, unitsCode, pv));
            this.DoCommand(view, command, 1);
            return !command.Status.IsError;
        }

        /// <summary>
        /// Same flow as DoCommand202, sending Command203 instead.
        /// </summary>
        public bool DoCommand203(IProgressCallback view, UnitsCodes unitsCode, float pv)
        {
            var command = new HartLongCommandTransaction(
                                this._modem,
                                this.Device,
                                new Command203(this.Device, unitsCode, pv));
            this.DoCommand(view, command, 1);
            return !command.Status.IsError;
        }

        /// <summary>
        /// BeginExecute passes CommandFinished as callback and the executor as state. Waiting on
        /// AsyncWaitHandle makes the call synchronous for the caller. Exceptions are routed to
        /// ExceptionHandle, which shows an error dialog.
        /// </summary>
        private void DoCommand(ICommand command)
        {
            var exec = new ExecuteCommandAsynchronously(command, ExceptionHandle);
            exec.BeginExecute(this.CommandFinished, exec).AsyncWaitHandle.WaitOne();
        }

        public DialogResult ExceptionHandle(Exception ex)
        {
            return MessageGenerator.DisplayErrorMessage(ex);
        }

        /// <summary>
        /// Recovers the executor from AsyncState to call EndExecute, which completes the begin/end
        /// pair started in DoCommand.
        /// </summary>
        private void CommandFinished(IAsyncResult ar)
        {
            var exec = (ExecuteCommandAsynchronously)ar.AsyncState;
            exec.EndExecute(ar);
        }

        /// <summary>
        /// A fresh executor is created for each call, so the handlers attached here apply only to
        /// this one command. repeatTimes sets both the error limit and the exception limit before
        /// the user is shown a message.
        /// </summary>
        private void DoCommand(IProgressCallback view, ICommand command, int repeatTimes)
        {
            this._view = view;
            var commandExecutor = new CommandExecutor(view, command)
                                      {
                                          MaxReplyAfterErrorBeforeMessageIt = repeatTimes,
                                          MaxReplyAfterExceptionBeforeMessageIt = repeatTimes
                                      };
            commandExecutor.OnCommandError += this.OnCommandErrorHandler;
            commandExecutor.OnCommandException += this.OnExceptionHandler;
            commandExecutor.OnCommandWarning += this.OnCommandWarning;
            commandExecutor.Execute();
        }
        private delegate DialogResult ExceptionInvoker(IProgressCallback owner, Exception ex);
        /// <summary>
        /// Matches MessageGenerator.DisplayMessage, so the call can be wrapped in a delegate and
        /// marshalled through the view's Invoke onto the UI thread.
        /// </summary>
        private delegate DialogResult MessageBoxInvoker(IProgressCallback owner, string message, string caption, MessageBoxButtons buttons, MessageBoxIcon icon);

        private void OnCommandWarning(object sender, CommandExeEventArgs args)
        {
            // Once the view is aborting, no message is shown and args.Result is left as the
            // executor set it.
            if (!this._view.IsAborting)
            {
                this._view.Invoke(
                    new MessageBoxInvoker(MessageGenerator.DisplayMessage),
                    this._view,
                    args.Command.Status.ToString(),
                    Properties.Resources.Warning,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
                // Answering Abort after the message stops the executor from going further with
                // this command.
                args.Result = DialogResult.Abort;
            }
        }

        private void OnCommandErrorHandler(object sender, CommandExeEventArgs args)
        {
            // Same pattern as warnings, but shown with an error caption and icon.
            if (!this._view.IsAborting)
            {
                this._view.Invoke(
                    new MessageBoxInvoker(MessageGenerator.DisplayMessage),
                    this._view,
                    args.Command.Status.ToString(),
                    Properties.Resources.Error,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                args.Result = DialogResult.Abort;
            }
        }

        private void OnExceptionHandler(object sender, CommandExceptionEventArgs args)
        {
            // Shows the exception message rather than a command status, then aborts the same way.
            if (!this._view.IsAborting)
            {
                this._view.Invoke(
                    new MessageBoxInvoker(MessageGenerator.DisplayMessage),
                    this._view,
                    args.Exception.Message,
                    Properties.Resources.Error,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                args.Result = DialogResult.Abort;
            }

        }

        /// <summary>
        /// For example, with a last gain of 100, a zero of 90 passes and a zero of 95 fails.
        /// </summary>
        public bool IsZeroValueValid(float newZeroValue)
        {
            return newZeroValue <= this._lastGainValue - 10f;
        }

        /// <summary>
        /// For example, with a last zero of 4, a gain of 14 passes and a gain of 13 fails.
        /// </summary>
        public bool IsGainValueValid(float newGainValue)
        {
            return newGainValue >= this._lastZeroValue + 10f;
        }

        /// <summary>
        /// Sends Command220, zero calibration for SV1. SV2 uses Command222, and gain uses 221 and
        /// 223.
        /// </summary>
        public bool DoZeroCalibrationSV1(IProgressCallback nullProgressView, UnitsCodes newPvUnitCode, float newPvValue)
        {
            var command = new HartLongCommandTransaction(
                                this._modem,
                                this.Device,
                                new Command220(
                                    this.Device,
                                    newPvUnitCode,
                                    newPvValue));

            this.DoCommand(nullProgressView, command, 1);
            // Stored whatever the command's outcome, so the next gain check measures against this
            // value.
            this._lastZeroValue = newPvValue;
            return !command.Status.IsError;
        }

        public bool DoZeroCalibrationSV2(IProgressCallback nullProgressView, UnitsCodes newPvUnitCode, float newPvValue)
        {
            var command = new HartLongCommandTransaction(
                                this._modem,
                                this.Device,
                                new Command222(
                                    this.Device,
                                    newPvUnitCode,
                                    newPvValue));

            this.DoCommand(nullProgressView, command, 1);
            this._lastZeroValue = newPvValue;
            return !command.Status.IsError;
        }

        public bool DoGainCalibrationSV1(IProgressCallback nullProgressView, UnitsCodes newPvUnitCode, float newPvValue)
        {
            var command = new HartLongCommandTransaction(
                                this._modem,
                                this.Device,
                                new Command221(
                                    this.Device,
                                    newPvUnitCode,
                                    newPvValue));

            this.DoCommand(nullProgressView, command, 1);
            // Stored whatever the command's outcome, so the next zero check measures against this
            // value.
            this._lastGainValue = newPvValue;
            return !command.Status.IsError;
        }

        public bool DoGainCalibrationSV2(IProgressCallback nullProgressView, UnitsCodes newPvUnitCode, float newPvValue)
        {
            var command = new HartLongCommandTransaction(
                                this._modem,
                                this.Device,
                                new Command223(
                                    this.Device,
                                    newPvUnitCode,
                                    newPvValue));

            this.DoCommand(nullProgressView, command, 1);
            this._lastGainValue = newPvValue;
            return !command.Status.IsError;
        }
    }
}
