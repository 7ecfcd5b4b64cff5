/*
 * Connects the view and device to the host's event aggregator for HART commands 14 and 15. When a
 * command 14 or 15 message arrives, its values are written into the device object by reflection,
 * copied into the serialize proxy, and shown in the view while the presenter's events are turned
 * off. PublishCommand14 and PublishCommand15 go the other way, building messages from the device's
 * current values. A subscription exists only while PluginHost is an IEventAggregator, and it is
 * replaced whenever PluginHost is reassigned.
 */
using System;
using CommandRequest;
using CommandTransactionLib;
using HartUniversalCommandsLib;
using InterfacesLib;

namespace HartCommonPracticeDevicePlugin
{
    internal class SubscribeManager : ISubscriber<OnCommand15>, ISubscriber<OnCommand14>
    {
        private readonly IPluginView _view;
        private readonly CommonPracticeDeviceSerializeProxy _deviceSerializeProxy;
        private readonly string _displayFormat;
        private readonly Presenter _presenter;
        private IPluginHost _pluginHost;
        private IDisposable _subscriber;

        /// <summary>
        /// Hooks both view button events here; the handlers stay attached until Dispose removes
        /// them.
        /// </summary>
        internal SubscribeManager(Presenter presenter, IPluginView view, CommonPracticeDeviceSerializeProxy deviceSerializeProxy, string displayFormat)
        {
            _view = view;
            _deviceSerializeProxy = deviceSerializeProxy;
            _displayFormat = displayFormat;
            _presenter = presenter;

            _view.OnReadBtnClicked += Publish;
            _view.OnWriteBtnClicked += Publish;
        }

        /// <summary>
        /// Both Read and Write clicks publish default(ReadCommandRequest) with this object as
        /// sender. With no host, or with a host that is not an event aggregator, the click does
        /// nothing here.
        /// </summary>
        private void Publish(object sender, EventArgs e)
        {
            if (PluginHost is IEventAggregator)
                (PluginHost as IEventAggregator).Publish(default(ReadCommandRequest), this);
        }

        public IPluginHost PluginHost
        {
            get
            {
                return _pluginHost;
            }
            // Drops any earlier subscription before switching hosts, so reassigning the host never
            // leaves two live subscriptions. A null or non-aggregator host leaves the manager
            // unsubscribed.
            set
            {
                if (_subscriber != null) { _subscriber.Dispose(); _subscriber = null; }
                _pluginHost = value;
                if (_pluginHost is IEventAggregator) _subscriber = (_pluginHost as IEventAggregator).Subscribe(this);
            }
        }

        public void Dispose()
        {
            _view.OnReadBtnClicked -= Publish;
            _view.OnWriteBtnClicked -= Publish;
            // The subscription is released only while the current host is an event aggregator,
            // which matches the setter that created it.
            if (PluginHost is IEventAggregator) _subscriber.Dispose();
        }

        /// <summary>
        /// Applies a command 15 read: the device object is updated first, then the proxy and the
        /// view field by field.
        /// </summary>
        public void OnEventHandler(OnCommand15 command15)
        {
            var device = _presenter.Device;

            var pvUnitDescription = ConvertersLib.Enum.GetDescription(command15.PvUnitsCode);

            _presenter.TurnOffEvents();

            // Writes by property name through reflection, so device properties without a matching
            // name are skipped.
            WriteCommand15ToDevice(device, command15);

            // the pv units
            _view.PVUnitsCodeChanged = false;
            _deviceSerializeProxy.pvunitsCode = command15.PvUnitsCode;
            _view.PVUnits = command15.PvUnitsCode;
            // The PV units apply to both range values; the minimum span keeps the sensor limit units.
            _view.LowerRangeValueUnit = pvUnitDescription;
            _view.UpperRangeValueUnit = pvUnitDescription;
            // The device already holds the command 15 values here, but command 15 carries no
            // sensor units, so this uses the device's last known sensor limit units.
            _view.MinimumSpanUnit = ConvertersLib.Enum.GetDescription(device.SensorLimitUnitsCode);

            // the transfer function
            _deviceSerializeProxy.transferFunctionCode = command15.TransferFunctionCode;
            _view.TransferFunction = command15.TransferFunctionCode;
            // The start point field is shown only for the square root transfer function and is
            // hidden for every other code.
            _view.StartPointRadVisibled = command15.TransferFunctionCode == TransferFunctionCodes.Square_root;
            _view.TransferFunctionInvalid = false;
            _view.TransferFunctionChanged = false;

            // the lower value
            _deviceSerializeProxy.LowerRangeValue = command15.LowerRangeValue;
            // Range and sensor values use the display format passed to the constructor, while
            // damping below uses the current culture's default formatting.
            _view.LowerRangeValue = command15.LowerRangeValue.ToString(_displayFormat);
            _view.LowerRangeValueInvalid = false;
            _view.LowerRangeValueChanged = false;

            // the upper value
            _deviceSerializeProxy.upperRangeValue = command15.UpperRangeValue;
            _view.UpperRangeValue = command15.UpperRangeValue.ToString(_displayFormat);
            _view.UpperRangeValueInvalid = false;
            _view.UpperRangeValueChanged = false;

            // the damping value
            _deviceSerializeProxy.dampingValue = command15.DampingValue;
            _view.DampingValue = command15.DampingValue.ToString(System.Globalization.CultureInfo.CurrentCulture);
            _view.DampingValueInvalid = false;
            _view.DampingValueChanged = false;

            _presenter.TurnOnEvents();
        }

        /// <summary>
        /// Applies a command 14 read. Unlike command 15, the proxy's sensor units are set before
        /// the device write. No changed or invalid flags are touched, since the view has no such
        /// flags for sensor limits.
        /// </summary>
        public void OnEventHandler(OnCommand14 command14)
        {
            var device = _presenter.Device;

            var sensorUnitDescription = ConvertersLib.Enum.GetDescription(command14.SensorLimitUnitsCode);

            _presenter.TurnOffEvents();

            _deviceSerializeProxy.SensorLimitUnitsCode = command14.SensorLimitUnitsCode;

            WriteCommand14ToDevice(device, command14);

            _deviceSerializeProxy.LowerSensorLimit = command14.LowerSensorLimit;
            _view.LowerSensorLimitUnit = sensorUnitDescription;
            _view.LowerSensorLimit = command14.LowerSensorLimit.ToString(_displayFormat);

            _deviceSerializeProxy.UpperSensorLimit = command14.UpperSensorLimit;
            _view.UpperSensorLimitUnit = sensorUnitDescription;
            _view.UpperSensorLimit = command14.UpperSensorLimit.ToString(_displayFormat);

            _deviceSerializeProxy.MinimumSpan = command14.MinimumSpan;
            // The minimum span is labelled with the sensor limit units, the units of its value.
            _view.MinimumSpanUnit = sensorUnitDescription;
            _view.MinimumSpan = command14.MinimumSpan.ToString(_displayFormat);

            _presenter.TurnOnEvents();
        }

        public void PublishCommand14()
        {
            var device = _presenter.Device;
            // The argument order is serial number, units, upper limit, lower limit, then minimum
            // span, so upper comes before lower.
            var command = new OnCommand14(device.SensorSerialNumber, device.SensorLimitUnitsCode, device.UpperSensorLimit, device.LowerSensorLimit, device.MinimumSpan);
            if (PluginHost is IEventAggregator)
                (PluginHost as IEventAggregator).Publish(command, this);
        }

        public void PublishCommand15()
        {
            var device = _presenter.Device;
            // The argument order is alarm select, transfer function, PV units, upper range, lower
            // range, damping, write protect, then private label distributor code.
            var command = new OnCommand15(device.AlarmSelectCode, device.TransferFunctionCode, device.PVUnitsCode, device.UpperRangeValue, device.LowerRangeValue, device.DampingValue, device.WriteProtectCode, device.PrivateLabelDistributorCode);
            if (PluginHost is IEventAggregator)
                (PluginHost as IEventAggregator).Publish(command, this);
        }

        /// <summary>
        /// Property names are matched exactly. A misspelt or absent name is skipped without error,
        /// leaving that device value unchanged.
        /// </summary>
        private static void WriteCommand14ToDevice(IHartUniversalDevice device, OnCommand14 command14)
        {
            WriteValueToDevice(device, "SensorLimitUnitsCode", command14.SensorLimitUnitsCode);
            WriteValueToDevice(device, "LowerSensorLimit", command14.LowerSensorLimit);
            WriteValueToDevice(device, "UpperSensorLimit", command14.UpperSensorLimit);
            WriteValueToDevice(device, "MinimumSpan", command14.MinimumSpan);
            WriteValueToDevice(device, "SensorSerialNumber", command14.SensorSerialNumber);
        }


        private static void WriteCommand15ToDevice(IHartUniversalDevice device, OnCommand15 command15)
        {
            WriteValueToDevice(device, "PVUnitsCode", command15.PvUnitsCode);
            WriteValueToDevice(device, "LowerRangeValue", command15.LowerRangeValue);
            WriteValueToDevice(device, "UpperRangeValue", command15.UpperRangeValue);
            WriteValueToDevice(device, "DampingValue", command15.DampingValue);
            WriteValueToDevice(device, "TransferFunctionCode", command15.TransferFunctionCode);
            WriteValueToDevice(device, "AlarmSelectCode", command15.AlarmSelectCode);
            WriteValueToDevice(device, "PrivateLabelDistributorCode", command15.PrivateLabelDistributorCode);
            WriteValueToDevice(device, "WriteProtectCode", command15.WriteProtectCode);
        }

        /// <summary>
        /// Looks up a public or non-public instance property on the device's runtime type and sets
        /// it. A missing property is ignored, while a value whose type does not fit the property
        /// makes SetValue throw ArgumentException.
        /// </summary>
        private static void WriteValueToDevice(IDevice device, string propertyName, object value)
        {
            var propInfo = device.GetType().GetProperty(propertyName, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance);
            if (propInfo != null)
                propInfo.SetValue(device, value, null);
        }
    }
}
