/*
 * Turns an Mpc5Device's transmitter-specific status bytes into decoded MPC5 status flags by
 * handing them to the Hart.MpcSpecific.Mpc5 decoders. Each factory builds a fresh library device
 * from the Mpc5Device's identity and revisions, takes its own copy of the status bytes, and wraps
 * the decoder's result in a subclass of Mpc5StatusFlags. The wrapper answers value and type
 * queries only from those decoded flags, holding no reference to the Mpc5Device after creation.
 */
using System;
using Mpc5CommandsLib;
using Mpc5 = Hart.MpcSpecific.Mpc5;

namespace Mpc5StatusExtensionLib
{
    /// <summary>
    /// The MPC5 status words of command 48 for an Mpc5Device. The decoding (which bytes, which
    /// flag set for which revision) is Hart.MpcSpecific.Mpc5's; these classes hand it the
    /// device's identity, CPU revisions and transmitter-specific status bytes.
    /// </summary>
    public abstract class Mpc5StatusFlags : Mpc5.StatusFlags
    {
        /// <summary>
        /// The decoded flags picked by a subclass factory; set once in the constructor and read by
        /// both overrides.
        /// </summary>
        private readonly Mpc5.StatusFlags _flags;

        protected Mpc5StatusFlags(Mpc5.StatusFlags flags)
        {
            _flags = flags;
        }

        protected override uint GetValue()
        {
            return _flags;
        }

        /// <summary>
        /// Takes the type from the wrapped flags cast to Enum rather than from this wrapper, so
        /// each subclass reports whichever enum type its decoder produced.
        /// </summary>
        protected override Type GetValueType()
        {
            return ((Enum)_flags).GetType();
        }

        /// <summary>
        /// A copy of the status bytes: the SSMod decoding writes into the buffer it is given.
        /// </summary>
        internal static byte[] GetStatus(Mpc5Device device)
        {
            // Each call clones afresh, so one decoder writing into its buffer never changes the
            // bytes a later factory call on the same device reads.
            return (byte[])device.TransmitterSpecificStatus.Clone();
        }

        /// <summary>
        /// The device as Hart.MpcSpecific sees it; the CPU revisions read by command 230 are
        /// handed over in the command 230 layout.
        /// </summary>
        internal static Mpc5.Device GetDevice(Mpc5Device device)
        {
            // The hardware revision is split into its bits above the lowest three and its lowest
            // three: 0x2B (43) gives 5 and 3. The seven trailing arguments are passed as zero.
            var universal = new Hart.Universal.Device(device.ManufacturerIdentificationCode, device.ManufacturerDeviceTypeCode,
                (uint)device.DeviceIdNumber, device.NumberOfPreambles, device.UniversalCommandRevision,
                device.TransmitterSpecificCmdRevision, device.SoftwareRevision, (byte)(device.HardwareRevision >> 3),
                (byte)(device.HardwareRevision & 7), device.DeviceFunctionFlags, 0, 0, 0, 0, 0, 0, 0);
            var mpc5 = new Mpc5.Device(universal);
            // The twelve bytes are six major/minor pairs in the order CPU hardware, CPU software,
            // master software, slave software, ADC hardware, HART software; the result of SetData
            // is not checked, and the device is rebuilt on every factory call rather than cached.
            new Mpc5.Commands.Command230(mpc5).SetData(new[]
            {
                device.CpuHardwareRevision.Major, device.CpuHardwareRevision.Minor,
                device.CpuSoftwareRevision.Major, device.CpuSoftwareRevision.Minor,
                device.MasterSoftwareRevision.Major, device.MasterSoftwareRevision.Minor,
                device.SlaveSoftwareRevision.Major, device.SlaveSoftwareRevision.Minor,
                device.AdcHardwareRevision.Major, device.AdcHardwareRevision.Minor,
                device.HartSoftwareRevision.Major, device.HartSoftwareRevision.Minor
            });
            return mpc5;
        }
    }

    public class SSMod : Mpc5StatusFlags
    {
        private SSMod(Mpc5.StatusFlags flags) : base(flags)
        {
        }

        /// <summary>
        /// The constructor is private, so this factory is the only way to build one; it pairs a
        /// newly built library device with a fresh status copy.
        /// </summary>
        public static SSMod Create(Mpc5Device device)
        {
            return new SSMod(Mpc5.SsMod.Create(GetDevice(device), GetStatus(device)));
        }
    }

    public class AIBDiagnostics : Mpc5StatusFlags
    {
        private AIBDiagnostics(Mpc5.StatusFlags flags) : base(flags)
        {
        }

        public static AIBDiagnostics Create(Mpc5Device device)
        {
            return new AIBDiagnostics(Mpc5.AibDiagnostics.Create(GetDevice(device), GetStatus(device)));
        }
    }

    public class PBDiagnostics : Mpc5StatusFlags
    {
        private PBDiagnostics(Mpc5.StatusFlags flags) : base(flags)
        {
        }

        public static PBDiagnostics Create(Mpc5Device device)
        {
            return new PBDiagnostics(Mpc5.PbDiagnostics.Create(GetDevice(device), GetStatus(device)));
        }
    }

    public class SBDiagnostics : Mpc5StatusFlags
    {
        private SBDiagnostics(Mpc5.StatusFlags flags) : base(flags)
        {
        }

        public static SBDiagnostics Create(Mpc5Device device)
        {
            return new SBDiagnostics(Mpc5.SbDiagnostics.Create(GetDevice(device), GetStatus(device)));
        }
    }

    public class TBDiagnostics : Mpc5StatusFlags
    {
        private TBDiagnostics(Mpc5.StatusFlags flags) : base(flags)
        {
        }

        public static TBDiagnostics Create(Mpc5Device device)
        {
            return new TBDiagnostics(Mpc5.TbDiagnostics.Create(GetDevice(device), GetStatus(device)));
        }
    }

    /// <summary>
    /// Memory diagnostics of the analog input, physical, transducer and sensor blocks.
    /// </summary>
    public class BlockMemoryDiagnostics : Mpc5StatusFlags
    {
        private BlockMemoryDiagnostics(Mpc5.StatusFlags flags) : base(flags)
        {
        }

        /// <summary>
        /// The four factories differ only in which library block decoder they call; all produce the
        /// same wrapper type.
        /// </summary>
        public static BlockMemoryDiagnostics CreateAI(Mpc5Device device)
        {
            return new BlockMemoryDiagnostics(Mpc5.BlockMemoryDiagnostics.CreateAI(GetDevice(device), GetStatus(device)));
        }

        public static BlockMemoryDiagnostics CreatePB(Mpc5Device device)
        {
            return new BlockMemoryDiagnostics(Mpc5.BlockMemoryDiagnostics.CreatePB(GetDevice(device), GetStatus(device)));
        }

        public static BlockMemoryDiagnostics CreateTB(Mpc5Device device)
        {
            return new BlockMemoryDiagnostics(Mpc5.BlockMemoryDiagnostics.CreateTB(GetDevice(device), GetStatus(device)));
        }

        public static BlockMemoryDiagnostics CreateSB(Mpc5Device device)
        {
            return new BlockMemoryDiagnostics(Mpc5.BlockMemoryDiagnostics.CreateSB(GetDevice(device), GetStatus(device)));
        }
    }

    public class ConfigurationChangesCounter : Mpc5StatusFlags
    {
        /// <summary>
        /// Unlike the other wrappers, the counter decoder needs no device description, only the
        /// copied status bytes, and is built through a public constructor.
        /// </summary>
        public ConfigurationChangesCounter(Mpc5Device device)
            : base(new Mpc5.ConfigurationChangesCounter(GetStatus(device)))
        {
        }
    }
}
