/*
 * Command 230 reads six revision pairs and writes them straight into an Mpc5 Device. Later
 * revision checks on that same Device then see them. Command253 depends on this, since it reads
 * CpuSoftwareRevision. The universal-device constructor creates its own Device, whose revisions
 * are then reachable only through this command's properties.
 */
using Hart.Universal;

namespace Hart.MpcSpecific.Mpc5.Commands
{
    /// <summary>
    /// Read device revisions code
    /// </summary>
    public class Command230 : HartCommand
    {
        /// <summary>
        /// When the Mpc5 Device constructor is used, this is the caller's own instance, so SetData
        /// updates it for every other user.
        /// </summary>
        private readonly Device _device;

        /// <summary>
        /// Read device Revisions code
        /// </summary>
        public Command230(Hart.Universal.Device device) : this(new Device(device))
        {
        }

        /// <summary>
        /// Read device Revisions code
        /// </summary>
        public Command230(Device device)
            : base(230, device, "Read revisions code")
        {
            _device = device;
        }
        /// <summary>
        /// These read through to the Device, so they show 0.0 until a successful SetData.
        /// </summary>
        public Revision CpuHardwareRevision => _device.CpuHardwareRevision;
        public Revision CpuSoftwareRevision => _device.CpuSoftwareRevision;
        public Revision MasterSoftwareRevision => _device.MasterSoftwareRevision;
        public Revision SlaveSoftwareRevision => _device.SlaveSoftwareRevision;
        public Revision AdcHardwareRevision => _device.AdcHardwareRevision;
        public Revision HartSoftwareRevision => _device.HartSoftwareRevision;

        public override bool SetData(byte[] data)
        {
            // A reply shorter than 12 bytes leaves every revision unchanged and reports failure.
            if (data.Length < 12)
                return false;

            // Each revision is two bytes, major then minor. For example, bytes 3 and 7 at offset 2
            // give CPU software 3.7.
            _device.CpuHardwareRevision = new Revision(data[0], data[1]);
            _device.CpuSoftwareRevision = new Revision(data[2], data[3]);
            _device.MasterSoftwareRevision = new Revision(data[4], data[5]);
            _device.SlaveSoftwareRevision = new Revision(data[6], data[7]);
            _device.AdcHardwareRevision = new Revision(data[8], data[9]);
            _device.HartSoftwareRevision = new Revision(data[10], data[11]);
            return true;
        }
    }
}
