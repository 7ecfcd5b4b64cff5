/*
 * Enums whose Description texts supply display strings to EnumHelper's lists and to its
 * description lookup.
 */
using ZaltaTor.Extensions;
using System.ComponentModel;

namespace ZaltaTor.Models
{
    public enum CurrentValues
    {
        [Description("3,6 mA")]
        NAMUR_LOW,
        [Description("21,0 mA")]
        NAMUR_HIGH,
        [Description("3,75 mA")]
        NORMAL_LOW,
        [Description("21,6 mA")]
        NORMAL_HIGH
    }

    public enum ResistanceInputRanges : byte
    {
        [Description("400 Ohm")]
        _400_Ohm=128,
        [Description("2000 Ohm")]
        _2200_Ohm=129 
    }
  
    /// <summary>
    /// Declared out of numeric order, so lists built in declaration order start with
    /// ALARM_CURRENT_CUSTOM; every value is a single bit except ALARM_CURRENT_LOW, which is zero.
    /// </summary>
    public enum MyIModes : byte
    {
        [Description("Wartość użytkownika")]
        ALARM_CURRENT_CUSTOM=0x20,
        [Description("Niski")]
        ALARM_CURRENT_LOW=0x00,
        [Description("Wysoki")]
        ALARM_CURRENT_HI=0x40,
        [Description("Ostatnia wartość")]
        ALARM_CURRENT_LAST_VALUE=0x08
    }
}
