/*
 * Removes and restores the device's write protection by sending a Command247 transaction that
 * carries the stored customer security code and the requested mode. UnLock returns true at once
 * when WriteProtectCode is zero and otherwise sends an unblock request. Lock sends a block request
 * only when that code is zero. SetLockMode and PromptForUnlockCode call each other until a command
 * succeeds, fails with some other status, or the user cancels the prompt.
 */
using CommandTransactionLib;
using HartCommonFunctionsPlugin.SetPVZeroWizard;
using HartFrameLib;
using HartUniversalCommandsLib;
using InterfacesLib;
using Mpc5CommandsLib;
using SilProofTestPlugin.Steps.WriteProtect;
using WriteProtectCommandsLib;

namespace SilProofTestPlugin.Steps
{
    public class LockPresenter
    {
        private readonly WriteProtectModel _writeProtectModel;
        private readonly IModem _modem;
        private readonly Mpc5Device _device;
        private readonly IWriteProtectUnlockView _writeProtectUnlockView;
        private readonly IPluginHost _pluginHost;

        /// <summary>
        /// Holds the latest transaction so its status can be read after DoCommands returns; it is
        /// used for both blocking and unblocking.
        /// </summary>
        private HartLongCommandTransaction _unlockCommand;

        public LockPresenter(WriteProtectModel writeProtectModel, IModem modem, Mpc5Device device, IWriteProtectUnlockView writeProtectUnlockView, IPluginHost pluginHost)
        {
            _writeProtectModel = writeProtectModel;
            _modem = modem;
            _device = device;
            _writeProtectUnlockView = writeProtectUnlockView;
            _pluginHost = pluginHost;
        }

        public void AskForLock()
        {
            if (_writeProtectUnlockView.AskUserToBlockWrite() ==System.Windows.Forms.DialogResult.Yes)
                Lock();
        }

        public void Lock()
        {
            if (_device.WriteProtectCode == 0)
                SetLockMode(WriteProtectCodes.Blocked);
        }

        public bool UnLock()
        {
            return _device.WriteProtectCode == 0 || SetLockMode(WriteProtectCodes.Unblocked);
        }

        private bool SetLockMode(WriteProtectCodes blockMode)
        {
            // With no stored code, the user is asked for one before any command is sent.
            if (_writeProtectModel.CustomerSecurityCode == null)
            {
                return PromptForUnlockCode(blockMode);
            }

            _unlockCommand = new HartLongCommandTransaction(
                _modem, 
                _device, 
                new WriteProtectCommandsLib.Command247(new BrasatraDevice(_device), _writeProtectModel.CustomerSecurityCode, (byte) blockMode));

            _pluginHost.DoCommands(new[] { _unlockCommand });

            // Only a command-specific status of 16 leads to a new prompt; every other status goes
            // on to the error check below.
            var unlockStatus = _unlockCommand.Status as CommandSpecificStatus;

            if (unlockStatus != null && unlockStatus.Value == 16)
                return PromptForUnlockCode(blockMode);

            // Any other error, including a failed transaction, is reported as failure.
            return !_unlockCommand.Status.IsError;
        }

        private bool PromptForUnlockCode(WriteProtectCodes blockMode)
        {
            string code;

            if (_writeProtectUnlockView.CreateCodeProtectPrompt(out code) == System.Windows.Forms.DialogResult.OK)
            {
                // The entered code replaces any stored code in the shared model, so later
                // LockPresenter instances that receive the same model reuse it.
                _writeProtectModel.CustomerSecurityCode = new CustomerSecurityCode(code);
                return SetLockMode(blockMode);
            }

            return false;
        }
    }
}
