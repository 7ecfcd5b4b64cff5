/*
 * Binds the input settings page to the device. GetReadCommands yields commands 143 then 145, and
 * their CommandExecuted handlers copy the replies into the text boxes, labels, lookups and button
 * groups. GetWriteCommands turns those controls back into commands 144 and 146, then re-reads
 * both. Group selection callbacks recompute whether one or two channels are measured and pass that
 * to AlarmDelegate. The measure type is not edited on this page: it is kept from the 145 reply or
 * SetActualMeasureCode and written back unchanged by 146.
 */
namespace ZaltaTor.Models
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using CommandTransactionLib;
    using Devices;
    using Extensions;
    using HartUniversalCommandsLib;
    using Li24HartCommandsLib;
    using ViewModels;
    using ZaltaTor.Properties;

    /// <summary>
    /// Settings page model for the input: input type and range, sensor connection or CJC type,
    /// sensor type, bias, wire resistance and external CJC value. Reads through commands 143 and
    /// 145 and writes through commands 144 and 146.
    /// </summary>
    public class DeviceParametersModel : ParamsBaseModel
    {
        private readonly bool _hasEnvironment;
        /// <summary>
        /// Last measure type from the 145 reply or SetActualMeasureCode, sent back as is in
        /// Command146; until either runs it holds the enum's default value.
        /// </summary>
        private MeasureTypeCodes _measureType;

        /// <summary>
        /// Every numeric box is validated with IsFloat in the current culture; the wire resistance
        /// boxes are enabled only when hasEnvironment is true.
        /// </summary>
        public DeviceParametersModel(DeviceModel model, Action updateViewAction, bool hasEnvironment) : base(model)
        {
            _hasEnvironment = hasEnvironment;
            BiasChan1 = new TextBoxViewModel<string>(IsFloat, updateViewAction);
            BiasChan2 = new TextBoxViewModel<string>(IsFloat, updateViewAction);
            WireResCh1 = new TextBoxViewModel<string>(IsFloat, updateViewAction) { IsEnabled = hasEnvironment };
            WireResCh2 = new TextBoxViewModel<string>(IsFloat, updateViewAction) { IsEnabled = hasEnvironment };
            ExternalCjc = new TextBoxViewModel<string>(IsFloat, updateViewAction);
            BiasUnit = new LabelViewModel<string>();
            CjcUnit = new LabelViewModel<string>();
            ResistSensorTypes = new LookUpViewModel { ItemsList = EnumHelper.PrepareTupleListFromEnum<ResistanceSensorTypes>() };
            VoltSensorTypes = new LookUpViewModel { ItemsList = EnumHelper.PrepareTupleListFromEnum<VoltageSensorTypes>() };
            VoltageInputRange = new GroupBoxViewModel();
            // Both CJC groups and the input type group report selection changes, because each of
            // them can change the channel count given to the alarms page.
            CjcResistanceTypes = new GroupBoxViewModel(OnChannelsChanged);
            CjcVoltageTypes = new GroupBoxViewModel(OnChannelsChanged);
            InputTypes = new GroupBoxViewModel(OnInputTypeChanged);
            // The lists are set once all groups exist: each one selects its first item, and the
            // input type then fills the range group.
            CjcResistanceTypes.ButtonsList = Captions(new[] { "_2_Wire", "_3_Wire", "_4_Wire", "_2x2_Wire", "_2x3_Wire" });
            // Starts with the list for a device that is neither SIL nor older; the 145 reply
            // replaces it with the list for the connected device.
            CjcVoltageTypes.ButtonsList = CjcVoltageList(false, false);
            InputTypes.ButtonsList = Captions(new[] { "Resistance", "Voltage" });
        }

        /// <summary>
        /// Invoked only when enumeration of GetWriteCommands runs past its last command; whether
        /// the commands have executed by then depends on how the caller consumes the sequence.
        /// </summary>
        public Action UpdateExternalView { get; set; }

        /// <summary>
        /// Tells the alarms page whether only channel 1 is measured (true), so that it offers SV1
        /// alone.
        /// </summary>
        public Action<bool> AlarmDelegate { get; set; }

        /// <summary>
        /// Receives the measure type name from each 145 reply.
        /// </summary>
        public Action<string> SetAlarmMeasureCode { get; set; }

        public GroupBoxViewModel InputTypes { get; }

        public GroupBoxViewModel VoltageInputRange { get; }

        public GroupBoxViewModel CjcResistanceTypes { get; }

        public GroupBoxViewModel CjcVoltageTypes { get; }

        public LookUpViewModel ResistSensorTypes { get; }

        public LookUpViewModel VoltSensorTypes { get; }

        public TextBoxViewModel<string> BiasChan1 { get; }

        public TextBoxViewModel<string> BiasChan2 { get; }

        public TextBoxViewModel<string> WireResCh1 { get; }

        public TextBoxViewModel<string> WireResCh2 { get; }

        public TextBoxViewModel<string> ExternalCjc { get; }

        public LabelViewModel<string> BiasUnit { get; }

        public LabelViewModel<string> CjcUnit { get; }

        public PictureBoxViewModel Image { get; } = new PictureBoxViewModel();

        /// <summary>
        /// Index 0 is "Resistance" and index 1 is "Voltage", following the caption order set in the
        /// constructor.
        /// </summary>
        public bool IsResistance => InputTypes.SelectedItemIndex == 0;

        public void DeviceParametersModelLoad()
        {
            RefreshImage();
        }

        public void RefreshImage()
        {
            Image.SetImage = Resources.image;
            // Every image refresh also resends the channel count, so the alarms page follows the
            // current selection.
            AlarmDelegate?.Invoke(IsOneChannel());
        }

        public void SetActualMeasureCode(string code)
        {
            _measureType = EnumHelper.GetEnumFromString<MeasureTypeCodes>(code);
        }

        public bool IsDataValid()
        {
            // All five boxes are checked, including disabled wire resistance boxes, so any one
            // non-numeric text blocks the whole write.
            return new[] { BiasChan1, BiasChan2, WireResCh1, WireResCh2, ExternalCjc }.All(t => IsFloat(t.Text));
        }

        public override IEnumerable<ICommand> GetReadCommands()
        {
            // The handler is attached when the command is yielded, and each enumeration builds new
            // commands with their own subscriptions.
            var command143 = new Command143(Device.Li24HartDevice);
            command143.CommandExecuted += OnCommand143Execute;
            yield return new HartLongCommandTransaction(Device.Host.Modem, Device.Li24HartDevice, command143);

            var command145 = new Command145(Device.Li24HartDevice);
            command145.CommandExecuted += OnCommand145Execute;
            yield return new HartLongCommandTransaction(Device.Host.Modem, Device.Li24HartDevice, command145);
        }

        public override IEnumerable<ICommand> GetWriteCommands()
        {
            // The check runs at the first MoveNext; on invalid input the sequence is empty, so
            // nothing is written, nothing is re-read and UpdateExternalView is not called.
            if (!IsDataValid())
                yield break;

            var device = Device.Li24HartDevice;
            // float.Parse uses the current culture, as IsFloat does, so text that passed
            // validation (for example "1,5" in a comma-decimal culture) parses to the same value.
            yield return new HartLongCommandTransaction(Device.Host.Modem, device,
                new Command144(device, GetUnit(CjcUnit.Value, device.ExternalCJCUnit), float.Parse(ExternalCjc.Text),
                    GetUnit(BiasUnit.Value, device.BiasUnit), float.Parse(BiasChan1.Text), float.Parse(BiasChan2.Text),
                    float.Parse(WireResCh1.Text), float.Parse(WireResCh2.Text)));

            GetInput(out var inputRange, out var connection, out var cjcType, out var sensorType);
            yield return new HartLongCommandTransaction(Device.Host.Modem, device,
                new Command146(device, inputRange, connection, cjcType, sensorType, _measureType));

            // Re-reading after the write refreshes every control from the device's own reply.
            foreach (var command in GetReadCommands())
                yield return command;

            UpdateExternalView?.Invoke();
        }

        private static bool IsFloat(string value)
        {
            // The current culture matches the ToString(CultureInfo.CurrentCulture) formatting used
            // when reply values are put into the boxes.
            return float.TryParse(value, out _);
        }

        private static UnitsCodes GetUnit(string description, UnitsCodes deviceUnit)
        {
            // A label without a value, for example before the 143 reply has arrived, keeps the
            // device's present unit; otherwise the shown description is mapped back to its enum
            // value.
            return description == null ? deviceUnit : EnumHelper.GetValueFromDescription<UnitsCodes>(description);
        }

        private static List<Tuple<string, string>> Captions(IEnumerable<string> names)
        {
            // Item1 is the key, such as "_2_Wire", and Item2 is its localized caption;
            // ResourceManager.GetString returns null for a key it lacks.
            return names.Select(n => new Tuple<string, string>(n, Descriptions.ResourceManager.GetString(n))).ToList();
        }

        /// <summary>
        /// The eight thermocouple CJC choices; older devices have no remote CJC.
        /// </summary>
        private static List<Tuple<string, string>> CjcVoltageList(bool isSil, bool isOlder)
        {
            // Only entries whose value lies below CJC_TYPE_ALARM are kept, and the isSil flag is
            // passed through to the helper.
            return EnumHelper.PrepareTupleListFromResources<MyCJCTypes>(isSil)
                .Where(t => (byte)EnumHelper.GetEnumFromString<MyCJCTypes>(t.Item1) < (byte)MyCJCTypes.CJC_TYPE_ALARM)
                .Where(t => !isOlder || !ConfigClass.ListWithItemsToRemoveForOlderDevices.Contains(t.Item1))
                .ToList();
        }

        private void OnInputTypeChanged()
        {
            // Resistance and voltage have different range lists, so the range group is refilled
            // whenever the input type flips.
            VoltageInputRange.ButtonsList = IsResistance
                ? EnumHelper.PrepareTupleListFromEnum<ResistanceInputRanges>()
                : EnumHelper.PrepareTupleListFromEnum<VoltageInputRanges>();
            // The one-channel rule depends on the input type, so the alarms page is told again.
            OnChannelsChanged();
        }

        private void OnChannelsChanged()
        {
            AlarmDelegate?.Invoke(IsOneChannel());
        }

        /// <summary>
        /// One sensor: a resistance sensor on 2, 3 or 4 wires, or a single thermocouple.
        /// </summary>
        private bool IsOneChannel()
        {
            // With no input type selected yet, one channel is reported.
            if (InputTypes.SelectedItemEnumText == null)
                return true;
            // For resistance, the button position is compared with the value of
            // SensorConnections._4_Wire, so this relies on the list order _2_Wire … _2x3_Wire
            // following the enum, as GetInput's cast does.
            return IsResistance
                ? CjcResistanceTypes.SelectedItemIndex <= (int)SensorConnections._4_Wire
                : !IsTwoTc(EnumHelper.GetEnumFromString<MyCJCTypes>(CjcVoltageTypes.SelectedItemEnumText));
        }

        private static bool IsTwoTc(MyCJCTypes type)
        {
            // Decided by name: TCX2_REMOTE_CJC counts as two thermocouples and TC_REMOTE_CJC as
            // one.
            return type.ToString().StartsWith("TCX2");
        }

        private void GetInput(out InputRanges inputRange, out SensorConnections connection, out CJCTypes cjcType,
            out SensorTypes sensorType)
        {
            if (IsResistance)
            {
                inputRange = (InputRanges)EnumHelper.GetEnumFromString<ResistanceInputRanges>(VoltageInputRange.SelectedItemEnumText);
                connection = (SensorConnections)CjcResistanceTypes.SelectedItemIndex;
                // The CJC type is not edited on the resistance path, so the device's current value
                // is written back.
                cjcType = Device.Li24HartDevice.CJCType;
                sensorType = (SensorTypes)EnumHelper.GetEnumFromString<ResistanceSensorTypes>(ResistSensorTypes.SelectedItemEnumText);
                return;
            }

            inputRange = (InputRanges)EnumHelper.GetEnumFromString<VoltageInputRanges>(VoltageInputRange.SelectedItemEnumText);
            var cjc = EnumHelper.GetEnumFromString<MyCJCTypes>(CjcVoltageTypes.SelectedItemEnumText);
            // Any two-thermocouple choice is sent as a 2x2 wire connection.
            connection = IsTwoTc(cjc) ? SensorConnections._2x2_Wire : SensorConnections._2_Wire;
            // Reverses GetMyCjcType: below TC_REMOTE_CJC the value is 3 for two sensors plus the
            // CJC code, so for example 4 % 3 gives code 1.
            cjcType = cjc >= MyCJCTypes.TC_REMOTE_CJC ? CJCTypes.RemoteCJC : (CJCTypes)((byte)cjc % 3);
            sensorType = (SensorTypes)EnumHelper.GetEnumFromString<VoltageSensorTypes>(VoltSensorTypes.SelectedItemEnumText);
        }

        private void OnCommand143Execute(object sender, EventArgs e)
        {
            CommandToProperties(() =>
            {
                var device = Device.Li24HartDevice;
                BiasUnit.SetValueFromDevice(ConvertersLib.Enum.GetDescription(device.BiasUnit));
                CjcUnit.SetValueFromDevice(ConvertersLib.Enum.GetDescription(device.ExternalCJCUnit));
                // Channel 1 on the page is the device's channel 0, and channel 2 is channel 1.
                BiasChan1.SetValueFromDevice(device.BiasChan0.ToString(CultureInfo.CurrentCulture));
                BiasChan2.SetValueFromDevice(device.BiasChan1.ToString(CultureInfo.CurrentCulture));
                WireResCh1.SetValueFromDevice(device.WireResComp0.ToString(CultureInfo.CurrentCulture));
                WireResCh2.SetValueFromDevice(device.WireResComp1.ToString(CultureInfo.CurrentCulture));
                ExternalCjc.SetValueFromDevice(device.ExternalCJCValue.ToString(CultureInfo.CurrentCulture));
            }
                , Device.DevicePlugin.Gui);
        }

        private void OnCommand145Execute(object sender, EventArgs e)
        {
            CommandToProperties(() =>
            {
                var device = Device.Li24HartDevice;
                var isSil = device.IsMpt9Sil() || device.IsMpt10Sil();
                var isOlder = ((HartUniversalDevice)device).IsMpt2() || device.IsMpt3();
                // The CJC list is rebuilt before selecting from it, so the selection uses the
                // choices the connected device allows.
                CjcVoltageTypes.ButtonsList = CjcVoltageList(isSil, isOlder);

                // Bit 0x80 of InputRange marks resistance input, for example 0x81 is resistance
                // and 0x01 is voltage.
                var isResistance = ((byte)device.InputRange & 0x80) == 0x80;
                InputTypes.SetValueFromDevice(isResistance ? 0 : 1);
                if (isResistance)
                {
                    VoltageInputRange.SetValueFromDevice(((ResistanceInputRanges)device.InputRange).ToString());
                    CjcResistanceTypes.SetValueFromDevice((int)device.SensorConnection);
                    ResistSensorTypes.SetValueFromDevice(((ResistanceSensorTypes)device.SensorType).ToString());
                }
                else
                {
                    // Only bit 0 is kept for voltage, so the range is either 0 or 1.
                    VoltageInputRange.SetValueFromDevice(((VoltageInputRanges)((byte)device.InputRange & 0x01)).ToString());
                    CjcVoltageTypes.SetValueFromDevice(GetMyCjcType(device.SensorConnection, device.CJCType).ToString());
                    VoltSensorTypes.SetValueFromDevice(((VoltageSensorTypes)device.SensorType).ToString());
                }

                // Stored for the next Command146 and passed to the alarms page; RefreshImage then
                // resends the channel count for the new selection.
                _measureType = device.MeasureType;
                SetAlarmMeasureCode?.Invoke(device.MeasureType.ToString());
                RefreshImage();
            }
                , Device.DevicePlugin.Gui);
        }

        /// <summary>
        /// The thermocouple choice for a device's connection and CJC type: two sensors on 2x2 or
        /// 2x3 wires.
        /// </summary>
        private static MyCJCTypes GetMyCjcType(SensorConnections connection, CJCTypes cjcType)
        {
            // Without a remote CJC, the choice is 3 for two sensors plus the CJC code: a 2x3
            // connection with code 2 gives 5, and a 2 wire connection with code 1 gives 1.
            var twoTc = connection == SensorConnections._2x2_Wire || connection == SensorConnections._2x3_Wire;
            if (cjcType == CJCTypes.RemoteCJC)
                return twoTc ? MyCJCTypes.TCX2_REMOTE_CJC : MyCJCTypes.TC_REMOTE_CJC;
            return (MyCJCTypes)((twoTc ? 3 : 0) + (byte)cjcType);
        }
    }
}
