using System;

namespace Hart.MpcSpecific.Mpc5
{
    /// <summary>
    /// Diagnostic flag set of the block; only the no-fault value is named.
    /// </summary>
    [Flags]
    public enum AibDiagnosticsFlags : ushort
    {
        [System.ComponentModel.Description("OK")]
        OK = 0x0000,
    }

    /// <summary>
    /// Diagnostic flag set of the block; only the no-fault value is named.
    /// </summary>
    [Flags]
    public enum AibDiagnosticsFlagsNull : ushort
    {
        [System.ComponentModel.Description("OK")]
        OK = 0x0000,
    }

    /// <summary>
    /// Diagnostic flag set of the block; only the no-fault value is named.
    /// </summary>
    [Flags]
    public enum PbDiagnosticsFlags : ushort
    {
        [System.ComponentModel.Description("OK")]
        OK = 0x0000,
    }

    /// <summary>
    /// Diagnostic flag set of the block; only the no-fault value is named.
    /// </summary>
    [Flags]
    public enum PbDiagnosticsFlagsRev3 : ushort
    {
        [System.ComponentModel.Description("OK")]
        OK = 0x0000,
    }

    /// <summary>
    /// Diagnostic flag set of the block; only the no-fault value is named.
    /// </summary>
    [Flags]
    public enum PbDiagnosticsFlagsSil : ushort
    {
        [System.ComponentModel.Description("OK")]
        OK = 0x0000,
    }

    /// <summary>
    /// Diagnostic flag set of the block; only the no-fault value is named.
    /// </summary>
    [Flags]
    public enum PbDiagnosticsFlagsSil21 : ushort
    {
        [System.ComponentModel.Description("OK")]
        OK = 0x0000,
    }

    /// <summary>
    /// Diagnostic flag set of the block; only the no-fault value is named.
    /// </summary>
    [Flags]
    public enum SbDiagnosticsFlags : ushort
    {
        [System.ComponentModel.Description("OK")]
        OK = 0x0000,
    }

    /// <summary>
    /// Diagnostic flag set of the block; only the no-fault value is named.
    /// </summary>
    [Flags]
    public enum SbDiagnosticsFlagsRev3 : ushort
    {
        [System.ComponentModel.Description("OK")]
        OK = 0x0000,
    }

    /// <summary>
    /// Diagnostic flag set of the block; only the no-fault value is named.
    /// </summary>
    [Flags]
    public enum SbDiagnosticsFlagsRev37 : ushort
    {
        [System.ComponentModel.Description("OK")]
        OK = 0x0000,
    }

    /// <summary>
    /// Diagnostic flag set of the block; only the no-fault value is named.
    /// </summary>
    [Flags]
    public enum SbDiagnosticsFlagsSil : ushort
    {
        [System.ComponentModel.Description("OK")]
        OK = 0x0000,
    }

    /// <summary>
    /// Diagnostic flag set of the block; only the no-fault value is named.
    /// </summary>
    [Flags]
    public enum SbDiagnosticsFlagsSil21 : ushort
    {
        [System.ComponentModel.Description("OK")]
        OK = 0x0000,
    }

    /// <summary>
    /// Diagnostic flag set of the block; only the no-fault value is named.
    /// </summary>
    [Flags]
    public enum BlockMemoryDiagnosticsFlags : ushort
    {
        [System.ComponentModel.Description("OK")]
        OK = 0x0000,
    }

    /// <summary>
    /// Diagnostic flag set of the block; only the no-fault value is named.
    /// </summary>
    [Flags]
    public enum BlockMemoryDiagnosticsFlagsRev3 : ushort
    {
        [System.ComponentModel.Description("OK")]
        OK = 0x0000,
    }

    /// <summary>
    /// Diagnostic flag set of the block; only the no-fault value is named.
    /// </summary>
    [Flags]
    public enum BlockMemoryDiagnosticsFlagsSil : ushort
    {
        [System.ComponentModel.Description("OK")]
        OK = 0x0000,
    }
}
