/*
 * Holds the state shared by the calibration steps: the device, modem and host, the primary
 * variable unit with its change event, and the display precision. Commands are wrapped in HART
 * long transactions and run synchronously, with the caller blocking until the asynchronous
 * executor finishes. Success is then judged from the command status. DoCommand129 also pushes the
 * device's lower and upper trim points to subscribers once the read is done. The class is its own
 * progress callback, and Dispose raises its abort event so later End calls do nothing.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CommandExeLib;
using CommandTransactionLib;
using CommonsLib;
using HartUniversalCommandsLib;
using CommonWizard;
using HartProcessVariablePlugin;
using InterfacesLib;
using Mpc5CommandsLib;
using Progress;
using ValueWithUnitLib;

namespace APCInputCalibrationPlugin.CalibrationWizard
{
    public partial class WizardLogic : IProgressCallback, IDisposable
    {
        private readonly Mpc5Device device;
        private readonly IPluginHost host;
        private readonly IModem modem;
        private IProgressCallback view;

        private readonly System.Threading.ManualResetEvent abortEvent = new System.Threading.ManualResetEvent(false);
        private readonly System.Threading.ManualResetEvent initEvent = new System.Threading.ManualResetEvent(false);

        private UnitsCodes pvUnitsCode;
        /// <summary>
        /// Defaults to 3 decimals, matching displayFormat "0.000". The DecimalPoint setter keeps
        /// the two in step.
        /// </summary>
        private int decimalPoint = 3;
        internal string displayFormat = "0.000";

        public UnitsCodes PvUnitsCode
        {
            get { return pvUnitsCode; }
            // Every assignment raises PvUnitsCodeChanged with a null sender, even when the unit is
            // unchanged. The args carry only the unit, leaving PrimaryVariable at 0.
            set
            {
                pvUnitsCode = value;
                if (PvUnitsCodeChanged != null)
                {
                    var tempLabel = new PrimaryVariableEventArgs();
                    tempLabel.PvUnitCode = pvUnitsCode;
                    PvUnitsCodeChanged(null, tempLabel);
                }
            }
        }

        public Mpc5Device Device
        {
            get { return device; }
        }

        public WizardLogic(IModem modem, Mpc5Device device, IPluginHost host)
        {
            this.modem = modem;
            this.device = device;
            this.host = host;
            // Without a device, the unit keeps the enum's default value.
            if (device != null)
            {
                pvUnitsCode = this.Device.PVUnitsCode;
            }
        }

        #region IProgressCallback Members

        public void Begin(int minimum, int maximum)
        {
            this.initEvent.WaitOne();       
        }

        public void Begin()
        {
            this.initEvent.WaitOne();
        }

        public void SetRange(int minimum, int maximum)
        {
            this.initEvent.WaitOne();
        }

        public void SetText(string text)
        {
        }

        public void StepTo(int val)
        {
        }

        public void Increment(int val)
        {
        }

        public bool IsAborting
        {
            get
            {
                // A zero timeout returns the current state of the abort event without waiting;
                // Dispose sets it.
                return this.abortEvent.WaitOne(0, false);
            }
        }

        public void End()
        {
            // DoEnd runs only while no abort has been signalled, so after Dispose, End has no
            // effect.
            if (!IsAborting)
            {
                DoEnd();
            }
        }

        public void End(System.Windows.Forms.DialogResult dialogResult)
        {
            if (!IsAborting)
            {
                 DoEnd();
            }
        }

        public object Invoke(Delegate delegat, params object[] args)
        {
            // Returns null without calling the delegate, so DoEnd's request through it does
            // nothing and does not recurse.
            return null;
        }

        #endregion

        #region IWin32Window Members

        public IntPtr Handle
        {
            // No window backs this callback, so the handle is zero.
            get { return System.IntPtr.Zero; }
        }

        #endregion

        private ICollection<ICommand> GetReadCommands()
        {
            // Built with the modem given to the constructor, whereas GetCommand1 and GetCommand129
            // take host.Modem at call time.
            return new ICommand[]
            {
                new HartLongCommandTransaction(modem, Device, new Command1(Device))
            };
        }

        internal ICommand GetCommand1()
        {
            return new HartLongCommandTransaction(host.Modem, Device, new Command1(Device));
        }

        internal ICommand GetCommand129()
        {
            return new HartLongCommandTransaction(host.Modem, Device, new MpcCommandsLib.Command129(Device));
        }

        /// <summary>
        /// Runs Command129 synchronously, puts the command's status text in status and returns the
        /// device.
        /// </summary>
        public IMPC5Device DoCommand129WithOutputStatus(out string status)
        {
            ICommand command129 = new HartLongCommandTransaction(host.Modem, Device, new MpcCommandsLib.Command129(Device));
            this.DoCommandWithOutputStatus(command129, out status);
            return Device;
        }

        public IMPC5Device DoCommand1WithOutputStatus(out string status)
        {
            ICommand command1 = new HartLongCommandTransaction(host.Modem, Device, new Command1(Device));
            this.DoCommandWithOutputStatus(command1, out status);
            return Device;
        }

        /// <summary>
        /// status is read after DoCommand returns, so it reflects the finished command; a null
        /// Status would throw here.
        /// </summary>
        public void DoCommandWithOutputStatus(ICommand command, out string status)
        {
            this.DoCommand(command);
            status = command.Status.ToString();
        }

        public event EventHandler<PrimaryVariableEventArgs> PvUnitsCodeChanged;
        public event EventHandler<PrimaryVariableEventArgs> SensorLowerTrimPointChanged;
        public event EventHandler<PrimaryVariableEventArgs> SensorUpperTrimPointChanged;

        /// <summary>
        /// The trim point events are raised after the read whatever its result, and then the
        /// success flag is returned.
        /// </summary>
        public bool DoCommand129()
        {
            var result = this.DoCommand(new HartLongCommandTransaction(modem, Device, new MpcCommandsLib.Command129(Device)));
            this.UpdateViewAfterChanges();
            return result;
        }

        /// <summary>
        /// Writes the value and unit as a single command through the supplied progress view.
        /// Returns true when the resulting status is not an error.
        /// </summary>
        public bool DoCommand130(IProgressCallback view, UnitsCodes unitsCode, float pv)
        {
            ICommand command = new HartLongCommandTransaction(modem, Device, new MpcCommandsLib.Command130(Device, 0, unitsCode, pv));
            this.DoCommand(view, command, 1);
            return !command.Status.IsError;
        }

        public bool DoCommand131(IProgressCallback view, UnitsCodes unitsCode, float pv)
        {
            ICommand command = new HartLongCommandTransaction(modem, Device, new MpcCommandsLib.Command131(Device, 0, unitsCode, pv));
            this.DoCommand(view, command, 1);
            return !command.Status.IsError;
        }

        /// <summary>
        /// Sends the lower trim point first, then the upper one, each with the device's sensor
        /// limit unit and a null sender. Listeners must read values from the args, not the sender.
        /// </summary>
        private void UpdateViewAfterChanges()
        {
            PrimaryVariableEventArgs tempLabel = new PrimaryVariableEventArgs();
            tempLabel.PrimaryVariable = Device.SensorLowerTrimPoint;
            tempLabel.PvUnitCode = Device.SensorLimitUnitsCode;
            if (SensorLowerTrimPointChanged != null)
            {
                SensorLowerTrimPointChanged(null, tempLabel);
            }

            PrimaryVariableEventArgs tempLabel1 = new PrimaryVariableEventArgs();
            tempLabel1.PrimaryVariable = Device.SensorUpperTrimPoint;
            tempLabel1.PvUnitCode = Device.SensorLimitUnitsCode;
            if (SensorUpperTrimPointChanged != null)
            {
                SensorUpperTrimPointChanged(null, tempLabel1);
            }
        }

        private bool DoCommand(ICommand command)
        {
            // The executor is passed to BeginExecute as its own state, so CommandFinished can call
            // EndExecute on it. The caller's thread waits on the wait handle until execution
            // completes.
            var asyncExecutor = new ExecuteCommandAsynchronously(command, ExceptionHandle);

            asyncExecutor.BeginExecute(CommandFinished, asyncExecutor)
                .AsyncWaitHandle.WaitOne();

            // A command that produced no status counts as a failure.
            return command.Status != null && !command.Status.IsError;
        }

        /// <summary>
        /// Exception callback for the async executor: shows the error and returns the user's dialog
        /// choice.
        /// </summary>
        public DialogResult ExceptionHandle(Exception ex)
        {
            return MessageGenerator.DisplayErrorMessage(ex);
        }

        private void CommandFinished(IAsyncResult ar)
        {
            ((ExecuteCommandAsynchronously)(ar.AsyncState)).EndExecute(ar);
        }

        private delegate DialogResult ExceptionInvoker(IProgressCallback owner, Exception ex);

        private void DoEnd()
        {
            this.Invoke(new InterfacesLib.MethodInvoker(DoEnd));
        }

        private delegate DialogResult MessageBoxInvoker(IProgressCallback owner, string message, string caption,
                                                        MessageBoxButtons buttons, MessageBoxIcon icon);

        private void OnCommandWarning(object sender, CommandExeEventArgs args)
        {
            // While not aborting, each handler shows a message on the view's thread via Invoke and
            // sets the result to Abort. Warnings use the Information icon, errors the Warning
            // icon, and exceptions the Error icon with the exception message.
            if (!view.IsAborting)
            {
                view.Invoke(
                    new MessageBoxInvoker(MessageGenerator.DisplayMessage), view, args.Command.Status.ToString(),
                    Properties.Resource.Warning, MessageBoxButtons.OK, MessageBoxIcon.Information);
                args.Result = DialogResult.Abort;
            }
        }

        private void OnCommandErrorHandler(object sender, CommandExeEventArgs args)
        {
            if (!view.IsAborting)
            {
                view.Invoke(
                    new MessageBoxInvoker(MessageGenerator.DisplayMessage),
                    view, args.Command.Status.ToString(), Properties.Resource.Error, MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);

                args.Result = DialogResult.Abort;
            }
        }

        private void OnExceptionHandler(object sender, CommandExceptionEventArgs args)
        {
            if (!view.IsAborting)
            {
                view.Invoke(
                    new MessageBoxInvoker(MessageGenerator.DisplayMessage),
                    view, args.Exception.Message, Properties.Resource.Error, MessageBoxButtons.OK,
                    MessageBoxIcon.Error);

                args.Result = DialogResult.Abort;
            }
        }

        internal int DecimalPoint
        {
            get 
            {
                return this.decimalPoint;
            }

            set
            {
                // Accepts 0 to 7 places: 1 to 7 give "0." plus that many zeros (for example, 4
                // gives "0.0000"), and 0 gives "0". Negative or larger values are ignored and the
                // previous precision stays.
                if (value > 0 && value < 8)
                {
                    this.decimalPoint = value;
                    this.displayFormat = "0." + new string('0', value);
                }
                else if (value == 0)
                {
                    this.decimalPoint = value;
                    this.displayFormat = "0";
                }
            }
        }

        public void Dispose()
        {
            // Resetting init and setting abort makes IsAborting true, so End and the message
            // handlers skip their work afterwards.
            this.initEvent.Reset();
            this.abortEvent.Set();
        }
    }

    /// <summary>
    /// Carries a value and unit to the trim point and unit change events; PvUnitsCodeChanged fills
    /// only the unit.
    /// </summary>
    public class PrimaryVariableEventArgs : EventArgs
    {
        public float PrimaryVariable
        {
            get;
            set;
        }

        public HartUniversalCommandsLib.UnitsCodes PvUnitCode
        {
            get;
            set;
        }
    }
}
