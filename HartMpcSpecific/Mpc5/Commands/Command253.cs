/*
 * Command 253 reads six MSP430-format floats. The number it reports through CmdNo is picked from
 * the device's CPU revisions each time it is read: 0xFD for SIL, Rev3 or exactly 1.9, otherwise
 * 0xFE. The public constructor builds this choice as a closure over the Device, so Command230 must
 * fill the revisions before CmdNo is used.
 */
using System;
using Hart.Universal;

namespace Hart.MpcSpecific.Mpc5.Commands
{
    public class Command253 : HartCommand
    {
        private readonly Func<byte> _cmd;

        public Command253(Device device)
            : this(device, () =>
            {
                // The cast to object makes this a reference check. Revision's own == would return
                // false for a null left side and throw for a null right side.
                if ((object)device.CpuSoftwareRevision == null)
                    throw new InvalidOperationException("CpuSoftwareRevision not set. Use Command230 first!");
                // A major of 0, which is the Device constructor's default, throws here rather than
                // picking a command number.
                if (device.CpuSoftwareRevision.Major < 1)
                    throw new ArgumentException($"Invalid cpu revision: {device.CpuSoftwareRevision}");
                return (byte)((device.IsMpc5Sil() || device.IsMpc5Rev3() || device.IsMpc5Rev19()) ? 0xfd : 0xfe);
            })
        {
        }

        protected Command253(Hart.Universal.Device device, Func<byte> cmd)
            : base(253, device, "Read AVDD")
        {
            _cmd = cmd;
        }

        /// <summary>
        /// Runs the delegate on every read, so the number follows the Device's current revisions
        /// and can throw the exceptions above.
        /// </summary>
        public override byte CmdNo => _cmd.Invoke();

        public float Bufc0 { get; private set; }
        public float Bufc1 { get; private set; }
        public float Bufc2 { get; private set; }
        public float Bufc3 { get; private set; }
        /// <summary>
        /// Has no bytes of its own and always returns Bufc1.
        /// </summary>
        public float Bufc4 => Bufc1;
        public float TempAd { get; private set; }
        public float Avdd { get; private set; }

        public override bool SetData(byte[] data)
        {
            // Six floats at offsets 0 to 20, in steps of 4, need 24 bytes. A shorter reply keeps
            // the previous values.
            if (data.Length >= 24)
            {
                Bufc0 = data.GetMsp430Float(0);
                Bufc1 = data.GetMsp430Float(4);
                Bufc2 = data.GetMsp430Float(8);
                Bufc3 = data.GetMsp430Float(12);
                TempAd = data.GetMsp430Float(16);
                Avdd = data.GetMsp430Float(20);
                return true;
            }
            return false;
        }
    }
}
