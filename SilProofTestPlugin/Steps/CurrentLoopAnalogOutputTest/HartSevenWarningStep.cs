/*
 * Handles the mode switching around the output test. HartSevenWarningStep shows a warning page:
 * its Next calls WriteHartModeModel.EnableMode and then opens StartStep, and its Cancel restores
 * the default mode. WriteHartModeModel builds lazy sequences of Command47 and Command134 from the
 * device's current values and runs each sequence through the host as one batch. Device and Host
 * must be set before either method is called.
 */
using System.Collections.Generic;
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
	internal class HartSevenWarningStep : IStep
	{
		private readonly WriteHartModeModel _baseHartMode;
		private readonly Plugin _plugin;
        private readonly Mpc5Device _device;
		private readonly WriteProtectModel _writeProtectModel;
        private readonly ProofTestModel _proofTestModel;

		private readonly IStartStepScreen _view;

		private IWizard _wizard;

		public HartSevenWarningStep(WriteHartModeModel baseHartMode, Plugin plugin, Mpc5Device device,
									WriteProtectModel writeProtectModel, ProofTestModel proofTestModel)
		{
			_baseHartMode = baseHartMode;
			_plugin = plugin;
			_device = device;
			_writeProtectModel = writeProtectModel;
            _proofTestModel = proofTestModel;

			_view = new StartStepScreen
				{
					Description = Resources.Hart7WarningTitleStep_StepDescription
				};

			StepDescription = Resources.CurrentLoopAnalogOutputTest_Hart7Warning_ViewDescription;
		}

		public IWizard Wizard
		{
			set
			{
				_wizard = value;
				_wizard.ButtonNextText = Resources.Next;
				_wizard.ButtonNextEnabled = true;
				// There is no way back from this page: Previous is disabled and its method does
				// nothing.
				_wizard.ButtonPreviousEnabled = false;
			}
		}

        public string StepDescription { get; private set; }

		public Control Gui
		{
			get { return _view.Gui; }
		}

		public void Next()
		{
			_baseHartMode.EnableMode();
			_wizard.SetStep(new StartStep(_baseHartMode, _plugin, _device, _writeProtectModel, _proofTestModel));
		}

		public void Previous()
		{
		}

		public void Cancel()
		{
			// Called with no extension steps, so only the default-mode commands are sent.
			_baseHartMode.WriteDefoultMode();
		}
	}

	internal class WriteHartModeModel
	{
		internal WriteHartModeModel()
		{
		}

		public bool IsNeedEnableMode
		{
			// True when the type code is 118 or when the transfer function code is anything other
			// than 0.
			get { return Device.ManufacturerDeviceTypeCode == 118 || Device.TransferFunctionCode != 0; }
		}

		public TransferFunctionCodes BaseTransferFunctionCodes { get; set; }
		public Mpc5Device Device { get; set; }
		public IPluginHost Host { get; set; }

		/// <summary>
		/// extensionSteps run after the default-mode transactions. For a device already in its base
		/// mode with another type code, only extensionSteps are sent.
		/// </summary>
		internal void WriteDefoultMode(params ICommand[] extensionSteps)
		{
			var device = Device;
			// The iterator is lazy, so the device values are read when ToArray runs inside this
			// call.
			var trs = GetDefaultModeCommands().Select(c => new HartLongCommandTransaction(Host.Modem, device, c));
			Host.DoCommands(trs.Concat(extensionSteps).ToArray());
		}

		public void EnableMode()
		{
			var device = Device;
			var trs = GetEnableModeCommand().Select(c => new HartLongCommandTransaction(Host.Modem, device, c));
			Host.DoCommands(trs.ToArray());
		}

		private IEnumerable<HartCommand> GetDefaultModeCommands()
		{
		    var device = Device;
		    // Restores BaseTransferFunctionCodes only when the device's current value differs from
		    // it.
		    if (device.TransferFunctionCode != BaseTransferFunctionCodes)
		    {
		        yield return new Command47(device, BaseTransferFunctionCodes);
		    }

		    if (device.ManufacturerDeviceTypeCode == 118)
		        yield return new Command134(device, device.UniversalCommandRevision);
		}

		private IEnumerable<HartCommand> GetEnableModeCommand()
		{
			var device = Device;
			if (device.TransferFunctionCode != TransferFunctionCodes.Linear)
			{
				yield return new Command47(device, TransferFunctionCodes.Linear);
			}

		    // For example, type code 118 with revision 7 and a Linear transfer function yields
		    // only Command134 with 5. Revision 5 with a non-Linear function yields only Command47
		    // with Linear.
		    if (device.ManufacturerDeviceTypeCode == 118 && device.UniversalCommandRevision != 5)
		        yield return new Command134(device, 5);
		}
	}
}
