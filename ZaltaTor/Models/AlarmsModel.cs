/*
 * Keeps a device's alarm-current settings and the on-screen controls for them in step, using HART
 * command transactions. A read sends Command48 and then Command139. When Command139 finishes, its
 * handler fills the alarm-mode group, the Namur box, the custom current text, the SIL flag, the
 * active-alarm list and the measure type from the device object. A write builds one Command140
 * from the current selections, the mask returned by GetAlarmsMask and a custom current, then
 * queues the same reads again. The custom-current validator stores its result in a field that
 * GetWriteCommands and IsDataValid both consult.
 */
namespace ZaltaTor.Models
{
    using CommandTransactionLib;
    using Li24HartCommandsLib;
    using HartUniversalCommandsLib;
    using ZaltaTor.Devices;
    using Devices;
    using Extensions;
    using ViewModels;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    public class AlarmsModel : ParamsBaseModel
    {
        /// <summary>
        /// Full measure-type list built from resources; SetSvList swaps between this list and the
        /// single-entry list below, comparing by reference.
        /// </summary>
        private readonly List<Tuple<string, string>> _measureTypesList;
        /// <summary>
        /// List with only the SV1 entry, used when SetSvList is called with true.
        /// </summary>
        private readonly List<Tuple<string, string>> _measureTypesForOneChanelList;
        private IMode _mode;

        /// <summary>
        /// Alarm flags handed to ActiveAlarmsGroup.ItemsToIgnore; it holds values from two enum
        /// types, so it is typed as Enum[].
        /// </summary>
        private readonly Enum[] _ssModsToIgnore =
        {
            SSModFlagsMPT10.MeasurementRangeViolation,
            SSModFlags.DisplayTextProcessError,
            SSModFlags.DisplayDataError,
            SSModFlags.ModelLock
        };

        bool _isNotSil;
        /// <summary>
        /// Written only by IsCustomAlarmCurrentValid and false until that runs; while false,
        /// GetWriteCommands yields nothing and IsDataValid returns false.
        /// </summary>
        private bool _isCustomAlarmCurrentValid;

        private string _lowAlarmCurrentLabel;

        private string _highAlarmCurrentLabel;

        /// <summary>
        /// IsNotSil starts true, so PrepareAlarmsGroup marks every item editable until a Command139
        /// read reports a SIL device.
        /// </summary>
        public AlarmsModel(DeviceModel model, Action updateViewAction) : base(model)
        {
            // The group's callback enables the custom current box only while the custom mode is
            // selected.
            AlarmsGroup = new GroupBoxViewModel(TextEnableAction);
            ActiveAlarmsGroup = new ExtendedCheckBoxListViewModel();
            CustomAlarmCurrent = new TextBoxViewModel<string>(IsCustomAlarmCurrentValid, updateViewAction);
            Namur = new CheckBoxViewModel(ChangeAlarmsText);
            MeasureType = new LookUpViewModel();

            // The enum text of the selected button is what TextEnableAction, GetAlarmCurrentMode
            // and GetWriteCommands compare against.
            AlarmsGroup.ButtonsList = EnumHelper.PrepareTupleListFromResources<MyIModes>(false);
            _measureTypesList = EnumHelper.PrepareTupleListFromResources<MeasureTypeCodes>(false);

            var sv = Properties.Resources.ResourceManager.GetString("SV1");
            _measureTypesForOneChanelList = new List<Tuple<string, string>> { new Tuple<string, string>("SV1", sv) };
            // Starts with the full list; SetSvList may narrow it to SV1 only.
            MeasureType.ItemsList = _measureTypesList;

            IsNotSil = true;
        }

        public TextBoxViewModel<string> CustomAlarmCurrent { get; }

        public GroupBoxViewModel AlarmsGroup { get; }

        public ExtendedCheckBoxListViewModel ActiveAlarmsGroup { get; }

        public CheckBoxViewModel Namur { get; }

        public LookUpViewModel MeasureType { get; }

        public string LowAlarmCurrentLabel
        {
            get { return _lowAlarmCurrentLabel; }
            set
            {
                _lowAlarmCurrentLabel = value;
                OnPropertyChanged(nameof(LowAlarmCurrentLabel));
            }
        }

        public string HighAlarmCurrentLabel
        {
            get { return _highAlarmCurrentLabel; }
            set
            {
                _highAlarmCurrentLabel = value;
                OnPropertyChanged(nameof(HighAlarmCurrentLabel));
            }
        }

        public bool IsNotSil
        {
            get { return _isNotSil; }
            set
            {
                _isNotSil = value;
                OnPropertyChanged(nameof(IsNotSil));
            }
        }


        private void TextEnableAction()
        {
            CustomAlarmCurrent.IsEnabled = AlarmsGroup.SelectedItemEnumText.Equals("ALARM_CURRENT_CUSTOM");
        }

        /// <summary>
        /// Namur box callback: switches both labels between the NAMUR and the normal current
        /// descriptions.
        /// </summary>
        private void ChangeAlarmsText()
        {
            if (Namur.IsChecked)
            {
                LowAlarmCurrentLabel = ConvertersLib.Enum.GetDescription(CurrentValues.NAMUR_LOW);
                HighAlarmCurrentLabel = ConvertersLib.Enum.GetDescription(CurrentValues.NAMUR_HIGH);
            }
            else
            {
                LowAlarmCurrentLabel = ConvertersLib.Enum.GetDescription(CurrentValues.NORMAL_LOW);
                HighAlarmCurrentLabel = ConvertersLib.Enum.GetDescription(CurrentValues.NORMAL_HIGH);
            }
        }

        /// <summary>
        /// Only whether the text parses as a float with the current culture is recorded; the parsed
        /// number itself is discarded.
        /// </summary>
        private bool IsCustomAlarmCurrentValid(string value)
        {
            if (float.TryParse(value, out float customAlarmCurrentValue))
            {
                _isCustomAlarmCurrentValid = true;
                return true;
            }

            _isCustomAlarmCurrentValid = false;
            return false;
        }

        /// <summary>
        /// Maps a device mode without its NAMUR bit to a UI mode. Custom and last value map
        /// directly, HI maps to HI, and every other value falls through to LOW.
        /// </summary>
        private static MyIModes GetMyIModeFromDevice(IMode value)
        {
            switch (value)
            {
                case IMode.ALARM_CURRENT_CUSTOM:
                    return MyIModes.ALARM_CURRENT_CUSTOM;
                case IMode.ALARM_CURRENT_LAST_VALUE:
                    return MyIModes.ALARM_CURRENT_LAST_VALUE;
                default:
                    return value == IMode.ALARM_CURRENT_HI ? MyIModes.ALARM_CURRENT_HI : MyIModes.ALARM_CURRENT_LOW;
            }
        }

        /// <summary>
        /// Inverse of the decoding in OnCommand139Execute. LOW gives AnalogAlarmLow without Namur,
        /// or NAMUR_MODE alone with Namur. Any other selection is parsed as an IMode name, and
        /// NAMUR_MODE is ORed in when the box is checked. For example, ALARM_CURRENT_HI with Namur
        /// checked gives ALARM_CURRENT_HI | NAMUR_MODE.
        /// </summary>
        internal IMode GetAlarmCurrentMode()
        {
            if (AlarmsGroup.SelectedItemEnumText.Equals("ALARM_CURRENT_LOW") && !Namur.IsChecked)
            {
                return IMode.AnalogAlarmLow;
            }

            if (AlarmsGroup.SelectedItemEnumText.Equals("ALARM_CURRENT_LOW") && Namur.IsChecked)
            {
                return IMode.NAMUR_MODE;
            }

            var mode = (IMode) ConvertersLib.Enum.Parse(typeof(IMode), AlarmsGroup.SelectedItemEnumText);
            if (Namur.IsChecked)
                mode |= IMode.NAMUR_MODE;

            return mode;
        }

        /// <summary>
        /// Handler for Command139's CommandExecuted. It copies the device's alarm state into the
        /// controls through CommandToProperties, using the plugin's Gui.
        /// </summary>
        private void OnCommand139Execute(object sender, EventArgs e)
        {
            CommandToProperties(() =>
            {
                _mode = Device.Li24HartDevice.IMode;

                // The exact NAMUR_MODE check must come before the Contains check, because
                // NAMUR_MODE alone stands for low alarm with Namur. Any other mode whose text
                // contains NAMUR has that bit cleared before it is mapped to a UI mode.
                if (_mode.ToString().Equals("NAMUR_MODE"))
                {
                    AlarmsGroup.SetValueFromDevice("ALARM_CURRENT_LOW");
                    Namur.SetValueFromDevice(true);
                }
                else if (_mode.ToString().Contains("NAMUR"))
                {
                    Namur.SetValueFromDevice(true);
                    AlarmsGroup.SetValueFromDevice(GetMyIModeFromDevice(_mode & ~IMode.NAMUR_MODE).ToString());
                }
                else if (_mode.Equals(IMode.AnalogAlarmLow))
                {
                    Namur.SetValueFromDevice(false);
                    AlarmsGroup.SetValueFromDevice("ALARM_CURRENT_LOW");
                }
                else
                {
                    Namur.SetValueFromDevice(false);
                    AlarmsGroup.SetValueFromDevice(GetMyIModeFromDevice(_mode).ToString());
                }

                CustomAlarmCurrent.SetValueFromDevice(Device.Li24HartDevice.CustomAlarmCurrent.ToString());
                // Must be set before PrepareAlarmsGroup, which reads IsNotSil to decide whether to
                // set the editable mask.
                IsNotSil = !(Device.Li24HartDevice.IsMpt9Sil() || Device.Li24HartDevice.IsMpt10Sil());
                PrepareAlarmsGroup(Device.Li24HartDevice.AlarmMask);
                MeasureType.SetValueFromDevice(Device.Li24HartDevice.MeasureType.ToString());
            }
                , Device.DevicePlugin.Gui);
        }

        /// <summary>
        /// The editable mask is assigned only when IsNotSil is true. Type, ignore list and
        /// resources are set before the items and the mask.
        /// </summary>
        public void PrepareAlarmsGroup(ushort mask)
        {
            if (IsNotSil)
            {
                ActiveAlarmsGroup.EditableItemsMask =
                    Enum.GetValues(Device.SsMods.ModType).Cast<Enum>().ToArray();
            }

            ActiveAlarmsGroup.Type = Device.SsMods.ModType;
            ActiveAlarmsGroup.ItemsToIgnore = _ssModsToIgnore;
            ActiveAlarmsGroup.ResManager = Device.SsMods.ResManager;
            ActiveAlarmsGroup.ItemsList = Enum.GetValues(Device.SsMods.ModType).Cast<Enum>().ToArray();
            ActiveAlarmsGroup.Mask = mask;
        }

        /// <summary>
        /// Commands are created lazily as the sequence is enumerated. Each enumeration makes a new
        /// Command139 with its own handler subscription.
        /// </summary>
        public override IEnumerable<ICommand> GetReadCommands()
        {
            yield return new HartLongCommandTransaction(Device.Host.Modem, Device.Li24HartDevice,
                new Command48(Device.Li24HartDevice));
            
            Command139 command139 = new Command139(Device.Li24HartDevice);
            command139.CommandExecuted += OnCommand139Execute;
            yield return new HartLongCommandTransaction(Device.Host.Modem, Device.Li24HartDevice, command139);
        }

        public override IEnumerable<ICommand> GetWriteCommands()
        {
            // SIL devices, and a custom current that has not passed validation, produce no write
            // at all, and no re-read either.
            if (Device.Li24HartDevice.IsMpt9Sil() || Device.Li24HartDevice.IsMpt10Sil() || !_isCustomAlarmCurrentValid)
                yield break;

            Command140 command140;
            // Only the custom mode sends the typed value; other modes resend the device's stored
            // custom current, leaving it unchanged.
            if (AlarmsGroup.SelectedItemEnumText.Equals("ALARM_CURRENT_CUSTOM") && _isCustomAlarmCurrentValid)
            {
                // GetAlarmsMask is invoked here, so it must be assigned before write commands are
                // enumerated.
                command140 = new Command140(Device.Li24HartDevice, GetAlarmCurrentMode(), GetAlarmsMask(),
                    float.Parse(CustomAlarmCurrent.Text));
            }
            else
            {
                command140 = new Command140(Device.Li24HartDevice, GetAlarmCurrentMode(), GetAlarmsMask(),
                    Device.Li24HartDevice.CustomAlarmCurrent);
            }

            yield return new HartLongCommandTransaction(Device.Host.Modem, Device.Li24HartDevice, command140);
            

            // After the write, the read commands are queued so the controls show what the device
            // accepted.
            foreach (ICommand command in GetReadCommands())
                yield return command;
        }

        /// <summary>
        /// Skips the assignment when the wanted list is already the one in use.
        /// </summary>
        public void SetSvList(bool isSv1)
        {
            if (isSv1)
            {
                if (ReferenceEquals(MeasureType.ItemsList, _measureTypesForOneChanelList))
                    return;
                MeasureType.ItemsList = _measureTypesForOneChanelList;
            }
            else
            {
                if (ReferenceEquals(MeasureType.ItemsList, _measureTypesList))
                    return;
                MeasureType.ItemsList = _measureTypesList;
            }
        }

        public void SetMeasureCode(string code)
        {
            MeasureType.SetValueFromDevice(code);
        }

        /// <summary>
        /// Reflects only the last validation of the custom current text.
        /// </summary>
        public bool IsDataValid()
        {
            return _isCustomAlarmCurrentValid;
        }

        /// <summary>
        /// Supplies the alarm mask passed to Command140; assigned from outside this class.
        /// </summary>
        public Func<ushort> GetAlarmsMask;
    }
}
