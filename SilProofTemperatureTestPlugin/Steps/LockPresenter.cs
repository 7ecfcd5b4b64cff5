/*
 * Drives device write protection through command 247. It can ask the user whether to lock, lock or
 * unlock the device, and it asks for a customer security code when none is stored or when the
 * device answers with status 16. The code is kept in the shared WriteProtectModel, so a code
 * entered once is reused by later lock and unlock calls.
 */
namespace SilProofTemperatureTestPlugin.Steps {
    using System.Windows.Forms;
    using CommandTransactionLib;
    using HartFrameLib;
    using HartUniversalCommandsLib;
    using Model;
    using WriteProtect;
    using WriteProtectCommandsLib;
    using WriteProtectCodes = SilProofTestPlugin.Steps.WriteProtectCodes;

    public class LockPresenter {
        private readonly WriteProtectModel _writeProtectModel;
        private readonly ICommandTransactionBuilder _commandBuilder;
        private readonly ISilLiDeviceProvide _deviceProvide;
        private readonly IHostProvider _hostProvider;
        private readonly IWriteProtectUnlockView _writeProtectUnlockView;

        public LockPresenter(WriteProtectModel writeProtectModel, ICommandTransactionBuilder commandBuilder, ISilLiDeviceProvide deviceProvide,IHostProvider hostProvider, IWriteProtectUnlockView writeProtectUnlockView) {
            this._writeProtectModel = writeProtectModel;
            this._commandBuilder = commandBuilder;
            this._deviceProvide = deviceProvide;
            this._hostProvider = hostProvider;
            this._writeProtectUnlockView = writeProtectUnlockView;
        }

        /// <summary>
        /// Locks only when the user answers Yes; any other dialog result leaves the device
        /// unchanged.
        /// </summary>
        public void AskForLock() {
            DialogResult dialogResult = this._writeProtectUnlockView.AskUserToBlockWrite();
            if(dialogResult == DialogResult.Yes) {
                this.Lock();
            }
        }

        public void Lock() {
            // Sends the Blocked code only when the device's WriteProtectCode reads zero; for any
            // other value nothing is sent.
            if(this._deviceProvide.GetDevice<HartUniversalDevice>().WriteProtectCode == 0) {
                this.SetLockMode(WriteProtectCodes.Blocked);
            } 
        }
        public bool UnLock() {
            // A zero WriteProtectCode counts as already unlocked and returns true without sending
            // a command.
            if(this._deviceProvide.GetDevice<HartUniversalDevice>().WriteProtectCode == 0) {
                return true;
            } else { 
                return this.SetLockMode(WriteProtectCodes.Unblocked) ;
            }
        }

        private bool SetLockMode(WriteProtectCodes blockMode) {
            if(this._writeProtectModel.CustomerSecurityCode == null) {
                return this.PromptForUnlockCode(blockMode);
            } else {
                ICommand command247 = this._commandBuilder.Command247Build((byte)blockMode);
                this._hostProvider.DoCommands(command247);

                if(command247.Status is CommandSpecificStatus) {
                    // Status 16 leads to a new code prompt, which stores the code and calls back
                    // into this method; this repeats until the command gets another status or the
                    // user cancels.
                    if(((CommandSpecificStatus)command247.Status).Value == 16) {
                        // Access Denied
                        return this.PromptForUnlockCode(blockMode);
                    }
                }
                // Any other error, including a failed transaction, counts as failure here.
                return !command247.Status.IsError;                
            }
        }

        private bool PromptForUnlockCode(WriteProtectCodes blockMode) {
            string codeText;
            // Cancelling the prompt, or any result but OK, ends the retry loop with false and
            // leaves the stored code as it was.
            if(this._writeProtectUnlockView.CreateCodeProtectPrompt(out codeText) != DialogResult.OK) {
                return false;
            }
            this._writeProtectModel.CustomerSecurityCode = new CustomerSecurityCode(codeText);
            return this.SetLockMode(blockMode);
        }
    }
}
