/*
 * Holds the modem, device and host for the damping wizard and builds HartLongCommandTransaction
 * objects on them. Command15 is returned for the caller to execute itself. Command34, carrying a
 * new damping value, is sent through the host.
 */
using System.Collections.Generic;
using CommandTransactionLib;
using HartUniversalCommandsLib;
using InterfacesLib;

namespace HartCommonFunctionsPlugin.SetDampingValueWizard
{
    public class WizardLogic
    {
        private readonly HartUniversalDevice device;
        private readonly IModem modem;
        private IPluginHost host;

        public WizardLogic(IModem modem, HartUniversalDevice device, IPluginHost host)
        {
            this.host = host;
            this.modem = modem;
            this.device = device;
        }

        public HartUniversalDevice Device
        {
            get { return device; }
        }

        public ICommand GetCommand15()
        {
            return new HartLongCommandTransaction(modem, device, new Command15(device));
        }

        private ICommand GetCommand34(float dampingValue)
        {
            return new HartLongCommandTransaction(modem, device, new Command34(device, dampingValue));
        }

        /// <summary>
        /// Wraps the one command in a list for the host. No outcome is returned, so callers read
        /// Device afterwards.
        /// </summary>
        public void DoCommand34(float dampingValue)
        {
            host.DoCommands(new List<ICommand> { GetCommand34(dampingValue) });
        }
    }
}
