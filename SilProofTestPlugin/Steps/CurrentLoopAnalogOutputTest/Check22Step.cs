/*
 * Runs one wizard page of the current loop analog output test. On load it sends Command40 with a
 * value picked from the device revision flags, followed by a two-second SleepCommand, and the user
 * then types a measured current. Each text change is parsed, and a valid number enables Send. Send
 * reads Command254 five times and stores the averaged PvIret and the typed current in an
 * OutputTestModel, which Next hands to Check36Step. SleepCommand lets a fixed pause be placed
 * inside a DoCommands batch.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using CommonWizard;
using HartUniversalCommandsLib;
using Mpc5CommandsLib;
using Mpc5CommandsLib.Commands;
using CommandTransactionLib;
using InterfacesLib;
using SilProofTestPlugin.Steps.WriteProtect;
using SilProofTestPlugin.Properties;

namespace SilProofTestPlugin.Steps.CurrentLoopAnalogOutputTest
{
    /// <summary>
    /// Blocks the calling thread for the given time when the host runs it. Its Status is always a
    /// new SleepCommandStatus, so it never reports an error or a warning.
    /// </summary>
    public class SleepCommand : ICommand
    {
        private readonly int _milliseconds;

        public SleepCommand(int milliseconds)
        {
            _milliseconds = milliseconds;
        }

        #region ICommand Members

        public void Execute()
        {
            System.Threading.Thread.Sleep(_milliseconds);
        }

        public ICommandStatus Status
        {
            get
            {
                return new SleepCommandStatus();
            }
        }

        public string Description { get { return String.Format("Waiting {0} ms ... ", _milliseconds); } }
        #endregion
    }

    public class SleepCommandStatus : ICommandStatus
    {
        #region ICommandStatus Members

        public bool IsError
        {
            get { return false;}
        }

        public bool IsWarning
        {
            get { return false;}
        }

        #endregion
    }

	internal class Check22Step : IStep
	{
		private readonly WriteHartModeModel _baseHartMode;
		private readonly Plugin _plugin;
		private readonly Mpc5Device _device;
		private readonly WriteProtectModel _writeProtectModel;
        private readonly ProofTestModel _proofTestModel;
        private readonly OutputTestModel _outputTestModel;

		private readonly ICheckStepScreen _view;

		private float _curr;
		private IWizard _wizard;
		private readonly bool _mpc5Rev21;
	    private readonly bool _isSil212;

		public Check22Step(WriteHartModeModel baseHartMode, Plugin plugin, Mpc5Device device,
                        WriteProtectModel writeProtectModel, ProofTestModel proofTestModel)
		{
            // Each instance creates its own OutputTestModel, so coming back here from Check36Step
            // through Previous starts with an empty model rather than the earlier readings.
            _outputTestModel = new OutputTestModel();

			_baseHartMode = baseHartMode;
			_plugin = plugin;
			_device = device;
			_writeProtectModel = writeProtectModel;
            _proofTestModel = proofTestModel;

			_view = new CheckStepScreen { SendButtonEnabled = false, Dock = DockStyle.Fill };
            _view.Load += ViewOnLoad;
			_view.SendClicked += ViewOnSendClicked;
			_view.CurrentChanged += ViewOnCurrentChanged;

			// True only when the CPU software revision is exactly 2.1. That case takes the
			// Check205 texts and the 21f value, and it is checked before _isSil212.
			_mpc5Rev21 = ((Mpc5Device)(object)plugin.Device).CpuSoftwareRevision == Revision.Parse("2.1");
	        _isSil212 = plugin.IsSil212();

			_view.Description = _mpc5Rev21 ? Resources.Check205Step_ViewDescription : _isSil212 ? Resources.Check22Step_ViewDescription_r212 : Resources.Check22Step_ViewDescription;
		}

		public IWizard Wizard
		{
			private get { return _wizard; }

			set
			{
				_wizard = value;
				_wizard.ButtonPreviousEnabled = true;
				// Next stays disabled until the Send callback has stored the readings.
				_wizard.ButtonNextEnabled = false;
			}
		}

		public Control Gui
		{
			get { return _view.Control; }
		}

		public string StepDescription
		{
			get
			{
				if (_mpc5Rev21)
					return Resources.Check205Step_StepDescription;
			    return _isSil212 ? Resources.Check22Step_StepDescription_r212 : Resources.Check22Step_StepDescription;
			}
		}

		public void Next()
		{
            Wizard.SetStep(new Check36Step(_baseHartMode, _plugin, _device, _writeProtectModel, _outputTestModel, _proofTestModel));
		}

        public void Cancel()
        {
            // Command40 with 0f is passed as an extension step, so WriteDefoultMode sends it after
            // its own default-mode commands.
            var transaction = new HartLongCommandTransaction(_plugin.Modem, _device, new Command40(_device, 0f));
            _baseHartMode.WriteDefoultMode(transaction);
        }

        public void Previous()
        {
            Wizard.SetStep(new StartStep(_baseHartMode, _plugin,_device, _writeProtectModel, _proofTestModel));
        }

        private void ViewOnLoad(object sender, EventArgs eventArgs)
        {
            // Clears any earlier result each time the page loads.
            _proofTestModel.CurrentLoopAnalogOutputTest = TestStatus.NotRun;

            // For example, revision 2.1 gives 21f; otherwise _isSil212 gives 20.66f; any other
            // device gives 22f.
            var transaction =
                new HartLongCommandTransaction(
                    _plugin.Modem, _device, 
                    _mpc5Rev21
                        ? new Command40(_device, 21f)
                        : _isSil212 ? new Command40(_device, 20.66f) : new Command40(_device, 22f));

            // The transaction and the 2000 ms pause go into one batch, in that order.
            _plugin.Host.DoCommands(new ICommand[] { transaction, new SleepCommand(2000) });
        }
 
		private void ViewOnCurrentChanged(object sender, EventArgs eventArgs)
		{
			// _curr holds the parsed value, or 0 when parsing fails, and Send is enabled only
			// while the text parses.
			var res = CheckMeasuredCurrent(_view.Current, out _curr);

			_view.IsNotValid = !res;
			_view.SendButtonEnabled = res;
		}

		private void ViewOnSendClicked(object sender, EventArgs eventArgs)
		{
			// Builds five separate Command254 instances, each sent in its own transaction, so five
			// readings are taken.
			var cmds = Enumerable.Range(0, 5)
                .Select(c => new Command254(_device)).ToArray();

			var trs = cmds.Select(t => new HartLongCommandTransaction(_plugin.Modem, _device, t)).ToArray();
			_plugin.Host.DoCommands(trs, () => {
				// ReSharper disable once ConvertToLambdaExpression
				_outputTestModel.PviretFor22 = cmds.Average(c => c.PvIret);
				_outputTestModel.MeasuredCurrentFor22 = _curr;
				_wizard.ButtonNextEnabled = true;
			});
		}

		private static bool CheckMeasuredCurrent(string current, out float curr)
		{
			// Uses the current culture's number format: "21.95" parses where '.' is the decimal
			// separator, while null, empty or "abc" return false and set curr to 0.
			return float.TryParse(current, out curr);
		}
	}
}
