/*
 * Holds the modem, device and plugin host for the set-range wizard, and builds HART long-frame
 * transactions for the commands the steps need. There are two ways to run a command. DoCommand and
 * DoCommandWithWarning block the caller on the executor's wait handle and report success.
 * StandardDoCommand hands the command to the host and returns nothing. Every command writes its
 * reply into the one Device object, which callers read afterwards. Commands 45 and 46 use the
 * modem given to the constructor; the others use the host's modem.
 */
using System.Threading;
using System.Windows.Forms;
using CommandExeLib;
using CommandTransactionLib;
using CommonWizard;
using HartFrameLib;
using HartUniversalCommandsLib;
using InterfacesLib;

namespace HartCommonFunctionsPlugin.SetRangeWizard
{
	public class WizardLogic
	{
		private readonly IModem modem;
		private readonly HartUniversalDevice device;

		private readonly IPluginHost host;
		private readonly NullProgressView nullProgress;
		private readonly AutoResetEvent reset;
		private readonly IWizardView wizardView;

		public WizardLogic(IModem modem, HartUniversalDevice device, IPluginHost host)
		{
			reset = new AutoResetEvent(false);
			this.modem = modem;
			this.device = device;
			this.host = host;
		}

		public HartUniversalDevice Device
		{
			get { return device; }
		}

		private void EndExecute()
		{
			// Signals the reset event that the constructor creates in the unsignalled state.
			reset.Set();
		}

		public bool ExitFixedCurrentMode()
		{
			// Masks the field device status with the PV-analog-output-fixed flag. If that bit is
			// clear, the device is not in fixed current mode and true is returned without sending
			// anything. If the bit is set, command 40 is sent with 0, which under HART leaves
			// fixed current mode, and its success is returned.
			return ((int)Device.FieldDeviceStatus.Value & (int)FieldDeviceStatusFlags.PrimaryVariableAnalogOutputFixed) 
				== 0 || DoCommand40(0);
		}

		internal ICommand GetCommand1()
		{
			// Builds a transaction without running it; the third step's loop executor runs it
			// repeatedly.
			return new HartLongCommandTransaction(host.Modem, Device, new Command1(Device));
		}

		internal ICommand GetCommand2()
		{
			return new HartLongCommandTransaction(host.Modem, Device, new Command2(Device));
		}

		#region Wizard operations

		public IHartUniversalDevice DoWizardCommands()
		{
			// Command1 - get PV
			ICommand command1 = new HartLongCommandTransaction(host.Modem, Device,
			                                                   new Command1(Device));
			// Commands 1 and 2 run one after the other, each blocking. Command 2 is sent even if
			// command 1 failed, since the result of DoCommand is ignored here.
			DoCommand(command1);

			// Command2 - get current and PerOfRange
			ICommand command2 = new HartLongCommandTransaction(host.Modem, Device,
			                                                   new Command2(Device));
			DoCommand(command2);

			return Device;
		}

		public IHartUniversalDevice DoCommand1WithOutputStatus(out string status)
		{
			// Command1 
			ICommand command1 = new HartLongCommandTransaction(host.Modem, Device,
			                                                   new Command1(Device));
			DoCommandWithOutputStatus(command1, out status);

			return Device;
		}

		public IHartUniversalDevice DoCommand2WithOutputStatus(out string status)
		{
			// Command2 
			ICommand command2 = new HartLongCommandTransaction(host.Modem, Device,
			                                                   new Command2(Device));
			DoCommandWithOutputStatus(command2, out status);

			return Device;
		}

		public void DoCommandWithOutputStatus(ICommand command, out string status)
		{
			DoCommand(command);
			// The status text is produced for every outcome, including errors, so callers can show
			// it directly.
			status = command.Status.ToString();
		}

		public bool DoCommand15()
		{
			// Command15 - get alarm selection code
			ICommand command15 = new HartLongCommandTransaction(host.Modem, Device, 
				new Command15(Device));
			// Returns true when the device answered with no error status; warnings still count as
			// success.
			return DoCommand(command15);
		}

		public void DoCommand36()
		{
			// Command36 - Set Upper Range Value
			ICommand command36 = new HartLongCommandTransaction(host.Modem, Device,
			                                                    new Command36(Device));
			// Commands 36 and 37 go through the host's DoCommands and give the caller no success
			// flag.
			StandardDoCommand(command36);
		}

		public void DoCommand37()
		{
			// Command37 - Set Lower Range Value
			ICommand command37 = new HartLongCommandTransaction(host.Modem, Device,
																new Command37(Device));
			StandardDoCommand(command37);
		}

		public bool DoCommand40(float fixedCurrent)
		{
			// Command40 - Enter/Exit Fixed Current Mode
			ICommand command40 = new HartLongCommandTransaction(host.Modem, Device, new Command40(Device, fixedCurrent));
			// The value is the fixed current to request; 0 is the value ExitFixedCurrentMode uses
			// to leave fixed mode.
			return DoCommand(command40);
		}

		public bool DoCommand45(float trimDacZero)
		{
			ICommand command = 
				new HartLongCommandTransaction(modem, Device, new Command45(Device, trimDacZero));
			return DoCommand(command);
		}

		public bool DoCommand46(float trimDacGain)
		{
			ICommand command =
				new HartLongCommandTransaction(modem, Device, new Command46(Device, trimDacGain));
			return DoCommand(command);
		}

		private bool DoCommand(ICommand command)
		{
			ExecuteCommandAsynchronously executeCommand =
				new ExecuteCommandAsynchronously(command, ExceptionHandle);
			// Blocks until the asynchronous execution completes, so Device already holds the reply
			// when this returns.
			executeCommand.BeginExecute(CommandFinished, executeCommand).
				AsyncWaitHandle.WaitOne();
			// Warnings are success here; only a missing or error status returns false.
			return command.Status != null && !command.Status.IsError;
		}

		private bool DoCommandWithWarning(ICommand command, out string status)
		{
			ExecuteCommandAsynchronously executeCommand =
				new ExecuteCommandAsynchronously(command, ExceptionHandle);
			executeCommand.BeginExecute(CommandFinished, executeCommand).
				AsyncWaitHandle.WaitOne();
			if (command.Status != null)
			{
				// Unlike DoCommand, a warning returns false here as well as an error, and the
				// status text is always passed out.
				if (command.Status.IsWarning || command.Status.IsError)
				{
					status = command.Status.ToString();
					return false;
				}
				status = command.Status.ToString();
				return true;
			}
			status = command.Status.ToString();
			return false;
		}

		private void StandardDoCommand(ICommand command)
		{
			// The host owns execution and reporting for this path; nothing here waits on it or
			// checks its status.
			host.DoCommands(new[] { command });
		}

		#endregion

		#region Event handling

		public DialogResult ExceptionHandle(System.Exception ex) 
		{
			return System.Windows.Forms.MessageBox.Show(ex.Message, HartCommonFunctionsPlugin.Properties.Resource.Exception,
				MessageBoxButtons.RetryCancel, MessageBoxIcon.Exclamation);
		} 

		private void CommandFinished(System.IAsyncResult ar)
		{
			// Recovers the executor passed as the async state so EndExecute can finish the call
			// started in BeginExecute.
			ExecuteCommandAsynchronously exec = (ExecuteCommandAsynchronously) ar.AsyncState;
			exec.EndExecute(ar);
		}

		#endregion
	}
}
