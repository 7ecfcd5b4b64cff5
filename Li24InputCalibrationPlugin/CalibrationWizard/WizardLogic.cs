/*
 * Coordinates the calibration wizard's HART traffic with the device. It builds long-frame
 * transactions around Command1, Command145, Command202 and Command203. These run either by
 * blocking on asynchronous execution or through a CommandExecutor that retries and reports
 * problems to the caller's progress view. The class also acts as its own progress callback. Begin
 * and SetRange block on an initialization event, and Dispose resets that event and sets the abort
 * event, which silences End and the message handlers. It also holds display settings shared by the
 * wizard steps: the PV unit, whose changes raise an event, and the decimal-place format.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using CommonsLib;
using CommandExeLib;
using CommandTransactionLib;
using Li24HartCommandsLib;
using HartUniversalCommandsLib;
using InterfacesLib;
using Progress;
using Resource = Li24InputCalibrationPlugin.Properties.Resource;

namespace Li24InputCalibrationPlugin.CalibrationWizard
{
    public class WizardLogic : IProgressCallback, IDisposable
    {
        #region Delegates

        /// <summary>
        /// Matches MessageGenerator.DisplayMessage so the message box can be passed to a view's
        /// Invoke and shown on that view's thread.
        /// </summary>
        private delegate DialogResult MessageBoxInvoker(
            IProgressCallback owner, string message, string caption, MessageBoxButtons buttons, MessageBoxIcon icon);

        private delegate DialogResult ExceptionInvoker(IProgressCallback owner, Exception ex);

        #endregion

        #region Fields

        private readonly ManualResetEvent _abortEvent = new ManualResetEvent(false);

        private readonly IPluginHost _host;

        private readonly ManualResetEvent _initEvent = new ManualResetEvent(false);

        private readonly IModem _modem;

        /// <summary>
        /// Set by each executor-based DoCommand call and read by the warning, error and exception
        /// handlers, so they always report to the view of the most recent command.
        /// </summary>
        private IProgressCallback _view;

        private UnitsCodes _pvUnitsCode;

        /// <summary>
        /// Numeric format string kept in step with DecimalPoint: "0.000" matches the default of 3
        /// places.
        /// </summary>
        internal string DisplayFormat = "0.000";

        private int _decimalPoint = 3;

        #endregion

        #region Constructors

        public WizardLogic(IModem modem, Li24HartDevice device, IPluginHost host)
        {
            _modem = modem;
            Device = device;
            _host = host;

            // A null device leaves the PV unit at the enum's default value.
            if (device != null)
            {
                _pvUnitsCode = Device.PVUnitsCode;
            }
        }

        #endregion

        public UnitsCodes PvUnitsCode
        {
            get { return _pvUnitsCode; }
            set
            {
                _pvUnitsCode = value;

                if (PvUnitsCodeChanged != null)
                {
                    var args = new PrimaryVariableEventArgs();
                    args.PvUnitCode = _pvUnitsCode;
                    // The sender is null, and only PvUnitCode is filled in, so PrimaryVariable
                    // stays 0.
                    PvUnitsCodeChanged(null, args);
                }
            }
        }

        public Li24HartDevice Device { get; }

        internal int DecimalPoint
        {
            get { return _decimalPoint; }
            set
            {
                // Values 1 to 7 give that many zeros after the point, for example 4 gives
                // "0.0000"; 0 gives "0"; negative values or values of 8 or more are ignored and
                // keep the previous setting.
                if (value > 0 && value < 8)
                {
                    _decimalPoint = value;
                    DisplayFormat = "0." + new string('0', value);
                }
                else
                {
                    if (value == 0)
                    {
                        _decimalPoint = value;
                        DisplayFormat = "0";
                    }
                }
            }
        }

        public void Dispose()
        {
            // Setting the abort event makes IsAborting true, so End and the command handlers stop
            // showing messages.
            _initEvent.Reset();
            _abortEvent.Set();
        }

        /// <summary>
        /// Blocks the calling thread until the initialization event is signalled.
        /// </summary>
        public void Begin(int minimum, int maximum) { _initEvent.WaitOne(); }

        public void Begin() { _initEvent.WaitOne(); }

        public void SetRange(int minimum, int maximum) { _initEvent.WaitOne(); }

        public void SetText(string text) { }

        public void StepTo(int val) { }

        public void Increment(int val) { }

        public bool IsAborting { get { return _abortEvent.WaitOne(0, false); } }

        public void End()
        {
            // After Dispose has set the abort event, End does nothing.
            if (!IsAborting)
            {
                DoEnd();
            }
        }

        public void End(DialogResult dialogResult)
        {
            if (!IsAborting)
            {
                DoEnd();
            }
        }

        public object Invoke(Delegate delegat, params object[] args)
        {
            // Returns null without running the delegate.
            return null;
        }

        public IntPtr Handle
        {
            get { return IntPtr.Zero; }
        }

        internal ICommand GetCommand1()
        {
            // Builds the transaction on the host's modem, while Command145, 202 and 203 use the
            // modem given to the constructor.
            return new HartLongCommandTransaction(_host.Modem, Device, new Command1(Device));
        }

        public ILi24HartDevice DoCommand1WithOutputStatus(out string status)
        {
            ICommand command = new HartLongCommandTransaction(_host.Modem, Device, new Command1(Device));

            // Blocks until the command finishes; the returned device is the same instance passed
            // to the constructor.
            DoCommandWithOutputStatus(command, out status);

            return Device;
        }

        public void DoCommandWithOutputStatus(ICommand command, out string status)
        {
            DoCommand(command);
            // Read after DoCommand returns, so it reflects the completed transaction.
            status = command.Status.ToString();
        }

        public event EventHandler<PrimaryVariableEventArgs> PvUnitsCodeChanged;

        public bool DoCommand202(IProgressCallback view, UnitsCodes unitsCode, float pv)
        {
            ICommand command = new HartLongCommandTransaction(
                _modem, Device, new Command202(Device, unitsCode, pv));

            // A repeat count of 1 sets both the error and exception thresholds in the executor.
            DoCommand(view, command, 1);
            return !command.Status.IsError;
        }

        public bool ReadCurrentSensorTypeAndInputRangeViaCommand145FromDevice(IProgressCallback view)
        {
            var innerCommand145 = new Command145(Device);

            var hartLongCommandTransaction = new HartLongCommandTransaction(_modem, Device, innerCommand145);

            // Uses 3 repeats for errors and exceptions, unlike the single repeat used by the write
            // commands.
            DoCommand(view, hartLongCommandTransaction, 3);

            return true;
        }

        public bool DoCommand203(IProgressCallback view, UnitsCodes unitsCode, float pv)
        {
            ICommand command = new HartLongCommandTransaction(
                _modem, Device, new Command203(Device, unitsCode, pv));

            DoCommand(view, command, 1);
            return !command.Status.IsError;
        }

        private void DoCommand(ICommand command)
        {
            var executeCommandAsynchronously = new ExecuteCommandAsynchronously(command, ExceptionHandle);

            // Starts execution and waits on the async handle, so the caller's thread blocks until
            // the command completes; ExceptionHandle is the executor's exception callback.
            executeCommandAsynchronously
                .BeginExecute(CommandFinished, executeCommandAsynchronously)
                .AsyncWaitHandle.WaitOne();
        }

        public DialogResult ExceptionHandle(Exception ex)
        {
            return MessageGenerator.DisplayErrorMessage(ex);
        }

        /// <summary>
        /// Completes the asynchronous call through the executor instance passed as the async state.
        /// </summary>
        private static void CommandFinished(IAsyncResult ar)
        {
            ((ExecuteCommandAsynchronously) ar.AsyncState).EndExecute(ar);
        }

        private void DoEnd()
        {
            Invoke(new InterfacesLib.MethodInvoker(DoEnd));
        }

        private void DoCommand(IProgressCallback view, ICommand command, int repeatTimes)
        {
            _view = view;

            // A new executor and a new set of handler subscriptions are created on every call, so
            // handlers do not pile up on a shared object.
            var commandExecutor = new CommandExecutor(view, command)
                {
                    MaxReplyAfterErrorBeforeMessageIt = repeatTimes,
                    MaxReplyAfterExceptionBeforeMessageIt = repeatTimes
                };

            commandExecutor.OnCommandError +=
                OnCommandErrorHandler;

            commandExecutor.OnCommandException +=
                OnExceptionHandler;

            commandExecutor.OnCommandWarning +=
                OnCommandWarning;

            commandExecutor.Execute();
        }

        private void OnCommandWarning(object sender, CommandExeEventArgs args)
        {
            if (!_view.IsAborting)
            {
                var invoker = new MessageBoxInvoker(MessageGenerator.DisplayMessage);
                _view.Invoke(
                    invoker, _view, args.Command.Status.ToString(), Resource.Warning,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);

                // Setting Abort tells the executor to stop; while the view is aborting, the result
                // is left as the executor set it and no message appears.
                args.Result = DialogResult.Abort;
            }
        }

        private void OnCommandErrorHandler(object sender, CommandExeEventArgs args)
        {
            if (!_view.IsAborting)
            {
                var invoker = new MessageBoxInvoker(MessageGenerator.DisplayMessage);
                _view.Invoke(
                    invoker, _view, args.Command.Status.ToString(), Resource.Error,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);

                args.Result = DialogResult.Abort;
            }
        }

        private void OnExceptionHandler(object sender, CommandExceptionEventArgs args)
        {
            if (!_view.IsAborting)
            {
                var invoker = new MessageBoxInvoker(MessageGenerator.DisplayMessage);
                _view.Invoke(
                    invoker, _view, args.Exception.Message, Resource.Error,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);

                args.Result = DialogResult.Abort;
            }
        }
    }
}
