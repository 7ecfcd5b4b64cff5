/*
 * Builds command objects for the numbered device commands. Each method takes the values that
 * command needs and returns an ICommand, which can be passed to IHostProvider.DoCommands.
 * Command237Build takes a callback that receives a float current, not a value.
 */
using CommandTransactionLib;
using HartUniversalCommandsLib;
using Li24HartCommandsLib;

namespace SilProofTemperatureTestPlugin.Model {
    public interface ICommandTransactionBuilder {
        ICommand Command143Build();
        ICommand Command144Build(UnitsCodes cjcUnit, float cjcValue, UnitsCodes biasUnit, float bias0, float bias1, float wire0, float wire1);
        ICommand Command145Build();
        ICommand Command146Build(InputRanges inputRange, SensorConnections sensorConnection, CJCTypes cjctype, SensorTypes sensorType, MeasureTypeCodes measureType);
        ICommand Command15Build();
        ICommand Command189Build(byte subCommand);
        ICommand Command1Build();
        ICommand Command234Build();
        ICommand Command237Build(System.Action<float> current);
        ICommand Command247Build(byte protectCode);
        ICommand Command34Build(float damping);
        ICommand Command35Build(float lowerRange, float upperRange, UnitsCodes unit);
        ICommand Command3Build();
        ICommand Command40Build(float current);
        ICommand Command44Build(UnitsCodes unit);
    }
}
