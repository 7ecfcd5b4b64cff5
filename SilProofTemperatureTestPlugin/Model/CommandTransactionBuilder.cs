/*
 * Builds HART command transactions for the proof-test steps. Each builder method takes the device
 * wrapper its command needs from the device provider and constructs the command with the caller's
 * arguments. It then wraps the command in ToTransaction as a long-form transaction bound to the
 * host modem and the universal device. The returned ICommand is not executed here; callers run it
 * themselves. Two builders attach CommandExecuted handlers that hand the response back out:
 * Command234 stores its data as QR code parameters on the device provider, and Command237 reports
 * the loop current to a callback.
 */
using CommandTransactionLib;
using HartUniversalCommandsLib;
using Li24HartCommandsLib;
using SilProofTemperatureTestPlugin.Steps.WriteProtect;

namespace SilProofTemperatureTestPlugin.Model
{
    public class CommandTransactionBuilder : ICommandTransactionBuilder
    {
        private readonly ISilLiDeviceProvide _deviceProvide;
        private readonly IHostProvider _hostProvider;
        private readonly WriteProtectModel _writeProtect;

        public CommandTransactionBuilder(ISilLiDeviceProvide deviceProvide, IHostProvider hostProvider, WriteProtectModel writeProtect)
        {
            _deviceProvide = deviceProvide;
            _hostProvider = hostProvider;
            _writeProtect = writeProtect;
        }

        public ICommand Command143Build()
        {
            var command = new Command143(_deviceProvide.GetDevice<Li24HartDevice>());
            return ToTransaction(command);
        }

        public ICommand Command144Build(UnitsCodes cjcUnit, float cjcValue, UnitsCodes biasUnit, float bias0, float bias1, float wire0, float wire1)
        {
            // Arguments are forwarded to Command144 in the same order they arrive: CJC unit and
            // value, bias unit, the two bias values, then the two wire values.
            var command = new Command144(_deviceProvide.GetDevice<Li24HartDevice>(),
                cjcUnit, cjcValue, biasUnit, bias0, bias1, wire0, wire1);
            return ToTransaction(command);
        }

        public ICommand Command145Build()
        {
            var command = new Command145(_deviceProvide.GetDevice<Li24HartDevice>());
            return ToTransaction(command);
        }

        public ICommand Command146Build(InputRanges inputRange, SensorConnections sensorConnection,
            CJCTypes cjctype, SensorTypes sensorType, MeasureTypeCodes measureType)
        {
            var command = new Command146(_deviceProvide.GetDevice<Li24HartDevice>(),
                inputRange, sensorConnection, cjctype, sensorType, measureType);

            return ToTransaction(command);
        }

        public ICommand Command15Build()
        {
            var command = new Command15(_deviceProvide.GetDevice<HartUniversalDevice>());
            return ToTransaction(command);
        }

        public ICommand Command189Build(byte subCommand)
        {
            var command = new Li24SilSpecificLib.Commands.Command189(_deviceProvide.GetDevice<HartUniversalDevice>(), subCommand);
            return ToTransaction(command);
        }

        public ICommand Command1Build()
        {
            var command = new Command1(_deviceProvide.GetDevice<HartUniversalDevice>());
            return ToTransaction(command);
        }

        public ICommand Command234Build()
        {
            var device = _deviceProvide.GetDevice<HartUniversalDevice>();
            var command = new Li24SilSpecificLib.Commands.Command234(device, 1);
            // The handler reads command.Data only after execution, so the provider's QR parameters
            // (and with them the device name and ALW flag) change only once this transaction has
            // actually run; building it without running it leaves them as they were.
            command.CommandExecuted += (_, __) => { _deviceProvide.SetQrCodeParams(command.Data); };
            return ToTransaction(command);
        }

        public ICommand Command237Build(System.Action<float> current)
        {
            var device = _deviceProvide.GetDevice<HartUniversalDevice>();
            var command = new Li24SilSpecificLib.Commands.Command237(device);
            // The callback fires only when the transaction executes, and it receives PvIret from
            // that response; a built but never executed transaction reports nothing.
            command.CommandExecuted += (_, __) => { current(command.PvIret); };

            return ToTransaction(command);
        }

        public ICommand Command247Build(byte protectCode)
        {
            // The customer security code is read from the write-protect model when the command is
            // built, not when it runs, so it must be set before this method is called.
            var command = new WriteProtectCommandsLib.Command247(_deviceProvide.GetDevice<WriteProtectCommandsLib.BrasatraDevice>(),
                _writeProtect.CustomerSecurityCode, protectCode);

            return ToTransaction(command);
        }

        public ICommand Command34Build(float damping)
        {
            var command = new Command34(_deviceProvide.GetDevice<HartUniversalDevice>(), damping);
            return ToTransaction(command);
        }

        public ICommand Command35Build(float lowerRange, float upperRange, UnitsCodes unit)
        {
            // Command35 takes the unit first and the upper value before the lower one, so the
            // arguments are reordered here: Command35Build(4, 20, unit) constructs
            // Command35(device, unit, 20, 4).
            var command = new Command35(_deviceProvide.GetDevice<HartUniversalDevice>(),
                unit, upperRange, lowerRange);
            return ToTransaction(command);
        }

        public ICommand Command3Build()
        {
            var command = new Command3(_deviceProvide.GetDevice<HartUniversalDevice>());
            return ToTransaction(command);
        }

        public ICommand Command40Build(float current)
        {
            var command = new Command40(_deviceProvide.GetDevice<HartUniversalDevice>(), current);
            return ToTransaction(command);
        }

        public ICommand Command44Build(UnitsCodes unit)
        {
            var command = new Command44(_deviceProvide.GetDevice<HartUniversalDevice>(), unit);
            return ToTransaction(command);
        }

        /// <summary>
        /// Every transaction is addressed through the universal device, even for commands built on
        /// the Li24 or Brasatra wrappers.
        /// </summary>
        private ICommand ToTransaction(HartCommand command)
        {
            var device = _deviceProvide.GetDevice<HartUniversalDevice>();
            // The modem is fetched from the host provider on every build, so the plugin host must
            // already be set on it; HostProvider.Modem dereferences the host directly.
            return new HartLongCommandTransaction(_hostProvider.Modem, device, command);
        }
    }
}
