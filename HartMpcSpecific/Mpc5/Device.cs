/*
 * Wraps a universal HART device and forwards its identity, status and revision-level properties.
 * It adds six Mpc5 revisions with internal setters, which Command230 and the diagnostics factories
 * fill in. All six start at 0.0, for which IsMpc5Sil, IsMpc5Rev3 and IsMpc5Rev37OrNewer all return
 * false. The implicit conversion back lets an Mpc5 Device be passed wherever the universal device
 * is expected, such as to command constructors.
 */
using System;
using Hart.CommandTransaction;
using Hart.Universal;
using Hart.Universal.Statuses;

namespace Hart.MpcSpecific.Mpc5
{
    public class Device : IDevice
    {
        /// <summary>
        /// Every forwarding property reads from this instance at call time, so they reflect its
        /// current state.
        /// </summary>
        private readonly Hart.Universal.Device _universalDevice;

        public Device(Hart.Universal.Device universalDevice)
        {
            _universalDevice = universalDevice;
            
            // Non-null defaults let the revision tests in DeviceExtensions run without a null
            // dereference before Command230 has been used.
            CpuSoftwareRevision = new Revision(0, 0);
            CpuHardwareRevision = new Revision(0, 0);
            MasterSoftwareRevision = new Revision(0, 0);
            SlaveSoftwareRevision = new Revision(0, 0);
            AdcHardwareRevision = new Revision(0, 0);
            HartSoftwareRevision = new Revision(0, 0);

        }

        public Byte PollAddress => _universalDevice.PollAddress;
        public FieldDeviceStatus FieldDeviceStatus => _universalDevice.FieldDeviceStatus;
        public IFormattable DeviceStatus => _universalDevice.DeviceStatus;
        public Byte ManufacturerId => _universalDevice.ManufacturerId;
        public Byte DeviceType => _universalDevice.DeviceType;
        public UInt32 DeviceId => _universalDevice.DeviceId;
        public Byte Preambles => _universalDevice.Preambles;
        public byte SoftwareRevision => _universalDevice.SoftwareRevisionLevel;

        public byte HardwareRevision => _universalDevice.HardwareRevisionLevel;

        /// <summary>
        /// Narrows the universal Flags value to a byte by a cast.
        /// </summary>
        public Byte DeviceFuncionFlags => (byte) _universalDevice.Flags;

        public byte TransmitterSpecificCmdRevision => _universalDevice.TransmitterSpecificCmdRevision;
        public byte UniversalCommandRevision => _universalDevice.UniversalCommandRevision;

        public Revision CpuSoftwareRevision { get; internal set;}
        public Revision CpuHardwareRevision { get; internal set;}
        public Revision MasterSoftwareRevision { get; internal set;}
        public Revision SlaveSoftwareRevision { get; internal set;}
        public Revision AdcHardwareRevision { get; internal set;}
        public Revision HartSoftwareRevision { get; internal set;}


        /// <summary>
        /// Returns the wrapped instance, so the Mpc5 revisions are not carried across the
        /// conversion.
        /// </summary>
        public static implicit operator Hart.Universal.Device(Device serviceDevice)
        {
            return serviceDevice._universalDevice;
        }
    }
}
