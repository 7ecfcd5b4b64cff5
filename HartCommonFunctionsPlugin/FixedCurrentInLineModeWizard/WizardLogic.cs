/*
 * Wraps a device, the modem and the plugin host to detect and clear a fixed primary-variable
 * analog output. IsOutputFixedFlagSet tests a bit in the device's cached field status, and both
 * the exit and the cancel paths send Command40 with 0 only when that bit is set. Commands are
 * built on the host's modem and run through host.DoCommands.
 */
using System.Collections.Generic;
using CommandTransactionLib;
using HartFrameLib;
using HartUniversalCommandsLib;
using InterfacesLib;
using HartCommonFunctionsPlugin.Properties;

namespace HartCommonFunctionsPlugin.FixedCurrentInLineModeWizard
{
    public class WizardLogic
    {
        private readonly HartUniversalDevice device;
        private readonly IPluginHost host;
        private readonly IModem modem;

        public WizardLogic(IModem modem, HartUniversalDevice device, IPluginHost host)
        {
            this.modem = modem;
            this.device = device;
            this.host = host;
        }

        public HartUniversalDevice Device
        {
            get { return device; }
        }

        /// <summary>
        /// Returns true without sending anything when the flag is clear; otherwise it returns
        /// DoCommand40's result for 0.
        /// </summary>
        public bool ExitFixedCurrentMode()
        {
            if (IsOutputFixedFlagSet())
                return DoCommand40(0);
            return true;
        }

        internal ICommand GetCommand2()
        {
            return new HartLongCommandTransaction(host.Modem, Device, new Command2(Device));
        }

        public bool DoCommand40(float fixedCurrent)
        {
            ICommand cmd = new HartLongCommandTransaction(host.Modem, Device, new Command40(Device, fixedCurrent));
            StandardDoCommand(cmd);
            // The status is read after host.DoCommands has been handed the command; any non-error
            // status counts as success.
            return !cmd.Status.IsError;
        }

        /// <summary>
        /// Same check and command as ExitFixedCurrentMode, but the outcome is discarded.
        /// </summary>
        public void Cancel_FixedCurrentInLineModeWizard()
        {
            if (IsOutputFixedFlagSet())
                DoCommand40(0);
        }

        public bool IsOutputFixedFlagSet()
        {
            // Reads the status already stored on the device object, so no command is sent and the
            // answer is only as fresh as that stored value.
            return (((int)Device.FieldDeviceStatus.Value) & (int) FieldDeviceStatusFlags.PrimaryVariableAnalogOutputFixed) != 0;
        }

        private void StandardDoCommand(ICommand command)
        {
            host.DoCommands(new List<ICommand> {command});
        }
    }
}
