/*
 * Declares the contract a status screen implements so that a presenter can push extended device
 * status into it and learn when the user asks for a read. Nearly every member is set-only, so data
 * flows one way, from presenter to view. Each bitmask value is paired with a flag-name array that
 * labels its bits, and the user's request comes back only through the read-button event.
 */
using System;

using HartUniversalCommandsLib;
using Mpc5CommandsLib;

namespace Mpc5ExtendedStatusPlugin
{
    public interface IPluginView
    {
        /// <summary>
        /// Labels for the bits of the matching uint status values below; the presenter assigns the
        /// same output-name array to both analog output lists.
        /// </summary>
        string[] AnalogOutputFixedFlagsNames { set; }
        string[] AnalogOutputSaturatedFlagsNames { set; }
        string[] SSModFlagsNames { set; }
        string[] MemoryDiagnosticsBlockFlagsNames { set; }
        string[] PBDiagnosticsFlagsNames { set; }
        string[] SBDiagnosticsFlagsNames { set; }
        string[] AIDiagnosticsFlagsNames { set; }
        string[] TBDiagnosticsFlagsNames { set; }
        uint AnalogChannelFixed { set; }
        uint AnalogChannelSaturated { set; }
        uint DeviceSpecificStatus { set; }
        /// <summary>
        /// Already formatted as text, unlike the other counters, so the view shows it without
        /// converting.
        /// </summary>
        string NoOfChanges { set; }
        uint MemoryDiagnosticsAnalogInputBlock { set; }
        uint BlockDiagnosticsAnalogInputBlock { set; }
        uint BlockDiagnosticsTransducerBlock { set; }
        uint MemoryDiagnosticsPhysicalBlock { set; }
        uint BlockDiagnosticsPhysicalBlock { set; }
        uint MemoryDiagnosticsTransducerBlock { set; }
        uint MemoryDiagnosticsSensorBlock { set; }
        uint BlockDiagnosticsSensorBlock { set; }
        /// <summary>
        /// Operating Mode 1
        /// </summary>
        string OperateMode1 { set; }
        /// <summary>
        /// Operating Mode 2
        /// </summary>
        string OperateMode2 { set; }
        #region Events

        /// <summary>
        /// Raised when the user asks for a status read; the presenter subscribes to it in its
        /// constructor.
        /// </summary>
        event EventHandler OnReadBtnClicked;

        #endregion

        #region Properties

        /// <summary>
        /// Lets the presenter enable the read button, which it does each time fresh results are
        /// shown.
        /// </summary>
        bool BtnReadEnabled { set; }
        #endregion
    }
}
