/*
 * Builds fixed lists of option names for analog input settings: two current modes, two alarm
 * current levels and three AIFB modes. Each name is wrapped in OptionNameAnalogInput. An option's
 * position in its array is its index: normal then NAMUR, low then high, and disabled, normal,
 * fast. Current-mode and alarm names come from localized resources, while AIFB names come from the
 * enum descriptions.
 */
using Mpc5CommandsLib;
using ConvertersLib;

namespace APC2kAlwDevicePlugin
{
    class AnalogInputDataSet
    {
        public AnalogInputDataSet()
        {
            ValuesCurrentMode = new OptionNameAnalogInput[2]
                {new OptionNameAnalogInput(Properties.Resource.NormalCurrentMode),
                    new OptionNameAnalogInput(Properties.Resource.NamurCurrentMode)};

            ValuesAlarmCurrent = new OptionNameAnalogInput[2]
                {new OptionNameAnalogInput(Properties.Resource.LowAlarmCurrent),
                    new OptionNameAnalogInput(Properties.Resource.HighAlarmCurrent)};

            ValuesAifbMode = new OptionNameAnalogInput[3]
                {
                    new OptionNameAnalogInput(AIFBModeFlags.AIFB_DISABLED.GetDescription()),
                    new OptionNameAnalogInput(AIFBModeFlags.AIFB_NORMAL.GetDescription()),
                    new OptionNameAnalogInput(AIFBModeFlags.AIFB_FAST.GetDescription())
                };
        }

        public OptionNameAnalogInput[] ValuesCurrentMode { get; }
        public OptionNameAnalogInput[] ValuesAlarmCurrent { get; }
        public OptionNameAnalogInput[] ValuesAifbMode { get; }
    }

    /// <summary>
    /// Holds a single name that is set once in the constructor; a null argument is stored as it is.
    /// </summary>
    class OptionNameAnalogInput
    {
        public OptionNameAnalogInput(string n)
        {
            Name = n;
        }

        public string Name { get; }
    }
}
