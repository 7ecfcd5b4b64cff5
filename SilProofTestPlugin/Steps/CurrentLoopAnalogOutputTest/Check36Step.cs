/*
 * Runs the second reading page of the same test. On load it sends Command40 with 3.28f when
 * _isSil212 is set, or 3.6f otherwise, followed by a two-second pause. As in Check22Step, a typed
 * current that parses enables Send, which averages five Command254 PvIret values into the shared
 * OutputTestModel as the 36 readings. Next sends Command40 with 0 and moves to SummaryStep, with
 * the model now holding both pairs of readings.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using CommonWizard;
using CommandTransactionLib;
using HartUniversalCommandsLib;
using Mpc5CommandsLib;
using Mpc5CommandsLib.Commands;
using SilProofTestPlugin.Steps.WriteProtect;
using SilProofTestPlugin.Properties;


namespace SilProofTestPlugin.Steps.CurrentLoopAnalogOutputTest
{
	internal class Check36Step : IStep
	{
        private readonly OutputTestModel _outputTestModel;
        private readonly ProofTestModel _proofTestModel;
		private readonly WriteHartModeModel _baseHartMode;
		private readonly Plugin _plugin;
		private readonly Mpc5Device _device;
		private readonly WriteProtectModel _writeProtectModel;

		private readonly ICheckStepScreen _view;

		private float _curr;
		private IWizard _wizard;
	    private readonly bool _isSil212;

		/// <summary>
		/// Takes the OutputTestModel filled by Check22Step instead of creating one, so both sets of
		/// readings reach SummaryStep.
		/// </summary>
		public Check36Step(WriteHartModeModel baseHartMode, Plugin plugin, Mpc5Device device, WriteProtectModel writeProtectModel, OutputTestModel outputTestModel, ProofTestModel proofTestModel)
		{
			_baseHartMode = baseHartMode;
			_plugin = plugin;
		    _isSil212 = plugin.IsSil212();
			_device = device;
			_writeProtectModel = writeProtectModel;
			_outputTestModel = outputTestModel;
			_proofTestModel = proofTestModel;

			_view = new CheckStepScreen { SendButtonEnabled = false, Dock = DockStyle.Fill };
			_view.SendClicked += ViewOnSendClicked;
			_view.CurrentChanged += ViewOnCurrentChanged;
			_view.Load += ViewOnLoad;

			_view.Description = _isSil212 ? Resources.Check36Step_ViewDescription_r212 : Resources.Check36Step_ViewDescription;
		}


		public IWizard Wizard
		{
			private get { return _wizard; }

			set
			{
				_wizard = value;
				_wizard.ButtonPreviousEnabled = true;
				// Disabled until Send has stored the 36 readings.
				_wizard.ButtonNextEnabled = false;
				_wizard.ButtonNextText = Resources.Next;
			}
		}

		public Control Gui
		{
			get { return _view.Control; }
		}

        public string StepDescription
        {
            get { return _isSil212 ? Resources.Check36Step_StepDescription_r212 : Resources.Check36Step_StepDescription; }
        }

		public void Next()
		{
            // Sends Command40 with 0 before moving on. Cancel uses the same value but through
            // WriteDefoultMode, which first sends the default-mode commands.
            var transaction = new HartLongCommandTransaction(_plugin.Modem, _device, new Command40(_device, 0));
            _plugin.Host.DoCommands(new ICommand[] { transaction });
            Wizard.SetStep(new SummaryStep(_baseHartMode, _plugin, _device, _writeProtectModel, _outputTestModel, _proofTestModel));
		}

		public void Cancel()
		{
            var transaction = new HartLongCommandTransaction(_plugin.Modem, _device, new Command40(_device, 0f));
            _baseHartMode.WriteDefoultMode(transaction);
		}

		public void Previous()
		{
            // Builds a new Check22Step, which creates its own OutputTestModel, so the 22 readings
            // held in this step's model do not carry back.
            _wizard.SetStep(new Check22Step(_baseHartMode, _plugin,_device, _writeProtectModel, _proofTestModel));
		}

        private void ViewOnLoad(object sender, EventArgs eventArgs)
        {
            var transaction = new HartLongCommandTransaction(_plugin.Modem, _device, _isSil212 ? new Command40(_device, 3.28f) : new Command40(_device, 3.6f));
           
            _plugin.Host.DoCommands(new ICommand[] { transaction, new SleepCommand(2000) });
        }

	    private void ViewOnCurrentChanged(object sender, EventArgs eventArgs)
		{
			// Same check as in Check22Step: Send is enabled only while the text parses.
			var res = CheckMeasuredCurrent(_view.Current, out _curr);

			_view.IsNotValid = !res;
			_view.SendButtonEnabled = res;
		}

		private void ViewOnSendClicked(object sender, EventArgs eventArgs)
		{
			var cmds = Enumerable.Range(0, 5)
                .Select(c => new Command254(_device)).ToArray();

			var trs = cmds.Select(t => new HartLongCommandTransaction(_plugin.Modem, _device, t)).ToArray();
			_plugin.Host.DoCommands(trs, () => {
				// ReSharper disable once ConvertToLambdaExpression
				_outputTestModel.PviretFor36 = cmds.Average(c => c.PvIret);
				_outputTestModel.MeasuredCurrentFor36 = _curr;
				_wizard.ButtonNextEnabled = true;
			});
		}

		private static bool CheckMeasuredCurrent(string current, out float curr)
		{
			return float.TryParse(current, out curr);
		}
	}
}
