/*
 * Defines what the presenter drives. Write-only setters take flag names, flag bit masks and text,
 * and the read button is reported back through OnReadBtnClicked.
 */
using System;

namespace Mpc3ExtendedStatusPlugin
{
    public interface IPluginView
    {
        bool AnalogOutputFlagsVisible { get; set; }

        string[] AnalogOutputFixedFlagsNames { set; }
        string[] AnalogOutputSaturatedFlagsNames { set; }
        string[] SSModFlagsNames { set; }

        uint AnalogChannelFixed { set; }
        uint AnalogChannelSaturated { set; }
        uint DeviceSpecificStatus { set; }

        string NoOfChanges { set; }
        string OperateMode1 { set; }
        string OperateMode2 { set; }

        event EventHandler OnReadBtnClicked;

        bool BtnReadEnabled { set; }
    }
}
