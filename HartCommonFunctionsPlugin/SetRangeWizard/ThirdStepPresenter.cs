/*
 * Runs the third step of the set-range wizard, reusing the second step's view with its own texts.
 * The constructor starts a loop executor that cycles commands 1 and 2. After each executed command
 * it refreshes PV, unit, current and percent of range. Warnings and errors put the command's
 * status text in those fields instead. An exception asks Retry/Cancel and ends the wizard on
 * Cancel. The set button sends command 36. Each exit first ends the progress callback; Next moves
 * to the fourth step and Previous to the second.
 */
using System;
using Raport2;
using CommonWizard;
using Progress;
using CommandTransactionLib;
using CommandExeLib;
using System.Windows.Forms;
using ConvertersLib;
using HartFrameLib;
using HartUniversalCommandsLib;
using HartCommonFunctionsPlugin.Properties;
using Resource = HartCommonFunctionsPlugin.Properties.Resource;

namespace HartCommonFunctionsPlugin.SetRangeWizard
{
	internal class ThirdStepPresenter : IStep, IDisposable
	{
		private readonly WizardLogic logic;
		private readonly IProgressCallback nullProgressView;
		private readonly ISecondStep view;
		private CommandsLoopExecutor exec;
		private IWizard wizard;

		public ThirdStepPresenter(WizardLogic logic)
		{
			this.logic = logic;
			view = new SecondStep();
			view.Description = SetRangeWizardResource.SetMeasuredParameter;
			view.BtnSetText = SetRangeWizardResource.BtnSetText3Step;

			// The executor reports through this callback wrapped around the view control, and End
			// is called on every way out of the step.
			nullProgressView = new NullProgressView((Control)view);

			// Sends command 36, the upper range value, through the host with no result returned to
			// this step.
			view.SetValuesClicked += delegate { logic.DoCommand36(); };

			exec = new CommandsLoopExecutor(nullProgressView,
			                                new[] { logic.GetCommand1(), logic.GetCommand2() });
			exec.OnCommandExecuted += OnCommandExecuted;
			exec.OnCommandException += OnCommandException;
			exec.OnCommandError += OnCommandError;
			exec.OnCommandWarning += OnCommandWarning;
			// Reading starts in the constructor, so values appear before Wizard is assigned.
			exec.Execute();
		}

		public void Dispose()
		{
			exec = null;
		}

		#region IStep Members

		public IWizard Wizard
		{
			set
			{
				wizard = value;
				wizard.ButtonPreviousEnabled = true;
			}
		}

		public Control Gui
		{
			get { return view as Control; }
		}

		public void Next()
		{
			nullProgressView.End();
			wizard.SetStep(new FourthStepPresenter(logic));
		}

		public void Previous()
		{
			nullProgressView.End();
			wizard.SetStep(new SecondStepPresenter(logic));
		}

		public void Cancel()
		{
			nullProgressView.End();

			exec = null;
		}

		public string StepDescription
		{
			get { return SetRangeWizardResource.Step3Description; }
		}

		#endregion

		private void OnCommandWarning(object sender, CommandExeEventArgs args)
		{
			SetStatusOnView(args);
		}

		private void SetStatusOnView(CommandExeEventArgs args)
		{
			// One status string goes into all three numeric fields, so a failed read never leaves
			// earlier numbers looking current.
			var statusStr = args.Command.Status.ToString();
			view.PV = statusStr;
			view.Current = statusStr;
			view.PercentRange = statusStr;
		}

		private void OnCommandError(object sender, CommandExeEventArgs args)
		{
			SetStatusOnView(args);
		}

		private void OnCommandException(object sender, CommandExceptionEventArgs args)
		{
			if (ShowMessageBox(args.Exception.Message) == DialogResult.Cancel)
			{
				nullProgressView.End();
				// Only Cancel stops the progress callback and closes the wizard; Retry returns
				// without acting here.
				wizard.EndWizard();
			}
		}

		private DialogResult ShowMessageBox(string message)
		{
			return System.Windows.Forms.MessageBox.Show(message, Resource.ErrorWhileExecutingCommand,
			                       MessageBoxButtons.RetryCancel, MessageBoxIcon.Exclamation,
			                       MessageBoxDefaultButton.Button1);
		}

		private void OnCommandExecuted(object sender, CommandExecutedEventArgs args)
		{
			// PV and current get three decimals and percent of range two, so 56.789 percent shows
			// as "56.79".
			view.PV = logic.Device.PrimaryVariable.ToString("0.000");
			view.PVUnit = ConvertersLib.Enum.GetDescription(logic.Device.PVUnitsCode);
			view.Current = logic.Device.Current.ToString("0.000");
			view.PercentRange = logic.Device.PercentOfRange.ToString("0.00");
		}
	}
}
