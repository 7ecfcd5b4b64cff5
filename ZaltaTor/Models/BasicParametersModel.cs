/*
 * Edits the pressure measuring range and its unit. A read sends Command14 and then Command15, and
 * Command15's completion fills the unit and the lower and upper range texts from the device. A
 * write always sends Command44 with the selected unit. When both range texts parsed, it also sends
 * Command35 and the same read pair. OnCommand15 events from the aggregator fill the same controls,
 * while Publish sends OnCommand14 and OnCommand15 built from the device. Choosing a new unit
 * converts both range texts into it.
 */
namespace ZaltaTor.Models
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using CommandRequest;
    using CommandTransactionLib;
    using Devices;
    using HartUniversalCommandsLib;
    using InterfacesLib;
    using Extensions;
    using ZaltaTor.ViewModels;

    public class BasicParametersModel : ParamsBaseModel, ISubscriber<OnCommand15>
    {
        /// <summary>
        /// Kept for PublishIsEnable, Host and UniversalDevice, which ConvertValues and Publish use.
        /// </summary>
        private readonly DeviceModel _model;
        /// <summary>
        /// Invoked with the new unit only after both range texts were converted.
        /// </summary>
        public Action<UnitsCodes> ChangeUnitAction { get; set; }
        public BasicParametersModel(DeviceModel model, Action updateViewAction) : base(model)
        {
            _model = model;
            PressureStartText = new TextBoxViewModel<string>(IsStartPressureValueOk, updateViewAction);
            PressureEndText = new TextBoxViewModel<string>(IsEndPressureValueOk, updateViewAction);
            // ConvertValues runs when the selected unit changes.
            PressureUnit = new LookUpViewModel(ConvertValues, null)
            {
                ItemsList = EnumHelper.PrepareTupleListFromEnum<UnitCodesEnum>()
            };
        }
        public TextBoxViewModel<string> PressureStartText { get; }

        public TextBoxViewModel<string> PressureEndText { get; }
        public LookUpViewModel PressureUnit { get; }
        
        public override IEnumerable<ICommand> GetReadCommands()
        {
            // The handler is attached before yielding; Command15 is created first but sent after
            // Command14.
            var command15 = new Command15(Device.UniversalDevice);
            command15.CommandExecuted += Command15OnCommandExecuted;
            
            yield return new HartLongCommandTransaction(Device.Host.Modem, 
                Device.UniversalDevice, new Command14(Device.UniversalDevice));

            yield return new HartLongCommandTransaction(Device.Host.Modem, 
                Device.UniversalDevice, command15);
        }

        public override IEnumerable<ICommand> GetWriteCommands()
        {
            yield return new HartLongCommandTransaction(Device.Host.Modem, Device.UniversalDevice,
                new Command44(Device.UniversalDevice, EnumHelper.GetValueFromDescription<UnitsCodes>(PressureUnit.SelectedItem)));

            // The unit write above is sent even when a range text is invalid; only Command35 and
            // the re-read depend on both texts parsing.
            if (!_isStartValueOk || !_isEndValueOk)
                yield break;

            // Upper (end) value is passed before lower (start) value.
            yield return new HartLongCommandTransaction(Device.Host.Modem, Device.UniversalDevice,
                new Command35(Device.UniversalDevice,
                    EnumHelper.GetValueFromDescription<UnitsCodes>(PressureUnit.SelectedItem),
                    float.Parse(PressureEndText.Text), float.Parse(PressureStartText.Text)));

            yield return new HartLongCommandTransaction(Device.Host.Modem, Device.UniversalDevice,
                new Command14(Device.UniversalDevice));

            var command15 = new Command15(Device.UniversalDevice);
            command15.CommandExecuted += Command15OnCommandExecuted; 

            yield return new HartLongCommandTransaction(Device.Host.Modem,
                Device.UniversalDevice, command15);
        }

        /// <summary>
        /// Set by the two validators below; both start false.
        /// </summary>
        bool _isStartValueOk;
        bool _isEndValueOk;

        public bool IsStartPressureValueOk(string value)
        {
            if (float.TryParse(value, out var lowerConverter))
            {
                _isStartValueOk = true;
                return true;
            }

            _isStartValueOk = false;
            return false;
        }

        public bool IsEndPressureValueOk(string value)
        {
            if (float.TryParse(value, out var upperConverter))
            {
                _isEndValueOk = true;
                return true;
            }

            _isEndValueOk = false;
            return false;
        }

        /// <summary>
        /// Converts the range texts from the previous unit (LastValue, looked up by description) to
        /// the new one. It does nothing unless both texts validated. If either parse fails, the
        /// texts stay as they are and ChangeUnitAction is not called, but PublishIsEnable is still
        /// restored to true.
        /// </summary>
        private void ConvertValues(string value)
        {
            if (!_isEndValueOk || !_isStartValueOk)
                return;

            var newUnit = EnumHelper.GetEnumFromString<UnitsCodes>(value);

            var lastUnit = EnumHelper.GetValueFromDescription<UnitsCodes>(PressureUnit.LastValue);

            _model.PublishIsEnable = false;
            if (float.TryParse(PressureStartText.Text, out var startValue) &&
                float.TryParse(PressureEndText.Text, out var endValue))
            {
                // The "0.###" format keeps at most three decimals, e.g. 1.23456 becomes "1.235"
                // and 2.5 stays "2.5".
                PressureStartText.Text = UnitValuesConverter.ConvertAbsoluteToNewValue(startValue, lastUnit, newUnit)
                    .ToString("0.###", CultureInfo.CurrentCulture);

                PressureEndText.Text = UnitValuesConverter.ConvertAbsoluteToNewValue(endValue, lastUnit, newUnit)
                    .ToString("0.###", CultureInfo.CurrentCulture);

                ChangeUnitAction?.Invoke(newUnit);
            }
            _model.PublishIsEnable = true;
        }

        /// <summary>
        /// Returns without publishing when the host is not an IEventAggregator. Both messages are
        /// built from the device's current values, and this model is passed as the sender.
        /// </summary>
        internal void Publish()
        {
            if (!(_model.Host is IEventAggregator eventAggregator))
                return;

            var device = _model.UniversalDevice;

            var command14 = new OnCommand14(device.SensorSerialNumber, device.SensorLimitUnitsCode,
                device.UpperSensorLimit, device.LowerSensorLimit, device.MinimumSpan);
            var command15 = new OnCommand15(device.AlarmSelectCode, device.TransferFunctionCode,
                device.PVUnitsCode, device.UpperRangeValue, device.LowerRangeValue, device.DampingValue,
                device.WriteProtectCode, device.PrivateLabelDistributorCode);
            eventAggregator.Publish(command14, this);
            eventAggregator.Publish(command15, this);
        }

        /// <summary>
        /// Receives published OnCommand15 messages and fills the same controls as
        /// Command15OnCommandExecuted, taking values from the message.
        /// </summary>
        public void OnEventHandler(OnCommand15 command15)
        {
            CommandToProperties(() =>
            {
                PressureUnit.SetValueFromDevice(command15.PvUnitsCode.ToString());
                PressureStartText.SetValueFromDevice(command15.LowerRangeValue.ToString("0.###", CultureInfo.CurrentCulture));
                PressureEndText.SetValueFromDevice(command15.UpperRangeValue.ToString("0.###", CultureInfo.CurrentCulture));
            }
                , Device.DevicePlugin.Gui);
        }

        /// <summary>
        /// Fills the controls from the device after Command15 completes.
        /// </summary>
        private void Command15OnCommandExecuted(object sender, EventArgs e)
        {
            CommandToProperties(() =>
            {
                PressureUnit.SetValueFromDevice(Device.UniversalDevice.PVUnitsCode.ToString());
                PressureStartText.SetValueFromDevice(
                    Device.UniversalDevice.LowerRangeValue.ToString("0.###", CultureInfo.CurrentCulture));
                PressureEndText.SetValueFromDevice(
                    Device.UniversalDevice.UpperRangeValue.ToString("0.###", CultureInfo.CurrentCulture));
            }
                , Device.DevicePlugin.Gui);
        }

        /// <summary>
        /// True only when both range texts last validated as floats.
        /// </summary>
        public bool IsDataValid()
        {
            return _isStartValueOk && _isEndValueOk;
        }
    }
}
