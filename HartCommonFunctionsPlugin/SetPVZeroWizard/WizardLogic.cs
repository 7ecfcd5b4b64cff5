/*
 * Builds HART long-frame transactions for the set-PV-zero wizard and runs them against one shared
 * device object. Command 43 is passed to the plugin host's DoCommands. Command 1 runs through
 * ExecuteCommandAsynchronously, and the calling thread blocks on the wait handle until it
 * completes. The device is returned after the reply has updated it. Exceptions raised while a
 * command runs are shown in a Retry/Cancel box, and the choice is returned to the executor.
 */
using System.Threading;
using System.Windows.Forms;
using CommandExeLib;
using CommandTransactionLib;
using CommonWizard;
using HartUniversalCommandsLib;
using InterfacesLib;

namespace HartCommonFunctionsPlugin.SetPVZeroWizard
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

		public void DoCommand43()
		{
			// Command43 - Set PV Zero
			ICommand command43 = new HartLongCommandTransaction(host.Modem, device,
				new Command43(device));
			// Goes through the host's own execution path, not the blocking wait in DoCommand, and
			// reports no result to the caller.
			host.DoCommands(new[] { command43 });
		}

		public IHartUniversalDevice DoWizardCommands()
		{
			// Command1 - get PV
			ICommand command1 = new HartLongCommandTransaction(host.Modem, device,
			                                                   new Command1(device));
			DoCommand(command1);

			// The same device instance held in the field is returned; command 1 writes its values
			// into it.
			return device;
		}

		public IHartUniversalDevice DoCommand1WithOutputStatus(out string status)
		{
			// Command1
			ICommand command1 = new HartLongCommandTransaction(host.Modem, device,
				new Command1(device));
			DoCommandWithOutputStatus(command1, out status);

			return device;
		}
		
		public void DoCommandWithOutputStatus(ICommand command, out string status)
		{
			DoCommand(command);
			// The status text is what the presenter compares with "OK" to decide between showing a
			// reading or the message.
			status = command.Status.ToString();
		}
		

		private bool DoCommand(ICommand command)
		{
			ExecuteCommandAsynchronously executeCommand =
				new ExecuteCommandAsynchronously(command, ExceptionHandle);
			// CommandFinished receives the executor through AsyncState to call EndExecute. WaitOne
			// makes the whole call synchronous for the caller, which here is the polling thread.
			executeCommand.BeginExecute(CommandFinished, executeCommand).
				AsyncWaitHandle.WaitOne();
			// Warnings count as success; only a missing or error status gives false.
			return command.Status != null && !command.Status.IsError;
		}
		
		#region Event handling

		public DialogResult ExceptionHandle(System.Exception ex) 
		{
			return System.Windows.Forms.MessageBox.Show(ex.Message, HartCommonFunctionsPlugin.Properties.Resource.Exception,
				MessageBoxButtons.RetryCancel, MessageBoxIcon.Exclamation);
		} 

		private void CommandFinished(System.IAsyncResult ar)
		{
			ExecuteCommandAsynchronously exec = (ExecuteCommandAsynchronously) ar.AsyncState;
			exec.EndExecute(ar);
		}

		#endregion
	}
}
