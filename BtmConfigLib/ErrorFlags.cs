/*
 * Names the six bits of the modem's 16-bit errors word and gives each a readable Description text.
 */
using System;
using System.ComponentModel;

namespace BtmConfigLib
{
    /// <summary>
    /// Single bits combine with OR, so a word of 0x0011 means PCRxOverrun and BluetoothError
    /// together.
    /// </summary>
    [Flags]
    enum ErrorFlags : ushort
    {
        [Description("Rx fifo overrun at PC side")]
        PCRxOverrun = (1 << 0),

        [Description("UART error at PC side")]
        PCRxError = (1 << 1),

        [Description("Rx fifo overrun at HART line side")]
        HartRxOverrun = (1 << 2),

        [Description("UART error at HART line side")]
        HartRxError = (1 << 3),

        [Description("BT initialize error")]
        BluetoothError = (1 << 4),

        [Description("Unexpected hardware reset occured")]
        UnexpectedResetByWatchdog = (1 << 5),

    }
}
