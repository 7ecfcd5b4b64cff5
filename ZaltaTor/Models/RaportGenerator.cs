/*
 * Turns the Li24HartDevice settings into a report section with one element per setting, each
 * holding a localized label, a key and the value as text. The device wrapper is taken from the
 * DeviceModel when the generator is built, so a later SetDevice is not seen by it. Create catches
 * any exception from the lookups and returns default(ReportSection) in place of a partial section.
 */
using System.Collections.Generic;
using ConvertersLib;
using HartUniversalCommandsLib;
using InterfacesLib;
using ZaltaTor.Devices;
using ZaltaTor.Extensions;
using Li24HartCommandsLib;
using ZaltaTor.Properties;

namespace ZaltaTor.Models
{
    public class RaportGenerator
    {
        private readonly Li24HartDevice _device;

        public RaportGenerator(DeviceModel devices)
        {
            _device = devices.Li24HartDevice;
        }

        public ReportSection Create()
        {
            try
            {
                var items = new List<ReportElement>();
                var cjcType = _device.SensorConnection.GetVoltageCjcType(_device.CJCType);
                items.Add(new ReportElement(Resources.InputRange, "InputRange", (_device.InputRange).GetDescription(Descriptions.ResourceManager)));
                items.Add(new ReportElement(Resources.SensorType, "SensorType", (_device.SensorType).GetDescription(Resources.ResourceManager)));
                items.Add(GetCjcElement());
                items.Add(GetTipExternCjc());
                // Formatted with two decimals in the current culture; e.g. a bias of 1.5 gives
                // "1.50" followed by the unit description.
                items.Add(new ReportElement(Resources.LabelBiasChan1, "LabelBiasChan1", $"{_device.BiasChan0:0.00} {_device.BiasUnit.GetDescription()}"));
                items.Add(new ReportElement(Resources.LabelBiasChan2, "LabelBiasChan2", $"{_device.BiasChan1:0.00} {_device.BiasUnit.GetDescription()}"));
                items.Add(new ReportElement(Resources.LabelMeasureType, "LabelMeasureType",  _device.MeasureType.GetDescription(Resources.ResourceManager)));
                items.Add(GetIMode());
                items.Add(GetEnabledAlarmsReport());
                items.Add(GetCurrentAlarmReportElement());
                return new ReportSection("Li-24/Hart", "Li24Hart", items);
            }
            catch
            {
                return default(ReportSection);
            }
        }

        private ReportElement GetIMode()
        {
            var imode = _device.IMode;
            // Only bit 0x80 decides: e.g. 0x88 reports Namur and 0x08 reports Normal.
            return (((int)imode & 0x80) == 0x80)
                ? new ReportElement(Resources.IMode, "IMode", Resources.Namur)
                : new ReportElement(Resources.IMode, "IMode", Resources.Normal);
        }

        private ReportElement GetCurrentAlarmReportElement()
        {
            var currentAlarm = _device.IMode;
            // The tests run in order: all HI bits set, then all LAST_VALUE bits set, then a clear
            // CUSTOM bit, which gives Low. Reaching the end means CUSTOM is set, and only that
            // case reports CustomAlarmCurrent under its own key.
            if ((currentAlarm & IMode.ALARM_CURRENT_HI) == IMode.ALARM_CURRENT_HI)
            {
                return new ReportElement(Resources.AlarmCurrent, "AlarmCurrent", Descriptions.AlarmCurrentHi);
            }
            if ((currentAlarm & IMode.ALARM_CURRENT_LAST_VALUE) == IMode.ALARM_CURRENT_LAST_VALUE)
            {
                return new ReportElement(Resources.AlarmCurrent, "AlarmCurrent", Descriptions.AlarmCurrentLastValue);
            }
            if ((currentAlarm & IMode.ALARM_CURRENT_CUSTOM) != IMode.ALARM_CURRENT_CUSTOM)
            {
                return new ReportElement(Resources.AlarmCurrent, "AlarmCurrent", Descriptions.AlarmCurrentLow);
            }

            return new ReportElement(Resources.AlarmCurrent, "CustomAlarmCurrent", $"{_device.CustomAlarmCurrent:0.00} mA");

        }

        private ReportElement GetEnabledAlarmsReport()
        {
            // Any of the top three bits (mask 0xE0) adds all three primary alarm flags to the mask
            // shown; e.g. an AlarmMask of 0x20 is listed with those three flags added.
            var alarmMask = (SSModFlags)_device.AlarmMask;
            if((_device.AlarmMask & 0xE0) != 0)
            {
                alarmMask = alarmMask|SSModFlags.ALARMPRIMARY_ENABLED|SSModFlags.UPPERTLAM_PRIMARY_ENABLED|
                            SSModFlags.LOWERTLAM_PRIMARY_ENABLED;
            }
            // Names of the set flags come from the library's resources; the combined mask is also
            // stored in the element.
            var enabledAlarms = ConvertersLib.Enum.GetFlagsNames(typeof(SSModFlags), alarmMask, Li24HartCommandsLib.Resource.ResourceManager);
            return new ReportElement(Resources.AlarmMask, "AlarmMask", enabledAlarms, alarmMask);
        }

        private ReportElement GetTipExternCjc()
        {
            var value = _device.ExternalCJCValue;
            var unit = _device.ExternalCJCUnit;
            return new ReportElement(Resources.TipExternCjc, "TipExternCjc",  $"{value:0.00} {unit.GetDescription()}");
        }

        private ReportElement GetCjcElement()
        {
            // Mapping through GetVoltageCjcType makes the report name the connection-specific
            // MyCJCTypes member, not the device's CJCTypes value.
            var cjcType= _device.SensorConnection.GetVoltageCjcType(_device.CJCType);
            return new ReportElement(Resources.CJCType, "CJCType", (cjcType).GetDescription(Resources.ResourceManager));
        }
    }
}
