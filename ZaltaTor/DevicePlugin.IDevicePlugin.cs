/*
 * Serves as the device plugin's face to the plugin host: the name, the GUI, validity across the
 * three parameter models, and command lists built from those models. DeviceProxy snapshots the
 * models' UI state into a SerializableModel and restores it from one. SetPluginHost swaps the
 * host, moving the OnEndRead handler and subscribing the basic parameters model when the host
 * aggregates events. When the common-practice plugin reports a change, its unit code and pressure
 * range are copied into the parameter models. Dispose releases the GUI, that plugin and the host
 * subscription.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using CommandTransactionLib;
using HartCommonPracticeDevicePlugin;
using HartUniversalCommandsLib;
using InterfacesLib;
using ZaltaTor.Devices;
using ZaltaTor.Models;
using SerializeHelper;

namespace ZaltaTor
{
    public partial class DevicePlugin : IDevicePlugin
    {
        public string Name => "ZaltaTor";

        /// <summary>
        /// All three models must report valid data; &amp;&amp; stops at the first invalid one, so
        /// later IsDataValid calls are skipped.
        /// </summary>
        public bool IsDataValid => _deviceParametersModel.IsDataValid() && _alarmsModel.IsDataValid() &&
                                   _paramsModel.IsDataValid();

        public bool IsDataChanged => false;

        public object Gui => _gui;

        public object DeviceProxy
        {
            get => GetProxy();
            set
            {
                // The value must be a ProxyViewKeeper or the cast throws; views that are not
                // SerializableModel are ignored, and if several are, each one is applied in turn
                // and the last wins.
                foreach (var view in ((ProxyViewKeeper)value).Views)
                {
                    if (view is SerializableModel model)
                    {
                        UpdateView(model);
                    }
                }
            }
        }

        /// <summary>
        /// The property set here is the same one UpdateView reads back, so a field added to the
        /// snapshot needs a matching line in both methods.
        /// </summary>
        private SerializableModel GetProxy() => new SerializableModel
        {
            SelectedMeasureType = _alarmsModel.MeasureType.SelectedItem,
            CustomAlarmCurrent = _alarmsModel.CustomAlarmCurrent.Text,
            IsNamur = _alarmsModel.Namur.IsChecked,
            SelectedAlarmType = _alarmsModel.AlarmsGroup.SelectedItemIndex,
            AlarmsMask = _alarmsModel.GetAlarmsMask(),
            BiasChan1 = _deviceParametersModel.BiasChan1.Text,
            BiasChan2 = _deviceParametersModel.BiasChan2.Text,
            WireResCh1 = _deviceParametersModel.WireResCh1.Text,
            WireResCh2 = _deviceParametersModel.WireResCh2.Text,
            ExternalCjc = _deviceParametersModel.ExternalCjc.Text,
            SelectedResistSensorType = _deviceParametersModel.ResistSensorTypes.SelectedItem,
            SelectedVoltSensorType = _deviceParametersModel.VoltSensorTypes.SelectedItem,
            SelectedInputType = _deviceParametersModel.InputTypes.SelectedItemIndex,
            SelectedVoltageInputRange = _deviceParametersModel.VoltageInputRange.SelectedItemIndex,
            SelectedCjcResistanceType = _deviceParametersModel.CjcResistanceTypes.SelectedItemIndex,
            SelectedCjcVoltageType = _deviceParametersModel.CjcVoltageTypes.SelectedItemIndex,
            PressureStartText = _paramsModel.PressureStartText.Text,
            PressureEndText = _paramsModel.PressureEndText.Text,
            SelectedPressureUnit = _paramsModel.PressureUnit.SelectedItem
        };

        private void UpdateView(SerializableModel model)
        {
            _alarmsModel.MeasureType.SelectedItem = model.SelectedMeasureType;
            _alarmsModel.CustomAlarmCurrent.Text = model.CustomAlarmCurrent;
            _alarmsModel.Namur.IsChecked = model.IsNamur;
            _alarmsModel.AlarmsGroup.SelectedItemIndex = model.SelectedAlarmType;
            // Rebuilds the alarm group from the mask produced by GetAlarmsMask in GetProxy, after
            // its selected type index has been restored.
            _alarmsModel.PrepareAlarmsGroup(model.AlarmsMask);
            _deviceParametersModel.BiasChan1.Text = model.BiasChan1;
            _deviceParametersModel.BiasChan2.Text = model.BiasChan2;
            _deviceParametersModel.WireResCh1.Text = model.WireResCh1;
            _deviceParametersModel.WireResCh2.Text = model.WireResCh2;
            _deviceParametersModel.ExternalCjc.Text = model.ExternalCjc;
            _deviceParametersModel.ResistSensorTypes.SelectedItem = model.SelectedResistSensorType;
            _deviceParametersModel.VoltSensorTypes.SelectedItem = model.SelectedVoltSensorType;
            _deviceParametersModel.InputTypes.SelectedItemIndex = model.SelectedInputType;
            _deviceParametersModel.VoltageInputRange.SelectedItemIndex = model.SelectedVoltageInputRange;
            _deviceParametersModel.CjcResistanceTypes.SelectedItemIndex = model.SelectedCjcResistanceType;
            _deviceParametersModel.CjcVoltageTypes.SelectedItemIndex = model.SelectedCjcVoltageType;
            // Runs after every sensor, input and CJC selection is restored, so the image reflects
            // the restored state.
            _deviceParametersModel.RefreshImage();
            _paramsModel.PressureStartText.Text = model.PressureStartText;
            _paramsModel.PressureEndText.Text = model.PressureEndText;
            _paramsModel.PressureUnit.SelectedItem = model.SelectedPressureUnit;
        }

        #region DeviceIcoPlugin members

        public IDevice Device
        {
            set
            {
                // A null device is ignored, and the previously set device stays in place.
                if (value != null)
                {
                    _deviceModel.SetDevice(value);
                }
            }
        }

        public Dictionary<string, string> SaveConfig()
        {
            return new Dictionary<string, string>();
        }

        public void LoadConfig(Dictionary<string, string> values)
        {
        }

        public ICollection<ICommand> GetReadCommands()
        {
            // Reads run basic parameters, then device parameters, then alarms; ToArray hands the
            // host a fixed list rather than a lazy query.
            return _paramsModel.GetReadCommands()
                .Concat(_deviceParametersModel.GetReadCommands())
                .Concat(_alarmsModel.GetReadCommands())
                .ToArray();
        }

        public ICollection<ICommand> GetWriteCommands()
        {
            // Writes use a different order from reads: device parameters first, then basic
            // parameters, then alarms.
            return _deviceParametersModel.GetWriteCommands()
                .Concat(_paramsModel.GetWriteCommands())
                .Concat(_alarmsModel.GetWriteCommands())
                .ToArray();
        }

        public ReportSection GetReportSection()
        {
            return new RaportGenerator(_deviceModel).Create();
        }

        public void SetPluginHost(IPluginHost pluginHost)
        {
            // Detaching from the old host first stops it from calling the handler again, and
            // prevents a double subscription when the same host is set twice.
            if (_deviceModel.Host != null)
            {
                _deviceModel.Host.OnEndRead -= HostOnOnEndRead;
            }

            _deviceModel.Host = pluginHost;

            // Passing null leaves the plugin with no host and no OnEndRead subscription.
            if (_deviceModel.Host == null)
            {
                return;
            }

            _deviceModel.Host.OnEndRead += HostOnOnEndRead;

            if (_deviceModel.Host is IEventAggregator currentHost)
            {
                // The subscription is kept so that Dispose can end it.
                _subscriber = currentHost.Subscribe(_paramsModel);
            }
        }

        public void Accept(PluginVisitor visitor)
        {
        }

        private static void HostOnOnEndRead(object sender)
        {
        }

        #endregion DeviceIcoPlugin members

        internal HartCommonPracticeDevicePlugin.DevicePlugin CommonPracticePlugin { get; private set; }

        /// <summary>
        /// Detaches the change handler and resets the unit and transfer function codes on the
        /// common-practice plugin.
        /// </summary>
        private void OnPluginDisposed(object sender, EventArgs e)
        {
            CommonPracticePlugin.DataChanged -= CommonPracticePluginDataChanged;
            CommonPracticePlugin.ResetUnitCodes();
            CommonPracticePlugin.ResetTransferFunctionCodes();
        }

        private void CommonPracticePluginDataChanged(object sender, EventArgs e)
        {
            // One unit code drives the bias unit, the CJC unit and the pressure unit selection,
            // each set to the code's description text.
            var unit = CommonPracticePlugin.GetUnitCode();
            _deviceParametersModel.BiasUnit.Value = ConvertersLib.Enum.GetDescription(unit);
            _deviceParametersModel.CjcUnit.Value = ConvertersLib.Enum.GetDescription(unit);
            _paramsModel.PressureUnit.SelectedItem = ConvertersLib.Enum.GetDescription(unit);
            double pMin = CommonPracticePlugin.GetLowerPressureRange();
            double pMax = CommonPracticePlugin.GetUpperPressureRange();
            // Invariant culture keeps the decimal point regardless of the machine's locale, so 2.5
            // is written as "2.5" rather than "2,5".
            _paramsModel.PressureStartText.Text = pMin.ToString(CultureInfo.InvariantCulture);
            _paramsModel.PressureEndText.Text = pMax.ToString(CultureInfo.InvariantCulture);
        }

        private void UpdateExternalPluginView()
        {
            // Does nothing while no common-practice plugin is attached.
            CommonPracticePlugin?.UpdateView();
        }

        /// <summary>
        /// Called through ChangeUnitAction on the basic parameters model; unlike
        /// CommonPracticePluginDataChanged, it updates only the bias and CJC units.
        /// </summary>
        private void UpdateDevParamsModelUnit(UnitsCodes unit)
        {
            _deviceParametersModel.BiasUnit.Value = ConvertersLib.Enum.GetDescription(unit);
            _deviceParametersModel.CjcUnit.Value = ConvertersLib.Enum.GetDescription(unit);
        }

        public void Dispose()
        {
            // Releases the GUI, then the common-practice plugin, then the host subscription; each
            // step is skipped if its object is null.
            _gui?.Dispose();
            CommonPracticePlugin?.Dispose();
            _subscriber?.Dispose();
        }
    }
}
