/*
 * Holds write-protect state shared with LockPresenter. CustomerSecurityCode starts null, which
 * makes LockPresenter prompt for a code before sending a command, and WriteProtect starts at 1.
 */
namespace SilProofTemperatureTestPlugin.Steps.WriteProtect {
    using System;
    using CommandTransactionLib;
    using HartFrameLib;
    using WriteProtectCommandsLib;

    public class WriteProtectModel {
        public WriteProtectModel() {
            this.CustomerSecurityCode = null;
            this.WriteProtect = 1;
        }

        public CustomerSecurityCode CustomerSecurityCode { get; set; }

        public Byte WriteProtect { get; set; }
    }
}
