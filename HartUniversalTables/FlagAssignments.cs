/*
 * Defines bits that combine by OR, as 0x41 = Multi_Sensor_Field_Device |
 * C8PSK_Capable_Field_Device; bits 0x10 and 0x20 have no member, and 0 is Undefined.
 */
using System;

namespace Hart.Universal.Tables
{

    [Flags]
    public enum FlagAssignments
    {
        Undefined = 0x0,
        Multi_Sensor_Field_Device = 1,
        Eeprom_Control = 2,
        Protocol_Bridge_Device = 4,
        IEEE_802_15_4__2_4GHz_DSSS_with_O_QPSK_Modulation = 8,
        C8PSK_Capable_Field_Device = 0x40,
        C8PSK_in_Multi_Drop_Only = 0x80
    }
}
