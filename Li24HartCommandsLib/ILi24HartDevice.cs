/*
 * Read-only view of an Li24 device's setup and state. Its members group into input setup (range,
 * connection, CJC, sensor and measure type), correction values with their units, current-loop
 * alarm settings, the two user tables with their info and status, and the status words.
 */
using System;
using HartUniversalCommandsLib;
using CommonsLib;

namespace Li24HartCommandsLib {
    public interface ILi24HartDevice
    {
        InputRanges InputRange {get;} 
        SensorConnections SensorConnection {get;} 
        CJCTypes CJCType {get;} 
        SensorTypes SensorType {get;} 
        MeasureTypeCodes MeasureType { get; } 
        UnitsCodes ExternalCJCUnit { get; } 
        Single ExternalCJCValue { get; } 
        UnitsCodes BiasUnit { get; } 
        Single BiasChan0 { get; } 
        Single BiasChan1 { get; } 
        UnitsCodes WireResCompUnit { get; } 
        Single WireResComp0 { get; } 
        Single WireResComp1 { get; }    
        IMode IMode { get; }
        UInt16 AlarmMask { get; } 
        Single CustomAlarmCurrent { get; } 
        Single LowCurrentLimit { get; } 
        Single HighCurrentLimit { get; } 
        Point[] OutTable { get; } 
        Point[] LinTable { get; } 

        /// <summary>
        /// A raw 16-bit word; casting it to SSModFlags gives named bits, while the MPT enums name
        /// some of the same bits differently.
        /// </summary>
        UInt16 SSMod { get; } 
        ds33Status PVStatus { get; } 
        ds33Status SV1Status { get; } 
        ds33Status SV2Status { get; } 
        ds33Status IStatus { get; } 
        ds33Status CompBlockCh1Status { get; } 
        ds33Status CompBlockCh2Status { get; } 
        ds33Status InputBlockCh1Status { get; } 
        ds33Status InputBlockCh2Status { get; } 
        ds33Status InputBlockCJCStatus { get; } 
        ds33Status CJCBlockCh1Status { get; } 
        ds33Status CJCBlockCh2Status { get; }      
        UnitsCodes PVUnitsCode { get; } 
        UserTableInfo LinTableInfo { get; } 
        UserTableInfo OutTableInfo { get; } 
        /// <summary>
        /// The table status and the Status inside the table info use different bit layouts. For
        /// example, 0x08 is BadCrc in both, but 0x01 is TheSameRecord here and TooFewPoints there.
        /// </summary>
        UserTableStatusFlags OutTableStatus { get; } 
        UserTableStatusFlags LinTableStatus { get; } 
    } // End of interface ILi24HartDevice
}
