/*
 * Names the bits of the modem's 16-bit flags word that Presenter tests to set the panel's
 * checkboxes and selectors.
 */
using System;
using System.ComponentModel;

namespace BtmConfigLib
{
    [Flags]
    enum StatusFlags : ushort
    {
        [Description("Squawk active")]
        Squawk = (1 << 0),

        [Description("USB Compliant enabled")]
        USB_Compliant = (1 << 1),

        [Description("Direction USB")]
        Direction_USB = (1 << 2),

        /// <summary>
        /// Gain0 and Gain1 together hold the gain index 0–3, with Gain1 as the high bit.
        /// </summary>
        [Description("Gain 0-bit")]
        Gain0 = (1 << 3),

        [Description("Gain 1-bit")]
        Gain1 = (1 << 4),

        [Description("High Sensitivity")]
        HighSensitivity = (1 << 5),

        [Description("Carrier-Detect polarity reversed")]
        CDPolarityReversed = (1 << 6),
    }
}
