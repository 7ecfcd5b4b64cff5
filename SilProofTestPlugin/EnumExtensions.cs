/*
 * Turns an enum value into display text by reading its DescriptionAttribute through reflection,
 * and falls back to the member name when none is present.
 */
using System;
using System.ComponentModel;

namespace SilProofTestPlugin
{
    public static class EnumExtensions
    {
        public static string GetDescription(this Enum enumValue)
        {
            var atts = (DescriptionAttribute[])enumValue.GetType().GetField(enumValue.ToString()).GetCustomAttributes(typeof(DescriptionAttribute), false);

            return atts.Length > 0 ? atts[0].Description : enumValue.ToString();
        }
	}
}
