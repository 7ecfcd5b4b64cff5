/*
 * Builds the plugin and wires its parts together. One DeviceModel is shared by the three parameter
 * models, and a GUI hosts their views. Delegates connect the models, so that a change in one
 * updates the others. The attributes list the Hart device assignments the plugin is registered
 * under.
 */
using System;
using InterfacesLib;
using ZaltaTor.Devices;
using ZaltaTor.Models;

namespace ZaltaTor
{
    [PluginAssignment("Generic", false)]
    [PluginAssignment("Protocol", "Hart")]
    [PluginAssignment("ManufacturerId", (byte)14)]
    [PluginAssignment("DeviceType", (byte)122)]
    [PluginAssignment("DeviceType", (byte)121)]
    [PluginAssignment("DeviceType", (byte)116)]
    [PluginAssignment("DeviceType", (byte)117)]
    [PluginAssignment("DeviceType", (byte)114)]
    [PluginAssignment("Priority", 10)]
    public partial class DevicePlugin
    {
        private readonly DeviceModel _deviceModel;
        private readonly AlarmsModel _alarmsModel;
        private readonly BasicParametersModel _paramsModel;
        private readonly DeviceParametersModel _deviceParametersModel;
        private readonly Gui _gui;
        private IDisposable _subscriber;

        public DevicePlugin()
        {
            _deviceModel = new DeviceModel(this);
            // A non-empty MPT3_SERVICE environment variable sets the flag that is passed to
            // DeviceParametersModel.
            var hasEnvironment = !string.IsNullOrEmpty(Environment.GetEnvironmentVariable("MPT3_SERVICE"));

            // Each model gets UpdateViewAfterChange as its change callback, so any model's change
            // raises DataChanged.
            _deviceParametersModel = new DeviceParametersModel(_deviceModel, UpdateViewAfterChange, hasEnvironment);
            _alarmsModel = new AlarmsModel(_deviceModel, UpdateViewAfterChange);
            _paramsModel = new BasicParametersModel(_deviceModel, UpdateViewAfterChange);

            // Gui casts its models by position, so they must be passed in the order device
            // parameters, alarms, basic parameters.
            _gui = new Gui(_deviceParametersModel, _alarmsModel, _paramsModel);
            // Host is read when the button is clicked, so SetPluginHost must have set it by then;
            // _paramsModel.Publish is passed to DoCommands with each command list.
            _gui.ButtonReadEvent += (_, __) => _deviceModel.Host.DoCommands(GetReadCommands(), _paramsModel.Publish);
            _gui.ButtonWriteEvent += (_, __) => _deviceModel.Host.DoCommands(GetWriteCommands(), _paramsModel.Publish);

            _deviceParametersModel.UpdateExternalView = UpdateExternalPluginView;
            // The alarms model receives its SV list and measure code from the device parameters
            // model, and a measure type change in the alarms model calls back into the device
            // parameters model.
            _deviceParametersModel.AlarmDelegate = _alarmsModel.SetSvList;
            _deviceParametersModel.SetAlarmMeasureCode = _alarmsModel.SetMeasureCode;
            _alarmsModel.MeasureType.ChangeExtraAction(_deviceParametersModel.SetActualMeasureCode);

            _paramsModel.ChangeUnitAction = UpdateDevParamsModelUnit;
        }

        public event EventHandler DataChanged;
        internal void UpdateViewAfterChange()
        {
            DataChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
