using System;
using System.Collections.Generic;
using System.Linq;

using CommandTransactionLib;
using HartUniversalCommandsLib;
using HartUniversalCommandsLib.Commands;
using InterfacesLib;
using SerializeHelper;

namespace HartUniversalDevicePlugin.Identyfication
{
    /// <summary>
    /// Finds HART devices on the bus: by polling address (command 0 in short frames, one command for
    /// each address) or by tag (command 11, sent in a long frame to the broadcast address). Every
    /// command writes into a device of its own; the device whose reply was read last becomes
    /// <see cref="Device"/>.
    /// </summary>
    public class IdentyficationModel
    {
        /// <summary>
        /// HART polling addresses 0..15.
        /// </summary>
        private const int PollingAddressCount = 16;

        private readonly Func<IPluginHost> _host;

        public IdentyficationModel(Func<IPluginHost> host)
        {
            _host = host;
        }

        /// <summary>
        /// The device handled by the plug-in: the one identified last, or the one the host set.
        /// </summary>
        public HartUniversalDevice Device { get; set; }

        private IModem Modem
        {
            get { return _host()?.Modem; }
        }

        /// <summary>
        /// One command 0 in a short frame for each polling address; null means every address
        /// (0..15). Without a modem the list is empty.
        /// </summary>
        public IList<ICommand> GetIdentificationCommands(int[] addresses)
        {
            var commands = new List<ICommand>();
            IModem modem = Modem;
            if (modem == null)
                return commands;

            foreach (int address in addresses ?? Enumerable.Range(0, PollingAddressCount).ToArray())
            {
                var device = new HartUniversalDevice();
                var command = new Command0(device, (byte)address);
                command.CommandExecuted += (sender, e) => Device = device;
                commands.Add(new HartShortCommandTransaction(modem, device, command));
            }
            return commands;
        }

        /// <summary>
        /// Lists the devices on the bus: command 0 on every polling address. Every HART device answers
        /// command 0, whichever plug-ins serve it.
        /// </summary>
        public IList<ICommand> GetIdentificationCommands(Type[] availablePlugins)
        {
            return GetIdentificationCommands((int[])null);
        }

        /// <summary>
        /// Command 11 (read unique identifier associated with tag) in a long frame to the broadcast
        /// address; only the device with this tag answers.
        /// </summary>
        public IList<ICommand> GetIdentificationCommands(string tag)
        {
            var commands = new List<ICommand>();
            IModem modem = Modem;
            if (modem == null || tag == null)
                return commands;

            // A new device has the address 0,0,0,0,0: the broadcast address of command 11.
            var device = new HartUniversalDevice();
            var command = new Command11(device, tag);
            command.CommandExecuted += (sender, e) => Device = device;
            commands.Add(new HartLongCommandTransaction(modem, device, command));
            return commands;
        }

        /// <summary>
        /// A plug-in that is not generic (serves only some devices) extends the standard one.
        /// </summary>
        public bool IsExtensionPlugin(Type plugin)
        {
            return !plugin.GetCustomAttributes(typeof(PluginAssignmentAttribute), true)
                          .Cast<PluginAssignmentAttribute>()
                          .Any(a => a.Name == "Generic" && Equals(a.Value, true));
        }

        /// <summary>
        /// "OK", or the field device status byte in hex.
        /// </summary>
        public string GetShortDeviceStatus()
        {
            var status = Device?.FieldDeviceStatus;
            if (status == null)
                return string.Empty;
            return status.Value == 0 ? status.ToString() : "0x" + status.ToString("X", null);
        }

        /// <summary>
        /// The names of the field device status bits that are set.
        /// </summary>
        public string GetLongDeviceStatus()
        {
            var status = Device?.FieldDeviceStatus;
            return status == null ? string.Empty : status.ToString();
        }

        /// <summary>
        /// True when the saved configuration was taken from the current device (same manufacturer,
        /// device type and device id).
        /// </summary>
        public bool Verify(object proxyViewKeeper)
        {
            var proxy = GetProxy(proxyViewKeeper);
            return proxy != null && Device != null
                   && proxy.ManufacturerIdentificationCode == Device.ManufacturerIdentificationCode
                   && proxy.ManufacturerDeviceTypeCode == Device.ManufacturerDeviceTypeCode
                   && proxy.DeviceIdNumber == Device.DeviceIdNumber;
        }

        /// <summary>
        /// The device a saved configuration was taken from; null when it holds no identification.
        /// </summary>
        public IDevice CreateDevice(object proxyViewKeeper)
        {
            var proxy = GetProxy(proxyViewKeeper);
            if (proxy == null)
                return null;
            return new HartUniversalDevice(proxy.ManufacturerIdentificationCode, proxy.ManufacturerDeviceTypeCode, proxy.DeviceIdNumber);
        }

        private static HartUniversalDeviceSerializeProxy GetProxy(object proxyViewKeeper)
        {
            var keeper = proxyViewKeeper as ProxyViewKeeper;
            return keeper?.Views?.OfType<HartUniversalDeviceSerializeProxy>().LastOrDefault();
        }
    }
}
