/*
 * Turns an enum value into display text: the first DescriptionAttribute on its field, including
 * subclasses such as LocalizedDescriptionAttribute, or the value's name when none exists.
 */
namespace SilProofTemperatureTestPlugin {
    using System;
    using System.ComponentModel;

    public static class EnumExtensions {
        public static string GetDescription(this Enum enumValue) {
            var attributes =
                (DescriptionAttribute[])
                enumValue.GetType().GetField(enumValue.ToString()).GetCustomAttributes(typeof(DescriptionAttribute), false);
                return attributes.Length == 0 ? enumValue.ToString() : attributes[0].Description;
        }
    }
}
